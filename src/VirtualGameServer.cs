using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// The game server of an offline match, run inside the client over the virtual link: it lets the
/// client in, begins the match with the match's clocks, and from then sends a turn every TURN_LENGTH
/// seconds carrying the client's latest input (its command only once).
/// </summary>
public class VirtualGameServer : Singleton<VirtualGameServer>
{
    public static float TURN_LENGTH = 0.1f;

    // Scales the server's clock (0 holds its turns back).
    public float timeScale = 1f;

    // While the client is paused (a tutorial's dialog) no turn goes out.
    public static bool paused
    {
        get { return GameSystem.Instance.mClient.pause; }
    }

    List<FrameInfo> m_frames = new List<FrameInfo>();
    bool m_running;
    float m_time;
    uint m_dir;
    uint m_cmd;

    VirtualNetworkConnSimple Conn
    {
        get { return GameSystem.Instance.mNetworkManager.m_gameConn as VirtualNetworkConnSimple; }
    }

    public void OnEnterGameSrv()
    {
        m_running = false;
        m_frames.Clear();
        m_dir = 0;
        m_cmd = 0;
        Conn.ServerSendPack(0, new EnterGameSrvResp(), MsgID.EnterGameSrvRespID);
    }

    public void OnGameBegin(GameBeginReq req)
    {
        GameMatch match = GameSystem.Instance.mClient.mCurMatch;
        GameBeginResp resp = new GameBeginResp();
        if (match != null)
        {
            resp.total_time = (uint)(int)match.m_config.MatchTime;
            resp.round_time = (uint)(int)match.m_gameTime.MAX_COUNT24_TIME;
        }
        Conn.ServerSendPack(0, resp, MsgID.GameBeginRespID);
        m_running = true;
        m_time = 0f;
    }

    public void OnInstructionReq(InstructionReq req)
    {
        InstructionBroadcast broadcast = new InstructionBroadcast();
        broadcast.id = req.id;
        broadcast.char_id = req.char_id;
        Conn.ServerSendPack(0, broadcast, MsgID.InstructionBroadcastID);
    }

    public void OnPlayerInput(PlayerInputReq req)
    {
        m_dir = req.dir;
        if (req.cmd != 0)
        {
            m_cmd = req.cmd;
        }
    }

    // Sends again every turn from the one asked for.
    public void OnFrameReq(FrameReq req)
    {
        for (int i = (int)req.start_frame - 1; i >= 0 && i < m_frames.Count; ++i)
        {
            Conn.ServerSendPack(0, m_frames[i], MsgID.FrameInfoID);
        }
    }

    // A command given in the player's name (a tutorial's button): it goes out with the next turn.
    public void ForceExecCmd(Command cmd)
    {
        m_cmd = (uint)cmd;
    }

    public void Stop()
    {
        m_running = false;
    }

    public void Update(float deltaTime)
    {
        VirtualNetworkConnSimple conn = Conn;
        if (conn == null)
        {
            m_running = false;
            return;
        }
        conn.ServerUpdate();
        if (!m_running || paused)
        {
            return;
        }
        m_time += deltaTime * timeScale;
        while (m_time >= TURN_LENGTH)
        {
            m_time -= TURN_LENGTH;
            FrameInfo frame = new FrameInfo();
            frame.frameNum = (uint)(m_frames.Count + 1);
            frame.inputs.Add(new PlayerInput() { dir = m_dir, cmd = m_cmd });
            m_cmd = 0;
            m_frames.Add(frame);
            conn.ServerSendPack(0, frame, MsgID.FrameInfoID);
        }
    }
}
