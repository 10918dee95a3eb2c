using System.Collections.Generic;

/// <summary>
/// 体力恢复: every interval seconds value stamina points come back, up to the team level's
/// max_hp; one row per team level range of "PhRegain".
/// </summary>
public class PhRegainData
{
    public uint level_min;
    public uint level_max;
    public uint interval;
    public uint value;
}

public class PhRegainConfig : ConfigBase
{
    public List<PhRegainData> phRegainDatas = new List<PhRegainData>();
    string name = "PhRegain";

    public PhRegainConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        phRegainDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            PhRegainData data = new PhRegainData();
            data.level_min = row.UInt("level_min");
            data.level_max = row.UInt("level_max");
            data.interval = row.UInt("interval");
            data.value = row.UInt("value");
            phRegainDatas.Add(data);
        }
    }
}
