using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One stage of the match flow. States also hear the players' action events (the factory subscribes
/// every state to every player).
/// </summary>
public class MatchState : PlayerActionEventHandler.IListener
{
    public enum State
    {
        eNone,
        eShowRule,
        eOpening,
        ePlayerCloseUp,
        eTipOff,
        eBegin,
        ePlaying,
        eGoal,
        eGoalSpecial,
        eFoul,
        eFreeThrowStart,
        eOverTime,
        eOver,
        eSlotMachineUltimate21,
        ePlotBegin,
        ePlotEnd,
        eShowSkillGuide,
        eMax,
    }

    public State m_eState = State.eNone;
    protected GameMatch m_match;
    protected MatchStateMachine m_stateMachine;

    public MatchState(MatchStateMachine owner)
    {
        m_stateMachine = owner;
        m_match = owner.m_match;
    }

    public virtual void OnEnter(MatchState lastState) { }
    public virtual void OnExit() { }
    public virtual void GameUpdate(IM.Number fDeltaTime) { }

    public virtual bool IsCommandValid(Command command)
    {
        return true;
    }

    public virtual void OnEvent(PlayerActionEventHandler.AnimEvent animEvent, Player sender, object context) { }

    // Stops every player where he stands: no moving, no actions, no picking up or catching, AI reset.
    protected void FreezePlayers()
    {
        PlayerManager playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            Player player = playerMgr.GetPlayerByIndex(i);
            if (player.m_catchHelper != null)
            {
                player.m_catchHelper.enabled = false;
            }
            player.m_enablePickupDetector = false;
            player.m_enableMovement = false;
            player.m_enableAction = false;
            player.m_toSkillInstance = null;
            player.m_dir = -1;
            if (player.m_aiMgr != null)
            {
                player.m_aiMgr.Reset();
            }
        }
    }

    // Stops every player, then has each stand.
    protected void FreezeAndStandPlayers()
    {
        FreezePlayers();
        PlayerManager playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            playerMgr.GetPlayerByIndex(i).m_StateMachine.SetState(PlayerState.State.eStand);
        }
    }
}

/// <summary>
/// Runs the match flow: one current state, entered and left through SetState; listeners hear each
/// change after the new state's OnEnter.
/// </summary>
public class MatchStateMachine : IEnumerable<MatchState>
{
    public interface IListener
    {
        void OnEnterState(MatchState lastState, MatchState state);
        void OnExitState(MatchState state);
    }

    public GameMatch m_match { get; private set; }
    public MatchState m_curState { get; private set; }
    MatchState[] m_states = new MatchState[(int)MatchState.State.eMax];
    List<IListener> m_listeners = new List<IListener>();
    List<int> m_priorities = new List<int>();

    public MatchStateMachine(GameMatch match)
    {
        m_match = match;
        RegisterState(new MatchStateShowRule(this));
        RegisterState(new MatchStateOpening(this));
        RegisterState(new MatchStatePlayerCloseUp(this));
        RegisterState(new MatchStateTipOff(this));
        RegisterState(new MatchStateBegin(this));
        RegisterState(new MatchStatePlaying(this));
        RegisterState(new MatchStateGoal(this));
        RegisterState(new MatchStateGoalSpecial(this));
        RegisterState(new MatchStateFoul(this));
        RegisterState(new MatchStateOverTime(this));
        RegisterState(new MatchStateOver(this));
        // Until the match begins the flow is in no stage.
        m_curState = new MatchState(this);
    }

    // A match type may put its own state in place of the standard one.
    public void RegisterState(MatchState state)
    {
        m_states[(int)state.m_eState] = state;
    }

    public MatchState GetState(MatchState.State state)
    {
        return m_states[(int)state];
    }

    public bool SetState(MatchState.State eState)
    {
        MatchState state = m_states[(int)eState];
        if (state == null)
        {
            Debug.LogErrorFormat("No match state {0}", eState);
            return false;
        }
        if (state == m_curState)
        {
            return false;
        }
        MatchState lastState = m_curState;
        if (lastState != null)
        {
            lastState.OnExit();
            for (int i = 0; i < m_listeners.Count; ++i)
            {
                m_listeners[i].OnExitState(lastState);
            }
        }
        Debug.LogFormat("Match state: {0}  {1}:{2}  time {3}", eState, m_match.m_homeScore, m_match.m_awayScore,
            m_match.m_gameTime != null ? m_match.m_gameTime.remainingTime : IM.Number.zero);
        m_curState = state;
        state.OnEnter(lastState);
        for (int i = 0; i < m_listeners.Count; ++i)
        {
            m_listeners[i].OnEnterState(lastState, state);
        }
        return true;
    }

    public void GameUpdate(IM.Number fDeltaTime)
    {
        if (m_curState != null)
        {
            m_curState.GameUpdate(fDeltaTime);
        }
    }

    // Lower priorities hear a change first, equal ones in the order they listened; a listener that
    // gives none (a view) hears it after the match's own.
    public void AddListener(IListener listener, int priority = ListenerPriority.View)
    {
        if (m_listeners.Contains(listener))
        {
            return;
        }
        int i = 0;
        while (i < m_listeners.Count && m_priorities[i] <= priority)
        {
            ++i;
        }
        m_listeners.Insert(i, listener);
        m_priorities.Insert(i, priority);
    }

    public void RemoveListener(IListener listener)
    {
        int i = m_listeners.IndexOf(listener);
        if (i >= 0)
        {
            m_listeners.RemoveAt(i);
            m_priorities.RemoveAt(i);
        }
    }

    public IEnumerator<MatchState> GetEnumerator()
    {
        return ((IEnumerable<MatchState>)m_states).GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
