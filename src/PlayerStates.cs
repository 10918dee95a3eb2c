/*
 * Holds the concrete player states. The basic states (stand, hold, run, defense) accept any
 * command and each frame move between one another from the ball and movement flags. Skill states
 * read a key-frame time from their clip on entry, and on the first Update where m_time reaches it
 * they perform their event once (pass, release, dunk, rebound grab, block, steal, cross), guarded
 * by a flag. Success rates come from a hedging calculation of the two players' attributes,
 * adjusted by the match and compared with the match's random value. A state whose precondition
 * fails on entry clears m_curAction and switches straight to Stand or Hold. Block and CrossOver
 * also force the opposing player into Blocked or DefenseCross.
 */
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// No action: the player is held by the match flow. Once he may move again he stands or holds.
/// </summary>
public class PlayerState_None : PlayerState
{
    public PlayerState_None(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        // This value picks the slot the machine files the state under.
        m_eState = State.eNone;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        // m_curAction stays empty, so this state never reports action done.
        m_player.animMgr.CrossFade(m_player.m_bWithBall ? "hold" : "stand", false);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        // Checked every frame; once movement is allowed the player leaves None.
        if (m_player.m_enableMovement)
        {
            m_stateMachine.SetState(m_player.m_bWithBall ? State.eHold : State.eStand);
        }
    }
}

/// <summary>
/// The basic states (standing, holding, running, defending): any command may start from them.
/// </summary>
public abstract class PlayerState_Basic : PlayerState
{
    protected PlayerState_Basic(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
    }

    /// <summary>
    /// Because of this, only the match state can refuse a skill started from a basic state.
    /// </summary>
    public override bool IsCommandValid(Command command)
    {
        return true;
    }
}

/// <summary>
/// Standing without the ball; any command may start from here. Moving starts a run (or a defensive
/// slide in defense stance).
/// </summary>
public class PlayerState_Stand : PlayerState_Basic
{
    public PlayerState_Stand(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.eStand;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        // Stand tracks its clip, so listeners get OnActionDone once per entry when the clip's
        // length has passed; the player stays standing.
        m_curAction = "stand";
        m_player.animMgr.CrossFade(m_curAction, false);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        // The ball check comes first, so a player who gets the ball goes to Hold even while
        // movement is disabled.
        if (m_player.m_bWithBall)
        {
            m_stateMachine.SetState(State.eHold);
            return;
        }
        if (!m_player.m_enableMovement)
        {
            return;
        }
        // The defense move type wins over the direction, so the player enters Defense even when
        // standing still.
        if (m_player.m_moveType == MoveType.eMT_Defense)
        {
            m_stateMachine.SetState(State.eDefense);
        }
        else if (m_player.moveDirection != IM.Vector3.zero)
        {
            m_stateMachine.SetState(State.eRun);
        }
    }
}

/// <summary>
/// Holding the ball on the spot (dribbling in place); moving dribbles on.
/// </summary>
public class PlayerState_Hold : PlayerState_Basic
{
    public PlayerState_Hold(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.eHold;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        m_curAction = "hold";
        m_player.animMgr.CrossFade(m_curAction, false);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        if (!m_player.m_bWithBall)
        {
            m_stateMachine.SetState(State.eStand);
            return;
        }
        // Holding without movement enabled keeps the player in Hold whatever the input.
        if (m_player.m_enableMovement && m_player.moveDirection != IM.Vector3.zero)
        {
            m_stateMachine.SetState(State.eRun);
        }
    }
}

/// <summary>
/// Running, with the ball (dribbling) or without. The player turns toward where he moves.
/// </summary>
public class PlayerState_Run : PlayerState_Basic
{
    public PlayerState_Run(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.eRun;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        _Play();
    }

