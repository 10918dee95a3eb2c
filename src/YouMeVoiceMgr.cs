/*
 * Wraps the YouMe voice SDK: every call goes through YouMeVoiceAPI.GetInstance(), and the SDK's
 * error codes are returned, and often logged, unchanged. Init creates a persistent callback object
 * and initializes the SDK, so it comes before joining a channel. Mic, speaker, volume,
 * mobile-network and pause settings are forwarded one-to-one. Per-member voice state kept in
 * listInfo is exported to Lua by GetVoicePlayers, and GetVoiceRoomId derives the channel ID for a
 * match.
 */
using UnityEngine;
using YouMe;
using System;
using LuaInterface;
using System.Collections.Generic;
using telnorix.proto.msg;
public class YouMeVoiceMgr : Singleton<YouMeVoiceMgr>
{
    public bool isInit = false;

    /// 通知语音系统的状态 主要用于和UI做交互 填充数据
    public System.Action onVoicePlayersGetHandler;
    /// <summary> 加入房间成功回调 </summary>
    public System.Action<bool> onJoin;
    /// <summary> 先语言房间回调 </summary>
    public System.Action onOut;
    /// <summary> 通知脚本进入buffer模式 </summary>
    public System.Action onSleepVoice;
    /// <summary> Mic设置 </summary>
    public System.Action onOtherMicStateChange;
    /// <summary> 扬声器设置回调  </summary>
    public System.Action onOtherSoundStateChange;
    /// <summary> 更新ui交互 如果有的话 </summary>
    public System.Action<bool,bool> onJoinUI = null;

    /// <summary>
    /// Voice state per member, keyed by string; GetVoicePlayers copies every entry into a Lua table
    /// on each call, so changes here show up on the next call.
    /// </summary>
    public Dictionary<string, YouMeStates> listInfo = new Dictionary<string, YouMeStates>();
    public bool micMute = true;
    public bool speakerMute = true;


    public bool IsRefreshVoicePlayerData = false;

    /// <summary>
    /// 初始化语音模块
    /// </summary>
    [NoToLua]
    public YouMeErrorCode Init()
    {
        // 初始化语音系统
        YouMeVoiceAPI instance = YouMeVoiceAPI.GetInstance();
        string appKey = "YOUR_YOUME_APP_KEY";
        string appSecret = "YOUR_YOUME_APP_SECRET";

        /// 创建一个UnityObject, 用于进行回调接收
        GameObject obj = new GameObject();

        /// 设置名字
        obj.name = "YouMeVoiceCallBack";
        /// 挂载脚本 YouMeVoiceEventObj
        obj.AddComponent<YouMeVoiceEventObj>();
        /// 设置常住不销毁  
        GameObject.DontDestroyOnLoad(obj);

        /// 设置回调对象名称
        instance.SetCallback(obj.name);

        // 初始化
        YouMeErrorCode err = instance.Init(appKey, appSecret, YOUME_RTC_SERVER_REGION.RTC_SG_SERVER, string.Empty);

        // The callback object was created, kept across scene loads and registered by name before
        // the SDK Init call; the result is logged and returned so callers handle a failed init.
        Debug.Log("YouMe init ErrorCode -->" + err);
        return err;
    }
    /// <summary>
    /// 加入(房间)频道(单频道 )
    /// 发言者:joinChannel(userID, channelID, YOUME_USER_TALKER_FREE);
    /// </summary>
    /// <param name="strUserID">user Id</param>
    /// <param name="strChannelID">房间id</param>
    public YouMeErrorCode JoinChannelSingleMode(string strUserID, string strChannelID)
    {
        /// 设置为自由说话模式 第三个参数
        YouMeErrorCode ec = YouMeVoiceAPI.GetInstance().JoinChannelSingleMode(strUserID, strChannelID
            , YouMeUserRole.YOUME_USER_TALKER_FREE, false);
        Debug.Log("youme room id: -->" + strChannelID);
        // The channel ID is logged next to the result so a failed join can be traced to its room;
        // the user joins as a free talker.
        Debug.Log("YouMe join room -->" + ec);
        return ec;
    }
    /// <summary>
    /// 离开频道
    /// </summary>
    public YouMeErrorCode LeaveChannelAll()
    {
        YouMeErrorCode ec = YouMeVoiceAPI.GetInstance().LeaveChannelAll();
        // The result is logged and returned unchanged, as with Init and joining.
        Debug.Log("YouMe out room -->" + ec);
        return ec;
    }

    public void OnApplicationPause(bool pause)
    {
        // true pauses the voice channel and false resumes it; both go through the singleton
        // Instance rather than this object directly.
        if (pause)
        {
            YouMeVoiceMgr.Instance.PauseChannel();
        }
        else
        {
            YouMeVoiceMgr.Instance.ResumeChannel();
        }
    }

