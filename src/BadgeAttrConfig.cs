using System.Collections.Generic;

/// <summary>
/// 徽章属性配置: one BadgeAttrBaseConfig per badge id of "BadgeAttr". spec_attr is "attrId:value",
/// add_attr is "attrId:value&attrId:value".
/// </summary>
public class BadgeAttrConfig : ConfigBase
{
    public Dictionary<uint, BadgeAttrBaseConfig> configs = new Dictionary<uint, BadgeAttrBaseConfig>();
    string name = "BadgeAttr";

    public BadgeAttrConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// null for an unknown badge id.
    /// </summary>
    public BadgeAttrBaseConfig GetBaseConfig(uint id)
    {
        BadgeAttrBaseConfig config = null;
        configs.TryGetValue(id, out config);
        return config;
    }

    void ReadConfig(string text)
    {
        configs.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            BadgeAttrBaseConfig data = new BadgeAttrBaseConfig();
            data.id = row.UInt("id");
            data.level = row.UInt("level");
            foreach (var spec in row.UIntMap("spec_attr"))
            {
                data.specAttr = spec;
            }
            data.addAttr = row.UIntMap("add_attr");
            configs[data.id] = data;
        }
    }
}
