using photon.loadbalancing;
using telnorix.proto.msg;
using UnityEngine;

/// <summary>
/// The platform session: the login reply and the platform server's address it gave, the platform
/// link made from them, and what happens when the session is lost.
/// </summary>
public class PlatNetwork : Singleton<PlatNetwork>
{
    public VerifyCDKeyResp m_cdkeyResp;
    // The enter-game request Lua last sent, until it leaves the game.
    public LuaStringBuffer cachedEnterGameReq;
    // Called once the platform link is back after a loss.
    public System.Action onReconnected;
    private string m_platIp;
    private int m_platPort;
    private int m_connectTries = 1;

    public void SaveCDKeyRespResult(VerifyCDKeyResp res)
    {
        m_cdkeyResp = res;
        // The player's role in the area he logged in to gives his name.
        ZoneRoleList role = Singleton<ServerManager>.Instance.GetServerListRoleByAreaId(ServerManager.Instance.CurrentChooseArea.AreaID);
        if (role != null)
        {
            Singleton<MainPlayer>.Instance.Name = role.name;
        }
        m_platIp = res.plat_ip;
        m_platPort = (int)res.plat_port;
    }

    public void SavePlatServerInfo(string ip, uint port)
    {
        m_platIp = ip;
        m_platPort = (int)port;
    }

    /// <summary>
    /// From now on a platform link that cannot be brought back is told to the player, who may try
    /// again.
    /// </summary>
    public void RegisterSessionLoseEfficy()
    {
        GameSystem.Instance.mNetworkManager.onPlatLinkLost = OnSessionLoseEfficy;
    }

    /// <summary>
    /// Links to the platform server; tries: connects tried before the link counts as lost.
    /// </summary>
    public void ConnectToPS(int tries)
    {
        m_connectTries = tries;
        GameSystem.Instance.mNetworkManager.ConnectToPS(m_platIp, m_platPort, tries);
    }

    /// <summary>
    /// The link's protocol came with the login reply (NetworkManager.m_platConnType), so this links
    /// as the last time.
    /// </summary>
    public void ConnectToPS(LoadBalancingPeer.ConnectionProtocol protocol)
    {
        ConnectToPS(m_connectTries);
    }

    void OnSessionLoseEfficy()
    {
        CommonFunction.ShowPopupMsg(CommonFunction.GetConstString("STR_NET_DISCONNECT"), null, OnRetryClick);
    }

    void OnRetryClick(GameObject go)
    {
        UIManager.Instance.m_uiWait.ShowWait(true);
        ConnectToPS(m_connectTries);
    }
}
