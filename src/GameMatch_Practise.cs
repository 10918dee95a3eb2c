using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// A practise (new player's rules tutorial, special training, skill guide): the practise of the game
/// mode (PractiseConfig) and its behaviour, which says who attacks, which AI the others play, what a
/// try is and when it is over. No opening show or tip-off: play begins with the attacking side's ball,
/// which comes back to it after every try. The skill guide shows its guide before play begins. Once
/// over, it sends its result.
/// </summary>
public class GameMatch_Practise : GameMatch
{
    public PractiseConfig practise;
    public PractiseBehaviour practise_behaviour;

    public GameMatch_Practise(Config config) : base(config)
    {
        practise = GameSystem.Instance.PractiseConfig.GetConfigByGameMode(config.gameModeID);
        if (practise == null)
        {
            Debug.LogErrorFormat("No practise in game mode {0}", config.gameModeID);
            return;
        }
        practise_behaviour = PractiseBehaviour.Create(practise.behaviour);
        if (matchType == MatchType.MT_SKILLGUIDE)
        {
            m_stateMachine.RegisterState(new MatchStateBeginGuide(m_stateMachine) { forwardToShowSkillGuide = true });
            m_stateMachine.RegisterState(new MatchStateShowSkillGuide(m_stateMachine));
        }
    }

    // The skill guide's tip goes with its match.
    public override void OnDestroy()
    {
        if (matchType == MatchType.MT_SKILLGUIDE)
        {
            Singleton<GuideSystem>.Instance.HideTip();
        }
        base.OnDestroy();
    }

    public override AISystem CreateAISystem(Player player)
    {
        return practise_behaviour.CreateAISystem(this, player);
    }

    protected override void OnGameBegin(GameBeginResp resp)
    {
        base.OnGameBegin(resp);
        mCurScene.CreateBall(false);
        AssumeDefenseTarget();
        m_gameTime.m_game24CountEnable = false;
        m_gameTime.m_gameMatchCountEnable = true;
        practise_behaviour.SetMatch(this);
        m_stateMachine.SetState(MatchState.State.eBegin);
    }

    // The attacking side takes the ball: the player himself when he attacks.
    public override void InitBallHolder()
    {
        Team attack = practise_behaviour.attackTeam;
        attack.m_role = MatchRole.eOffense;
        (attack == m_homeTeam ? m_awayTeam : m_homeTeam).m_role = MatchRole.eDefense;
        UBasketball ball = mCurScene.mBall;
        if (ball.m_owner != null)
        {
            ball.m_owner.DropBall();
        }
        ball.Reset();
        Player mainRole = practise_behaviour.mainRole;
        Player holder = attack == m_homeTeam ? mainRole : attack.GetInitialBallHolder();
        holder.GrabBall(ball);
        holder.m_StateMachine.SetState(PlayerState.State.eHold);
        SwitchMainrole(mainRole);
    }

    public override void GameUpdate(IM.Number deltaTime)
    {
        base.GameUpdate(deltaTime);
        if (running && !over && m_stateMachine != null)
        {
            practise_behaviour.Update(deltaTime);
        }
    }

    public override void GameLateUpdate(IM.Number deltaTime)
    {
        base.GameLateUpdate(deltaTime);
        // A practise sends its result itself as soon as its ending has played (the end of a match
        // sends nothing for a practise); the server's answer takes the player back.
        MatchStateOver state = m_stateMachine.m_curState as MatchStateOver;
        if (state != null && state.endingPlaying && MatchMsgCenter.match == this && !MatchMsgCenter.matchResultSent)
        {
            MatchMsgCenter.SendMatchResult();
        }
    }

    public override bool EnableGoalState()
    {
        return base.EnableGoalState() && practise_behaviour.EnableGoalState();
    }

    protected override void OnGoal(UBasket basket, UBasketball ball)
    {
        if (m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying)
        {
            practise_behaviour.OnGoal(ball);
        }
        base.OnGoal(basket, ball);
    }

    protected override void OnNoGoal(UBasket basket, UBasketball ball)
    {
        base.OnNoGoal(basket, ball);
        if (m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying)
        {
            practise_behaviour.OnNoGoal(ball);
        }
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
        if (practise_behaviour.over)
        {
            return;
        }
        practise_behaviour.OnTimeUp();
    }
}
