/*
 * Rebuilds configs from the "SkillUp" table each time its text is read, keyed by skill id and then
 * by level.
 */
using System.Collections.Generic;

/// <summary>
/// 技能升级配置: the rows of "SkillUp" (telnorix.proto.config.SkillUpConfig) by skill id, then by
/// level. consume and addn_attr stay the table's text.
/// </summary>
public class SkillUpConfig : ConfigBase
{
    public Dictionary<uint, Dictionary<uint, telnorix.proto.config.SkillUpConfig>> configs = new Dictionary<uint, Dictionary<uint, telnorix.proto.config.SkillUpConfig>>();
    string name = "SkillUp";

    public SkillUpConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        // Cleared first so that a reread keeps no rows from the text read before.
        configs.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            var config = new telnorix.proto.config.SkillUpConfig();
            config.id = row.UInt("id");
            config.level = row.UInt("level");
            config.consume = row.Str("consume");
            config.addn_attr = row.Str("addn_attr");
            if (!configs.ContainsKey(config.id))
            {
                configs.Add(config.id, new Dictionary<uint, telnorix.proto.config.SkillUpConfig>());
            }
            // The inner map is made on an id's first row. A later row with the same id and level
            // replaces the earlier one, and an id or level that does not parse files under 0.
            configs[config.id][config.level] = config;
        }
    }
}
