using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 推送配置: a local reminder per row of "Push", shown at hour:minute on the listed weekdays
/// (0 = Sunday; none listed means every day).
/// </summary>
public class PushData
{
    public uint id;
    public uint hour;
    public uint minute;
    public List<uint> weekdays = new List<uint>();
    public string content;
}

public class PushConfig : ConfigBase
{
    public List<PushData> pushDatas = new List<PushData>();
    string name = "Push";
    bool _processOver;

    public PushConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// A loading step: hands one reminder per frame to the phone's notification service (not part
    /// of the client; the schedule is logged), then ProcessOver turns true.
    /// </summary>
    public IEnumerator SetConfigForPhoneSys()
    {
        _processOver = false;
        foreach (PushData data in pushDatas)
        {
            Debug.LogFormat("推送注册：{0} {1} {2}", data.id, GetNextTime(data, DateTime.Now), data.content);
            yield return null;
        }
        _processOver = true;
    }

    public bool ProcessOver()
    {
        return _processOver;
    }

    /// <summary>
    /// Frames SetConfigForPhoneSys takes, one per reminder.
    /// </summary>
    public int GetPushConfigFrameCount()
    {
        return pushDatas.Count;
    }

    /// <summary>
    /// The first time after now at the reminder's hour and minute on one of its weekdays.
    /// </summary>
    static DateTime GetNextTime(PushData data, DateTime now)
    {
        DateTime time = now.Date.AddHours(data.hour).AddMinutes(data.minute);
        for (int i = 0; i < 8; ++i, time = time.AddDays(1))
        {
            if (time > now && (data.weekdays.Count == 0 || data.weekdays.Contains((uint)time.DayOfWeek)))
            {
                break;
            }
        }
        return time;
    }

    void ReadConfig(string text)
    {
        pushDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            PushData data = new PushData();
            data.id = row.UInt("id");
            data.hour = row.UInt("hour");
            data.minute = row.UInt("minute");
            data.weekdays = row.UInts("weekdays");
            data.content = row.Str("content");
            pushDatas.Add(data);
        }
    }
}
