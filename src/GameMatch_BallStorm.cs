using UnityEngine;

/// <summary>
/// What the block and rebound storms share: the balls come off the conveyor (BallSupply) one at a
/// time with no tip-off; once a ball is over (BallOver) the next comes after BALL_OVER_TIME; no goal
/// show, no role switch and no check ball; the match ends when the clock runs out.
/// </summary>
public abstract class GameMatch_BallStorm : GameMatch
{
    static readonly IM.Number BALL_OVER_TIME = IM.Number.one;

    protected BallSupply m_supply;
    protected bool m_ballOver;
    IM.Number m_ballOverTime;

    protected GameMatch_BallStorm(Config config) : base(config)
    {
        m_supply = new BallSupply(this);
    }

    // No tip-off: the first ball's holder starts with it.
    public override void OnReady()
    {
        m_stateMachine.SetState(MatchState.State.eBegin);
    }

    public override void GameUpdate(IM.Number deltaTime)
    {
        base.GameUpdate(deltaTime);
        if (m_stateMachine == null || m_stateMachine.m_curState.m_eState != MatchState.State.ePlaying)
        {
            return;
        }
        m_supply.Update();
        UpdateBall();
        if (m_ballOver)
        {
            m_ballOverTime -= deltaTime;
            if (m_ballOverTime <= IM.Number.zero)
            {
                m_stateMachine.SetState(MatchState.State.eBegin);
            }
        }
    }

    // The mode's own watch over the ball in play, every turn of play.
    protected abstract void UpdateBall();

    // The ball in play is done with; the next one comes after BALL_OVER_TIME, and until then no one
    // takes it up again (the conveyor gives a ball for each the ball taker takes).
    protected void BallOver()
    {
        m_ballOver = true;
        m_ballOverTime = BALL_OVER_TIME;
        foreach (Player player in playerMgr)
        {
            player.m_enablePickupDetector = false;
            player.m_enableAction = false;
        }
    }

    // The points raised by the combo bonus of the match type (0.1 = 10% more), in whole percent,
    // rounded down.
    public static int ComboScore(GameMatch match, int score, uint combo)
    {
        float bonus = GameSystem.Instance.GameModeConfig.GetComboBonus(match.matchType, combo);
        return score + score * (int)System.Math.Round(bonus * 100) / 100;
    }

    public override bool EnableGoalState()
    {
        return false;
    }

    public override bool EnableSwitchRole()
    {
        return false;
    }

    public override bool EnableCheckBall()
    {
        return false;
    }

    public override void MatchTimeUp()
    {
        GameOver();
    }
}
