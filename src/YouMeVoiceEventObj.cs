/*
 * Turns string messages carrying voice events into state on the YouMeVoiceMgr singleton.
 * OnMemberChange parses a JSON member list, adds or updates a YouMeStates entry per user in
 * listInfo, then notifies listeners. OnEvent splits a comma-separated event message, switches on
 * the event code, and updates init, mute and per-user mic and speaker flags before firing the
 * matching manager callbacks. Both methods share listInfo with the manager, which is cleared when
 * all channels are left.
 */
using UnityEngine;
using YouMe;
using System.Collections.Generic;
using System;

class YouMeVoiceEventObj : MonoBehaviour {
    private void OnMemberChange(string strParam)
    {
        UnityEngine.Debug.Log("获得频道中的角色信息"+ strParam);
        string[] arrInfos = strParam.Split(new char[] { ';' }, 2);
        if (arrInfos == null)
            return;

        // The message is JSON with a channelid string and a memchange array of items holding
        // userid and isJoin; a missing field or a value of another type makes these lookups or
        // casts fail.
        JsonData jd = JsonMapper.ToObject(strParam);
        string channelID = (string)jd["channelid"];
        JsonData memChange = jd["memchange"];
        UnityEngine.Debug.Log("channelID -->" + channelID);
        for(int i = 0; i < memChange.Count; i++)
        {
            JsonData item = memChange[i];
            string userId = (string)item["userid"];
            bool isJoin = (bool)item["isJoin"];

            // A known user only has isJoin overwritten, so its mic and speaker flags are kept; an
            // unknown user gets a fresh YouMeStates.
            Dictionary<string,YouMeStates> states = Singleton<YouMeVoiceMgr>.Instance.listInfo;
            if (states.ContainsKey(userId))
            {
                states[userId].isJoin = isJoin;
            }
            else
            {
                YouMeStates tmpState = new YouMeStates();
                tmpState.isJoin = isJoin;
                states.Add(userId, tmpState);
            }
        }
        // The handler and refresh flag fire once for the whole batch, even when memchange is
        // empty.
        if (Singleton<YouMeVoiceMgr>.Instance.onVoicePlayersGetHandler != null)
            Singleton<YouMeVoiceMgr>.Instance.onVoicePlayersGetHandler();
        Singleton<YouMeVoiceMgr>.Instance.IsRefreshVoicePlayerData = true;
    }
    private void OnEvent(string strParam)
    {

        // At most four fields are produced: event code, error code, channel and user id, so any
        // further commas stay inside the user id; fewer fields, or a code that isn't a number,
        // makes the parsing below throw.
        string[] arrInfos = strParam.Split(new char[] { ',' }, 4);
        if (arrInfos == null)
            return;

        // Codes are cast straight to the enums; a value with no matching case falls to the default
        // branch, which only logs it.
        YouMeEvent eventType = (YouMeEvent)int.Parse(arrInfos[0]);
        YouMeErrorCode errorCode = (YouMeErrorCode)int.Parse(arrInfos[1]);
        string channel = arrInfos[2];
        string userId = arrInfos[3];

        Dictionary<string, YouMeStates> states = Singleton<YouMeVoiceMgr>.Instance.listInfo;
        switch (eventType) {
            case YouMeEvent.YOUME_EVENT_INIT_OK:
                UnityEngine.Debug.Log("语音初始成功");
                Singleton<YouMeVoiceMgr>.Instance.isInit = true;

                // After init the mic is released while muted, and both the microphone and the
                // speaker start muted.
                Singleton<YouMeVoiceMgr>.Instance.SetReleaseMicWhenMute(true);
                Singleton<YouMeVoiceMgr>.Instance.SetAutoSendStatus(true);

                Singleton<YouMeVoiceMgr>.Instance.SetMicrophoneMute(true);
                Singleton<YouMeVoiceMgr>.Instance.SetSpeakerMute(true);
                break;
            case YouMeEvent.YOUME_EVENT_INIT_FAILED:
                Singleton<YouMeVoiceMgr>.Instance.isInit = false;
                UnityEngine.Debug.LogWarning("初始化失败，错误码：" + errorCode);
                break;
            case YouMeEvent.YOUME_EVENT_JOIN_OK:
                UnityEngine.Debug.Log("加入频道成功");

                if (Singleton<YouMeVoiceMgr>.Instance.onJoin != null)
                    Singleton<YouMeVoiceMgr>.Instance.onJoin(true);

                // The saved speakerMute and micMute are restored only in the game state; elsewhere
                // both are forced to muted, yet onJoinUI below still gets the saved values.
                if (GameSystemSateManager.GameState == GameSystemSateManager.GameSystemSate.GAME_STATE_GAME)
                {
                    Singleton<YouMeVoiceMgr>.Instance.SetSpeakerMute(Singleton<YouMeVoiceMgr>.Instance.speakerMute);
                    Singleton<YouMeVoiceMgr>.Instance.SetMicrophoneMute(Singleton<YouMeVoiceMgr>.Instance.micMute);
                }
                else {
                    Singleton<YouMeVoiceMgr>.Instance.SetSpeakerMute(true);
                    Singleton<YouMeVoiceMgr>.Instance.SetMicrophoneMute(true);
                }

                if(Singleton<YouMeVoiceMgr>.Instance.onJoinUI != null)
                    Singleton<YouMeVoiceMgr>.Instance.onJoinUI(Singleton<YouMeVoiceMgr>.Instance.speakerMute, Singleton<YouMeVoiceMgr>.Instance.micMute);

                break;
            case YouMeEvent.YOUME_EVENT_LEAVED_ALL:
                UnityEngine.Debug.Log("离开所有频道成功");
                if (Singleton<YouMeVoiceMgr>.Instance.onOut != null)
                    Singleton<YouMeVoiceMgr>.Instance.onOut();
                // Leaving all channels drops every per-user entry and clears the refresh flag that
                // OnMemberChange sets.
                Singleton<YouMeVoiceMgr>.Instance.listInfo.Clear();
                Singleton<YouMeVoiceMgr>.Instance.IsRefreshVoicePlayerData = false;
                break;
            case YouMeEvent.YOUME_EVENT_JOIN_FAILED:
                UnityEngine.Debug.Log("加入频道失败");
                if (Singleton<YouMeVoiceMgr>.Instance.onJoin != null)
                    Singleton<YouMeVoiceMgr>.Instance.onJoin(false);
                break;
            case YouMeEvent.YOUME_EVENT_REC_FAILED:
                UnityEngine.Debug.LogWarning("录音启动失败");
                break;
            case YouMeEvent.YOUME_EVENT_RECONNECTING:
                UnityEngine.Debug.LogWarning("断网了，正在重连！");
                break;
            case YouMeEvent.YOUME_EVENT_RECONNECTED:
                UnityEngine.Debug.Log("断网重连成功");
                break;
            case YouMeEvent.YOUME_EVENT_MY_MIC_LEVEL:
                UnityEngine.Debug.Log("麦克风语音级别设置");
                if (Singleton<YouMeVoiceMgr>.Instance.onSleepVoice != null)
                    Singleton<YouMeVoiceMgr>.Instance.onSleepVoice();
                break;
            case YouMeEvent.YOUME_EVENT_OTHERS_MIC_ON:
                UnityEngine.Debug.Log("有人打开了麦克风:user_id-" + userId);
                // Mic and speaker events only update users already in listInfo; an unknown id is
                // ignored, but the change callback still fires.
                if (states.ContainsKey(userId))
                    states[userId].openMic = true;
                if (Singleton<YouMeVoiceMgr>.Instance.onOtherMicStateChange != null)
                    Singleton<YouMeVoiceMgr>.Instance.onOtherMicStateChange();
                break;
            case YouMeEvent.YOUME_EVENT_OTHERS_MIC_OFF:
                UnityEngine.Debug.Log("有人关闭了麦克风:user_id-" + userId);
                if (states.ContainsKey(userId))
                    states[userId].openMic = false;
                if (Singleton<YouMeVoiceMgr>.Instance.onOtherMicStateChange != null)
                    Singleton<YouMeVoiceMgr>.Instance.onOtherMicStateChange();
                break;
            case YouMeEvent.YOUME_EVENT_OTHERS_SPEAKER_ON:
                UnityEngine.Debug.Log("有人打开了扬声器" + userId);
                if (states.ContainsKey(userId))
                {
                    states[userId].openSpeak = true;
                    UnityEngine.Debug.Log("设置openSpeak的值:"+states[userId].openSpeak);
                }
                if (Singleton<YouMeVoiceMgr>.Instance.onOtherSoundStateChange != null)
                    Singleton<YouMeVoiceMgr>.Instance.onOtherSoundStateChange();
                break;
            case YouMeEvent.YOUME_EVENT_OTHERS_SPEAKER_OFF:
                UnityEngine.Debug.Log("有人关闭了扬声器");
                if (states.ContainsKey(userId))
                    states[userId].openSpeak = false;
                if (Singleton<YouMeVoiceMgr>.Instance.onOtherSoundStateChange != null)
                    Singleton<YouMeVoiceMgr>.Instance.onOtherSoundStateChange();
                break;
            default:
                UnityEngine.Debug.Log("事件类型:" + eventType + ",错误码:" + errorCode);
                break;
        }
    }
}
