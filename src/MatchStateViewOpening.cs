/*
 * Plays the match opening camera show while in the opening state. Enter takes a show id from the
 * scene's openingShows at the match's openingShowIndex, instantiates "Prefab/Camera/" plus that
 * id, and plays it through a TrackPlayer2 that Update advances. One second later the view
 * registers as an input listener, so a click can set InputReader's screenTouched flag. Exit may
 * play a screenshot animation from the track's camera, clears the player, destroys the instance
 * and removes the listener on the next frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The same instance serves as state view and input listener, so it registers itself with the input
/// manager.
/// </summary>
public class MatchStateViewOpening : MatchView.IMatchStateView, InputManager.IListener
{
    private MatchView _matchView;

    TrackPlayer2 m_trackPlayer;

    GameObject goOpening;

#region IMatchStateView
    MatchView MatchView.IMatchStateView.matchView
    {
        set { _matchView = value; }
    }
    MatchState.State MatchView.IMatchStateView.state
    {
        get { return MatchState.State.eOpening; }
    }

    void MatchView.IMatchStateView.Enter()
    {
        // When the view is disabled, no prefab, player or listener registration is created; Exit
        // still schedules listener removal.
        if (_matchView.enabled == false)
        {
            return;
        }
        // openingShowIndex must be a valid index into the scene's openingShows list.
        string openingShow = _matchView.sceneView.mSceneInfo.openingShows[_matchView.match.openingShowIndex].id;

        GameObject opening = Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/Camera/" + openingShow, true, ResourceTag.LEVEL_FIGHT);
        goOpening = GameObject.Instantiate(opening);
        if (goOpening == null)
        {
            UnityEngine.Debug.LogError("can not find opening prefab.");
        }

        m_trackPlayer = new TrackPlayer2(_matchView);
        m_trackPlayer.LoadTrack(goOpening);
        // Play takes no arguments here, unlike the goal show, which receives player views and an
        // animation type.
        m_trackPlayer.Play();
        

        // Clicks in the first second of the opening are not received, because registration waits
        // one second.
        _matchView.StartCoroutine(RegisterListenerLater(1.0f));
    }

    void MatchView.IMatchStateView.Exit()
    {
        if (goOpening != null)
        {
            UTrack track = goOpening.GetComponentInChildren<UTrack>();
            if (_matchView.enabled && _matchView.EnableScreenShotAnim())
            {
                _matchView.ShowScreenShotAmination(track.ScreenShotCam);
            }
        }
        m_trackPlayer = null;
        // Removal is deferred one frame, so late clicks can still arrive; OnClick's state check
        // ignores them.
        _matchView.StartCoroutine(UnregisterListenerNextFrame());

        if (goOpening)
        {
            GameObject.Destroy(goOpening);
        }
    }

    void MatchView.IMatchStateView.Update(float deltaTime)
    {
        if (m_trackPlayer != null)
        {
            m_trackPlayer.Update(deltaTime);
        }
    }
#endregion

#region IInputListener
    void InputManager.IListener.OnPress(int nTouchID, Vector2 vScreenPt, bool bDown, out bool bPassThrough)
    {
        bPassThrough = true;
    }

    void InputManager.IListener.OnClick(int nTouchID, Vector2 vScreenPt, out bool bPassThrough)
    {
        bPassThrough = true;

        // Clicks on a destroyed match are logged and dropped.
        if (_matchView.match.destroyed)
        {
            Debug.LogErrorFormat("Match Is Destroyed Before It's started!");
            return;
        }


        var leagueType = _matchView.match.leagueType;
        // For these four league types a click never sets screenTouched.
        if (leagueType == telnorix.proto.msg.LeagueType.LT_ENTERTAINMENT ||
            leagueType == telnorix.proto.msg.LeagueType.LT_QUALIFYING ||
            leagueType == telnorix.proto.msg.LeagueType.LT_REGULAR ||
            leagueType == telnorix.proto.msg.LeagueType.LT_ROOM)
        {
            return;
        }

        // Ignores clicks once the state machine has moved past the opening.
        if (_matchView.match.m_stateMachine.m_curState.m_eState != MatchState.State.eOpening)
        { 
            return;
        }

        Singleton<InputReader>.Instance.screenTouched = true;
    }

    void InputManager.IListener.OnDrag(int nTouchID, Vector2 vScreenPtCur, Vector2 vScreenPtDelta, out bool bPassThrough)
    {
        bPassThrough = true;
    }

    void InputManager.IListener.OnDragEnd(int nTouchID)
    {
    }
#endregion

    IEnumerator RegisterListenerLater(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        GameSystem.Instance.mClient.mInputManager.AddListener(this);
    }

    IEnumerator UnregisterListenerNextFrame()
    {
        yield return null;
        GameSystem.Instance.mClient.mInputManager.RemoveListener(this);
    }
}
