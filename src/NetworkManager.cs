using System;
using telnorix.proto.msg;
using UnityEngine;

/// <summary>
/// The client's links: to the login server, to the platform server and to the game server (or the
/// in-process one of offline matches). It runs them each frame, keeps the platform link alive with the
/// NetworkProfiler heartbeat and brings it back when it is lost.
/// </summary>
public class NetworkManager
{
    public NetworkConn m_loginConn;
    public NetworkConn m_platConn;
    public NetworkConn m_gameConn;
    public LoginMsgHandler m_loginMsgHandler = new LoginMsgHandler();
    public PlatMsgHandler m_platMsgHandler = new PlatMsgHandler();
    public MsgHandler m_gameMsgHandler = new MsgHandler();
    /// <summary>
    /// The platform link's protocol, as the login reply gives it.
    /// </summary>
    public uint m_platConnType;
    // The game link's protocol, as the match data gives it.
    public uint m_gameConnType;
    public GameState CurrentGameState = GameState.Login;
    /// <summary>
    /// Called when the platform link is lost and every try to bring it back failed.
    /// </summary>
    public Action onPlatLinkLost;

    private bool m_bCanReconn = false;
    private int m_platConnectTries = 1;
    private int m_platTriesLeft = 0;

    public NetworkManager()
    {
        m_gameMsgHandler.m_strId = "gs";
        m_gameMsgHandler.RegisterHandler(MsgID.HeartbeatID, OnGameHeartbeat);
    }

    void OnGameHeartbeat(Pack pack)
    {
        NetworkProfiler.Instance.UpdateTime(NetworkConnType.eGameServer, pack.Deserialize<Heartbeat>());
        Debug.LogFormat("Game heartbeat answered, latency {0} ms", NetworkProfiler.Instance.m_gameAvgLatency);
    }

    public void Update(float fDeltaTime)
    {
        if (m_loginConn != null)
        {
            m_loginConn.Update(fDeltaTime);
        }
        if (m_platConn != null)
        {
            m_platConn.Update(fDeltaTime);
        }
        if (m_gameConn != null)
        {
            m_gameConn.Update(fDeltaTime);
        }
    }

    public void ConnectToLS(string ip, int port)
    {
        CloseLoginConn();
        m_loginConn = new NetworkConn(m_loginMsgHandler, "login", NetworkConnType.eLoginServer, false, new SocketTCP());
        m_loginConn.onNetworkEvent += OnNetworkEvent;
        m_loginConn.Connect(ip, port, 0);
    }

    /// <summary>
    /// tries: how many times a connect is tried, now and each time the link is lost, before
    /// onPlatLinkLost.
    /// </summary>
    public void ConnectToPS(string ip, int port, int tries)
    {
        m_platConnectTries = tries;
        m_platTriesLeft = tries;
        // A link that was lost is made again on the same connection, which then sends again the
        // requests still waiting for replies.
        if (m_platConn == null)
        {
            m_platConn = new NetworkConn(m_platMsgHandler, "platform", NetworkConnType.ePlatformServer, true, new SocketTCP());
            m_platConn.onNetworkEvent += OnNetworkEvent;
        }
        else
        {
            m_platConn.Close();
        }
        m_platConn.Connect(ip, port, 0);
    }

    /// <summary>
    /// Offline matches: the game link goes to the in-process server.
    /// </summary>
    public void ConnectToVGS(string ip, int port)
    {
        if (m_gameConn != null)
        {
            m_gameConn.Close();
        }
        m_gameConn = new VirtualNetworkConnSimple(m_gameMsgHandler);
        m_gameConn.onNetworkEvent += OnNetworkEvent;
        m_gameConn.Connect(ip, port, 0);
    }

    /// <summary>
    /// Online matches: the game link goes over UDP to the match's game (relay) server; conv names the
    /// session.
    /// </summary>
    public void ConnectToGS(string ip, int port, ulong conv)
    {
        CloseGameServerConn();
        m_gameConn = new NetworkConn(m_gameMsgHandler, "game", NetworkConnType.eGameServer, false, new SocketUDP());
        m_gameConn.onNetworkEvent += OnNetworkEvent;
        m_gameConn.Connect(ip, port, conv);
    }

    public void CloseGameServerConn()
    {
        NetworkProfiler.Instance.Stop(NetworkConnType.eGameServer);
        if (m_gameConn != null)
        {
            m_gameConn.Close();
            m_gameConn = null;
        }
    }

