/*
 * Acts as an in-process server in place of a socket. Client SendPack queues packs for
 * ServerUpdate, which passes them to m_handler. The server side replies through ServerSendPack,
 * which serializes into a second queue, and Update hands that queue to AddRecvPacks before
 * base.Update.
 */
using System.Collections.Generic;

public class VirtualNetworkConnSimple : NetworkConn
{
    List<Pack> _serverMsgQ = new List<Pack>();
    List<Pack> _sendMsgQ = new List<Pack>();
    List<Pack> _ServerMsgCache = new List<Pack>();

    public VirtualNetworkConnSimple(MsgHandler msgHandler)
        : base(msgHandler, "simple virtual", NetworkConnType.eVirtualServer, false, null)
    {

    }

    public override void Connect(string ip, int port, ulong conv)
    {
        // No socket exists; the connected event is raised at once.
        SetEventState(NetworkEvent.connected, "Virtual Connect");
    }

    public override void Close()
    {
    }

    public override void Update(float fdeltaTime)
    {
        lock (_sendMsgQ)
        {
            // Replies queued since the last call are handed over before base.Update runs.
            AddRecvPacks(_sendMsgQ);
            _sendMsgQ.Clear();
        }
        base.Update(fdeltaTime);
    }

    public void ServerUpdate()
    {
        // The queue is copied under the lock and handled outside it, so a pack sent from a handler
        // lands in _serverMsgQ and waits for the next ServerUpdate.
        _ServerMsgCache.Clear();
        lock (_serverMsgQ)
        {
            if (_serverMsgQ.Count > 0)
            {
                _ServerMsgCache.AddRange(_serverMsgQ);
                _serverMsgQ.Clear();
            }
        }
        foreach (var iter in _ServerMsgCache)
        {
            m_handler.HandleMsg(iter);
        }
    }

    public override bool SendPack(Pack pack)
    {
        lock (_serverMsgQ)
        {
            _serverMsgQ.Add(pack);
        }
        // Always true, because queuing cannot fail.
        return true;
    }

    public void ServerSendPack<T>(uint type, T content, telnorix.proto.msg.MsgID msg_id) where T : ProtoBuf.IExtensible
    {
        Pack pack = SerializeToPack(type, content, msg_id);
        ServerSendPack(pack);
    }

    private void ServerSendPack(Pack pack)
    {
        lock (_sendMsgQ)
        {
            _sendMsgQ.Add(pack);
        }
    }
}
