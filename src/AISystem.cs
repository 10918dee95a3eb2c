using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// One behaviour of a computer-controlled player; it moves him (through his move helper) and queues
/// his skills, and asks its system to move on to another behaviour.
/// </summary>
public class AIState
{
    public enum Type
    {
        eInit,
        eIdle,
        eOffense,
        ePositioning,
        eDefense,
        eTraceBall,
        eShoot,
        eSteal,
        eCrossOver,
        ePractiseBlock_Idle,
        ePractiseBlock_Positioning,
        ePractiseBlock_Layup,
        ePractiseGuide_Idle,
        ePractiseGuide_Face2Mate,
        ePractiseGuide_TraceBall,
        ePractiseGuide_Positioning,
        ePractiseGuide_Pass,
        ePractiseGuide_Block,
        ePractiseGuide_Layup,
        ePractiseGuide_Shoot,
        ePractiseGuide_Defense,
        ePractiseGuide_RequireBall,
        ePractiseGuide_Dunk,
        ePractiseGuide_Run2Pos,
        ePractiseGuide_Rebound,
        ePractiseLayupDunk_Defense,
        ePractiseLayupDunk_Block,
        ePractiseLayupDunk_Positioning,
        ePractisePass_Idle,
        ePractisePass_Positioning,
        ePractisePass_RequireBall,
        ePractisePass_TraceBall,
        ePractisePass_Pass,
        eMax,
    }

    public Type m_eType = Type.eInit;
    protected AISystem m_system;
    protected Player m_player;
    protected GameMatch m_match;

    protected UBasketball m_ball
    {
        get { return m_match.mCurScene.mBall; }
    }

    public AIState(AISystem owner)
    {
        m_system = owner;
        m_player = owner.m_player;
        m_match = owner.m_match;
    }

    public virtual void OnEnter(AIState lastState) { }
    public virtual void Update(IM.Number fDeltaTime) { }
    public virtual void OnExit() { }
    public virtual void OnPlayerCollided(Player other) { }

    protected void PlayerTryMoveToTarget(IM.Vector3 target)
    {
        m_player.m_moveHelper.MoveTo(m_match.mCurScene.mGround.ClampToCourt(target));
    }

    protected bool MoveTargetReached()
    {
        return !m_player.m_moveHelper.moving;
    }

    // Heard when the player's move reaches its target.
    public virtual void ArriveAtMoveTarget() { }

    // Queues the command's skill if the player can use it now; true when queued.
    protected bool TryCommand(Command cmd)
    {
        SkillInstance skill = m_player.m_skillSystem.GetValidSkillInMatch(cmd);
        if (skill == null)
        {
            return false;
        }
        m_player.m_toSkillInstance = skill;
        m_player.m_moveHelper.StopMove();
        return true;
    }

    // Moves on to the behaviour the situation asks for when it is another one; true then.
    protected bool MovedOn()
    {
        Type next = AISystem_Basic.Decide(m_player);
        if (next == m_eType)
        {
            return false;
        }
        m_system.SetTransaction(next);
        return true;
    }

    // Standing, running or holding: free to start something new.
    protected bool IsPlayerIdle()
    {
        PlayerState.State s = m_player.m_StateMachine.m_curState.m_eState;
        return s == PlayerState.State.eStand || s == PlayerState.State.eRun || s == PlayerState.State.eHold
            || s == PlayerState.State.eDefense;
    }
}

/// <summary>
/// Runs a computer-controlled player's behaviours, one at a time.
/// </summary>
public class AISystem
{
    public bool m_enable = true;
    public GameMatch m_match { get; private set; }
    public Player m_player { get; private set; }
    public uint m_aiid { get; private set; }
    public AIState m_curState { get; private set; }
    protected AIState[] m_arStateList = new AIState[(int)AIState.Type.eMax];
    AIState.Type m_initialState;

    public AISystem(GameMatch match, Player player, AIState.Type initialState, uint aiid = 0)
    {
        m_match = match;
        m_player = player;
        m_aiid = aiid;
        m_initialState = initialState;
        _BuildAIState();
        player.m_moveHelper.onMoveToTarget += _OnMoveToTarget;
    }

    void _OnMoveToTarget()
    {
        if (m_enable && m_player.m_aiMgr == this && m_player.operMode == Player.OperMode.AI && m_curState != null)
        {
            m_curState.ArriveAtMoveTarget();
        }
    }

