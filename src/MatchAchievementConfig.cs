using System;
using System.Collections.Generic;

/// <summary>
/// 比赛成就配置: the achievement levels of "MatchAchievement": a statistic (PlayerStatistics.StatType
/// name) reaching value in one match earns level.
/// </summary>
public class MatchAchievementConfig : ConfigBase
{
    List<MatchAchievement> achievements = new List<MatchAchievement>();
    string name = "MatchAchievement";

    public MatchAchievementConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// The highest level of the statistic whose value is reached; null when none is.
    /// </summary>
    public MatchAchievement GetMatchAchievement(PlayerStatistics.StatType type, uint value)
    {
        MatchAchievement best = null;
        foreach (MatchAchievement item in achievements)
        {
            if (item.type == type && item.value <= value && (best == null || item.level > best.level))
            {
                best = item;
            }
        }
        return best;
    }

    void ReadConfig(string text)
    {
        achievements.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            MatchAchievement item = new MatchAchievement();
            item.type = (PlayerStatistics.StatType)Enum.Parse(typeof(PlayerStatistics.StatType), row.Str("type"));
            item.level = row.UInt("level");
            item.value = row.UInt("value");
            item.title = row.Str("title");
            item.intro = row.Str("intro");
            achievements.Add(item);
        }
    }
}
