namespace SDKManager
{
    // Where a share goes: QQ chat or QZone, WeChat chat or moments. ShareBase's id0..id3 follow this order.
    public enum eSharePlat
    {
        QQScene_Session = 0,
        QQScene_QZone = 1,
        WechatScene_Session = 2,
        WechatScene_Timeline = 3,
    }
}
