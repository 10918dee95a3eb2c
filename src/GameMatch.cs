/*
 * Runs one basketball match as a fixed-step simulation built from a Config whose SetConfig has
 * already been called. The constructor loads scene, game mode and goal-show triggers, then builds
 * the clock, state machine, scene, ruler and road sectors. Begin starts play and picks, for each
 * account, which player takes input and which runs on AI. Each Update applies one numbered turn of
 * inputs and connection states, then advances ruler, clock, state machine, players, balls and
 * basket by the same deltaTime. Score, main-role and match events go to weakly held listeners in
 * ascending priority order, and virtual hooks let derived match types change rules.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GLib;
using IM;
using telnorix.proto.msg;
// 游戏比赛
public abstract class GameMatch : GameScene.IListener
{   
	/// <summary>
	/// Difficulty comes from the game mode when one is loaded; otherwise it comes from
	/// Config.level, which is always Easy.
	/// </summary>
	public enum Level
    {
        None,
        Easy,
        Normal,
        Hard
    }

    /// <summary>
    /// Each team holds one of these roles, and the offense and defense team properties are derived
    /// from them.
    /// </summary>
    public enum MatchRole
    {
        eNone,
        eDefense,  // 防守者
        eOffense,   // 进攻者
    }

    /// <summary>
    /// deltaTime is turnLength divided by this count, so with one update per turn each logic step
    /// covers a whole turn.
    /// </summary>
    public const int GAME_UPDATE_PER_TURN = 1;
    public GameTime         m_gameTime = null;  //全局时钟类
    public PlayerManager    playerMgr = null;  
    public Team             m_homeTeam = null;
    public Team             m_awayTeam = null;
    public Dictionary<TriggerType, TriggerCondition> triggerConditions;
    public RoadPathManager  m_RoadPathManager = null;
    public Config           m_config;
    public Dictionary<string, AttrReduceConfig.AttrReduceItem> attrReduceItems;
    public uint             m_maxBallCount = 1;

    public bool destroyed { get; private set; }
    public bool running { get; private set; }
    public bool over { get; protected set; }

    public telnorix.proto.msg.LeagueType leagueType
    {
        get { return m_config.leagueType; }
    }
    public telnorix.proto.msg.MatchType matchType
    {
        get { return m_config.matchType; }
    }
    public bool m_isMultPlayerGame
    {
        get { return m_homeTeam.members.Count > 1; }
    }
    /// <summary>
    /// Returns null only when both teams have eNone. Otherwise it returns home when home is
    /// eOffense and away in every other case, including when away has no role either. The setter
    /// does nothing, so assigning to it has no effect.
    /// </summary>
    public Team     m_offenseTeam
    {
        get
        {
            if (m_homeTeam.m_role == MatchRole.eNone && m_awayTeam.m_role == MatchRole.eNone)
            {
                return null;
            }
            return (m_homeTeam.m_role == MatchRole.eOffense) ? m_homeTeam : m_awayTeam;
        }
        set { }
    }
    /// <summary>
    /// Mirrors m_offenseTeam. Away is returned whenever home is not eDefense, and assignments are
    /// ignored.
    /// </summary>
    public Team m_defenseTeam
    {
        get
        {
            if (m_homeTeam.m_role == MatchRole.eNone && m_awayTeam.m_role == MatchRole.eNone)
            {
                return null;
            }
            return (m_homeTeam.m_role == MatchRole.eDefense) ? m_homeTeam : m_awayTeam;
        }
        set { }
    }
    /// <summary>
    /// On equal fighting capacity this returns home while m_weakTeam returns away, so the two never
    /// name the same team.
    /// </summary>
    public Team m_strongTeam
    {
        get
        {
            return (m_homeTeam.fightingCapacity >= m_awayTeam.fightingCapacity) ? m_homeTeam : m_awayTeam;
        }
    }
    public Team m_weakTeam
    {
        get
        {
            return (m_homeTeam.fightingCapacity < m_awayTeam.fightingCapacity) ? m_homeTeam : m_awayTeam;
        }
    }

    /// <summary>
    /// Returns null for a null or empty id. Any other id gets an Account created and stored on
    /// first lookup, so every lookup with a non-empty id succeeds, even for ids never announced by
    /// the server.
    /// </summary>
    public Account GetAccount(string acc_id)
    {
        Account account = null;
        if (string.IsNullOrEmpty(acc_id))
        {
            return account;
        }
        if (_accounts.TryGetValue(acc_id, out account))
        {
            return account;
        }
        account = new Account() { acc_id = acc_id };
        _accounts.Add(acc_id, account);
        return account;
    }
    /// <summary>
    /// Compares the player with the main role of its own account. A player whose account id is
    /// empty has no main role, so it is a main role only if it is itself null.
    /// </summary>
    public bool IsMainRole(Player player)
    {
        return player == GetMainRole(player.m_roleInfo.acc_id);
    }
    public Player GetMainRole(string acc_id)
    {
        Account account = GetAccount(acc_id);
        return account != null ? account.mainRole : null;
    }
    /// <summary>
    /// Needs a non-empty acc_id because GetAccount returns null otherwise. Listeners are notified
    /// only when the role actually changes, and newMainRole must then be non-null for the log line.
    /// </summary>
    public void SetMainRole(string acc_id, Player newMainRole)
    {
        Account account = GetAccount(acc_id);
        Player prevMainRole = account.mainRole;
        if (prevMainRole != newMainRole)
        {
            account.mainRole = newMainRole;
            Debug.LogFormat("Set main role, acc_id:{0} role:{1}", acc_id, newMainRole.m_id);
            NotifyOnMainRoleChanged(acc_id, prevMainRole, newMainRole);
        }
    }
    /// <summary>
    /// Counts only accounts already created through GetAccount. HandleOffline uses this count in
    /// 1V1PLUS matches to end the game when it reaches two.
    /// </summary>
    public int  GetOfflineAccountNum()
    {
        int num = 0;
        foreach(var pair in _accounts)
        {
            if(pair.Value.isOffline)
            {
                ++num;
            }
        }
        return num;
    }

    public GameScene    mCurScene { get; protected set; }
    public GameRuler    m_ruler { get; protected set; }
    /// <summary>
    /// Setting the score notifies listeners with the difference from the old value. For example, 10
    /// set to 13 reports delta 3 for the away side, and setting the same value reports delta 0.
    /// </summary>
    public int m_awayScore
    {
        get { return _awayScore; }
        set
        {
            int delta = value - _awayScore;
            _awayScore = value;
            NotifyOnScoreChanged(false, delta);
        }
    }
    /// <summary>
    /// Same pattern as m_awayScore. For example, `m_homeScore += 2` reports a delta of 2 with
    /// isHome true.
    /// </summary>
    public int m_homeScore
    {
        get { return _homeScore; }
        set
        {
            int delta = value - _homeScore;
            _homeScore = value;
            NotifyOnScoreChanged(true, delta);
        }
    }
    public MatchStateMachine m_stateMachine { get; protected set; }

    public GameMode gameMode { get; private set; }
    public telnorix.proto.msg.Scene sceneInfo { get; private set; }
    public int openingShowIndex { get; private set; }
    
    /// <summary>
    /// Prefers the loaded game mode's level. Without a game mode, the level falls back to the
    /// config's fixed Easy.
    /// </summary>
    public Level level {
        get
        {
            if ( gameMode == null )
            {
                return m_config.level;
            }
            return gameMode.level;
        }
    }
    public GameMatchContext    m_context { get; private set; }

    public int  curGameUpdateID { get; private set; }
    
    // 当前已更新的回合数
    public int  curTurnID { get; private set; }
    
    // 每个回合的长度
    // 单位：毫秒
    public int  turnLength
    {
        get { return (int)m_config.turnLength; }
    }
    
    // 逻辑帧的时间间隔
    public IM.Number    deltaTime { get; private set; }
    
    // 每隔多少个回合进行一次数据校验
    public int  turnCheckInterval { get; private set; }
    
    public IM.Random m_random { get; private set; }
    public MatchTracer  tracer { get; private set; }
    
	// 构造函数
    // 能放在构造函数里的就不要放在Begin里
    //
	// @param 装配配置数据指针
    [NoToLua]
	public GameMatch(Config config)
	{
        // The tracer is bound before anything else so the later constructor steps, such as the
        // opening show choice, can be logged.
        tracer = config.tracer;
        tracer.match = this;
        tracer.SetDetailData(config.matchData);
        tracer.SetVersion(EngineFramework.svnVersion);

        m_random = config.random;
		m_config = config;
        m_gameTime = new GameTime(this);
        m_stateMachine = CreateMatchStateMachine();
        m_RoadPathManager = new RoadPathManager();

		running = false;
		over = false;
        playerMgr = new PlayerManager();
        m_homeTeam = new Team(Team.Side.eHome);
        m_awayTeam = new Team(Team.Side.eAway);
		// This lookup may return null. The level property handles that case by falling back to the
		// config.
		gameMode = MonoSingleton<ConfigManager>.Instance.GetConfig<GameModeConfig>().GetGameMode(config.gameModeID);

        m_gameTime.NoOverTime();
        m_gameTime.InitTime();
        m_context = new GameMatchContext();

        // turnLength is in milliseconds, so dividing by 1000 gives deltaTime in seconds. For
        // example, a 100 ms turn with one update per turn gives a 0.1 second step.
        int deltaTimeRaw = turnLength / GAME_UPDATE_PER_TURN;
        deltaTime = Number.Raw(deltaTimeRaw << 10) / (Number)1000;

        sceneInfo = MonoSingleton<ConfigManager>.Instance.GetConfig<SceneConfig>().GetConfig(m_config.sceneId);
        triggerConditions = MonoSingleton<ConfigManager>.Instance.GetConfig<GoalShowConfig>().GetTriggerCondition();
        // A missing scene or opening-show config makes the constructor return early. mCurScene and
        // m_ruler then stay null, and GameUpdate skips all work while mCurScene is null.
        if (sceneInfo == null)
        {
            Debug.LogErrorFormat("No scene config: {0}", m_config.sceneId);
            return;
        }
        if (sceneInfo.openingShows == null || sceneInfo.openingShows.Count <= 0)
        {
            Debug.LogErrorFormat("No openingShow config,The scene id:{0}", m_config.sceneId);
            return;
        }
        // The opening show is drawn from the match's seeded random, and the choice is traced
        // together with the scene id.
        openingShowIndex = m_random.Range(0, sceneInfo.openingShows.Count);
        tracer.Log(TraceType.OpeningShowIndex, (int)sceneInfo.id, openingShowIndex);

        mCurScene = new GameScene(this);
        // The match registers itself as a scene listener. The ball created and destroyed callbacks
        // below are implemented empty.
        mCurScene.AddListener(this);
        m_ruler = new GameRuler(this);

        // A failed shoot-solution load is only logged; construction goes on.
        if (!MonoSingleton<ConfigManager>.Instance.GetConfig<ShootSolutionManager>().LoadShootSolutionSet(false))
        {
            Debug.LogError("Failed to load shoot solution set.");
        }


        Number tolerance = new Number(1, 180);
        // The sector span is twice the ground's maximum three-point angle, and it is centred on
        // the basket's shoot target.
        Number AngleOf3PT = mCurScene.mGround.m3PointMaxAngle * (Number)2;
        m_RoadPathManager.BuildSectors(
            mCurScene.mBasket.m_vShootTarget,
            AngleOf3PT,
            2,
            9,
            tolerance * (Number)8,
            tolerance,
            this
        );

		Singleton<Debugger>.Instance.Reset();

        // Basket events are subscribed last, once the scene and ruler they use already exist.
        mCurScene.mBasket.onGoal += OnGoal;
        mCurScene.mBasket.onRimCollision += OnRimCollision;
        mCurScene.mBasket.onNoGoal += OnNoGoal;
    }
    
    void GameScene.IListener.OnBallCreated(UBasketball ball)
    {
    }
    void GameScene.IListener.OnBallDestroyed(UBasketball ball)
    {
    }


    #region Listeners
    
    public interface IListener
    {
        void OnBegin();
        void OnPlayerBuilt(Player player);
        void OnMainRoleChanged(string acc_id, Player prevMainRole, Player curMainRole);
        void OnScoreChanged(bool isHome, int delta);
        void OnCriticalShoot(bool isMatchOver);
        void OnSwitchRole();

        void OnCheckBall();
        void OnEndCheckBall();
        void OnSkillFailed(Player player, Command cmd, SkillFailReason reason);
    }

    /// <summary>
    /// Listeners are held through WeakReference, so registering does not keep a listener alive. A
    /// duplicate registration is reported by an error log, but the new entry is added either way.
    /// The list is re-sorted by priority after each add; List.Sort is not stable, so listeners with
    /// equal priority have no fixed order.
    /// </summary>
    [NoToLua]
    public void AddListener(IListener listener, int priority = 0)
    {
        if (listener == null)
        {
            Debug.LogWarning("Listener is null.");
            return;
        }
        // ListenerInfo is a struct, so Find returns a default entry with a null listener when
        // nothing matches. That is why the check below tests info.listener.
        ListenerInfo info = _listeners.Find(i => i.listener.Target == listener);
        if (info.listener != null)
        {
            Debug.LogError("Listener already registered.");
        }
        _listeners.Add(new ListenerInfo() { priority = priority, listener = new WeakReference(listener) });
        _listeners.Sort(ListenerInfo.Comparer);
    }

    [NoToLua]
    public void RemoveListener(IListener listener)
    {
        if (listener == null)
        {
            Debug.LogWarning("Listener is null.");
            return;
        }
        if (_listeners.RemoveAll(i => i.listener.Target == listener) == 0)
        {
            Debug.LogError("Listener haven't registered.");
        }
    }

    /// <summary>
    /// The Notify methods walk the priority-sorted list from lowest to highest priority. Entries
    /// whose listener has been collected are skipped but left in the list.
    /// </summary>
    [NoToLua]
    public void NotifyOnBegin()
    {
        for (int i = 0; i < _listeners.Count; ++i)
        {
            var target = _listeners[i].listener;
            if (target.IsAlive)
            {
                (target.Target as IListener).OnBegin();
            }
        }
    }

    [NoToLua]
    public void NotifyOnPlayerBuilt(Player player)
    {
        for (int i = 0; i < _listeners.Count; ++i)
        {
            var target = _listeners[i].listener;
            if (target.IsAlive)
            {
                (target.Target as IListener).OnPlayerBuilt(player);
            }
        }
    }

    [NoToLua]
    public void NotifyOnMainRoleChanged(string acc_id, Player prevMainRole, Player curMainRole)
    {
        for (int i = 0; i < _listeners.Count; ++i)
        {
            var target = _listeners[i].listener;
            if (target.IsAlive)
            {
                (target.Target as IListener).OnMainRoleChanged(acc_id, prevMainRole, curMainRole);
            }
        }
    }

    [NoToLua]
    public void NotifyOnScoreChanged(bool isHome, int delta)
    {
        for (int i = 0; i < _listeners.Count; ++i)
        {
            var target = _listeners[i].listener;
            if (target.IsAlive)
            {
                (target.Target as IListener).OnScoreChanged(isHome, delta);
            }
        }
    }

    [NoToLua]
    public void NotifyOnCriticalShoot(bool isMatchOver)
    {
        for (int i = 0; i < _listeners.Count; ++i)
        {
            var target = _listeners[i].listener;
            if (target.IsAlive)
            {
                (target.Target as IListener).OnCriticalShoot(isMatchOver);
            }
        }
    }

    [NoToLua]
    public void NotifyOnSwitchRole()
    {
        for (int i = 0; i < _listeners.Count; ++i)
        {
            var target = _listeners[i].listener;
            if (target.IsAlive)
            {
                (target.Target as IListener).OnSwitchRole();
            }
        }
    }


    [NoToLua]
    public void NotifyOnCheckBall()
    {
        for (int i = 0; i < _listeners.Count; ++i)
        {
            var target = _listeners[i].listener;
            if (target.IsAlive)
            {
                (target.Target as IListener).OnCheckBall();
            }
        }
    }

    [NoToLua]
    public void NotifyOnEndCheckBall()
    {
        for (int i = 0; i < _listeners.Count; ++i)
        {
            var target = _listeners[i].listener;
            if (target.IsAlive)
            {
                (target.Target as IListener).OnEndCheckBall();
            }
        }
    }

    [NoToLua]
    public void NotifyOnSkillFailed(Player player, Command cmd, SkillFailReason reason)
    {
        for (int i = 0; i < _listeners.Count; ++i)
        {
            var target = _listeners[i].listener;
            if (target.IsAlive)
            {
                (target.Target as IListener).OnSkillFailed(player, cmd, reason);
            }
        }
    }

    #endregion
    
    // 开球,已经在服务器启动了,客户端可以开始跑Match了
    public void Begin(telnorix.proto.msg.GameBeginResp resp)
    {
        if (running)
            return;

        running = true;
        turnCheckInterval = (int)resp.sync_check_interval;

        if (m_config == null)
        {
            Debug.LogError("match config data is not exist!Check it Please");
        }

        // In PVP the server's begin response overrides the clock limits, except when the match
        // clock already reports overtime. In that case only the sync-check flag is taken from the
        // response.
        if (m_config.isPVP)
        {
            if (!m_gameTime.m_bOverTime)
            {
                //客户端从服务器获取Time值
                m_gameTime.matchTime = (Number)(int)resp.total_time;
                m_gameTime.remainingTime = m_gameTime.matchTime;
                m_gameTime.MAX_COUNT24_TIME = (Number)(int)resp.round_time;
                m_gameTime.overTimeLimit = (Number)(int)resp.overtime;
                m_gameTime.offlineTimeLimit = (Number)(int)resp.offline_over_time;
                m_gameTime.awardTime = (Number)(int)resp.award_time;
            }
            GlobalConst.IS_SYNC_CHECK = (resp.enable_sync_check == 1 ? true : false);
        }

        // Listeners hear OnBegin before players get their control modes and before the OnGameBegin
        // hook runs.
        NotifyOnBegin();

        InitPlayerStatus();
        OnGameBegin(resp);
        // After start-up the client reports its local wall-clock time to the platform connection.
        // Nothing is sent when that connection is null.
        telnorix.proto.msg.SecMatchStart msg = new telnorix.proto.msg.SecMatchStart();
        msg.client_time = DateTime.Now.ToString("yyyy-M-d HH:mm:ss");
        if (GameSystem.Instance.mNetworkManager.m_platConn != null)
        {
            GameSystem.Instance.mNetworkManager.m_platConn.SendPack(0, msg, telnorix.proto.msg.MsgID.SecMatchStartID, true);
        }
    }

    // 准备完毕
    public virtual void OnReady()
    {
        m_stateMachine.SetState(MatchState.State.eTipOff);
    }
    public virtual AISystem CreateAISystem(Player player)
    {
        AISystem ai = new AISystem_Basic(this, player, AIState.Type.eInit, player.m_config.AIID);
        return ai;
    }
    /// <summary>
    /// Resets every player's state with force. For an account that has no main role yet, its first
    /// player in manager order becomes the main role through SwitchMainrole. The account's main
    /// role gets Input unless the account is offline. Every other player, including those with an
    /// invalid account id, runs on AI.
    /// </summary>
    public void InitPlayerStatus()
    {
        var playerMgr = this.playerMgr;
        for (int i = 0; i != playerMgr.GetPlayerCount(); ++i)
        {
            Player p = playerMgr.GetPlayerByIndex(i);
            p.m_StateMachine.SetState(PlayerState.State.eNone, true);
            var acc_id = p.m_roleInfo.acc_id;
            if (!GameUtils.CheckStringInvalid(acc_id))
            {
                Player mainRole = GetMainRole(acc_id);
                if (mainRole == null)
                {
                    SwitchMainrole(p);
                }
                else if (mainRole == p && !GetAccount(p.m_roleInfo.acc_id).isOffline)
                {
                    p.operMode = Player.OperMode.Input;
                }
                else
                {
                    p.operMode = Player.OperMode.AI;
                }
            }
            else
            {
                p.operMode = Player.OperMode.AI;
            }
        }
    }

    protected virtual void OnGameBegin(telnorix.proto.msg.GameBeginResp resp) { }

    // 设置tipoff位置
    public virtual void SetTipoffPos()
    {
        TipOffPos tipoffPos = MonoSingleton<ConfigManager>.Instance.GetConfig<MatchPointsConfig>().TipOffPos;
        for (int nX = m_homeTeam.GetMemberCount(), i = 0; i != nX; ++i)
        {
            IM.Transform offenseTransform = tipoffPos.offenses_transform[i];
            IM.Transform defenseTransform = tipoffPos.defenses_transform[i];

            Player offense = m_homeTeam.members[i];
            if (offense != null)
            {
                offense.position = offenseTransform.position;
                offense.rotation = offenseTransform.rotation;
            }

            Player defense = m_awayTeam.members[i];
            if (defense != null)
            {
                defense.position = defenseTransform.position;
                defense.rotation = defenseTransform.rotation;
            }
        }
        // In team matches the first member of each side becomes its account's main role.
        // SwitchMainrole ignores members whose account id is invalid.
        if (m_homeTeam.members.Count > 1)
        {
            SwitchMainrole(m_homeTeam.GetMember(0));
            SwitchMainrole(m_awayTeam.GetMember(0));
        }
    }

    /// <summary>
    /// For single-player matches rand starts true; with several players per team it starts from a
    /// coin flip. The ball holder goes to begin slot 0. The other members alternate between slots 1
    /// and 2, and each one's defense target takes the matching defense slot. For example, if rand
    /// starts true, the first non-holder uses slot 1 and the next uses slot 2.
    /// </summary>
    public virtual void ResetPlayerPos()
    {
        bool isMult = m_isMultPlayerGame;
        bool rand = (!isMult) || m_random.value < Number.half;
        Team team = null;
        // When no team holds the offense role, the home team is the one positioned.
        if (m_offenseTeam != null)
        {
            team = m_offenseTeam;
        }
        else
        {
            team = m_homeTeam;
        }

        foreach (Player p in team.members)
        {
            BeginPos beginPos = MonoSingleton<ConfigManager>.Instance.GetConfig<MatchPointsConfig>().BeginPos;
            if (p.m_bWithBall)
            {
                p.position = beginPos.offenses_transform[0].position;
                if (p.m_defenseTarget != null)
                {
                    p.m_defenseTarget.position = beginPos.defenses_transform[0].position;
                }
            }
            else
            {
                p.position = beginPos.offenses_transform[rand ? 1 : 2].position;
                if (p.m_defenseTarget != null)
                {
                    p.m_defenseTarget.position = beginPos.defenses_transform[rand ? 1 : 2].position;
                }
                rand = !rand;
            }
        }

        // 防守者面向进攻者
        foreach (Player p in playerMgr)
        {
            if (p.m_defenseTarget == null)
                p.forward = IM.Vector3.forward;
            else
                p.FaceTo(p.m_defenseTarget.position);
        }
    }

    /// <summary>
    /// Any pt value other than the three-point constant counts as two points.
    /// </summary>
    public virtual int GetScore(int score)
    {
		return score == GlobalConst.PT_3 ? 3 : 2;
    }

    /// <summary>
    /// A ball touching the rim resets the 24-second count.
    /// </summary>
    protected virtual void OnRimCollision(UBasket basket, UBasketball ball)
    {
        m_gameTime.ResetCount24Time();
    }

    public virtual void OnRebound(UBasketball ball) { }

    /// <summary>
    /// Goals are ignored outside the playing state. The assistor is credited only when the ball's
    /// actor is the player the ruler recorded as assisted. A special goal show takes precedence
    /// over the normal goal state. Points are not added here.
    /// </summary>
    protected virtual void OnGoal(UBasket basket, UBasketball ball)
    {
        if (m_stateMachine.m_curState.m_eState != MatchState.State.ePlaying)
        {
            return;
        }
        if (m_ruler.m_assistor != null && ball.m_actor == m_ruler.m_assistee)
        {
            ++m_ruler.m_assistor.mStatistics.secondary_attack;
        }
        if (ball.m_actor != null)
        {
            ball.m_actor.mStatistics.AddUpShoot();
        }
        if (EnableSpecialGoal())
        {
            ball.m_actor.mStatistics.gshow_times += 1;
            m_stateMachine.SetState(MatchState.State.eGoalSpecial);
        }
        else if (EnableGoalState())
        {
            m_stateMachine.SetState(MatchState.State.eGoal);
        }
    }

    /// <summary>
    /// Coroutine that freezes every player, adds the scene ball's points to the offense team and
    /// raises a critical-shot event if the 24-second count had expired. It then stops both clocks,
    /// waits half a second of match time and enters the special goal state.
    /// </summary>
    private IEnumerator WaitShowGoalSpecial()
    {
        PlayerManager pl = playerMgr;
        for (int i = 0; i != pl.GetPlayerCount(); ++i)
        {
            Player player = pl.GetPlayerByIndex(i);
            player.operMode = Player.OperMode.None;
            player.m_enableMovement = false;
            player.m_enableAction = false;
            player.m_enablePickupDetector = false;

            if (player.m_catchHelper != null)
            {
                player.m_catchHelper.enabled = false;
            }
        }

        if (m_offenseTeam.m_side == Team.Side.eHome)
        {
            m_homeScore += GetScore(mCurScene.mBall.m_pt);
        }
        else
        {
            m_awayScore += GetScore(mCurScene.mBall.m_pt);
        }
        if (m_gameTime.m_b24TimeUp)
        {
            NotifyOnCriticalShoot(false);
        }
        m_gameTime.m_gameMatchCountStop = true;
        m_gameTime.m_count24TimeStop = true;
        yield return new WaitMatchTime(this, Number.half);
        m_stateMachine.SetState(MatchState.State.eGoalSpecial);
    }

    /// <summary>
    /// Resets the goal streak of the scene ball's current actor. The ball passed by the basket
    /// event is not used.
    /// </summary>
    protected virtual void OnNoGoal(UBasket basketm, UBasketball ball)
    {
        if (mCurScene.mBall.m_actor != null)
        {
            mCurScene.mBall.m_actor.mStatistics.continueGoal = 0;
        }
    }

    protected MatchStateMachine CreateMatchStateMachine()
    {
        return new MatchStateMachine(this);
    }
    ~GameMatch()
    {
    }

    /// <summary>
    /// Inputs from the turn are applied before simulation, so they take effect in this same step.
    /// Every step, with or without a turn, advances by the fixed deltaTime, independent of frame
    /// time.
    /// </summary>
    public void Update(TurnInfo turnInfo = null)
    {
        ++curGameUpdateID;
        if (turnInfo != null)
        {
            ProcessTurn(turnInfo);
        }
        GameUpdate(deltaTime);
        GameLateUpdate(deltaTime);
    }

    // 比赛数据更新
    public virtual void GameUpdate(Number deltaTime)
    {
        if (!running)
            return;

        if (mCurScene == null)
            return;

        if (m_ruler != null)
            m_ruler.Update(deltaTime);

        // 校正时间
        if (Singleton<Debugger>.Instance.m_bEnableTiming)
        {
            m_gameTime.UpdateTime(deltaTime);
        }

        if (m_stateMachine == null)
            return;
        m_stateMachine.GameUpdate(deltaTime);


        _UpdatePlayerInput(deltaTime);
        _UpdatePlayerAI(deltaTime);
        _UpdatePlayerHelpersAndStates(deltaTime);

        for (int i = 0; i < mCurScene.balls.Count; ++i)
        {
            UBasketball ball = mCurScene.balls[i];
            ball.GameUpdate(deltaTime);
        }

        if (mCurScene.mBasket != null)
        {
            mCurScene.mBasket.GameUpdate(deltaTime);
        }
    }
    /// <summary>
    /// Players in Input mode read their dispatcher. All others have m_dir set to -1 each step.
    /// </summary>
    private void _UpdatePlayerInput(Number fDeltaTime)
    {
        PlayerManager playerMgr = this.playerMgr;
        if (playerMgr == null)
        {
            return;
        }
        for (int nCount = playerMgr.GetPlayerCount(), i = 0; i < nCount; ++i)
        {
            Player player = playerMgr.GetPlayerByIndex(i);
            if (player.operMode == Player.OperMode.Input)
            {
                player.m_inputDispatcher.Update(fDeltaTime);
            }
            else
            {
                player.m_dir = -1;
            }
        }
    }
    /// <summary>
    /// The AI manager only runs for AI-controlled players, but the assist AI runs for any player
    /// that has one.
    /// </summary>
    private void _UpdatePlayerAI(Number fDeltaTime)
    {
        PlayerManager playerMgr = this.playerMgr;
        if (playerMgr == null)
        {
            return;
        }
        for (int nCount = playerMgr.GetPlayerCount(), i = 0; i < nCount; ++i)
        {
            Player player = playerMgr.GetPlayerByIndex(i);
            if (player.m_aiMgr != null && player.operMode == Player.OperMode.AI)
            {
                player.m_aiMgr.Update(fDeltaTime);
            }
            if (player.m_aiAssist != null)
            {
                player.m_aiAssist.Update(fDeltaTime);
            }
        }
    }
    /// <summary>
    /// Passes the match's deltaTime property rather than fDeltaTime. The two are equal when the
    /// call comes through Update.
    /// </summary>
    private void _UpdatePlayerHelpersAndStates(Number fDeltaTime)
    {
        PlayerManager playerMgr = this.playerMgr;
        if (playerMgr == null)
        {
            return;
        }
        for (int nCount = playerMgr.GetPlayerCount(), i = 0; i < nCount; ++i)
        {
            Player player = playerMgr.GetPlayerByIndex(i);
            player.GameUpdate(deltaTime);
        }
    }
    /// <summary>
    /// Looks at the first two defenders whose targets were switched, in member order. When each is
    /// within the threshold distance of the other, all man-to-man pairs are reset by index through
    /// AssumeDefenseTarget.
    /// </summary>
    protected void ResumeDefenseTarget()
    {
        if (m_defenseTeam == null)
            return;

        Player player1 = null;
        Player player2 = null;
        foreach (Player def in m_defenseTeam.members)
        {
            if (def.m_defTargetSwitched)
            {
                if (player1 == null)
                    player1 = def;
                else if (player2 == null)
                    player2 = def;
            }
        }

        if (player1 != null && player2 != null)
        {
            Number dist1 = player1.GetDistToOther(player2);
            Number dist2 = player2.GetDistToOther(player1);
            if (dist1 < new Number(4, 350) && dist2 < new Number(4, 350))
            {
                AssumeDefenseTarget();
            }
        }
    }
    // 比赛数据的后更新
    public virtual void GameLateUpdate(Number deltaTime)
    {
        // Balls queued for removal are taken out here, after GameUpdate has finished iterating the
        // ball list, so that list is not changed during its loop.
        if (mCurScene != null)
        {
            for (int i = 0; i < mCurScene.removeBalls.Count; ++i)
            {
                UBasketball ball = mCurScene.removeBalls[i];
                mCurScene.balls.Remove(ball);
            }
            mCurScene.removeBalls.Clear();
        }

        //update player late
        var playerMgr = this.playerMgr;
        if (playerMgr != null)
        {
            playerMgr.GameLateUpdate(deltaTime);
        }
        //更新协程
        coCenter.Update();
    }

    public virtual bool TimmingOnStarting()
    {
        return true;
    }
    public virtual bool EnableGoalState()
    {
        return m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying;
    }
    /// <summary>
    /// No show happens when there is no shooter, when a solo player has no single-player show
    /// entries, when the shooter has no shows, or when time is zero or in overtime. Scores here do
    /// not yet include this goal, so the shot value is added by hand. For example, offense 20 to 15
    /// with a three-pointer gives a lead of 8, which passes a Leading value of 5. Trailing 18 to 19
    /// with a two gives 20, which triggers ReLeading. Every TriggerType read here must be in
    /// triggerConditions, or the dictionary indexer throws KeyNotFoundException.
    /// </summary>
    public virtual bool EnableSpecialGoal()
    {
        Player shooter = mCurScene.mBall.m_actor;
        if (shooter == null)
        {
            return false;
        }
        if (shooter.m_team.members.Count == 1 && shooter.gSingleShowList.Count == 0)
        {
            return false;
        }
        if (shooter.gShowList.Count == 0 || m_gameTime.remainingTime == (Number)0 || m_gameTime.m_bOverTime)
        {
            return false;
        }
        int score = m_offenseTeam.m_side == Team.Side.eHome ? m_homeScore : m_awayScore;
        int defScore = m_offenseTeam.m_side == Team.Side.eHome ? m_awayScore : m_homeScore;

        if (triggerConditions[TriggerType.FirstGoal].isOpen && m_homeScore == 0 && m_awayScore == 0)
        {
            return true;
        }
        if (triggerConditions[TriggerType.Leading].isOpen && score + GetScore(mCurScene.mBall.m_pt) - defScore > triggerConditions[TriggerType.Leading].value)
        {
            return true;
        }
        if (triggerConditions[TriggerType.ReLeading].isOpen && score < defScore && score + GetScore(mCurScene.mBall.m_pt) > defScore)
        {
            return true;
        }
        if (triggerConditions[TriggerType.DoubleDouble].isOpen && shooter.mStatistics.GetIsDoubleDouble())
        {
            return true;
        }
        if (triggerConditions[TriggerType.ContinueGoal].isOpen && shooter.mStatistics.continueGoal >= triggerConditions[TriggerType.ContinueGoal].value)
        {
            return true;
        }
        // Dunk triggers use the shooter's current skill. The rebound trigger needs the skill used
        // before it.
        SkillInstance lastSkill = shooter.m_skillSystem.GetLastSkill();
        SkillInstance curSkill = shooter.m_skillSystem.GetCurSkill();
        if (triggerConditions[TriggerType.AlleyoopDunk].isOpen && curSkill.skill.action_type == (uint)SkillActionType.ActionType.Dunk5)
        {
            return true;
        }
        if (triggerConditions[TriggerType.FollowingDunk].isOpen && curSkill.skill.action_type == (uint)SkillActionType.ActionType.PutbackDunk)
        {
            return true;
        }
        if (triggerConditions[TriggerType.AfterRebound].isOpen && lastSkill != null && lastSkill.skill.action_type == (uint)SkillActionType.ActionType.Rebound1)
        {
            return true;
        }
        return false;
    }
    public virtual bool EnableSwitchRole()
    {
        return true;
    }
    public virtual bool EnableCheckBall()
    {
        return true;
    }
    public virtual bool EnableInitBallHolder()
    {
        return true;
    }
    /// <summary>
    /// Attribute enhancement is allowed only in the career league.
    /// </summary>
    public bool EnableEnhanceAttr()
    {
        return leagueType == telnorix.proto.msg.LeagueType.LT_CAREER;
    }
    public virtual bool EnableTakeOver()
    {
        return false;
    }
    public virtual bool EnableSwitchDefenseTarget()
    {
        return false;
    }

    public virtual void ConstrainMovementOnBegin( Number fCurTime )
    {
        m_ruler.ConstrainMovementOnBegin( fCurTime );
    }

    /// <summary>
    /// With no current state, every command is accepted.
    /// </summary>
    public virtual bool IsCommandValid(Command command)
    {
        return m_stateMachine.m_curState == null || m_stateMachine.m_curState.IsCommandValid(command);
    }

    /// <summary>
    /// True when either the game clock or the 24-second count is below the given number of seconds.
    /// </summary>
    public virtual bool IsFinalTime(Number seconds)
    {
        return m_gameTime.remainingTime < seconds || m_gameTime.m_count24Time < seconds;
    }

    /// <summary>
    /// These Adjust hooks return their input unchanged, or zero for the block position, unless a
    /// derived match overrides them.
    /// </summary>
    public virtual PrecNumber AdjustShootRate(Player shooter, PrecNumber rate)
    {
        return rate;
    }
    public virtual IM.Vector3 AdjustBlockPresetPosition(Player blocker)
    {
        return IM.Vector3.zero;
    }
    public virtual Number AdjustBlockRate(Player shooter, Player blocker, Number rate)
    {
        return rate;
    }
    public virtual Number AdjustCrossRate(Player crosser, Player defender, Number rate)
    {
        return rate;
    }
    public virtual Number AdjustStealRate(Player stealer, Player target, Number rate)
    {
        return rate;
    }
    /// <summary>
    /// Far shots use the far shooting attribute for every type, and the special area is treated
    /// like near. The clean chance is the shooter's attribute scaled and clamped to the configured
    /// cleanRange. One random draw decides both success and clean. For example, with rate 0.6 and
    /// clean 0.3, a draw of 0.2 is a clean make, 0.5 is a make but not clean, and 0.7 is a miss.
    /// </summary>
    public virtual ShootSolution GetShootSolution(UBasket basket, telnorix.proto.msg.Area area, Player shooter, PrecNumber rate, ShootSolution.Type type)
    {
        ProfileTool.Begin("GameMatch.GetShootSolution");
        string str = string.Empty;
        switch (area)
        {
            case telnorix.proto.msg.Area.eFar:
                str = "shoot_far";
                break;
            case telnorix.proto.msg.Area.eMiddle:
                str = type == ShootSolution.Type.Shoot ? "shoot_middle" : "layup_middle";
                break;
            case telnorix.proto.msg.Area.eSpecial:
            case telnorix.proto.msg.Area.eNear:
                str = type == ShootSolution.Type.Shoot ? "shoot_near" : "layup_near";
                break;
        }

        ProfileTool.Begin("GameMatch.GetShootSolution.1");
        RangeValue cleanRange = MonoSingleton<ConfigManager>.Instance.GetConfig<ShootSolutionManager>().cleanRange;
        PrecNumber precNumber = (PrecNumber)IM.Math.Clamp((Number)shooter.m_finalAttrs[str] / new Number(800, 0), cleanRange.min, cleanRange.max);
        ProfileTool.End();

        PrecNumber random = m_random.precValue;
        bool bSuccess = random < rate;
        bool bClean = random < precNumber;

        // 暴力扣篮不显示得分率
        if (type != ShootSolution.Type.Dunk)
        {
            Singleton<Debugger>.Instance.m_steamer.AppendMessage(" Shoot rate: {0}, Clean shot rate: {1} random value: {2}", rate, precNumber, random);
        }

        // The solution manager gets the same success flag. The check below logs an error when the
        // chosen solution's flag disagrees with that draw.
        var res = MonoSingleton<ConfigManager>.Instance.GetConfig<ShootSolutionManager>().GetShootSolution(m_random, basket.m_rim.center, shooter.position, bSuccess, type, bClean);
        if ((random < rate) != res.m_bSuccess)
        {
            Debug.LogErrorFormat("Shoot solution:{0} success flag error.", res.m_id);
        }
        return res;
    }

    public bool IsDraw()
    {
        return m_homeScore == m_awayScore;
    }
    
    /// <summary>
    /// Draws points with x in -8..8 and z in 0..14 on the floor plane until one falls inside the
    /// three-point area. The number of random values consumed therefore varies from call to call.
    /// </summary>
    public IM.Vector3 GenerateIn3PTPosition()
    {
        IM.Vector3 point = IM.Vector3.zero;
        bool bIn3Point = false;
        do
        {
            point = new IM.Vector3(m_random.Range(-(Number)8, (Number)8), Number.zero, m_random.Range(Number.zero, (Number)14));
            bIn3Point = mCurScene.mGround.In3PointRange(point.xz);

        } while (!bIn3Point);
        return point;
    }

    // 特写人物定点
    public virtual void SetCloseupPos()
    {
        SetTipoffPos();
    }

    /// <summary>
    /// Pairs members with the same index, stopping at the shorter team, so each pair guards each
    /// other. Their switched flags are cleared, which ResumeDefenseTarget relies on.
    /// </summary>
    public virtual void AssumeDefenseTarget()
    {
        var homeTeam = m_homeTeam;
        var awayTeam = m_awayTeam;
        for (int nHomeCount = homeTeam.GetMemberCount(), i = 0; i != nHomeCount; ++i)
        {
            if (i >= awayTeam.GetMemberCount())
            {
                break;
            }
            Player homer = homeTeam.GetMember(i);
            Player awayer = awayTeam.GetMember(i);
            if (awayer == null)
            {
                continue;
            }
            homer.m_defenseTarget = awayer;
            homer.m_defTargetSwitched = false;

            awayer.m_defenseTarget = homer;
            awayer.m_defTargetSwitched = false;
        }
    }

    /// <summary>
    /// Returns one whatever attribute or player is passed.
    /// </summary>
    public Number GetAttrReduceScale(string attr, Player player)
    {
        Number scale = Number.one;
        return scale;
    }

    /// <summary>
    /// The ball is first taken from any owner and reset. Then the offense team's initial holder
    /// grabs it and enters the hold state. Main role moves to the holder and to the holder's
    /// defense target, each within its own account. m_offenseTeam must be non-null here.
    /// </summary>
    public virtual void InitBallHolder()
    {
        if (!EnableInitBallHolder())
            return;

        UBasketball ball = mCurScene.mBall;
        if (ball != null && ball.m_owner != null)
        {
            ball.m_owner.DropBall();
        }
        if (ball != null)
        {
            ball.Reset();
        }
        if (m_offenseTeam.GetMemberCount() != 0)
        {
            Player focus = m_offenseTeam.GetInitialBallHolder();
            focus.GrabBall(ball);
            focus.m_StateMachine.SetState(PlayerState.State.eHold);
            SwitchMainrole(focus);
            SwitchMainrole(focus.m_defenseTarget);
        }
    }

    /// <summary>
    /// The expected score gap comes from the ratio of strong to weak fighting capacity and is
    /// halved in one-player-per-team matches. The shortfall against the actual gap picks the factor
    /// applied to every strong-team member. For example, an expected gap of 10 with the strong team
    /// leading by 4 gives lack 6.
    /// </summary>
    public void EnhanceAttr()
    {
        Number rate_ = m_strongTeam.fightingCapacity / m_weakTeam.fightingCapacity;
        int expectDiff = MonoSingleton<ConfigManager>.Instance.GetConfig<FightingCapacityConfig>().GetExpectedScoreDiff(rate_);
        if (m_homeTeam.members.Count == 1)
        {
            expectDiff = (int)((Number)expectDiff * Number.half);
        }

        int strongScore = m_strongTeam == m_homeTeam ? m_homeScore : m_awayScore;
        // When both scores are equal, weakScore equals strongScore and actual becomes 0 whichever
        // team is strong.
        int weakScore = strongScore != m_homeScore ? m_homeScore : m_awayScore;
        int actual = strongScore - weakScore;
        int lack = expectDiff - actual;

        Number enhanceFactor = MonoSingleton<ConfigManager>.Instance.GetConfig<FightingCapacityConfig>().GetEnhanceFactor(lack);
        foreach (Player player in m_strongTeam.members)
        {
            player.EnhanceAttr(enhanceFactor);
        }
    }

    public void ProcessTurn(TurnInfo turn)
    {
        // 检查turn顺序
        if (turn.turnID != curTurnID + 1)
        {
            Debug.LogErrorFormat("GameMatch.ProcessTurn, turn.frameNum({0}) != curTurnID({1}) + 1", turn.turnID, curTurnID);
            return;
        }
        curTurnID = turn.turnID;

        if (tracer.enabled)
        {
            for (int i = 0; i < turn.inputs.Count; ++i)
            {
                var ti = turn.inputs[i];
                tracer.Log(TraceType.TurnInput, i, (int)ti.dir, (int)ti.cmd);
            }
        }

        do
        {
            // 更新玩家输入方向和指令
            foreach (Player player in playerMgr)
            {
                if (player.m_inputDispatcher == null)
                {
                    continue;
                }
                // Input slot i belongs to _accIDList[i]. Every player of that account receives the
                // same direction and command, whether or not it is the main role.
                for (int i = 0; i < turn.inputs.Count; ++i)
                {
                    var ti = turn.inputs[i];
                    string acc_id = _accIDList[i];
                    if (acc_id == player.m_roleInfo.acc_id)
                    {
                        player.m_inputDispatcher.dir = ti.dir;
                        player.m_inputDispatcher.cmd = ti.cmd;
                    }
                }
            }
        } while (false);
        
        // State values 0 and 1 both mean the account went offline and 2 means it reconnected. The
        // slot comes from the state's index, while the tracer logs the loop position.
        if (m_config.isPVP)
        {
            for (int i = 0; i < turn.client_states.Count; ++i)
            {
                var state = turn.client_states[i];
                int type = state.state;
                int index = state.index;
                string acc_id = _accIDList[index];
                if (type == 1 || type == 0)
                {
                    Debug.LogFormat("client disconnect--acc_id:{0}", acc_id);
                    tracer.Log(TraceType.AccountOffline, i, type);
                    HandleOffline(acc_id);
                }
                else if (type == 2)
                {
                    Debug.LogFormat("client reconnect--acc_id:{0}", acc_id);
                    tracer.Log(TraceType.AccountReconnect, i, type);
                    HandReconnect(acc_id);
                }
            }
        }
    }

    /// <summary>
    /// Records the remaining match time at disconnect and hands the main role to AI. In 1V1PLUS
    /// matches the game ends when two accounts are offline or the clock is in overtime; otherwise
    /// the clock's offline handling starts. Other match types end once every account on either side
    /// is offline.
    /// </summary>
    private void HandleOffline(string acc_id)
    {
        if ( !m_config.isPVP )
        {
            return;
        }
        
        Account account = GetAccount(acc_id);
        account.isOffline = true;
        account.offlineTime = m_gameTime.remainingTime;

        Player p = account.mainRole;
        if (p != null)
        {
            p.operMode = Player.OperMode.AI;
            Debug.LogFormat("PVP player taking over, {0} {1}", p.m_team.m_side, p.m_id);
        }

        if (m_config.matchType == telnorix.proto.msg.MatchType.MT_1V1PLUS)
        {
            if (GetOfflineAccountNum() == 2)
            {
                GameOver();
            }
            else if (m_gameTime.m_bOverTime)
            {
                GameOver();
            }
            else
            {
                m_gameTime.OnOffline();
            }
        }
        else if (IsTeamAllOffline(m_homeTeam))
        {
            GameOver();
        }
        else if (IsTeamAllOffline(m_awayTeam))
        {
            GameOver();
        }
    }

    /// <summary>
    /// Only members with an account id count. A team with no such members is never reported as all
    /// offline.
    /// </summary>
    private bool IsTeamAllOffline(Team team)
    {
        // count:客户端accountid不为空的玩家数 isoffline:离线数
        int isoffline = 0;
        int count = 0;
        foreach (Player p in team.members)
        {
            Account account = GetAccount(p.m_roleInfo.acc_id);
            if (account != null && account.acc_id != string.Empty)
            {
                count++;
                if (account.isOffline)
                {
                    isoffline++;
                }
            }
        }
        return count > 0 && isoffline == count;
    }

    /// <summary>
    /// Gives input back to the account's main role and clears the offline flag. The clock's
    /// reconnect handling runs only for 1V1PLUS matches.
    /// </summary>
    protected virtual void HandReconnect(string acc_id)
    {
        Account account = GetAccount(acc_id);
        Player p = account.mainRole;
        if (p != null)
        {
            p.operMode = Player.OperMode.Input;
            Debug.LogFormat("PVP player reconnect, {0}", p.m_id);
        }
        account.isOffline = false;
        if (matchType == telnorix.proto.msg.MatchType.MT_1V1PLUS)
        {
            m_gameTime.OnReconnect();
        }
    }

    /// <summary>
    /// True when the chosen side has at least one member that is not an NPC.
    /// </summary>
    protected bool IsRoleInTeam(bool isHome)
    {
        bool result = false;
        if (isHome)
        {
            for (int i = 0; i < m_homeTeam.members.Count; i++)
            {
                if (m_homeTeam.members[i].isNPC)
                {
                    continue;
                }
                result = true;
                break;
            }
        }
        else
        {
            for (int i = 0; i < m_awayTeam.members.Count; i++)
            {
                if (m_awayTeam.members[i].isNPC)
                {
                    continue;
                }
                result = true;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// A draw at time-up leads to the overtime state. Any other case, including a draw without the
    /// time-up flag, leads to the over state.
    /// </summary>
    public virtual void MatchTimeUp()
    {
        if (IsDraw() && m_gameTime.m_bTimeUp)
        {
            TryEnterOverTime();
        }
        else
        {
            TryEnterOver();
        }
    }

    /// <summary>
    /// Moves the clock into overtime and starts with the player close-up state, whereas
    /// TryEnterOverTime only sets the overtime state.
    /// </summary>
    public void EnterOverTime()
    {
        m_gameTime.EnterOverTime();
        m_stateMachine.SetState(MatchState.State.ePlayerCloseUp);
    }

    public void TryEnterOverTime()
    {
        m_stateMachine.SetState(MatchState.State.eOverTime);
    }

    public void TryEnterOver()
    {
        m_stateMachine.SetState(MatchState.State.eOver);
    }

    /// <summary>
    /// Unlike TryEnterOver, this also sets the over flag. Both are skipped when the state machine
    /// is already gone.
    /// </summary>
    public virtual void GameOver()
    {
        if (m_stateMachine != null)
        {
            over = true;
            m_stateMachine.SetState(MatchState.State.eOver);
        }
    }

    public void StartCoroutine(IEnumerator coroutine)
    {
        coCenter.StartCoroutine(coroutine);
    }

    /// <summary>
    /// Ignores null targets, invalid account ids and a target that is already the main role. A
    /// switch across sides is refused. The new role takes Input, or AI if the account is offline,
    /// and inherits any uncontrolled input state from the previous role, which drops to AI.
    /// SetMainRole then stores the role and notifies listeners.
    /// </summary>
    public virtual void SwitchMainrole(Player target)
    {
        if (target == null)
        {
            return;
        }
        if (GameUtils.CheckStringInvalid(target.m_roleInfo.acc_id))
        {
            return;
        }

        Account account = GetAccount(target.m_roleInfo.acc_id);
        Player prevMainRole = account.mainRole;
        if (prevMainRole == target)
        {
            return;
        }

        if (prevMainRole != null)
        {
            if (prevMainRole.m_team.m_side != target.m_team.m_side)
            {
                return;
            }

            if (account.isOffline)
            {
                target.operMode = Player.OperMode.AI;
            }
            else
            {
                target.operMode = Player.OperMode.Input;
            }

            if (prevMainRole.m_inputDispatcher != null && target.m_inputDispatcher != null)
            {
                target.m_inputDispatcher.TransmitUncontrolInfo(prevMainRole.m_inputDispatcher);
            }

            prevMainRole.operMode = Player.OperMode.AI;
            Debug.LogFormat("SwitchMainRole, Prev: {0} {1}", prevMainRole.m_roleInfo.acc_id, prevMainRole);
        }
        else if (account.isOffline)
        {
            target.operMode = Player.OperMode.AI;
        }
        else
        {
            target.operMode = Player.OperMode.Input;
        }

        SetMainRole(target.m_roleInfo.acc_id, target);
        Debug.LogFormat("SwitchMainRole, Cur: {0} {1} {2}", target.m_roleInfo.acc_id, target.m_team.m_side, target.m_id);
    }

    public virtual void OnDestroy()
    {
        // The current state is exited first, while the objects it may touch are still set.
        if (m_stateMachine.m_curState != null)
            m_stateMachine.m_curState.OnExit();


        destroyed = true;
        attrReduceItems = null;

        gameMode = null;
        mCurScene = null;

        // 清理AI
        if (m_awayTeam != null)
        {
            m_awayTeam.Clear();
        }
        m_awayTeam = null;

        m_config = null;
        m_context = null;
        // m_defenseTeam and m_offenseTeam have empty setters, so these assignments change nothing;
        // both become null anyway once the teams are cleared.
        m_defenseTeam = null;

        // 清理AI
        if (m_homeTeam != null)
            m_homeTeam.Clear();
        m_homeTeam = null;

        m_offenseTeam = null;
        m_ruler = null;
        m_stateMachine = null;
        m_gameTime = null;
        playerMgr.RemoveAllPlayers();
        m_RoadPathManager = null;

        Singleton<InputReader>.Instance.enabled = true;
    }

    //重写这个函数 判断由谁发起关闭战斗的操作
    public virtual telnorix.proto.msg.ExitMatchType GetExitType(string acc_id)
    {
        telnorix.proto.msg.ExitMatchType eType = telnorix.proto.msg.ExitMatchType.EMT_END;

        bool bHomeHasOther = false;

        foreach (var item in m_homeTeam)
        {
            if (!CheckIsOffLine(item.m_roleInfo.acc_id))
            {
                bHomeHasOther = true;
                break;
            }
        }

        bool bAwayHasOther = false;
        foreach (var item in m_awayTeam)
        {
            if (!CheckIsOffLine(item.m_roleInfo.acc_id))
            {
                bAwayHasOther = true;
                break;
            }
        }

        //双方都有玩家在线，当前角色是在线，那么游戏正常结束 
        if (bHomeHasOther && bAwayHasOther)
        {
            if (!CheckIsOffLine(acc_id))
            {
                eType = telnorix.proto.msg.ExitMatchType.EMT_END;
            }
            else
            {
                eType = telnorix.proto.msg.ExitMatchType.EMT_OFFLINE_END;
            }
        }
        else if (m_gameTime.elapsedTime < m_gameTime.awardTime)
        {
            eType = telnorix.proto.msg.ExitMatchType.EMT_BLANK;
        }
        else
        {
            if (!CheckIsOffLine(acc_id))
            {
                eType = telnorix.proto.msg.ExitMatchType.EMT_OTHER;
            }
            else
            {
                eType = telnorix.proto.msg.ExitMatchType.EMT_OFFLINE;
            }
        }

        return eType;
    }


    /// <summary>
    /// An invalid id is never offline. A valid id creates its account if it does not exist yet.
    /// </summary>
    private bool CheckIsOffLine(string acc_id)
    {
        if (!GameUtils.CheckStringInvalid(acc_id) && GetAccount(acc_id).isOffline)
        {
            return true;
        }
        return false;
    }

    #region Inner Type Define
    /// <summary>
    /// Wraps the server's match detail data. SetConfig must run before GameMatch is constructed,
    /// because the constructor reads random, tracer and matchData from it.
    /// </summary>
    public class Config
    {
        public IM.Random random;
        public MatchTracer tracer;

        public class TeamMember
        {
            public Team.Side team;
            public string id;
            public int pos;
            public string team_name;
            public uint AIID;
            public telnorix.proto.msg.RoleInfo roleInfo;
            public bool isRobot;
            public List<telnorix.proto.msg.EquipInfo> equipInfo;
            public List<telnorix.proto.msg.FightRole> squadInfo;
            public uint mode_type_id;
            public telnorix.proto.msg.BadgeBook badgeBook;
            public uint vip;
        }
 
        /// <summary>
        /// League type, match type and scene id read back whatever SetConfig wrote into matchData,
        /// including game mode overrides.
        /// </summary>
        public telnorix.proto.msg.LeagueType leagueType
        {
            get { return matchData.league_type; }
        }
        public telnorix.proto.msg.MatchType matchType
        {
            get { return matchData.match_type; }
        }
        public telnorix.proto.msg.MatchDiffDetailData diffData
        {
            get { return matchData.diffData; }
        }
        public telnorix.proto.msg.MatchDetailData matchData { get; private set; }
        public Level level
        {
            get { return Level.Easy; }
        }
        public bool needPlayPlot
        {
            get { return false; }
        }
        //是否显示玩家加入其他比赛类型中的昵称
        public bool needShowAccountName
        {
            // True only for league types other than the default value, career, challenge, practice
            // and the max marker.
            get
            {
                return leagueType != default(telnorix.proto.msg.LeagueType) &&
                        leagueType != telnorix.proto.msg.LeagueType.LT_CAREER &&
                        leagueType != telnorix.proto.msg.LeagueType.LT_CHALLENGE &&
                        leagueType != telnorix.proto.msg.LeagueType.LT_PRACTISE &&
                        leagueType != telnorix.proto.msg.LeagueType.LT_MAX;
            } 
        }
        public string session_id
        {
            get { return matchData.session_id; }
            set { matchData.session_id = value; }
        }
        public string room_id
        {
            get { return matchData.room_id; }
        }
        public uint sceneId
        {
            get { return matchData.scene_id; }
        }
        public uint gameModeID
        {
            get { return matchData.game_mode_id; }
        }
        public uint turnLength
        {
            get { return matchData.update_interval; }
        }
        public string ip
        {
            get { return matchData.game_ip; }
        }
        public int port
        {
            get { return (int)matchData.game_port; }
        }
        public bool isPVP
        {
            get
            {
                return matchData.isPvP != 0;
            }
        }

        /// <summary>
        /// The setter truncates through float to a whole uint. For example, 90.7 is stored as 90.
        /// </summary>
        public Number MatchTime
        {
            get { return (Number)matchData.match_time; }
            set { matchData.match_time = (uint)((float)value); }
        }

        /// <summary>
        /// An update interval of zero or below is only logged. When a game mode id is set and
        /// found, its match type, league, time and scene replace the server's values; the scene
        /// string must parse as a uint. A missing mode or zero scene id is logged but not rejected.
        /// </summary>
        public void SetConfig(telnorix.proto.msg.MatchDetailData data, IM.Random random, MatchTracer tracer)
        {
            if (data.update_interval <= 0)
            {
                Debug.LogErrorFormat("update_interval不能少于等于0");
            }
            matchData = data;
            this.random = random;
            this.tracer = tracer;
            
            Debug.LogWarningFormat("MatchType:{0},LeagueType:{1},isPVP:{2},", data.match_type.ToString(), data.league_type.ToString(), data.isPvP.ToString());

            if ( matchData.game_mode_id != 0 )
            {
                GameMode gameMode = MonoSingleton<ConfigManager>.Instance.GetConfig<GameModeConfig>().GetGameMode(matchData.game_mode_id);
                
                if (gameMode == null)
                {
                    Debug.LogErrorFormat("不存在gamemodeId:{0}", matchData.game_mode_id);
                }
                else
                {
                    matchData.match_type = gameMode.matchType;
                    matchData.league_type = gameMode.leagueType;
                    Debug.LogFormat("matchdata.matchtype:{0}", matchData.match_type.ToString());
                    matchData.match_time = gameMode.time;
                    matchData.scene_id = uint.Parse(gameMode.scene);
                }
            }

            if (sceneId == 0)
            {
                Debug.LogErrorFormat("没有正确场景(Scene）ID，请检查数据来源的正确性");
            }
        }
    }

    /// <summary>
    /// Sorted ascending by priority, so a lower number is notified earlier. The listener is held
    /// weakly.
    /// </summary>
    private struct ListenerInfo
    {
        public int priority;
        public WeakReference listener;
        public static int Comparer(ListenerInfo l, ListenerInfo r)
        {
            return l.priority.CompareTo(r.priority);
        }
    }

    /// <summary>
    /// offlineTime holds the clock's remaining time at the moment the account went offline.
    /// </summary>
    public class Account
    {
        public string acc_id;
        public Player mainRole;
        public bool isOffline;
        public Number offlineTime;
    }

    #endregion

    private int _awayScore;
    private int _homeScore;
    private MatchCoroutineCenter coCenter = new MatchCoroutineCenter();
    private readonly List<ListenerInfo> _listeners = new List<ListenerInfo>();
    private uint m_roomId;
    /// <summary>
    /// Maps input and client-state slots from each turn to account ids. Turn slot indices must stay
    /// below its length of six.
    /// </summary>
    public string[] _accIDList = new string[6];
    /// <summary>
    /// Filled lazily by GetAccount. Entries are never removed during the match.
    /// </summary>
    protected Dictionary<string, Account> _accounts = new Dictionary<string, Account>();

    private Number _preGoalShowTime = (Number)0;
}
