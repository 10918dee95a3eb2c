using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// Block storm: the NPC takes the balls off the conveyor (BallSupply) one at a time and goes for the
/// basket; the player defends. Each block scores BLOCK_SCORE (twice that with a special ball), raised
/// by the combo bonus of the game mode table for a run of blocks; a ball the NPC scores or misses, or
/// that the player takes from him, ends the run. The game mode's star scores give the stars. The NPC's
/// baskets score nothing; the match ends when the clock runs out.
/// </summary>
public class GameMatch_BlockStorm : GameMatch_BallStorm, PlayerActionEventHandler.IListener
{
    public const int BLOCK_SCORE = 10;

    public int oneStarScore;
    public int twoStarScore;
    public int threeStarScore;
    // Blocks in a row.
    public uint myCombo;

    public GameMatch_BlockStorm(Config config) : base(config)
    {
        if (gameMode != null && gameMode.starScores.Count >= 3)
        {
            oneStarScore = (int)gameMode.starScores[0];
            twoStarScore = (int)gameMode.starScores[1];
            threeStarScore = (int)gameMode.starScores[2];
        }
        else
        {
            Debug.LogErrorFormat("Game mode {0} has no star scores", config.gameModeID);
        }
    }

    // The attacker.
    public Player npc
    {
        get { return m_awayTeam.GetMember(0); }
    }

    public Player defender
    {
        get { return m_homeTeam.GetMember(0); }
    }

    public int starNum
    {
        get
        {
            if (m_homeScore >= threeStarScore)
            {
                return 3;
            }
            if (m_homeScore >= twoStarScore)
            {
                return 2;
            }
            return m_homeScore >= oneStarScore ? 1 : 0;
        }
    }

    protected override void OnGameBegin(GameBeginResp resp)
    {
        base.OnGameBegin(resp);
        m_supply.Update();
        AssumeDefenseTarget();
        defender.eventHandler.AddListener(this, 0);
        m_gameTime.m_gameMatchCountEnable = true;
        m_gameTime.m_game24CountEnable = false;
        m_stateMachine.SetState(MatchState.State.eShowRule);
    }

    public override void InitBallHolder()
    {
        m_awayTeam.m_role = MatchRole.eOffense;
        m_homeTeam.m_role = MatchRole.eDefense;
        m_ballOver = false;
        UBasketball ball = m_supply.PutInPlay();
        npc.GrabBall(ball);
        npc.m_StateMachine.SetState(PlayerState.State.eHold);
        SwitchMainrole(defender);
    }

    // The player's taking the ball from the NPC ends it.
    protected override void UpdateBall()
    {
        UBasketball ball = mCurScene.mBall;
        if (!m_ballOver && ball.m_owner != null && ball.m_owner.m_team == m_homeTeam)
        {
            EndBall("taken");
        }
    }

    void EndBall(string how)
    {
        if (m_ballOver)
        {
            return;
        }
        BallOver();
        if (how != "blocked")
        {
            myCombo = 0;
        }
        Debug.LogFormat("Block storm: ball {0}, blocks in a row {1}, score {2}, stars {3}", how, myCombo, m_homeScore, starNum);
    }

    public void OnEvent(PlayerActionEventHandler.AnimEvent animEvent, Player sender, object context)
    {
        if (animEvent != PlayerActionEventHandler.AnimEvent.eBlock || m_ballOver)
        {
            return;
        }
        ++myCombo;
        m_homeScore += ComboScore(this, BLOCK_SCORE * (mCurScene.mBall.m_special ? 2 : 1), myCombo);
        EndBall("blocked");
    }

    // The NPC's baskets score nothing.
    public override int GetScore(int score)
    {
        return 0;
    }

    protected override void OnGoal(UBasket basket, UBasketball ball)
    {
        if (m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying)
        {
            EndBall("scored");
        }
    }

    protected override void OnNoGoal(UBasket basket, UBasketball ball)
    {
        base.OnNoGoal(basket, ball);
        if (m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying)
        {
            EndBall("missed");
        }
    }
}
