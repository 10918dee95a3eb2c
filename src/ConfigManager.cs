/*
 * Provides the concrete manager and the loader that every config module reads through.
 * RegisterConfigs assigns each config type to a group, and registration order within a group is
 * the order ParseGroup parses them. LoadText and LoadBytes both go through LoadAsset. LoadAsset
 * takes a TextAsset from the static configBundle when that dictionary holds entries, and otherwise
 * asks CLoaderHelper for it by name. Destroy unloads and drops the bundles, so any later load
 * falls back to CLoaderHelper.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Loader;
using UnityEngine;
using UnityEngine.Profiling;
using Debug = UnityEngine.Debug;

/// <summary>
/// 配置信息管理
/// </summary>
public class ConfigManager : ConfigManagerBase<ConfigManager>, ConfigBase.IConfigLoader
{
    /// <summary>
    /// Static bundle table keyed by a lower-cased bundle path; LoadAsset only looks up the key
    /// built from CLoaderHelper.Instance.configPath.
    /// </summary>
    [NoToLua] public static Dictionary<string, AssetBundle> configBundle = new Dictionary<string, AssetBundle>();

    /// <summary>
    /// Returns null for a missing asset, and the config's file entry then skips its parse callback
    /// without throwing.
    /// </summary>
    string ConfigBase.IConfigLoader.LoadText(string file)
    {
        TextAsset ta = LoadAsset(file);
        return ta != null ? ta.text : null;
    }

    /// <summary>
    /// Uses TextAsset.bytes, so byte tables are stored as TextAsset assets just like text tables.
    /// </summary>
    byte[] ConfigBase.IConfigLoader.LoadBytes(string file)
    {
        TextAsset ta = LoadAsset(file);
        return ta != null ? ta.bytes : null;
    }

    /// <summary>
    /// Called once by the base class Update after the parsed-group counter reaches 5; it forwards
    /// to CLoaderHelper's cache clear.
    /// </summary>
    void ConfigBase.IConfigLoader.Clear()
    {
        CLoaderHelper.Instance.ClearConfigCache(false, false);
    }

    /// <summary>
    /// Each type may be registered only once, because RegisterConfig adds it to a type-keyed
    /// dictionary whose Add throws on a duplicate key.
    /// </summary>
    protected override void RegisterConfigs()
    {
        #region Pre

        // Pre group; LoadPre reads only the configs registered here.
        RegisterConfig<CommonConfig>(EnumConfigGroup.Pre);
        RegisterConfig<ConstStringConfig>(EnumConfigGroup.Pre);
        RegisterConfig<MsgCouplingConfig>(EnumConfigGroup.Pre);
        RegisterConfig<AnnouncementConfig>(EnumConfigGroup.Pre);
        RegisterConfig<PlatformPrivilegeConfig>(EnumConfigGroup.Pre);
        #endregion

        #region Common

        // Common group; configs are parsed in the order listed here.
        RegisterConfig<RoleShapeConfig>(EnumConfigGroup.Common);
        RegisterConfig<NPCDataConfig>(EnumConfigGroup.Common);
        RegisterConfig<AttrNameConfig>(EnumConfigGroup.Common);
        RegisterConfig<SkillConfig>(EnumConfigGroup.Common);
        RegisterConfig<PractiseConfig>(EnumConfigGroup.Common);
        RegisterConfig<FashionConfig>(EnumConfigGroup.Common);
        RegisterConfig<GameModeConfig>(EnumConfigGroup.Common);
        RegisterConfig<BaseDataConfig>(EnumConfigGroup.Common);
        RegisterConfig<CareerConfig>(EnumConfigGroup.Common);
        RegisterConfig<MaskWordConfig>(EnumConfigGroup.Common);
        RegisterConfig<AppStoreCmtConfig>(EnumConfigGroup.Common);
        RegisterConfig<RoleShopConfig>(EnumConfigGroup.Common);

        #endregion

        #region Hall

        // Hall group; it holds the most configs, so parsing it asynchronously spreads the most
        // frames.
        RegisterConfig<ActivityConfig>(EnumConfigGroup.Hall);
        RegisterConfig<SkillUpConfig>(EnumConfigGroup.Hall);
        RegisterConfig<PushConfig>(EnumConfigGroup.Hall);
        RegisterConfig<RoleLevelConfig>(EnumConfigGroup.Hall);
        RegisterConfig<TalentConfig>(EnumConfigGroup.Hall);
        RegisterConfig<VipPrivilegeConfig>(EnumConfigGroup.Hall);
        RegisterConfig<TeamLevelConfig>(EnumConfigGroup.Hall);
        RegisterConfig<TaskDataConfig>(EnumConfigGroup.Hall);
        RegisterConfig<StoreGoodsConfig>(EnumConfigGroup.Hall);
        RegisterConfig<LoginPushPopConfig>(EnumConfigGroup.Hall);
        RegisterConfig<RankConfig>(EnumConfigGroup.Hall);
        RegisterConfig<NewComerSignConfig>(EnumConfigGroup.Hall);
        RegisterConfig<BadgeAttrConfig>(EnumConfigGroup.Hall);
        RegisterConfig<BadgeSlotConfig>(EnumConfigGroup.Hall);
        RegisterConfig<BadgeRecommendConfig>(EnumConfigGroup.Hall);
        RegisterConfig<GoodsConfig>(EnumConfigGroup.Hall);
        RegisterConfig<EquipmentConfig>(EnumConfigGroup.Hall);
        RegisterConfig<GoodsComposeNewConfig>(EnumConfigGroup.Hall);
        RegisterConfig<FashionShopConfig>(EnumConfigGroup.Hall);
        RegisterConfig<GoalShowConfig>(EnumConfigGroup.Hall);
        RegisterConfig<SceneConfig>(EnumConfigGroup.Hall);
        RegisterConfig<SceneInfoConfig>(EnumConfigGroup.Hall);
        RegisterConfig<AwardPackDataConfig>(EnumConfigGroup.Hall);
        RegisterConfig<BaseDataBuyConfig>(EnumConfigGroup.Hall);
        RegisterConfig<FunctionConditionConfig>(EnumConfigGroup.Hall);
        RegisterConfig<GuideConfig>(EnumConfigGroup.Hall);
        RegisterConfig<LadderConfig>(EnumConfigGroup.Hall);
        RegisterConfig<LotteryConfig>(EnumConfigGroup.Hall);
        RegisterConfig<TrialConfig>(EnumConfigGroup.Hall);
        RegisterConfig<SignConfig>(EnumConfigGroup.Hall);
        RegisterConfig<QualifyingNewerConfig>(EnumConfigGroup.Hall);
        RegisterConfig<QualifyingNewConfig>(EnumConfigGroup.Hall);
        RegisterConfig<PracticePveConfig>(EnumConfigGroup.Hall);
        RegisterConfig<BuffOutFightConfig>(EnumConfigGroup.Hall);
        RegisterConfig<BGMConfig>(EnumConfigGroup.Hall);
        RegisterConfig<EntertainmentCConfig>(EnumConfigGroup.Hall);
        RegisterConfig<CorpsIconInfoConfig>(EnumConfigGroup.Hall);
        RegisterConfig<CorpsGradeConfig>(EnumConfigGroup.Hall);
        RegisterConfig<RoleTaskConfig>(EnumConfigGroup.Hall);
        RegisterConfig<RoleGradeConfig>(EnumConfigGroup.Hall);
        RegisterConfig<ExperienceRoleConfig>(EnumConfigGroup.Hall);
        RegisterConfig<FirstBoxWinConfig>(EnumConfigGroup.Hall);
        RegisterConfig<ShareActivityConfig>(EnumConfigGroup.Hall);
        RegisterConfig<HeadIconConfig>(EnumConfigGroup.Hall);

        #endregion

        #region Match

        // Match group; manager types are registered here as well, so they must derive from
        // ConfigBase and have a parameterless constructor.
        RegisterConfig<PhRegainConfig>(EnumConfigGroup.Match);

        RegisterConfig<AttrDataConfig>(EnumConfigGroup.Match);
        RegisterConfig<PractiseStepConfig>(EnumConfigGroup.Match);
        RegisterConfig<AIConfig>(EnumConfigGroup.Match);
        RegisterConfig<StealConfig>(EnumConfigGroup.Match);
        RegisterConfig<SpecialActionConfig>(EnumConfigGroup.Match);
        RegisterConfig<MatchSoundConfig>(EnumConfigGroup.Match);
        RegisterConfig<ArticleStrengthConfig>(EnumConfigGroup.Match);
        RegisterConfig<ReboundAttrConfig>(EnumConfigGroup.Match);
        RegisterConfig<BodyInfoListConfig>(EnumConfigGroup.Match);
        RegisterConfig<DebugConfig>(EnumConfigGroup.Match);
        RegisterConfig<FightingCapacityConfig>(EnumConfigGroup.Match);
        RegisterConfig<GameMatchConfig>(EnumConfigGroup.Match);
        RegisterConfig<HedgingConfig>(EnumConfigGroup.Match);
        RegisterConfig<MatchAchievementConfig>(EnumConfigGroup.Match);
        RegisterConfig<MatchMsgConfig>(EnumConfigGroup.Match);
        RegisterConfig<MatchPointsConfig>(EnumConfigGroup.Match);
        RegisterConfig<ShootSolutionManager>(EnumConfigGroup.Match);
        RegisterConfig<AnimationSampleManager>(EnumConfigGroup.Match);
        RegisterConfig<KeySettingConfig>(EnumConfigGroup.Match);
        RegisterConfig<MassBallRefreshConfig>(EnumConfigGroup.Match);
        RegisterConfig<AnimationBlendConfig>(EnumConfigGroup.Match);
        RegisterConfig<SceneDynamicADConfig>(EnumConfigGroup.Match);
        #endregion

        //MSDK
        RegisterConfig<ShareConfig>(EnumConfigGroup.MSDK);
    }

    /// <summary>
    /// The null check matters because the dictionary is set to null after the first Destroy, and
    /// the field is static and shared by every instance.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();

        if (configBundle != null && configBundle.Count > 0)
        {
            foreach (var item in configBundle)
            {
                // Unload(true) also unloads assets already taken from each bundle, so TextAssets
                // obtained earlier are released too.
                item.Value.Unload(true);
            }
            configBundle.Clear();
            // With the field null, a later LoadAsset goes to the CLoaderHelper branch.
            configBundle = null;
        }
    }

    /// <summary>
    /// Returns null rather than throwing on a missing asset, and logs an error each time that
    /// happens.
    /// </summary>
    private TextAsset LoadAsset(string file)
    {
        Debug.LogWarning("加载资源配置：" + file);

        TextAsset ta = null;
        if (configBundle != null && configBundle.Count > 0)
        {
            Debug.Log("configbundle.count == " + configBundle.Count);
            Debug.Log(string.Empty);
            // When bundles exist but none matches the lower-cased config path, no fallback to
            // CLoaderHelper happens, so the result stays null.
            if (configBundle.Count > 0 && configBundle.ContainsKey(CLoaderHelper.Instance.configPath.ToLower()))
            {
                ta = configBundle[CLoaderHelper.Instance.configPath.ToLower()].LoadAsset<TextAsset>(file);
            }
            else
            {
                Debug.LogWarning("没有发现热更ab！" +  CLoaderHelper.Instance.configPath.ToLower());
            }
        }
        else
        {
            // Used only when configBundle is null or empty.
            ta = CLoaderHelper.Instance.GetConfigByName(file, ResourceTag.etConfigRes);
        }

        if (ta == null)
        {
            Debug.LogErrorFormat("file is not exist:{0}", file);
        }
        return ta;
    }
}
