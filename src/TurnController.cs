using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// Drives the match turn by turn: turns from the game server (or the virtual one) are queued as they
/// arrive and each is played as one GameMatch.Update. It keeps the turns for the match result and
/// each checked turn's state for a report of an out-of-sync turn, and saves the match trace.
/// </summary>
public class TurnController : Singleton<TurnController>
{
    public enum PlayMode
    {
        Normal,
        Replay,
        FastReplay,
    }

    public class TurnManager
    {
        // The last turn the server sent.
        public int curServerTurnID;
    }

    public class RoleData
    {
        public int index;
        public IM.Vector3 position;
        public int hori_angle;
        public int state;
    }

    public class BallData
    {
        public uint index;
        public IM.Vector3 position;
    }

    public class TurnCheckData
    {
        public List<RoleData> roleDatas = new List<RoleData>();
        public List<BallData> ballDatas = new List<BallData>();
    }

    public PlayMode playMode = PlayMode.Normal;
    // When set, turns are played as they arrive; otherwise waiting turns are played all at once.
    public bool forceNormalSpeed = true;
    public TurnManager turnManager = new TurnManager();
    public List<FrameInfo> turns = new List<FrameInfo>();
    public GameMatch match { get; private set; }

    // Turns received and not yet played.
    public int pendingCount
    {
        get { return m_pending.Count; }
    }

    Queue<FrameInfo> m_pending = new Queue<FrameInfo>();
    Dictionary<int, TurnCheckData> m_checkData = new Dictionary<int, TurnCheckData>();

    public void Begin(GameMatch match)
    {
        this.match = match;
        turns.Clear();
        m_pending.Clear();
        m_checkData.Clear();
        turnManager.curServerTurnID = 0;
        playMode = PlayMode.Normal;
    }

    public void End()
    {
        match = null;
        m_pending.Clear();
    }

    // A turn from the server.
    public void AddTurn(FrameInfo frame)
    {
        if ((int)frame.frameNum <= turnManager.curServerTurnID)
        {
            return;
        }
        turnManager.curServerTurnID = (int)frame.frameNum;
        turns.Add(frame);
        m_pending.Enqueue(frame);
    }

    public void Update()
    {
        if (match == null || !match.running || match.destroyed)
        {
            return;
        }
        int count = forceNormalSpeed && playMode == PlayMode.Normal ? 1 : m_pending.Count;
        // A late client catches up: more than a few turns waiting are all played now.
        if (m_pending.Count > 3)
        {
            count = m_pending.Count;
        }
        for (int i = 0; i < count && m_pending.Count > 0; ++i)
        {
            PlayTurn(m_pending.Dequeue());
        }
    }

    public void PlayTurn(FrameInfo frame)
    {
        TurnInfo turn = ToTurnInfo(frame);
        match.Update(turn);
        match.tracer.FinishEntryList(turn.turnID);
        if (match.turnCheckInterval > 0 && turn.turnID % match.turnCheckInterval == 0)
        {
            m_checkData[turn.turnID] = _MakeCheckData();
        }
    }

    public static TurnInfo ToTurnInfo(FrameInfo frame)
    {
        TurnInfo turn = new TurnInfo();
        turn.turnID = (int)frame.frameNum;
        foreach (PlayerInput input in frame.inputs)
        {
            turn.inputs.Add(new TurnInfo.Input() { dir = input.dir, cmd = input.cmd });
        }
        foreach (ClientState state in frame.client_states)
        {
            turn.client_states.Add(new TurnInfo.ClientState() { state = state.state, index = state.index });
        }
        return turn;
    }

    TurnCheckData _MakeCheckData()
    {
        TurnCheckData data = new TurnCheckData();
        foreach (Player p in match.playerMgr)
        {
            data.roleDatas.Add(new RoleData()
            {
                index = p.index,
                position = p.position,
                hori_angle = IM.Vector3.FromToAngle(IM.Vector3.forward, p.forward).round,
                state = (int)p.m_StateMachine.m_curState.m_eState,
            });
        }
        foreach (UBasketball ball in match.mCurScene.balls)
        {
            data.ballDatas.Add(new BallData() { index = ball.m_id, position = ball.position });
        }
        return data;
    }

    public TurnCheckData GetTurnCheckData(int turnID)
    {
        TurnCheckData data;
        return m_checkData.TryGetValue(turnID, out data) ? data : null;
    }

    // Writes the match trace (when the match is traced) and says where.
    public string SaveTraceData()
    {
        if (match == null)
        {
            return null;
        }
        string path = match.tracer.Save();
        if (path != null)
        {
            Debug.LogFormat("Match trace saved: {0}", path);
        }
        return path;
    }
}