    public void CloseLoginConn()
    {
        if (m_loginConn != null)
        {
            m_loginConn.Close();
            m_loginConn = null;
        }
    }

    /// <summary>
    /// Closes the platform link on purpose: it is not brought back until ConnectToPS.
    /// </summary>
    public void ClosePlatConn()
    {
        m_bCanReconn = false;
        NetworkProfiler.Instance.Stop(NetworkConnType.ePlatformServer);
        if (m_platConn != null)
        {
            m_platConn.Close();
            m_platConn = null;
        }
    }

    /// <summary>
    /// True once the platform link was up, until it is closed on purpose: while true a lost link is
    /// brought back and the heartbeat watches it.
    /// </summary>
    public bool CanReconn()
    {
        return m_bCanReconn;
    }

    /// <summary>
    /// Drops every link and the requests waiting for replies, and goes back to the login screen.
    /// </summary>
    public void ReturnToLogin(GameObject go = null)
    {
        Debug.Log("Return to login");
        CloseLoginConn();
        ClosePlatConn();
        CloseGameServerConn();
        SocketTCP.ClearSendPacks();
        CurrentGameState = GameState.Login;
        UIManager.Instance.m_uiWait.StopWait();
        if (UILogin.Instance == null)
        {
            UIManager.Instance.ShowUI("UILogin", 0u, null);
        }
    }

    void OnNetworkEvent(NetworkConn conn, NetworkConn.NetworkEvent evt)
    {
        switch (evt)
        {
            case NetworkConn.NetworkEvent.sendWaitForResponse:
                UIManager.Instance.m_uiWait.ShowWait(true);
                return;
            case NetworkConn.NetworkEvent.sendResponsed:
                UIManager.Instance.m_uiWait.StopWait();
                return;
        }
        if (conn.m_type == NetworkConnType.eLoginServer)
        {
            Singleton<LoginNetwork>.Instance.OnLoginConnEvent(evt);
        }
        else if (conn.m_type == NetworkConnType.ePlatformServer)
        {
            OnPlatConnEvent(conn, evt);
        }
        else if (conn == m_gameConn && evt == NetworkConn.NetworkEvent.connected && MatchMsgCenter.matchDetailData != null)
        {
            // A game link made for a match enters its game server; a real one is watched by the heartbeat.
            if (conn.m_type == NetworkConnType.eGameServer)
            {
                NetworkProfiler.Instance.Start(NetworkConnType.eGameServer);
            }
            MatchMsgCenter.OnGameServerConn(conn.m_type);
        }
    }

    void OnPlatConnEvent(NetworkConn conn, NetworkConn.NetworkEvent evt)
    {
        if (conn != m_platConn)
        {
            return;
        }
        switch (evt)
        {
            case NetworkConn.NetworkEvent.connected:
                Debug.Log("Platform link up");
                // The first link after the login reply ends the login.
                if (!m_bCanReconn)
                {
                    Singleton<LimitLogin>.Instance.OnLoginSuccess();
                    MonoSingleton<UmengManager>.Instance.StartRecordAccout(Singleton<MainPlayer>.Instance.AccountID);
                    GameSystem.Instance.mClient.EnterHall();
                }
                else if (Singleton<PlatNetwork>.Instance.onReconnected != null)
                {
                    Singleton<PlatNetwork>.Instance.onReconnected();
                }
                m_bCanReconn = true;
                m_platTriesLeft = m_platConnectTries;
                UIManager.Instance.m_uiWait.StopWait();
                NetworkProfiler.Instance.Start(NetworkConnType.ePlatformServer);
                break;
            case NetworkConn.NetworkEvent.disconnected:
                NetworkProfiler.Instance.Stop(NetworkConnType.ePlatformServer);
                if (conn.m_bReconnect && CanReconn())
                {
                    Debug.Log("Platform link lost, reconnecting");
                    UIManager.Instance.m_uiWait.ShowWait(true);
                    conn.Reconnect();
                }
                break;
            case NetworkConn.NetworkEvent.connectFailed:
                if (--m_platTriesLeft > 0)
                {
                    Scheduler.Instance.AddTimer(1f, false, RetryPlatConn);
                }
                else
                {
                    Debug.Log("Platform link cannot be brought up");
                    UIManager.Instance.m_uiWait.StopWait();
                    if (onPlatLinkLost != null)
                    {
                        onPlatLinkLost();
                    }
                }
                break;
        }
    }

    void RetryPlatConn()
    {
        if (m_platConn != null)
        {
            m_platConn.Reconnect();
        }
    }
}
