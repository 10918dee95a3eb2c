/*
 * Presents the special goal celebration while the match is in the goal-special state. Enter reads
 * the current state object and the scorer's player view, then starts LaterPlay. LaterPlay waits
 * for the state's waitUntil flag, hides player info and the ball, instantiates the camera prefab
 * named by the state's animation id and plays it through a TrackPlayer2 that Update advances each
 * frame. One second after playback starts, the view registers as an input listener so a click can
 * set InputReader's screenTouched flag. Exit restores players, the ball and player info, may play
 * a screenshot animation, destroys the prefab, stops LaterPlay and unregisters a frame later.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The same instance acts as the state view and the input listener, so the input manager adds and
/// removes this object itself.
/// </summary>
public class MatchStateViewGoalSpecial : MatchView.IMatchStateView, InputManager.IListener
{
    private MatchView _matchView;

    PlayerView m_goalOwnerViewer;
    TrackPlayer2 m_trackPlayer;

    MatchStateGoalSpecial state;
    GameObject goalShow;
    Coroutine coroutine;

    MatchView MatchView.IMatchStateView.matchView
    {
        set { _matchView = value; }
    }

    MatchState.State MatchView.IMatchStateView.state
    {
        get { return MatchState.State.eGoalSpecial; }
    }


    void MatchView.IMatchStateView.Enter()
    {
        // A disabled match view skips all setup, so no show is created, but Exit still runs its
        // restore steps.
        if (_matchView.enabled == false)
        {
            return;
        }

        // The cast relies on the machine's current state being a MatchStateGoalSpecial when this
        // view is entered.
        state = (MatchStateGoalSpecial)_matchView.match.m_stateMachine.m_curState;
        m_goalOwnerViewer = _matchView.GetPlayerView(state.m_goalOwner.index);
        // The handle is kept so Exit can stop LaterPlay if the state ends while it is still
        // waiting on waitUntil.
        coroutine = _matchView.StartCoroutineWithReturn(LaterPlay());

    }

    void MatchView.IMatchStateView.Exit()
    {
        _matchView.ShowPlayers(true);
        // The ball was hidden in LaterPlay; it is shown again here whether or not the show ever
        // started.
        _matchView.sceneView.GetBallView(_matchView.match.mCurScene.mBall.m_id).gameObject.SetActive(true);

        if (goalShow != null)
        {
            UTrack track = goalShow.GetComponentInChildren<UTrack>();
            // The screenshot animation uses the camera of the first UTrack found under the show
            // instance.
            if (_matchView.enabled && _matchView.EnableScreenShotAnim())
            {
                _matchView.ShowScreenShotAmination(track.ScreenShotCam);
            }
        }
        m_trackPlayer = null;
        // Removal happens one frame after Exit, so clicks can still arrive until then; OnClick's
        // state check filters them out.
        _matchView.StartCoroutine(UnregisterListenerNextFrame());

        if (goalShow)
        {
            GameObject.Destroy(goalShow);
        }

        SetPlayerInfoActive(true);

        // Stopping the coroutine keeps a still-waiting LaterPlay from spawning the show after the
        // state has ended.
        if (coroutine != null)
        {
            _matchView.StopCoroutine(coroutine);
        }
    }

    void MatchView.IMatchStateView.Update(float deltaTime)
    {
        // m_trackPlayer is null until LaterPlay creates it and again after Exit, so Update does
        // nothing outside playback.
        if (m_trackPlayer != null)
        {
            m_trackPlayer.Update(deltaTime);
        }
    }

    void InputManager.IListener.OnPress(int nTouchID, Vector2 vScreenPt, bool bDown, out bool bPassThrough)
    {
        bPassThrough = true;
    }

    void InputManager.IListener.OnClick(int nTouchID, Vector2 vScreenPt, out bool bPassThrough)
    {
        bPassThrough = true;
        
        // A click on a destroyed match is logged and ignored.
        if (_matchView.match.destroyed)
        {
            Debug.LogErrorFormat("Match Is Destroyed Before It's started!");
            return;
        }
        
        var leagueType = _matchView.match.leagueType;
        // In these four league types a click never sets screenTouched.
        if (leagueType == telnorix.proto.msg.LeagueType.LT_ENTERTAINMENT ||
            leagueType == telnorix.proto.msg.LeagueType.LT_QUALIFYING ||
            leagueType == telnorix.proto.msg.LeagueType.LT_REGULAR ||
            leagueType == telnorix.proto.msg.LeagueType.LT_ROOM)
        {
            return;
        }
        
        // Ignores clicks that arrive after the state machine has left the goal-special state.
        if (_matchView.match.m_stateMachine.m_curState.m_eState != MatchState.State.eGoalSpecial)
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

    /// <summary>
    /// Polls once per frame until the model state sets waitUntil, so the show only begins when the
    /// state allows it.
    /// </summary>
    IEnumerator LaterPlay()
    {
        while (!state.waitUntil)
        {
            yield return null;
        }

        SetPlayerInfoActive(false);

        _matchView.sceneView.GetBallView(_matchView.match.mCurScene.mBall.m_id).gameObject.SetActive(false);

        string gShowID = state.animationData.id;
        // The path is "Prefab/Camera/" plus the animation id. For example, id "A" loads
        // "Prefab/Camera/A".
        GameObject gShow = Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/Camera/" + gShowID, true, ResourceTag.LEVEL_FIGHT);
        goalShow = GameObject.Instantiate(gShow);
        if (goalShow == null)
        {
            UnityEngine.Debug.LogError("can not find opening prefab.");
        }

        // The track player is created only after the instance exists, because LoadTrack reads that
        // instance.
        m_trackPlayer = new TrackPlayer2(_matchView);
        m_trackPlayer.LoadTrack(goalShow);

        m_trackPlayer.PlayGoalShow(m_goalOwnerViewer, state.animationData.type, state.m_teamMates);

        // Clicks in the first second of the show are not received, because the listener is not
        // registered yet.
        _matchView.StartCoroutine(RegisterListenerLater(1.0f));
    }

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

    /// <summary>
    /// Loops over every player index. Passing false hides info and indicators. Passing true shows
    /// info and gives a yellow indicator only to the main role's view.
    /// </summary>
    void SetPlayerInfoActive(bool isActive)
    {
        for (int i = 0; i < _matchView.match.playerMgr.GetPlayerCount(); i++)
        {
            _matchView.GetPlayerView(i).infoVisualizer.SetActive(isActive);

            if (isActive == false)
            {
                _matchView.GetPlayerView(i).HideIndicator();
            }
            else
            {
                if (_matchView.GetPlayerView(i).player == _matchView.mainRole)
                {
                    _matchView.GetPlayerView(i).ShowIndicator(GlobalConst.YELLOW, true);
                }
            }            
        }
    }
}
