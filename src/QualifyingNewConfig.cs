using System.Collections.Generic;

/// <summary>
/// A season of the qualifying league and its end-of-season award packs by the grade reached.
/// </summary>
public class QualifyingNewSeason
{
    public uint season;
    public long start_time;
    public long end_time;
    public Dictionary<uint, uint> awards = new Dictionary<uint, uint>();
}

/// <summary>
/// 排位赛季配置: the seasons of "QualifyingNew" in file order; start_time and end_time are
/// "YYYY-MM-DD hh:mm:ss", awards is "section:awardPack&...".
/// </summary>
public class QualifyingNewConfig : ConfigBase
{
    public List<QualifyingNewSeason> seasons = new List<QualifyingNewSeason>();
    string name = "QualifyingNew";

    public QualifyingNewConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        seasons.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            QualifyingNewSeason data = new QualifyingNewSeason();
            data.season = row.UInt("season");
            data.start_time = CommonFunction.ConvertStrTimeInt(row.Str("start_time"));
            data.end_time = CommonFunction.ConvertStrTimeInt(row.Str("end_time"));
            data.awards = row.UIntMap("awards");
            seasons.Add(data);
        }
    }
}
