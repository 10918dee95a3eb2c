/*
 * Loads the RoleLevel table into roleLevels, keyed by level, rebuilding the whole map each time
 * the registered file is read.
 */
using System.Collections.Generic;

/// <summary>
/// 角色等级配置: one RoleLevel per level of "RoleLevel"; skill_limit is "limit&limit", one per
/// skill slot.
/// </summary>
public class RoleLevelConfig : ConfigBase
{
    public Dictionary<uint, RoleLevel> roleLevels = new Dictionary<uint, RoleLevel>();
    string name = "RoleLevel";

    public RoleLevelConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        // Clearing first means a reload drops any level the new text no longer has.
        roleLevels.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            RoleLevel data = new RoleLevel();
            data.level = row.UInt("level");
            data.exp = row.UInt("exp");
            data.factor = row.Float("factor");
            data.role_quality_limit = row.UInt("role_quality_limit");
            data.skill_limit = row.UInts("skill_limit");
            // A repeated level overwrites the earlier row, so the last row with that level wins.
            roleLevels[data.level] = data;
        }
    }
}
