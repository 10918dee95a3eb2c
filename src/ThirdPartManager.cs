/*
 * Lazily created singleton for device and platform queries and local push scheduling; most of its
 * analytics and SDK hooks return at once or only log. SetPush turns a push type and time into a
 * fire time string, drops pushes whose time has passed, and hands an '@'-separated key/value
 * string to SDKTools. The device UUID is read from Unity's SystemInfo and cached in a static
 * field.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;
using LitJson;
using SDKManager;

public class ThirdPartManager
{
    public enum StatisticsType
    {
        LEVEL = 1,
        DiamondBuy = 2,
        DiamondFree = 3,
        GetGold = 4,
        CommonBuy = 5
    }
    private static ThirdPartManager _instance;
    /// <summary>
    /// Appended to the push id only for the seven daily exchanger pushes.
    /// </summary>
    private const string PUSH_ID_END_FLAG = "@"; 

    /// <summary>
    /// 当前使用的高耗电心跳id
    /// </summary>
    private string _hpStr;
    private int _hpId;
    public ThirdPartManager()
    {
        // Reads GVoiceMgr.Instance when this manager is constructed; the value itself is
        // discarded.
        GVoiceMgr voiceMgr = GVoiceMgr.Instance;
    }
    private static string DeviceUUID = string.Empty;

    ~ThirdPartManager()
    {
    }

    public static ThirdPartManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ThirdPartManager();
            }
            return _instance;
        }
    }

    public void OnApplicationPause(bool pause)
    {
    }

    /// <summary>
    /// 设置本地推送
    /// </summary>
    /// <param name="pushId"></param>
    /// <param name="pushType"></param>
    /// <param name="date"></param>
    /// <param name="time">如果type= miuiwin2这个字段表示胜利时间的秒数</param>
    /// <param name="online"></param>
    /// <param name="content"></param>
    public void SetPush(int pushId, int pushType, string date, string time, int online, string content)
    {
        // The string handed to SDKTools has the form
        // fireDate@<time>@alertBody@<content>@userInfoKey@<id>.
        StringBuilder builder = new StringBuilder();
        string timeStr = string.Empty;
        DateTime currentTime = DateTime.Now;
        // For PT_miuiwin2, time holds seconds from now, so "3600" gives a fire time one hour
        // ahead; a value that fails to parse falls back to this moment tomorrow.
        if (pushType == (int)PushType.PT_miuiwin2)
        {
            int intRet = 0;
            if (!int.TryParse(time, out intRet))
            {
                Debug.LogErrorFormat("Try Parse first win time {0} faile", time);
                System.DateTime nextDay = DateTime.Now.AddDays(1);
                timeStr = nextDay.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                System.DateTime recoverTime = DateTime.Now.AddSeconds(intRet);
                timeStr = recoverTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        else if(pushType == (int)PushType.PT_ExchangerActivity)
        {
            // Activity pushes join the caller's date and time as given, so together they must form
            // a string that DateTime.TryParse accepts.
            timeStr = date + " " + time;
        }
        else if (pushType == (int)PushType.PT_ExchangerDay)
        {
            // Schedules one push for today and one for each of the next six days at the same clock
            // time, clearing the builder before each one.
            for (int i = 0; i < 7; i++)
            {
                timeStr = System.DateTime.Now.AddDays(i).ToString("yyyy-MM-dd") + " " + time; 
                builder.Remove(0, builder.Length);
                builder.Append("fireDate@");
                builder.Append(timeStr);
                builder.Append("@alertBody@");
                builder.Append(content);
                builder.Append("@userInfoKey@");
                builder.Append(string.Empty + pushId + PUSH_ID_END_FLAG);
                DateTime firedata;

                // Only today's entry is skipped, and only when its time has already passed; later
                // days are always sent, and today's entry is also sent if its time fails to parse.
                if (i == 0 && DateTime.TryParse(timeStr, out firedata) && currentTime.Ticks > firedata.Ticks)
                {
                    continue;
                }
                // Daily pushes are sent with online false and an empty time argument.
                SDKTools.Instance.SetPush(builder.ToString(), false, string.Empty);
            }
            return;
        }
        else
        {
            Debug.LogWarningFormat("type error!{0}", pushType);
            return;
        }
        DateTime firedate;
        if (DateTime.TryParse(timeStr, out firedate))
        {
            // A push whose fire time has already passed is dropped without a log.
            if (currentTime.Ticks > firedate.Ticks)
            {
                return;
            }
            builder.Append("fireDate@");
            builder.Append(timeStr);
            builder.Append("@alertBody@");
            builder.Append(content);
            builder.Append("@userInfoKey@");
            builder.Append(string.Empty + pushId);
            // Only online == 1 turns the SDK's online flag on.
            SDKTools.Instance.SetPush(builder.ToString(), online == 1, timeStr);
        }
        else
        {
            Debug.LogErrorFormat("Parse firedate error for {0},id:{1}", timeStr, pushId);
        }
    }

    public bool IsWifi()
    {
        // True only on a local-area connection; mobile data and no connection both give false.
        return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    /// <summary>
    /// 设置心跳推送，目前该功能已删除
    /// </summary>
    public void SetHpPush()
    {
    }

    public void SetStatistics(StatisticsType type, string data)
    {
        Debug.LogFormat("SetStatistics type :{0},data {1}", type.ToString(), data);
    }

    public void SendGoodsLog(string updateType, string itemId, string itemName, int itemCount, string custom)
    {
    }

    public void SendGiftExchangeCode(string giftCode, string url, string extendParams)
    {
    }

    public void SendPlayerLog(string propKey, string propValue, string rangeAbility)
    {
    }

    public void AddCreateNewRoleLog(bool isLogin)
    {
    }

    public void OpenPlayerPlat()
    {
        Debug.Log("OpenPlayerPlat called");
    }

    /// <summary>
    /// 进入客服反馈
    /// </summary>
    public bool EnterServiceQuestion()
    {
        return false;
    }

    public void ConfirmBuy(uint _buyItemId, uint _buyItemNum, uint _buyItemCost)
    {
    }
    public string GetMobileOper()
    {
        // Returns a fixed string whatever the device.
        string oper = "Editor_WIFI";
        Debug.LogFormat("oper is {0}", oper);
        return oper;
    }

    public string GetMobileSystemHardware()
    {
        string ret = "Editor";
        return ret;
    }

    /// <summary>
    /// Caches the identifier in a static field after the first call. Every platform branch reads
    /// the same SystemInfo.deviceUniqueIdentifier, and each call logs it.
    /// </summary>
    public static string GetDeviceUUID()
    {
        if(!string.IsNullOrEmpty(DeviceUUID))
        {
            //缓存值,防止每次去调用
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            DeviceUUID = SystemInfo.deviceUniqueIdentifier;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            DeviceUUID = SystemInfo.deviceUniqueIdentifier;
        }
        else
        {
            DeviceUUID = SystemInfo.deviceUniqueIdentifier;
        }
        Debug.LogFormat("DeviceUUID is {0}", DeviceUUID);
        return DeviceUUID;
    }

    public static bool IsNetworkRestricted()
    {
        // Both branches return false, so the result is false on every platform.
        if (Application.platform == RuntimePlatform.Android)
        {
            return false;
        }
        else
        {
            return false;
        }
    }

    public static void FRUpdateNetworkState()
    {
    }



}
