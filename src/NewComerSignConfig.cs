using System.Collections.Generic;

/// <summary>
/// The award of one day of the newcomer sign-in.
/// </summary>
public class NewComerSignData
{
    public uint day;
    public uint award_id;
}

/// <summary>
/// The award for having signed in on a number of days in total.
/// </summary>
public class NewComerTotalData
{
    public uint days;
    public uint award_id;
}

/// <summary>
/// 新手签到配置: the daily awards of "NewComerSign" by day and the total awards of "NewComerTotal"
/// by day count.
/// </summary>
public class NewComerSignConfig : ConfigBase
{
    public Dictionary<uint, NewComerSignData> signDatas = new Dictionary<uint, NewComerSignData>();
    public Dictionary<uint, NewComerTotalData> totalDatas = new Dictionary<uint, NewComerTotalData>();

    public NewComerSignConfig()
    {
        RegisterFile("NewComerSign", ReadSign);
        RegisterFile("NewComerTotal", ReadTotal);
    }

    void ReadSign(string text)
    {
        signDatas.Clear();
        foreach (TabRow row in TabRow.Read("NewComerSign", text))
        {
            NewComerSignData data = new NewComerSignData { day = row.UInt("day"), award_id = row.UInt("award_id") };
            signDatas[data.day] = data;
        }
    }

    void ReadTotal(string text)
    {
        totalDatas.Clear();
        foreach (TabRow row in TabRow.Read("NewComerTotal", text))
        {
            NewComerTotalData data = new NewComerTotalData { days = row.UInt("days"), award_id = row.UInt("award_id") };
            totalDatas[data.days] = data;
        }
    }
}