    protected virtual void _BuildAIState()
    {
    }

    public AIState GetState(AIState.Type type)
    {
        return m_arStateList[(int)type];
    }

    public void SetTransaction(AIState.Type type, int priority = 0)
    {
        AIState next = m_arStateList[(int)type];
        if (next == null || next == m_curState)
        {
            return;
        }
        AIState last = m_curState;
        if (last != null)
        {
            last.OnExit();
        }
        m_curState = next;
        next.OnEnter(last);
    }

    // Back to the first behaviour, with nothing queued and no move going on.
    public void Reset()
    {
        if (m_curState != null)
        {
            m_curState.OnExit();
        }
        m_curState = null;
        m_player.m_moveHelper.StopMove();
        m_player.m_toSkillInstance = null;
        m_player.m_moveType = MoveType.eMT_Stand;
    }

    public void Update(IM.Number fDeltaTime)
    {
        if (!m_enable)
        {
            return;
        }
        if (m_curState == null)
        {
            SetTransaction(m_initialState);
        }
        if (m_curState != null)
        {
            m_curState.Update(fDeltaTime);
        }
    }
}

/// <summary>
/// The match AI: with the ball it attacks the basket, without it on offense it finds open spots, on
/// defense it guards its man (steals, blocks), and any free ball is chased by the nearest players.
/// Its choices draw on the match's random source, so a seed always plays out the same way.
/// </summary>
public class AISystem_Basic : AISystem
{
    public AISystem_Basic(GameMatch match, Player player, AIState.Type initialState, uint aiid = 0)
        : base(match, player, initialState, aiid)
    {
    }

    protected override void _BuildAIState()
    {
        m_arStateList[(int)AIState.Type.eInit] = new AI_Init(this);
        m_arStateList[(int)AIState.Type.eIdle] = new AI_Idle(this);
        m_arStateList[(int)AIState.Type.eOffense] = new AI_Offense(this);
        m_arStateList[(int)AIState.Type.ePositioning] = new AI_Positioning(this);
        m_arStateList[(int)AIState.Type.eDefense] = new AI_Defense(this);
        m_arStateList[(int)AIState.Type.eTraceBall] = new AI_TraceBall(this);
        m_arStateList[(int)AIState.Type.eSteal] = new AI_Steal(this);
        m_arStateList[(int)AIState.Type.eShoot] = new AI_Command(this, AIState.Type.eShoot, Command.Shoot);
        m_arStateList[(int)AIState.Type.eCrossOver] = new AI_Command(this, AIState.Type.eCrossOver, Command.CrossOver);
    }

    // The behaviour the present play calls for.
    public static AIState.Type Decide(Player player)
    {
        GameMatch match = player.match;
        UBasketball ball = match.mCurScene.mBall;
        if (ball == null)
        {
            return AIState.Type.eIdle;
        }
        if (ball.m_owner == player)
        {
            return AIState.Type.eOffense;
        }
        bool free = ball.m_owner == null && ball.m_ballState != BallState.eUseBall_Pass && ball.m_ballState != BallState.eUseBall_Alleyoop;
        if (free && AI_TraceBall.IsChaser(player))
        {
            return AIState.Type.eTraceBall;
        }
        if (player.m_team.m_role == GameMatch.MatchRole.eOffense)
        {
            return AIState.Type.ePositioning;
        }
        if (player.m_team.m_role == GameMatch.MatchRole.eDefense)
        {
            return AIState.Type.eDefense;
        }
        return AIState.Type.eIdle;
    }
}

public class AI_Init : AIState
{
    public AI_Init(AISystem owner) : base(owner)
    {
        m_eType = Type.eInit;
    }

    public override void Update(IM.Number fDeltaTime)
    {
        m_system.SetTransaction(AISystem_Basic.Decide(m_player));
    }
}

public class AI_Idle : AIState
{
    public AI_Idle(AISystem owner) : base(owner)
    {
        m_eType = Type.eIdle;
    }

    public override void OnEnter(AIState lastState)
    {
        m_player.m_moveHelper.StopMove();
    }

    public override void Update(IM.Number fDeltaTime)
    {
        MovedOn();
    }
}

