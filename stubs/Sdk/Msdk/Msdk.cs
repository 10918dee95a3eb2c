// Stand-in for the MSDK platform SDK (update check, app and app-store downloads, sharing, chat groups). There is no
// app store, QQ or WeChat here: a check answers "no update", the store app counts as not installed, a started
// update reports a failed download, and a share or group request is answered "not installed", each through the
// SDK's events as the platform would call back.
namespace Msdk
{
    public enum eQQScene { QQScene_QZone = 1, QQScene_Session = 2 }
    public enum eWechatScene { WechatScene_Session = 0, WechatScene_Timeline = 1 }

    public delegate void CheckUpdateDelegate(long newApkSize, string newFeature, long patchSize, int status, string updateDownloadUrl, int updateMethod);
    public delegate void DownloadAppProgressDelegate(long receiveDataLen, long totalDataLen);
    public delegate void DownloadAppStateDelegate(int state, int errorCode, string errorMsg);
    public delegate void DownloadYYBProgressDelegate(string url, long receiveDataLen, long totalDataLen);
    public delegate void DownloadYYBStateDelegate(string url, int state, int errorCode, string errorMsg);

    public partial class MsdkEvent
    {
        public static readonly MsdkEvent Instance = new MsdkEvent();
        public event CheckUpdateDelegate CheckUpdateEvent;
        public event DownloadAppProgressDelegate DownloadAppProgressEvent;
        public event DownloadAppStateDelegate DownloadAppStateEvent;
        public event DownloadYYBProgressDelegate DownloadYYBProgressEvent;
        public event DownloadYYBStateDelegate DownloadYYBStateEvent;

        internal void CheckUpdate(int status, int updateMethod)
        {
            if (CheckUpdateEvent != null) CheckUpdateEvent(0, string.Empty, 0, status, string.Empty, updateMethod);
        }
        internal void DownloadFailed(bool yyb, string error)
        {
            if (yyb && DownloadYYBStateEvent != null) DownloadYYBStateEvent(string.Empty, WGPlatform.DOWNLOAD_FAILED, -1, error);
            if (!yyb && DownloadAppStateEvent != null) DownloadAppStateEvent(WGPlatform.DOWNLOAD_FAILED, -1, error);
        }
    }

    public partial class WGPlatform
    {
        public const int YYB_NOT_INSTALLED = 2, UPDATE_NONE = 0, STATUS_OK = 0, DOWNLOAD_FAILED = 2;
        public static readonly WGPlatform Instance = new WGPlatform();

        public int WGCheckYYBInstalled() { return YYB_NOT_INSTALLED; }
        public void WGCheckNeedUpdate() { MsdkEvent.Instance.CheckUpdate(STATUS_OK, UPDATE_NONE); }
        public void WGStartSaveUpdate(bool isUseYYB) { MsdkEvent.Instance.DownloadFailed(isUseYYB, "no update to download"); }
    }
}

// Sharing and chat groups: there is no QQ or WeChat app here, so each request is answered "not installed" through
// the SDK's share and group events.
namespace Msdk
{
    public enum eFlag { eFlag_Succ = 0, eFlag_QQ_NotInstall = 1002, eFlag_WX_NotInstall = 2000 }

    public class ShareRet
    {
        public int flag;
        public string desc;
        public string extInfo;
    }

    public class GroupRet
    {
        public int flag;
        public int errorCode;
        public string desc;
    }

    public delegate void ShareDelegate(ShareRet ret);
    public delegate void GroupDelegate(GroupRet ret);

    public partial class MsdkEvent
    {
        public event ShareDelegate ShareEvent;
        public event GroupDelegate GroupEvent;

        internal void NotInstalled(bool qq, string extInfo)
        {
            eFlag flag = qq ? eFlag.eFlag_QQ_NotInstall : eFlag.eFlag_WX_NotInstall;
            if (ShareEvent != null) ShareEvent(new ShareRet { flag = (int)flag, desc = "app not installed", extInfo = extInfo });
        }
        internal void GroupNotInstalled(bool qq)
        {
            eFlag flag = qq ? eFlag.eFlag_QQ_NotInstall : eFlag.eFlag_WX_NotInstall;
            if (GroupEvent != null) GroupEvent(new GroupRet { flag = (int)flag, errorCode = (int)flag, desc = "app not installed" });
        }
    }

    public partial class WGPlatform
    {
        public void WGSendToQQGameFriend(int act, string fopenid, string title, string summary, string targetUrl, string imageUrl, string previewText, string gameTag, string extMsdkinfo) { MsdkEvent.Instance.NotInstalled(true, extMsdkinfo); }
        public void WGSendToWXGameFriend(string fOpenId, string title, string description, string mediaId, string messageExt, string mediaTagName, string extMsdkInfo) { MsdkEvent.Instance.NotInstalled(false, extMsdkInfo); }
        public void WGSendToQQ(eQQScene scene, string title, string desc, string url, string imgUrl, int imgUrlLen) { MsdkEvent.Instance.NotInstalled(true, ""); }
        public void WGSendToWeixin(string title, string desc, string mediaTagName, byte[] thumbImgData, int thumbImgDataLen, string messageExt) { MsdkEvent.Instance.NotInstalled(false, messageExt); }
        public void WGSendToWeixinWithUrl(eWechatScene scene, string title, string desc, string url, string mediaTagName, byte[] thumbImgData, int thumbImgDataLen, string messageExt) { MsdkEvent.Instance.NotInstalled(false, messageExt); }
        public void WGSendToWXGroup(int msgType, int subType, string unionid, string title, string description, string messageExt, string mediaTagName, string imgUrl, string msdkExtInfo) { MsdkEvent.Instance.NotInstalled(false, msdkExtInfo); }
        public void WGBindQQGroup(string unionid, string unionName, string zoneid, string signature) { MsdkEvent.Instance.GroupNotInstalled(true); }
        public void WGJoinQQGroup(string unionid) { MsdkEvent.Instance.GroupNotInstalled(true); }
        public void WGUnbindQQGroup(string groupOpenid, string unionid) { MsdkEvent.Instance.GroupNotInstalled(true); }
        public void WGQueryQQGroupInfo(string unionid) { MsdkEvent.Instance.GroupNotInstalled(true); }
        public void WGCreateWXGroup(string unionid, string chatRoomName, string chatRoomNickName) { MsdkEvent.Instance.GroupNotInstalled(false); }
        public void WGJoinWXGroup(string unionid, string chatRoomNickName) { MsdkEvent.Instance.GroupNotInstalled(false); }
    }
}
