using System.Collections.Generic;

/// <summary>
/// How a computer player of one AI id plays: how long it waits before reacting, and how readily it
/// shoots, passes, steals and blocks when it may (each 0 to 1).
/// </summary>
public class AIData
{
    public uint id;
    public string name;
    public IM.Number reaction_time;
    public IM.Number shoot_rate;
    public IM.Number pass_rate;
    public IM.Number steal_rate;
    public IM.Number block_rate;
}

/// <summary>
/// AI配置: the AI ids of "AI"; a player's AIID names one.
/// </summary>
public class AIConfig : ConfigBase
{
    public Dictionary<uint, AIData> aiDatas = new Dictionary<uint, AIData>();
    string name = "AI";

    public AIConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        aiDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            AIData data = new AIData();
            data.id = row.UInt("id");
            data.name = row.Str("name");
            data.reaction_time = row.Number("reaction_time");
            data.shoot_rate = row.Number("shoot_rate");
            data.pass_rate = row.Number("pass_rate");
            data.steal_rate = row.Number("steal_rate");
            data.block_rate = row.Number("block_rate");
            aiDatas[data.id] = data;
        }
    }
}
