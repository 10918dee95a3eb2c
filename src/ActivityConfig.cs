/*
 * Registers ReadConfig for the "Activity" file and rebuilds a list of ActivityData from its text,
 * one entry per row.
 */
using System.Collections.Generic;

/// <summary>
/// 活动配置: one ActivityData per row of "Activity", in file order.
/// </summary>
public class ActivityConfig : ConfigBase
{
    public List<ActivityData> activityDatas = new List<ActivityData>();
    string name = "Activity";

    public ActivityConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        // Cleared first, so reading the file again replaces the rows instead of adding to them.
        activityDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            ActivityData data = new ActivityData();
            data.type = row.UInt("type");
            data.id = row.UInt("id");
            data.activity = row.UInt("activity");
            data.awards = row.UInt("awards");
            data.icon = row.Str("icon");
            data.level = row.UInts("level");
            // Appended, not keyed by id, so rows sharing an id are all kept.
            activityDatas.Add(data);
        }
    }
}
