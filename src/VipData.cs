/*
 * Plain record for one VIP level: a consume value, mail, original and current gift prices, a
 * weekly award and exclusive privilege IDs.
 */
using System.Collections.Generic;

public class VipData
{
    public uint consume = 0;
    public uint mail_id = 0;
    public uint ori_gift_price = 0;
    public uint gift_price = 0;
    public uint gift = 0;
    public uint append_sign = 0;   //是否追加签到天数（分享转发 1追加）
    public uint weeklyAward = 0;
    public List<uint> vipExclusives = new List<uint>();
}
