using System.Collections.Generic;

/// <summary>
/// A practice match against the computer: its scene, the NPCs to beat and the award.
/// </summary>
public class PracticePveData
{
    public uint id;
    public string name;
    public uint level;
    public uint scene;
    public List<uint> npcs = new List<uint>();
    public uint award_id;
}

/// <summary>
/// 练习赛配置: the practice matches of "PracticePve" by id; npcs is "npcId&npcId".
/// </summary>
public class PracticePveConfig : ConfigBase
{
    public Dictionary<uint, PracticePveData> practicePveDatas = new Dictionary<uint, PracticePveData>();
    string name = "PracticePve";

    public PracticePveConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        practicePveDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            PracticePveData data = new PracticePveData();
            data.id = row.UInt("id");
            data.name = row.Str("name");
            data.level = row.UInt("level");
            data.scene = row.UInt("scene");
            data.npcs = row.UInts("npcs");
            data.award_id = row.UInt("award_id");
            practicePveDatas[data.id] = data;
        }
    }
}
