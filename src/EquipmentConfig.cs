/*
 * Loads the equipment table into configs, a map from equipment id to an EquipmentLvDataConfig
 * whose lvData maps each level to that level's stats; GetBaseConfig looks up both keys in turn.
 * The constructor registers ReadConfig for the table, and each read clears and rebuilds the whole
 * map.
 */
using System.Collections.Generic;

/// <summary>
/// 装备配置: each equipment of "Equipment" by id, then by level; addn_attr is
/// "attrId:value&...".
/// </summary>
public class EquipmentConfig : ConfigBase
{
    public Dictionary<uint, EquipmentLvDataConfig> configs = new Dictionary<uint, EquipmentLvDataConfig>();
    string name = "Equipment";

    public EquipmentConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// null for an unknown equipment or level.
    /// </summary>
    public EquipmentBaseDataConfig GetBaseConfig(uint id, uint level)
    {
        EquipmentLvDataConfig lvConfig;
        EquipmentBaseDataConfig config = null;
        if (configs.TryGetValue(id, out lvConfig))
        {
            // A missing level leaves config null, the same result as a missing id.
            lvConfig.lvData.TryGetValue(level, out config);
        }
        return config;
    }

    void ReadConfig(string text)
    {
        configs.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            uint id = row.UInt("id");
            EquipmentLvDataConfig lvConfig;
            // Rows sharing an id are gathered under one entry, made when the first of them is
            // read.
            if (!configs.TryGetValue(id, out lvConfig))
            {
                lvConfig = new EquipmentLvDataConfig { id = id };
                configs.Add(id, lvConfig);
            }
            EquipmentBaseDataConfig config = new EquipmentBaseDataConfig();
            config.name = row.Str("name");
            config.icon = row.Str("icon");
            config.addn_attr = row.UIntMap("addn_attr");
            config.require_level = row.UInt("require_level");
            config.sacrifice_consume = row.UInt("sacrifice_consume");
            config.sell_price = row.UInt("sell_price");
            // A repeated id and level pair keeps the last row read.
            lvConfig.lvData[row.UInt("level")] = config;
        }
    }
}
