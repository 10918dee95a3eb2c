/*
 * Sends heartbeat packets to the platform and game servers from two background threads and raises
 * a disconnect when no reply arrives in time. Start launches a connection's heartbeat thread once
 * and enables its flag, and Stop only clears the flag, so the thread idles instead of ending. Each
 * thread calls the matching Send method about every three seconds, which stamps the send time in
 * that connection's CustomPing. UpdateTime takes each heartbeat reply, sets the game clock, may
 * close the platform link after a long pause, and refreshes latency. Update polls both CustomPing
 * objects for timeouts, and Destroy sets the quit flags that end both loops.
 */
using UnityEngine;
using telnorix.proto.msg;
using System;

// 定时发送心跳包，侦测是否超时
public class NetworkProfiler : Singleton<NetworkProfiler>
{
    [NoToLua]
    public bool m_bPlatHeartBeatFlag = false;                   // 标识剧否开始计数
    [NoToLua]
    public bool m_bGameHeartBeatFlag = false;
    [NoToLua]
    public float m_heartInterval = 3f;                          // 心跳时间间隔
    [NoToLua]
    public bool m_bPlatHeartBeatQuit = false;
    [NoToLua]
    public bool m_bGameHeartBeatQuit = false;
    [NoToLua]
    public static float m_platTimeout = 16f;                    // 超时时间
    [NoToLua]
    public static float m_gameTimeout = 16f;
    private System.Threading.Thread m_platHeartBeatThread = null;
    private System.Threading.Thread m_gameHeartBeatThread = null;
    /// <summary>
    /// Milliseconds of sleep counted since the last platform send; written only by the platform
    /// thread and by Start.
    /// </summary>
    private float m_platHeartBeatTime = 0.0f;
	private float m_gameHeartBeatTime = 0.0f;
    private CustomPing m_plat = new CustomPing();
    private CustomPing m_game = new CustomPing();

    public int m_platAvgLatency
    {
        get
        {
            return this.m_plat.m_avgLatency;
        }
    }

    [NoToLua]
    public int m_gameAvgLatency
    {
        get
        {
            return this.m_game.m_avgLatency;
        }
    }

    /// <summary>
    /// One message object is reused for every send on both threads.
    /// </summary>
    private Heartbeat hearbeatData = new Heartbeat();

    public NetworkProfiler()
    {
    }

    /// <summary>
    /// BeginSend runs before the null check, so the timeout clock still starts when there is no
    /// platform connection.
    /// </summary>
    protected void SendPlatHeartbeat()
    {
        m_plat.BeginSend();
        NetworkManager networkMgr = GameSystem.Instance.mNetworkManager;
        
        // 在这个线程中可能会不存在
        if (networkMgr.m_platConn == null)
        {
            return;
        }

		networkMgr.m_platConn.SendPack(0,hearbeatData, MsgID.HeartbeatID,true);
    }

    protected void SendGameHeartbeat()
    {
        m_game.BeginSend();
        NetworkManager networkMgr = GameSystem.Instance.mNetworkManager;

        // 在这个线程中可能会不存在
        if (networkMgr.m_gameConn == null)
        {
            return;
        }
        networkMgr.m_gameConn.SendPack(0, hearbeatData, MsgID.HeartbeatID,true);
    }

    [NoToLua]
    public void Update()
    {
        NetworkManager network = GameSystem.Instance.mNetworkManager;
        // Nothing is checked while the network manager reports that reconnecting is not allowed.
        if (!network.CanReconn())
            return;

        if (m_plat.CheckTimeOut(m_platTimeout))
        {
            if (network.m_platConn != null)
                network.m_platConn.SetEventState(NetworkConn.NetworkEvent.disconnected, "Heartbeat Timeout");
        }
        else
        {
            if (m_game.CheckTimeOut(m_gameTimeout))
            {
                if (network.m_gameConn != null)
                    network.m_gameConn.SetEventState(NetworkConn.NetworkEvent.disconnected, "Heartbeat Timeout");
            }
        }
    }

