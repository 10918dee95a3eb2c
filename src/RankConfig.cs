using System.Collections.Generic;

/// <summary>
/// A leaderboard: its kind, how many places it lists and the award pack of each place range.
/// </summary>
public class RankData
{
    public uint id;
    public uint type;
    public uint sub_type;
    public string name;
    public uint count;
    public Dictionary<uint, uint> awards = new Dictionary<uint, uint>();
}

/// <summary>
/// 排行榜配置: the leaderboards of "Rank" by id; awards is "lastPlace:awardPack&..." in rising
/// place order.
/// </summary>
public class RankConfig : ConfigBase
{
    public Dictionary<uint, RankData> rankDatas = new Dictionary<uint, RankData>();
    string name = "Rank";

    public RankConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        rankDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            RankData data = new RankData();
            data.id = row.UInt("id");
            data.type = row.UInt("type");
            data.sub_type = row.UInt("sub_type");
            data.name = row.Str("name");
            data.count = row.UInt("count");
            data.awards = row.UIntMap("awards");
            rankDatas[data.id] = data;
        }
    }
}
