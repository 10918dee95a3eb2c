// Stand-in for the YouMe voice SDK: there is no voice server, so the channels live in this process. It joins and
// leaves channels, keeps the mic, speaker and volume settings, and reports back as the SDK does: by messages sent
// to the callback object named in SetCallback ("OnEvent" with "event,error,channel,user", "OnMemberChange" with
// the JSON member list).
using System.Collections.Generic;
using UnityEngine;

namespace YouMe
{
    public enum YouMeErrorCode
    {
        YOUME_SUCCESS = 0,
        YOUME_ERROR_INVALID_PARAM = -2,
        YOUME_ERROR_ALREADY_INIT = -3,
        YOUME_ERROR_NOT_INIT = -4,
        YOUME_ERROR_CHANNEL_NOT_EXIST = -6,
        YOUME_ERROR_WRONG_STATE = -7
    }

    public enum YouMeEvent
    {
        YOUME_EVENT_INIT_OK = 0,
        YOUME_EVENT_INIT_FAILED = 1,
        YOUME_EVENT_JOIN_OK = 2,
        YOUME_EVENT_JOIN_FAILED = 3,
        YOUME_EVENT_LEAVED_ONE = 4,
        YOUME_EVENT_LEAVED_ALL = 5,
        YOUME_EVENT_PAUSED = 6,
        YOUME_EVENT_RESUMED = 7,
        YOUME_EVENT_RECONNECTING = 10,
        YOUME_EVENT_RECONNECTED = 11,
        YOUME_EVENT_REC_FAILED = 12,
        YOUME_EVENT_OTHERS_MIC_ON = 16,
        YOUME_EVENT_OTHERS_MIC_OFF = 17,
        YOUME_EVENT_OTHERS_SPEAKER_ON = 18,
        YOUME_EVENT_OTHERS_SPEAKER_OFF = 19,
        YOUME_EVENT_MY_MIC_LEVEL = 23
    }

    public enum YOUME_RTC_SERVER_REGION { RTC_CN_SERVER = 0, RTC_SG_SERVER = 2 }
    public enum YouMeUserRole { YOUME_USER_NONE = 0, YOUME_USER_TALKER_FREE = 1 }

    public class YouMeVoiceAPI
    {
        static YouMeVoiceAPI instance;
        // Channel id to the users in it.
        readonly Dictionary<string, List<string>> channels = new Dictionary<string, List<string>>();
        string callbackObject, userId;
        bool inited, paused, micMute = true, speakerMute = true, mobileNetwork = true;
        uint volume = 100;

        public static YouMeVoiceAPI GetInstance()
        {
            if (instance == null) instance = new YouMeVoiceAPI();
            return instance;
        }

        public void SetCallback(string objName) { callbackObject = objName; }

