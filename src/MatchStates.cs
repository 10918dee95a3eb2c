using UnityEngine;

/// <summary>
/// The players stand still while the camera closes up on them, then the tip-off. A touch skips it.
/// </summary>
public class MatchStatePlayerCloseUp : MatchState
{
    static readonly IM.Number DURATION = 2;
    IM.Number _time;

    public MatchStatePlayerCloseUp(MatchStateMachine owner) : base(owner)
    {
        m_eState = State.ePlayerCloseUp;
    }

    public override void OnEnter(MatchState lastState)
    {
        FreezePlayers();
        PlayerManager playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            Player player = playerMgr.GetPlayerByIndex(i);
            player.m_StateMachine.SetState(PlayerState.State.eStand);
            if (player.m_inputDispatcher != null)
            {
                player.m_inputDispatcher.onScreenTouched += Next;
            }
        }
        m_match.SetCloseupPos();
        m_match.m_gameTime.m_gameMatchCountStop = true;
        m_match.m_gameTime.m_count24TimeStop = true;
        _time = IM.Number.zero;
    }

    public override void GameUpdate(IM.Number fDeltaTime)
    {
        _time += fDeltaTime;
        if (_time >= DURATION)
        {
            Next();
        }
    }

    public override bool IsCommandValid(Command command)
    {
        return false;
    }

    public override void OnExit()
    {
        PlayerManager playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            Player player = playerMgr.GetPlayerByIndex(i);
            if (player.m_inputDispatcher != null)
            {
                player.m_inputDispatcher.onScreenTouched -= Next;
            }
        }
    }

    // The players are ready: the match type starts play (a tip-off by default).
    void Next()
    {
        m_match.OnReady();
    }
}

/// <summary>
/// Jump ball: after a count down the first member of each team jumps; the one who wins it starts the
/// play with his team on offense. The ball is tossed up between them so that it comes back down as the
/// count ends, when the winner takes it.
/// </summary>
public class MatchStateTipOff : MatchState
{
    public static readonly IM.Number COUNT_DOWN = 3;
    static readonly IM.Number TOSS_HEIGHT = new IM.Number(3, 500);
    static readonly IM.Number TOSS_SPEED = new IM.Number(2);

    public IM.Number countDownTime;
    public System.Action onCounterDone;
    bool m_tossed;

    public MatchStateTipOff(MatchStateMachine owner) : base(owner)
    {
        m_eState = State.eTipOff;
    }

    public override void OnEnter(MatchState lastState)
    {
        FreezeAndStandPlayers();
        m_match.SetTipoffPos();
        m_match.m_homeTeam.m_role = GameMatch.MatchRole.eNone;
        m_match.m_awayTeam.m_role = GameMatch.MatchRole.eNone;

        UBasketball ball = m_match.mCurScene.mBall;
        if (ball.m_owner != null)
        {
            ball.m_owner.DropBall();
        }
        ball.Reset();
        Player home = m_match.m_homeTeam.GetMember(0);
        Player away = m_match.m_awayTeam.GetMember(0);
        IM.Vector3 center = (home.position + away.position) * IM.Number.half;
        center.y = TOSS_HEIGHT;
        ball.SetInitPos(center);

        m_match.m_gameTime.m_gameMatchCountStop = true;
        m_match.m_gameTime.m_count24TimeStop = true;
        countDownTime = COUNT_DOWN;
        m_tossed = false;
    }

    public override void GameUpdate(IM.Number fDeltaTime)
    {
        if (countDownTime <= IM.Number.zero)
        {
            return;
        }
        countDownTime -= fDeltaTime;
        // The toss goes up as long before the end as the ball takes to come back to the hands.
        if (!m_tossed && countDownTime <= TOSS_SPEED * 2 / -UBasketball.GRAVITY.y)
        {
            m_tossed = true;
            m_match.mCurScene.mBall.OnTipoff(IM.Vector3.up * TOSS_SPEED);
        }
        if (countDownTime > IM.Number.zero)
        {
            return;
        }
        if (onCounterDone != null)
        {
            onCounterDone();
        }
        Jump();
    }

