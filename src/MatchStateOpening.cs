/*
 * Runs the opening show before the first ball. On entry it freezes every player, pauses both
 * clocks, takes the show length from the scene's current opening show and starts a coroutine.
 * Either that timer or a screen touch moves the match to ePlayerCloseUp, and OnExit detaches the
 * touch handler.
 */
using UnityEngine;
using System.Collections;
using IM;

/// <summary>
/// 每场比赛的首球
/// </summary>
public class MatchStateOpening : MatchState
{
    IM.Number duration = new IM.Number(5, 0);

    public MatchStateOpening(MatchStateMachine owner) : base(owner)
    {
        m_eState = MatchState.State.eOpening;
    }

    public override void OnEnter(MatchState lastState)
    {
        var playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            var player = playerMgr.GetPlayerByIndex(i);
            // 关闭接球机制
            if (player.m_catchHelper != null)
            {
                player.m_catchHelper.enabled = false;
            }
            player.m_enablePickupDetector = false;
            player.m_enableMovement = false;
            player.m_enableAction = false;
            if (player.operMode == Player.OperMode.AI)
            {
                player.m_aiMgr.Reset();
            }
            player.m_StateMachine.SetState(PlayerState.State.eNone);

            if (player.m_inputDispatcher != null)
            {
                // Unlike the goal celebration, the input dispatcher is not disabled here, and this
                // handler lets a touch end the show early.
                player.m_inputDispatcher.onScreenTouched += PlayerCloseUp;
            }
        }

        // 开场时间暂停
        m_match.m_gameTime.m_gameMatchCountStop = true;
        m_match.m_gameTime.m_count24TimeStop = true;


        // Overrides the default of new IM.Number(5, 0). openingShowIndex must be a valid index
        // into openingShows.
        this.duration = (Number)m_match.sceneInfo.openingShows[m_match.openingShowIndex].duration;

        m_match.StartCoroutine(PlayerCloseUpLater());
    }

    public override void OnExit()
    {
        base.OnExit();
        var playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            var player = playerMgr.GetPlayerByIndex(i);
            if (player.m_inputDispatcher != null)
            {
                player.m_inputDispatcher.onScreenTouched -= PlayerCloseUp;
            }
        }
    }

    IEnumerator PlayerCloseUpLater()
    {
        yield return new WaitMatchTime(m_match, duration);

        // Skips the transition if a touch or anything else already left eOpening during the wait.
        if (m_stateMachine.m_curState.m_eState != State.eOpening)
        {
            yield break;
        }

        PlayerCloseUp();
    }

    public void PlayerCloseUp()
    {
        m_stateMachine.SetState(State.ePlayerCloseUp);
    }
}
