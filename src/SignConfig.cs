using System.Collections.Generic;

/// <summary>
/// The award of one day of a month's sign-in; from vip_level on it is given twice.
/// </summary>
public class DaySignData
{
    public uint day;
    public uint award_id;
    public uint vip_level;
}

public class MonthSignData
{
    public uint month;
    public Dictionary<uint, DaySignData> days = new Dictionary<uint, DaySignData>();
}

/// <summary>
/// 签到配置: the daily sign-in awards of "Sign", by month and day.
/// </summary>
public class SignConfig : ConfigBase
{
    public Dictionary<uint, MonthSignData> monthSignDatas = new Dictionary<uint, MonthSignData>();
    string name = "Sign";

    public SignConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        monthSignDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            uint month = row.UInt("month");
            MonthSignData monthData;
            if (!monthSignDatas.TryGetValue(month, out monthData))
            {
                monthData = new MonthSignData { month = month };
                monthSignDatas.Add(month, monthData);
            }
            DaySignData data = new DaySignData();
            data.day = row.UInt("day");
            data.award_id = row.UInt("award_id");
            data.vip_level = row.UInt("vip_level");
            monthData.days[data.day] = data;
        }
    }
}
