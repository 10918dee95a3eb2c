/*
 * Handles the view side of overtime. Enter removes the MVP crown and, when the match view is
 * enabled, shows a draw message with its animation and plays the pooled overtime camera track,
 * using track 0 when the main role is on the home side and 1 otherwise. Update advances the track;
 * once it stops playing, or if there is none, it shows the overtime rule panel once and destroys
 * the draw message. Exit returns the rule panel to the pool, drops the track player and destroys
 * the draw message.
 */
using UnityEngine;

public class MatchStateViewOverTime : MatchView.IMatchStateView
{
    private MatchView _matchView;
    private GameObject m_goDrawGameMsg;
    TrackPlayer m_trackPlayer;
    GameObject m_uiOverTime;

    /// <summary>
    /// Set once _ShowRule has run; nothing in this class resets it.
    /// </summary>
    private bool m_bPlayOverTime = false;
#region IMatchStateView
    MatchView MatchView.IMatchStateView.matchView
    {
        set { _matchView = value; }
    }
    MatchState.State MatchView.IMatchStateView.state
    {
        get { return MatchState.State.eOverTime; }
    }

    void MatchView.IMatchStateView.Enter()
    {
        if (_matchView.mvpPlayer != null)
        {
            _matchView.GetPlayerView(_matchView.mvpPlayer.index).SetCrownState(false);
        }

        if (_matchView.enabled)
        {
            m_goDrawGameMsg = UIManager.Instance.CreateUI("msg/Msg_DrawGame");

            // The sprite starts fully transparent before Msg_Draw plays.
            m_goDrawGameMsg.transform.FindChild("Sprite").GetComponent<UISprite>().alpha = 0.0f;

            m_goDrawGameMsg.SetActive(true);
            Animation anim = m_goDrawGameMsg.GetComponent<Animation>();
            anim.Stop();
            anim.Play("Msg_Draw");

            NGUITools.BringForward(m_goDrawGameMsg);

            GameObject m_uiOverTime1 = _matchView.TryGetObject("Prefab/Camera/OverTime");
            ObjectPoolManager.ResetParent(m_uiOverTime1.transform, null);

            if (m_uiOverTime1 == null)
            {
                UnityEngine.Debug.LogError("can not find goOverTime prefab.");
            }
            m_uiOverTime1.SetActive(true);

            m_trackPlayer = new TrackPlayer(_matchView);
            m_trackPlayer.LoadTrack(m_uiOverTime1);
            // For example, a main role on the home team plays track 0, and one on the away team
            // plays track 1.
            m_trackPlayer.Play(_matchView.mainRole.m_team.m_side == Team.Side.eHome ? 0 : 1);

            // The pooled camera object goes back to the pool right after playback starts, while
            // m_trackPlayer keeps running.
            _matchView.ReleaseObject(m_uiOverTime1, "Prefab/Camera/OverTime");
        }

        // Releases a rule panel left over from before, so a second panel is not taken while one is
        // held.
        if (m_uiOverTime != null)
        {
            _matchView.ReleaseObject(m_uiOverTime, "Prefab/GUI/UIOvertime");
            m_uiOverTime = null;
        }
    }

    void MatchView.IMatchStateView.Exit()
    {
        if (m_uiOverTime != null)
        {
            _matchView.ReleaseObject(m_uiOverTime, "Prefab/GUI/UIOvertime");
            m_uiOverTime = null;
        }
        m_trackPlayer = null;

        if (m_goDrawGameMsg != null)
        {
            GameObject.Destroy(m_goDrawGameMsg);
        }
    }

    void MatchView.IMatchStateView.Update(float deltaTime)
    {
        if (m_trackPlayer != null)
        {
            m_trackPlayer.Update(deltaTime);

            // While the track is playing, returning here holds back the rule panel.
            if (m_trackPlayer.m_play)
            {
                return;
            }
        }

        // With a disabled view there is no track player, so the rule panel shows on the first
        // Update.
        if (!m_bPlayOverTime)
        {
            _ShowRule();
            m_bPlayOverTime = true;
        }
    }
#endregion

    /// <summary>
    /// Replaces the draw message with the pooled overtime rule panel under the UI root, brought to
    /// the front.
    /// </summary>
    void _ShowRule()
    {
        GameObject.Destroy(m_goDrawGameMsg);

        m_uiOverTime = _matchView.TryGetObject("Prefab/GUI/UIOvertime");
        ObjectPoolManager.ResetParent(m_uiOverTime.transform, GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform);

        m_uiOverTime.SetActive(true);
        NGUITools.BringForward(m_uiOverTime);
    }
}