    public override bool IsCommandValid(Command command)
    {
        return false;
    }

    // The jumpers' rebound against each other decides who tips the ball to his team.
    void Jump()
    {
        Player home = m_match.m_homeTeam.GetMember(0);
        Player away = m_match.m_awayTeam.GetMember(0);
        IM.Number homeJump = (int)home.m_finalAttrs["rebound"] + 1;
        IM.Number awayJump = (int)away.m_finalAttrs["rebound"] + 1;
        IM.Number rate = homeJump / (homeJump + awayJump);
        Player winner = m_match.m_random.value < rate ? home : away;

        winner.m_team.m_role = GameMatch.MatchRole.eOffense;
        winner.rivalTeam.m_role = GameMatch.MatchRole.eDefense;
        // The jump takes the place of any rebound the players reached for while the ball was up.
        PlayerManager playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            playerMgr.GetPlayerByIndex(i).m_toSkillInstance = null;
        }
        UBasketball ball = m_match.mCurScene.mBall;
        winner.GrabBall(ball);
        winner.m_StateMachine.SetState(PlayerState.State.eHold);
        m_match.m_ruler.m_toCheckBallTeam = null;
        m_match.m_gameTime.ResetCount24Time();
        Debug.LogFormat("Tip-off won by {0} ({1})", winner.m_name, winner.m_team.m_side);
        m_stateMachine.SetState(State.ePlaying);
    }
}

/// <summary>
/// Restart after a goal or a turnover: the offense takes the ball out beyond the arc, every player
/// goes to his begin spot, and play starts after a short count.
/// </summary>
public class MatchStateBegin : MatchState
{
    static readonly IM.Number DURATION = new IM.Number(1, 500);

    public bool needShowScreenShotAmin;
    IM.Number _time;

    // Time since the state began (the views count down to the start by it).
    public IM.Number countTime
    {
        get { return _time; }
    }

    public MatchStateBegin(MatchStateMachine owner) : base(owner)
    {
        m_eState = State.eBegin;
    }

    public override void OnEnter(MatchState lastState)
    {
        FreezeAndStandPlayers();
        m_match.InitBallHolder();
        m_match.ResetPlayerPos();
        m_match.m_ruler.m_toCheckBallTeam = null;
        m_match.m_gameTime.ResetCount24Time();
        m_match.m_gameTime.m_gameMatchCountStop = true;
        m_match.m_gameTime.m_count24TimeStop = true;
        _time = IM.Number.zero;
    }

    public override void GameUpdate(IM.Number fDeltaTime)
    {
        _time += fDeltaTime;
        m_match.ConstrainMovementOnBegin(_time);
        if (_time >= DURATION)
        {
            m_stateMachine.SetState(State.ePlaying);
        }
    }

    public override bool IsCommandValid(Command command)
    {
        return false;
    }
}

/// <summary>
/// Live play: players move and act, the clocks run. Time up (once no shot is in the air) goes to
/// MatchTimeUp; an expired shot clock with no shot in the air is a violation.
/// </summary>
public class MatchStatePlaying : MatchState
{
    public MatchStatePlaying(MatchStateMachine owner) : base(owner)
    {
        m_eState = State.ePlaying;
    }

    public override void OnEnter(MatchState lastState)
    {
        PlayerManager playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            Player player = playerMgr.GetPlayerByIndex(i);
            if (player.m_catchHelper != null)
            {
                player.m_catchHelper.enabled = true;
            }
            player.m_enablePickupDetector = true;
            player.m_enableMovement = true;
            player.m_enableAction = true;
        }
        m_match.m_gameTime.m_gameMatchCountStop = false;
        if (!m_match.m_gameTime.m_b24TimeUp)
        {
            m_match.m_gameTime.m_count24TimeStop = false;
        }
    }

    public override void GameUpdate(IM.Number fDeltaTime)
    {
        UBasketball ball = m_match.mCurScene.mBall;
        bool shotInAir = ball != null && (ball.m_ballState == BallState.eUseBall_Shoot || ball.m_ballState == BallState.eOnBasket);
        if (shotInAir)
        {
            return;
        }
        if (m_match.m_gameTime.m_bTimeUp)
        {
            m_match.MatchTimeUp();
        }
        else if (m_match.m_gameTime.m_b24TimeUp)
        {
            m_stateMachine.SetState(State.eFoul);
        }
    }
}