    void _Play()
    {
        // Cross-fades only when the clip changes, so gaining or losing the ball mid-run switches
        // the clip without restarting the run clip each frame. m_time is not reset when the clip
        // changes.
        string action = m_player.m_bWithBall ? "dribbleRun" : "run";
        if (action != m_curAction)
        {
            m_curAction = action;
            m_player.animMgr.CrossFade(m_curAction, false);
        }
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        IM.Vector3 dir = m_player.moveDirection;
        // Stopping, or losing movement, returns to Hold or Stand by the ball.
        if (!m_player.m_enableMovement || dir == IM.Vector3.zero)
        {
            m_stateMachine.SetState(m_player.m_bWithBall ? State.eHold : State.eStand);
            return;
        }
        // A ball carrier ignores the defense move type and keeps running.
        if (m_player.m_moveType == MoveType.eMT_Defense && !m_player.m_bWithBall)
        {
            m_stateMachine.SetState(State.eDefense);
            return;
        }
        _Play();
        PlayerAttributes attrs = m_player.m_attributes;
        // The speed depends on whether the player holds the ball this frame, and the velocity
        // passed to MoveTowards is the direction times that speed.
        IM.Number speed = m_player.m_bWithBall ? attrs.initWithRunSpeed : attrs.initWithOutRunSpeed;
        // Latched to true by a run with the ball; nothing here clears it.
        m_player.m_bMovedWithBall |= m_player.m_bWithBall;
        m_player.MoveTowards(dir, attrs.turningSpeed, fDeltaTime, dir * speed);
    }
}

/// <summary>
/// Defensive stance: the player slides where he is told while facing the man he guards. Leaving the
/// stance (or getting the ball) returns to standing.
/// </summary>
public class PlayerState_Defense : PlayerState_Basic
{
    public PlayerState_Defense(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.eDefense;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        // Entering sets the stance, so a Defense command turns it on. Something else must change
        // m_moveType for Update to leave this state.
        m_player.m_moveType = MoveType.eMT_Defense;
        m_curAction = "defense";
        m_player.animMgr.CrossFade(m_curAction, false);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        if (m_player.m_bWithBall || m_player.m_moveType != MoveType.eMT_Defense)
        {
            m_stateMachine.SetState(m_player.m_bWithBall ? State.eHold : State.eStand);
            return;
        }
        if (!m_player.m_enableMovement)
        {
            return;
        }
        // Faces the man he guards, or, without one, the opposite of the direction to the basket.
        IM.Vector3 face = m_player.m_defenseTarget != null
            ? m_player.GetDirToOther(m_player.m_defenseTarget) : m_player.dirToBasket * -IM.Number.one;
        IM.Vector3 dir = m_player.moveDirection;
        // The slide velocity is the input direction times the defense speed, so a zero direction
        // only turns him toward the face direction.
        m_player.MoveTowards(face, m_player.m_attributes.turningSpeed, fDeltaTime, dir * m_player.m_attributes.initDefenseSpeed);
    }
}

/// <summary>
/// Passes the ball to the chosen (or best placed) teammate when the clip reaches OnPass.
/// </summary>
public class PlayerState_Pass : PlayerState_Skill
{
    Player m_target;
    IM.Number m_eventTime;
    bool m_passed;

    public PlayerState_Pass(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.ePass;
        m_rotateTo = RotateTo.eNone;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        // A chosen teammate in m_passTarget wins; otherwise PassHelper picks one.
        m_target = m_player.m_passTarget != null ? m_player.m_passTarget : PassHelper.ChoosePassTarget(m_player);
        m_passed = false;
        // No target, or no ball: the state leaves at once, and the emptied clip name keeps the
        // action-done callback from firing.
        if (m_target == null || !m_player.m_bWithBall)
        {
            m_curAction = string.Empty;
            m_stateMachine.SetState(m_player.m_bWithBall ? State.eHold : State.eStand);
            return;
        }
        m_player.FaceTo(m_target.position);
        // Time into the clip of its OnPass key frame; the pass happens on the first Update at or
        // after it.
        m_eventTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnPass");
        m_player.animMgr.Play(m_curAction, true);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        // Happens once per entry, and only if the passer still has the ball then. Otherwise the
        // clip just plays out.
        if (!m_passed && m_time >= m_eventTime && m_player.m_bWithBall)
        {
            m_passed = true;
            // Order: the ball is dropped first, then flies to the target; after that the ruler and
            // event listeners are told.
            UBasketball ball = m_ball;
            m_player.DropBall();
            ball.OnPass(m_player, m_target, m_curExecSkill);
            m_match.m_ruler.OnPass(m_player, m_target);
            m_player.eventHandler.NotifyOnEvent(PlayerActionEventHandler.AnimEvent.ePass, m_player, m_target);
        }
    }