/// <summary>
/// With the ball: take it out beyond the arc when it must be checked, pass to a teammate asking for
/// it, finish near the basket, shoot when open or when the shot clock runs down, else drive in.
/// </summary>
public class AI_Offense : AIState
{
    static readonly IM.Number CHECK_OUT = new IM.Number(7, 500);
    static readonly IM.Number OPEN_RANGE = new IM.Number(2);
    static readonly IM.Number LATE_CLOCK = new IM.Number(3);
    IM.Number m_thinkTime;

    public AI_Offense(AISystem owner) : base(owner)
    {
        m_eType = Type.eOffense;
    }

    public override void OnEnter(AIState lastState)
    {
        m_thinkTime = m_match.m_random.Range(new IM.Number(0, 300), new IM.Number(0, 800));
        m_player.m_moveType = MoveType.eMT_Stand;
    }

    public override void Update(IM.Number fDeltaTime)
    {
        if (MovedOn() || !IsPlayerIdle() || m_player.m_toSkillInstance != null)
        {
            return;
        }
        IM.Vector3 basket = m_match.mCurScene.mBasket.m_vShootTarget;
        basket.y = IM.Number.zero;
        if (m_match.m_ruler.m_toCheckBallTeam == m_player.m_team)
        {
            IM.Vector3 outDir = GameUtils.HorizonalNormalized(m_player.position, basket);
            if (outDir == IM.Vector3.zero)
            {
                outDir = IM.Vector3.forward;
            }
            PlayerTryMoveToTarget(basket + outDir * CHECK_OUT);
            return;
        }
        m_thinkTime -= fDeltaTime;
        if (m_thinkTime > IM.Number.zero)
        {
            return;
        }
        m_thinkTime = m_match.m_random.Range(new IM.Number(0, 300), new IM.Number(0, 700));
        _Think(basket);
    }

    void _Think(IM.Vector3 basket)
    {
        IM.Random random = m_match.m_random;
        foreach (Player mate in m_player.m_team.GetTeamMates(m_player))
        {
            if (mate.m_StateMachine.m_curState.m_eState == PlayerState.State.eRequireBall && random.value < new IM.Number(0, 700))
            {
                m_player.m_passTarget = mate;
                if (TryCommand(Command.Pass))
                {
                    return;
                }
            }
        }
        Area area = m_player.area;
        bool open = _IsOpen();
        bool late = m_match.m_gameTime.m_count24Time < LATE_CLOCK;
        if (area == Area.eSpecial || area == Area.eNear)
        {
            // The better finisher of the two: a dunk when the player dunks as well as he lays up.
            bool dunk = m_player.m_finalAttrs["dunk_near"] >= m_player.m_finalAttrs["layup_near"] && random.value < new IM.Number(0, 700);
            if ((dunk && TryCommand(Command.Dunk)) || TryCommand(Command.Layup))
            {
                return;
            }
        }
        // A good shooter takes his open shot from range more often.
        IM.Number shootChance = area == Area.eFar
            ? (IM.Number)(int)m_player.m_finalAttrs["shoot_far"] / new IM.Number(150)
            : (IM.Number)(int)m_player.m_finalAttrs["shoot_middle"] / new IM.Number(150);
        if (late || (open && random.value < shootChance))
        {
            if (TryCommand(Command.Shoot))
            {
                return;
            }
        }
        if (!open && m_player.m_team.GetMemberCount() > 1 && random.value < new IM.Number(0, 250))
        {
            m_player.m_passTarget = null;
            if (TryCommand(Command.Pass))
            {
                return;
            }
        }
        if (!open && random.value < new IM.Number(0, 150) && TryCommand(Command.CrossOver))
        {
            return;
        }
        // Drive: a spot closer to the basket, a little to one side.
        IM.Vector3 toPlayer = GameUtils.HorizonalNormalized(m_player.position, basket);
        IM.Vector3 side = IM.Vector3.Cross(IM.Vector3.up, toPlayer) * random.Range(-new IM.Number(1, 500), new IM.Number(1, 500));
        IM.Number dist = random.Range(new IM.Number(1), new IM.Number(3));
        PlayerTryMoveToTarget(basket + toPlayer * dist + side);
    }

    bool _IsOpen()
    {
        foreach (Player p in m_player.rivalTeam)
        {
            if (m_player.GetDistToOther(p) < OPEN_RANGE && m_player.m_AOD.GetStateByPlayer(p) != AOD.Zone.eEmpty)
            {
                return false;
            }
        }
        return true;
    }
}

