/*
 * Runs a player's action states: each logic frame the machine first tries to start any pending
 * skill through TryExecSkill, then updates the current state. A state adds the frame time to
 * m_time, and once m_time reaches its clip's length it calls _OnActionDone once, which tells the
 * listeners; skill states then go back to holding or standing. States are created once in the
 * constructor and kept in an array indexed by PlayerState.State, so one instance is reused on
 * every entry and OnEnter must reset anything that lives only for one entry. SetState switches in
 * a fixed order: listeners' PreEnterState, old OnExit, listeners' OnExitState, the swap, new
 * OnEnter, listeners' OnEnterState, then the player's eEnterState event.
 */
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// One action state of a player. A state plays its clip; when a non-looping clip has played out,
/// _OnActionDone runs (most states go back to standing or holding then).
/// </summary>
public class PlayerState
{
    /// <summary>
    /// Each value is also an index into PlayerStateMachine's state array, so reordering or
    /// inserting values moves every state to a different slot.
    /// </summary>
    public enum State
    {
        eNone,
        eStand,
        eRun,
        eRush,
        eHold,
        eDefense,
        eCatch,
        ePickup,
        ePass,
        eAlleyoopPass,
        eRequireBall,
        ePrepareToShoot,
        eShoot,
        eLayup,
        eDunk,
        eFollowingDunk,
        eRebound,
        eReboundingBall,
        eBlock,
        eBlocked,
        eSteal,
        eCrossOver,
        eCrossed,
        eCrossedDown,
        eDefenseCross,
        eBackDown,
        eBackBlock,
        eBoxout,
        eBoxoutCompete,
        eBoxoutKnocked,
        eBoxoutTrunRound,
        eFallGround,
        eFallLostBall,
        eBodyThrowCatch,
        ePickAndRoll,
        eGoalPose,
        aAlleyoopDunk,
        /// <summary>
        /// Must stay last, because it sizes the machine's state array.
        /// </summary>
        eMax,
    }

    /// <summary>
    /// Each subclass constructor (or an object initializer) sets this before the machine's Add
    /// files the state under it. A state left at eNone would overwrite the None slot.
    /// </summary>
    public State m_eState = State.eNone;
    public Dictionary<AnimType, string> m_mapAnimType = new Dictionary<AnimType, string>();
    public AnimType m_animType = AnimType.N_TYPE_0;
    /// <summary>
    /// Empty means the state tracks no clip, so Update never fires _OnActionDone for this entry.
    /// The bail-out paths in the subclasses rely on that.
    /// </summary>
    public string m_curAction = string.Empty;

    public string curAction
    {
        get { return m_curAction; }
    }
    // Time since the state was entered.
    public IM.Number m_time;

    public Player m_player;
    protected PlayerStateMachine m_stateMachine;
    protected GameMatch m_match;
    /// <summary>
    /// The base IsCommandValid allows only the commands in this list, so an empty list refuses
    /// every command.
    /// </summary>
    protected List<Command> m_validStateTransactions = new List<Command>();
    /// <summary>
    /// Latch that lets _OnActionDone run only once per entry; OnEnter clears it.
    /// </summary>
    bool m_actionDone;

    /// <summary>
    /// Read from the current scene on each access rather than cached, so it follows scene changes.
    /// </summary>
    protected UBasketball m_ball
    {
        get { return m_match.mCurScene.mBall; }
    }

    protected UBasket m_basket
    {
        get { return m_match.mCurScene.mBasket; }
    }

    public PlayerState(PlayerStateMachine owner, GameMatch match)
    {
        m_stateMachine = owner;
        m_player = owner.m_owner;
        m_match = match;
    }

    /// <summary>
    /// Subclasses call this first and then pick their clip. Because the instance is reused,
    /// anything that must not carry over between entries has to be reset here or in the override.
    /// </summary>
    public virtual void OnEnter(PlayerState lastState)
    {
        m_time = IM.Number.zero;
        m_actionDone = false;
        m_curAction = string.Empty;
    }

    public virtual void OnExit() { }