    public override void OnExit()
    {
        base.OnExit();
        // Cleared so the next pass chooses its target again unless one is set anew.
        m_player.m_passTarget = null;
    }
}

/// <summary>
/// Gathers for a jump shot. The shot goes up when the gather is done, or at once when a shoot skill
/// is pending (a forced shot keeps one pending).
/// </summary>
public class PlayerState_PrepareToShoot : PlayerState_Skill
{
    public PlayerState_PrepareToShoot(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.ePrepareToShoot;
        m_rotateType = RotateType.eImmediately;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        // Without the ball there is nothing to shoot, so the player stands.
        if (!m_player.m_bWithBall)
        {
            m_curAction = string.Empty;
            m_stateMachine.SetState(State.eStand);
            return;
        }
        m_player.forward = m_player.dirToBasket;
        m_curAction = "prepareShoot";
        m_player.animMgr.Play(m_curAction, true);
    }

    /// <summary>
    /// Checked before base.Update, so a pending shoot skill ends the gather in the same frame. It
    /// is consumed here rather than by the machine.
    /// </summary>
    public override void Update(IM.Number fDeltaTime)
    {
        SkillInstance pending = m_player.m_toSkillInstance;
        if (pending != null && (Command)pending.skill.type == Command.Shoot)
        {
            m_player.m_toSkillInstance = null;
            _Shoot();
            return;
        }
        base.Update(fDeltaTime);
    }

    /// <summary>
    /// Replaces the base version without calling it, so listeners get no OnActionDone for the
    /// gather; the shot follows at once.
    /// </summary>
    protected override void _OnActionDone()
    {
        _Shoot();
    }

    void _Shoot()
    {
        // Cleared before the switch so the next shoot command goes to the ordinary gather state.
        m_player.m_bForceShoot = false;
        m_stateMachine.SetState(State.eShoot);
    }
}

/// <summary>
/// The jump shot: at OnShoot the rate is worked out and the ball flies along a shot solution.
/// </summary>
public class PlayerState_Shoot : PlayerState_Skill
{
    IM.Number m_eventTime;
    bool m_released;

    public PlayerState_Shoot(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.eShoot;
        m_rotateType = RotateType.eImmediately;
    }

    /// <summary>
    /// Keeps the gather's skill instead of taking a pending one.
    /// </summary>
    public override bool IsNewSkill(PlayerState lastState)
    {
        return false;
    }

    public override void OnEnter(PlayerState lastState)
    {
        // Must come before base.OnEnter, which parses m_curExecSkill into m_curAction. When the
        // last state is not a skill state, the skill held from this instance's previous entry is
        // used.
        PlayerState_Skill prepare = lastState as PlayerState_Skill;
        m_curExecSkill = prepare != null ? prepare.m_curExecSkill : m_curExecSkill;
        base.OnEnter(lastState);
        m_released = false;
        m_eventTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnShoot");
        m_player.m_blockable.Init(m_player.m_animAttributes.GetAnimAttrById(m_eState, m_curAction), m_player.animMgr.GetFrameRate(m_curAction));
        m_player.mStatistics.ReadyToCountShoot();
        m_player.animMgr.Play(m_curAction, true);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        // Advances the blockable window that PlayerState_Block checks.
        m_player.m_blockable.Update(m_time);
        // Released once. If the ball is gone by then, for example after a block, nothing is
        // thrown.
        if (!m_released && m_time >= m_eventTime)
        {
            m_released = true;
            if (m_player.m_bWithBall)
            {
                ShootHelper.Release(m_player, m_skillArea, ShootSolution.Type.Shoot, m_curExecSkill);
            }
        }
    }

    public override void OnExit()
    {
        base.OnExit();
        // Ends the blockable window so blockers stop treating the shooter as a target.
        m_player.m_blockable.blockable = false;
    }
}

