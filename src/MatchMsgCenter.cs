/*
 * Routes match-related network packets for the client and keeps the per-match state they share in
 * static fields. Packets that arrive before the client is ready are queued by AddProcessPack. A
 * coroutine drains them once the in-game network state, scene load and match load have all
 * settled, sending each one to Lua or to a handler here. A start notice stores matchDetailData and
 * connects to the remote or virtual game server; the enter request sent on connection brings a
 * response that leads to EnterMatch, which creates, resumes or begins the match. At the end,
 * SendMatchResult or OptionExitMatch sends an exit request, and ExitGameRespHandler applies the
 * reply through ProcessGameResult, while two five-second real-time watchdogs show an offline popup
 * if an expected server message never comes.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using System.IO;
using ProtoBuf;
using telnorix.proto.msg;
using FogsGame;
using LuaInterface;
using UnityEngine.SceneManagement;
using MatchType = telnorix.proto.msg.MatchType;

public static class MatchMsgCenter
{
    /// <summary>
    /// Coroutine wait that counts unscaled frame time, so it still runs out while Time.timeScale is
    /// zero, where WaitForSeconds would stall.
    /// </summary>
    private class WaitRealTime : IEnumerator // used only for run-time https://answers.unity.com/questions/1347808/waitforseconds-with-real-time.html
    {
        /// <summary>
        /// Target duration and seconds counted so far; the instance is single-use because Reset
        /// does nothing and the count is never cleared.
        /// </summary>
        float _seconds, _accumTime;
        public WaitRealTime(float seconds)
        {
            _seconds = seconds;
            _accumTime = 0;
        }

        public object Current { get { return null; } }

        /// <summary>
        /// The coroutine scheduler calls this once per frame and keeps the caller suspended while
        /// it returns true. For example, with a 5 second target at a steady 0.02 s per frame, the
        /// wait ends after roughly 250 frames.
        /// </summary>
        public bool MoveNext()
        {
            _accumTime += Time.unscaledDeltaTime;
            return _accumTime < _seconds;
        }
        public void Reset() { }
    }


    /// <summary>
    /// Backing field for match; SendMatchResult and SendExitGameReq read it directly, so they skip
    /// the reset logic of the setter.
    /// </summary>
    static GameMatch _match;

    /// <summary>
    /// Assigning any match, including null, clears the previous exit response, its pack, the sent
    /// and responded flags, the cached request and scoreDelta, so results from one match never
    /// carry into the next. Only a null assignment also drops matchDetailData.
    /// </summary>
    public static GameMatch match
    {
        get
        {
            return _match;
        }
        set
        {
            _match = value;
            exitGameResp = null;
            exitGameRespPack = null;
            matchResultSent = false;
            serverResponsed = false;
            cachedExitGameReq = null;
            scoreDelta = 0;

            if (value == null)
            {
                matchDetailData = null;
            }
        }
    }

    /// <summary>
    /// Raw exit response kept by ProcessGameResult, so ShowGameResult can deserialize it again and
    /// hand its body buffer to Lua.
    /// </summary>
    static Pack exitGameRespPack = null;
    /// <summary>
    /// Score change computed by ProcessGameResult for regular and challenge leagues and shown on
    /// the result screen; it stays 0 for other league types.
    /// </summary>
    static int scoreDelta;

    public static ExitGameReq cachedExitGameReq { get; private set; }

    public static MatchFrameData cachedFrameData { get; private set; }

    public static SecurityEndGame cachedSecuriyEndGame { get; private set; }

    public static ExitGameResp exitGameResp { get; private set; }

    /// <summary>
    /// Set by SendMatchResult after the final exit request goes out; cleared whenever match is
    /// assigned.
    /// </summary>
    public static bool matchResultSent { get; private set; }
    /// <summary>
    /// Set as soon as any ExitGameResp arrives; CoWaitExitGame and OnEnterPlat read it to tell
    /// whether the server has already answered.
    /// </summary>
    public static bool serverResponsed { get; private set; }


    /// <summary>
    /// Handle of the queue-drain or join coroutine; GameStartHandler stops it, and so does an exit
    /// response that finds no local match.
    /// </summary>
    static Coroutine coJoinGame;
    /// <summary>
    /// Held while a start-notice watchdog runs, so OnEnterPlat can stop the old one before starting
    /// another.
    /// </summary>
    static Coroutine coWaitGameStart;
    /// <summary>
    /// Non-null only while the exit watchdog runs; WaitExitGame uses it to allow a single instance.
    /// </summary>
    static Coroutine coWaitExitGame;
    /// <summary>
    /// Packs received before the client can handle them; they are processed strictly in arrival
    /// order.
    /// </summary>
    public static Queue<Pack> processQueue = new Queue<Pack>();
    static bool _isInProcess = false;

    /// <summary>
    /// Start data from the last NotifyGameStart, read by OnGameServerConn and EnterMatch.
    /// OnEnterPlat sets it to null so WaitGameStart can tell whether a fresh start notice has
    /// arrived.
    /// </summary>
    public static MatchDetailData matchDetailData;

    /// <summary>
    /// 添加到处理队列
    /// </summary>
    public static void AddProcessPack(Pack pack)
    {
        // Only a pack added to an empty queue starts the drain coroutine, and later packs join
        // that queue. Once the queue has been drained or cleared, the next pack starts a new
        // coroutine.
        if (processQueue.Count == 0)
        {
            coJoinGame = GameSystem.Instance.mEngineFramework.StartCoroutine(ContinueProcess());
        }
        Debug.LogFormat("=====AddProcessPack->the pack messageID:{0},current ProcessQueue Count:{1}", pack.MessageID.ToString(), processQueue.Count);
        processQueue.Enqueue(pack);
    }
    /// <summary>
    /// 比赛开始前排队一些协议
    /// </summary>
    /// <returns></returns>
    static IEnumerator ContinueProcess()
    {
        //延迟一帧执行,因为ConnectToVGS调用后,GameSystem 会等一帧执行NetEngineEvent  
        while (GameSystem.Instance.mNetworkManager.CurrentGameState != GameState.InGame)
        {
            yield return null;
        }
        yield return new WaitForEndOfFrame();

        // These waits are checked again each frame, and no pack is handled while a scene or the
        // match is still loading.
        while (LoadSceneState.Loading == SceneManager.Instance.CurrentSceneState)
        {
            yield return null;
        }

        while (GameSystem.Instance.mClient.curClientState == Client.State.gameLoading)
        {
            yield return null;
        }


        // All waiting packs are handled in a single frame. Handlers that clear the queue (room
        // destroy, match over, game start, exit response) end this loop at once, so any packs
        // queued behind them are dropped.
        while (processQueue.Count > 0)
        {
            HandleProcessPack(processQueue.Dequeue());
            Debug.LogFormat("====Left Process Pack Count:{0}====", processQueue.Count);
        }
    }

    /// <summary>
    /// Five message kinds go to Lua functions with the body buffer, the start and exit notices go
    /// to handlers in this class, and any other ID is ignored.
    /// </summary>
    static void HandleProcessPack(Pack pack)
    {
        // The Lua buffer is built for every pack, including the two kinds handled in C#.
        object[] package = new object[] { pack.BodyBuffer.GetLuaBuffer() };
        if (pack.MessageID == (uint)MsgID.MatchInfoID)
        {
            LuaScriptMgr.Instance.CallLuaFunction("GameProcessUtil.HandleMatchInfo", package);
        }
        else if (pack.MessageID == (uint)MsgID.SelectFightRoleID)
        {
            LuaScriptMgr.Instance.CallLuaFunction("GameProcessUtil.SelectFightRoleHandle", package);
        }
        else if (pack.MessageID == (uint)MsgID.NotifyEntryPrepareRespID)
        {
            LuaScriptMgr.Instance.CallLuaFunction("GameProcessUtil.HandleNotifyEntryPrepareResp", package);
        }
        else if (pack.MessageID == (uint)MsgID.NotifyDestroyRoomID)
        {
            LuaScriptMgr.Instance.CallLuaFunction("RoomByTypeCtrl.DestroyRoomHander", package);
            processQueue.Clear();
        }
        else if (pack.MessageID == (uint)MsgID.QualifyingGameOverID)
        {
            LuaScriptMgr.Instance.CallLuaFunction("GameProcessUtil.OnMatchOver", package);
            processQueue.Clear();
        }
        else if (pack.MessageID == (int)MsgID.NotifyGameStartID)
        {
            GameStartHandler(pack);
        }
        else if (pack.MessageID == (int)MsgID.ExitGameRespID)
        {
            ExitGameRespHandler(pack);
            processQueue.Clear();
        }
    }


    /// <summary>
    /// Handles the start notice: stops the drain, records the start data, and then either asks to
    /// end the match, sends the result of a match that is already over, or connects to a game
    /// server.
    /// </summary>
    public static void GameStartHandler(Pack pack)
    {
        Debug.Log("1927  GameStartHandler");
        // Clearing the queue and stopping coJoinGame throws away any packs that were still waiting
        // behind the start notice.
        processQueue.Clear();
        if (coJoinGame != null)
        {
            GameSystem.Instance.mEngineFramework.StopCoroutine(coJoinGame);
        }

        NotifyGameStart result = pack.Deserialize<NotifyGameStart>();
        matchDetailData = result.match_data;

        GameSystem.Instance.mNetworkManager.m_gameConnType = result.match_data.game_protocol;

        GameMatch curMatch = GameSystem.Instance.mClient.mCurMatch;

        // An isPvP of 0 means a match run by VirtualGameServer. update_interval is in
        // milliseconds, so 66 becomes a turn length of 0.066 s.
        if (result.match_data.isPvP == 0)
        {
            VirtualGameServer.TURN_LENGTH = result.match_data.update_interval / 1000.0f;
            // A rejoin notice with no local match to resume makes the client ask the platform to
            // end the game, and nothing is connected.
            if (result.rejoin == 1 && curMatch == null)
            {
                ExitGameReq eReq = new ExitGameReq();
                eReq.exit_type = ExitMatchType.EMT_END;
                if (GameSystem.Instance.mNetworkManager.m_platConn != null)
                {
                    GameSystem.Instance.mNetworkManager.m_platConn.SendPack<ExitGameReq>(0, eReq, MsgID.ExitGameReqID);
                }
                return;
            }
        }

        // If the local match has already finished, its result is sent instead of reconnecting.
        if (curMatch != null && curMatch.over)
        {
            SendMatchResult();
            return;
        }

        // Marks the rejoin so EnterMatch takes its rejoin branches.
        if (result.rejoin == 1)
        {
            Singleton<MainPlayer>.Instance.inPvpJoining = true;
        }

        //长连接
        Debug.LogFormat("ConnectGameServer ip:{0} port:{1}", matchDetailData.game_ip, matchDetailData.game_port);

        GameManager.Instance.gameServerId = matchDetailData.relay_id;

        GameManager.Instance.setSecretKey(matchDetailData.secret_key);
        UInt64 id = matchDetailData.relay_id;
        // The relay id moves into the upper 32 bits, leaving the lower 32 bits zero: relay_id 3
        // gives 3 << 32 = 12884901888. Any bits above the lowest 32 of relay_id shift out.
        UInt64 conv = id << 32;
        // matchDetailData is the same object as result.match_data, stored above.
        ConnectGameServer(matchDetailData.isPvP == 1, matchDetailData.game_ip, (int)matchDetailData.game_port,conv);
    }

    /// <summary>
    /// Waits until no scene is loading and the active scene is Hall, then one more frame, then
    /// shows the wait UI before creating the match and starting its replay.
    /// </summary>
    static IEnumerator ContinueJoinGame(MatchDetailData data)
    {
        while (true)
        {
            while (LoadSceneState.Loading == SceneManager.Instance.CurrentSceneState)
            {
                yield return null;
            }

            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Hall")
            {
                yield return null;
            }
            else
            {
                break;
            }
        }
        yield return null;

        // Setting gameLoading also holds back ContinueProcess and ShowOffLine, and stops
        // EnterMatch from sending a begin request, until the state changes again.
        GameSystem.Instance.mClient.curClientState = Client.State.gameLoading;
        UIManager.Instance.m_uiWait.ShowWait(true);
        // WaitForSeconds counts scaled time, unlike the WaitRealTime watchdogs, so this pause
        // lengthens if the time scale is lowered.
        yield return new WaitForSeconds(3);

        UIManager.Instance.m_uiWait.StopWait();
        try
        {
            GameSystem.Instance.mClient.CreateNewMatch(data);
            Singleton<MatchReplayer>.Instance.Initialize(GameSystem.Instance.mClient.mCurMatch);
            Singleton<MatchReplayer>.Instance.OnReplayBegin();
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            GameSystem.Instance.mClient.curClientState = Client.State.none;
            GameSystem.Instance.mNetworkManager.ReturnToLogin();
        }
    }

    /// <summary>
    /// Non-PvP connects to the virtual server with no address; PvP connects to the given address
    /// and port with conv, which GameStartHandler derives from the relay id.
    /// </summary>
    public static void ConnectGameServer(bool isPVP, string ip, int port,ulong conv)
    {
        if (!isPVP)
        {
            GameSystem.Instance.mNetworkManager.ConnectToVGS(string.Empty, 1);
        }
        else
        {
            // An empty address is only logged, and the connect call still goes ahead.
            if (string.IsNullOrEmpty(ip))
            {
                Debug.LogErrorFormat("try to connect PVP game,but Ip-Address is emptry,check it Please");
            }
            GameSystem.Instance.mNetworkManager.ConnectToGS(ip, port, conv);
        }
    }

    /// <summary>
    /// Only game-server and virtual-server connections send the enter request. It uses the session
    /// id from matchDetailData, so a start notice must already have been handled.
    /// </summary>
    public static void OnGameServerConn(NetworkConnType type)
    {
        if (type == NetworkConnType.eGameServer || type == NetworkConnType.eVirtualServer)
        {
            Debug.Log("OnGameServerConn " + GameManager.Instance.gameServerId);
            GameMsgSender.SendEnterGameSrv(matchDetailData.session_id);
            GSDKStart(matchDetailData.match_type, matchDetailData.league_type, matchDetailData.game_ip, matchDetailData.game_port.ToString());
        }
    }

    /// <summary>
    /// When the platform connection is entered while a local match still exists, starts a watchdog
    /// that waits for a fresh start notice.
    /// </summary>
    public static void OnEnterPlat()
    {
        GameMatch curMatch = GameSystem.Instance.mClient.mCurMatch;
        if (curMatch != null)
        {
            // 以前有比赛,一定要重新进入比赛.否则不在比赛的话,可能没有预选赛的数据.
            // ps: 因为重连的时候,虽然帧同步发送EnterGameSrvReq,会有2个相关协议.但因为是异步无序的.
            if (curMatch.m_config.isPVP || (curMatch.leagueType != LeagueType.LT_CAREER && curMatch.leagueType != LeagueType.LT_PRACTISE && !serverResponsed))
            {
                Debug.LogFormat("Wait NotifyGameStart, LeagueType:{0}", curMatch.leagueType);

                // Stopping the earlier watchdog keeps a single five-second window, which restarts
                // on each platform entry.
                if (coWaitGameStart != null)
                {
                    Debug.Log("Stop last coroutine for waiting game start.");
                    MonoSingleton<EngineFramework>.Instance.StopCoroutine(coWaitGameStart);
                }

                // Clearing the start data lets WaitGameStart see whether GameStartHandler filled
                // it in again during the window.
                matchDetailData = null;
                coWaitGameStart = MonoSingleton<EngineFramework>.Instance.StartCoroutine(WaitGameStart());
            }
        }
    }
    /// <summary>
    /// After five unscaled seconds, a match that still has no start data gets the offline popup,
    /// whose button returns to login.
    /// </summary>
    static IEnumerator WaitGameStart()
    {
        yield return new WaitRealTime(5f);

        var match = GameSystem.Instance.mClient.mCurMatch;
        Debug.LogFormat("Wait NotifyGameStart timeout, match exist:{0} matchDetailData:{1} TimeScale:{2}", match != null, matchDetailData != null, Time.timeScale);
        if (match != null && matchDetailData == null)
        {
            ShowOffLine(string.Empty, () => { GameSystem.Instance.mNetworkManager.ReturnToLogin(); });
        }
        coWaitGameStart = null;
    }
    /// <summary>
    /// Starts the exit watchdog unless one is already running; repeated calls within the window
    /// only log.
    /// </summary>
    public static void WaitExitGame()
    {
        if (coWaitExitGame == null)
        {
            coWaitExitGame = MonoSingleton<EngineFramework>.Instance.StartCoroutine(CoWaitExitGame());
        }
        else
        {
            Debug.LogFormat("Try to wait ExitGameResp, but the coroutine is running. serverResponsed:{0}", serverResponsed);
        }
    }
    /// <summary>
    /// After five unscaled seconds, a match with no exit response yet gets the offline popup
    /// leading to login. A response, or a null match, before then suppresses it.
    /// </summary>
    static IEnumerator CoWaitExitGame()
    {
        yield return new WaitRealTime(5f);
        Debug.LogFormat("Wait ExitGameResp timeout, serverResponsed:{0}", serverResponsed);
        if (MatchMsgCenter.match != null && !MatchMsgCenter.serverResponsed)
        {
            ShowOffLine(string.Empty, () => { GameSystem.Instance.mNetworkManager.ReturnToLogin(); });
        }
        coWaitExitGame = null;
    }
    static void GSDKStart(MatchType matchType, LeagueType leagueType, string ip, string port)
    {

    }

    /// <summary>
    /// Hands the enter request to VirtualGameServer, the target of the non-PvP connection made in
    /// ConnectGameServer.
    /// </summary>
    public static void HandleEnterGameSrvReq(Pack pack)
    {
        VirtualGameServer.Instance.OnEnterGameSrv();
    }

    /// <summary>
    /// Popup callbacks are created on first use and reused by every later popup.
    /// </summary>
    private static UIEventListener.VoidDelegate ReEnterPVPDelegate = null;
    private static UIEventListener.VoidDelegate ErrorDelegate = null;

    public static void OnEnterGameSrv(Pack pack)
    {
        // Any result code other than the two checked below leads on to EnterMatch.
        EnterGameSrvResp datails = pack.Deserialize<EnterGameSrvResp>();

        if (datails == null)
        {
            Debug.LogError("no EnterGameSrv resp");
            return;
        }

        ErrorID errid = (ErrorID)datails.result;
        Debug.LogFormat("enter game srv resp {0}", errid);

        // These two codes mean the match cannot be resumed. The game connection is closed, any
        // replay is ended, and the disconnect popup's button leaves the match.
        if (errid == ErrorID.LOGIN_GAME_OVER || errid == ErrorID.LOGIN_SERVER_CLOSED)
        {
            Debug.Log("reconnect while in match failed");
            if (ReEnterPVPDelegate == null)
            {
                // The lambda reads match when the button is clicked, not when it is created, so it
                // sees whatever match is set at that time.
                ReEnterPVPDelegate = (GameObject go) =>
                {
                    if (match != null)
                    {
                        BackToHallByMatch(match);
                    }
                    else
                    {
                        LuaScriptMgr.Instance.CallLuaFunction("jumpToUI", "UIHall");
                    }
                };
            }
            UIEventListener.VoidDelegate onClick = ReEnterPVPDelegate;

            GameSystem.Instance.mNetworkManager.CloseGameServerConn();

            if (Singleton<MatchReplayer>.Instance.Replaying)
            {
                Singleton<MatchReplayer>.Instance.OnReplayEnd();
            }

            CommonFunction.ShowPopupMsg(string.Format(CommonFunction.GetConstString("STR_PVP_DISCONNECT"), (object)string.Empty), UIManager.Instance.m_uiRootBasePanel.transform, onClick, null, null, null);
        }
        else
        {
            EnterMatch();
        }
    }


    /// <summary>
    /// Continues after entering the game server, based on MatchMsgCenter.match, the rejoin flag and
    /// the client's own current match.
    /// </summary>
    static void EnterMatch()
    {
        if (match != null)
        {
            // A running match asks for frames after the last turn the server confirmed:
            // curServerTurnID 120 requests from turn 121.
            if (match.running)
            {
                GameMsgSender.SendFrameReq(Singleton<TurnController>.Instance.turnManager.curServerTurnID + 1);
            }
            else if (GameSystem.Instance.mClient.curClientState != Client.State.gameLoading)
            {
                GameMsgSender.SendGameBegin();
            }
        }
        else if (!Singleton<MainPlayer>.Instance.inPvpJoining)
        {
            // Fresh join: the match is created at once in the Hall scene or for a new-player
            // match; otherwise ContinueJoinGame waits for the Hall scene first.
            Debug.LogFormat("1927 -  not rejoin game return");

            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "Hall" || matchDetailData.match_type == MatchType.MT_NEWPLAYER)
            {
                GameSystem.Instance.mClient.CreateNewMatch(matchDetailData);
            }
            else
            {
                coJoinGame = GameSystem.Instance.mEngineFramework.StartCoroutine(ContinueJoinGame(matchDetailData));
            }
        }
        else
        {
            // Rejoin: with no client match, ContinueJoinGame rebuilds it; with one, replay starts
            // on the existing match.
            if (GameSystem.Instance.mClient.mCurMatch == null)
            {
                coJoinGame = GameSystem.Instance.mEngineFramework.StartCoroutine(ContinueJoinGame(matchDetailData));
            }
            else
            {
                Singleton<MatchReplayer>.Instance.Initialize(GameSystem.Instance.mClient.mCurMatch);
                Singleton<MatchReplayer>.Instance.OnReplayBegin();
            }
        }
    }

    /// <summary>
    /// Hands the begin request to VirtualGameServer.
    /// </summary>
    public static void HandleGameBeginReq(Pack pack)
    {
        GameBeginReq req = pack.Deserialize<GameBeginReq>();
        VirtualGameServer.Instance.OnGameBegin(req);
    }

    public static void HandleGameBeginResp(Pack pack)
    {
        // The response is ignored unless the client is in gaming state with a match that has not
        // begun, so a repeated response cannot begin the match twice.
        if (GameSystem.Instance.mClient.curClientState != Client.State.gaming)
        {
            return;
        }
        GameMatch curMatch = GameSystem.Instance.mClient.mCurMatch;
        if (curMatch == null)
        {
            return;
        }
        if (!curMatch.running)
        {
            GameBeginResp resp = pack.Deserialize<GameBeginResp>();

            // Begin in server/client
            curMatch.Begin(resp);

            // Only PvP checks the server's result. The match has already begun locally whatever
            // the check says, and frame 1 is requested in every case.
            if (curMatch.m_config.isPVP)
            {
                ErrorID err = (ErrorID)resp.result;
                OnGameBeginCheck(err, curMatch);
            }

            GameMsgSender.SendFrameReq(1);
        }
    }

    /// <summary>
    /// On an attribute mismatch, writes every player's final attributes to a log under
    /// persistentDataPath and shows that path. On a version mismatch, shows the local version. Any
    /// other code does nothing.
    /// </summary>
    static void OnGameBeginCheck(ErrorID err, GameMatch gameMatch)
    {
        if (err == ErrorID.MATCH_CHECK_DATA_INVALID)
        {
            //角色属性核对不通过，隔离
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine("Player attributes out sync.");
            sb.AppendLine();
            foreach (Player player in gameMatch.playerMgr)
            {
                sb.AppendFormat("Attrs for player: {0} {1}\n", player.m_team.m_side, player.m_id);
                int cnt = 0;
                foreach (var e in player.m_finalAttrs)
                {
                    sb.AppendFormat("{0}:{1} ", e.Key, e.Value);
                    // Breaks the line after every fourth pair: with six attributes, the break
                    // comes after the fourth pair and the remaining two end with the line break
                    // that follows the loop.
                    if (++cnt % 4 == 0) sb.AppendLine();
                }
                sb.AppendLine();
            }
            var now = System.DateTime.Now;
            // The file name carries the local date and time down to the second.
            var path = string.Format("{0}/PlayerAttributesOutSyncTrace_{1:D4}-{2:D2}-{3:D2}({4:D2}.{5:D2}.{6:D2}).log", UnityEngine.Application.persistentDataPath,
                now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
            var fs = new FileStream(path, FileMode.OpenOrCreate);
            var sw = new StreamWriter(fs);
            sw.Write(sb.ToString());
            sw.Flush();
            fs.Flush();
            CommonFunction.ShowPopupMsg("玩家属性不一致，不能进行联机比赛。参考：" + path);
            Debug.LogErrorFormat("Player attributes out sync. See log file: {0}", path);
        }
        else if (err == ErrorID.MATCH_CLIENT_VERSION_INVALID)
        {
            CommonFunction.ShowPopupMsg("客户端版本不一致，不能进行联机比赛。当前版本号：" + EngineFramework.svnVersion);
            Debug.LogErrorFormat("Client version mismatched. Version:{0}", EngineFramework.svnVersion);
        }
    }

    /// <summary>
    /// Writes the replay as protobuf into a ReplayData folder, named by room id and local time. Any
    /// failure only logs a warning, so callers are never interrupted.
    /// </summary>
    static void SaveMatchReplayData(MatchReplayData replayData)
    {
        try
        {
            // CreateDirectory does nothing when the folder already exists, and it has to run
            // before the file can be opened there.
            Directory.CreateDirectory(string.Format("{0}/ReplayData", Application.persistentDataPath));
            var fileName = string.Format("{0}/ReplayData/ReplayData({1}){2}.bytes",
                Application.persistentDataPath, replayData.match_data.room_id, System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss"));
            FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write);
            ProtoBuf.Serializer.Serialize<MatchReplayData>(fs, replayData);
            fs.Flush();
            fs.Close();
            Debug.LogFormat("MatchReplayData saved to {0}", fileName);
        }
        catch (Exception e)
        {
            Debug.LogWarningFormat("SaveMatchReplayData, ex:{0}", e);
        }
    }

    /// <summary>
    /// Leaves a match by the player's choice; match must not be null, since its league and match
    /// type are read at once.
    /// </summary>
    public static void OptionExitMatch()
    {
        //排除网络重连处理
        Singleton<PlatNetwork>.Instance.onReconnected -= OptionExitMatch;

        LeagueType leagueType = match.leagueType;
        MatchType matchType = match.matchType;

        //如果是生涯则还是另外一个回合的发出数据的方式
        if (leagueType == LeagueType.LT_CAREER)
        {
            ExitGameReq req = new ExitGameReq();
            req.league_type = match.m_config.leagueType;
            req.match_type = match.m_config.matchType;
            req.exit_type = ExitMatchType.EMT_OPTION;
            SendExitGameReq(req);
        }

        // Special-training and guide 1v1 matches send an assembled result marked as an optional
        // exit; career sends only the types, and other matches send nothing.
        if (matchType == MatchType.MT_SPECALTRIN)
        {
            ExitGameReq req = ResultHelper.AssemblyExitGameReq(Singleton<MainPlayer>.Instance.AccountID, _match);
            req.exit_type = ExitMatchType.EMT_OPTION;
            SendExitGameReq(req);
        }

        if (matchType == MatchType.MT_GAMEGUIDE1ON1)
        {
            ExitGameReq req = ResultHelper.AssemblyExitGameReq(Singleton<MainPlayer>.Instance.AccountID, _match);
            req.exit_type = ExitMatchType.EMT_OPTION;
            SendExitGameReq(req);
        }

        // Every path leaves through Lua right away, without waiting for an exit response.
        BackToHallByMatch(match);
    }

    /// <summary>
    /// Sends the final result of a finished match and records it.
    /// </summary>
    public static void SendMatchResult()
    {
        MatchFrameData frameData = null;
        //单机比赛获取自己校验每一帧
        if (!_match.m_config.isPVP)
        {
            frameData = new MatchFrameData();
            frameData.room_id = _match.m_config.room_id;
            frameData.frames.AddRange(Singleton<TurnController>.Instance.turns);
        }


        var req = ResultHelper.AssemblyExitGameReq(Singleton<MainPlayer>.Instance.AccountID, _match);
        SendExitGameReq(req, frameData);
        // The flag and tracer entry are set after the send, and the flag stays set until match is
        // assigned again.
        matchResultSent = true;
        _match.tracer.SetExitGameReq(req);
    }

    /// <summary>
    /// Builds end-of-game statistics for this account from the match data and sends them when any
    /// are generated. Exceptions are only logged, so the exit request that follows is still sent.
    /// </summary>
    private static void SendTLog()
    {
        try
        {
            TLogDataStatistics statistics = null;
            statistics = new TLogDataStatistics();
            statistics.SetPlayerData(match.m_config.matchData, Singleton<MainPlayer>.Instance.AccountID);
            SecurityEndGame data = statistics.GenerateSecurityEndGame();
            if (data != null)
            {
                GameSystem.Instance.mNetworkManager.m_platConn.SendPack<SecurityEndGame>(0, data, MsgID.SecurityEndGameID);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    static void SendExitGameReq(ExitGameReq req, MatchFrameData frameData = null)
    {
        Debug.LogFormat("Send MatchReplayData, LT:{0} MT:{1}", _match.leagueType, _match.matchType);
        // Practice matches skip the statistics; all others send them on the platform connection
        // just before the exit request.
        if (match.leagueType != LeagueType.LT_PRACTISE)
        {
            SendTLog();
        }
        GameSystem.Instance.mNetworkManager.m_platConn.SendPack<ExitGameReq>(0, req, MsgID.ExitGameReqID);
    }

    /// <summary>
    /// Handles the server's reply to an exit. Cheat and timeout results stop early; otherwise the
    /// exit type decides between processing the result, returning to the hall, or a popup first.
    /// </summary>
    public static void ExitGameRespHandler(Pack pack)
    {
        // The game connection and any replay end before anything else, whatever the result turns
        // out to be.
        GameSystem.Instance.mNetworkManager.CloseGameServerConn();

        if (Singleton<MatchReplayer>.Instance.Replaying)
        {
            Singleton<MatchReplayer>.Instance.OnReplayOver();
        }

        // Set before parsing, so the exit watchdog stays quiet for every outcome, including the
        // timeout return.
        serverResponsed = true;
        var resp = pack.Deserialize<ExitGameResp>();
        Debug.LogFormat("ExitGameResp, MatchType: {0}, LeagueType: {1}", resp.match_type, resp.league_type);

        if (Singleton<TurnController>.Instance.match != null)
        {
            Singleton<TurnController>.Instance.match.tracer.SetExitGameResp(resp);
        }

        //作弊被服务器踢掉
        if (resp.result == (uint)ErrorID.ERR_CHEAT_KICK)//作弊,服务器踢掉
        {
            CommonFunction.ShowPopupMsg(CommonFunction.GetConstString("KICK_CHEAT"), null, GameSystem.Instance.mNetworkManager.ReturnToLogin);
            if (Singleton<TurnController>.Instance.match != null)
            {
                Singleton<TurnController>.Instance.match.tracer.Log(TraceType.ExitGameResp, (int)resp.result, (int)resp.exit_type, (int)resp.home_score, (int)resp.away_score);
            }
            Singleton<TurnController>.Instance.SaveTraceData();
        }
        else if (resp.result == (uint)ErrorID.ERR_CHEAT_OTHER_PLAYER)
        {
            CommonFunction.ShowPopupMsg(CommonFunction.GetConstString("OTHER_CHEAT"), null, GameSystem.Instance.mNetworkManager.ReturnToLogin);
            if (Singleton<TurnController>.Instance.match != null)
            {
                Singleton<TurnController>.Instance.match.tracer.Log(TraceType.ExitGameResp, (int)resp.result, (int)resp.exit_type, (int)resp.home_score, (int)resp.away_score);
            }
            Singleton<TurnController>.Instance.SaveTraceData();
        }
        //专家比赛超时
        else if (resp.result == (uint)ErrorID.MATCH_TIMEOUT)
        {
            // A timeout leaves the match and the UI as they are.
            return;
        }
        else
        {
            GameMatch curMatch = GameSystem.Instance.mClient.mCurMatch;
            // With no local match, returns to the hall unless the client is still logging in, the
            // match was the practice guide, or it was career, and stops any pending join.
            if (curMatch == null)
            {
                bool isGuideMatch = resp.match_type == MatchType.MT_GAMEGUIDE1ON1 && resp.league_type == LeagueType.LT_PRACTISE;
                if (GameSystem.Instance.mClient.curClientState != Client.State.loginLoading && !isGuideMatch && resp.league_type != LeagueType.LT_CAREER)
                {
                    LuaScriptMgr.Instance.CallLuaFunction("jumpToUI", "UIHall");
                }

                if (coJoinGame != null)
                {
                    GameSystem.Instance.mEngineFramework.StopCoroutine(coJoinGame);
                }
                return;
            }

            // ProcessGameResult runs before GameOver, so exitGameResp, the pack and the player's
            // records are already updated when GameOver runs.
            if (resp.exit_type == ExitMatchType.EMT_END)
            {
                ProcessGameResult(resp, pack);
                curMatch.GameOver();
            }
            else if (resp.exit_type == ExitMatchType.EMT_OPTION)
            {
                BackToHallByMatch(match);
            }
            else if (resp.exit_type == ExitMatchType.EMT_OVER_TIME_FAUL)
            {
                // For an overtime foul, the result is processed only after the player confirms the
                // popup.
                UIEventListener.VoidDelegate onConfirm = (GameObject go) =>
                {
                    if (curMatch == null)
                    {
                        throw new Exception(string.Format("Current match({0}),leagueType{1} is null.", resp.match_type, resp.league_type));
                    }
                    ProcessGameResult(resp, pack);
                    curMatch.GameOver();
                };
                CommonFunction.ShowPopupMsg(string.Format(CommonFunction.GetConstString("STR_OVERTIME_FAUL"), (object)string.Empty), UIManager.Instance.m_uiRootBasePanel.transform, onConfirm, null, null, null);
            }
            else
            {
                // Other exit types show the offline popup. While the loading screen is present it
                // always returns to the hall; otherwise a blank exit returns to the hall and every
                // other type is processed as a finished match.
                UIMatchLoading matchLoading = UIManager.Instance.m_uiRootBasePanel.GetComponentInChildren<UIMatchLoading>();
                if (matchLoading != null)
                {
                    Debug.Log("handle ExitGameResp while loading");
                    ShowOffLine(string.Empty, () => { BackToHallByMatch(curMatch); });
                }
                else
                {
                    ShowOffLine(string.Empty, () =>
                    {
                        if (curMatch == null)
                        {
                            Debug.LogErrorFormat("Current match({0}),leagueType({1}) is null.", resp.match_type, resp.league_type);
                            throw new Exception(string.Format("Current match({0}),leagueType({1}) is null.", resp.match_type, resp.league_type));
                        }

                        if (resp.exit_type == ExitMatchType.EMT_BLANK)
                        {
                            BackToHallByMatch(curMatch);
                        }
                        else
                        {
                            ProcessGameResult(resp, pack);
                            curMatch.GameOver();
                        }
                    });
                }
            }
        }
    }

    /// <summary>
    /// Applies a finished match's response to the player's stored records by league type, then
    /// refreshes contribution after regular or qualifying matches.
    /// </summary>
    static void ProcessGameResult(ExitGameResp resp, Pack pack)
    {
        if (resp == null)
        {
            Debug.LogWarning("ProcessGameResult resp is null");
            return;
        }

        ErrorID err = (ErrorID)resp.result;
        // A result of 0 and MATCH_LOSE both count as completed matches; any other code shows an
        // error popup that resets the client and jumps to Hall.
        if (resp.result == 0 || err == ErrorID.MATCH_LOSE)
        {
            // Stored before FreshRoleGameData, which reads exitGameResp; ShowGameResult later uses
            // the pack.
            exitGameResp = resp;
            exitGameRespPack = pack;
            bool refreshContribution = false;
            LeagueType leagueType = resp.league_type;
            MatchType matchType = resp.match_type;
            MainPlayer mainPlayer = Singleton<MainPlayer>.Instance;

            FreshRoleGameData();

            if (leagueType == LeagueType.LT_CAREER)
            {
                // Early returns in these branches also skip the contribution refresh at the end.
                if (resp.career == null || resp.career.chapters == null)
                {
                    Debug.LogWarning("ProcessGameResult resp.career or resp.career.chapters is null");
                    return;
                }
                mainPlayer.ChangeChaptersData(resp.career.chapters);
            }
            else if (leagueType == LeagueType.LT_REGULAR)
            {
                if (mainPlayer.pvpLadderInfo == null)
                {
                    return;
                }
                if (resp.regular == null)
                {
                    Debug.LogWarning("ProcessGameResult resp.regular is null");
                    return;
                }

                uint oldLadderScore = mainPlayer.pvpLadderScore;
                mainPlayer.pvpLadderScore = resp.regular.score;
                mainPlayer.pvpLadderInfo.league_info.Clear();
                mainPlayer.pvpLadderInfo.league_info.AddRange(resp.regular.league_info);
                mainPlayer.pvpLadderInfo.race_times = resp.regular.race_times;
                mainPlayer.pvpLadderInfo.win_times = resp.regular.win_times;
                mainPlayer.pvpLadderInfo.max_winning_streak = resp.regular.max_winning_streak;
                // The subtraction is done on uint and then cast. From 1200 to 1180, the result
                // wraps and the cast gives -20 in C#'s default unchecked context.
                scoreDelta = (int)(mainPlayer.pvpLadderScore - oldLadderScore);
                refreshContribution = true;
            }
            else if (leagueType == LeagueType.LT_CHALLENGE)
            {
                QualifyingNewInfo challengeInfo = mainPlayer.qualifying_new;
                if (challengeInfo == null)
                {
                    return;
                }
                if (resp.challenge == null)
                {
                    Debug.LogWarning("ProcessGameResult resp.regular is null");
                    return;
                }

                // Computed before the score is overwritten; a drop from 500 to 480 gives -20 the
                // same way.
                scoreDelta = (int)(resp.challenge.score - challengeInfo.score);
                challengeInfo.score = resp.challenge.score;
                // The best score is compared as ints after the new score has been stored.
                challengeInfo.max_score = (uint)Mathf.Max((int)challengeInfo.max_score, (int)challengeInfo.score);
                challengeInfo.race_times = resp.challenge.race_times;
                challengeInfo.win_times = resp.challenge.win_times;
                challengeInfo.winning_streak = resp.challenge.winning_streak;
                challengeInfo.max_winning_streak = resp.challenge.max_winning_streak;
                challengeInfo.grade_awards.Clear();
                challengeInfo.grade_awards.AddRange(resp.challenge.grade_awards);
                Debug.LogFormat("Challenge score:{0} ranking:{1}", resp.challenge.score, resp.challenge.ranking);
            }
            else if (leagueType == LeagueType.LT_QUALIFYING)
            {
                if (resp.qualifying == null)
                {
                    Debug.LogWarning("ProcessGameResult resp.qualifying is null");
                    return;
                }

                // The previous normal score and scream score are kept alongside the new ones.
                mainPlayer.QualifyingNewerPreScore = mainPlayer.QualifyingNewerScore;
                mainPlayer.QualifyingNewerScore = resp.qualifying.normal_score;
                mainPlayer.QualifyingNewerScoreAfterScream = resp.qualifying.score;
                mainPlayer.QualifyingNewerScreamInfo = resp.qualifying.scream_info;
                mainPlayer.QualifyingNewerPreScreamScore = mainPlayer.QualifyingNewerScreamScore;
                mainPlayer.QualifyingNewerScreamScore = resp.qualifying.scream_score;
                Debug.LogFormat("结算的天梯分数是:preScore:{0},curScore:{1},scoreAfterScream:{2},screamScore:{3}",
                    mainPlayer.QualifyingNewerPreScore, mainPlayer.QualifyingNewerScore, mainPlayer.QualifyingNewerScoreAfterScream, mainPlayer.QualifyingNewerScreamScore);

                QualifyingNewerInfo qualifyingInfo = mainPlayer.QualifyingNewerInfo;
                if (qualifyingInfo == null)
                {
                    return;
                }

                qualifyingInfo.league_info.Clear();
                qualifyingInfo.league_info.AddRange(resp.qualifying.league_info);
                qualifyingInfo.race_times = resp.qualifying.race_times;
                qualifyingInfo.win_times = resp.qualifying.win_times;
                qualifyingInfo.max_winning_streak = resp.qualifying.max_winning_streak;
                qualifyingInfo.league_awards_flag = resp.qualifying.league_extra_score;
                qualifyingInfo.grade_awards = resp.qualifying.grade_awards;
                qualifyingInfo.grade_awards_flag = resp.qualifying.grade_awards_flag;
                qualifyingInfo.combo_win = resp.qualifying.combo_win;
                qualifyingInfo.max_history_score = resp.qualifying.max_history_score;
                qualifyingInfo.mvp_times = resp.qualifying.mvp_times;
                mainPlayer.qualifyingStatsInfo = resp.qualifying.qualifying_stats_info;
                refreshContribution = true;
            }
            else if (leagueType == LeagueType.LT_PRACTISE)
            {
                // The guide 1v1 practice ends here with nothing updated.
                if (matchType == MatchType.MT_GAMEGUIDE1ON1)
                {
                    return;
                }
                if (resp.practice == null)
                {
                    Debug.LogWarning("ProcessGameResult resp.practice is null");
                    return;
                }

                uint practiseId = resp.practice.id;
                // Only activity practices update completion, cooldown and first-practice flags,
                // and open the follow-up UI; other practices change nothing here.
                if (GameSystem.Instance.PractiseConfig.GetConfig(practiseId).is_activity == 1)
                {
                    mainPlayer.SetPractiseCompleted(practiseId, true);
                    if (!mainPlayer.IsFirstPractiseCompleted(practiseId))
                    {
                        mainPlayer.SetFirstPractiseCompleted(practiseId, true);
                    }
                    mainPlayer.practice_cd = resp.practice.time;
                    if (LoginIDManager.GetFirstPractice(practiseId) != 1)
                    {
                        LoginIDManager.SetFirstPractice(practiseId);
                    }

                    uint awardId = 0;
                    uint awardValue = 0;
                    if (resp.awards != null)
                    {
                        // Only the last award entry is kept. With entries (A, 5) then (B, 0),
                        // awardValue ends at 0, so the practice court opens instead of the award
                        // popup.
                        foreach (KeyValueData award in resp.awards)
                        {
                            awardId = award.id;
                            awardValue = award.value;
                        }
                    }

                    if (awardValue > 0)
                    {
                        GameObject popupPrefab = Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/GUI/GoodsAcquirePopup");
                        LuaComponent popup = CommonFunction.InstantiateObject(popupPrefab, UIManager.Instance.m_uiRootBasePanel.transform).GetComponent<LuaComponent>();
                        popup.table.Set("jumpToPractise", true);
                        LuaScriptMgr.Instance.CallLuaFunction("GoodsAcquirePopup.SetGoodsData", popup.table, awardId, awardValue);
                    }
                    else
                    {
                        LuaTable uiParam = LuaScriptMgr.Instance.lua.NewTable();
                        uiParam.Set("nextShowUI", "UIPracticeCourt");
                        LuaScriptMgr.Instance.CallLuaFunction("jumpToUI", LeagueType.LT_PRACTISE, null, uiParam);
                        uiParam.Release();
                    }
                }
            }
            else if (leagueType == LeagueType.LT_ROOM || leagueType == LeagueType.LT_ENTERTAINMENT || leagueType == LeagueType.LT_CLONEFIGHT)
            {
            }
            else if (leagueType == LeagueType.LT_MONTHMATCH || leagueType == LeagueType.LT_TEMPMATCH || leagueType == LeagueType.LT_WEEKMATCH)
            {
                // All three match kinds read their info from resp.week.
                if (leagueType == LeagueType.LT_WEEKMATCH)
                {
                    mainPlayer.weekMatchInfo = resp.week.info;
                }
                else if (leagueType == LeagueType.LT_MONTHMATCH)
                {
                    mainPlayer.monthMatchInfo = resp.week.info;
                }
                else
                {
                    mainPlayer.tempMatchInfo = resp.week.info;
                }
            }
            else if (match != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("jumpToUI", match.m_config.leagueType);
            }
            else
            {
                LuaScriptMgr.Instance.CallLuaFunction("jumpToUI", "UIHall");
            }

            // Writes the response's contribution into the Lua MyCorpsCtrl.info table and calls
            // UpdateMyContribution. A missing table returns, and any error is only logged.
            if (refreshContribution)
            {
                try
                {
                    LuaTable corpsCtrl = LuaScriptMgr.Instance.GetLuaTable("_G")["MyCorpsCtrl"] as LuaTable;
                    if (corpsCtrl == null)
                    {
                        Debug.LogError("Cant find Global LuaTable MyCorpsCtrl!Check whether its required in common.lua  and file exists!");
                        return;
                    }
                    (corpsCtrl["info"] as LuaTable)["contribution"] = resp.contribution;
                    LuaFunction updateContribution = corpsCtrl["UpdateMyContribution"] as LuaFunction;
                    if (updateContribution != null)
                    {
                        updateContribution.Call();
                        updateContribution.Dispose();
                    }
                    else
                    {
                        Debug.LogError("Cant find Global LuaFunction MyCorpsCtrl.OnCorpsDataChange!Check whether its required in common.lua  and file exists!");
                    }
                    corpsCtrl.Release();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
        else
        {
            Debug.LogErrorFormat("Complete section error: {0}", ((ErrorID)resp.result).ToString());
            uint errorCode = resp.result;
            // The error callback is created once; it resets the client and jumps to the Hall UI.
            if (ErrorDelegate == null)
            {
                ErrorDelegate = (GameObject go) =>
                {
                    GameSystem.Instance.mClient.Reset();
                    UIManager.Instance.JumpToUI("Hall");
                };
            }
            CommonFunction.ShowErrorMsg((ErrorID)errorCode, null, ErrorDelegate);
        }
    }

    /// <summary>
    /// Counts the finished match in this player's per-role record for its league. race_times always
    /// goes up by one, and win_times only for result 0, so a MATCH_LOSE turns 3 wins in 5 races
    /// into 3 in 6. Leagues with no mapped record are left as they are.
    /// </summary>
    static void FreshRoleGameData()
    {
        var gameData = GetSelfRoleData();
        if (gameData != null)
        {
            var roleInfo = Singleton<MainPlayer>.Instance.GetRole2(gameData.role_id);
            // gameData is reused to hold the role's league record instead of the response entry.
            gameData = null;
            if (roleInfo != null)
            {
                if (exitGameResp.league_type == LeagueType.LT_REGULAR)
                {
                    gameData = roleInfo.regular;
                }
                else if (exitGameResp.league_type == LeagueType.LT_QUALIFYING)
                {
                    gameData = roleInfo.qualifying;
                }
                else if (exitGameResp.league_type == LeagueType.LT_ROOM)
                {
                    gameData = roleInfo.room_free;
                }
                else if (exitGameResp.league_type == LeagueType.LT_CLONEFIGHT ||
                    exitGameResp.league_type == LeagueType.LT_MONTHMATCH ||
                    exitGameResp.league_type == LeagueType.LT_WEEKMATCH ||
                    exitGameResp.league_type == LeagueType.LT_TEMPMATCH)
                {
                    gameData = roleInfo.clone_fight;
                }

                if (gameData != null)
                {
                    if (exitGameResp.result == 0)
                    {
                        ++gameData.win_times;
                    }
                    ++gameData.race_times;
                }
            }
        }
    }

    /// <summary>
    /// Searches home entries, then away entries, for this account id and returns the first hit.
    /// Returns null when there is no stored response or no entry matches.
    /// </summary>
    static GameData GetSelfRoleData()
    {
        if (exitGameResp != null)
        {
            string accauntID = Singleton<MainPlayer>.Instance.AccountID;
            var list = exitGameResp.home_data;
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i].acc_id == accauntID)
                {
                    return list[i];
                }
            }

            list = exitGameResp.away_data;
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i].acc_id == accauntID)
                {
                    return list[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Builds the result screen from the stored exit pack, so it must run after ProcessGameResult
    /// has stored exitGameRespPack.
    /// </summary>
    public static void ShowGameResult()
    {
        //移除网络中断UI
        Transform popUI = UIManager.Instance.m_uiRootBasePanel.transform.FindChild("PopupMessage");
        if (popUI != null)
        {
            UnityEngine.Object.Destroy(popUI.gameObject);
        }
        Debug.LogFormat("MatchMsgCenter.ShowGameResult");

        GameObject obj = GameSystem.Instance.mClient.mUIManager.CreateUI("Prefab/GUI/UIChallengeResult", null, ResourceTag.ScenePrefab);
        LuaComponent luaHUD = obj.GetComponent<LuaComponent>();
        ExitGameResp resp = exitGameRespPack.Deserialize<ExitGameResp>();
        // A ranked result plays its dan and scream steps over the result screen.
        if (resp.league_type == LeagueType.LT_QUALIFYING)
            GameSystem.Instance.mClient.mUIManager.CreateUI("Prefab/GUI/UIQualifyingNewerResultPanel", null, ResourceTag.MATCH_RESULT);
        // Lua gets the raw response body together with the score delta computed earlier.
        luaHUD.table.Set("pack", exitGameRespPack.BodyBuffer.GetLuaBuffer());
        luaHUD.table.Set("scoreDelta", scoreDelta);

        LuaTable assistInfo = LuaTool.CreateLuaTable();
        assistInfo.Set("assist_awards", resp.assist_awards);
        assistInfo.Set("assist_first_win_times", resp.assist_first_win_times);
        assistInfo.Set("assist_num", resp.assist_num);
        luaHUD.table.Set("assistInfo", assistInfo);

        // Finds the first entry flagged as MVP, home entries before away entries. An away entry's
        // index is shifted past the home count: with 5 home entries, away entry 1 becomes index 6
        // in match.playerMgr.
        int mvpIndex = -1;
        for (int i = 0; i < resp.home_data.Count; ++i)
        {
            if (resp.home_data[i].mvp == 1)
            {
                mvpIndex = i;
                break;
            }
        }

        if (mvpIndex == -1)
        {
            for (int i = 0; i < resp.away_data.Count; ++i)
            {
                if (resp.away_data[i].mvp == 1)
                {
                    mvpIndex = i + resp.home_data.Count;
                    break;
                }
            }
        }

        if (mvpIndex != -1)
        {
            Player player = match.playerMgr.GetPlayerByIndex(mvpIndex);
            luaHUD.table.Set("mvpRoleInfo", player.m_roleInfo);
        }
    }

    /// <summary>
    /// A null match goes to the hall; otherwise Lua picks the return path from the match type and
    /// league type.
    /// </summary>
    public static void BackToHallByMatch(GameMatch match)
    {
        if (match == null)
        {
            LuaScriptMgr.Instance.CallLuaFunction("jumpToUI", "UIHall");
        }
        else
        {
            // 这里不让lua直接判断并返回,不然会漏处理数据清理,状态转换等,如果要剥离这一块逻辑.可以抽取出去
            LuaScriptMgr.Instance.CallLuaFunction("GameProcessUtil.ReturnFromMatchOrUISelectRole", match.m_config.matchType, match.m_config.leagueType, false);
        }
    }

    /// <summary>
    /// While a match or login is loading, the popup is put off until loading ends; otherwise it
    /// shows at once.
    /// </summary>
    public static void ShowOffLine(string offlineName, Action onClick)
    {
        var state = GameSystem.Instance.mClient.curClientState;
        Debug.LogFormat("GameMsgHandler.ShowOffLine, client state:{0}", state);
        if (state == Client.State.gameLoading || state == Client.State.loginLoading)
        {
            GameSystem.Instance.mEngineFramework.StartCoroutine(ShowOffLineOnComplete(offlineName, onClick));
        }
        else
        {
            _ShowOffLine(offlineName, onClick);
        }
    }

    static IEnumerator ShowOffLineOnComplete(string offlineName, Action onClick)
    {
        while (GameSystem.Instance.mClient.curClientState == Client.State.gameLoading || GameSystem.Instance.mClient.curClientState == Client.State.loginLoading)
        {
            yield return null;
        }
        _ShowOffLine(offlineName, onClick);
    }

    /// <summary>
    /// A null name becomes empty before formatting. Depth 10000 lifts the popup above panels with
    /// lower depth, and its click calls onClick.
    /// </summary>
    static void _ShowOffLine(string offlineName, Action onClick)
    {
        if (offlineName == null)
        {
            offlineName = string.Empty;
        }
        var popUp = CommonFunction.ShowPopupMsg(string.Format(CommonFunction.GetConstString("STR_PVP_DISCONNECT"), offlineName)
            , UIManager.Instance.m_uiRootBasePanel.transform, (GameObject obj) => { onClick(); });
        if (popUp != null)
        {
            popUp.gameObject.GetComponent<UIPanel>().depth = 10000;
        } 
    }

    /// <summary>
    /// Runs only when IS_SYNC_CHECK is set. Logs the locally recorded roles and balls for the frame
    /// number the server reported, if check data for that turn is still held.
    /// </summary>
    public static void HandleOutSync(Pack pack)
    {
        if (GlobalConst.IS_SYNC_CHECK)
        {
            NotifyOutSync data = pack.Deserialize<NotifyOutSync>();
            int turnID = (int)data.frameNum;
            int time = (turnID - 1) * 1;
            Debug.LogErrorFormat("Turn out sync, ID: {0} {1}", turnID, time);

            var gameMatch = GameSystem.Instance.mClient.mCurMatch;
            var turn = Singleton<TurnController>.Instance.GetTurnCheckData(turnID);
            if (turn != null)
            {
                foreach (var roleData in turn.roleDatas)
                {
                    var player = gameMatch.playerMgr.GetPlayerByIndex((int)roleData.index);
                    Debug.LogErrorFormat("{0} P:{1} Pos:({2},{3},{4}) Angle:{5} State:{6}",
                        player.m_team.m_side, player.m_id, roleData.position.x, roleData.position.y, roleData.position.z, roleData.hori_angle, (PlayerState.State)roleData.state);
                }
                foreach (var ballData in turn.ballDatas)
                {
                    var ball = gameMatch.mCurScene.balls.Find(b => b.m_id == ballData.index);
                    Debug.LogErrorFormat("Ball:{0} Pos:({1},{2},{3}) State:{4}", ball.m_id, ballData.position.x, ballData.position.y, ballData.position.z, ball.m_ballState);
                }
            }
        }
    }

    /// <summary>
    /// Hands the instruction to VirtualGameServer.
    /// </summary>
    public static void HandleInstructionReq(Pack pack)
    {
        InstructionReq req = pack.Deserialize<InstructionReq>();
        VirtualGameServer.Instance.OnInstructionReq(req);
    }

    /// <summary>
    /// Does nothing for a null pack or client. A missing match view is logged and the broadcast
    /// dropped; otherwise its id and char_id go to the view.
    /// </summary>
    public static void HandleBroadcast(Pack pack)
    {
        if (pack == null || GameSystem.Instance.mClient == null)
            return;

        var data = pack.Deserialize<InstructionBroadcast>();
        var mv = GameSystem.Instance.mClient.mCurMatchView;
        if (mv == null) // mv == null 不应该存在的情况
        {
            Debug.LogWarningFormat("HandleBroadcast, match view is null. CurScene:{0}", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            return;
        }
        mv.OnBroadcast(data.id, data.char_id);
    }
}
