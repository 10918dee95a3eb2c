/*
 * Each Send method calls Ask and then the matching WGPlatform share call. Ask subscribes OnShare
 * to MsdkEvent.ShareEvent only once and keeps only the latest callback. OnShare clears that
 * callback before calling it, so the callback may start another share. It reports success only
 * when the answer's flag equals eFlag_Succ, and it passes on the answer's extInfo. Tags reach MSDK
 * as the enum's name text through ToString. For example, ShareTag.MSG_INVITE is sent as
 * "MSG_INVITE", not as 1.
 */
using Msdk;
using UnityEngine;

namespace SDKManager
{
    // ShareBase.type: what a share is.
    public enum eShareType
    {
        /// <summary>
        /// These numbers are what ShareBase.type holds in the share table.
        /// </summary>
        ShareToFriend = 1,
        StructedShare = 2,
    }

    // ShareInfo.tag: the platform's tag of a shared message.
    public enum ShareTag
    {
        /// <summary>
        /// Only the names reach the platform, through ToString. Renaming a member changes the tag
        /// that is sent, while changing its number does not.
        /// </summary>
        MSG_INVITE = 1,
        MSG_FRIEND_EXCEED = 2,
        MSG_SHARE_MOMENT_BEST_SCORE = 3,
    }

    // A share to one game friend.
    public struct ShareToFriendData
    {
        /// <summary>
        /// act and preview are used only on the QQ path, and mediaId only on the WeChat path of
        /// SendToFriendWithUrl.
        /// </summary>
        public int act;
        public string ext;
        public string openid;
        public string imageUrl;
        public eSharePlat plat;
        public string preview;
        public string summary;
        public string mediaId;
        public ShareTag tag;
        public string title;
        public string url;
    }

    /// <summary>
    /// Shares to QQ or WeChat through MSDK. One share is answered at a time: the callback of the latest request gets
    /// the platform's answer (sent or not, with the request's extra text).
    /// </summary>
    public static class ShareManager
    {
        /// <summary>
        /// suc is true only for eFlag_Succ. ext is the extInfo that came back with the answer.
        /// </summary>
        public delegate void ShareCallBack(bool suc, string ext);

        static ShareCallBack pending;
        static bool listening;

        static void Ask(ShareCallBack cb)
        {
            if (!listening)
            {
                MsdkEvent.Instance.ShareEvent += OnShare;
                listening = true;
            }
            pending = cb;
        }

        static void OnShare(ShareRet ret)
        {
            Debug.LogFormat("Share answered: {0} {1}", ret.flag, ret.desc);
            ShareCallBack cb = pending;
            pending = null;
            if (cb != null)
            {
                // Any flag other than eFlag_Succ reports false.
                cb(ret.flag == (int)eFlag.eFlag_Succ, ret.extInfo);
            }
        }

        public static void SendToFriendWithUrl(ShareToFriendData data, ShareCallBack cb)
        {
            Ask(cb);
            // The two QQ scenes go to the QQ friend call. Every other plat value, including both
            // WeChat scenes, takes the WeChat friend call.
            if (data.plat == eSharePlat.QQScene_Session || data.plat == eSharePlat.QQScene_QZone)
            {
                WGPlatform.Instance.WGSendToQQGameFriend(data.act, data.openid, data.title, data.summary, data.url, data.imageUrl, data.preview, data.tag.ToString(), data.ext);
            }
            else
            {
                WGPlatform.Instance.WGSendToWXGameFriend(data.openid, data.title, data.summary, data.mediaId, data.ext, data.tag.ToString(), data.ext);
            }
        }

        public static void SendToQQWithUrl(eQQScene scene, string url, string title, string desc, string icon, ShareCallBack cb)
        {
            Ask(cb);
            // icon must not be null, because its Length is read for the last argument.
            WGPlatform.Instance.WGSendToQQ(scene, title, desc, url, icon, icon.Length);
        }

        public static void SendToWeiXin(ShareTag tag, string icon, string title, string desc, string ext, ShareCallBack cb)
        {
            Ask(cb);
            WGPlatform.Instance.WGSendToWeixin(title, desc, tag.ToString(), null, 0, ext);
        }

        public static void SendToWXWithUrl(eWechatScene scene, string url, ShareTag tag, string icon, string title, string desc, string ext, ShareCallBack cb)
        {
            Ask(cb);
            WGPlatform.Instance.WGSendToWeixinWithUrl(scene, title, desc, url, tag.ToString(), null, 0, ext);
        }

        public static void SendToWXGroup(int msgType, int subType, string unionid, string title, string desc, ShareTag tag, string url, string ext, string msdkExtInfo, ShareCallBack cb)
        {
            Ask(cb);
            // The argument order differs from this method's parameters: ext comes before the tag,
            // and url comes after it.
            WGPlatform.Instance.WGSendToWXGroup(msgType, subType, unionid, title, desc, ext, tag.ToString(), url, msdkExtInfo);
        }
    }
}
