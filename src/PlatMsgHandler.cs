using System.Collections.Generic;
using telnorix.proto.msg;
using UnityEngine;

/// <summary>
/// Handles the platform server's messages.
/// </summary>
public class PlatMsgHandler : MsgHandler
{
    public PlatMsgHandler()
    {
        m_strId = "ps";
        RegisterHandler(MsgID.HeartbeatID, HeartbeatHandle);
    }

    // Invitations to a room that came while the player could not be asked; shown one at a time, once
    // he can.
    private readonly Queue<string> m_invitePool = new Queue<string>();

    public bool InvitePoolNotEmpty()
    {
        return m_invitePool.Count > 0;
    }

    public void PopupNextInviteMsg()
    {
        CommonFunction.ShowPopupMsg(m_invitePool.Dequeue());
    }

    private void HeartbeatHandle(Pack pack)
    {
        Heartbeat msg = pack.Deserialize<Heartbeat>();
        NetworkProfiler.Instance.UpdateTime(NetworkConnType.ePlatformServer, msg);
        Debug.LogFormat("Heartbeat answered: server time {0}, latency {1} ms", msg.server_time, NetworkProfiler.Instance.m_platAvgLatency);
    }
}
