using telnorix.proto.msg;

/// <summary>
/// The client's requests on the game link: enter the game server, begin the match, ask for turns and
/// send the player's input.
/// </summary>
public static class GameMsgSender
{
    static NetworkConn GameConn
    {
        get { return GameSystem.Instance.mNetworkManager.m_gameConn; }
    }

    public static void SendEnterGameSrv(string sessionId)
    {
        EnterGameSrvReq req = new EnterGameSrvReq();
        req.session_id = sessionId;
        GameConn.SendPack(0, req, MsgID.EnterGameSrvReqID, false);
    }

    public static void SendGameBegin()
    {
        GameConn.SendPack(0, new GameBeginReq(), MsgID.GameBeginReqID, false);
    }

    // Asks for the turns from 'startFrame' on (a rejoined match catching up).
    public static void SendFrameReq(int startFrame)
    {
        FrameReq req = new FrameReq();
        req.start_frame = (uint)startFrame;
        GameConn.SendPack(0, req, MsgID.FrameReqID, false);
    }

    // A match message (MatchMsg id) said by the player, for those recvType names.
    public static void SendGameShortMsg(Player player, uint msgId, uint recvType)
    {
        InstructionReq req = new InstructionReq();
        req.id = msgId;
        req.char_id = (uint)player.index;
        req.recv_type = recvType;
        GameConn.SendPack(0, req, MsgID.InstructionReqID, false);
    }

    // The player's loading progress (percent) in a PvP match, which the platform passes on to the others.
    public static void SendPVPLoadProgress(uint progress)
    {
        PVPLoadProgressBroadcast msg = new PVPLoadProgressBroadcast();
        msg.acc_id = Singleton<MainPlayer>.Instance.AccountID;
        msg.progress = progress;
        GameSystem.Instance.mNetworkManager.m_platConn.SendPack(0, msg, MsgID.PVPLoadProgressBroadcastID, false);
    }

    public static void SendInput(uint dir, uint cmd)
    {
        PlayerInputReq req = new PlayerInputReq();
        req.dir = dir;
        req.cmd = cmd;
        GameConn.SendPack(0, req, MsgID.PlayerInputReqID, false);
    }
}
