/// <summary>
/// Builds the AI state machines for several practice modes. Each AISystem subclass fills
/// m_arStateList in _BuildAIState with state objects indexed by AIState.Type, and the states move
/// the player between those slots through SetTransaction. Most states queue a skill in
/// m_player.m_toSkillInstance on entry, watch the player's state machine or ball possession in
/// Update, and clear the skill in OnExit. The guide states read the current step from the match's
/// PractiseBehaviourGuide using the system's index, and they return to Idle, which dispatches on
/// that step's type. The block states follow the tutorial step of PractiseBehaviourBlock, and the
/// layup-dunk positioning state reports reaching the basket area through a callback.
/// </summary>
public class AISystem_PractiseBlock : AISystem
{
	public AISystem_PractiseBlock(GameMatch match, Player player, AIState.Type initialState= AIState.Type.eInit)
		:base(match, player, initialState)
	{

	}

	/// <summary>
	/// Each slot is indexed by the enum value cast to int, so any state a later SetTransaction
	/// names must be stored here first.
	/// </summary>
	protected override void _BuildAIState()
	{
		m_arStateList[(int)AIState.Type.ePractiseBlock_Idle] = new AI_PractiseBlock_Idle(this);
		m_arStateList[(int)AIState.Type.ePractiseBlock_Positioning] = new AI_PractiseBlock_Positioning(this);
		m_arStateList[(int)AIState.Type.ePractiseBlock_Layup] = new AI_PractiseBlock_Layup(this);		
	}
}

/// <summary>
/// Queues a dunk skill on entry and hands control back to Idle once the player's state machine is
/// no longer in the dunk state.
/// </summary>
public class AI_PractiseBlock_Dunk : AIState
{

	public AI_PractiseBlock_Dunk(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseBlock_Layup;
	}

	public override void OnEnter(AIState lastState)
	{
		// Takes the second entry of the basic dunk skills, so GetBasicSkillsByCommand must return
		// at least two entries for index 1 to exist.
		m_player.m_toSkillInstance = m_player.m_skillSystem.GetBasicSkillsByCommand(Command.Dunk)[1];
	}

	public override void Update(IM.Number fDeltaTime)
	{
		if (m_player.m_StateMachine.m_curState.m_eState != PlayerState.State.eDunk)
		{
			m_system.SetTransaction(Type.ePractiseBlock_Idle);
		}
	}

	public override void OnExit()
	{
		// Clears the queued skill so nothing set by this state stays pending after it exits.
		m_player.m_toSkillInstance = null;
	}
}
/// <summary>
/// Keeps the player standing until it holds the ball and, during the tutorial, until the tutorial
/// step is Run. It then starts the run to the basket.
/// </summary>
public class AI_PractiseBlock_Idle : AIState
{
    private PractiseBehaviourBlock behaviour;
    public AI_PractiseBlock_Idle(AISystem owner) : base(owner)
    {
        m_eType = Type.ePractiseBlock_Idle;
    }

    public override void OnEnter(AIState lastState)
    {
        // Update reads behaviour without a check, so this state is usable only in a
        // GameMatch_Practise whose practise_behaviour is a PractiseBehaviourBlock.
        behaviour = (m_match as GameMatch_Practise).practise_behaviour as PractiseBehaviourBlock;
        m_player.m_dir = -1;
        m_player.m_moveType = telnorix.proto.msg.MoveType.eMT_Stand;
    }
    public override void Update(IM.Number fDeltaTime)
    {
        // In the tutorial, holding the ball is not enough and the step must also be Run. Outside
        // the tutorial, gaining the ball starts positioning at once.
        if (behaviour.in_tutorial)
        {
            if (behaviour.step == PractiseBehaviourBlock.Step.Run && m_player.m_bWithBall)
            {
                m_system.SetTransaction(Type.ePractiseBlock_Positioning);
            }
        }
        else
        {
            if (m_player.m_bWithBall)
            {
                m_system.SetTransaction(Type.ePractiseBlock_Positioning);
            }
        }
    }


}
/// <summary>
/// Queues a layup skill chosen with no direction and returns to Idle once the player's current
/// state is anything but eLayup.
/// </summary>
public class AI_PractiseBlock_Layup : AIState
{

	public AI_PractiseBlock_Layup(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseBlock_Layup;
	}