/// <summary>
/// On offense without the ball: move between open spots round the arc and the paint, asking for the
/// ball now and then when open.
/// </summary>
public class AI_Positioning : AIState
{
    static readonly IM.Number SPACING = new IM.Number(2, 500);
    IM.Number m_waitTime;

    public AI_Positioning(AISystem owner) : base(owner)
    {
        m_eType = Type.ePositioning;
    }

    public override void OnEnter(AIState lastState)
    {
        m_player.m_moveType = MoveType.eMT_Stand;
        _PickSpot();
    }

    public override void Update(IM.Number fDeltaTime)
    {
        if (MovedOn() || !IsPlayerIdle() || !MoveTargetReached())
        {
            return;
        }
        m_waitTime -= fDeltaTime;
        if (m_waitTime > IM.Number.zero)
        {
            return;
        }
        if (m_ball.m_owner != null && m_match.m_random.value < new IM.Number(0, 300) && TryCommand(Command.RequireBall))
        {
            m_waitTime = new IM.Number(2);
            return;
        }
        _PickSpot();
    }

    void _PickSpot()
    {
        List<RoadPathManager.Sector> sectors = m_match.m_RoadPathManager.m_sectors;
        m_waitTime = m_match.m_random.Range(new IM.Number(1), new IM.Number(2));
        if (sectors.Count == 0)
        {
            return;
        }
        for (int tries = 0; tries < 4; ++tries)
        {
            IM.Vector3 spot = sectors[m_match.m_random.Range(0, sectors.Count)].center;
            bool crowded = false;
            foreach (Player mate in m_player.m_team.GetTeamMates(m_player))
            {
                if (GameUtils.HorizonalDistance(mate.position, spot) < SPACING)
                {
                    crowded = true;
                }
            }
            if (!crowded)
            {
                PlayerTryMoveToTarget(spot);
                return;
            }
        }
    }
}

/// <summary>
/// On defense: stay between the man and the basket in the defensive stance, reach for his ball now
/// and then, and go up against his shot.
/// </summary>
public class AI_Defense : AIState
{
    static readonly IM.Number GAP_ON_BALL = new IM.Number(1, 200);
    static readonly IM.Number GAP_OFF_BALL = new IM.Number(2);
    static readonly IM.Number STEAL_RANGE = new IM.Number(1, 500);
    static readonly IM.Number BLOCK_RANGE = new IM.Number(2);
    Player m_blockedShooter;

    public AI_Defense(AISystem owner) : base(owner)
    {
        m_eType = Type.eDefense;
    }

    public override void OnEnter(AIState lastState)
    {
        m_player.m_moveType = MoveType.eMT_Defense;
        m_blockedShooter = null;
    }

    public override void OnExit()
    {
        m_player.m_moveType = MoveType.eMT_Stand;
        m_player.m_moveHelper.StopMove();
    }

    public override void Update(IM.Number fDeltaTime)
    {
        if (MovedOn())
        {
            return;
        }
        Player target = m_player.m_defenseTarget;
        if (target == null)
        {
            List<Player> rivals = m_player.rivalTeam.GetSortedPlayersByDistance(m_player);
            if (rivals.Count == 0)
            {
                return;
            }
            target = rivals[0];
        }
        m_player.m_moveType = MoveType.eMT_Defense;
        if (!IsPlayerIdle() || m_player.m_toSkillInstance != null)
        {
            return;
        }
        IM.Number dist = m_player.GetDistToOther(target);
        PlayerState.State targetState = target.m_StateMachine.m_curState.m_eState;
        bool shooting = targetState == PlayerState.State.ePrepareToShoot || targetState == PlayerState.State.eShoot
            || targetState == PlayerState.State.eLayup || targetState == PlayerState.State.eDunk;
        if (!shooting)
        {
            m_blockedShooter = null;
        }
        if (shooting && m_blockedShooter != target && dist <= BLOCK_RANGE)
        {
            m_blockedShooter = target;
            if (m_match.m_random.value < IM.Number.half && TryCommand(Command.Block))
            {
                return;
            }
        }
        if (target.m_bWithBall && dist <= STEAL_RANGE && m_match.m_random.value < new IM.Number(0, 40))
        {
            m_system.SetTransaction(Type.eSteal);
            return;
        }

        IM.Vector3 basket = m_match.mCurScene.mBasket.m_vShootTarget;
        IM.Vector3 toBasket = GameUtils.HorizonalNormalized(basket, target.position);
        IM.Vector3 spot = target.position + toBasket * (target.m_bWithBall ? GAP_ON_BALL : GAP_OFF_BALL);
        if (GameUtils.HorizonalDistance(spot, m_player.position) > new IM.Number(0, 400))
        {
            PlayerTryMoveToTarget(spot);
        }
    }
}