/// <summary>
/// Drives to the rim and lays the ball up at OnLayup; the clip's root motion is stretched so the
/// player covers the distance to the basket.
/// </summary>
public class PlayerState_Layup : PlayerState_Skill
{
    IM.Number m_eventTime;
    bool m_released;

    // The ball has left the hands.
    public bool m_bShootOut
    {
        get { return m_released; }
    }

    public PlayerState_Layup(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.eLayup;
        m_rotateType = RotateType.eImmediately;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        m_released = false;
        if (!m_player.m_bWithBall)
        {
            m_curAction = string.Empty;
            m_stateMachine.SetState(State.eStand);
            return;
        }
        m_player.forward = m_player.dirToBasket;
        m_eventTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnLayup");
        // The clip's root motion is scaled so that by the OnLayup frame the player has reached the
        // basket.
        ShootHelper.StretchToBasket(m_player, m_curAction, m_eventTime, new IM.Number(0, 800));
        m_player.m_blockable.Init(m_player.m_animAttributes.GetAnimAttrById(m_eState, m_curAction), m_player.animMgr.GetFrameRate(m_curAction));
        m_player.mStatistics.ReadyToCountShoot();
        // Collisions stay isolated for the whole layup; OnExit turns this off again.
        m_match.playerMgr.IsolateCollision(m_player, true);
        m_player.animMgr.Play(m_curAction, false);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        m_player.m_blockable.Update(m_time);
        if (!m_released && m_time >= m_eventTime)
        {
            m_released = true;
            // After release the rest of the clip moves at its own scale.
            m_player.animMgr.GetRootMotion(m_curAction).scale = IM.Vector3.one;
            if (m_player.m_bWithBall)
            {
                ShootHelper.Release(m_player, m_skillArea, ShootSolution.Type.Layup, m_curExecSkill);
            }
        }
    }

    public override void OnExit()
    {
        base.OnExit();
        m_player.m_blockable.blockable = false;
        m_match.playerMgr.IsolateCollision(m_player, false);
        // Also reset here for exits before release. An empty name means the state bailed out and
        // stretched nothing.
        if (!string.IsNullOrEmpty(m_curAction))
        {
            m_player.animMgr.GetRootMotion(m_curAction).scale = IM.Vector3.one;
        }
    }
}

/// <summary>
/// A dunk from the ball in hand: the player is carried to the rim and at OnDunk the ball goes in
/// (by the dunk rate) or bounces out.
/// </summary>
public class PlayerState_Dunk : PlayerState_Skill, IStateDunk
{
    IM.Number m_eventTime;
    bool m_done;
    IM.PrecNumber m_dunkRate;
    IM.Number m_easingTime;
    float m_costEasingTime;

    public PlayerState_Dunk(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.eDunk;
        m_rotateType = RotateType.eImmediately;
    }

