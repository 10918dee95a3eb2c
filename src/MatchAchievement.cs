/// <summary>
/// Plain record of one match achievement: stat type, level, value and texts.
/// </summary>
public class MatchAchievement
{
    public PlayerStatistics.StatType type;
    public uint level;
    public uint value;
    public string title;
    public string intro;
}
