using System;
using System.Collections.Generic;
using System.Net;
using KcpSharp;
using UnityEngine;

/// <summary>
/// The game link of online matches: one KcpSharp session over UDP to the game (relay) server, named by
/// the conv the match gives (the server may fill in its low 32 bits). The session runs in Update on the
/// main thread: messages go out on its KCP channel and are read from both channels. Sends from other
/// threads (the heartbeat) wait for the next Update. The link resends what is lost by itself and is
/// not made again, so no request is kept for a reconnect.
/// </summary>
public class SocketUDP : IClientSocket
{
    IClientSocketParent m_Parent;
    DgramSocket m_socket;
    SessionManager m_manager;
    Session m_session;
    Queue<byte[]> m_sendQueue = new Queue<byte[]>();
    Queue<Pack> m_recvPacks = new Queue<Pack>();

    public IClientSocketParent parent
    {
        set { m_Parent = value; }
    }

    public void Connect(string host, int port, ulong conv = 0)
    {
        Close();
        IPAddress address;
        if (!IPAddress.TryParse(host, out address))
        {
            Debug.LogWarningFormat("{0}: no address in \"{1}\"", m_Parent.name, host);
            m_Parent.OnConnectFailed();
            return;
        }
        m_socket = new ThreadDgramSocketEx();
        m_manager = new SessionManager();
        m_manager.Attach(m_socket);
        m_session = m_manager.CreateSession(m_socket, new IPEndPoint(address, port), conv);
        m_session.EventConnectFinished += OnConnectFinished;
        m_session.EventDisconnected += OnDisconnected;
        m_session.EventPacketReceived += s => Decode(s, s.Receive());
        m_session.EventPacketReceivedRcp += s => Decode(s, s.Receive(true));
    }

    public bool IsConnected()
    {
        return m_session != null && m_session.IsEstablished;
    }

    public bool IsConnecting()
    {
        return m_session != null && m_session.IsConnecting;
    }

    public void Update(float deltaTime)
    {
        SessionManager manager = m_manager;
        if (manager == null)
        {
            return;
        }
        lock (m_sendQueue)
        {
            while (m_sendQueue.Count > 0 && m_session != null && !m_session.IsClosed)
            {
                m_session.Send(new ArraySegment<byte>(m_sendQueue.Dequeue()));
            }
        }
        manager.Update();
        if (m_recvPacks.Count > 0)
        {
            m_Parent.AddRecvPacks(m_recvPacks);
            m_recvPacks.Clear();
        }
    }

    public void Close()
    {
        // Events of a session closed on purpose are not reported.
        Session session = m_session;
        m_session = null;
        if (session != null)
        {
            session.Close();
        }
        if (m_socket != null)
        {
            m_socket.Close();
            m_socket = null;
        }
        m_manager = null;
        lock (m_sendQueue)
        {
            m_sendQueue.Clear();
        }
    }

    public void OnSend(ResendPack pack)
    {
    }

    public void FlushResent()
    {
    }

    public void UpdateAck(Pack respPack)
    {
    }

    public void SendPack(byte[] bytes, int size = 0)
    {
        // size 0 means the whole array.
        if (size == 0)
        {
            size = bytes.Length;
        }
        byte[] copy = new byte[size];
        Buffer.BlockCopy(bytes, 0, copy, 0, size);
        lock (m_sendQueue)
        {
            m_sendQueue.Enqueue(copy);
        }
    }

    // The first datagram of the server ends the connect; none within the session's connect timeout fails it.
    void OnConnectFinished(Session session)
    {
        if (session != m_session)
        {
            return;
        }
        if (session.IsEstablished)
        {
            Debug.LogFormat("{0}: udp session {1:x} up", m_Parent.name, session.Conv);
            m_Parent.OnConnected();
        }
        else
        {
            Close();
            m_Parent.OnConnectFailed();
        }
    }

    // The server closed the session, or stayed silent past the session's heartbeat timeout.
    void OnDisconnected(Session session)
    {
        if (session != m_session)
        {
            return;
        }
        m_Parent.OnDisconnected();
    }

    // Each message holds whole frames.
    void Decode(Session session, ArraySegment<byte> seg)
    {
        if (session != m_session || seg.Count == 0)
        {
            return;
        }
        foreach (Pack pack in m_Parent.DecodeBuffer(seg.Array, seg.Count))
        {
            m_recvPacks.Enqueue(pack);
        }
    }
}
