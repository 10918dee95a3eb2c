using System;
using System.Collections.Generic;

/// <summary>
/// The moments that can start a special goal show.
/// </summary>
public enum TriggerType
{
    FirstGoal,
    Leading,
    ReLeading,
    DoubleDouble,
    ContinueGoal,
    AlleyoopDunk,
    FollowingDunk,
    AfterRebound,
}

/// <summary>
/// Whether a trigger is on, and its threshold (the lead for Leading, the streak for ContinueGoal).
/// </summary>
public class TriggerCondition
{
    public bool isOpen;
    public int value;
}

/// <summary>
/// A goal show: its camera track (id), kind, length and the player animations it plays.
/// </summary>
public class GShowAnimData
{
    public string id;
    public uint type;
    public IM.Number duration;
    public List<string> anims = new List<string>();
}

/// <summary>
/// 进球展示配置: the shows of "GoalShow" by ID, and the triggers of "GoalShowTrigger" by type name.
/// </summary>
public class GoalShowConfig : ConfigBase
{
    Dictionary<uint, GShowAnimData> shows = new Dictionary<uint, GShowAnimData>();
    Dictionary<TriggerType, TriggerCondition> triggers = new Dictionary<TriggerType, TriggerCondition>();

    public GoalShowConfig()
    {
        RegisterFile("GoalShow", ReadShow);
        RegisterFile("GoalShowTrigger", ReadTrigger);
    }

    /// <summary>
    /// null for an unknown show id.
    /// </summary>
    public GShowAnimData GetAnimDataByID(uint id)
    {
        GShowAnimData data = null;
        shows.TryGetValue(id, out data);
        return data;
    }

    public Dictionary<TriggerType, TriggerCondition> GetTriggerCondition()
    {
        return triggers;
    }

    void ReadShow(string text)
    {
        shows.Clear();
        foreach (TabRow row in TabRow.Read("GoalShow", text))
        {
            GShowAnimData data = new GShowAnimData();
            data.id = row.Str("track");
            data.type = row.UInt("type");
            data.duration = row.Number("duration");
            data.anims = row.Strs("anims");
            shows[row.UInt("ID")] = data;
        }
    }

    /// <summary>
    /// A type name that is not a TriggerType throws.
    /// </summary>
    void ReadTrigger(string text)
    {
        triggers.Clear();
        foreach (TabRow row in TabRow.Read("GoalShowTrigger", text))
        {
            TriggerType type = (TriggerType)Enum.Parse(typeof(TriggerType), row.Str("type"));
            triggers[type] = new TriggerCondition { isOpen = row.UInt("is_open") == 1, value = row.Int("value") };
        }
    }
}
