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

    private void HeartbeatHandle(Pack pack)
    {
        Heartbeat msg = pack.Deserialize<Heartbeat>();
        NetworkProfiler.Instance.UpdateTime(NetworkConnType.ePlatformServer, msg);
        Debug.LogFormat("Heartbeat answered: server time {0}, latency {1} ms", msg.server_time, NetworkProfiler.Instance.m_platAvgLatency);
    }
}
