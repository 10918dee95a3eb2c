using System.Collections;
using UnityEngine;

/// <summary>
/// A guided practise: steps one after another (GetFirstStep, GetStep), each with its tip, what the
/// player does to end it, and what each NPC does meanwhile (AISystem_PractiseGuide, by the NPC's index
/// in build order). Play flows on through baskets (no goal state). The last step done, the practise is
/// over and completed.
/// </summary>
public abstract class PractiseBehaviourGuide : PractiseBehaviour, PlayerActionEventHandler.IListener
{
    public PractiseStep curStep { get; private set; }
    int m_guideCount;
    bool m_stepDone;

    protected abstract PractiseStep GetFirstStep();
    protected abstract PractiseStep GetStep(uint ID);

    public override AISystem CreateAISystem(GameMatch match, Player player)
    {
        if (!player.isNPC)
        {
            return base.CreateAISystem(match, player);
        }
        AISystem_PractiseGuide ai = new AISystem_PractiseGuide(match, player, AIState.Type.ePractiseGuide_Idle);
        ai.index = m_guideCount++;
        return ai;
    }

    // What the NPC of the index does in the step.
    public PractiseStepBehaviour GetBehaviour(int index)
    {
        return curStep.behaviours[index];
    }

    public override bool EnableGoalState()
    {
        return false;
    }

    protected override void OnMatchSetted()
    {
        base.OnMatchSetted();
        mainRole.eventHandler.AddListener(this, 0);
        EnterStep(GetFirstStep());
    }

    void EnterStep(PractiseStep step)
    {
        curStep = step;
        m_stepDone = false;
        Debug.LogFormat("Practise step {0}: {1}", step.ID, step.tip);
        if (matchView != null && EnablePractiseUI())
        {
            matchView.tip = step.tip;
            matchView.ShowGuideTip();
        }
    }

    public void OnEvent(PlayerActionEventHandler.AnimEvent animEvent, Player sender, object context)
    {
        if (sender == mainRole && "e" + curStep.complete == animEvent.ToString())
        {
            StepDone();
        }
    }

    public override void OnGoal(UBasketball ball)
    {
        base.OnGoal(ball);
        if (curStep.complete == "Goal" && ball.m_actor == mainRole)
        {
            StepDone();
        }
    }

    public override void Update(IM.Number deltaTime)
    {
        if (curStep != null && curStep.complete == "Hold" && mainRole.m_bWithBall)
        {
            StepDone();
        }
    }

    void StepDone()
    {
        if (m_stepDone)
        {
            return;
        }
        m_stepDone = true;
        ++num_complete;
        PractiseStep next = curStep.next != 0 ? GetStep(curStep.next) : null;
        if (next != null)
        {
            EnterStep(next);
        }
        else
        {
            match.StartCoroutine(Step_Over());
        }
    }

    protected virtual IEnumerator Step_Over()
    {
        if (onOver != null)
        {
            onOver();
        }
        yield return Step_Complete(true);
    }
}
