using telnorix.proto.msg;
using UnityEngine;

/// <summary>
/// The match side of the client: it registers the match messages, builds the match it is told to play
/// (through GameMatchFactory), feeds it its turns (TurnController) and the player's input, sends the
/// result when the match is over and goes back to the hall once the server has answered.
/// </summary>
public class Client
{
    public enum State
    {
        none,
        loginLoading,
        gameLoading,
        gaming,
    }

    public State curClientState = State.none;
    public GameMatch mCurMatch { get; private set; }
    // The match's view (none for the match modes whose views are not in the build).
    public MatchView mCurMatchView;
    public InputManager mInputManager = new InputManager();
    public bool pause;
    bool m_handlersRegistered;
    bool m_resultSent;
    uint m_sentDir;
    // The music's volume in the hall, kept while the match's view sets the match's own.
    float m_hallMusicVolume;

    public UIManager mUIManager
    {
        get { return UIManager.Instance; }
    }

    // The match messages of the platform link and of the game link (real or virtual).
    public void RegisterHandlers(NetworkManager nm)
    {
        if (m_handlersRegistered)
        {
            return;
        }
        m_handlersRegistered = true;
        nm.m_platMsgHandler.RegisterHandler(MsgID.NotifyGameStartID, MatchMsgCenter.GameStartHandler);
        nm.m_platMsgHandler.RegisterHandler(MsgID.ExitGameRespID, MatchMsgCenter.ExitGameRespHandler);
        MsgHandler game = nm.m_gameMsgHandler;
        game.RegisterHandler(MsgID.EnterGameSrvReqID, MatchMsgCenter.HandleEnterGameSrvReq);
        game.RegisterHandler(MsgID.EnterGameSrvRespID, MatchMsgCenter.OnEnterGameSrv);
        game.RegisterHandler(MsgID.GameBeginReqID, MatchMsgCenter.HandleGameBeginReq);
        game.RegisterHandler(MsgID.GameBeginRespID, MatchMsgCenter.HandleGameBeginResp);
        game.RegisterHandler(MsgID.InstructionReqID, MatchMsgCenter.HandleInstructionReq);
        game.RegisterHandler(MsgID.InstructionBroadcastID, MatchMsgCenter.HandleBroadcast);
        game.RegisterHandler(MsgID.NotifyOutSyncID, MatchMsgCenter.HandleOutSync);
        game.RegisterHandler(MsgID.FrameInfoID, OnFrame);
        game.RegisterHandler(MsgID.FrameReqID, pack => VirtualGameServer.Instance.OnFrameReq(pack.Deserialize<FrameReq>()));
        game.RegisterHandler(MsgID.PlayerInputReqID, pack => VirtualGameServer.Instance.OnPlayerInput(pack.Deserialize<PlayerInputReq>()));
    }

    static void OnFrame(Pack pack)
    {
        Singleton<TurnController>.Instance.AddTurn(pack.Deserialize<FrameInfo>());
    }

    /// <summary>
    /// Builds the match and its view; the view's loading screen begins the match on the game server
    /// once it has loaded (a match with no view begins at once).
    /// </summary>
    public void CreateNewMatch(MatchDetailData data)
    {
        GameMatch match = Singleton<GameMatchFactory>.Instance.CreateMatch(data);
        if (match == null)
        {
            Debug.LogErrorFormat("No match of type {0}", data.match_type);
            return;
        }
        mCurMatch = match;
        MatchMsgCenter.match = match;
        Singleton<TurnController>.Instance.Begin(match);
        Singleton<InputReader>.Instance.Reset();
        m_resultSent = false;
        m_sentDir = 0;
        Debug.LogFormat("Match created: {0} {1}, {2} against {3}", match.matchType, match.leagueType,
            match.m_homeTeam.GetMemberCount(), match.m_awayTeam.GetMemberCount());
        // The match's voice channel, the player's side's own; the match's end leaves it.
        YouMeVoiceMgr voice = Singleton<YouMeVoiceMgr>.Instance;
        string accountId = Singleton<MainPlayer>.Instance.AccountID;
        voice.JoinChannelSingleMode(accountId, voice.GetVoiceRoomId(data.room_id, match.m_homeTeam.InTeam(accountId), data.league_type, data.match_type));
        m_hallMusicVolume = Singleton<AudioManager>.Instance.m_BgmChannel.volume;
        mCurMatchView = Singleton<GameMatchFactory>.Instance.CreateMatchView(match);
        if (mCurMatchView != null)
        {
            mCurMatchView.StartLoading();
            return;
        }
        curClientState = State.gaming;
        GameMsgSender.SendGameBegin();
    }