	public override void OnEnter(AIState lastState)
	{
		m_player.m_toSkillInstance = m_player.m_skillSystem.GetValidSkillInMatch(Command.Layup, EDirection.eNone, null);
	}

	public override void Update(IM.Number fDeltaTime)
	{
		if (m_player.m_StateMachine.m_curState.m_eState != PlayerState.State.eLayup)
		{
			m_system.SetTransaction(Type.ePractiseBlock_Idle);
		}
	}

	public override void OnExit()
	{
		m_player.m_toSkillInstance = null;
	}
}
/// <summary>
/// Runs the player to the floor point under the basket's shoot target and switches to Layup once it
/// is close enough horizontally. During the tutorial it falls back to Idle while the step is not
/// Run.
/// </summary>
public class AI_PractiseBlock_Positioning : AIState
{
    IM.Vector3 basketCenter;
    private PractiseBehaviourBlock behaviour;
    public AI_PractiseBlock_Positioning(AISystem owner) : base(owner)
    {
        m_eType = Type.ePractiseBlock_Positioning;
    }

    public override void OnEnter(AIState lastState)
    {
        basketCenter = m_match.mCurScene.mBasket.m_vShootTarget;
        // Zeroing y moves the target from the shoot target's height down to the floor plane the
        // player moves on.
        basketCenter.y = 0;
        PlayerTryMoveToTarget(basketCenter);

        // If the match is not a GameMatch_Practise, behaviour keeps whatever value it held from an
        // earlier entry.
        GameMatch_Practise match = m_match as GameMatch_Practise;
        if(match != null)
        {
            behaviour = match.practise_behaviour as PractiseBehaviourBlock;
        }
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        // The two checks run in the same Update with no return between them, so both transitions
        // can be requested in one frame.
        if (behaviour.in_tutorial && behaviour.step != PractiseBehaviourBlock.Step.Run)
        {
            m_system.SetTransaction(Type.ePractiseBlock_Idle);
        }

        // Distance is measured horizontally only, so height differences do not affect reaching the
        // layup range given by IM.Number(1,800).
        if (GameUtils.HorizonalDistance(m_player.position, basketCenter) <= new IM.Number(1,800))
        {
            m_system.SetTransaction(Type.ePractiseBlock_Layup);
        }
    }
}
/// <summary>
/// Queues a shot with no direction and sets m_bForceShoot. It returns to Idle once the player is in
/// neither ePrepareToShoot nor eShoot.
/// </summary>
public class AI_PractiseBlock_Shoot : AIState
{

	public AI_PractiseBlock_Shoot(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseBlock_Layup;
	}

	public override void OnEnter(AIState lastState)
	{
		m_player.m_toSkillInstance = m_player.m_skillSystem.GetValidSkillInMatch(Command.Shoot, EDirection.eNone, null);
		m_player.m_bForceShoot = true;
    }

	public override void Update(IM.Number fDeltaTime)
	{
		// Both shoot phases count as still shooting, so the state holds through the preparation as
		// well as the shot.
		if (m_player.m_StateMachine.m_curState.m_eState != PlayerState.State.ePrepareToShoot && m_player.m_StateMachine.m_curState.m_eState != PlayerState.State.eShoot)
		{
			m_system.SetTransaction(Type.ePractiseBlock_Idle);
		}
	}

	public override void OnExit()
	{
		m_player.m_toSkillInstance = null;
	}
}
/// <summary>
/// Guide AI for a scripted practice, where index selects which step entry of PractiseBehaviourGuide
/// this player follows.
/// </summary>
public class AISystem_PractiseGuide : AISystem
{
	/// <summary>
	/// The guide states that consult the script pass index to GetBehaviour, so it must be set
	/// before their Update runs.
	/// </summary>
	public int index;
	public AISystem_PractiseGuide(GameMatch match, Player player, AIState.Type initialState = AIState.Type.eInit)
		:base(match, player, initialState)
	{

	}

