using telnorix.proto.msg;

/// <summary>
/// Free practice: the player alone on the court with a ball, no opening show, no tip-off and no shot
/// clock. After each basket the ball comes back to him. It ends when the game mode's time runs out
/// (or when he leaves).
/// </summary>
public class GameMatch_FreePractice : GameMatch
{
    public GameMatch_FreePractice(Config config) : base(config)
    {
    }

    protected override void OnGameBegin(GameBeginResp resp)
    {
        base.OnGameBegin(resp);
        mCurScene.CreateBall(false);
        m_homeTeam.m_role = MatchRole.eOffense;
        m_awayTeam.m_role = MatchRole.eDefense;
        m_gameTime.m_game24CountEnable = false;
        m_gameTime.m_gameMatchCountEnable = true;
        m_stateMachine.SetState(MatchState.State.eBegin);
    }

    public override bool EnableSwitchRole()
    {
        return false;
    }

    public override bool EnableCheckBall()
    {
        return false;
    }

    public override bool EnableSpecialGoal()
    {
        return false;
    }

    public override void MatchTimeUp()
    {
        GameOver();
    }
}
