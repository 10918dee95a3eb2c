/*
 * Pause between regulation time and overtime. On entry it clears each player's direction, pending
 * skill, catch and pass target, and drops any held ball. It also turns off player control, resets
 * AI and player states, resets the main ball to the origin, and stops both the game clock and the
 * 24 clock. It then calls EnterOverTime on the match, either at once or when a timer of DURATION
 * ticked by GameUpdate runs out. OnExit drops the timer.
 */
using UnityEngine;

public class MatchStateOverTime : MatchState
{
    /// <summary>
    /// Timer length before overtime starts, used only when the home team size is not one or two.
    /// </summary>
    static IM.Number DURATION = new IM.Number(2, 500) + new IM.Number(2, 667);
    GameUtils.Timer _timer;
    bool _skip;
    public MatchStateOverTime(MatchStateMachine owner)
        : base(owner)
    {
        m_eState = MatchState.State.eOverTime;
    }

    public override void OnEnter(MatchState lastState)
    {
        PlayerManager playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            Player player = playerMgr.GetPlayerByIndex(i);
            player.m_dir = -1;
            player.m_toSkillInstance = null;
            player.m_bToCatch = false;
            player.m_bOnGround = true;
			player.m_passTarget = null;

            if (player.m_bWithBall)
            {
                player.DropBall();
            }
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
        }

        m_match.mCurScene.mBall.Reset();
        m_match.mCurScene.mBall.SetInitPos(IM.Vector3.zero);
        m_match.m_gameTime.m_gameMatchCountStop = true;
        m_match.m_gameTime.m_count24TimeStop = true;

        // With one or two home members overtime starts immediately and no timer is made; any other
        // count, zero included, waits DURATION.
        if (m_match.m_homeTeam.members.Count == 1 || m_match.m_homeTeam.members.Count == 2)
        {                        
            _skip = true;
            OnOverTimeFinish();
        }
        else
        {
            _timer = new GameUtils.Timer(DURATION, OnOverTimeFinish);
        }
    }

    void OnOverTimeFinish()
    {
        m_match.EnterOverTime();
    }

    public override void GameUpdate(IM.Number fDeltaTime)
    {
        base.GameUpdate(fDeltaTime);

        // The timer is null on the immediate path and after OnExit, so nothing ticks then.
        if ( null != _timer )
            _timer.Update(fDeltaTime);
    }

    public override void OnExit()
    {
        // Clearing it keeps a pending timer from calling EnterOverTime after this state has been
        // left.
        _timer = null;
    }
}