    [NoToLua]
    public void Start(NetworkConnType connType)
    {
        if (connType == NetworkConnType.ePlatformServer)
        {   
            Debug.LogFormat("NetworkProfiler.m_plat.Start, {0}",m_plat.started);
            // The thread is created once per connection type; a later Start only re-enables the
            // flag and resets the counter.
            if (this.m_platHeartBeatThread == null)
            {
                this.m_platHeartBeatThread = new System.Threading.Thread(PlatHeartBeat);
                this.m_platHeartBeatThread.Start();
            }
            
            m_bPlatHeartBeatFlag = true;
            m_platHeartBeatTime = 0f;
            
            platSendpackFailCount = 0;
        }
        else if (connType == NetworkConnType.eGameServer)
        {
            Debug.LogFormat("NetworkProfiler.m_game.Start, {0}", m_game.started);
            if (this.m_gameHeartBeatThread == null)
            {
			    this.m_gameHeartBeatThread = new System.Threading.Thread(GameHeartBeat);
			    this.m_gameHeartBeatThread.Start();
            }
            
            m_bGameHeartBeatFlag = true;
			m_gameHeartBeatTime = 0f;
            
            gameSendpackFailCount = 0;
		}
    }

    [NoToLua]
    public void Stop(NetworkConnType connType)
    {
        Debug.LogFormat("NetworkProfiler.Stop, {0}", connType);

        if (connType == NetworkConnType.ePlatformServer)
        {
            // Clearing the ping state turns off CheckTimeOut and Refresh for this connection until
            // the next BeginSend.
            this.m_plat.Stop();
            this.m_bPlatHeartBeatFlag = false;
        }
        else if (connType == NetworkConnType.eGameServer)
        {
            this.m_game.Stop();
            this.m_bGameHeartBeatFlag = false;
        }
    }

    [NoToLua]
    public void PlatHeartBeat()
    {
        // The cast binds to m_heartInterval before the multiply, giving 3000 for the default
        // interval.
        int sleeptime = (int)m_heartInterval * 1000;

        this.m_platHeartBeatTime = 0f;

        while (true)
        {
            if (m_bPlatHeartBeatQuit)
                break;
            if (!this.m_bPlatHeartBeatFlag)
            {
                System.Threading.Thread.Sleep(1000);
                this.m_platHeartBeatTime = 0;
            }
            else
            {
                // The check comes before the increment, so a send happens after 61 sleeps of 50
                // ms, about 3050 ms; the time spent sending is not counted.
                if (this.m_platHeartBeatTime > (float)sleeptime)
                {
                    SendPlatHeartbeat();
                    this.m_platHeartBeatTime = 0;
                }

                this.m_platHeartBeatTime += 50;
                System.Threading.Thread.Sleep(50);
            }
        }
    }

    [NoToLua]
    public void GameHeartBeat()
    {
		int sleeptime = (int)m_heartInterval * 1000;

		this.m_gameHeartBeatTime = 0f;

        while (true)
        {
            if (m_bGameHeartBeatQuit)
                break;
            if (!this.m_bGameHeartBeatFlag)
            {
                System.Threading.Thread.Sleep(1000);
                this.m_gameHeartBeatTime = 0;
            }
            else
            {
                // Here the increment comes before the check, so the send happens on the pass where
                // the counter reaches 3100, after 30 sleeps of 100 ms (about 3000 ms).
                this.m_gameHeartBeatTime += 100f;

                if (this.m_gameHeartBeatTime > (float)sleeptime)
                {
                    SendGameHeartbeat();
                    this.m_gameHeartBeatTime = 0;
                }

                System.Threading.Thread.Sleep(100);
            }
        }
    }

    // 延时统计
    class CustomPing
    {
        private int[] m_lastTimes = new int[5];
        public int m_avgLatency;
        public int m_lastLatency;
        private long m_startSendTime;
        private long m_lastRecivedTime;
        private int m_timeIndex;
        private bool m_started;

        public CustomPing()
        {
        }

        public bool started
        {
            get
            {
                return m_started;
            }
        }


        public void BeginSend()
        {
            // Zero means no reply since creation or Stop, so the timeout window starts at the
            // first send after that.
            if (0 == m_lastRecivedTime)
                m_lastRecivedTime = KcpSharp.Utils.TickSinceStartup64();
            m_startSendTime = KcpSharp.Utils.TickSinceStartup64();
            m_started = true;
        }

        /// <summary>
        /// Only the most recent send is stamped, so a reply to an older packet is measured from the
        /// newer send.
        /// </summary>
        private long EndSend()
        {
            long endTime = KcpSharp.Utils.TickSinceStartup64();
            long deltaTime = endTime - m_startSendTime;
            return deltaTime;
        }

        public void Stop()
        {
            m_lastRecivedTime = 0;
            m_started = false;
        }

