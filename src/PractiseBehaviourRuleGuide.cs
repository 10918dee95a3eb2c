/*
 * Runs a practise guide that takes its steps from the rule-step entries of the practise step
 * config. Once the match is set, it disables the match back control, sets both match time and
 * remaining time to 120 and refills the count-24 timer. It shows the match UI instead of the
 * practise UI and adds scores on goals itself.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class PractiseBehaviourRuleGuide : PractiseBehaviourGuide
{

    protected override PractiseStep GetFirstStep()
    {
        return ConfigManager.Instance.GetConfig<PractiseStepConfig>().GetRuleFirstStep();
    }

    protected override PractiseStep GetStep(uint ID)
    {
        return ConfigManager.Instance.GetConfig<PractiseStepConfig>().GetRuleStep(ID);
    }

    protected override void OnMatchSetted()
    {
        base.OnMatchSetted();
        (matchView.m_uiMatch as UIMatch).enableBack = false;
        // OnGoal then runs for each goal from the current scene's basket.
        match.mCurScene.mBasket.onGoal += OnGoal;
        match.m_config.MatchTime = (IM.Number)120;
        match.m_gameTime.remainingTime = (IM.Number)120;
        match.m_gameTime.m_count24Time = match.m_gameTime.MAX_COUNT24_TIME;
    }

    public override bool EnableMatchUI()
    {
        return true;
    }

    public override bool EnablePractiseUI()
    {
        return false;
    }
    void OnGoal(UBasket basket, UBasketball ball)
    {
        // When EnableGoalState returns true, this handler adds no score.
        if (EnableGoalState())
            return;
        // A ball shot from eFar scores 3; any other area scores 2.
        int addScore = ball.m_shootArea == telnorix.proto.msg.Area.eFar ? 3 : 2;
        if (ball.m_actor.m_team.m_side == Team.Side.eHome)
        {
            match.m_homeScore += addScore;
        }
        else
        {
            match.m_awayScore += addScore;
        }
    }

    protected override IEnumerator Step_Over()
    {
        // onOver is raised before Step_Complete(true).
        if (onOver != null)
        {
            onOver();
        }
        yield return Step_Complete(true);
    }
}