    /// <summary>
    /// The view reads these: m_readyDownTime turns true once the OnDunk frame has been handled.
    /// </summary>
    bool IStateDunk.m_readyDownTime { get { return m_done; } }
    float IStateDunk.m_costEasingTime { get { return m_costEasingTime; } set { m_costEasingTime = value; } }
    IM.Number IStateDunk.m_easingTime { get { return m_easingTime; } }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        m_done = false;
        if (!m_player.m_bWithBall)
        {
            m_curAction = string.Empty;
            m_stateMachine.SetState(State.eStand);
            return;
        }
        m_player.forward = m_player.dirToBasket;
        m_eventTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnDunk");
        ShootHelper.StretchToBasket(m_player, m_curAction, m_eventTime, new IM.Number(0, 300));
        PlayerAnimAttribute.AnimAttr animAttr = m_player.m_animAttributes.GetAnimAttrById(m_eState, m_curAction);
        m_player.m_blockable.Init(animAttr, m_player.animMgr.GetFrameRate(m_curAction));
        // The view eases the lift in over the dunk's offset frames after OnDunk.
        m_easingTime = animAttr != null ? animAttr.dunkOffSet / m_player.animMgr.GetFrameRate(m_curAction) : IM.Number.zero;
        m_costEasingTime = 0f;
        // The rate is fixed once at entry.
        DunkHelper.CalcDunkRate(m_player, out m_dunkRate);
        m_player.mStatistics.ReadyToCountShoot();
        m_match.playerMgr.IsolateCollision(m_player, true);
        m_player.animMgr.Play(m_curAction, false);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        m_player.m_blockable.Update(m_time);
        if (m_done || m_time < m_eventTime)
        {
            return;
        }
        m_done = true;
        // The stretch ends at the dunk frame even when the ball is already gone.
        m_player.animMgr.GetRootMotion(m_curAction).scale = IM.Vector3.one;
        if (!m_player.m_bWithBall)
        {
            return;
        }
        UBasketball ball = m_ball;
        ball.OnBeginDunk(m_player);
        // Succeeds when the match's random value falls below the rate; a rate of 0.7 against a
        // draw of 0.65 succeeds.
        bool success = m_match.m_random.precValue < m_dunkRate;
        IM.Vector3 vel;
        if (success)
        {
            vel = m_player.forward * IM.Number.half;
            vel.y = -IM.Number.half;
        }
        else
        {
            // A miss sends the ball away from the basket, turned between -90 and 90 degrees about
            // the up axis, with a speed between 1 and 2 and an upward speed of 4.
            IM.Number force = m_match.m_random.Range(IM.Number.one, new IM.Number(2));
            IM.Number angle = m_match.m_random.Range(-new IM.Number(90), new IM.Number(90));
            vel = IM.Quaternion.AngleAxis(angle, IM.Vector3.up) * (-m_player.dirToBasket) * force;
            vel.y = new IM.Number(4);
        }
        m_player.DropBall();
        m_player.mStatistics.SkillUsageSuccess(m_curExecSkill.skill.id, success);
        Debug.LogFormat("Dunk: {0} from {1}, rate {2}", m_player.m_name, m_skillArea, m_dunkRate);
        ball.OnDunk(success, vel, m_basket.m_vShootTarget, m_player);
        // Only near, special and middle areas switch off a talent; from other areas none is
        // switched off.
        if (m_skillArea == Area.eNear || m_skillArea == Area.eSpecial)
        {
            m_player.DisableTalent(success ? TalentCondition.NearDunkGoal : TalentCondition.NearDunk);
        }
        else if (m_skillArea == Area.eMiddle)
        {
            m_player.DisableTalent(success ? TalentCondition.MiddleDunkGoal : TalentCondition.MiddleDunk);
        }
    }

    public override void OnExit()
    {
        base.OnExit();
        m_player.m_blockable.blockable = false;
        m_match.playerMgr.IsolateCollision(m_player, false);
        if (!string.IsNullOrEmpty(m_curAction))
        {
            m_player.animMgr.GetRootMotion(m_curAction).scale = IM.Vector3.one;
        }
    }
}

/// <summary>
/// Jumps for a rebound. Whether the ball can be reached is decided on entry; a reachable ball is
/// taken at OnRebound.
/// </summary>
public class PlayerState_Rebound : PlayerState_Skill
{
    // Set from outside to make this attempt fail whatever the range says.
    public bool m_forceToLose;
    public bool m_success;
    // How much higher than the clip the player jumps (the views lift his pelvis by it).
    public IM.Number heiScale = IM.Number.one;
    bool m_eventHandled;
    IM.Number m_eventTime;

    public PlayerState_Rebound(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.eRebound;
        m_rotateTo = RotateTo.eBall;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        // Replaces the hand-based choice made by the base with the position-based one.
        m_curAction = ParseAction(m_curExecSkill);
        m_eventTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnRebound");
        // m_forceToLose applies to this one attempt and is cleared right after.
        m_success = !m_forceToLose && ReboundHelper.InReboundRange(m_player, m_curExecSkill, m_eState);
        m_forceToLose = false;
        m_eventHandled = false;
        if (m_success)
        {
            // Claims the ball on entry, so at another rebounder's event the ball's picker is not
            // him and he takes nothing.
            m_ball.m_picker = m_player;
        }
        m_player.animMgr.Play(m_curAction, true);
    }

