/*
 * Computes a role's attribute values and fighting capacity from config tables, adding hedging
 * bonuses from fashion items and an optional badge book. GetRoleAttrs and GetHedgingsLevel follow
 * the same pipeline. GetAttrValue supplies one base value per configured attribute, and each value
 * goes either into a symbol-keyed attribute map or into one of two id-keyed hedging maps.
 * FashionPromoteAttr and GetBadgeBookAttrByBookId then add into those hedging maps, and
 * CalcPromoteAttr applies them to the symbol-keyed values. GetRoleAttrs finishes by deriving
 * fighting capacity from the final values, while separate equipment helpers sum flat and suit
 * bonuses from equipment config.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using telnorix.proto.msg;
using IM;
using fogs.client;
using NetMsg;
using telnorix.proto.config;


/// <summary>
/// Holds no state; every method reads its tables through the ConfigManager singleton and works only
/// on the dictionaries and AttrData passed to it.
/// </summary>
public static class AttrHelper
{
    /// <summary>
    /// Builds the full AttrData for a role and sets fighting capacity last, from the boosted
    /// values; a null book simply skips badge bonuses.
    /// </summary>
    public static AttrData GetRoleAttrs(RoleInfo roleInfo, BadgeBook book = null)
    {
        // Keyed by attribute symbol and holds every attribute whose type is neither hedging level
        // nor hedging mult; each symbol must be unique in AttrNameDatas or Add throws.
        Dictionary<string, uint> attr = new Dictionary<string, uint>();

        // 仅仅计算对抗属性专用的attrs
        Dictionary<uint, uint> hedgeLevelAttrs = new Dictionary<uint, uint>();
        // The hedging maps are keyed by attribute id, like the fashion and badge config they are
        // summed with; CalcPromoteAttr resolves ids to symbols later.
        Dictionary<uint, uint> multHedgeAttrs = new Dictionary<uint, uint>();

        uint addAttr = 0;

        var attrNames = MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>().AttrNameDatas;
        foreach(var attrName in attrNames)
        {
            IM.Number multiAttrValue = IM.Number.zero;
            // multiAttrValue is filled by GetAttrValue but not read here.
            uint baseAttrValue = GetAttrValue(roleInfo, attrName.id, out multiAttrValue);

            // addAttr is a per-mille bonus: at 0 the multiplier is 1 + 0/1000 = 1, so attrValue
            // equals baseAttrValue; at 50 a base of 200 would give floor(200 × 1.05) = 210.
            uint attrValue = (uint)((IM.Number)baseAttrValue * ((IM.Number.one) + (IM.Number)(int)addAttr / (IM.Number)1000)).floor;

            if (attrName.type != AttributeType.HEDGINGLEVEL && attrName.type != AttributeType.HEDGINGMULT)
            {
                attr.Add(attrName.symbol, attrValue);
            }
            else
            {
                if (attrName.type == AttributeType.HEDGINGLEVEL)
                {
                    hedgeLevelAttrs.Add(attrName.id, attrValue);
                }
                else if (attrName.type == AttributeType.HEDGINGMULT)
                {
                    multHedgeAttrs.Add(attrName.id, attrValue);
                }
            }
        }

        //计算对抗属性加成
        AttrData attrData = new AttrData();
        attrData.attrs = attr;
        // Fashion and badge bonuses must be in the hedging maps before CalcPromoteAttr reads them,
        // and CalcPromoteAttr must finish before CalcFightingCapacity so capacity reflects the
        // boosted values.
        FashionPromoteAttr(roleInfo, hedgeLevelAttrs, multHedgeAttrs);
        GetBadgeBookAttrByBookId(hedgeLevelAttrs, book, multHedgeAttrs);
        Debug.LogFormat("Hedging level, calc begin. Role ID: {0}", roleInfo.id);
        CalcPromoteAttr(attrData, hedgeLevelAttrs, multHedgeAttrs);

        IM.Number totalFighting = IM.Number.zero;
      
        totalFighting = attrData.fightingCapacity;

        // Overwrites attrData.fightingCapacity from the attrs as they stand after hedging.
        CalcFightingCapacity(roleInfo.id, attrData);

        return attrData;
    }


    //不考虑装备加成，等级相关的战力值计算
    public static void CalcFightingCapacity(uint id, AttrData attrData)
    {
        // The role's position selects the per-attribute capacity factor below.
        PositionType posType;
        // Ids below 10000 are read as player roles from BaseDataConfig, all others as NPCs from
        // NPCDataConfig.
        if (id < 10000) { 
            posType = (PositionType)MonoSingleton<ConfigManager>.Instance.GetConfig<BaseDataConfig>().GetConfigData(id).position;
        } else {
            posType = (PositionType)MonoSingleton<ConfigManager>.Instance.GetConfig<NPCDataConfig>().GetConfigData(id).position;
        }
        IM.Number basicForceValue = IM.Number.zero;
        IM.Number hedgeForceValue = IM.Number.zero;
        // Attributes of any type other than BASIC or HEDGING add nothing to capacity.
        foreach (var pair in attrData.attrs)
        {
            if (MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>().GetTypeBySymbol(pair.Key) == AttributeType.BASIC)
            {
                basicForceValue += (IM.Number)pair.Value * MonoSingleton<ConfigManager>.Instance.GetConfig<FightingCapacityConfig>().GetCapacityFactor((int)posType, pair.Key);    //战斗力来自基础属性
            }

            if (MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>().GetTypeBySymbol(pair.Key) == AttributeType.HEDGING)
            {
                hedgeForceValue += (IM.Number)pair.Value; //对抗属性 战斗力还是属性的10:1
            }
        }
        // Example: one basic attribute of 100 with factor 2 plus hedging attributes summing to 50
        // gives 200 + 50/10 = 205.
        attrData.fightingCapacity = basicForceValue + hedgeForceValue / (IM.Number)(10);
    }

    //计算基本的战力值，仅仅来自原始属性

    public static IM.Number CalcBaseFighting(uint id)
    {
        // Uses only the raw config attributes, so fashion, badge and equipment bonuses are
        // excluded; an id with no BaseDataConfig row logs an error and yields zero.
        RoleBaseData data = MonoSingleton<ConfigManager>.Instance.GetConfig<BaseDataConfig>().GetConfigData(id);
        if (data == null)
        {
            UnityEngine.Debug.LogErrorFormat("cannot find baseFighting for id={0}", id);
            return IM.Number.zero;
        }

        AttrData attrData = new AttrData();
        foreach (var pair in data.attrs_symbol)
        {
            IM.Number value = (IM.Number)(int)pair.Value;
            AttrNameData attrName = MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>().GetAttrData(pair.Key);
            //如果该属性是参与天赋运算的
            if (attrName.is_factor == 1)
            {
                // Attributes marked as factors are scaled by the role's talent; 81 with talent
                // 0.25 gives 101.25, which is floored to 101 below, whereas GetAttrValue rounds
                // the same input up to 102.
                value *= ((IM.Number)1 + data.talent_value);
            }
            // Convert.ToUInt32 throws OverflowException if the value is negative.
            attrData.attrs.Add(pair.Key, System.Convert.ToUInt32(value.floor));
        }
        CalcFightingCapacity(id, attrData);
        return attrData.fightingCapacity;
    }

    /// <summary>
    /// Runs the same pipeline as GetRoleAttrs but returns the hedging-level map instead of the
    /// attributes.
    /// </summary>
    public static Dictionary<uint, uint> GetHedgingsLevel(RoleInfo roleInfo, List<EquipInfo> equipInfo = null, List<FightRole> squadInfo = null, BadgeBook book = null)
    {
        Dictionary<string, uint> attr = new Dictionary<string, uint>();

        // 仅仅计算对抗属性专用的attrs
        Dictionary<uint, uint> hedgeLevelAttrs = new Dictionary<uint, uint>();
        Dictionary<uint, uint> multHedgeAttrs = new Dictionary<uint, uint>();

        uint addAttr = 0;
        foreach (var item in MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>().AttrNameDatas)
        {
            IM.Number multiAttrValue = IM.Number.zero;
            uint baseAttrValue = GetAttrValue(roleInfo, item.id, out multiAttrValue);

            uint attrValue = (uint)((IM.Number)baseAttrValue * ((IM.Number.one) + (IM.Number)(int)addAttr / (IM.Number)1000)).floor;

            if (item.type != AttributeType.HEDGINGLEVEL && item.type != AttributeType.HEDGINGMULT)
            {
                attr.Add(item.symbol, attrValue);
            }
            else
            {
                if (item.type == AttributeType.HEDGINGLEVEL)
                {
                    hedgeLevelAttrs.Add(item.id, attrValue);
                }
                else if (item.type == AttributeType.HEDGINGMULT)
                {
                    multHedgeAttrs.Add(item.id, attrValue);
                }
            }
        }

        //计算对抗属性加成
        AttrData attrData = new AttrData();
        attrData.attrs = attr;
        FashionPromoteAttr(roleInfo, hedgeLevelAttrs, multHedgeAttrs);
        GetBadgeBookAttrByBookId(hedgeLevelAttrs, book, multHedgeAttrs);
        Debug.LogFormat("Hedging level, calc begin. Role ID: {0}", roleInfo.id);
        CalcPromoteAttr(attrData, hedgeLevelAttrs, multHedgeAttrs);
        // CalcPromoteAttr only reads hedgeLevelAttrs, so the returned values are the summed base,
        // fashion and badge levels rather than the modified attributes.
        return hedgeLevelAttrs;
    }

    /// <summary>
    /// Returns the configured base value for the role and attribute; multiAttrValue is always set
    /// to zero.
    /// </summary>
    public static uint GetAttrValue(RoleInfo roleInfo, uint attrID, out IM.Number multiAttrValue)
    {
        bool isFactor = MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>().IsFactor(attrID);
        int attrValue = (int)MonoSingleton<ConfigManager>.Instance.GetConfig<BaseDataConfig>().GetAttrValue(roleInfo.id, attrID);
        multiAttrValue = IM.Number.zero;
        if (isFactor)
        {
            var ttt = MonoSingleton<ConfigManager>.Instance.GetConfig<BaseDataConfig>().GetTalent(roleInfo.id);
            var ttt1 = (IM.Number)attrValue * ((IM.Number)1 + ttt);
            // Rounds up: a base of 81 with talent 0.25 becomes ceiling(101.25) = 102.
            attrValue = ttt1.ceiling;
        }

        return (uint)attrValue;
    }


    /// <summary>
    /// Sums each equipped fashion's hedging-level and hedging-mult attributes into the matching
    /// map, adding to any existing entry and ignoring every other attribute type; a null roleInfo
    /// logs an error and leaves both maps unchanged.
    /// </summary>
    public static void FashionPromoteAttr(RoleInfo roleInfo, Dictionary<uint, uint> hedgeLevelAttrs, Dictionary<uint, uint> multHedgeAttrs)
    {
        if (roleInfo == null)
        {
            Debug.LogError("roleInfo is null!");
            return;
        }

        var fashionConfig = MonoSingleton<ConfigManager>.Instance.GetConfig<FashionConfig>();
        var attrConfig = MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>();

        List<uint> fashionIdList = new List<uint>();

        foreach (telnorix.proto.msg.FashionSlotProto fash in roleInfo.fashion_slot_info)
        {
            // A goods_id of 0 marks an empty slot.
            if (fash.goods_id != 0u)
            {
                // The same fashion item in several slots counts only once.
                if (fashionIdList.Contains(fash.goods_id))
                {
                    continue;
                }
                fashionIdList.Add(fash.goods_id);
                FashionData data = fashionConfig.GetFashionData(fash.goods_id);

                if (data != null)
                {
                    foreach (var attr in data.attrs)
                    {
                        AttrNameData attrData = attrConfig.GetAttrNameDataById(attr.Key);
                        if (attrData.type == AttributeType.HEDGINGLEVEL)
                        {
                            if (hedgeLevelAttrs.ContainsKey(attr.Key))
                            {
                                hedgeLevelAttrs[attr.Key] = hedgeLevelAttrs[attr.Key] + attr.Value;
                            }
                            else
                            {
                                hedgeLevelAttrs.Add(attr.Key, attr.Value);
                            }
                        } else if (attrData.type == AttributeType.HEDGINGMULT)
                        {
                            if (multHedgeAttrs.ContainsKey(attr.Key))
                            {
                                multHedgeAttrs[attr.Key] = multHedgeAttrs[attr.Key] + attr.Value;
                            }
                            else
                            {
                                multHedgeAttrs.Add(attr.Key, attr.Value);
                            }
                        }
                    }
                }
            }
        }

        fashionIdList = null;
    }

    /// <summary>
    /// Applies the same summing as FashionPromoteAttr to each badge in the book; a null book
    /// changes nothing.
    /// </summary>
    public static void GetBadgeBookAttrByBookId(Dictionary<uint, uint> hedgeLevelAttrs, BadgeBook book, Dictionary<uint, uint> multHedgeAttrs)
    {
        // 处理徽章对抗
        if (book != null)
        {
            List<BadgeSlot> badgeSlotList = book.slot_list;
            int length = badgeSlotList.Count;
            for (int i = 0; i < length; i++)
            {
                BadgeSlot slot = badgeSlotList[i];
                // A badge_id of 0 is an empty slot; badges with no config and attributes with no
                // name entry are skipped.
                if (slot.badge_id > 0)
                {
                    BadgeAttrBaseConfig config = MonoSingleton<ConfigManager>.Instance.GetConfig<BadgeAttrConfig>().GetBaseConfig(slot.badge_id);
                    var attrConfig = MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>();
                    
                    if (config == null)
                    {
                        continue;
                    }
                    Dictionary<uint, uint> addAttr = config.addAttr;

                    foreach (var att in addAttr)
                    {
						uint key1 = att.Key;
						AttrNameData attrData = attrConfig.GetAttrNameDataById(key1);
                        if (attrData == null)
                        {
                            continue;
                        }

                        if (attrData.type == AttributeType.HEDGINGLEVEL)
                        {
							if (hedgeLevelAttrs.ContainsKey(key1))
                            {
								hedgeLevelAttrs[key1] = hedgeLevelAttrs[key1] + att.Value;
                            }
                            else
                            {
								hedgeLevelAttrs.Add(key1, att.Value);
                            }
                        }
                        else if (attrData.type == AttributeType.HEDGINGMULT)
                        {
							if (multHedgeAttrs.ContainsKey(key1))
                            {
								multHedgeAttrs[key1] = multHedgeAttrs[key1] + att.Value;
                            }
                            else
                            {
								multHedgeAttrs.Add(key1, att.Value);
                            }
                        }

                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies hedging to attrData.attrs in three stages. First it computes the mult bonuses from
    /// the current values, then it applies hedging levels, and finally it adds the mult bonuses.
    /// </summary>
    public static void CalcPromoteAttr(AttrData attrData, Dictionary<uint, uint> hedgeLevelAttrs, Dictionary<uint, uint> multHedgeAttrs)
    {
        Dictionary<string, uint> attrPlus = new Dictionary<string, uint>();
        if (multHedgeAttrs != null)
        {
            // Each mult hedging attribute maps to a config list of opposite attributes with
            // factors. The bonus is current value × mult value × factor, rounded; for example, 200
            // × (2 × 0.1) = 40.
            foreach (var i in multHedgeAttrs)
            {
                // 读出对应属性的对抗数据
                var list = MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>().GetMultHedgeDataById(i.Key);
                if (list == null || list.Count <= 0)
                {
                    continue;
                }
                foreach (var item in list)
                {
                    // 确定对抗属性
                    uint oppositeId = item.oppositeID;
                    // 找出对抗属性对应的属性符号
                    string attrSymbol = MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>().GetAttrSymbol(oppositeId);
                    // 确定对抗属性的当前值
                    if (attrData.attrs.ContainsKey(attrSymbol))
                    {
                        uint value = attrData.attrs[attrSymbol];
                        IM.PrecNumber valuePlus = (IM.PrecNumber)value * ((IM.PrecNumber)i.Value * item.factor);

                        uint valuePlusI = (uint)(float)valuePlus.round;
                        // Add throws if two mult entries target the same opposite symbol.
                        attrPlus.Add(attrSymbol, valuePlusI);
                    }
                }
            }
        }
        // 先把对抗的等级属性加在对应的属性值上
        Dictionary<uint, uint> levelHedgeAttrs = new Dictionary<uint, uint>();
        // Level entries that have a factor config are deferred to the next loop. All others are
        // added flat to the attribute sharing their own id, so flat additions happen before any
        // percentage scaling.
        foreach (var item in hedgeLevelAttrs)
        {
            var config = MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>().GetHedgeLevelFactor(item.Key);
            if (config != null)
            {
                levelHedgeAttrs.Add(item.Key, item.Value);
                continue;
            }
            string attrSymbol = MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>().GetAttrSymbol(item.Key);
            if(attrData.attrs.ContainsKey(attrSymbol))
            {
                attrData.attrs[attrSymbol] = attrData.attrs[attrSymbol] + item.Value;
            }
        }

        // Each deferred level scales its opposite attribute by (1 + level × factor).
        foreach (var item in levelHedgeAttrs)
        {
            var config = MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>().GetHedgeLevelFactor(item.Key);
            if (config != null)
            {
                IM.PrecNumber factor = config.factor;
                uint oppositeId = config.oppositeID;
                string attrSymbol = MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>().GetAttrSymbol(oppositeId);

                if (attrData.attrs.ContainsKey(attrSymbol))
                {
                    if (item.Value != 0)
                    {
                        Debug.LogFormat("Hedging level, before: {0} -> {1}", attrSymbol, attrData.attrs[attrSymbol]);
                    }
                    // Example: a value of 200 at level 3 with factor 0.05 becomes round(200 ×
                    // 1.15) = 230.
                    attrData.attrs[attrSymbol] = (uint)(float)((IM.PrecNumber)attrData.attrs[attrSymbol] * ((IM.PrecNumber)1 + (IM.PrecNumber)item.Value * factor)).round;
                    if (item.Value != 0)
                    {
                        Debug.LogFormat("Hedging level, after: {0} -> {1}", attrSymbol, attrData.attrs[attrSymbol]);
                    }
                }
            }
        }

        // Mult bonuses are added last, so the level scaling never multiplies them. Every key here
        // passed a ContainsKey check when stored.
        foreach (var item in attrPlus)
        {
            attrData.attrs[item.Key] = attrData.attrs[item.Key] + item.Value;
        }
    }

    public static void SendFightPowerChange()
    {
    }

    /// <summary>
    /// 获取装备加成的总属性值
    /// </summary>
    /// <param name="addnAttr">加法属性</param>
    /// <param name="multiAttr">乘法属性</param>
    /// <returns></returns>
    public static uint GetEquipmentSuitAttr(uint roleID, uint attrID, out uint addnAttr, out uint multiAttr, List<EquipInfo> equipInfo, List<FightRole> squadInfo)
    {
        addnAttr = 0u;
        multiAttr = 0u;
        Dictionary<uint, List<SuitAddnAttrData>> suitAddn = new Dictionary<uint, List<SuitAddnAttrData>>();

        foreach (var r in squadInfo)
        {
            if (r.role_id == roleID)
            {
                foreach (var item in equipInfo)
                {
                    if (item.pos == r.status)
                    {
                        for (int i = 0; i < item.slot_info.Count; i++)
                        {
                            uint equipId = item.slot_info[i].equipment_id;
                            var data = MonoSingleton<ConfigManager>.Instance.GetConfig<GoodsConfig>().GetSuitAttrConfig(equipId);
                            if (data != null)
                            {
                                // 包含在套装内
                                uint suitId = data.suitID;
                                if (suitAddn.ContainsKey(suitId))
                                {
                                    suitAddn[suitId].Add(data);
                                }
                                else
                                {
                                    List<SuitAddnAttrData> list = new List<SuitAddnAttrData>();
                                    list.Add(data);
                                    suitAddn.Add(suitId, list);
                                }
                            }
                        }
                        // Only the first matching equipment set is read, and the break at the
                        // outer loop stops at the first squad entry for roleID.
                        break;
                    }
                }
                break;
            }
        }

        foreach (var item in suitAddn.Values)
        {
            for (var i = 0; i < item.Count; i++)
            {
                uint key = (uint)i;
                if (item[i].addn_attr.ContainsKey(key))
                {
                    if (item[i].addn_attr[key].ContainsKey(attrID))
                        addnAttr += item[i].addn_attr[key][attrID];
                }
                if (item[i].multi_attr.ContainsKey(key))
                {
                    if (item[i].multi_attr[key].ContainsKey(attrID))
                        multiAttr += item[i].multi_attr[key][attrID];
                }
            }
        }
        return addnAttr;
    }
    /// <summary>
    /// Sums the flat addn_attr bonus for attrID over every equipped item at its level; a null
    /// squadInfo or a role absent from the squad yields 0.
    /// </summary>
    public static uint GetEquipmentAttr(uint roleID, uint attrID, List<EquipInfo> equipInfo, List<FightRole> squadInfo = null)
    {
        uint addnAttr = 0u;
        if (squadInfo == null)
        {
            return addnAttr;
        }

        foreach (var r in squadInfo)
        {
            if (r.role_id == roleID)
            {
                foreach (var item in equipInfo)
                {
                    if (item.pos == r.status)
                    {
                        Dictionary<uint, List<SuitAddnAttrData>> suitInfo = new Dictionary<uint, List<SuitAddnAttrData>>();

                        for (int i = 0; i < item.slot_info.Count; i++)
                        {
                            uint equipId = item.slot_info[i].equipment_id;
                            uint level = item.slot_info[i].equipment_level;
                            var data = MonoSingleton<ConfigManager>.Instance.GetConfig<EquipmentConfig>().GetBaseConfig(equipId, level);

                            if (data != null)
                            {
                                uint resultLocal = 0;
                                // TryGetValue leaves resultLocal at 0 when the item lacks this
                                // attribute.
                                data.addn_attr.TryGetValue(attrID, out resultLocal);
                                addnAttr += resultLocal;
                            }
                        }
                        break;
                    }
                }
                break;
            }
        }
        return addnAttr;
    }
}
