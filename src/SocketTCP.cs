/*
 * A TCP client for IClientSocket. Connect opens the socket asynchronously. On success the connect
 * callback marks the link established and starts a read loop. The loop decodes bytes through the
 * parent and queues the packs under a lock, and Update hands them to the parent on the caller's
 * thread while also enforcing the connect timeout. A static list, shared by all instances, tracks
 * sent packets that MsgCouplingConfig says need a reply: OnSend adds them, UpdateAck drops them
 * when a matching response arrives, and FlushResent resends them after a reconnect. The parent
 * must be set before Connect, because the callbacks use it.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using UnityEngine;

public class SocketTCP : IClientSocket
{
    /// <summary>
    /// One receive fills at most this many bytes, so a larger stream reaches DecodeBuffer over
    /// several reads.
    /// </summary>
    private const int m_nBufferSize = 4096;
    private IClientSocketParent m_Parent;
    private State m_state = State.none;
    private Socket m_socket = null;
    private string m_ip;
    private int m_port;
    private float m_connectTime = 0f;
    private byte[] m_buffer = new byte[m_nBufferSize];
    /// <summary>
    /// Filled on the socket's callback thread and drained in Update, so both sides lock on it.
    /// </summary>
    protected Queue<Pack> _recvPacks = new Queue<Pack>();
    /// <summary>
    /// In seconds, compared in _CheckState with the deltaTime summed over Update calls.
    /// </summary>
    private float m_connectTimeOut = 2f; //连接超时时间
    /// <summary>
    /// Static, so the pending list outlives a single socket and is still there for FlushResent
    /// after a new connection.
    /// </summary>
    private static List<ResendPack> m_sendPacks = new List<ResendPack>(); //发包后未收到返回包的网络包列表

    public enum State
    {
        none,
        connecting,
        established,
        closed
    }

    public SocketTCP()
    {

    }

    void IClientSocket.Connect(string host, int port, ulong conv = 0)
    {
        // A repeat Connect while connecting or established is ignored; from none or closed, a new
        // socket is created.
        if (m_state == State.connecting || m_state == State.established)
        {
            return;
        }

        try
        {
            string dest;
            AddressFamily afnet;
            IPV6Helper.getIPType(host, string.Empty + port, out dest, out afnet);

            m_socket = new Socket(afnet, SocketType.Stream, ProtocolType.Tcp);
            m_socket.NoDelay = true;
            m_ip = host;
            m_port = port;
            m_state = State.connecting;
            // The outcome is handled in TCPConnectCallback, not on this thread.
            m_socket.BeginConnect(dest, port, TCPConnectCallback, null);
        }
        catch (Exception ex)
        {
            // Resetting to none lets a later Connect try again.
            m_state = State.none;
            m_Parent.OnConnectFailed();
            Debug.LogFormat("{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    bool IClientSocket.IsConnected()
    {
        return m_state == State.established;
    }

    bool IClientSocket.IsConnecting()
    {
        return m_state == State.connecting;
    }

    void IClientSocket.Update(float deltaTime)
    {
        // The timeout check runs before the established test, so it also applies while still
        // connecting.
        _CheckState(deltaTime);

        if (m_state != State.established)
        {
            return;
        }

        // The parent copies the queue while the lock is held, so the read callback cannot add a
        // pack between the copy and Clear and have it lost.
        lock (_recvPacks)
        {
            if (m_Parent != null)
            {
                m_Parent.AddRecvPacks(_recvPacks);
            }
            _recvPacks.Clear();
        }
    }

    void IClientSocket.Close()
    {
        try
        {
            if (m_socket == null)
            {
                return;
            }
            Debug.Log("do socket close");
            m_socket.Shutdown(SocketShutdown.Both);
            m_socket.Close();
            m_state = State.closed;
        }
        catch (SocketException e)
        {
            Debug.LogWarningFormat("Shutdown socket, {0}", e.Message);
        }
    }

    void IClientSocket.OnSend(ResendPack pack)
    {
        MsgCouplingConfig.Item result;
        // Only message IDs listed in MsgCouplingConfig.mapMsgs are tracked for a response.
        if (GameSystem.Instance.MsgCouplingConfig.mapMsgs.TryGetValue((telnorix.proto.msg.MsgID)pack.msgID, out result) == false)
        {
            return;
        }
        // One entry per msgID: a second send of the same ID while the first is pending is not
        // added and raises no event.
        if (m_sendPacks.Find((ResendPack inPack) => { return pack.msgID == inPack.msgID; }) == null)
        {
            m_sendPacks.Add(pack);
            (m_Parent as NetworkConn).NotifyAllListener(NetworkConn.NetworkEvent.sendWaitForResponse);
        }
    }

    void IClientSocket.FlushResent()
    {
        MsgCouplingConfig.Item result;
        // i advances only past kept entries; RemoveAt shifts the next entry into slot i. For [A
        // resend, B not, C resend], A is resent, B is removed, and C moves to slot 1 and is
        // resent.
        for (int i = 0; i < m_sendPacks.Count; )
        {
            ResendPack pack = m_sendPacks[i];
            if (GameSystem.Instance.MsgCouplingConfig.mapMsgs.TryGetValue((telnorix.proto.msg.MsgID)pack.msgID, out result) == false)
            {
                continue;
            }
            if (result.resendOnReconn)
            {
                (m_Parent as NetworkConn).ResendPack(pack);
                Debug.LogFormat("Resend pack:{0}", (telnorix.proto.msg.MsgID)pack.msgID);
                ++i;
            }
            else
            {
                m_sendPacks.RemoveAt(i);
            }
        }
    }

    void IClientSocket.UpdateAck(Pack respPack)
    {
        MsgCouplingConfig.Item result;
        bool bRet = false;
        // One response can clear several pending packs, namely each one whose configured responses
        // include its ID.
        for (int i = 0; i < m_sendPacks.Count; )
        {
            ResendPack pack = m_sendPacks[i];
            if (GameSystem.Instance.MsgCouplingConfig.mapMsgs.TryGetValue((telnorix.proto.msg.MsgID)pack.msgID, out result) == false)
            {
                ++i;
                continue;
            }
            if (result.responses.Contains((telnorix.proto.msg.MsgID)respPack.MessageID))
            {
                // i is not advanced, because the following entry has moved into slot i.
                m_sendPacks.Remove(pack);
                bRet = true;
            }
            else
            {
                ++i;
            }
        }
        // sendResponsed fires only when this response removed something and nothing is left
        // pending.
        if (bRet && m_sendPacks.Count == 0)
        {
            (m_Parent as NetworkConn).NotifyAllListener(NetworkConn.NetworkEvent.sendResponsed);
        }
    }

    void IClientSocket.SendPack(byte[] bytes, int size = 0)
    {
        // A size of 0 means send the whole array.
        if (size == 0)
        {
            size = bytes.Length;
        }
        // Packs sent while not established are dropped without an error.
        if (m_socket == null || m_state != State.established)
        {
            return;
        }
        try
        {
            m_socket.BeginSend(bytes, 0, size, SocketFlags.None, new AsyncCallback(TCPSendCallBack), null);
        }
        catch (Exception ex)
        {
            // Only the first failure while established reports a disconnect to the parent.
            if (m_state == State.established)
            {
                m_state = State.closed;
                Debug.Log("reliableudp2");
                m_Parent.OnDisconnected();
            }
            Debug.LogWarningFormat("Socket Exception={0} \r\n {1}", m_Parent.name, ex.ToString());
        }
    }

    public IClientSocketParent parent
    {
        set { m_Parent = value; }
    }

    public static void ClearSendPacks()
    {
        m_sendPacks.Clear();
    }

    public static void RemoveCache(ResendPack pack)
    {
        if (m_sendPacks.Contains(pack))
        {
            m_sendPacks.Remove(pack);
        }
    }

    public static bool ContainsPack(ResendPack pack)
    {
        return m_sendPacks.Contains(pack);
    }

    public static bool ContainsPack(uint msgId, object buffer)
    {
        for (int i = 0; i < m_sendPacks.Count; ++i)
        {
            ResendPack pack = m_sendPacks[i];
            if (pack.msgID == msgId && pack.buffer == buffer)
            {
                return true;
            }
        }
        return false;
    }

    void TCPConnectCallback(IAsyncResult ar)
    {
        try
        {
            // A failed EndConnect is only logged; socket.Connected below decides the outcome.
            m_socket.EndConnect(ar);
        }
        catch (SocketException ex)
        {
            Debug.LogWarningFormat("Connect failed={0} \r\n {1}", m_Parent.name, ex.SocketErrorCode);
        }
        if (m_socket.Connected)
        {
            m_state = State.established;
            m_Parent.OnConnected();
            // The read loop starts only after a successful connect.
            AsyncRead();
        }
        else
        {
            m_state = State.none;
            m_Parent.OnConnectFailed();
        }
    }

    private void _CheckState(float deltaTime)
    {
        if (m_state == State.connecting)
        {
            // Example: with the 2 s timeout and 0.0167 s frames, the connect fails on about the
            // 120th Update.
            m_connectTime += deltaTime;
            if (m_connectTime > m_connectTimeOut)
            {
                m_connectTime = 0f;
                m_Parent.OnConnectFailed();
                m_state = State.none;
            }
        }

    }

    private void _CheckAlive()
    {

    }

    public ResendPack GetLastResendPack()
    {
        // Add appends, so the last entry is the most recently tracked pack; null when none is
        // pending.
        int count = m_sendPacks.Count;
        if (count == 0)
        {
            return null;
        }
        return m_sendPacks[count - 1];
    }

    #region 网络回调处理
    private void TCPReadCallBack(IAsyncResult ar)
    {
        try
        {
            int nBytesRead = m_socket.EndReceive(ar);
            // EndReceive returns 0 when the peer closes the connection, which takes the else
            // branch.
            if (nBytesRead > 0)
            {
                // Only nBytesRead bytes are valid, and one read may yield several packs or none.
                List<Pack> packs = m_Parent.DecodeBuffer(m_buffer, nBytesRead);
                lock (_recvPacks)
                {
                    for (int i = 0; i < packs.Count; i++)
                    {
                        _recvPacks.Enqueue(packs[i]);
                    }
                }
                Array.Clear(m_buffer, 0, m_nBufferSize);
                // The next receive starts only after this buffer has been decoded, so one buffer
                // serves every read.
                AsyncRead();
            }
            else
            {
                m_state = State.closed;
				m_Parent.OnDisconnected();
            }
        }
        catch (SocketException ex)
        {
            Debug.LogWarningFormat("Socket Exception={0} \r\n {1}", m_Parent.name, ex.ErrorCode);
        }
        finally { }
    }

    //数据接收处理
    private void AsyncRead()
    {
        try
        {
            if (m_socket != null)
            {
                m_socket.BeginReceive(m_buffer, 0, m_nBufferSize, SocketFlags.None, TCPReadCallBack, this);
            }
        }
        catch (Exception ex)
        {
            Debug.LogErrorFormat("Network IO problem {0}", ex.ToString());
        }
    }

    private void TCPSendCallBack(IAsyncResult ar)
    {
        try
        {
            int result = m_socket.EndSend(ar);
            // A send that completes with no bytes written is treated as a disconnect.
            if (result < 1)
            {
                m_state = State.closed;
				m_Parent.OnDisconnected();
            }
        }
        catch (Exception ex)
        {
            Debug.LogWarningFormat("Socket Exception={0} \r\n {1}", m_Parent.name, ex.ToString());
        }
    }
    #endregion
}