    // Centers jump with the first action of the skill, everyone else with the last.
    public string ParseAction(SkillInstance skillInst)
    {
        List<string> actions = new List<string>();
        SkillSystem.ParseActionByConfig(skillInst.curAction.action_id, ref actions);
        // With a single action, both roles use it.
        return m_player.m_position == PositionType.PT_C ? actions[0] : actions[actions.Count - 1];
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        if (m_eventHandled || m_time < m_eventTime)
        {
            return;
        }
        m_eventHandled = true;
        UBasketball ball = m_ball;
        // The grab needs the claim still held and the ball still loose.
        if (!m_success || ball.m_picker != m_player || ball.m_owner != null)
        {
            return;
        }
        m_player.GrabBall(ball);
        ++m_player.mStatistics.success_rebound_times;
        m_player.mStatistics.SkillUsageSuccess(m_curExecSkill.skill.id, true);
        m_player.eventHandler.NotifyOnEvent(PlayerActionEventHandler.AnimEvent.eRebound, m_player, null);
    }

    public override void OnExit()
    {
        base.OnExit();
        // Gives up the claim if the ball was not taken, so others can rebound it.
        if (m_ball != null && m_ball.m_picker == m_player && m_ball.m_owner == null)
        {
            m_ball.m_picker = null;
        }
    }
}

/// <summary>
/// Goes up to block the nearest shooting opponent; at OnBlock a shot still in its blockable window
/// and within reach may be knocked away.
/// </summary>
public class PlayerState_Block : PlayerState_Skill
{
    static readonly IM.Number BLOCK_RANGE = new IM.Number(1, 800);
    // The last block: whether it took the ball away, where the ball was, and whether the blocker
    // kept it (never: a block knocks the ball away).
    public bool m_success;
    public IM.Vector3 ballPosOnBlock;
    public bool BlockAndGrabBall;
    Player m_target;
    IM.Number m_eventTime;
    bool m_eventHandled;

    public PlayerState_Block(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.eBlock;
        m_rotateTo = RotateTo.eNone;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        m_target = null;
        m_success = false;
        IM.Number best = IM.Number.max;
        // Picks the nearest rival who has the ball or is in a blockable window; on equal distances
        // the first one found stays.
        foreach (Player p in m_player.rivalTeam)
        {
            IM.Number d = m_player.GetDistToOther(p);
            if (d < best && (p.m_bWithBall || p.m_blockable.blockable))
            {
                best = d;
                m_target = p;
            }
        }
        if (m_target != null)
        {
            m_player.FaceTo(m_target.position);
        }
        m_eventTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnBlock");
        m_eventHandled = false;
        m_player.animMgr.Play(m_curAction, true);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        if (m_eventHandled || m_time < m_eventTime)
        {
            return;
        }
        m_eventHandled = true;
        // The check is made at the event frame: the target must still be blockable and within
        // BLOCK_RANGE, so a ball holder who never went up cannot be blocked.
        if (m_target == null || !m_target.m_blockable.blockable || m_player.GetDistToOther(m_target) > BLOCK_RANGE)
        {
            return;
        }
        // The rate comes from the blocker's block against the shooter's anti_disturb through the
        // hedging calculation, adjusted by the match. For example, a rate of 0.4 against a draw of
        // 0.35 succeeds.
        IM.Number blockAttr = (int)m_player.m_finalAttrs["block"];
        IM.Number shootAttr = (int)m_target.m_finalAttrs["anti_disturb"];
        IM.Number rate = m_match.AdjustBlockRate(m_target, m_player, ShootHelper.blockHedging.Calc(blockAttr, shootAttr));
        bool success = m_match.m_random.value < rate;
        m_player.mStatistics.SkillUsageSuccess(m_curExecSkill.skill.id, success);
        if (!success)
        {
            return;
        }
        UBasketball ball = m_ball;
        m_success = true;
        ballPosOnBlock = ball.position;
        // A shooter caught before release loses the ball here.
        if (m_target.m_bWithBall)
        {
            m_target.DropBall();
        }
        ball.OnBlock(m_player);
        ++m_player.mStatistics.success_block_times;
        PlayerState_Blocked blocked = m_target.m_StateMachine.GetState(State.eBlocked) as PlayerState_Blocked;
        // The side the shooter falls to comes from the sign of the cross product of his forward
        // and his direction to the blocker. SetState is not forced, so a shooter already in
        // Blocked stays in it.
        blocked.left = IM.Vector3.Cross(m_target.forward, m_target.GetDirToOther(m_player)).y < IM.Number.zero;
        m_target.m_StateMachine.SetState(blocked);
        m_player.eventHandler.NotifyOnEvent(PlayerActionEventHandler.AnimEvent.eBlock, m_player, m_target);
        Debug.LogFormat("Block: {0} blocks {1}", m_player.m_name, m_target.m_name);
    }
}