	/// <summary>
	/// Registers thirteen states. The ePractiseGuide_Run2Pos slot holds
	/// AI_PractiseGuide_Run2WayPoint.
	/// </summary>
	protected override void _BuildAIState()
	{
		m_arStateList[(int)AIState.Type.ePractiseGuide_Idle] = new AI_PractiseGuide_Idle(this);
		m_arStateList[(int)AIState.Type.ePractiseGuide_Face2Mate] = new AI_PractiseGuide_Face2Mate(this);
		m_arStateList[(int)AIState.Type.ePractiseGuide_TraceBall] = new AI_PractiseGuide_TraceBall(this);
		m_arStateList[(int)AIState.Type.ePractiseGuide_Positioning] = new AI_PractiseGuide_Positioning(this);
        m_arStateList[(int)AIState.Type.ePractiseGuide_Pass] = new AI_PractiseGuide_Pass(this);
        m_arStateList[(int)AIState.Type.ePractiseGuide_Block] = new AI_PractiseGuide_Block(this);
		m_arStateList[(int)AIState.Type.ePractiseGuide_Layup] = new AI_PractiseGuide_Layup(this);
        m_arStateList[(int)AIState.Type.ePractiseGuide_Shoot] = new AI_PractiseGuide_Shoot(this);
        m_arStateList[(int)AIState.Type.ePractiseGuide_Defense] = new AI_PractiseGuide_Defense(this);
        m_arStateList[(int)AIState.Type.ePractiseGuide_RequireBall] = new AI_PractiseGuide_RequireBall(this);
        m_arStateList[(int)AIState.Type.ePractiseGuide_Dunk] = new AI_PractiseGuide_Dunk(this);
        m_arStateList[(int)AIState.Type.ePractiseGuide_Run2Pos] = new AI_PractiseGuide_Run2WayPoint(this);
        m_arStateList[(int)AIState.Type.ePractiseGuide_Rebound] = new AI_PractiseGuide_Rebound(this);
    }
}
/// <summary>
/// Shared base that caches the guide behaviour and the owner cast to AISystem_PractiseGuide, so
/// derived states can reach index and the step list.
/// </summary>
public class AI_PractiseGuide_Base : AIState
{
    protected PractiseBehaviourGuide behaviour;
    protected AISystem_PractiseGuide system;
    public AI_PractiseGuide_Base(AISystem owner) : base(owner)
    {
        // Resolved once at construction, so the match's practise_behaviour must already be a
        // PractiseBehaviourGuide when _BuildAIState creates the states. Any other behaviour type
        // leaves this field null.
        behaviour = (m_match as GameMatch_Practise).practise_behaviour as PractiseBehaviourGuide;
        system = owner as AISystem_PractiseGuide;
    }
}
/// <summary>
/// Queues a block skill chosen with no direction and returns to Idle when the player leaves eBlock.
/// </summary>
public class AI_PractiseGuide_Block : AI_PractiseGuide_Base
{

	public AI_PractiseGuide_Block(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseGuide_Block;
	}

	public override void OnEnter(AIState lastState)
	{
		base.OnEnter(lastState);
        m_player.m_toSkillInstance = m_player.m_skillSystem.GetValidSkillInMatch(Command.Block, EDirection.eNone, null);
    }

	public override void Update(IM.Number fDeltaTime)
	{
		var curState = m_player.m_StateMachine.m_curState;
		// A missing current state is skipped for this frame rather than treated as leaving the
		// block.
		if (curState == null) return;
		if (curState.m_eState != PlayerState.State.eBlock )
		{
			system.SetTransaction(Type.ePractiseGuide_Idle);
		}
	}

	public override void OnExit()
	{
		m_player.m_toSkillInstance = null;
	}
}
/// <summary>
/// Guards the defense target while the script step is Defense, and goes back to Idle as soon as the
/// step changes.
/// </summary>
public class AI_PractiseGuide_Defense : AI_PractiseGuide_Base
{

	public AI_PractiseGuide_Defense(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseGuide_Defense;
	}

