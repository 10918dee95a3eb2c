using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// Mass ball: a match by the common rules played with many balls, brought in by the MassBallRefresh
/// table (BallSupply) and lying beside the court until their turn. A basket uses its ball up: the team
/// that takes the ball out plays the next one. A special ball's basket scores double.
/// </summary>
public class GameMatch_MassBall : GameMatch
{
    BallSupply m_supply;
    bool m_ballUsed;

    public GameMatch_MassBall(Config config) : base(config)
    {
        m_supply = new BallSupply(this);
    }

    protected override void OnGameBegin(GameBeginResp resp)
    {
        base.OnGameBegin(resp);
        m_supply.Update();
        AssumeDefenseTarget();
        m_gameTime.m_game24CountEnable = true;
        m_gameTime.m_gameMatchCountEnable = true;
        m_stateMachine.SetState(MatchState.State.eShowRule);
    }

    // The first ball goes up at the tip-off.
    public override void OnReady()
    {
        if (m_supply.waiting.Contains(mCurScene.mBall))
        {
            m_supply.PutInPlay();
        }
        base.OnReady();
    }

    public override void InitBallHolder()
    {
        if (m_ballUsed)
        {
            m_ballUsed = false;
            m_supply.PutInPlay();
        }
        base.InitBallHolder();
    }

    public override void GameUpdate(IM.Number deltaTime)
    {
        base.GameUpdate(deltaTime);
        if (m_stateMachine != null && m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying)
        {
            m_supply.Update();
        }
    }

    public override int GetScore(int score)
    {
        UBasketball ball = mCurScene.mBall;
        return base.GetScore(score) * (ball != null && ball.m_special ? 2 : 1);
    }

    protected override void OnGoal(UBasket basket, UBasketball ball)
    {
        if (m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying)
        {
            m_ballUsed = true;
            if (ball.m_special)
            {
                Debug.LogFormat("Mass ball: a special ball scores double");
            }
        }
        base.OnGoal(basket, ball);
    }
}