        public YouMeErrorCode Init(string appKey, string appSecret, YOUME_RTC_SERVER_REGION region, string extServerRegionName)
        {
            if (inited) return YouMeErrorCode.YOUME_ERROR_ALREADY_INIT;
            if (string.IsNullOrEmpty(appKey) || string.IsNullOrEmpty(appSecret)) return YouMeErrorCode.YOUME_ERROR_INVALID_PARAM;
            inited = true;
            Event(YouMeEvent.YOUME_EVENT_INIT_OK, YouMeErrorCode.YOUME_SUCCESS, "", "");
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode UnInit()
        {
            if (!inited) return YouMeErrorCode.YOUME_ERROR_NOT_INIT;
            channels.Clear();
            inited = false;
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode JoinChannelSingleMode(string strUserID, string strChannelID, YouMeUserRole userRole, bool bCheckRoomExist)
        {
            if (!inited) return YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
            if (string.IsNullOrEmpty(strUserID) || string.IsNullOrEmpty(strChannelID)) return YouMeErrorCode.YOUME_ERROR_INVALID_PARAM;
            // Single mode: one channel at a time.
            if (channels.Count > 0 && !channels.ContainsKey(strChannelID)) return YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
            if (bCheckRoomExist && !channels.ContainsKey(strChannelID))
            {
                Event(YouMeEvent.YOUME_EVENT_JOIN_FAILED, YouMeErrorCode.YOUME_ERROR_CHANNEL_NOT_EXIST, strChannelID, strUserID);
                return YouMeErrorCode.YOUME_SUCCESS;
            }
            List<string> members;
            if (!channels.TryGetValue(strChannelID, out members)) channels[strChannelID] = members = new List<string>();
            if (!members.Contains(strUserID)) members.Add(strUserID);
            userId = strUserID;
            Event(YouMeEvent.YOUME_EVENT_JOIN_OK, YouMeErrorCode.YOUME_SUCCESS, strChannelID, strUserID);
            MemberChange(strChannelID, new List<string> { strUserID }, true);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode LeaveChannelAll()
        {
            if (!inited) return YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
            foreach (List<string> members in channels.Values) members.Remove(userId);
            channels.Clear();
            Event(YouMeEvent.YOUME_EVENT_LEAVED_ALL, YouMeErrorCode.YOUME_SUCCESS, "", userId ?? "");
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        // The members of a channel come back through OnMemberChange.
        public YouMeErrorCode GetChannelUserList(string channelID, int maxCount, bool notifyMemChange)
        {
            List<string> members;
            if (!inited) return YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
            if (!channels.TryGetValue(channelID, out members)) return YouMeErrorCode.YOUME_ERROR_CHANNEL_NOT_EXIST;
            MemberChange(channelID, maxCount < 0 || maxCount >= members.Count ? members : members.GetRange(0, maxCount), true);
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode SetReleaseMicWhenMute(bool enabled) { return YouMeErrorCode.YOUME_SUCCESS; }
        public void SetAutoSendStatus(bool bAutoSend) { }
        public void SetSpeakerMute(bool mute) { speakerMute = mute; }
        public bool GetSpeakerMute() { return speakerMute; }
        public void SetMicrophoneMute(bool mute) { micMute = mute; }
        public bool GetMicrophoneMute() { return micMute; }
        public void SetVolume(uint vol) { volume = vol > 100 ? 100 : vol; }
        public int GetVolume() { return (int)volume; }
        public void SetUseMobileNetworkEnabled(bool enabled) { mobileNetwork = enabled; }
        public bool GetUseMobileNetworkEnabled() { return mobileNetwork; }

        public YouMeErrorCode PauseChannel()
        {
            if (!inited || paused) return YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
            paused = true;
            Event(YouMeEvent.YOUME_EVENT_PAUSED, YouMeErrorCode.YOUME_SUCCESS, "", userId ?? "");
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        public YouMeErrorCode ResumeChannel()
        {
            if (!inited || !paused) return YouMeErrorCode.YOUME_ERROR_WRONG_STATE;
            paused = false;
            Event(YouMeEvent.YOUME_EVENT_RESUMED, YouMeErrorCode.YOUME_SUCCESS, "", userId ?? "");
            return YouMeErrorCode.YOUME_SUCCESS;
        }

        void Event(YouMeEvent evt, YouMeErrorCode err, string channel, string user)
        {
            Send("OnEvent", (int)evt + "," + (int)err + "," + channel + "," + user);
        }

        void MemberChange(string channel, List<string> users, bool isJoin)
        {
            List<Dictionary<string, object>> change = new List<Dictionary<string, object>>();
            foreach (string u in users) change.Add(new Dictionary<string, object> { { "userid", u }, { "isJoin", isJoin } });
            Send("OnMemberChange", LitJson.JsonMapper.ToJson(new Dictionary<string, object> { { "channelid", channel }, { "memchange", change } }));
        }

        void Send(string method, string param)
        {
            GameObject go = callbackObject == null ? null : GameObject.Find(callbackObject);
            if (go != null) go.SendMessage(method, param);
        }
    }
}
