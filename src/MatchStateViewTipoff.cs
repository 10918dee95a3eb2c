/*
 * Shows the tip-off countdown UI and reacts when the tip-off state's counter completes. Enter
 * fetches the tip-off state by its enum, subscribes to onCounterDone, and takes the pooled begin
 * counter if none is held. It parents the counter under the UI root and, when it has no UIPanel of
 * its own, sets its depth one above the nearest parent widget. It then restarts the "counter"
 * animation. Exit unsubscribes and returns the object to the pool; OnCounterDone repositions the
 * camera when the main role's team allows switching.
 */
using UnityEngine;

public class MatchStateViewTipoff : MatchView.IMatchStateView
{
    private MatchView _matchView;
    private MatchStateTipOff _state;
    private GameObject m_goBeginUI;
    float _prevCountdownTime;
    #region IMatchStateView
    MatchView MatchView.IMatchStateView.matchView
    {
        set { _matchView = value; }
    }
    MatchState.State MatchView.IMatchStateView.state
    {
        get { return MatchState.State.eTipOff; }
    }

    void MatchView.IMatchStateView.Enter()
    {
        _state = (MatchStateTipOff)_matchView.match.m_stateMachine.GetState(MatchState.State.eTipOff);
        // This pairs with the unsubscribe in Exit; entering twice without Exit would subscribe
        // twice.
        _state.onCounterDone += OnCounterDone;

        _prevCountdownTime = _state.countDownTime;

        if (m_goBeginUI == null)
        {
            m_goBeginUI = _matchView.TryGetObject("Prefab/GUI/UIBeginCounter");
            m_goBeginUI.SetActive(true);
            ObjectPoolManager.ResetParent(m_goBeginUI.transform, GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform);

            // Depth is adjusted only when the object lacks its own UIPanel, contains a widget, and
            // has a parent widget. For example, parent depth 5 gives depth 6.
            if (m_goBeginUI.GetComponent<UIPanel>() == null)
            {
                UIWidget parentWidget = NGUITools.FindInParents<UIWidget>(m_goBeginUI.transform.parent);
                if (m_goBeginUI.GetComponentInChildren<UIWidget>() != null)
                {
                    if (parentWidget != null)
                    {
                        NGUITools.AdjustDepth(m_goBeginUI, parentWidget.depth + 1);
                    }
                }
            }
        }
        // Stopping first makes a reused counter replay from its start.
        Animation anim = m_goBeginUI.GetComponentInChildren<Animation>();
        anim.Stop();
        anim.Play("counter");
    }

    void MatchView.IMatchStateView.Exit()
    {
        _state.onCounterDone -= OnCounterDone;

        if (m_goBeginUI != null)
        {
            _matchView.ReleaseObject(m_goBeginUI, "Prefab/GUI/UIBeginCounter");
            m_goBeginUI = null;
        }
    }

    void MatchView.IMatchStateView.Update(float deltaTime)
    {
    }
    #endregion

    void OnCounterDone()
    {
        // The camera is repositioned only when the main role's team allows switching.
        if (_matchView.mainRole.m_team.isEnableSwitch())
        {
            _matchView.m_cam.Positioning(true);
        }
    }
}
