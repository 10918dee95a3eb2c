/*
 * Shows the match-start view for the begin state. On entry it can play a screenshot transition,
 * and when the match is timing its start it shows a pooled counter UI and restarts the counter's
 * animation. The counter object is loaded once and kept in m_goBeginUI while the state lasts. Exit
 * gives it back to the pool, so Enter and Exit pair up on each pass through the state.
 */
using UnityEngine;

public class MatchStateViewBegin : MatchView.IMatchStateView
{
    MatchView MatchView.IMatchStateView.matchView
    {
        set
        {
            _matchView = value;
        }
    }

    MatchState.State MatchView.IMatchStateView.state
    {
        get
        {
            return MatchState.State.eBegin;
        }
    }

    void MatchView.IMatchStateView.Enter()
    {
        // The cast assumes the state machine's current state is already the begin state when Enter
        // runs; any other state type throws an InvalidCastException.
        MatchStateBegin state = (MatchStateBegin)_matchView.match.m_stateMachine.m_curState;

        if (state.needShowScreenShotAmin && _matchView.enabled && _matchView.EnableScreenShotAnim())
        {
            _matchView.ShowScreenShotAmination(((MonoBehaviour)_matchView.m_cam).gameObject.GetComponent<Camera>());
        }
        if ( _matchView.match.TimmingOnStarting() )
        {
            // The counter is built only when no cached instance exists, so entering again without
            // an Exit reuses the same object.
            if (m_goBeginUI == null)
            {
                m_goBeginUI = _matchView.TryGetObject("Prefab/GUI/UIBeginCounter");
                Transform begin = m_goBeginUI.transform.FindChild("Counter/Begin");
                begin.GetComponent<UISprite>().spriteName = "gameInterface_tip_a-start2";
                UIWidget begin_ui = begin.GetComponent<UIWidget>();
                begin_ui.SetDimensions(156, 83);
                m_goBeginUI.SetActive(true);
                // Parents the counter under the UI root base panel at local zero with unit scale.
                ObjectPoolManager.ResetParent(m_goBeginUI.transform, GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform, Vector3.zero, Vector3.one);

                // Without its own UIPanel the counter draws in a parent panel, so its widget
                // depths are shifted by the nearest parent widget's depth plus one to draw above
                // it.
                if (m_goBeginUI.GetComponent<UIPanel>() == null)
                {
                    UIWidget parent = NGUITools.FindInParents<UIWidget>(m_goBeginUI.transform.parent);
                    if (m_goBeginUI.GetComponentInChildren<UIWidget>() != null && parent != null)
                    {
                        NGUITools.AdjustDepth(m_goBeginUI, parent.depth + 1);
                    }
                }
            }
            if (m_goBeginUI == null)
            {
                Debug.Log("Error -- can not find ui resource UIBeginCounter");
                return;
            }

            // Stop before Play makes the counter clip restart from its first frame on each entry.
            Animation ani = m_goBeginUI.GetComponentInChildren<Animation>();
            ani.Stop();
            ani.Play("counter");
        }
    }

    void MatchView.IMatchStateView.Exit()
    {
        if (m_goBeginUI != null)
        {
            _matchView.ReleaseObject(m_goBeginUI, "Prefab/GUI/UIBeginCounter");
            // Clearing the field makes the next Enter load a fresh counter from the pool.
            m_goBeginUI = null;
        }
    }

    void MatchView.IMatchStateView.Update(float deltaTime)
    { }

    private Player CalcMvp()
    {
        float score = 0;
        Player player = null;
        foreach (var m in _matchView.match.playerMgr)
        {
            // Weights are 1 per point, 1.9 per block, 2.1 per assist and 2.5 per steal; e.g. 10
            // points, 2 blocks, 1 assist and no steals give 10 + 3.8 + 2.1 = 15.9.
            float s = (float)m.mStatistics.total_score + m.mStatistics.success_block_times * 1.9f + m.mStatistics.secondary_attack * 2.1f + m.mStatistics.success_steal_times * 2.5f;
            // Only a strictly higher total replaces the leader, so ties keep the earlier player,
            // and if nobody scores above 0 the result is null.
            if (s > score)
            {
                score = s;
                player = m;
            }
        }
        return player;
    }

    private MatchView _matchView;
    private GameObject m_goBeginUI;
}