/// <summary>
/// A basket: the points go to the offense, everyone stops for a moment, then the other team takes the
/// ball out. In overtime the first basket ends the match; after time up the match time-up rules apply.
/// </summary>
public class MatchStateGoal : MatchState
{
    static readonly IM.Number DURATION = 2;

    public Player m_goalOwner;
    public bool readyForPlay;
    IM.Number _time;

    public MatchStateGoal(MatchStateMachine owner) : base(owner)
    {
        m_eState = State.eGoal;
    }

    public override void OnEnter(MatchState lastState)
    {
        FreezePlayers();
        UBasketball ball = m_match.mCurScene.mBall;
        m_goalOwner = ball.m_actor;
        int score = m_match.GetScore(ball.m_pt);
        Team.Side side = m_match.m_offenseTeam.m_side;
        if (side == Team.Side.eHome)
        {
            m_match.m_homeScore += score;
        }
        else
        {
            m_match.m_awayScore += score;
        }
        if (m_match.m_gameTime.m_bTimeUp)
        {
            m_match.NotifyOnCriticalShoot(true);
        }

        m_match.m_gameTime.m_gameMatchCountStop = true;
        m_match.m_gameTime.m_count24TimeStop = true;
        Debug.LogFormat("Goal: {0} +{1} by {2}, score {3}:{4}", side, score,
            m_goalOwner != null ? m_goalOwner.m_name : string.Empty, m_match.m_homeScore, m_match.m_awayScore);
        readyForPlay = true;
        _time = IM.Number.zero;
    }

    public override void GameUpdate(IM.Number fDeltaTime)
    {
        _time += fDeltaTime;
        if (_time < DURATION)
        {
            return;
        }
        if (m_match.m_gameTime.m_bOverTime)
        {
            m_match.TryEnterOver();
        }
        else if (m_match.m_gameTime.m_bTimeUp)
        {
            m_match.MatchTimeUp();
        }
        else
        {
            m_stateMachine.SetState(State.eBegin);
        }
    }

    public override bool IsCommandValid(Command command)
    {
        return false;
    }

    public override void OnExit()
    {
        readyForPlay = false;
        m_match.InitPlayerStatus();
        if (m_match.EnableSwitchRole())
        {
            m_match.m_ruler.SwitchRole();
        }
    }
}

/// <summary>
/// Shot clock violation: play stops and the ball goes to the other team.
/// </summary>
public class MatchStateFoul : MatchState
{
    static readonly IM.Number DURATION = new IM.Number(1, 500);
    IM.Number _time;

    public MatchStateFoul(MatchStateMachine owner) : base(owner)
    {
        m_eState = State.eFoul;
    }

    public override void OnEnter(MatchState lastState)
    {
        FreezePlayers();
        m_match.m_gameTime.m_gameMatchCountStop = true;
        m_match.m_gameTime.m_count24TimeStop = true;
        Debug.LogFormat("Shot clock violation: {0}", m_match.m_offenseTeam != null ? m_match.m_offenseTeam.m_side : Team.Side.None);
        _time = IM.Number.zero;
    }

    public override void GameUpdate(IM.Number fDeltaTime)
    {
        _time += fDeltaTime;
        if (_time < DURATION)
        {
            return;
        }
        if (m_match.m_gameTime.m_bTimeUp)
        {
            m_match.MatchTimeUp();
            return;
        }
        m_match.m_ruler.SwitchRole();
        m_stateMachine.SetState(State.eBegin);
    }

    public override bool IsCommandValid(Command command)
    {
        return false;
    }
}
