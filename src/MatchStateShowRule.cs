/*
 * Rule-screen step before play. On entry it resets AI players and turns off action, movement and
 * pickup for every player. It also subscribes End to each player's input dispatcher. For match
 * types outside the listed set, End runs straight away; for listed types both clocks stop and the
 * state waits for any dispatcher to raise onEndShowRule. End moves to the Ultimate21 slot machine
 * or to the opening, and OnExit removes the handlers.
 */
using UnityEngine;



public class MatchStateShowRule : MatchState
{
    public MatchStateShowRule(MatchStateMachine owner)
        : base(owner)
    {
        m_eState = MatchState.State.eShowRule;
    }

    public override void OnEnter(MatchState lastState)
    {
        base.OnEnter(lastState);
        PlayerManager playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            Player player = playerMgr.GetPlayerByIndex(i);

            if (player.operMode == Player.OperMode.AI)
            {
                player.m_aiMgr.Reset();
            }

            player.m_enableAction = false;
            player.m_enableMovement = false;
            player.m_enablePickupDetector = false;

            if (player.m_inputDispatcher != null)
            {
                // Any player with a dispatcher can end the screen; OnExit must remove these
                // handlers or End could fire from later states.
                player.m_inputDispatcher.onEndShowRule += this.End;
            }
        }

        if (m_match.matchType != telnorix.proto.msg.MatchType.MT_BULLFIGHT
            && m_match.matchType != telnorix.proto.msg.MatchType.MT_GRABPOINT
            && m_match.matchType != telnorix.proto.msg.MatchType.MT_GRABZONE
            && m_match.matchType != telnorix.proto.msg.MatchType.MT_MASSBALL
            && m_match.matchType != telnorix.proto.msg.MatchType.MT_ULTIMATE21
            && m_match.matchType != telnorix.proto.msg.MatchType.MT_REBOUND_STORM
            && m_match.matchType != telnorix.proto.msg.MatchType.MT_BLOCK_STORM)
        {
            // Match types without a rule screen pass through: End switches state directly from
            // inside OnEnter.
            this.End();
        }
        else
        {
            // Clocks stay stopped while waiting for onEndShowRule.
            m_match.m_gameTime.m_gameMatchCountStop = true;
            m_match.m_gameTime.m_count24TimeStop = true;
        }
    }

    void End()
    {
        // Ultimate21 goes through its slot-machine state; every other type goes straight to the
        // opening.
        if (m_match.matchType == telnorix.proto.msg.MatchType.MT_ULTIMATE21)
        {
            m_stateMachine.SetState(MatchState.State.eSlotMachineUltimate21);
        }
        else
        {
           m_stateMachine.SetState(MatchState.State.eOpening);
        }
    }

    public override bool IsCommandValid(Command command)
    {
        // Every command is rejected while rules are shown.
        return false;
    }

    public override void OnExit()
    {
        PlayerManager playerMgr = m_match.playerMgr;
        // Same player loop as OnEnter, so each handler added there is removed here.
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            Player player = playerMgr.GetPlayerByIndex(i);
            if (player.m_inputDispatcher != null)
            {
                player.m_inputDispatcher.onEndShowRule -= this.End;
            }
        }
    }

}