    public void Update(float deltaTime)
    {
        NetworkManager nm = GameSystem.Instance.mNetworkManager;
        if (nm != null)
        {
            RegisterHandlers(nm);
        }
        mInputManager.Update();
        GameMatch match = mCurMatch;
        if (match != null && match.running && !match.over && nm != null && nm.m_gameConn != null)
        {
            InputReader reader = Singleton<InputReader>.Instance;
            Player mainRole = match.GetMainRole(Singleton<MainPlayer>.Instance.AccountID);
            reader.Update(mInputManager, mainRole);
            uint dir, cmd;
            reader.Take(out dir, out cmd);
            if (dir != m_sentDir || cmd != 0)
            {
                m_sentDir = dir;
                GameMsgSender.SendInput(dir, cmd);
            }
        }
        if (!pause)
        {
            Singleton<TurnController>.Instance.Update();
        }
        Singleton<MatchReplayer>.Instance.Update();
        if (nm != null && nm.m_gameConn is VirtualNetworkConnSimple)
        {
            VirtualGameServer.Instance.Update(deltaTime);
        }
        // The view follows the match once it has loaded.
        if (mCurMatchView != null && curClientState == State.gaming)
        {
            mCurMatchView.Update(deltaTime);
        }
        if (match == null)
        {
            return;
        }
        // The match is over: the result goes out once, and the answer takes the player back.
        MatchStateOver over = match.m_stateMachine != null ? match.m_stateMachine.m_curState as MatchStateOver : null;
        if (over != null && over.endingPlaying && !m_resultSent)
        {
            m_resultSent = true;
            VirtualGameServer.Instance.Stop();
            // The match view's over state sends the result; a match with no view sends it here.
            if (mCurMatchView == null && !MatchMsgCenter.matchResultSent)
            {
                MatchMsgCenter.SendMatchResult();
            }
            MatchMsgCenter.WaitExitGame();
        }
        if (MatchMsgCenter.serverResponsed && OverView() == null)
        {
            BackToHall();
        }
    }

    // The view's over state while it shows the ending; the client goes back to the hall when it is done.
    MatchStateViewOver OverView()
    {
        if (mCurMatchView == null || mCurMatch == null || mCurMatch.m_stateMachine.m_curState.m_eState != MatchState.State.eOver)
        {
            return null;
        }
        return (MatchStateViewOver)mCurMatchView.matchStateView[MatchState.State.eOver];
    }

    public void LateUpdate(float deltaTime)
    {
        if (mCurMatchView != null && curClientState == State.gaming)
        {
            mCurMatchView.LateUpdate(deltaTime);
        }
        // After the frame's coroutines, so the view has shown the result the server sent (and the
        // tutorial its closing line, which moves the over screen on).
        MatchStateViewOver over = OverView();
        GameMatch_Guide1ON1 guide = mCurMatch as GameMatch_Guide1ON1;
        if (MatchMsgCenter.serverResponsed && over != null && over.m_done && (guide == null || !guide.enableGuide || over.m_canMoveNext))
        {
            BackToHall();
        }
    }

    // Signed in: the player is in the game proper, in the hall.
    public void EnterHall()
    {
        SceneManager.Instance.ChangeScene("Hall");
        GameSystem.Instance.mNetworkManager.CurrentGameState = GameState.InGame;
    }

    // Leaves the match: it is destroyed and the hall scene loads.
    public void BackToHall()
    {
        GameMatch match = mCurMatch;
        if (match == null)
        {
            return;
        }
        ExitGameResp resp = MatchMsgCenter.exitGameResp;
        if (resp != null)
        {
            MainPlayer player = Singleton<MainPlayer>.Instance;
            Debug.LogFormat("Result applied: {0} {1}:{2}, ladder score {3}, races {4}, wins {5}", (ErrorID)resp.result,
                resp.home_score, resp.away_score, player.pvpLadderScore, player.pvpLadderInfo.race_times, player.pvpLadderInfo.win_times);
        }
        Singleton<TurnController>.Instance.SaveTraceData();
        Debug.LogFormat("Back to hall, score {0}:{1}", match.m_homeScore, match.m_awayScore);
        Reset();
        SceneManager.Instance.ChangeScene("Hall");
    }

    // No match any more: the game link is closed and the client waits for the next one.
    public void Reset()
    {
        GameMatch match = mCurMatch;
        mCurMatch = null;
        if (mCurMatchView != null)
        {
            mCurMatchView.Destroy();
        }
        mCurMatchView = null;
        VirtualGameServer.Instance.Stop();
        Singleton<TurnController>.Instance.End();
        if (match != null && !match.destroyed)
        {
            match.OnDestroy();
        }
        if (match != null)
        {
            Singleton<AudioManager>.Instance.m_BgmChannel.volume = m_hallMusicVolume;
        }
        MatchMsgCenter.match = null;
        // A match left before its end leaves its voice channel here (the end's view leaves it otherwise).
        if (match != null && !match.over)
        {
            Singleton<YouMeVoiceMgr>.Instance.LeaveChannelAll();
        }
        curClientState = State.none;
        if (GameSystem.Instance.mNetworkManager != null)
        {
            GameSystem.Instance.mNetworkManager.CloseGameServerConn();
        }
    }
}
