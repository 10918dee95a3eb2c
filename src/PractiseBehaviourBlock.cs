using UnityEngine;

/// <summary>
/// Block practise: the NPC takes the ball to the basket for a layup (AISystem_PractiseBlock) and the
/// player tries to block it. A block makes the try; a layup that goes in or misses fails it. The first
/// time the practise is played the first try is a tutorial: the NPC waits (Step.Tip) until the player
/// has read the tip and touched the screen, then runs (Step.Run).
/// </summary>
public class PractiseBehaviourBlock : PractiseBehaviour, PlayerActionEventHandler.IListener
{
    public enum Step
    {
        Tip,
        Run,
    }

    static readonly IM.Number TRY_OVER_TIME = IM.Number.one;

    public bool in_tutorial;
    public Step step;

    bool m_tryOver;
    IM.Number m_tryOverTime;

    public override Team attackTeam
    {
        get { return match.m_awayTeam; }
    }

    public override AISystem CreateAISystem(GameMatch match, Player player)
    {
        if (player.isNPC && player.m_team == match.m_awayTeam)
        {
            return new AISystem_PractiseBlock(match, player, AIState.Type.ePractiseBlock_Idle);
        }
        return base.CreateAISystem(match, player);
    }

    public override bool EnableGoalState()
    {
        return false;
    }

    protected override void OnMatchSetted()
    {
        base.OnMatchSetted();
        in_tutorial = !Singleton<MainPlayer>.Instance.IsFirstPractiseCompleted(practise.ID);
        step = in_tutorial ? Step.Tip : Step.Run;
        mainRole.eventHandler.AddListener(this, 0);
        mainRole.m_inputDispatcher.onScreenTouched += OnTipRead;
        if (!in_tutorial)
        {
            return;
        }
        string tip = CommonFunction.GetConstString("PRACTISE_BLOCK_TIP");
        Debug.LogFormat("Block practise: {0}", tip);
        if (matchView != null)
        {
            matchView.tip = tip;
            matchView.ShowGuideTip();
        }
    }

    void OnTipRead()
    {
        if (step != Step.Tip)
        {
            return;
        }
        step = Step.Run;
        Debug.Log("Block practise: he runs");
        if (matchView != null)
        {
            matchView.HideGuideTip();
        }
    }

    public void OnEvent(PlayerActionEventHandler.AnimEvent animEvent, Player sender, object context)
    {
        if (animEvent == PlayerActionEventHandler.AnimEvent.eBlock && !m_tryOver)
        {
            EndTry(true);
        }
    }

    public override void OnGoal(UBasketball ball)
    {
        if (!m_tryOver)
        {
            EndTry(false);
        }
    }

    public override void OnNoGoal(UBasketball ball)
    {
        if (!m_tryOver)
        {
            EndTry(false);
        }
    }

    void EndTry(bool blocked)
    {
        m_tryOver = true;
        m_tryOverTime = TRY_OVER_TIME;
        in_tutorial = false;
        Attempt(blocked);
    }

    // A try over, the NPC takes the ball again (also when the player took it from him: that try
    // does not count).
    public override void Update(IM.Number deltaTime)
    {
        if (match.m_stateMachine.m_curState.m_eState != MatchState.State.ePlaying)
        {
            return;
        }
        if (!m_tryOver && mainRole.m_bWithBall)
        {
            m_tryOver = true;
            m_tryOverTime = TRY_OVER_TIME;
        }
        if (!m_tryOver)
        {
            return;
        }
        m_tryOverTime -= deltaTime;
        if (m_tryOverTime > IM.Number.zero || over)
        {
            return;
        }
        m_tryOver = false;
        match.m_stateMachine.SetState(MatchState.State.eBegin);
    }
}
