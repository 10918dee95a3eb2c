/*
 * Binds wrapper classes into a scripting state on request, one name at a time. A caller passes the
 * handle L and a bare type name; Bind records the name in the shared list, appends "Wrap", and a
 * string switch calls the static Register method of the class with that name. The static list
 * wrapList is the only state, and it makes a second request for the same name return before the
 * switch, whichever handle comes with it. A name that matches no case is still recorded and then
 * does nothing, and a call with no name skips both the list and every case.
 */
using UnityEngine;
using LuaInterface;
using System;
/// <summary>
/// Holds no instance state; everything lives in static members, so every caller in the process
/// shares one list and one dispatch. As a static class it cannot be instantiated or inherited, and
/// its only entry point is LuaBinder.Bind.
/// </summary>
public static class LuaBinder
{
    /// <summary>
    /// Records the bare names, without the "Wrap" suffix, that Bind has accepted: binding "UILabel"
    /// stores "UILabel", not "UILabelWrap". It grows by one entry per new name, and nothing in this
    /// class removes entries. Because the field is public, outside code can edit it, and removing a
    /// name lets the next Bind with that name reach Register again. Entries hold the name alone,
    /// not the handle, so one list serves every L. Contains is a linear scan with ordinal string
    /// equality, so each check costs more as more names are bound.
    /// </summary>
    public static System.Collections.Generic.List<string> wrapList = new System.Collections.Generic.List<string>();
    /// <summary>
    /// Registers at most one wrapper per call, in three stages: a null check, a duplicate check
    /// against wrapList, and a switch on the suffixed name. Traced: Bind(L, "UIButton") finds
    /// "UIButton" absent, adds it, switches on "UIButtonWrap" and calls UIButtonWrap.Register(L); a
    /// second Bind(L, "UIButton") returns at the duplicate check and calls nothing. The method
    /// returns void and raises no error of its own for unknown names, so a caller can't tell from
    /// the call whether any Register ran. The most it can learn is, from wrapList, that a name was
    /// accepted.
    /// </summary>
    public static void Bind(IntPtr L, string type = null)
    {
        // Only a non-null name is checked and recorded. When type is null, as with Bind(L) or
        // Bind(L, null), this block is skipped and wrapList is untouched. The switch then receives
        // null, which equals no case label and has no default to fall to, so the call ends without
        // registering anything and without an error.
        if (type != null)
        {
            // Contains compares whole strings with ordinal equality. A recorded "GameObject"
            // therefore does not block "GameObjectPlaceholder", and "uilabel" is a separate entry
            // from "UILabel". The check runs on the bare name, before the suffix is added, which
            // is why the list never holds the suffixed form that the switch sees.
            if (!wrapList.Contains(type))
            {
                // The name is recorded before Register runs and before any case is known to match.
                // An unknown name is therefore still remembered, and every later call with it
                // returns early. If Register throws, the name also stays in the list, so calling
                // Bind again with that name will not retry Register unless the entry is first
                // removed from wrapList.
                wrapList.Add(type);
                // Only the local copy of the argument changes; the list keeps the bare name. The
                // suffix is added even when the caller's name already ends in "Wrap". For example,
                // "UILabelWrap" becomes "UILabelWrapWrap", which matches no case, while the
                // recorded entry is "UILabelWrap".
                type = type + "Wrap";			
            }
            else
            {
                // A repeated name leaves here without reaching the switch, so each recorded name
                // reaches Register at most once for the life of the list. This holds across
                // different L values too, because the check ignores L: a name first bound for one
                // handle returns early when requested for another.
                return;
            }
        }

		// A string switch matches exactly and case-sensitively, and there is no default branch. A
		// value that equals none of the labels, or is null, therefore passes through with no
		// effect and no error. The compiler rejects duplicate labels, so each suffixed name
		// selects exactly one Register call. The order of the cases does not change which one
		// runs, so a new entry can go anywhere, though the labels read roughly alphabetically.
		// Every case ends in break, as C# requires, so one call never runs two cases.
		switch (type) 
		{
            // Every case follows one pattern. The label is a class name written as a string, and
            // the body calls that class's static Register with the L received by Bind, then
            // breaks. Adding a binding means adding a case whose label text equals the class name;
            // callers then pass that name without its trailing "Wrap", here "ActiveConditionInfo".
            case "ActiveConditionInfoWrap":
                // L is forwarded untouched: Bind neither checks nor stores it, so whatever handle
                // the caller supplies is the one Register receives.
                ActiveConditionInfoWrap.Register(L);
                break;
            case "ActiveConditionWrap":
                ActiveConditionWrap.Register(L);
                break;
            case "ActiveConfigDictionaryWrap":
                ActiveConfigDictionaryWrap.Register(L);
                break;
            // This label ends in "WrapWrap" because the class name itself ends that way. Since
            // Bind always appends one suffix, the caller reaches this case with
            // "ActiveConfigKeyValuePairWrap", and that string, including its own "Wrap", is what
            // wrapList records.
            case "ActiveConfigKeyValuePairWrapWrap":
                ActiveConfigKeyValuePairWrapWrap.Register(L);
                break;
            case "ActiveConfigWrap":
                ActiveConfigWrap.Register(L);
                break;
            // This label also carries the doubled suffix, so the caller passes
            // "ActivityConfigMsgKeyValueWrap". Passing "ActivityConfigMsgKeyValue" would produce
            // "ActivityConfigMsgKeyValueWrap", which matches no label; the name would be recorded
            // and nothing registered.
            case "ActivityConfigMsgKeyValueWrapWrap":
                ActivityConfigMsgKeyValueWrapWrap.Register(L);
                break;
            case "ActivityConfigWrap":
                ActivityConfigWrap.Register(L);
                break;
            case "ActivityDataWrap":
                ActivityDataWrap.Register(L);
                break;
            case "ActivityScriptConfigMsgWrap":
                ActivityScriptConfigMsgWrap.Register(L);
                break;
            // The match keeps capitals exactly, so the caller must pass "AIConfig". "AiConfig"
            // would be recorded in wrapList, miss every case, and return early on every later
            // call.
            case "AIConfigWrap":
                AIConfigWrap.Register(L);
                break;
            case "AnimationBlendModeWrap":
                AnimationBlendModeWrap.Register(L);
                break;
            case "AnimationClipWrap":
                AnimationClipWrap.Register(L);
                break;
            case "AnimationRespWrap":
                AnimationRespWrap.Register(L);
                break;
            case "AnimationStateWrap":
                AnimationStateWrap.Register(L);
                break;
            case "AnimationWrap":
                AnimationWrap.Register(L);
                break;
            case "AnimatorStateInfoWrap":
                AnimatorStateInfoWrap.Register(L);
                break;
            case "AnimatorWrap":
                AnimatorWrap.Register(L);
                break;
            case "AnnouncementConfigWrap":
                AnnouncementConfigWrap.Register(L);
                break;
            case "AnnouncementItemWrap":
                AnnouncementItemWrap.Register(L);
                break;
            case "ApplicationWrap":
                ApplicationWrap.Register(L);
                break;
            case "AssetBundleWrap":
                AssetBundleWrap.Register(L);
                break;
            case "AsyncItemWrap":
                AsyncItemWrap.Register(L);
                break;
            case "AsyncOperationWrap":
                AsyncOperationWrap.Register(L);
                break;
            case "AttrDataWrap":
                AttrDataWrap.Register(L);
                break;
            case "AttrHelperWrap":
                AttrHelperWrap.Register(L);
                break;
            case "AttributeTypeWrap":
                AttributeTypeWrap.Register(L);
                break;
            case "AttrNameConfigWrap":
                AttrNameConfigWrap.Register(L);
                break;
            case "AttrNameDataListWrap":
                AttrNameDataListWrap.Register(L);
                break;
            case "AttrNameDataWrap":
                AttrNameDataWrap.Register(L);
                break;
            // The List-suffixed and plain forms of a name are separate keys. Binding
            // "AudioChannel" does not bind "AudioChannelList", and each needs its own Bind call
            // and gets its own list entry.
            case "AudioChannelListWrap":
                AudioChannelListWrap.Register(L);
                break;
            case "AudioChannelWrap":
                AudioChannelWrap.Register(L);
                break;
            case "AudioClipWrap":
                AudioClipWrap.Register(L);
                break;
            case "AudioListenerWrap":
                AudioListenerWrap.Register(L);
                break;
            // "AudioManager" and "Singleton_AudioManager", further down, are different keys for
            // both the list and the switch. Binding one does not bind the other, so a caller that
            // needs both must call Bind twice.
            case "AudioManagerWrap":
                AudioManagerWrap.Register(L);
                break;
            case "AudioSourceWrap":
                AudioSourceWrap.Register(L);
                break;
            case "AwardConfigListWrap":
                AwardConfigListWrap.Register(L);
                break;
            case "AwardPackDataConfigWrap":
                AwardPackDataConfigWrap.Register(L);
                break;
            case "BadgeAttrBaseConfigWrap":
                BadgeAttrBaseConfigWrap.Register(L);
                break;
            // Dictionary, KeyValuePair and plain entries that share a stem, such as the
            // BadgeAttrConfig and BadgeSlotBaseConfig groups here, are separate names. Each is
            // recorded and registered only when it is requested by its own full name.
            case "BadgeAttrConfigDictionaryWrap":
                BadgeAttrConfigDictionaryWrap.Register(L);
                break;
            case "BadgeAttrConfigWrap":
                BadgeAttrConfigWrap.Register(L);
                break;
            case "BadgeBookListWrap":
                BadgeBookListWrap.Register(L);
                break;
            case "BadgeRecommendBaseConfigWrap":
                BadgeRecommendBaseConfigWrap.Register(L);
                break;
            case "BadgeRecommendConfigWrap":
                BadgeRecommendConfigWrap.Register(L);
                break;
            case "BadgeSlotBaseConfigDictionaryWrap":
                BadgeSlotBaseConfigDictionaryWrap.Register(L);
                break;
            case "BadgeSlotBaseConfigKeyValuePairWrap":
                BadgeSlotBaseConfigKeyValuePairWrap.Register(L);
                break;
            case "BadgeSlotBaseConfigWrap":
                BadgeSlotBaseConfigWrap.Register(L);
                break;
            case "BadgeSlotConfigWrap":
                BadgeSlotConfigWrap.Register(L);
                break;
            case "BadgeSlotListWrap":
                BadgeSlotListWrap.Register(L);
                break;
            case "BadgeSystemInfoWrap":
                BadgeSystemInfoWrap.Register(L);
                break;
            case "BaseDataBuyConfigWrap":
                BaseDataBuyConfigWrap.Register(L);
                break;
            // Digits are part of the key. The caller passes "BaseDataConfig2List", which Bind
            // treats as unrelated to "BaseDataConfig" two cases further on.
            case "BaseDataConfig2ListWrap":
                BaseDataConfig2ListWrap.Register(L);
                break;
            case "BaseDataConfigWrap":
                BaseDataConfigWrap.Register(L);
                break;
            case "BehaviourWrap":
                BehaviourWrap.Register(L);
                break;
            case "BezierAnimatorWrap":
                BezierAnimatorWrap.Register(L);
                break;
            case "BezierWrap":
                BezierWrap.Register(L);
                break;
            case "BlendWeightsWrap":
                BlendWeightsWrap.Register(L);
                break;
            case "BlockableWrap":
                BlockableWrap.Register(L);
                break;
            case "BoxColliderWrap":
                BoxColliderWrap.Register(L);
                break;
            case "BuffOutFightConfigWrap":
                BuffOutFightConfigWrap.Register(L);
                break;
            case "BuyDataWrap":
                BuyDataWrap.Register(L);
                break;
            case "CameraClearFlagsWrap":
                CameraClearFlagsWrap.Register(L);
                break;
            case "CameraWrap":
                CameraWrap.Register(L);
                break;
            case "CareerConfigWrap":
                CareerConfigWrap.Register(L);
                break;
            // An upper-case prefix must be passed as written, "CDNActiveFileManager", for the
            // ordinal match to succeed. "Singleton_CDNActiveFileManager" later in the switch is a
            // separate key with its own entry.
            case "CDNActiveFileManagerWrap":
                CDNActiveFileManagerWrap.Register(L);
                break;
            // The Chapter entries here are unprefixed keys. "ChapterConfigDictionary" and
            // "ChapterConfigKeyValuePair" have nothing in common with
            // "fogs_proto_config_ChapterConfig" in the prefixed block, either in the switch or in
            // wrapList.
            case "ChapterConfigDictionaryWrap":
                ChapterConfigDictionaryWrap.Register(L);
                break;
            case "ChapterConfigKeyValuePairWrap":
                ChapterConfigKeyValuePairWrap.Register(L);
                break;
            case "ChapterDictionaryWrap":
                ChapterDictionaryWrap.Register(L);
                break;
            case "ChapterKeyValuePairWrap":
                ChapterKeyValuePairWrap.Register(L);
                break;
            case "ChapterWrap":
                ChapterWrap.Register(L);
                break;
            case "CharacterControllerWrap":
                CharacterControllerWrap.Register(L);
                break;
            case "ChatBroadcastListWrap":
                ChatBroadcastListWrap.Register(L);
                break;
			case "ChatBroadcastWrap":
                ChatBroadcastWrap.Register(L);
                break;
            case "ChatContentWrap":
                ChatContentWrap.Register(L);
                break;
            case "ClientWrap":
                ClientWrap.Register(L);
                break;
            case "ColliderWrap":
                ColliderWrap.Register(L);
                break;
            case "ColorWrap":
                ColorWrap.Register(L);
                break;
            case "CommonConfigWrap":
                CommonConfigWrap.Register(L);
                break;
            case "CommonFunctionWrap":
                CommonFunctionWrap.Register(L);
                break;
            case "ComponentWrap":
                ComponentWrap.Register(L);
                break;
            case "ConditionInfoListWrap":
                ConditionInfoListWrap.Register(L);
                break;
            case "ConditionInfoWrap":
                ConditionInfoWrap.Register(L);
                break;
            case "ConditionTypeWrap":
                ConditionTypeWrap.Register(L);
                break;
            case "ConditionValidatorWrap":
                ConditionValidatorWrap.Register(L);
                break;
            case "CorpsGradeConfigWrap":
                CorpsGradeConfigWrap.Register(L);
                break;
            case "CorpsIconInfoConfigWrap":
                CorpsIconInfoConfigWrap.Register(L);
                break;
            case "CorpsIconInfoListWrap":
                CorpsIconInfoListWrap.Register(L);
                break;
            case "CorpsIconInfoWrap":
                CorpsIconInfoWrap.Register(L);
                break;
            case "DataByIdListWrap":
                DataByIdListWrap.Register(L);
                break;
            case "DataByIdWrap":
                DataByIdWrap.Register(L);
                break;
            case "DaySignDataWrap":
                DaySignDataWrap.Register(L);
                break;
            // These two labels differ only in the final digit; each is its own key, so "DBG_0" and
            // "DBG_1" are recorded and registered independently.
            case "DBG_0Wrap":
                DBG_0Wrap.Register(L);
                break;
            case "DBG_1Wrap":
                DBG_1Wrap.Register(L);
                break;
            case "DebuggerWrap":
                DebuggerWrap.Register(L);
                break;
            case "DelegateWrap":
                DelegateWrap.Register(L);
                break;
            // The caller string must equal the label minus "Wrap", character for character:
            // "EnterainmentConfigList" for this case and "EntertainmentCConfig" for the next. Any
            // other spelling is recorded but reaches no case.
            case "EnterainmentConfigListWrap":
                EnterainmentConfigListWrap.Register(L);
                break;
            case "EntertainmentCConfigWrap":
                EntertainmentCConfigWrap.Register(L);
                break;
            case "EnumWrap":
                EnumWrap.Register(L);
                break;
            case "EquipInfoListWrap":
                EquipInfoListWrap.Register(L);
                break;
            case "EquipInfoWrap":
                EquipInfoWrap.Register(L);
                break;
            case "EquipmentBaseDataConfigWrap":
                EquipmentBaseDataConfigWrap.Register(L);
                break;
            case "EquipmentConfigWrap":
                EquipmentConfigWrap.Register(L);
                break;
            case "EquipmentSlotListWrap":
                EquipmentSlotListWrap.Register(L);
                break;
            case "EquipmentSlotWrap":
                EquipmentSlotWrap.Register(L);
                break;
            case "EventDelegateListWrap":
                EventDelegateListWrap.Register(L);
                break;
            case "EventDelegateWrap":
                EventDelegateWrap.Register(L);
                break;
            case "ExerciseInfoKeyValuePairWrap":
                ExerciseInfoKeyValuePairWrap.Register(L);
                break;
            case "ExerciseInfoListDictionaryWrap":
                ExerciseInfoListDictionaryWrap.Register(L);
                break;
            case "ExerciseInfoListWrap":
                ExerciseInfoListWrap.Register(L);
                break;
            case "ExerciseInfoWrap":
                ExerciseInfoWrap.Register(L);
                break;
            case "FashionAttrWrap":
                FashionAttrWrap.Register(L);
                break;
            case "FashionConfigWrap":
                FashionConfigWrap.Register(L);
                break;
            case "FashionDataWrap":
                FashionDataWrap.Register(L);
                break;
            case "FashionShopConfigItemDictionaryWrap":
                FashionShopConfigItemDictionaryWrap.Register(L);
                break;
            case "FashionShopConfigItemListWrap":
                FashionShopConfigItemListWrap.Register(L);
                break;
            case "FashionShopConfigItemWrap":
                FashionShopConfigItemWrap.Register(L);
                break;
            case "FashionShopConfigWrap":
                FashionShopConfigWrap.Register(L);
                break;
            case "FashionSlotProtoListWrap":
                FashionSlotProtoListWrap.Register(L);
                break;
            case "FashionSlotProtoWrap":
                FashionSlotProtoWrap.Register(L);
                break;
            case "FightRoleListWrap":
                FightRoleListWrap.Register(L);
                break;
            // The fogs_proto_config_ entries carry their prefix in the key itself, so the caller
            // passes, for example, "fogs_proto_config_AwardConfig". The bare "AwardConfig" would
            // produce "AwardConfigWrap", which is not a label, while "AwardConfigList" reaches the
            // separate AwardConfigListWrap case earlier on.
            case "fogs_proto_config_AwardConfigWrap":
                fogs_proto_config_AwardConfigWrap.Register(L);
                break;
            case "fogs_proto_config_AwardPackConfigWrap":
                fogs_proto_config_AwardPackConfigWrap.Register(L);
                break;
            case "fogs_proto_config_ChapterConfigWrap":
                fogs_proto_config_ChapterConfigWrap.Register(L);
                break;
            case "fogs_proto_config_DataConstructionWrap":
                fogs_proto_config_DataConstructionWrap.Register(L);
                break;
            case "fogs_proto_config_GenerateNewGoodsArgConfigWrap":
                fogs_proto_config_GenerateNewGoodsArgConfigWrap.Register(L);
                break;
            case "fogs_proto_config_GoodsAttrConfigWrap":
                fogs_proto_config_GoodsAttrConfigWrap.Register(L);
                break;
            case "fogs_proto_config_GoodsCompositeConfigWrap":
                fogs_proto_config_GoodsCompositeConfigWrap.Register(L);
                break;
            case "fogs_proto_config_GoodsUseConfigWrap":
                fogs_proto_config_GoodsUseConfigWrap.Register(L);
                break;
            case "fogs_proto_config_LotteryConfigWrap":
                fogs_proto_config_LotteryConfigWrap.Register(L);
                break;
            case "fogs_proto_config_NPCConfigWrap":
                fogs_proto_config_NPCConfigWrap.Register(L);
                break;
            // "fogs_proto_config_OperatingActivityConfig",
            // "fogs_proto_msg_OperatingActivityConfig" and "OperatingActivityConfigMsg" are three
            // distinct keys, each with its own case, and wrapList tracks each separately. Binding
            // one leaves the other two unbound.
            case "fogs_proto_config_OperatingActivityConfigWrap":
                fogs_proto_config_OperatingActivityConfigWrap.Register(L);
                break;
            case "fogs_proto_config_OperatingActivityInfoWrap":
                fogs_proto_config_OperatingActivityInfoWrap.Register(L);
                break;
            case "fogs_proto_config_OperatingActivityScriptConfigWrap":
                fogs_proto_config_OperatingActivityScriptConfigWrap.Register(L);
                break;
            // "fogs_proto_config_QualifyingNewConfig" here and the unprefixed
            // "QualifyingNewConfig" later are separate keys. The same holds for the RankConfig,
            // SectionConfig and TaskConfig pairs between the two blocks.
            case "fogs_proto_config_QualifyingNewConfigWrap":
                fogs_proto_config_QualifyingNewConfigWrap.Register(L);
                break;
            case "fogs_proto_config_QualifyingNewerConfigWrap":
                fogs_proto_config_QualifyingNewerConfigWrap.Register(L);
                break;
            case "fogs_proto_config_QualifyingNewerLeagueAwardsConfigWrap":
                fogs_proto_config_QualifyingNewerLeagueAwardsConfigWrap.Register(L);
                break;
            case "fogs_proto_config_QualifyingNewerSeasonConfigWrap":
                fogs_proto_config_QualifyingNewerSeasonConfigWrap.Register(L);
                break;
            case "fogs_proto_config_QualifyingNewSeasonConfigWrap":
                fogs_proto_config_QualifyingNewSeasonConfigWrap.Register(L);
                break;
            case "fogs_proto_config_RankConfigWrap":
                fogs_proto_config_RankConfigWrap.Register(L);
                break;
            case "fogs_proto_config_SectionConfigWrap":
                fogs_proto_config_SectionConfigWrap.Register(L);
                break;
            case "fogs_proto_config_StoreRefreshConsumeConfigWrap":
                fogs_proto_config_StoreRefreshConsumeConfigWrap.Register(L);
                break;
            case "fogs_proto_config_TaskConfigWrap":
                fogs_proto_config_TaskConfigWrap.Register(L);
                break;
            // This begins the block of fogs_proto_msg_ keys. As with the config block, the prefix
            // must be part of the name passed to Bind, for example "fogs_proto_msg_ActivityInfo".
            case "fogs_proto_msg_ActivityInfoWrap":
                fogs_proto_msg_ActivityInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_BadgeBookWrap":
                fogs_proto_msg_BadgeBookWrap.Register(L);
                break;
            case "fogs_proto_msg_BadgeCGWrap":
                fogs_proto_msg_BadgeCGWrap.Register(L);
                break;
            case "fogs_proto_msg_BadgeSlotStatusWrap":
                fogs_proto_msg_BadgeSlotStatusWrap.Register(L);
                break;
            case "fogs_proto_msg_BadgeSlotWrap":
                fogs_proto_msg_BadgeSlotWrap.Register(L);
                break;
            case "fogs_proto_msg_BullFightWrap":
                fogs_proto_msg_BullFightWrap.Register(L);
                break;
            case "fogs_proto_msg_ChatChannelTypeWrap":
                fogs_proto_msg_ChatChannelTypeWrap.Register(L);
                break;
            case "fogs_proto_msg_EnhanceExerciseRespWrap":
                fogs_proto_msg_EnhanceExerciseRespWrap.Register(L);
                break;
            case "fogs_proto_msg_EnhanceLevelRespWrap":
                fogs_proto_msg_EnhanceLevelRespWrap.Register(L);
                break;
            case "fogs_proto_msg_EntertainmentConfigWrap":
                fogs_proto_msg_EntertainmentConfigWrap.Register(L);
                break;
            case "fogs_proto_msg_EquipmentOperationTypeWrap":
                fogs_proto_msg_EquipmentOperationTypeWrap.Register(L);
                break;
            case "fogs_proto_msg_EquipmentSlotIDWrap":
                fogs_proto_msg_EquipmentSlotIDWrap.Register(L);
                break;
            case "fogs_proto_msg_EquipmentTypeWrap":
                fogs_proto_msg_EquipmentTypeWrap.Register(L);
                break;
            case "fogs_proto_msg_ErrorIDWrap":
                fogs_proto_msg_ErrorIDWrap.Register(L);
                break;
            case "fogs_proto_msg_FashionOperationTypeWrap":
                fogs_proto_msg_FashionOperationTypeWrap.Register(L);
                break;
            case "fogs_proto_msg_FightRoleWrap":
                fogs_proto_msg_FightRoleWrap.Register(L);
                break;
            case "fogs_proto_msg_FightStatusWrap":
                fogs_proto_msg_FightStatusWrap.Register(L);
                break;
            case "fogs_proto_msg_GenderTypeWrap":
                fogs_proto_msg_GenderTypeWrap.Register(L);
                break;
            case "fogs_proto_msg_GoodsCategoryWrap":
                fogs_proto_msg_GoodsCategoryWrap.Register(L);
                break;
            // "fogs_proto_msg_GoodsProto" is unrelated, as far as Bind is concerned, to "Goods",
            // "GoodsList" or "GoodsConfig" later in the switch. No partial or suffix matching
            // takes place.
            case "fogs_proto_msg_GoodsProtoWrap":
                fogs_proto_msg_GoodsProtoWrap.Register(L);
                break;
            case "fogs_proto_msg_GoodsQualityWrap":
                fogs_proto_msg_GoodsQualityWrap.Register(L);
                break;
            case "fogs_proto_msg_ImproveQualityRespWrap":
                fogs_proto_msg_ImproveQualityRespWrap.Register(L);
                break;
            case "fogs_proto_msg_InviteRoleRespWrap":
                fogs_proto_msg_InviteRoleRespWrap.Register(L);
                break;
            case "fogs_proto_msg_LeagueTypeWrap":
                fogs_proto_msg_LeagueTypeWrap.Register(L);
                break;
            case "fogs_proto_msg_LimitTimeBoxInfoWrap":
                fogs_proto_msg_LimitTimeBoxInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_LotteryInfoWrap":
                fogs_proto_msg_LotteryInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_MailInfoWrap":
                fogs_proto_msg_MailInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_MatchTypeWrap":
                fogs_proto_msg_MatchTypeWrap.Register(L);
                break;
            case "fogs_proto_msg_NewComerInfoWrap":
                fogs_proto_msg_NewComerInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_NpcInfoWrap":
                fogs_proto_msg_NpcInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_OperatingActivityConfigWrap":
                fogs_proto_msg_OperatingActivityConfigWrap.Register(L);
                break;
            case "fogs_proto_msg_OperatingActivityInfoWrap":
                fogs_proto_msg_OperatingActivityInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_OperatingActivityScriptConfigWrap":
                fogs_proto_msg_OperatingActivityScriptConfigWrap.Register(L);
                break;
            case "fogs_proto_msg_OperatingActivityScriptInfoWrap":
                fogs_proto_msg_OperatingActivityScriptInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_OperatingActivityWrap":
                fogs_proto_msg_OperatingActivityWrap.Register(L);
                break;
            case "fogs_proto_msg_OutletsStoreLimitWrap":
                fogs_proto_msg_OutletsStoreLimitWrap.Register(L);
                break;
            case "fogs_proto_msg_PlatformPrivilegeWrap":
                fogs_proto_msg_PlatformPrivilegeWrap.Register(L);
                break;
            // "fogs_proto_msg_PlayerData" and the later "Player", "PlayerList" and "PlayerModel"
            // are four separate keys, each reaching Register only through its own request.
            case "fogs_proto_msg_PlayerDataWrap":
                fogs_proto_msg_PlayerDataWrap.Register(L);
                break;
            case "fogs_proto_msg_PlayerVipOperationRespWrap":
                fogs_proto_msg_PlayerVipOperationRespWrap.Register(L);
                break;
            case "fogs_proto_msg_PositionTypeWrap":
                fogs_proto_msg_PositionTypeWrap.Register(L);
                break;
            case "fogs_proto_msg_PvpLadderInfoWrap":
                fogs_proto_msg_PvpLadderInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_PvpPlusInfoWrap":
                fogs_proto_msg_PvpPlusInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_QualifyingInfoWrap":
                fogs_proto_msg_QualifyingInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_QualifyingNewerInfoWrap":
                fogs_proto_msg_QualifyingNewerInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_QualifyingNewInfoWrap":
                fogs_proto_msg_QualifyingNewInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_QualifyingStatsInfoWrap":
                fogs_proto_msg_QualifyingStatsInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_RechargeRetGoodsWrap":
                fogs_proto_msg_RechargeRetGoodsWrap.Register(L);
                break;
            case "fogs_proto_msg_ResetRoleRespWrap":
                fogs_proto_msg_ResetRoleRespWrap.Register(L);
                break;
            case "fogs_proto_msg_RoleInfoWrap":
                fogs_proto_msg_RoleInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_RoomMemberInfoWrap":
                fogs_proto_msg_RoomMemberInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_ShootInfoWrap":
                fogs_proto_msg_ShootInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_SignInfoWrap":
                fogs_proto_msg_SignInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_StoreGoodsInfoWrap":
                fogs_proto_msg_StoreGoodsInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_StoreInfoWrap":
                fogs_proto_msg_StoreInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_StoreTypeWrap":
                fogs_proto_msg_StoreTypeWrap.Register(L);
                break;
            case "fogs_proto_msg_TaskDataWrap":
                fogs_proto_msg_TaskDataWrap.Register(L);
                break;
            case "fogs_proto_msg_TaskInfoWrap":
                fogs_proto_msg_TaskInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_TaskTypeWrap":
                fogs_proto_msg_TaskTypeWrap.Register(L);
                break;
            case "fogs_proto_msg_TattooTypeWrap":
                fogs_proto_msg_TattooTypeWrap.Register(L);
                break;
            case "fogs_proto_msg_TeamTypeWrap":
                fogs_proto_msg_TeamTypeWrap.Register(L);
                break;
            case "fogs_proto_msg_UserInfoWrap":
                fogs_proto_msg_UserInfoWrap.Register(L);
                break;
            case "fogs_proto_msg_VipInfoWrap":
                fogs_proto_msg_VipInfoWrap.Register(L);
                break;
            // This label has a lower-case "vip", while neighbouring labels such as
            // fogs_proto_msg_VipInfoWrap use upper case. The caller must match it exactly,
            // "fogs_proto_msg_vipOperType".
            case "fogs_proto_msg_vipOperTypeWrap":
                fogs_proto_msg_vipOperTypeWrap.Register(L);
                break;
            case "FriendInviteAwardsDataConfigWrap":
                FriendInviteAwardsDataConfigWrap.Register(L);
                break;
            case "FriendInviteConfigDictionaryWrap":
                FriendInviteConfigDictionaryWrap.Register(L);
                break;
            case "FriendInviteConfigKeyValuePairWrap":
                FriendInviteConfigKeyValuePairWrap.Register(L);
                break;
            case "FriendInviteConfigListWrap":
                FriendInviteConfigListWrap.Register(L);
                break;
            case "FriendInviteConfigWrap":
                FriendInviteConfigWrap.Register(L);
                break;
            case "FuncConditionWrap":
                FuncConditionWrap.Register(L);
                break;
            case "FunctionConditionConfigWrap":
                FunctionConditionConfigWrap.Register(L);
                break;
            case "GameManagerWrap":
                GameManagerWrap.Register(L);
                break;
            case "GameModeConfigWrap":
                GameModeConfigWrap.Register(L);
                break;
            case "GameModeWrap":
                GameModeWrap.Register(L);
                break;
            case "GameObjectPlaceholderWrap":
                GameObjectPlaceholderWrap.Register(L);
                break;
			// Matching and the duplicate check both compare whole strings, so "GameObject" and
			// "GameObjectPlaceholder" never collide: recording one leaves the other free to bind.
			case "GameObjectWrap":
                GameObjectWrap.Register(L);
                break;
            case "GameSceneWrap":
                GameSceneWrap.Register(L);
                break;
            case "GameSystemWrap":
                GameSystemWrap.Register(L);
                break;
            case "GameUtilsWrap":
                GameUtilsWrap.Register(L);
                break;
            case "GenerateNewGoodsArgConfigListWrap":
                GenerateNewGoodsArgConfigListWrap.Register(L);
                break;
            case "GlobalConstWrap":
                GlobalConstWrap.Register(L);
                break;
            case "GoalShowSlotProtoListWrap":
                GoalShowSlotProtoListWrap.Register(L);
                break;
            case "GoalShowSlotProtoWrap":
                GoalShowSlotProtoWrap.Register(L);
                break;
            case "GoodsAttrConfigDictionaryWrap":
                GoodsAttrConfigDictionaryWrap.Register(L);
                break;
            case "GoodsAttrConfigKeyValuePairWrap":
                GoodsAttrConfigKeyValuePairWrap.Register(L);
                break;
            case "GoodsComposeBaseNewConfigWrap":
                GoodsComposeBaseNewConfigWrap.Register(L);
                break;
            case "GoodsComposeNewConfigWrap":
                GoodsComposeNewConfigWrap.Register(L);
                break;
            case "GoodsConfigWrap":
                GoodsConfigWrap.Register(L);
                break;
            case "GoodsDictionaryWrap":
                GoodsDictionaryWrap.Register(L);
                break;
            case "GoodsKeyValuePairWrap":
                GoodsKeyValuePairWrap.Register(L);
                break;
            case "GoodsListWrap":
                GoodsListWrap.Register(L);
                break;
            case "GoodsWrap":
                GoodsWrap.Register(L);
                break;
            case "GuideModuleWrap":
                GuideModuleWrap.Register(L);
                break;
            case "GuideStepWrap":
                GuideStepWrap.Register(L);
                break;
            case "GuideSystemWrap":
                GuideSystemWrap.Register(L);
                break;
            case "GuideTipWrap":
                GuideTipWrap.Register(L);
                break;
            case "IEnumeratorWrap":
                IEnumeratorWrap.Register(L);
                break;
            // The underscore is an ordinary character of the key, and the caller passes
            // "IM_Number" exactly.
            case "IM_NumberWrap":
                IM_NumberWrap.Register(L);
                break;
            case "InputWrap":
                InputWrap.Register(L);
                break;
            case "IntListWrap":
                IntListWrap.Register(L);
                break;
            case "ItemBaseWrap":
                ItemBaseWrap.Register(L);
                break;
            case "KeyCodeWrap":
                KeyCodeWrap.Register(L);
                break;
            case "KeyValueDataListWrap":
                KeyValueDataListWrap.Register(L);
                break;
            case "KeyValueDataWrap":
                KeyValueDataWrap.Register(L);
                break;
            case "LadderConfigWrap":
                LadderConfigWrap.Register(L);
                break;
            case "LadderLevelWrap":
                LadderLevelWrap.Register(L);
                break;
            case "LadderRewardWrap":
                LadderRewardWrap.Register(L);
                break;
            case "LadderSeasonWrap":
                LadderSeasonWrap.Register(L);
                break;
            case "LayerMaskWrap":
                LayerMaskWrap.Register(L);
                break;
            case "LightTypeWrap":
                LightTypeWrap.Register(L);
                break;
            case "LightWrap":
                LightWrap.Register(L);
                break;
            // An underscored name such as "Loader_CCommonPath" is matched as a whole string;
            // nothing in Bind splits, trims or rewrites it.
            case "Loader_CCommonPathWrap":
                Loader_CCommonPathWrap.Register(L);
                break;
            case "LocalizationWrap":
                LocalizationWrap.Register(L);
                break;
            case "LoginIDManagerWrap":
                LoginIDManagerWrap.Register(L);
                break;
            case "LotteryConfigWrap":
                LotteryConfigWrap.Register(L);
                break;
            case "LuaComponentWrap":
                LuaComponentWrap.Register(L);
                break;
            case "LuaConfigMgrWrap":
                LuaConfigMgrWrap.Register(L);
                break;
            // This key contains "Wrap" in the middle, so the caller passes
            // "LuaFramework_WrapGrid". Bind only appends a trailing "Wrap"; it never strips or
            // searches for one.
            case "LuaFramework_WrapGridWrap":
                LuaFramework_WrapGridWrap.Register(L);
                break;
            case "LuaHelperWrap":
                LuaHelperWrap.Register(L);
                break;
            case "LuaUIManagerWrap":
                LuaUIManagerWrap.Register(L);
                break;
            case "MailInfoListWrap":
                MailInfoListWrap.Register(L);
                break;
            case "MainPlayerWrap":
                MainPlayerWrap.Register(L);
                break;
            case "MapConfigWrap":
                MapConfigWrap.Register(L);
                break;
            case "MapGroupDataWrap":
                MapGroupDataWrap.Register(L);
                break;
            case "MatchAwardListWrap":
                MatchAwardListWrap.Register(L);
                break;
            case "MaterialWrap":
                MaterialWrap.Register(L);
                break;
            case "MediaPlayerWrap":
                MediaPlayerWrap.Register(L);
                break;
            case "MeshColliderWrap":
                MeshColliderWrap.Register(L);
                break;
            case "MeshFilterWrap":
                MeshFilterWrap.Register(L);
                break;
            case "MeshRendererWrap":
                MeshRendererWrap.Register(L);
                break;
            case "MeshWrap":
                MeshWrap.Register(L);
                break;
            case "ModelShowItemWrap":
                ModelShowItemWrap.Register(L);
                break;
            // "ModelShowItem_CameraAlignmentType" and "ModelShowItem" are matched as different
            // strings. Binding the shorter name does not bring in this case.
            case "ModelShowItem_CameraAlignmentTypeWrap":
                ModelShowItem_CameraAlignmentTypeWrap.Register(L);
                break;
            case "ModelsShowWrap":
                ModelsShowWrap.Register(L);
                break;
            case "MonoBehaviourWrap":
                MonoBehaviourWrap.Register(L);
                break;
            // MonoSingleton_ keys are separate both from the Singleton_ keys and from the
            // unprefixed names. "MonoSingleton_SceneManager" does not share a list entry with
            // "SceneManager" further down.
            case "MonoSingleton_SceneManagerWrap":
                MonoSingleton_SceneManagerWrap.Register(L);
                break;
            case "MonoSingleton_UmengManagerWrap":
                MonoSingleton_UmengManagerWrap.Register(L);
                break;
            case "MonthSignDataWrap":
                MonthSignDataWrap.Register(L);
                break;
            case "MotionWrap":
                MotionWrap.Register(L);
                break;
            case "MultiAwardListWrap":
                MultiAwardListWrap.Register(L);
                break;
            case "MultiLabelWrap":
                MultiLabelWrap.Register(L);
                break;
            case "NetworkConnWrap":
                NetworkConnWrap.Register(L);
                break;
            case "NetworkManagerWrap":
                NetworkManagerWrap.Register(L);
                break;
            case "NetworkProfilerWrap":
                NetworkProfilerWrap.Register(L);
                break;
            case "NewComerSignConfigWrap":
                NewComerSignConfigWrap.Register(L);
                break;
            case "NewComerSignDataDictionaryWrap":
                NewComerSignDataDictionaryWrap.Register(L);
                break;
            case "NewComerSignDataKeyValuePairWrap":
                NewComerSignDataKeyValuePairWrap.Register(L);
                break;
            case "NewComerSignDataWrap":
                NewComerSignDataWrap.Register(L);
                break;
            case "NewComerTotalDataDictionaryWrap":
                NewComerTotalDataDictionaryWrap.Register(L);
                break;
            case "NewComerTotalDataKeyValuePairWrap":
                NewComerTotalDataKeyValuePairWrap.Register(L);
                break;
            case "NewComerTotalDataWrap":
                NewComerTotalDataWrap.Register(L);
                break;
            case "NewComerTrialInfoWrap":
                NewComerTrialInfoWrap.Register(L);
                break;
            case "NGUITextWrap":
                NGUITextWrap.Register(L);
                break;
            // "NGUIText_Alignment" needs its own Bind call; recording "NGUIText" has no effect on
            // it.
            case "NGUIText_AlignmentWrap":
                NGUIText_AlignmentWrap.Register(L);
                break;
            case "NGUIToolsWrap":
                NGUIToolsWrap.Register(L);
                break;
            case "NPCDataConfigWrap":
                NPCDataConfigWrap.Register(L);
                break;
            case "ObjectWrap":
                ObjectWrap.Register(L);
                break;
            case "OperatingActivityConfigMsgWrap":
                OperatingActivityConfigMsgWrap.Register(L);
                break;
            case "OperatingActivityInfoConfigListWrap":
                OperatingActivityInfoConfigListWrap.Register(L);
                break;
            case "OperatingActivityInfoListWrap":
                OperatingActivityInfoListWrap.Register(L);
                break;
            case "OperatingActivityScriptInfoMsgWrap":
                OperatingActivityScriptInfoMsgWrap.Register(L);
                break;
            case "ParabolaAnimationWrap":
                ParabolaAnimationWrap.Register(L);
                break;
            case "ParticleAnimatorWrap":
                ParticleAnimatorWrap.Register(L);
                break;
            case "ParticleEmitterWrap":
                ParticleEmitterWrap.Register(L);
                break;
            case "ParticleRendererWrap":
                ParticleRendererWrap.Register(L);
                break;
            case "ParticleSystemRendererWrap":
                ParticleSystemRendererWrap.Register(L);
                break;
            case "ParticleSystemWrap":
                ParticleSystemWrap.Register(L);
                break;
            case "PhysicsWrap":
                PhysicsWrap.Register(L);
                break;
            case "PlatformLinkDataWrap":
                PlatformLinkDataWrap.Register(L);
                break;
            case "PlatformPrivilegeConfigWrap":
                PlatformPrivilegeConfigWrap.Register(L);
                break;
            case "PlatformPrivilegeDataWrap":
                PlatformPrivilegeDataWrap.Register(L);
                break;
            case "PlatformPrivilegeManagerWrap":
                PlatformPrivilegeManagerWrap.Register(L);
                break;
            case "PlatNetworkWrap":
                PlatNetworkWrap.Register(L);
                break;
            case "PlayerListWrap":
                PlayerListWrap.Register(L);
                break;
            case "PlayerModelWrap":
                PlayerModelWrap.Register(L);
                break;
            case "PlayerPrefsWrap":
                PlayerPrefsWrap.Register(L);
                break;
            case "PlayerWrap":
                PlayerWrap.Register(L);
                break;
            case "PlayModeWrap":
                PlayModeWrap.Register(L);
                break;
            case "PositionTypeUintDictionaryWrap":
                PositionTypeUintDictionaryWrap.Register(L);
                break;
            case "PracticePveConfigWrap":
                PracticePveConfigWrap.Register(L);
                break;
            case "PracticePveDataWrap":
                PracticePveDataWrap.Register(L);
                break;
            case "PractiseConfigWrap":
                PractiseConfigWrap.Register(L);
                break;
            case "PractiseDataDictionaryWrap":
                PractiseDataDictionaryWrap.Register(L);
                break;
            case "PractiseDataKeyValuePairWrap":
                PractiseDataKeyValuePairWrap.Register(L);
                break;
            case "PractiseDataWrap":
                PractiseDataWrap.Register(L);
                break;
            // "PractiseData_Type" and "PractiseData" are matched as different whole strings, so
            // binding "PractiseData" does not run this case.
            case "PractiseData_TypeWrap":
                PractiseData_TypeWrap.Register(L);
                break;
            case "ProfilerWrap":
                ProfilerWrap.Register(L);
                break;
            case "PvpRegularInfoWrap":
                PvpRegularInfoWrap.Register(L);
                break;
            case "QualifyingAwardsDataListWrap":
                QualifyingAwardsDataListWrap.Register(L);
                break;
            case "QualifyingAwardsDataWrap":
                QualifyingAwardsDataWrap.Register(L);
                break;
            case "QualifyingConfigWrap":
                QualifyingConfigWrap.Register(L);
                break;
            case "QualifyingNewConfigWrap":
                QualifyingNewConfigWrap.Register(L);
                break;
            case "QualifyingNewerConfigWrap":
                QualifyingNewerConfigWrap.Register(L);
                break;
            case "QualityAttrCorConfigWrap":
                QualityAttrCorConfigWrap.Register(L);
                break;
            case "QueueModeWrap":
                QueueModeWrap.Register(L);
                break;
            case "RankConfigWrap":
                RankConfigWrap.Register(L);
                break;
            case "RankSubTypeWrap":
                RankSubTypeWrap.Register(L);
                break;
            case "RankTypeWrap":
                RankTypeWrap.Register(L);
                break;
            case "RechargeDictionaryWrap":
                RechargeDictionaryWrap.Register(L);
                break;
            case "RechargeInfoWrap":
                RechargeInfoWrap.Register(L);
                break;
            case "RechargeKeyValuePairWrap":
                RechargeKeyValuePairWrap.Register(L);
                break;
            case "RechargeWrap":
                RechargeWrap.Register(L);
                break;
            case "RendererWrap":
                RendererWrap.Register(L);
                break;
            case "RenderSettingsWrap":
                RenderSettingsWrap.Register(L);
                break;
            case "RenderTextureWrap":
                RenderTextureWrap.Register(L);
                break;
            case "ResourceLoadManagerWrap":
                ResourceLoadManagerWrap.Register(L);
                break;
            case "ResourcesWrap":
                ResourcesWrap.Register(L);
                break;
            case "RobotPlayerListWrap":
                RobotPlayerListWrap.Register(L);
                break;
            case "RoleBaseData2ListWrap":
                RoleBaseData2ListWrap.Register(L);
                break;
            // The caller must use the label's spelling, "RoleBaseDataDictionarry". Any other
            // spelling is recorded in wrapList but reaches no case.
            case "RoleBaseDataDictionarryWrap":
                RoleBaseDataDictionarryWrap.Register(L);
                break;
            case "RoleBaseDataKeyValuePairWrap":
                RoleBaseDataKeyValuePairWrap.Register(L);
                break;
            case "RoleBaseDataWrap":
                RoleBaseDataWrap.Register(L);
                break;
            case "RoleGiftConfigWrap":
                RoleGiftConfigWrap.Register(L);
                break;
            case "RoleInfoListWrap":
                RoleInfoListWrap.Register(L);
                break;
            case "RoleLevelConfigWrap":
                RoleLevelConfigWrap.Register(L);
                break;
            case "RoleShapeConfigWrap":
                RoleShapeConfigWrap.Register(L);
                break;
            case "RoleShapeDictionaryWrap":
                RoleShapeDictionaryWrap.Register(L);
                break;
            case "RoleShapeKeyValuePairWrap":
                RoleShapeKeyValuePairWrap.Register(L);
                break;
            case "RoleShapeWrap":
                RoleShapeWrap.Register(L);
                break;
            case "RoomMemberInfoListWrap":
                RoomMemberInfoListWrap.Register(L);
                break;
            case "SceneDataListWrap":
                SceneDataListWrap.Register(L);
                break;
            case "SceneDataWrap":
                SceneDataWrap.Register(L);
                break;
            case "SceneInfoConfigWrap":
                SceneInfoConfigWrap.Register(L);
                break;
            case "SceneManagerWrap":
                SceneManagerWrap.Register(L);
                break;
            case "SchedulerWrap":
                SchedulerWrap.Register(L);
                break;
            case "ScreenWrap":
                ScreenWrap.Register(L);
                break;
            case "ScrollViewAsyncLoadItemWrap":
                ScrollViewAsyncLoadItemWrap.Register(L);
                break;
            case "ScrollViewIncLoadWrap":
                ScrollViewIncLoadWrap.Register(L);
                break;
            case "SDKStaticManagerWrap":
                SDKStaticManagerWrap.Register(L);
                break;
            case "SectionConfigDictionaryWrap":
                SectionConfigDictionaryWrap.Register(L);
                break;
            case "SectionDictionaryWrap":
                SectionDictionaryWrap.Register(L);
                break;
            case "SectionKeyValuePairWrap":
                SectionKeyValuePairWrap.Register(L);
                break;
            case "SectionWrap":
                SectionWrap.Register(L);
                break;
            case "ShaderWrap":
                ShaderWrap.Register(L);
                break;
            case "ShareResWrap":
                ShareResWrap.Register(L);
                break;
            case "SignConfigWrap":
                SignConfigWrap.Register(L);
                break;
            // In the Singleton_ block, each label has an unprefixed twin earlier in the switch,
            // for example "Singleton_AudioManager" and "AudioManager". The two forms are bound by
            // separate calls and hold separate list entries.
            case "Singleton_AudioManagerWrap":
                Singleton_AudioManagerWrap.Register(L);
                break;
            case "Singleton_CDNActiveFileManagerWrap":
                Singleton_CDNActiveFileManagerWrap.Register(L);
                break;
            case "Singleton_ConditionValidatorWrap":
                Singleton_ConditionValidatorWrap.Register(L);
                break;
            case "Singleton_DebuggerWrap":
                Singleton_DebuggerWrap.Register(L);
                break;
            case "Singleton_GuideSystemWrap":
                Singleton_GuideSystemWrap.Register(L);
                break;
            case "Singleton_MainPlayerWrap":
                Singleton_MainPlayerWrap.Register(L);
                break;
            case "Singleton_NetworkProfilerWrap":
                Singleton_NetworkProfilerWrap.Register(L);
                break;
            case "Singleton_PlatNetworkWrap":
                Singleton_PlatNetworkWrap.Register(L);
                break;
            case "Singleton_ResourceLoadManagerWrap":
                Singleton_ResourceLoadManagerWrap.Register(L);
                break;
            case "Singleton_YouMeVoiceMgrWrap":
                Singleton_YouMeVoiceMgrWrap.Register(L);
                break;
            case "SkillAttrWrap":
                SkillAttrWrap.Register(L);
                break;
            case "SkillConfigWrap":
                SkillConfigWrap.Register(L);
                break;
            case "SkillConsumableListWrap":
                SkillConsumableListWrap.Register(L);
                break;
            case "SkillConsumableWrap":
                SkillConsumableWrap.Register(L);
                break;
            case "SkillLevelDictionaryWrap":
                SkillLevelDictionaryWrap.Register(L);
                break;
            case "SkillLevelWrap":
                SkillLevelWrap.Register(L);
                break;
            case "SkillSlotProtoListWrap":
                SkillSlotProtoListWrap.Register(L);
                break;
            // "SkillSlotPro" and "SkillSlotProtoList" are unrelated keys; the shorter name does
            // not match as a prefix of the longer.
            case "SkillSlotProWrap":
                SkillSlotProWrap.Register(L);
                break;
            case "SkillTypeWrap":
                SkillTypeWrap.Register(L);
                break;
            case "SkillUpConfigWrap":
                SkillUpConfigWrap.Register(L);
                break;
            case "SkinnedMeshRendererWrap":
                SkinnedMeshRendererWrap.Register(L);
                break;
            case "SleepTimeoutWrap":
                SleepTimeoutWrap.Register(L);
                break;
            case "SpaceWrap":
                SpaceWrap.Register(L);
                break;
            case "SphereColliderWrap":
                SphereColliderWrap.Register(L);
                break;
            case "SpringPanelWrap":
                SpringPanelWrap.Register(L);
                break;
            case "StarAttrConfigWrap":
                StarAttrConfigWrap.Register(L);
                break;
            case "StarAttrWrap":
                StarAttrWrap.Register(L);
                break;
            case "StoreGoodsConfigWrap":
                StoreGoodsConfigWrap.Register(L);
                break;
            case "StoreGoodsDataListDictionaryWrap":
                StoreGoodsDataListDictionaryWrap.Register(L);
                break;
            case "StoreGoodsDataListKeyValuePairWrap":
                StoreGoodsDataListKeyValuePairWrap.Register(L);
                break;
            case "StoreGoodsDataListWrap":
                StoreGoodsDataListWrap.Register(L);
                break;
            case "StoreGoodsDataWrap":
                StoreGoodsDataWrap.Register(L);
                break;
            case "StoreGoodsInfoListWrap":
                StoreGoodsInfoListWrap.Register(L);
                break;
            case "StringListWrap":
                StringListWrap.Register(L);
                break;
            case "StringUintDictionaryWrap":
                StringUintDictionaryWrap.Register(L);
                break;
            case "StringUintKeyValuePairWrap":
                StringUintKeyValuePairWrap.Register(L);
                break;
            // This label begins in lower case, so only Bind(L, "string") reaches it. "String"
            // would be recorded in wrapList without registering anything, though "string" stays a
            // separate key and can still be bound afterwards.
            case "stringWrap":
                stringWrap.Register(L);
                break;
            case "SuitAddnAttrDataWrap":
                SuitAddnAttrDataWrap.Register(L);
                break;
            case "SystemInfoWrap":
                SystemInfoWrap.Register(L);
                break;
            // "System_Object" and "Object", which reaches ObjectWrap earlier on, are separate
            // keys, each bound only by its own name.
            case "System_ObjectWrap":
                System_ObjectWrap.Register(L);
                break;
            case "TalentConfigWrap":
                TalentConfigWrap.Register(L);
                break;
            case "TalentItemWrap":
                TalentItemWrap.Register(L);
                break;
            case "TaskConfigListWrap":
                TaskConfigListWrap.Register(L);
                break;
            case "TaskDataConfigWrap":
                TaskDataConfigWrap.Register(L);
                break;
            case "TaskDataListWrap":
                TaskDataListWrap.Register(L);
                break;
            case "TeamLevelConfigWrap":
                TeamLevelConfigWrap.Register(L);
                break;
            case "TeamLevelDataWrap":
                TeamLevelDataWrap.Register(L);
                break;
            case "TextAssetWrap":
                TextAssetWrap.Register(L);
                break;
            case "Texture2DWrap":
                Texture2DWrap.Register(L);
                break;
            case "TextureWrap":
                TextureWrap.Register(L);
                break;
            case "TouchPhaseWrap":
                TouchPhaseWrap.Register(L);
                break;
            case "TrackedReferenceWrap":
                TrackedReferenceWrap.Register(L);
                break;
            case "TransformWrap":
                TransformWrap.Register(L);
                break;
            case "TrialConfigWrap":
                TrialConfigWrap.Register(L);
                break;
            case "TrialDataListWrap":
                TrialDataListWrap.Register(L);
                break;
            case "TrialDataWrap":
                TrialDataWrap.Register(L);
                break;
            case "TweenNumberWrap":
                TweenNumberWrap.Register(L);
                break;
            case "TweenPositionWrap":
                TweenPositionWrap.Register(L);
                break;
            case "TweenRotationWrap":
                TweenRotationWrap.Register(L);
                break;
            case "TweenScaleWrap":
                TweenScaleWrap.Register(L);
                break;
            case "TweenWidthWrap":
                TweenWidthWrap.Register(L);
                break;
            case "TypeWrap":
                TypeWrap.Register(L);
                break;
            case "UIAnchorWrap":
                UIAnchorWrap.Register(L);
                break;
            case "UIAtlasWrap":
                UIAtlasWrap.Register(L);
                break;
            case "UIBasicSpriteWrap":
                UIBasicSpriteWrap.Register(L);
                break;
            // Labels with an underscore, such as "UIBasicSprite_FillDirection", sit next to their
            // stem here and in the following UI groups, but each is still an independent key.
            // Binding "UIBasicSprite" registers only UIBasicSpriteWrap.
            case "UIBasicSprite_FillDirectionWrap":
                UIBasicSprite_FillDirectionWrap.Register(L);
                break;
            case "UIBasicSprite_FlipWrap":
                UIBasicSprite_FlipWrap.Register(L);
                break;
            case "UIButtonColorWrap":
                UIButtonColorWrap.Register(L);
                break;
            case "UIButtonWrap":
                UIButtonWrap.Register(L);
                break;
            case "UICameraWrap":
                UICameraWrap.Register(L);
                break;
            case "UICenterOnChildWrap":
                UICenterOnChildWrap.Register(L);
                break;
            case "UICloseOnClickWrap":
                UICloseOnClickWrap.Register(L);
                break;
            case "UIDragDropItemEventWrap":
                UIDragDropItemEventWrap.Register(L);
                break;
            case "UIDragDropItemWrap":
                UIDragDropItemWrap.Register(L);
                break;
            case "UIDragScrollViewWrap":
                UIDragScrollViewWrap.Register(L);
                break;
            case "UIEventListenerWrap":
                UIEventListenerWrap.Register(L);
                break;
            case "UIFontWrap":
                UIFontWrap.Register(L);
                break;
            case "UIForm_ShowHideDirectionWrap":
                UIForm_ShowHideDirectionWrap.Register(L);
                break;
            // UIGrid_ArrangementWrap comes before UIGridWrap, which is not ordinal order, but this
            // has no effect: a switch selects by equality, not by position.
            case "UIGrid_ArrangementWrap":
                UIGrid_ArrangementWrap.Register(L);
                break;
            case "UIGridWrap":
                UIGridWrap.Register(L);
                break;
            case "UIInputWrap":
                UIInputWrap.Register(L);
                break;
            case "UILabelWrap":
                UILabelWrap.Register(L);
                break;
            case "UILabel_EffectWrap":
                UILabel_EffectWrap.Register(L);
                break;
            // The Uint entries come in KeyValuePair, List, Dictionary and DictionaryDictionary
            // forms. Each form is its own key, so "UintDictionary" does not bind
            // "UintDictionaryDictionary" or "UintDictionaryKeyValuePair".
            case "UintBooleanKeyValuePairWrap":
                UintBooleanKeyValuePairWrap.Register(L);
                break;
            case "UintBooleanListWrap":
                UintBooleanListWrap.Register(L);
                break;
            case "UintDictionaryDictionaryWrap":
                UintDictionaryDictionaryWrap.Register(L);
                break;
            case "UintDictionaryKeyValuePairWrap":
                UintDictionaryKeyValuePairWrap.Register(L);
                break;
            case "UintDictionaryWrap":
                UintDictionaryWrap.Register(L);
                break;
            case "UintKeyValuePairWrap":
                UintKeyValuePairWrap.Register(L);
                break;
            case "UintListWrap":
                UintListWrap.Register(L);
                break;
            case "UIPanelWrap":
                UIPanelWrap.Register(L);
                break;
            case "UIPopupListWrap":
                UIPopupListWrap.Register(L);
                break;
            case "UIProgressBarWrap":
                UIProgressBarWrap.Register(L);
                break;
            case "UIRectWrap":
                UIRectWrap.Register(L);
                break;
            case "UIRect_AnchorPointWrap":
                UIRect_AnchorPointWrap.Register(L);
                break;
            case "UIScrollBarWrap":
                UIScrollBarWrap.Register(L);
                break;
            case "UIScrollViewWrap":
                UIScrollViewWrap.Register(L);
                break;
            case "UIScrollView_DragEffectWrap":
                UIScrollView_DragEffectWrap.Register(L);
                break;
            case "UISliderWrap":
                UISliderWrap.Register(L);
                break;
            case "UISpriteDataWrap":
                UISpriteDataWrap.Register(L);
                break;
            case "UISpriteWrap":
                UISpriteWrap.Register(L);
                break;
            case "UITableWrap":
                UITableWrap.Register(L);
                break;
            case "UITextureWrap":
                UITextureWrap.Register(L);
                break;
            case "UIToggleWrap":
                UIToggleWrap.Register(L);
                break;
            case "UITweenerWrap":
                UITweenerWrap.Register(L);
                break;
            case "UITweener_MethodWrap":
                UITweener_MethodWrap.Register(L);
                break;
            case "UIViewportWrap":
                UIViewportWrap.Register(L);
                break;
            case "UIWidgetContainerWrap":
                UIWidgetContainerWrap.Register(L);
                break;
            case "UIWidgetWrap":
                UIWidgetWrap.Register(L);
                break;
            case "UIWidget_PivotWrap":
                UIWidget_PivotWrap.Register(L);
                break;
            case "UIWrapContentWrap":
                UIWrapContentWrap.Register(L);
                break;
            // The caller passes this key whole,
            // "UnityEngine_Experimental_Director_DirectorPlayer". It is compared like any other
            // string, with no splitting on the underscores.
            case "UnityEngine_Experimental_Director_DirectorPlayerWrap":
                UnityEngine_Experimental_Director_DirectorPlayerWrap.Register(L);
                break;
            case "UnityTimeWrap":
                UnityTimeWrap.Register(L);
                break;
            case "UtilWrap":
                UtilWrap.Register(L);
                break;
            case "VipDataWrap":
                VipDataWrap.Register(L);
                break;
            case "VipPrivilegeConfigWrap":
                VipPrivilegeConfigWrap.Register(L);
                break;
            case "VipStateWrap":
                VipStateWrap.Register(L);
                break;
            case "WidgetPlaceholderWrap":
                WidgetPlaceholderWrap.Register(L);
                break;
            case "YieldInstructionWrap":
                YieldInstructionWrap.Register(L);
                break;
            // This is the last case. After any break, or when nothing matched, control leaves the
            // switch and the method returns. The lasting effects of a call are the wrapList entry
            // and whatever the selected Register did.
            case "YouMeVoiceMgrWrap":
                YouMeVoiceMgrWrap.Register(L);
                break;
		}
	}

}
