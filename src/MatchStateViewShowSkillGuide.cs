/*
 * Shows one skill-guide step. Enter adds a new panel at the front of the UI root holding a
 * transparent mask, shows the guide system's tip for the current step, and spawns a skill-area
 * indicator in the scene. Clicking the mask ends the logic state, and Exit destroys the mask panel
 * and the indicator.
 */
using UnityEngine;

public class MatchStateViewShowSkillGuide : MatchView.IMatchStateView
{
    private MatchView _matchView;
    
    UIPanel maskPanel;
    GameObject indicator;

#region IMatchStateView
    MatchView MatchView.IMatchStateView.matchView
    {
        set { _matchView = value; }
    }
    MatchState.State MatchView.IMatchStateView.state
    {
        get { return MatchState.State.eShowSkillGuide; }
    }

    void MatchView.IMatchStateView.Enter()
    {
        var maskPrefab = Singleton<ResourceLoadManager>.Instance.LoadPrefab(string.Format("Prefab/GUI/GuideMask"), true, ResourceTag.LEVEL_FIGHT);
        maskPanel = NGUITools.AddChild<UIPanel>(GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel);
        maskPanel.gameObject.AddComponent<UIManagedPanel>();
        NGUITools.BringForward(maskPanel.gameObject);

        GameObject go = CommonFunction.InstantiateObject(maskPrefab, maskPanel.transform);
        // Alpha 0 hides the mask visually, and the click listener added next is how this view ends
        // the guide step.
        go.GetComponent<UIWidget>().alpha = 0;
        UIEventListener.Get(go).onClick += OnClick;
        
        Singleton<GuideSystem>.Instance.ShowTip(Singleton<GuideSystem>.Instance.curStep);

        GameObject skill_guide_area_pref = Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/Indicator/pre_SkillGuideArea", true, ResourceTag.LEVEL_FIGHT);
        indicator = GameObject.Instantiate(skill_guide_area_pref);
        indicator.transform.position += Vector3.up * 0.02f;
    }

    void MatchView.IMatchStateView.Exit()
    {
        NGUITools.Destroy(maskPanel.gameObject);
        if (indicator != null)
        {
            GameObject.Destroy(indicator);
            indicator = null;
        }
    }

    void MatchView.IMatchStateView.Update(float deltaTime)
    {
    }
#endregion

    /// <summary>
    /// Assumes the current logic state is a MatchStateShowSkillGuide, because the cast throws
    /// otherwise. Calling Over on it ends the step.
    /// </summary>
    private void OnClick(GameObject go)
    {
        ((MatchStateShowSkillGuide)_matchView.match.m_stateMachine.m_curState).Over();
    }
}