	public override void Update(IM.Number fDeltaTime)
	{
        // This is checked first each frame, so no movement or skill is issued once the script has
        // moved past the Defense step.
        if (behaviour.GetBehaviour(system.index).type != PractiseStepBehaviourType.Defense)
        {
            system.SetTransaction(Type.ePractiseGuide_Idle);
            return;
        }

        // The guard spot is two units from the defense target along that target's direction to the
        // basket, which puts it between target and basket. For example, a target at (0,0,5) whose
        // dirToBasket is (0,0,1) gives a spot at (0,0,7). m_defenseTarget must be non-null here.
        var dir = m_player.m_defenseTarget.dirToBasket;
        var target = m_player.m_defenseTarget.position + dir * 2;
        // Outside the IM.Number(0,500) tolerance the player keeps moving. Inside it, the player
        // stops and switches to the defensive move type to hold the spot.
        if (GameUtils.HorizonalDistance(target, m_player.position) > new IM.Number(0,500))
        {
            PlayerTryMoveToTarget(target);
        }
        else
        {
            m_player.m_moveHelper.StopMove(telnorix.proto.msg.MoveType.eMT_Stand);
            m_player.m_moveType = telnorix.proto.msg.MoveType.eMT_Defense;
        }

        // The first basic defense skill is queued again every frame while this state lasts, and
        // OnExit clears it.
        var skills = m_player.m_skillSystem.GetBasicSkillsByCommand(Command.Defense);
        if (skills.Count != 0)
        {
            m_player.m_toSkillInstance = skills[0];
        }

    }

	public override void OnExit()
	{
		m_player.m_toSkillInstance = null;
	}
}
/// <summary>
/// Queues the first basic dunk skill, if any exists, and stays until the player no longer holds the
/// ball.
/// </summary>
public class AI_PractiseGuide_Dunk : AI_PractiseGuide_Base
{

	public AI_PractiseGuide_Dunk(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseGuide_Dunk;
	}

	public override void OnEnter(AIState lastState)
	{
		base.OnEnter(lastState);
		var skills = m_player.m_skillSystem.GetBasicSkillsByCommand(Command.Dunk);
		if (skills.Count != 0)
		{
			m_player.m_toSkillInstance = skills[0];
		}
	}

	public override void Update(IM.Number fDeltaTime)
	{
		// Leaving depends on ball possession, not on the player's state, so this state lasts as
		// long as the ball is held.
		if (!m_player.m_bWithBall)
		{
			system.SetTransaction(Type.ePractiseGuide_Idle);
			return;
		}
		
	}

	public override void OnExit()
	{
		m_player.m_toSkillInstance = null;
	}
}
/// <summary>
/// Stands still and turns toward the first teammate that is not this player, every frame, until the
/// step type changes.
/// </summary>
public class AI_PractiseGuide_Face2Mate : AI_PractiseGuide_Base
{
    /// <summary>
    /// If the team has no other member, mate keeps its earlier value, which is null the first time.
    /// </summary>
    Player mate;

    public AI_PractiseGuide_Face2Mate(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseGuide_Face2Mate;
	}

	public override void OnEnter(AIState lastState)
	{
		base.OnEnter(lastState);
		m_player.m_dir = -1;
		m_player.m_moveType = telnorix.proto.msg.MoveType.eMT_Stand;
        for (int i = 0; i < m_player.m_team.members.Count; i++)
        {
		    // This local hides the field, which is why the assignment below uses this.mate.
		    var mate = m_player.m_team.members[i];
            if (mate != m_player)
            {
                this.mate = mate;
                break;
            }
        }
    }

	public override void Update(IM.Number fDeltaTime)
	{
		// Facing is recomputed each frame, so it follows the teammate if the teammate moves.
		m_player.forward = m_player.GetDirToOther(mate);
		if (behaviour.GetBehaviour(system.index).type != PractiseStepBehaviourType.Face2Mate )
		{
			system.SetTransaction(Type.ePractiseGuide_Idle);
		}
	}

}
/// <summary>
/// Acts as the guide's dispatcher: each frame it reads the current step for this player's index and
/// moves to the matching state.
/// </summary>
public class AI_PractiseGuide_Idle : AI_PractiseGuide_Base
{
    public AI_PractiseGuide_Idle(AISystem owner) : base(owner)
    {
        m_eType = Type.ePractiseGuide_Idle;
    }