    /// <summary>
    /// m_time grows even when no clip is tracked. For example, with a clip 1.2 long and a delta of
    /// 0.1, the twelfth Update brings m_time to 1.2, which fires _OnActionDone, and the latch keeps
    /// it from firing again.
    /// </summary>
    public virtual void Update(IM.Number fDeltaTime)
    {
        m_time += fDeltaTime;
        if (m_actionDone || string.IsNullOrEmpty(m_curAction))
        {
            return;
        }
        // toAction is passed as null; the base version ignores it.
        if (m_time >= _GetActionDoneTime(m_curAction, null))
        {
            m_actionDone = true;
            _OnActionDone();
        }
    }

    // The clip names this state blends with the upper body; none by default.
    public virtual string[] GetMixingAnimationList()
    {
        return null;
    }

    // Commands that may cut this state short.
    public virtual bool IsCommandValid(Command command)
    {
        return m_validStateTransactions.Contains(command);
    }

    /// <summary>
    /// By default a state counts as done after the full duration of its clip, as the animation
    /// manager's play info gives it.
    /// </summary>
    protected virtual IM.Number _GetActionDoneTime(string fromAction, string toAction)
    {
        return m_player.animMgr.GetPlayInfo(fromAction).animData.duration;
    }

    /// <summary>
    /// The base only notifies the listeners. An override that skips this call leaves the listeners
    /// without OnActionDone for that state.
    /// </summary>
    protected virtual void _OnActionDone()
    {
        m_stateMachine.NotifyOnActionDone();
    }

    // Starts the state that carries out a pending skill, if the command is allowed now.
    protected void _UpdatePassiveStateTransaction(SkillInstance skill)
    {
        m_stateMachine.TryExecSkill(skill);
    }

    public override string ToString()
    {
        return m_eState.ToString();
    }
}

/// <summary>
/// What PlayerState_Skill.Update turns the player toward each frame; with eNone it does no turning
/// at all.
/// </summary>
public enum RotateTo
{
    eNone,
    eBasket,
    eBall,
    eDefenseTarget,
}

/// <summary>
/// eImmediately sets forward outright each frame; eSmooth turns by m_turningSpeed through
/// MoveTowards.
/// </summary>
public enum RotateType
{
    eImmediately,
    eSmooth,
}

/// <summary>
/// A state that carries out a skill: it takes the player's pending skill on entry, plays the skill's
/// action and turns the player toward its target while it runs.
/// </summary>
public class PlayerState_Skill : PlayerState
{
    /// <summary>
    /// Not cleared on exit. PlayerState_Shoot copies it from the gather state that came before.
    /// </summary>
    public SkillInstance m_curExecSkill;
    /// <summary>
    /// Fixed at entry, so the area used for the shot or dunk does not change as the player moves
    /// during the action.
    /// </summary>
    public Area m_skillArea;
    /// <summary>
    /// Turn rate handed to MoveTowards for smooth turning: one full turn (2π).
    /// </summary>
    protected IM.Number m_turningSpeed = IM.Math.PI * 2;
    protected RotateTo m_rotateTo = RotateTo.eBasket;
    protected RotateType m_rotateType = RotateType.eSmooth;
    protected bool m_bMoveForward;

    public PlayerState_Skill(PlayerStateMachine owner, GameMatch match) : base(owner, match)
    {
    }

