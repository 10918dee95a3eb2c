/*
 * ReadConfig, registered by the constructor, rebuilds awardPacks on each load. It maps each pack
 * id to the goods map that row.UIntMap reads from the awards column, and a repeated pack id keeps
 * its last row.
 */
using System.Collections.Generic;

/// <summary>
/// 奖励包配置: what each award pack of "AwardPack" gives, "goodsId:count&...".
/// </summary>
public class AwardPackDataConfig : ConfigBase
{
    public Dictionary<uint, Dictionary<uint, uint>> awardPacks = new Dictionary<uint, Dictionary<uint, uint>>();
    string name = "AwardPack";

    public AwardPackDataConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        awardPacks.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            awardPacks[row.UInt("id")] = row.UIntMap("awards");
        }
    }
}
