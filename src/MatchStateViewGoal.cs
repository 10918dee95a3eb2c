/*
 * Plays the scoring player's goal celebration while the match is in the goal state. Enter takes
 * the scorer's view from the current state, and Update plays that player's first goal animation
 * once the state is ready for play, zooming the camera on the head. When that clip ends, Update
 * cross-fades to the second clip. Exit releases the zoom, stops the animation and clears both
 * flags so the sequence can run again.
 */
using UnityEngine;

class MatchStateViewGoal : MatchView.IMatchStateView
{
    private MatchView _matchView;
    private PlayerView m_goalOwnerViewer;
    private MatchStateGoal state;
    /// <summary>
    /// Set once the first clip starts; isPlaying2 is set once the second clip's cross-fade is
    /// issued, so each step runs once per entry.
    /// </summary>
    private bool isPlaying;
    private bool isPlaying2;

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
            return MatchState.State.eGoal;
        }
    }

    void MatchView.IMatchStateView.Enter()
    {
        state = (MatchStateGoal)_matchView.match.m_stateMachine.m_curState;

        if (state == null || state.m_goalOwner == null)
            return;

        m_goalOwnerViewer = _matchView.GetPlayerView(state.m_goalOwner.index);
    }

    void MatchView.IMatchStateView.Exit()
    {
        _matchView.m_cam.m_Zoom.ReleaseZoom();
        isPlaying = false;
        isPlaying2 = false;
        // Enter can return before assigning the viewer.
        if (m_goalOwnerViewer != null)
        {
            m_goalOwnerViewer.animView.animation.Stop();
        }
    }

    void MatchView.IMatchStateView.Update(float deltaTime)
    {
        if (state.readyForPlay && m_goalOwnerViewer != null && !isPlaying)
        {
            isPlaying = true;
            Vector3 vToCam = _matchView.m_cam.transform.position - m_goalOwnerViewer.transform.position;
            vToCam.y = 0;
            if (vToCam != Vector3.zero)
                vToCam = vToCam.normalized;

            m_goalOwnerViewer.model.gameObject.transform.forward = Vector3.back;
            Debug.LogWarningFormat("进球秀第一个动作是：{0}", m_goalOwnerViewer.player.m_goalPos[0]);
            m_goalOwnerViewer.animView.animation.Play(m_goalOwnerViewer.player.m_goalPos[0]);
            _matchView.m_cam.m_Zoom.SetZoom(m_goalOwnerViewer.model.head.position, ZoomType.eGoal);
        }
        // Waits until the first clip is no longer playing before the second starts.
        if (isPlaying && m_goalOwnerViewer != null && !isPlaying2 && !m_goalOwnerViewer.animView.animation.IsPlaying(m_goalOwnerViewer.player.m_goalPos[0]))
        {
            Debug.LogWarningFormat("进球秀第第二个动作是：{0}", m_goalOwnerViewer.player.m_goalPos[1]);
            m_goalOwnerViewer.animView.animation.CrossFade(m_goalOwnerViewer.player.m_goalPos[1]);
            isPlaying2 = true;
        }
    }
}