    /// <summary>
    /// The pending skill is only taken when IsNewSkill agrees; otherwise the instance keeps
    /// whichever m_curExecSkill it already holds. m_toSkillInstance is not cleared here, because
    /// TryExecSkill clears it after entry.
    /// </summary>
    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        if (IsNewSkill(lastState) && m_player.m_toSkillInstance != null)
        {
            m_curExecSkill = m_player.m_toSkillInstance;
            m_player.m_skillSystem.OnSkillStarted(m_curExecSkill);
            ++m_player.mStatistics.skill;
        }
        m_skillArea = m_player.area;
        if (m_curExecSkill != null)
        {
            List<string> actions = new List<string>();
            SkillSystem.ParseActionByConfig(m_curExecSkill.curAction.action_id, ref actions);
            // With two or more actions configured, the first two are the left- and right-hand
            // forms. For example, [a, b] with the ball in the left hand gives a. A single action
            // is used as it is.
            m_curAction = actions.Count > 1 ? _OnIntepretAction(actions[0], actions[1]) : actions[0];
        }
    }

    /// <summary>
    /// Returning false keeps the skill carried over from the previous state instead of taking the
    /// pending one.
    /// </summary>
    public virtual bool IsNewSkill(PlayerState lastState)
    {
        return true;
    }

    // Picks between the left- and right-hand forms of an action.
    protected virtual string _OnIntepretAction(string lHandActionId, string rHandActionId)
    {
        // Any hand other than eLeft picks the right-hand form.
        return m_player.m_eHandWithBall == Player.HandWithBall.eLeft ? lHandActionId : rHandActionId;
    }

    public virtual bool EnableSendShortMsg()
    {
        return false;
    }

    /// <summary>
    /// base.Update runs first, so the action-done check happens before this frame's turn.
    /// </summary>
    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);
        IM.Vector3 target;
        switch (m_rotateTo)
        {
            case RotateTo.eBasket: target = m_player.dirToBasket; break;
            case RotateTo.eBall: target = GameUtils.HorizonalNormalized(m_ball.position, m_player.position); break;
            case RotateTo.eDefenseTarget:
                if (m_player.m_defenseTarget == null)
                {
                    return;
                }
                target = m_player.GetDirToOther(m_player.m_defenseTarget);
                break;
            default: return;
        }
        // A zero direction, for example the ball straight above the player, leaves the facing as
        // it is.
        if (target == IM.Vector3.zero)
        {
            return;
        }
        if (m_rotateType == RotateType.eImmediately)
        {
            m_player.forward = target;
        }
        else
        {
            // The zero velocity makes this a turn in place, with no movement.
            m_player.MoveTowards(target, m_turningSpeed, fDeltaTime, IM.Vector3.zero);
        }
    }

    /// <summary>
    /// After the listeners hear about it, a finished skill returns to Hold if the player still has
    /// the ball, otherwise to Stand.
    /// </summary>
    protected override void _OnActionDone()
    {
        base._OnActionDone();
        m_stateMachine.SetState(m_player.m_bWithBall ? State.eHold : State.eStand);
    }
}

/// <summary>
/// A player's action states. The current state is updated each logic frame; a pending skill
/// (m_toSkillInstance) starts its state when the current state lets the command through.
/// </summary>
public class PlayerStateMachine
{
    /// <summary>
    /// SetState calls these in the order PreEnterState, OnExitState, OnEnterState. OnActionDone and
    /// OnCollided come from the Notify methods.
    /// </summary>
    public interface IListener
    {
        void PreEnterState(PlayerState lastState, PlayerState state);
        void OnEnterState(PlayerState lastState, PlayerState state);
        void OnExitState(PlayerState state);
        void OnActionDone();
        void OnCollided(Player collidedPlayer);
    }

    public Player m_owner { get; private set; }
    public PlayerState m_curState { get; private set; }
    /// <summary>
    /// A slot that no added state claims stays null; SetState by enum then logs an error and
    /// refuses.
    /// </summary>
    PlayerState[] m_states = new PlayerState[(int)PlayerState.State.eMax];

    // Every state by its number (none where the machine has no such state).
    public PlayerState[] m_arStateList
    {
        get { return m_states; }
    }
    /// <summary>
    /// Kept outside the array, so GetState(ePrepareToShoot) always returns the ordinary gather
    /// state; only _GetSkillState hands this one out.
    /// </summary>
    PlayerState_PrepareToShoot_ForceShoot m_forceShoot;
    /// <summary>
    /// Called in the order they were added.
    /// </summary>
    List<IListener> m_listeners = new List<IListener>();
    GameMatch m_match;

