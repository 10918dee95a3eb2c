/*
 * Holds one recharge package record, with its price in yuan and dollars, diamond amounts, display
 * text and discount window. It also picks the iOS product ID for the package from a
 * semicolon-separated list.
 */
using System;

// 充值
public class Recharge
{
    public uint id;
    public string name;
    public uint recharge;                                   // 充值金额 单位元
    public uint recharge_usd;                               // 充值金额美元 单位元
    public string channel_id;                               // 渠道ID列表, 用分号分隔
    public uint diamond;                                    // 钻石数量
    public uint ext_diamond;
    public string first_intro;
    public string intro;
    public uint recommend;
    public string icon;
    public string des;
    public string ios_pid;                                  // iOS平台充值商品ID
    public int r_life;                                      // 校验使用值
    public int start_discount;                              // 打折开始日期
    public int end_discount;                                // 打折结束日期
    public int discount;                                    // 折扣
    public int discount_cost;                               // 打完折的价格

    /// <summary>
    /// Returns an iOS product ID taken from ios_pid. A null ios_pid makes Split throw a
    /// NullReferenceException.
    /// </summary>
    public string GetPid()
    {
        string channelID = string.Empty;
        string[] arr = ios_pid.Split(';');
        string pid = string.Empty;
        // Split always yields at least one element, so pid becomes the last entry: "p1;p2" gives
        // "p2", and an empty string gives an empty pid.
        if (arr.Length > 0)
        {
            pid = arr[arr.Length - 1];
        }
        if (string.IsNullOrEmpty(channelID))
        {
            return pid;
        }
        // Position i in channel_id pairs with position i in ios_pid. A match at position 0, or
        // past the end of ios_pid, falls back to the last entry.
        string[] channelIDs = channel_id.Split(';');
        for (int i = 0; i < channelIDs.Length; ++i)
        {
            if (channelIDs[i] == channelID)
            {
                if (i > 0 && i < arr.Length)
                {
                    return arr[i];
                }
                else
                {
                    return pid;
                }
            }
        }
        return pid;
    }
}
