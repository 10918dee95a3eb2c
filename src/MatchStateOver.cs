/*
 * Ends a match in two steps. On entry it resets each player's stamina, turns off catching, pickup,
 * movement and action, resets AI players and refreshes kings. It then starts a coroutine on the
 * match that waits DELAY_TIME before calling Over. Over drops and resets each scene ball to the
 * origin, puts every player's state machine into eNone, and raises endingPlaying. Every command is
 * rejected while in this state.
 */
using UnityEngine;
using System.Collections;

public class MatchStateOver : MatchState
{
    /// <summary>
    /// Wait between entering this state and Over, passed to WaitMatchTime.
    /// </summary>
    public static readonly IM.Number DELAY_TIME = 2;

    /// <summary>
    /// False from OnEnter until Over finishes; Over sets it as its last step, after balls and
    /// player states are reset.
    /// </summary>
    public bool endingPlaying { get; private set; }

    public MatchStateOver(MatchStateMachine owner)
        : base(owner)
    {
        m_eState = MatchState.State.eOver;
    }

    public override bool IsCommandValid(Command command)
    {
        return false;
    }

    public override void OnEnter(MatchState lastState)
    {
        Debug.LogFormat("Enter MatchStateOver, HomeScore:{0} AwayScore:{1}",  m_match.m_homeScore, m_match.m_awayScore);
        endingPlaying = false;

        m_match.m_ruler.m_toCheckBallTeam = null;
        PlayerManager playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            Player player = playerMgr.GetPlayerByIndex(i);
            player.m_stamina.ResetStamina();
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
        }
        m_match.playerMgr.RefreshKings();

        // Ball and player-state cleanup does not happen here; it runs later from this coroutine.
        m_match.StartCoroutine(DelayOver());
    }

    IEnumerator DelayOver()
    {
        yield return new WaitMatchTime(m_match, DELAY_TIME);
        Over();
    }

    public void Over()
    {
        Debug.LogFormat("MatchStateOver.Over");
        for (int i = 0; i < m_match.mCurScene.balls.Count; i++)
        {
            UBasketball ball = m_match.mCurScene.balls[i];
            if (ball != null)
            {
                // The holder drops the ball before the ball itself is reset, so no player is left
                // marked as carrying it.
                if (ball.m_owner != null)
                {
                    ball.m_owner.DropBall();
                }

                ball.Reset();
                ball.SetInitPos(IM.Vector3.zero);
            }
        }

        var playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            Player player = playerMgr.GetPlayerByIndex(i);
            // Runs after the ball loop, so players reach eNone already without a ball.
            player.m_StateMachine.SetState(PlayerState.State.eNone);
        }

        endingPlaying = true;
    }
}
