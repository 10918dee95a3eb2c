using System;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// Bull fight: one against one to WIN_SCORE (the game mode's win score). A basket from beyond the arc
/// counts 2, any other 1. After each basket the ball changes hands and both players take their places
/// again (positioning); the first to WIN_SCORE wins at once. When the clock runs out the match ends
/// as it stands, with no overtime.
/// </summary>
public class GameMatch_BullFight : GameMatch, MatchStateMachine.IListener
{
    public readonly int WIN_SCORE;

    public Action onStartPositioning;
    public Action onEndPositioning;

    public GameMatch_BullFight(Config config) : base(config)
    {
        if (gameMode != null && gameMode.winScore > 0)
        {
            WIN_SCORE = (int)gameMode.winScore;
        }
        else
        {
            Debug.LogErrorFormat("Game mode {0} has no win score", config.gameModeID);
        }
    }

    protected override void OnGameBegin(GameBeginResp resp)
    {
        base.OnGameBegin(resp);
        mCurScene.CreateBall(false);
        AssumeDefenseTarget();
        m_stateMachine.AddListener(this, 0);
        m_gameTime.m_game24CountEnable = true;
        m_gameTime.m_gameMatchCountEnable = true;
        m_stateMachine.SetState(MatchState.State.eShowRule);
    }

    public override int GetScore(int score)
    {
        return score == GlobalConst.PT_3 ? 2 : 1;
    }

    public Team winner
    {
        get
        {
            if (m_homeScore >= WIN_SCORE)
            {
                return m_homeTeam;
            }
            return m_awayScore >= WIN_SCORE ? m_awayTeam : null;
        }
    }

    void MatchStateMachine.IListener.OnEnterState(MatchState lastState, MatchState state)
    {
        if (state.m_eState == MatchState.State.eBegin)
        {
            if (winner != null)
            {
                Debug.LogFormat("Bull fight won by {0}, {1}:{2}", winner.m_side, m_homeScore, m_awayScore);
                GameOver();
                return;
            }
            Debug.LogFormat("Bull fight: change ball, {0} attacks", m_offenseTeam.m_side);
            if (onStartPositioning != null)
            {
                onStartPositioning();
            }
        }
        else if (state.m_eState == MatchState.State.ePlaying && lastState != null && lastState.m_eState == MatchState.State.eBegin)
        {
            if (onEndPositioning != null)
            {
                onEndPositioning();
            }
        }
    }

    void MatchStateMachine.IListener.OnExitState(MatchState state)
    {
    }

    public override void MatchTimeUp()
    {
        GameOver();
    }
}
