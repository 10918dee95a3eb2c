/*
 * Plain data for one snatch-treasure entry: a time window stored as long values, times_range, rare
 * item ids, an award pack, and the cost and discount numbers for single and multi draws.
 */
using System.Collections.Generic;

public class SnatchTreasureData
{
    public uint id;
    public uint type;
    public long start_time;
    public long end_time;
    public List<uint> times_range = new List<uint>();
    public List<uint> rare_item_id = new List<uint>();
    public uint awardpack;
    public uint consume_type;
    public uint consume_num_single;
    public uint discount_num_single;
    public uint multi_times;
    public uint consume_num_multi;
    public uint discount_num_multi;
}