    /// <summary>
    /// Order matters: a later Add with the same m_eState replaces an earlier one in its slot.
    /// </summary>
    public PlayerStateMachine(GameMatch match, Player owner)
    {
        m_match = match;
        m_owner = owner;
        Add(new PlayerState_None(this, match));
        Add(new PlayerState_Stand(this, match));
        Add(new PlayerState_Run(this, match));
        Add(new PlayerState_Hold(this, match));
        Add(new PlayerState_Defense(this, match));
        Add(new PlayerState_Catch(this, match));
        Add(new PlayerState_Pass(this, match));
        Add(new PlayerState_RequireBall(this, match));
        Add(new PlayerState_PrepareToShoot(this, match));
        Add(new PlayerState_Shoot(this, match));
        Add(new PlayerState_Layup(this, match));
        Add(new PlayerState_Dunk(this, match));
        Add(new PlayerState_FollowingDunk(this, match));
        Add(new PlayerState_Rebound(this, match));
        Add(new PlayerState_ReboundingBall(this, match));
        Add(new PlayerState_Block(this, match));
        Add(new PlayerState_Blocked(this, match));
        Add(new PlayerState_Steal(this, match));
        Add(new PlayerState_CrossOver(this, match));
        Add(new PlayerState_CrossedDown(this, match));
        Add(new PlayerState_DefenseCross(this, match));
        Add(new PlayerState_BackDown(this, match));
        Add(new PlayerState_Boxout(this, match));
        Add(new PlayerState_BoxoutCompete(this, match));
        Add(new PlayerState_BoxoutKnocked(this, match));
        Add(new PlayerState_BoxoutTurnRound(this, match));
        // States the match never enters; the views still set up the clips they would play.
        Add(new PlayerState(this, match) { m_eState = PlayerState.State.ePickup });
        Add(new PlayerState(this, match) { m_eState = PlayerState.State.eAlleyoopPass });
        m_forceShoot = new PlayerState_PrepareToShoot_ForceShoot(this, match);
        // Set directly, so the first state's OnEnter and the listeners do not run; this also means
        // m_curState is never null for SetState.
        m_curState = m_states[(int)PlayerState.State.eNone];
    }

    void Add(PlayerState state)
    {
        m_states[(int)state.m_eState] = state;
    }

    public PlayerState GetState(PlayerState.State state)
    {
        return m_states[(int)state];
    }

    /// <summary>
    /// Returns false, with an error log, when the machine has no state for that value.
    /// </summary>
    public bool SetState(PlayerState.State state, bool bForceEnter = false)
    {
        PlayerState target = m_states[(int)state];
        if (target == null)
        {
            Debug.LogErrorFormat("Player {0} has no state {1}", m_owner.m_id, state);
            return false;
        }
        return SetState(target, bForceEnter);
    }

    /// <summary>
    /// Re-entering the current state does nothing unless forced. A forced re-entry runs OnExit and
    /// then OnEnter on the same instance, which resets its per-entry fields.
    /// </summary>
    public bool SetState(PlayerState state, bool bForceEnter = false)
    {
        if (state == m_curState && !bForceEnter)
        {
            return false;
        }
        PlayerState lastState = m_curState;
        for (int i = 0; i < m_listeners.Count; ++i)
        {
            m_listeners[i].PreEnterState(lastState, state);
        }
        lastState.OnExit();
        for (int i = 0; i < m_listeners.Count; ++i)
        {
            m_listeners[i].OnExitState(lastState);
        }
        m_curState = state;
        // A state's OnEnter may itself call SetState, as several states do when they bail out to
        // Stand or Hold. That inner switch completes, listener calls included, before the outer
        // OnEnterState calls below run.
        state.OnEnter(lastState);
        for (int i = 0; i < m_listeners.Count; ++i)
        {
            m_listeners[i].OnEnterState(lastState, state);
        }
        m_owner.eventHandler.NotifyOnEvent(PlayerActionEventHandler.AnimEvent.eEnterState, m_owner, state);
        return true;
    }

    // True while the player is being moved (by input or by his AI).
    public bool IsRunning()
    {
        // Reads the movement input rather than the current state, so it can be true while a skill
        // state is playing.
        return m_owner.moveDirection != IM.Vector3.zero;
    }