    /// <summary>
    /// 设置静音状态下是否停止响应麦克风
    /// </summary>
    /// <param name="tag"></param>
    /// <returns></returns>
    public YouMeErrorCode SetReleaseMicWhenMute(bool tag)
    {
        return YouMeVoiceAPI.GetInstance().SetReleaseMicWhenMute(tag);
    }

    /// <summary>
    /// 扬声器设置
    /// </summary>
    /// <param name="mute"></param>
    public void SetSpeakerMute(bool mute)
    {
        // Logs the requested state before forwarding it; GetSpeakerMute reads back from the SDK,
        // not from the speakerMute field.
        Debug.Log("<YouMe> 扬声器设置状态：" + mute);
        YouMeVoiceAPI.GetInstance().SetSpeakerMute(mute);
    }

    /// <summary>
    /// 自动发送状态设置
    /// </summary>
    /// <param name="bAutoSend"></param>
    public void SetAutoSendStatus(bool bAutoSend)
    {
        YouMeVoiceAPI.GetInstance().SetAutoSendStatus(bAutoSend);
    }

    /// <summary>
    /// 获取扬声器设置状态
    /// </summary>
    /// <returns></returns>
    public bool GetSpeakerMute()
    {
        return YouMeVoiceAPI.GetInstance().GetSpeakerMute();
    }

    /// <summary>
    /// 麦克风设置
    /// </summary>
    /// <param name="mute"></param>
    public void SetMicrophoneMute(bool mute)
    {
        Debug.Log("<YouMe> 麦克风设置状态：" + mute);
        YouMeVoiceAPI.GetInstance().SetMicrophoneMute(mute);
    }
    public bool GetMicrophoneMute()
    {
        // Reads the SDK's state, not the micMute field, so the two can differ.
        return YouMeVoiceAPI.GetInstance().GetMicrophoneMute();
    }
    /// <summary>
    /// 音量范围：[0,100]
    /// </summary>
    /// <param name="volume"></param>
    public void SetVolume(uint volume)
    {
        // The value is passed straight through with no clamping here, so 150 reaches the SDK as
        // is.
        YouMeVoiceAPI.GetInstance().SetVolume(volume);
    }

    public int GetVolume()
    {
        return YouMeVoiceAPI.GetInstance().GetVolume();
    }

    /// <summary>
    /// 开启2/3G网络下数据传输
    /// </summary>
    /// <param name="bEnabled"></param>
    public void SetUseMobileNetworkEnabled(bool bEnabled)
    {
        YouMeVoiceAPI.GetInstance().SetUseMobileNetworkEnabled(bEnabled);
    }
    public bool GetUseMobileNetworkEnabled()
    {
        return YouMeVoiceAPI.GetInstance().GetUseMobileNetworkEnabled();
    }
    /// <summary>
    /// 暂停
    /// </summary>
    public void PauseChannel()
    {
        YouMeVoiceAPI.GetInstance().PauseChannel();
    }

    public void ResumeChannel()
    {
        YouMeVoiceAPI.GetInstance().ResumeChannel();
    }
    /// <summary>
    /// 反初始化
    /// </summary>
    public YouMeErrorCode UnInit()
    {
        return YouMeVoiceAPI.GetInstance().UnInit();
    }

    /// <summary> 发送获取房间内成员请求 你的房间加了多少个人请求 </summary>
    public YouMeErrorCode SendChannelUserListReq(string channelID, int maxCount)
    {
        // maxCount limits how many members are requested; the returned code reflects sending the
        // request, not the member list.
        YouMeErrorCode ec = YouMeVoiceAPI.GetInstance().GetChannelUserList(channelID, maxCount, true);
        Debug.Log("获取频道角色列表请求发送, error -->" + ec);
        return ec;
    }

    public LuaTable GetVoicePlayers()
    {
        LuaTable listPlayer = LuaTool.CreateLuaTable();
        // Reads the singleton's listInfo; an empty dictionary gives an empty table.
        foreach (var item in Singleton<YouMeVoiceMgr>.Instance.listInfo)
        {
            LuaTable info = LuaTool.CreateLuaTable();
            info.Set("isJoin", item.Value.isJoin);
            info.Set("openMic", item.Value.openMic);
            // The openSpeak field is exported under the key openSpeaker, so Lua code must read
            // that key.
            info.Set("openSpeaker", item.Value.openSpeak);
            listPlayer.Set(item.Key, info);
        }
        return listPlayer;
    }

    public string GetVoiceRoomId(string baseRoomId,bool isHome,LeagueType ltype,MatchType mType)
    {
        /// 房间赛 见面赛使用baseRoomid 
        if(ltype==LeagueType.LT_ROOM&&mType==MatchType.MT_NORMAL)
        {
            // Room league with a normal match: both sides share one channel, so "123" stays "123".
            return baseRoomId;
        }

        string suffix = (isHome) ? "Home" : "Away";

        // Any other case gives each side its own channel, so "123" becomes "123Home" or "123Away".
        string final = baseRoomId + suffix;
        return final;
    }
}