/// <summary>
/// Reaches for the ball of the opponent holding it; at OnSteal a ball within the skill's steal range
/// may be taken.
/// </summary>
public class PlayerState_Steal : PlayerState_Skill
{
    IM.Number m_eventTime;
    bool m_eventHandled;

    public PlayerState_Steal(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.eSteal;
        m_rotateTo = RotateTo.eBall;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        m_eventTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnSteal");
        m_eventHandled = false;
        m_player.FaceTo(m_ball.position);
        m_player.animMgr.Play(m_curAction, true);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        if (m_eventHandled || m_time < m_eventTime)
        {
            return;
        }
        m_eventHandled = true;
        UBasketball ball = m_ball;
        Player owner = ball.m_owner;
        // Nothing happens for a loose ball, a teammate's ball, or an angle the skill's filter
        // rejects.
        if (owner == null || owner.m_team == m_player.m_team || !StealHelper.StealAngleFilter(ball, m_player, m_curExecSkill))
        {
            return;
        }
        // From the front means the stealer lies within 90 degrees of the owner's forward. The
        // front and back reaches come from different skill parameters.
        bool front = IM.Vector3.Angle(owner.GetDirToOther(m_player), owner.forward) <= IM.Number.Create(90);
        SkillSpec range = Player.GetSkillSpecialAttribute(front ? SkillSpecParam.eSteal_dist : SkillSpecParam.eSteal_back_dist, m_curExecSkill);
        if (m_player.GetDistToOther(owner) > range.value)
        {
            return;
        }
        IM.Number stealAttr = (int)m_player.m_finalAttrs["steal"];
        IM.Number keepAttr = (int)owner.m_finalAttrs["anti_steal"];
        IM.Number rate = m_match.AdjustStealRate(m_player, owner, ShootHelper.stealHedging.Calc(stealAttr, keepAttr));
        bool success = m_match.m_random.value < rate;
        m_player.mStatistics.SkillUsageSuccess(m_curExecSkill.skill.id, success);
        if (!success)
        {
            return;
        }
        // The ball is dropped before it is grabbed, so it always passes through a loose state.
        owner.DropBall();
        m_player.GrabBall(ball);
        ++m_player.mStatistics.success_steal_times;
        m_player.eventHandler.NotifyOnEvent(PlayerActionEventHandler.AnimEvent.eSteal, m_player, owner);
        Debug.LogFormat("Steal: {0} from {1}", m_player.m_name, owner.m_name);
    }
}

/// <summary>
/// A crossover dribble past the defender; at OnCross a defender close enough may be left on the floor.
/// </summary>
public class PlayerState_CrossOver : PlayerState_Skill
{
    static readonly IM.Number CROSS_RANGE = new IM.Number(2);
    IM.Number m_eventTime;
    bool m_eventHandled;