    /// <summary>
    /// The pending skill is tried before the state update, so a skill state that starts here gets
    /// its first Update in the same frame.
    /// </summary>
    public void Update(IM.Number fDeltaTime)
    {
        if (m_owner.m_toSkillInstance != null)
        {
            TryExecSkill(m_owner.m_toSkillInstance);
        }
        m_curState.Update(fDeltaTime);
    }

    // Enters the state for the skill's command when the current state and the match's state allow it
    // (what the match type forbids the player, his input never asks for). The pending skill is used
    // up whether or not it started.
    public bool TryExecSkill(SkillInstance skill)
    {
        // Nothing changes here; the pending skill stays set and is retried on the next Update.
        if (skill == null || !m_owner.m_enableAction)
        {
            return false;
        }
        Command cmd = (Command)skill.skill.type;
        MatchState matchState = m_match.m_stateMachine.m_curState;
        // Both must accept the command. When the match has no current state, only the player's
        // state decides.
        if (!m_curState.IsCommandValid(cmd) || (matchState != null && !matchState.IsCommandValid(cmd)))
        {
            return false;
        }
        PlayerState target = _GetSkillState(skill);
        if (target == null)
        {
            return false;
        }
        // Forced, so a skill can restart the state it is already in, for example a second pass.
        SetState(target, true);
        // Cleared only after entry, because PlayerState_Skill.OnEnter reads m_toSkillInstance. It
        // is cleared only when the skill started is the pending one; a refused skill stays pending
        // and is tried again every frame.
        if (m_owner.m_toSkillInstance == skill)
        {
            m_owner.m_toSkillInstance = null;
        }
        return true;
    }

    /// <summary>
    /// A PutbackDunk action type wins over the command type. Commands with no case here return
    /// null, so TryExecSkill fails and leaves the skill pending.
    /// </summary>
    PlayerState _GetSkillState(SkillInstance skill)
    {
        if (skill.skill.action_type == (uint)SkillActionType.ActionType.PutbackDunk)
        {
            return m_states[(int)PlayerState.State.eFollowingDunk];
        }
        switch ((Command)skill.skill.type)
        {
            case Command.Shoot:
                // A forced shot uses its own gather state instance.
                return m_owner.m_bForceShoot ? m_forceShoot : m_states[(int)PlayerState.State.ePrepareToShoot];
            case Command.Layup: return m_states[(int)PlayerState.State.eLayup];
            case Command.Dunk: return m_states[(int)PlayerState.State.eDunk];
            case Command.Pass: return m_states[(int)PlayerState.State.ePass];
            case Command.Block: return m_states[(int)PlayerState.State.eBlock];
            case Command.Steal: return m_states[(int)PlayerState.State.eSteal];
            case Command.Rebound: return m_states[(int)PlayerState.State.eRebound];
            case Command.ReboundingBall: return m_states[(int)PlayerState.State.eReboundingBall];
            case Command.CrossOver: return m_states[(int)PlayerState.State.eCrossOver];
            case Command.RequireBall:
            case Command.RequireAlleyoop: return m_states[(int)PlayerState.State.eRequireBall];
            case Command.Defense: return m_states[(int)PlayerState.State.eDefense];
            case Command.Boxout: return m_states[(int)PlayerState.State.eBoxout];
            case Command.BoxoutTurnRound: return m_states[(int)PlayerState.State.eBoxoutTrunRound];
        }
        return null;
    }

    public void NotifyOnActionDone()
    {
        for (int i = 0; i < m_listeners.Count; ++i)
        {
            m_listeners[i].OnActionDone();
        }
    }

    public void NotifyOnCollided(Player other)
    {
        for (int i = 0; i < m_listeners.Count; ++i)
        {
            m_listeners[i].OnCollided(other);
        }
    }

    /// <summary>
    /// A listener added twice is kept once.
    /// </summary>
    public void AddListener(IListener listener, int priority = 0)
    {
        if (!m_listeners.Contains(listener))
        {
            m_listeners.Add(listener);
        }
    }

    public void RemoveListener(IListener listener)
    {
        m_listeners.Remove(listener);
    }
}
