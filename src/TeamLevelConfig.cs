/*
 * Rebuilds teamLevelDatas from the "TeamLevel" table on each read, with one TeamLevelData per
 * level; a later row with the same level replaces the earlier one.
 */
using System.Collections.Generic;

/// <summary>
/// 球队等级配置: one TeamLevelData per level of "TeamLevel".
/// </summary>
public class TeamLevelConfig : ConfigBase
{
    public Dictionary<uint, TeamLevelData> teamLevelDatas = new Dictionary<uint, TeamLevelData>();
    string name = "TeamLevel";

    public TeamLevelConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        teamLevelDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            TeamLevelData data = new TeamLevelData();
            data.award_id = row.UInt("award_id");
            // flag is parsed as an int and then narrowed to short, so only values within short's
            // range keep their value.
            data.flag = (short)row.Int("flag");
            data.exp = row.UInt("exp");
            data.max_hp = row.UInt("max_hp");
            data.add_hp = row.UInt("add_hp");
            data.max_role_quality = row.UInt("max_role_quality");
            data.max_tattoo = row.UInt("max_tattoo");
            data.max_train = row.UInt("max_train");
            data.max_passive_skill = row.UInt("max_passive_skill");
            // The list columns split on "&" with empty items dropped; in link and subId an item
            // that does not parse becomes 0.
            data.unlock_icon = row.Strs("unlock_icon");
            data.unlock_describe = row.Strs("unlock_describe");
            data.link = row.UInts("link");
            data.subId = row.UInts("subId");
            teamLevelDatas[row.UInt("level")] = data;
        }
    }
}