    public override void OnEnter(AIState lastState)
    {
        base.OnEnter(lastState);
        m_player.m_moveHelper.StopMove(telnorix.proto.msg.MoveType.eMT_Stand);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        var behaviour = this.behaviour.GetBehaviour(system.index);
        // Step types without a case leave the player idle, and the check repeats on the next
        // frame.
        switch (behaviour.type)
        {
            case PractiseStepBehaviourType.Face2Mate:
                system.SetTransaction(Type.ePractiseGuide_Face2Mate);
                break;
            case PractiseStepBehaviourType.PickRun2Target:
            // Both pick steps chase the ball only while it is loose. While someone holds it, Idle
            // keeps waiting.
            case PractiseStepBehaviourType.PickBall:
                if (m_ball.m_ballState == BallState.eLoseBall)
                {
                    system.SetTransaction(Type.ePractiseGuide_TraceBall);
                }
                break;
            case PractiseStepBehaviourType.Run2Basket:
                system.SetTransaction(Type.ePractiseGuide_Positioning);
                break;
            case PractiseStepBehaviourType.Layup:
                // Layup, Dunk, Shoot and Pass wait here until the player has the ball, while the
                // other handled step types switch at once.
                if (m_player.m_bWithBall)
                {
                    system.SetTransaction(Type.ePractiseGuide_Layup);
                }
                break;
            case PractiseStepBehaviourType.Dunk:
                if (m_player.m_bWithBall)
                {
                    system.SetTransaction(Type.ePractiseGuide_Dunk);
                }
                break;
            case PractiseStepBehaviourType.Shoot:
                if (m_player.m_bWithBall)
                {
                    system.SetTransaction(Type.ePractiseGuide_Shoot);
                }
                break;
            case PractiseStepBehaviourType.Run2WayPoint:
                system.SetTransaction(Type.ePractiseGuide_Run2Pos);
                break;
            case PractiseStepBehaviourType.Defense:
                system.SetTransaction(Type.ePractiseGuide_Defense);
                break;
            case PractiseStepBehaviourType.RequireBall:
                system.SetTransaction(Type.ePractiseGuide_RequireBall);
                break;
            case PractiseStepBehaviourType.Pass:
                if (m_player.m_bWithBall)
                {
                    system.SetTransaction(Type.ePractiseGuide_Pass);
                }
                break;
            case PractiseStepBehaviourType.Block:
                system.SetTransaction(Type.ePractiseGuide_Block);
                break;
            case PractiseStepBehaviourType.Rebound:
                system.SetTransaction(Type.ePractiseGuide_Rebound);
                break;
        }

    }
}
/// <summary>
/// Queues the first basic layup skill, if any exists, and returns to Idle once the player no longer
/// holds the ball.
/// </summary>
public class AI_PractiseGuide_Layup : AI_PractiseGuide_Base
{

	public AI_PractiseGuide_Layup(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseGuide_Layup;
	}

	public override void OnEnter(AIState lastState)
	{
		base.OnEnter(lastState);
		var skills = m_player.m_skillSystem.GetBasicSkillsByCommand(Command.Layup);
		if (skills.Count != 0)
		{
			m_player.m_toSkillInstance = skills[0];
		}
	}

	public override void Update(IM.Number fDeltaTime)
	{
		if (!m_player.m_bWithBall)
		{
			system.SetTransaction(Type.ePractiseGuide_Idle);
			return;
		}
		
	}

	public override void OnExit()
	{
		m_player.m_toSkillInstance = null;
	}
}
/// <summary>
/// Targets the first teammate that is not this player and queues a pass skill that matches the
/// direction to that teammate. It returns to Idle on the first Update.
/// </summary>
public class AI_PractiseGuide_Pass : AI_PractiseGuide_Base
{

	public AI_PractiseGuide_Pass(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseGuide_Pass;
	}

	public override void OnEnter(AIState lastState)
	{
		base.OnEnter(lastState);

		Player mate = null;

        for (int i = 0; i < m_player.m_team.members.Count; i++)
        {
            var m = m_player.m_team.members[i];
            if (m != m_player)
            {
                mate = m;
                break;
            }
        }
        m_player.m_passTarget = mate;

		// The direction is computed against m_player.forward, so the skill chosen depends on which
		// way the player faces when entering.
		var dir = InputDispatcher.GetMoveDirection(m_player.forward, m_player.GetDirToOther(m_player.m_passTarget));
		
		m_player.m_toSkillInstance = m_player.m_skillSystem.GetValidSkillInMatch(Command.Pass, dir, null);
        // An error is logged only when no skill was found although the current state would accept
        // a Pass command. The log includes the direction and the distance to the mate.
        if (m_player.m_toSkillInstance == null && m_player.m_StateMachine.m_curState.IsCommandValid(Command.Pass))
        {
            UnityEngine.Debug.LogErrorFormat("No valid pass skill. {0} dir:{1} dist:{2}", m_player, dir, m_player.GetDistToOther(mate));
        }
	}

