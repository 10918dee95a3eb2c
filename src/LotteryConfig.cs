/*
 * Parses the SnatchTreasure table and answers lookups by event type from a dictionary of lists.
 * The constructor registers ReadConfig with ConfigBase. Each call to ReadConfig discards all
 * earlier groups and rebuilds them, so lookups see only the latest text.
 */
using System.Collections.Generic;

/// <summary>
/// 夺宝配置: the treasure-draw events of "SnatchTreasure", grouped by type in file order.
/// </summary>
public class LotteryConfig : ConfigBase
{
    Dictionary<uint, List<SnatchTreasureData>> snatchTreasures = new Dictionary<uint, List<SnatchTreasureData>>();
    string name = "SnatchTreasure";

    public LotteryConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// null for a type with no event.
    /// </summary>
    public List<SnatchTreasureData> GetSnatchTreasureByType(uint type)
    {
        List<SnatchTreasureData> list = null;
        snatchTreasures.TryGetValue(type, out list);
        // The list returned is the stored one itself, so a caller that changes it changes the
        // config.
        return list;
    }

    void ReadConfig(string text)
    {
        snatchTreasures.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            SnatchTreasureData data = new SnatchTreasureData();
            data.id = row.UInt("id");
            data.type = row.UInt("type");
            data.start_time = CommonFunction.ConvertStrTimeInt(row.Str("start_time"));
            data.end_time = CommonFunction.ConvertStrTimeInt(row.Str("end_time"));
            data.times_range = row.UInts("times_range");
            data.rare_item_id = row.UInts("rare_item_id");
            data.awardpack = row.UInt("awardpack");
            data.consume_type = row.UInt("consume_type");
            data.consume_num_single = row.UInt("consume_num_single");
            data.discount_num_single = row.UInt("discount_num_single");
            data.multi_times = row.UInt("multi_times");
            data.consume_num_multi = row.UInt("consume_num_multi");
            data.discount_num_multi = row.UInt("discount_num_multi");
            // A type's list is created on its first row, and later rows of that type are appended
            // to it.
            if (!snatchTreasures.ContainsKey(data.type))
            {
                snatchTreasures.Add(data.type, new List<SnatchTreasureData>());
            }
            snatchTreasures[data.type].Add(data);
        }
    }
}
