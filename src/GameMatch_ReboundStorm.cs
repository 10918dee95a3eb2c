using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// Rebound storm: the home team's shooter (an NPC) takes the balls off the conveyor (BallSupply) and
/// shoots each from the top; his shots never go in. The player and his rival fight for the rebound:
/// the side that gets the ball scores REBOUND_SCORE (twice that with a special ball); the player's run
/// of rebounds (homeCombo) raises his points by the combo bonus of the game mode table, and a rebound
/// of the rival ends the run. The match ends when the clock runs out.
/// </summary>
public class GameMatch_ReboundStorm : GameMatch_BallStorm, PlayerActionEventHandler.IListener
{
    public const int REBOUND_SCORE = 10;

    public Player m_shooter;
    // Rebounds of the player's side in a row.
    public uint homeCombo;

    public GameMatch_ReboundStorm(Config config) : base(config)
    {
    }

    // The player's rebounder.
    public Player rebounder
    {
        get { return m_homeTeam.members.Find(p => p != m_shooter); }
    }

    protected override void OnGameBegin(GameBeginResp resp)
    {
        base.OnGameBegin(resp);
        m_supply.Update();
        m_shooter = m_homeTeam.members.Find(p => p.isNPC);
        if (m_shooter == null)
        {
            Debug.LogError("Rebound storm: the home team has no shooter");
            m_shooter = m_homeTeam.GetMember(m_homeTeam.GetMemberCount() - 1);
        }
        m_shooter.m_aiMgr.m_enable = false;
        Player rival = m_awayTeam.GetMember(0);
        rebounder.m_defenseTarget = rival;
        rival.m_defenseTarget = rebounder;
        foreach (Player player in playerMgr)
        {
            player.eventHandler.AddListener(this, 0);
        }
        m_gameTime.m_gameMatchCountEnable = true;
        m_gameTime.m_game24CountEnable = false;
        m_stateMachine.SetState(MatchState.State.eShowRule);
    }

    // The close-up shows the shooter at the top, the rebounders below him.
    public override void SetCloseupPos()
    {
        BeginPos beginPos = MonoSingleton<ConfigManager>.Instance.GetConfig<MatchPointsConfig>().BeginPos;
        m_shooter.position = beginPos.offenses_transform[0].position;
        rebounder.position = beginPos.offenses_transform[1].position;
        rebounder.m_defenseTarget.position = beginPos.defenses_transform[1].position;
        foreach (Player player in playerMgr)
        {
            player.FaceTo(mCurScene.mBasket.m_vShootTarget);
        }
    }

    public override void InitBallHolder()
    {
        m_homeTeam.m_role = MatchRole.eOffense;
        m_awayTeam.m_role = MatchRole.eDefense;
        m_ballOver = false;
        m_shooter.GrabBall(m_supply.PutInPlay());
        m_shooter.m_StateMachine.SetState(PlayerState.State.eHold);
        SwitchMainrole(rebounder);
    }

    // The shooter shoots each ball he holds.
    protected override void UpdateBall()
    {
        PlayerState.State state = m_shooter.m_StateMachine.m_curState.m_eState;
        if (!m_ballOver && m_shooter.m_bWithBall && m_shooter.m_toSkillInstance == null
            && (state == PlayerState.State.eHold || state == PlayerState.State.eStand))
        {
            m_shooter.m_bForceShoot = true;
            m_shooter.m_toSkillInstance = m_shooter.m_skillSystem.GetValidSkillInMatch(Command.Shoot);
        }
    }

    public void OnEvent(PlayerActionEventHandler.AnimEvent animEvent, Player sender, object context)
    {
        if (animEvent != PlayerActionEventHandler.AnimEvent.eRebound && animEvent != PlayerActionEventHandler.AnimEvent.ePickupBall)
        {
            return;
        }
        if (m_ballOver || m_stateMachine.m_curState.m_eState != MatchState.State.ePlaying)
        {
            return;
        }
        // The shooter's own ball before it went up is no rebound.
        UBasketball ball = mCurScene.mBall;
        if (sender == m_shooter)
        {
            EndBall("back to the shooter");
            return;
        }
        int score = REBOUND_SCORE * (ball.m_special ? 2 : 1);
        if (sender.m_team == m_homeTeam)
        {
            ++homeCombo;
            m_homeScore += ComboScore(this, score, homeCombo);
        }
        else
        {
            homeCombo = 0;
            m_awayScore += score;
        }
        EndBall("rebounded by " + sender.m_name);
    }

    void EndBall(string how)
    {
        BallOver();
        Debug.LogFormat("Rebound storm: ball {0}, rebounds in a row {1}, score {2}:{3}", how, homeCombo, m_homeScore, m_awayScore);
    }

    // The shooter always misses.
    public override IM.PrecNumber AdjustShootRate(Player shooter, IM.PrecNumber rate)
    {
        return shooter == m_shooter ? IM.PrecNumber.zero : base.AdjustShootRate(shooter, rate);
    }

    protected override void OnGoal(UBasket basket, UBasketball ball)
    {
        if (!m_ballOver && m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying)
        {
            EndBall("scored");
        }
    }
}