	public override void Update(IM.Number fDeltaTime)
	{
        system.SetTransaction(Type.ePractiseGuide_Idle);
    }

	public override void OnExit()
	{
		m_player.m_toSkillInstance = null;
	}
}
/// <summary>
/// Runs toward the basket's shoot target while the step is Run2Basket. It returns to Idle on
/// arrival or when the step changes.
/// </summary>
public class AI_PractiseGuide_Positioning : AI_PractiseGuide_Base
{
	IM.Vector3 shootTarget;

	public AI_PractiseGuide_Positioning(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseGuide_Positioning;
	}

	public override void OnEnter(AIState lastState)
	{
		base.OnEnter(lastState);
		// Unlike the block-practice positioning, the shoot target's height is kept as it is here.
		shootTarget = m_match.mCurScene.mBasket.m_vShootTarget;
	}

	public override void Update(IM.Number fDeltaTime)
	{
		if (behaviour.GetBehaviour(system.index).type == PractiseStepBehaviourType.Run2Basket)
        {
            // The move is requested again every frame with the same target.
            PlayerTryMoveToTarget(shootTarget);
        }
        else
        {
            system.SetTransaction(Type.ePractiseGuide_Idle);
        }
    }

	public override void ArriveAtMoveTarget()
	{
        base.ArriveAtMoveTarget();
        system.SetTransaction(Type.ePractiseGuide_Idle);
    }
}

/// <summary>
/// Queues the first basic rebound skill and marks the rebound player state to lose. It returns to
/// Idle once the player leaves eRebound.
/// </summary>
public class AI_PractiseGuide_Rebound : AI_PractiseGuide_Base
{
    public AI_PractiseGuide_Rebound(AISystem owner) : base(owner)
    {
        m_eType = Type.ePractiseGuide_Rebound;
    }

    public override void OnEnter(AIState lastState)
    {
        base.OnEnter(lastState);
        var skills = m_player.m_skillSystem.GetBasicSkillsByCommand(Command.Rebound);
        if (skills.Count != 0)
        {
            m_player.m_toSkillInstance = skills[0];
            // GetState must return a PlayerState_Rebound here. m_forceToLose is set on that state
            // object and is not reset by this class.
            PlayerState_Rebound stateRebound = m_player.m_StateMachine.GetState(PlayerState.State.eRebound) as PlayerState_Rebound;
            stateRebound.m_forceToLose = true;
        }
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        if (m_player.m_StateMachine.m_curState.m_eState != PlayerState.State.eRebound)
        {
            system.SetTransaction(Type.ePractiseGuide_Idle);
        }
    }
}
/// <summary>
/// Waits one unit of time, then queues the stored require-ball skill. It returns to Idle as soon as
/// the player has the ball.
/// </summary>
public class AI_PractiseGuide_RequireBall : AI_PractiseGuide_Base
{
    private IM.Vector3 playerOrigPos;
    private SkillInstance toRequireBallSkill;
    private GameUtils.Timer timer;
    public AI_PractiseGuide_RequireBall(AISystem owner) : base(owner)
    {
        m_eType = Type.ePractiseGuide_RequireBall;
    }

    public override void OnEnter(AIState lastState)
    {
        base.OnEnter(lastState);
        var skills = m_player.m_skillSystem.GetBasicSkillsByCommand(Command.RequireBall);
        if (skills.Count != 0)
        {
            // If no basic require-ball skill exists, toRequireBallSkill keeps its earlier value,
            // null at first, and the timer queues that value.
            this.toRequireBallSkill = skills[0];
        }

        playerOrigPos = (m_player.position);
        // A new timer is created on every entry, so the delay restarts each time. stop is cleared
        // so that the timer.Update calls in Update drive it.
        timer = new GameUtils.Timer(IM.Number.one, _OnTimer);
        timer.stop = false;

    }

    void _OnTimer()
    {
        m_player.m_toSkillInstance = toRequireBallSkill;
    }

