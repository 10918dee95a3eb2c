using System.Collections.Generic;
using System.IO;
using telnorix.proto.msg;
using UnityEngine;

/// <summary>
/// One link to a server. The socket reports its events and received bytes from its own threads; they
/// are queued and handled in Update on the main thread: events go to the listeners, packs to the
/// message handler. Outgoing messages are framed as NetPack.
/// </summary>
public class NetworkConn : IClientSocketParent
{
    public enum NetworkEvent
    {
        connected,
        connectFailed,
        disconnected,
        sendWaitForResponse,
        sendResponsed,
    }

    public delegate void Listener(NetworkConn conn, NetworkEvent evt);
    public event Listener onNetworkEvent;

    protected MsgHandler m_handler;
    public NetworkConnType m_type;
    /// <summary>
    /// Whether the link is brought back after it is lost.
    /// </summary>
    public bool m_bReconnect;
    private IClientSocket m_socket;
    private string m_name;
    private string m_ip;
    private int m_port;
    private ulong m_conv;
    private bool m_bLost = false;
    private Pack m_decodingPack = null;
    private Queue<Pack> m_recvPacks = new Queue<Pack>();
    private Queue<NetworkEvent> m_events = new Queue<NetworkEvent>();

    public NetworkConn(MsgHandler handler, string name, NetworkConnType type, bool bReconnect, IClientSocket socket)
    {
        m_handler = handler;
        m_name = name;
        m_type = type;
        m_bReconnect = bReconnect;
        m_socket = socket;
        if (m_socket != null)
        {
            m_socket.parent = this;
        }
    }

    public string name
    {
        get { return m_name; }
    }

    public bool IsConnected()
    {
        return m_socket != null && m_socket.IsConnected();
    }

    public virtual void Connect(string ip, int port, ulong conv)
    {
        m_ip = ip;
        m_port = port;
        m_conv = conv;
        Debug.LogFormat("{0} connecting to {1}:{2}", m_name, ip, port);
        m_socket.Connect(ip, port, conv);
    }

    /// <summary>
    /// Connects again to the last address.
    /// </summary>
    public void Reconnect()
    {
        m_socket.Close();
        Connect(m_ip, m_port, m_conv);
    }

    public virtual void Close()
    {
        if (m_socket != null)
        {
            m_socket.Close();
        }
    }

    public virtual void Update(float fdeltaTime)
    {
        if (m_socket != null)
        {
            m_socket.Update(fdeltaTime);
        }

        while (true)
        {
            NetworkEvent evt;
            lock (m_events)
            {
                if (m_events.Count == 0)
                {
                    break;
                }
                evt = m_events.Dequeue();
            }
            // Requests still waiting when the link came back are sent again.
            if (evt == NetworkEvent.disconnected)
            {
                m_bLost = true;
            }
            else if (evt == NetworkEvent.connected && m_bLost)
            {
                m_bLost = false;
                if (m_socket != null)
                {
                    m_socket.FlushResent();
                }
            }
            NotifyAllListener(evt);
        }

        while (m_recvPacks.Count > 0)
        {
            Pack pack = m_recvPacks.Dequeue();
            if (m_socket != null)
            {
                m_socket.UpdateAck(pack);
            }
            m_handler.HandleMsg(pack);
        }
    }

    /// <summary>
    /// Sends the pack's frame; false when the link is not up.
    /// </summary>
    public virtual bool SendPack(Pack pack)
    {
        CBuffer frame = pack.Assembly();
        m_socket.SendPack(frame.Bytes, frame.Length);
        return m_socket.IsConnected();
    }

    /// <summary>
    /// Sends a message; false when the link is not up. With bWaitResp, a request listed in
    /// MsgCouplingConfig is kept until its reply comes, even when the link is down, so it can be sent
    /// again after a reconnect; the listeners are told to wait.
    /// </summary>
    public bool SendPack<T>(uint type, T msg, MsgID id, bool bWaitResp = true)
    {
        Pack pack = SerializeToPack(type, msg, id);
        if (m_socket == null)
        {
            return SendPack(pack);
        }
        CBuffer frame = pack.Assembly();
        m_socket.SendPack(frame.Bytes, frame.Length);
        if (bWaitResp)
        {
            m_socket.OnSend(new ResendPack((uint)id, frame.Bytes));
        }
        return m_socket.IsConnected();
    }

    /// <summary>
    /// Sends a message whose body Lua encoded; false when the link is not up.
    /// </summary>
    public bool SendMsgFromLua(uint msgID, LuaStringBuffer data)
    {
        return SendPack(new NetPack(msgID, 0, data.Buffer, data.Buffer.Length));
    }

    public Pack SerializeToPack<T>(uint type, T msg, MsgID id)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            ProtoBuf.Serializer.Serialize(ms, msg);
            return new NetPack((uint)id, type, ms.GetBuffer(), (int)ms.Length);
        }
    }

    public void ResendPack(ResendPack pack)
    {
        m_socket.SendPack((byte[])pack.buffer);
    }

    /// <summary>
    /// Queues an event of the link for the next Update; any thread may call it.
    /// </summary>
    public void SetEventState(NetworkEvent evt, string reason)
    {
        Debug.LogFormat("{0}: {1} ({2})", m_name, evt, reason);
        lock (m_events)
        {
            m_events.Enqueue(evt);
        }
    }

    public void NotifyAllListener(NetworkEvent evt)
    {
        if (onNetworkEvent != null)
        {
            onNetworkEvent(this, evt);
        }
    }

    public void AddRecvPacks(Queue<Pack> packs)
    {
        foreach (Pack pack in packs)
        {
            m_recvPacks.Enqueue(pack);
        }
    }

    public void AddRecvPacks(List<Pack> packs)
    {
        foreach (Pack pack in packs)
        {
            m_recvPacks.Enqueue(pack);
        }
    }

    /// <summary>
    /// Cuts the received bytes into whole packs. A frame cut off at the end is kept and finished by
    /// the next call.
    /// </summary>
    public List<Pack> DecodeBuffer(byte[] buffer, int size)
    {
        return NetPack.Decode(ref m_decodingPack, buffer, size);
    }

    public void OnConnected()
    {
        // A new link starts a new byte stream.
        m_decodingPack = null;
        SetEventState(NetworkEvent.connected, "connected");
    }

    public void OnConnectFailed()
    {
        SetEventState(NetworkEvent.connectFailed, "connect failed");
    }

    public void OnDisconnected()
    {
        SetEventState(NetworkEvent.disconnected, "link closed");
    }
}