        public void Refresh()
        {
            if (!m_started) return;
            long delay = EndSend();
            m_lastLatency = (int)delay;
            // Capped at 999 so one stalled reply cannot push the average past three digits.
            m_lastLatency = Math.Min(m_lastLatency, 999);

            // During an unfinished PVP match, each latency sample goes to NetLog; in any other
            // game state, running NetLog counts are cleared.
            if (GameSystemSateManager.GameState == GameSystemSateManager.GameSystemSate.GAME_STATE_GAME)
            {
                if (GameSystem.Instance.mClient.mCurMatch != null &&
                    GameSystem.Instance.mClient.mCurMatch.m_config.isPVP && !GameSystem.Instance.mClient.mCurMatch.over)
                {
                    NetLog.Instance.isRuning = true;
                    NetLog.Instance.CountSection(m_lastLatency);
                }
            }
            else
            {
                if (NetLog.Instance.isRuning)
                {
                    NetLog.Instance.ClearCount();
                }
            }

            // Refreshing the receive time restarts the window that CheckTimeOut measures.
            m_lastRecivedTime = KcpSharp.Utils.TickSinceStartup64();

            m_lastTimes[m_timeIndex++] = m_lastLatency;
            if (m_timeIndex == m_lastTimes.Length)
                m_timeIndex = 0;
            int sum = 0;
            int count = 0;
            for (int i = 0; i < m_lastTimes.Length; i++)
            {
                long time = m_lastTimes[i];
                // Zero slots are skipped, both unfilled ones and zero-latency samples, so the
                // average covers only positive samples.
                if (time > 0)
                {
                    sum += m_lastTimes[i];
                    count += 1;
                }
            }

            if (count > 0)
            {
                // The average is rounded up; for example, samples 20 and 35 give a sum of 55 over
                // 2, which is 27 remainder 1, so 28.
                if (0 == sum % count)
                    m_avgLatency = sum / count;
                else
                    m_avgLatency = sum / count + 1;
            }
            else
                m_avgLatency = 1;
        }

        public bool CheckTimeOut(float timeOut)
        {
            if (!m_started) return false;
            long currTime = KcpSharp.Utils.TickSinceStartup64();
            long delta = currTime - m_lastRecivedTime;
            // The tick difference is compared with timeOut times 1000, so the default 16 seconds
            // becomes 16000.
            return delta > timeOut * 1000;// 超时时间单位转换
        }
    }
    [NoToLua]
    public uint platSendpackFailCount = 0;                  // 发送失败次数计数
    [NoToLua]
    public uint gameSendpackFailCount = 0;
    /// <summary>
    /// Set when UpdateTime closes the platform link after a long background period, so that
    /// resuming reconnects.
    /// </summary>
    private bool m_stopInBackground = false;
    private long m_resumeTick;
    [NoToLua]
    public void OnApplicationPause(bool pause)
    {
        Debug.LogFormat("NetworkProfiler.OnApplicationPause, pause:{0} stopInBackground:{1}", pause, m_stopInBackground);
        if (!pause)
        {
            m_resumeTick = KcpSharp.Utils.TickSinceStartup64();
        }

        // Reconnection happens only when the app resumes and the platform link was closed by
        // UpdateTime.
        if (!pause && m_stopInBackground)
        {
            m_stopInBackground = false;
            Singleton<PlatNetwork>.Instance.ConnectToPS(photon.loadbalancing.LoadBalancingPeer.ConnectionProtocol.Udp);
        }
    }

    [NoToLua]
    public void UpdateTime(NetworkConnType connType, Heartbeat msg)
    {
        try
        {
            if (connType == NetworkConnType.ePlatformServer)
            {
                GameManager.Instance.PushEvent(GameManagerEvent.MainPlayeronCheckUpdate);
            }

            // One is added to the server time to round it up.
            GameSystem.mTime = (long)msg.server_time + 1; // 向上取整
            // In editor builds the link is never closed; elsewhere, more than 300 server-time
            // units since the pause closes it.
            if (GameSystem.Instance.appPaused && !(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) &&
                GameSystem.mTime - GameSystem.AppPauseTime > 300)
            {// 后台5分钟则关闭连接
                GameSystem.Instance.mNetworkManager.ClosePlatConn();
                // After this Stop, the m_plat.Refresh below returns early because the ping is no
                // longer started.
                this.Stop(NetworkConnType.ePlatformServer);
                m_stopInBackground = true;
            }

            if (connType == NetworkConnType.ePlatformServer)
            {
                m_plat.Refresh();
                // A reply resets the connection's send-failure count.
                platSendpackFailCount = 0;
            }
            else if (connType == NetworkConnType.eGameServer)
            {
                m_game.Refresh();
                gameSendpackFailCount = 0;
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    [NoToLua]
    public override void Destroy()
    {
        // The threads see these flags on their next pass; an idle thread can take up to one second
        // to exit.
        m_bPlatHeartBeatQuit = true;
        m_bGameHeartBeatQuit = true;
    }
}