    void _OnMoveToTarget()
    {
        // Moves to playerOrigPos offset on x and z by two values from the match's random source.
        m_player.m_moveHelper.MoveTo(new IM.Vector3(m_match.m_random.value, 0, m_match.m_random.value) + playerOrigPos);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        timer.Update(fDeltaTime);
        if (m_player.m_bWithBall)
        {
            system.SetTransaction(Type.ePractiseGuide_Idle);
            return;
        }
    }

    public override void OnExit()
    {
        m_player.m_toSkillInstance = null;
        m_player.m_moveHelper.onMoveToTarget -= _OnMoveToTarget;
    }


}
/// <summary>
/// Moves to targetPos on entry and returns to Idle on arrival.
/// </summary>
public class AI_PractiseGuide_Run2WayPoint : AI_PractiseGuide_Base
{
    /// <summary>
    /// OnEnter reads targetPos only once, so it must be set before the transition into this state.
    /// </summary>
    public IM.Vector3 targetPos = IM.Vector3.zero;

    public AI_PractiseGuide_Run2WayPoint(AISystem owner) : base(owner)
    {
        m_eType = Type.ePractiseGuide_Run2Pos;
    }

    public override void OnEnter(AIState lastState)
    {
        base.OnEnter(lastState);
        PlayerTryMoveToTarget(targetPos);
    }


    public override void ArriveAtMoveTarget()
    {
        base.ArriveAtMoveTarget();
        system.SetTransaction(Type.ePractiseGuide_Idle);
    }


}
/// <summary>
/// Queues a shot with no direction and forces it. It returns to Idle once the player is in neither
/// eShoot nor ePrepareToShoot.
/// </summary>
public class AI_PractiseGuide_Shoot : AI_PractiseGuide_Base
{

	public AI_PractiseGuide_Shoot(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseGuide_Shoot;
	}

	public override void OnEnter(AIState lastState)
	{
		base.OnEnter(lastState);
		m_player.m_toSkillInstance = m_player.m_skillSystem.GetValidSkillInMatch(Command.Shoot, EDirection.eNone, null);
		m_player.m_bForceShoot = true;
    }

	public override void Update(IM.Number fDeltaTime)
	{
        if (m_player.m_StateMachine.m_curState.m_eState != PlayerState.State.eShoot
            && m_player.m_StateMachine.m_curState.m_eState != PlayerState.State.ePrepareToShoot)
		{
			system.SetTransaction(Type.ePractiseGuide_Idle);
		}
	}

	public override void OnExit()
	{
		m_player.m_toSkillInstance = null;
	}
}
/// <summary>
/// With the ball, it switches to Pass on a Pass step, or on a PickRun2Target step runs to a spot
/// offset from the defense target. Without the ball, it returns to Idle if someone else holds the
/// ball, or else chases the loose ball.
/// </summary>
public class AI_PractiseGuide_TraceBall : AI_PractiseGuide_Base
{

	public AI_PractiseGuide_TraceBall(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseGuide_TraceBall;
	}

	public override void Update(IM.Number fDeltaTime)
	{

		if (m_player.m_bWithBall)
		{
            var behaviour = this.behaviour.GetBehaviour(system.index);
            if (behaviour.type == PractiseStepBehaviourType.Pass)
            {
                system.SetTransaction(Type.ePractiseGuide_Pass);
            }
            else if (behaviour.type == PractiseStepBehaviourType.PickRun2Target && m_player.m_defenseTarget != null)
            {
                // The run target is two units from the defense target along the normalized
                // horizontal direction between the player and that target. It is recomputed every
                // frame as both players move.
                var dir = GameUtils.HorizonalNormalized(m_player.position, m_player.m_defenseTarget.position);
                PlayerTryMoveToTarget(m_player.m_defenseTarget.position + dir * 2);
            }

		}
		else if (m_match.mCurScene.mBall.m_owner != null)
		{
			system.SetTransaction(Type.ePractiseGuide_Idle);
		}
		else
		{
			// The move target is the ball's own position, which is refreshed each frame while the
			// ball stays loose.
			PlayerTryMoveToTarget(m_match.mCurScene.mBall.position);
		}
	}

