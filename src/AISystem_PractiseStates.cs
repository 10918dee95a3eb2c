using telnorix.proto.msg;

/// <summary>
/// Layup practise defender: stays between the player he guards and the basket in the defensive
/// stance, and jumps to block (AI_PractiseLayupDunk_Block) when the player goes up for a layup or dunk
/// within reach.
/// </summary>
public class AI_PractiseLayupDunk_Defense : AIState
{
    static readonly IM.Number GAP = new IM.Number(1, 200);
    static readonly IM.Number BLOCK_RANGE = new IM.Number(2);

    public AI_PractiseLayupDunk_Defense(AISystem owner) : base(owner)
    {
        m_eType = Type.ePractiseLayupDunk_Defense;
    }

    public override void OnEnter(AIState lastState)
    {
        m_player.m_moveType = MoveType.eMT_Defense;
    }

    public override void Update(IM.Number fDeltaTime)
    {
        Player target = m_player.m_defenseTarget;
        if (target == null || !IsPlayerIdle())
        {
            return;
        }
        PlayerState.State state = target.m_StateMachine.m_curState.m_eState;
        if ((state == PlayerState.State.eLayup || state == PlayerState.State.eDunk) && m_player.GetDistToOther(target) <= BLOCK_RANGE)
        {
            m_system.SetTransaction(Type.ePractiseLayupDunk_Block);
            return;
        }
        IM.Vector3 toBasket = GameUtils.HorizonalNormalized(m_match.mCurScene.mBasket.m_vShootTarget, target.position);
        IM.Vector3 spot = target.position + toBasket * GAP;
        if (GameUtils.HorizonalDistance(spot, m_player.position) > new IM.Number(0, 400))
        {
            PlayerTryMoveToTarget(spot);
        }
        else
        {
            m_player.m_moveHelper.StopMove(MoveType.eMT_Defense);
        }
    }
}

/// <summary>
/// Pass practise teammate, waiting for what to do: with the ball he passes it back, a loose ball he
/// goes for, while his mate has the ball he gets open.
/// </summary>
public class AI_PractisePass_Idle : AIState
{
    public AI_PractisePass_Idle(AISystem owner) : base(owner)
    {
        m_eType = Type.ePractisePass_Idle;
    }

    public override void OnEnter(AIState lastState)
    {
        m_player.m_moveHelper.StopMove(MoveType.eMT_Stand);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        UBasketball ball = m_ball;
        if (m_player.m_bWithBall)
        {
            m_system.SetTransaction(Type.ePractisePass_Pass);
        }
        else if (ball.m_owner == null && (ball.m_ballState == BallState.eLoseBall || ball.m_ballState == BallState.eRebound))
        {
            m_system.SetTransaction(Type.ePractisePass_TraceBall);
        }
        else if (ball.m_owner != null && ball.m_owner.m_team == m_player.m_team)
        {
            m_system.SetTransaction(Type.ePractisePass_Positioning);
        }
    }
}

/// <summary>
/// Gets open for a pass: to the side of the basket away from the mate with the ball, then asks for it.
/// </summary>
public class AI_PractisePass_Positioning : AIState
{
    static readonly IM.Number OPEN_DIST = new IM.Number(3);

    public AI_PractisePass_Positioning(AISystem owner) : base(owner)
    {
        m_eType = Type.ePractisePass_Positioning;
    }

    public override void OnEnter(AIState lastState)
    {
        Player mate = m_ball.m_owner;
        IM.Vector3 basket = m_match.mCurScene.mBasket.m_vShootTarget;
        basket.y = IM.Number.zero;
        IM.Number side = mate != null && mate.position.x > IM.Number.zero ? -OPEN_DIST : OPEN_DIST;
        PlayerTryMoveToTarget(basket + new IM.Vector3(side, IM.Number.zero, -OPEN_DIST));
    }

    public override void Update(IM.Number fDeltaTime)
    {
        if (m_ball.m_owner == null || m_ball.m_owner.m_team != m_player.m_team || m_player.m_bWithBall)
        {
            m_system.SetTransaction(Type.ePractisePass_Idle);
        }
    }

    public override void ArriveAtMoveTarget()
    {
        m_system.SetTransaction(Type.ePractisePass_RequireBall);
    }
}

/// <summary>
/// Asks the mate with the ball for it, until it comes or the mate has it no more.
/// </summary>
public class AI_PractisePass_RequireBall : AIState
{
    public AI_PractisePass_RequireBall(AISystem owner) : base(owner)
    {
        m_eType = Type.ePractisePass_RequireBall;
    }

    public override void OnEnter(AIState lastState)
    {
        Player mate = m_ball.m_owner;
        if (mate != null)
        {
            m_player.FaceTo(mate.position);
        }
        TryCommand(Command.RequireBall);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        UBasketball ball = m_ball;
        bool coming = ball.m_ballState == BallState.eUseBall_Pass && ball.m_catcher == m_player;
        if (m_player.m_bWithBall || (!coming && (ball.m_owner == null || ball.m_owner.m_team != m_player.m_team)))
        {
            m_system.SetTransaction(Type.ePractisePass_Idle);
        }
    }

    public override void OnExit()
    {
        m_player.m_toSkillInstance = null;
    }
}

/// <summary>
/// Goes for a loose ball until someone has it.
/// </summary>
public class AI_PractisePass_TraceBall : AIState
{
    public AI_PractisePass_TraceBall(AISystem owner) : base(owner)
    {
        m_eType = Type.ePractisePass_TraceBall;
    }

    public override void Update(IM.Number fDeltaTime)
    {
        UBasketball ball = m_ball;
        if (ball.m_owner != null || (ball.m_ballState != BallState.eLoseBall && ball.m_ballState != BallState.eRebound))
        {
            m_system.SetTransaction(Type.ePractisePass_Idle);
            return;
        }
        PlayerTryMoveToTarget(ball.position);
    }
}

/// <summary>
/// Passes the ball back to the mate.
/// </summary>
public class AI_PractisePass_Pass : AIState
{
    public AI_PractisePass_Pass(AISystem owner) : base(owner)
    {
        m_eType = Type.ePractisePass_Pass;
    }

    public override void OnEnter(AIState lastState)
    {
        m_player.m_moveHelper.StopMove(MoveType.eMT_Stand);
        m_player.m_passTarget = m_player.m_team.members.Find(p => p != m_player);
        TryCommand(Command.Pass);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        if (!m_player.m_bWithBall || m_player.m_toSkillInstance == null && m_player.m_StateMachine.m_curState.m_eState != PlayerState.State.ePass)
        {
            m_system.SetTransaction(Type.ePractisePass_Idle);
        }
    }
}
