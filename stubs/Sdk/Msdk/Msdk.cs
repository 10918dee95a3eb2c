// Stand-in for the MSDK platform SDK (update check, app and app-store downloads, share scenes). There is no app
// store here: a check answers "no update", the store app counts as not installed, and an update that is started
// reports a failed download, each through the SDK's events as the platform would call back.
namespace Msdk
{
    public enum eQQScene { QQScene_QZone = 1, QQScene_Session = 2 }
    public enum eWechatScene { WechatScene_Session = 0, WechatScene_Timeline = 1 }

    public delegate void CheckUpdateDelegate(long newApkSize, string newFeature, long patchSize, int status, string updateDownloadUrl, int updateMethod);
    public delegate void DownloadAppProgressDelegate(long receiveDataLen, long totalDataLen);
    public delegate void DownloadAppStateDelegate(int state, int errorCode, string errorMsg);
    public delegate void DownloadYYBProgressDelegate(string url, long receiveDataLen, long totalDataLen);
    public delegate void DownloadYYBStateDelegate(string url, int state, int errorCode, string errorMsg);

    public class MsdkEvent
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

    public class WGPlatform
    {
        public const int YYB_NOT_INSTALLED = 2, UPDATE_NONE = 0, STATUS_OK = 0, DOWNLOAD_FAILED = 2;
        public static readonly WGPlatform Instance = new WGPlatform();

        public int WGCheckYYBInstalled() { return YYB_NOT_INSTALLED; }
        public void WGCheckNeedUpdate() { MsdkEvent.Instance.CheckUpdate(STATUS_OK, UPDATE_NONE); }
        public void WGStartSaveUpdate(bool isUseYYB) { MsdkEvent.Instance.DownloadFailed(isUseYYB, "no update to download"); }
    }
}