	/// <summary>
	/// Bumping into another player during a PickRun2Target step ends the run and switches to
	/// Positioning. Other step types ignore the collision.
	/// </summary>
	public override void OnPlayerCollided(Player colPlayer)
	{
		base.OnPlayerCollided(colPlayer);
        if (behaviour.GetBehaviour(system.index).type != PractiseStepBehaviourType.PickRun2Target)
        {
            return;
        }
        m_system.SetTransaction(Type.ePractiseGuide_Positioning);
		
	}
}
/// <summary>
/// Layup-dunk practice AI with Defense, Block and Positioning states.
/// </summary>
public class AISystem_PractiseLayupDunk : AISystem
{
	public AISystem_PractiseLayupDunk(GameMatch match, Player player, AIState.Type initialState= AIState.Type.eInit)
		:base(match, player, initialState)
	{

	}

	protected override void _BuildAIState()
	{
		m_arStateList[(int)AIState.Type.ePractiseLayupDunk_Defense] = new AI_PractiseLayupDunk_Defense(this);
		m_arStateList[(int)AIState.Type.ePractiseLayupDunk_Block] = new AI_PractiseLayupDunk_Block(this);
		m_arStateList[(int)AIState.Type.ePractiseLayupDunk_Positioning] = new AI_PractiseLayupDunk_Positioning(this);
	}
}
/// <summary>
/// Queues the first basic block skill, if any exists, and returns to Defense once the player leaves
/// eBlock.
/// </summary>
public class AI_PractiseLayupDunk_Block : AIState
{

	public AI_PractiseLayupDunk_Block(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseLayupDunk_Block;
	}

	public override void OnEnter(AIState lastState)
	{
		var skills = m_player.m_skillSystem.GetBasicSkillsByCommand(Command.Block);
		if (skills.Count != 0)
		{
			m_player.m_toSkillInstance = skills[0];
		}
	}

	public override void Update(IM.Number fDeltaTime)
	{
		if (m_player.m_StateMachine.m_curState.m_eState != PlayerState.State.eBlock )
		{
			m_system.SetTransaction(Type.ePractiseLayupDunk_Defense);
		}
	}

	public override void OnExit()
	{
	}
}
/// <summary>
/// Runs to the floor point under the shoot target and signals through onEnterLayupArea once the
/// player is within range.
/// </summary>
public class AI_PractiseLayupDunk_Positioning : AIState
{
	IM.Vector3 basketCenter;
	/// <summary>
	/// Subscribers are attached from outside. With none set, reaching the area has no effect.
	/// </summary>
	public Delegate onEnterLayupArea;
	public delegate void Delegate();
	public AI_PractiseLayupDunk_Positioning(AISystem owner) : base(owner)
	{
		m_eType = Type.ePractiseLayupDunk_Positioning;
	}

	public override void OnEnter(AIState lastState)
	{
		basketCenter = m_match.mCurScene.mBasket.m_vShootTarget;
		basketCenter.y = 0;
		PlayerTryMoveToTarget(basketCenter);
	}

	public override void Update(IM.Number fDeltaTime)
	{
		base.Update(fDeltaTime);

		// The callback fires on every Update while the player is inside the IM.Number(2,700)
		// range, not once, so a subscriber that should act once must guard itself.
		if ( GameUtils.HorizonalDistance(m_player.position, basketCenter) <= new IM.Number(2,700))
		{
			if (onEnterLayupArea != null)
				onEnterLayupArea();
		}
	}
}
/// <summary>
/// Pass practice AI that registers Idle, Positioning, RequireBall, TraceBall and Pass states.
/// </summary>
public class AISystem_PractisePass : AISystem
{
	public AISystem_PractisePass(GameMatch match, Player player, AIState.Type initialState= AIState.Type.eInit)
		:base(match, player, initialState)
	{

	}

	protected override void _BuildAIState()
	{
		m_arStateList[(int)AIState.Type.ePractisePass_Idle] = new AI_PractisePass_Idle(this);
		m_arStateList[(int)AIState.Type.ePractisePass_Positioning] = new AI_PractisePass_Positioning(this);
		m_arStateList[(int)AIState.Type.ePractisePass_RequireBall] = new AI_PractisePass_RequireBall(this);
		m_arStateList[(int)AIState.Type.ePractisePass_TraceBall] = new AI_PractisePass_TraceBall(this);
		m_arStateList[(int)AIState.Type.ePractisePass_Pass] = new AI_PractisePass_Pass(this);
	}
}
