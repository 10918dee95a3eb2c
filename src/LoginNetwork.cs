using telnorix.proto.msg;
using SDKManager;
using UnityEngine;

/// <summary>
/// Logs in: links to the chosen area's login server and sends the account; LoginMsgHandler takes the
/// reply.
/// </summary>
public class LoginNetwork : Singleton<LoginNetwork>
{
    /// <summary>
    /// Set while a login goes on: a good reply then links to the platform at once.
    /// </summary>
    public bool isAutoPlatReq = false;
    private uint m_zoneId;

    /// <summary>
    /// address: the login server as "host:port".
    /// </summary>
    public void Login(string address, uint zoneId)
    {
        m_zoneId = zoneId;
        int colon = address.LastIndexOf(':');
        UIManager.Instance.m_uiWait.ShowWait(true);
        GameSystem.Instance.mNetworkManager.ConnectToLS(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)));
    }

    public void OnLoginConnEvent(NetworkConn.NetworkEvent evt)
    {
        if (evt == NetworkConn.NetworkEvent.connected)
        {
            VerifyCDKeyReq req = new VerifyCDKeyReq();
            req.cdkey = LoginManager.Instance.GetOpenId();
            // The account the servers know the player by.
            Singleton<MainPlayer>.Instance.AccountID = req.cdkey;
            req.zone_id = m_zoneId;
            isAutoPlatReq = true;
            GameSystem.Instance.mNetworkManager.m_loginConn.SendPack(0, req, MsgID.VerifyCDKeyReqID, false);
        }
        else if (evt == NetworkConn.NetworkEvent.connectFailed || evt == NetworkConn.NetworkEvent.disconnected)
        {
            // No reply can come: the login server is not there, or it closed the link first.
            UIManager.Instance.m_uiWait.StopWait();
            CommonFunction.ShowPopupMsg(CommonFunction.GetConstString("STR_LOGIN_CONNECT_FAIL"));
        }
    }
}