    public PlayerState_CrossOver(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.eCrossOver;
        m_rotateTo = RotateTo.eNone;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        m_eventHandled = false;
        if (!m_player.m_bWithBall)
        {
            m_curAction = string.Empty;
            m_stateMachine.SetState(State.eStand);
            return;
        }
        m_eventTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnCross");
        // Root motion starts fresh and heads along the input direction, or toward the basket when
        // there is no input.
        IM.RootMotion root = m_player.animMgr.GetRootMotion(m_curAction);
        root.Reset();
        root.dirMove = m_player.moveDirection != IM.Vector3.zero ? m_player.moveDirection : m_player.dirToBasket;
        m_player.animMgr.Play(m_curAction, false);
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        if (m_eventHandled || m_time < m_eventTime)
        {
            return;
        }
        m_eventHandled = true;
        Player defender = null;
        // The last rival in the loop who guards this player within CROSS_RANGE is taken, not the
        // nearest.
        foreach (Player p in m_player.rivalTeam)
        {
            if (p.m_defenseTarget == m_player && m_player.GetDistToOther(p) < CROSS_RANGE)
            {
                defender = p;
            }
        }
        if (defender == null)
        {
            return;
        }
        IM.Number crossAttr = (int)m_player.m_finalAttrs["cross"];
        IM.Number defAttr = (int)defender.m_finalAttrs["anti_cross"];
        IM.Number rate = m_match.AdjustCrossRate(m_player, defender, ShootHelper.crossHedging.Calc(crossAttr, defAttr));
        // crosser and rate must be set before the forced entry, because DefenseCross.OnEnter reads
        // them to decide beaten.
        PlayerState_DefenseCross cross = defender.m_StateMachine.GetState(State.eDefenseCross) as PlayerState_DefenseCross;
        cross.crosser = m_player;
        cross.rate = rate;
        defender.m_StateMachine.SetState(cross, true);
        // beaten is read after the defender's OnEnter has decided it.
        m_player.mStatistics.SkillUsageSuccess(m_curExecSkill.skill.id, cross.beaten);
        if (cross.beaten)
        {
            m_player.m_buffSystem.AddBuff(SkillBuff.BName.CrossOver);
        }
        else
        {
            // When the defender stays in front, root motion is stopped, so the dribbler stays
            // where he is for the rest of the clip.
            m_player.animMgr.GetRootMotion(m_curAction).scale = IM.Vector3.zero;
        }
    }

    public override void OnExit()
    {
        base.OnExit();
        if (!string.IsNullOrEmpty(m_curAction))
        {
            // Undoes any zeroed or changed root motion before the clip is used again.
            m_player.animMgr.GetRootMotion(m_curAction).Reset();
        }
    }
}

/// <summary>
/// A defender meets a crossover: beaten (by the cross rate) he is left on the floor, otherwise he
/// stays in front and the dribbler runs into him.
/// </summary>
public class PlayerState_DefenseCross : PlayerState
{
    // Set by a script: the defender always stays in front; he never falls even when beaten.
    public bool mustCollide;
    public bool dontFall;
    public Player crosser;
    public IM.Number rate;
    public bool beaten { get; private set; }

    public PlayerState_DefenseCross(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        m_eState = State.eDefenseCross;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        // mustCollide forces a miss. Otherwise, for example, a rate of 0.3 against a draw of 0.5
        // leaves the defender in front.
        beaten = !mustCollide && m_match.m_random.value < rate;
        // A beaten defender with dontFall set stays here and plays defenseCross like one who held.
        if (beaten && !dontFall)
        {
            PlayerState_CrossedDown crossed = m_stateMachine.GetState(State.eCrossedDown) as PlayerState_CrossedDown;
            // The fall side comes from the sign of the cross product of his forward and his
            // direction to the crosser.
            crossed.left = IM.Vector3.Cross(m_player.forward, m_player.GetDirToOther(crosser)).y > IM.Number.zero;
            m_stateMachine.SetState(crossed);
            return;
        }
        m_player.FaceTo(crosser.position);
        m_curAction = "defenseCross";
        m_player.animMgr.Play(m_curAction, true);
    }

    protected override void _OnActionDone()
    {
        base._OnActionDone();
        // The defender stands afterward whatever else happened.
        m_stateMachine.SetState(State.eStand);
    }
}

/// <summary>
/// The dunk of an alley-oop catcher; the match plays no alley-oops, so the machine has none, but the
/// ball's view asks for its clip and whether the catch held.
/// </summary>
public class PlayerState_AlleyoopDunk : PlayerState_Skill
{
    public bool CatchBallSucess;

    public PlayerState_AlleyoopDunk(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
        // The machine never adds this state, so no slot holds it.
        m_eState = State.aAlleyoopDunk;
    }
}