/// <summary>
/// A free ball: the nearest player of each team goes for it, jumps for a rebound in reach, or waits
/// under the basket while a shot is up.
/// </summary>
public class AI_TraceBall : AIState
{
    static readonly IM.Number REBOUND_SPOT = new IM.Number(2);
    // Set by a script: the player does not dive for balls out of reach.
    public bool disableBodyThrowCatch;

    public AI_TraceBall(AISystem owner) : base(owner)
    {
        m_eType = Type.eTraceBall;
    }

    // The player of his team nearest the ball chases it.
    public static bool IsChaser(Player player)
    {
        UBasketball ball = player.match.mCurScene.mBall;
        IM.Number mine = GameUtils.HorizonalDistance(ball.position, player.position);
        foreach (Player mate in player.m_team.GetTeamMates(player))
        {
            IM.Number d = GameUtils.HorizonalDistance(ball.position, mate.position);
            if (d < mine || (d == mine && mate.index < player.index))
            {
                return false;
            }
        }
        return true;
    }

    public override void OnEnter(AIState lastState)
    {
        m_player.m_moveType = MoveType.eMT_Stand;
    }

    public override void Update(IM.Number fDeltaTime)
    {
        if (MovedOn() || !IsPlayerIdle() || m_player.m_toSkillInstance != null)
        {
            return;
        }
        UBasketball ball = m_ball;
        IM.Vector3 basket = m_match.mCurScene.mBasket.m_vShootTarget;
        basket.y = IM.Number.zero;
        if (ball.m_ballState == BallState.eUseBall_Shoot || ball.m_ballState == BallState.eOnBasket)
        {
            IM.Vector3 side = GameUtils.HorizonalNormalized(m_player.position, basket);
            if (side == IM.Vector3.zero)
            {
                side = IM.Vector3.forward;
            }
            PlayerTryMoveToTarget(basket + side * REBOUND_SPOT);
            return;
        }
        if (ball.m_ballState == BallState.eRebound && ball.m_picker == null
            && ReboundHelper.InReboundRange(m_player) && TryCommand(Command.Rebound))
        {
            return;
        }
        IM.Vector3 land;
        ball.GetPositionInAir(ball.m_fTime + new IM.Number(0, 300), out land);
        if (ball.m_ballState == BallState.eLoseBall && ball.curVel == IM.Vector3.zero)
        {
            land = ball.position;
        }
        PlayerTryMoveToTarget(land);
    }
}

/// <summary>
/// Reaches in for the ball of the man guarded, then goes back to defense. A script may turn steals
/// off (bypass).
/// </summary>
public class AI_Steal : AIState
{
    public bool bypass;
    bool m_started;

    public AI_Steal(AISystem owner) : base(owner)
    {
        m_eType = Type.eSteal;
    }

    public override void OnEnter(AIState lastState)
    {
        m_started = !bypass && TryCommand(Command.Steal);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        if (m_started && (m_player.m_toSkillInstance != null || m_player.m_StateMachine.m_curState.m_eState == PlayerState.State.eSteal))
        {
            return;
        }
        m_system.SetTransaction(AISystem_Basic.Decide(m_player));
    }
}

/// <summary>
/// A move a script asks of the player (a shot, a crossover): it is started as soon as the player's
/// state allows it, then the match AI takes over again.
/// </summary>
public class AI_Command : AIState
{
    Command m_command;
    bool m_started;

    public AI_Command(AISystem owner, Type type, Command command) : base(owner)
    {
        m_eType = type;
        m_command = command;
    }

    public override void OnEnter(AIState lastState)
    {
        m_started = false;
        m_player.m_moveHelper.StopMove();
    }

    public override void Update(IM.Number fDeltaTime)
    {
        if (!m_started)
        {
            m_started = TryCommand(m_command);
            return;
        }
        if (m_player.m_toSkillInstance != null || m_player.m_StateMachine.m_curState is PlayerState_Skill)
        {
            return;
        }
        m_system.SetTransaction(AISystem_Basic.Decide(m_player));
    }
}
