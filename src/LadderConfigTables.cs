/*
 * Three parsers fill three public lists from tab tables. The constructor registers each parser
 * with ConfigBase under its table's name, and the registered callback receives that table's text.
 * The parser then rebuilds its own list row by row. The lists share no state, so the tables can be
 * read in any order.
 */
using System.Collections.Generic;

/// <summary>
/// 天梯配置: the rank levels by score, the seasons and the win-count rewards, each from its own
/// table. The row classes are in LadderConfig.cs.
/// </summary>
public class LadderConfig : ConfigBase
{
    public List<LadderLevel> levels = new List<LadderLevel>();
    public List<LadderSeason> seasons = new List<LadderSeason>();
    public List<LadderReward> rewards = new List<LadderReward>();

    public LadderConfig()
    {
        RegisterFile("LadderLevel", ReadLevel);
        RegisterFile("LadderSeason", ReadSeason);
        RegisterFile("LadderReward", ReadReward);
    }

    void ReadLevel(string text)
    {
        // The list is cleared first, so reading the table again replaces the levels instead of
        // appending a second copy.
        levels.Clear();
        foreach (TabRow row in TabRow.Read("LadderLevel", text))
        {
            LadderLevel data = new LadderLevel();
            data.level = row.UInt("level");
            data.name = row.Str("name");
            data.score_start = row.UInt("score_start");
            data.score_end = row.UInt("score_end");
            data.icon = row.Str("icon");
            data.iconSmall = row.Str("iconSmall");
            // Rows are kept in the order the file gives them, and nothing here sorts them by
            // score. A lookup by score must either scan the list or rely on the table's own order.
            levels.Add(data);
        }
    }

    void ReadSeason(string text)
    {
        seasons.Clear();
        foreach (TabRow row in TabRow.Read("LadderSeason", text))
        {
            LadderSeason data = new LadderSeason();
            data.season = row.UInt("season");
            data.startYear = row.UInt("startYear");
            data.startMonth = row.UInt("startMonth");
            data.startDay = row.UInt("startDay");
            data.endYear = row.UInt("endYear");
            data.endMonth = row.UInt("endMonth");
            data.endDay = row.UInt("endDay");
            seasons.Add(data);
        }
    }

    void ReadReward(string text)
    {
        // Cleared for the same reason as in ReadLevel: a second read must not leave the earlier
        // rows behind.
        rewards.Clear();
        foreach (TabRow row in TabRow.Read("LadderReward", text))
        {
            LadderReward data = new LadderReward();
            data.win_times = row.UInt("win_times");
            data.extra_score = row.UInt("extra_score");
            // UIntMap turns this one cell into a map of unsigned ints that the row keeps as its
            // rewards.
            data.rewards = row.UIntMap("rewards");
            rewards.Add(data);
        }
    }
}
