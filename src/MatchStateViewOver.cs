/*
 * Runs the view side of the end-of-match state. Enter clears the MVP crown, records the winning
 * and losing teams, hides the shooter in rebound-storm matches, and starts DelayOver on the engine
 * framework. DelayOver waits a fixed delay, then waits until the ending plays, the server responds
 * or the state exits. It then shows the game-over tip, places players and the result camera, and
 * hands off to TryEnd. TryEnd waits for the camera and the exit-game response, then shows results
 * and calls Over for voice, logging and the win or lose sound. Exit sets _exited, which each
 * waiting loop checks so it can stop.
 */
using System.Collections;
using UnityEngine;

public class MatchStateViewOver : MatchView.IMatchStateView
{
    /// <summary>
    /// TryEnd sets m_done once its camera wait and timeout setup are past. TryEnd polls
    /// m_canMoveNext only in guided 1-on-1 practice, and something outside this class must set it
    /// before TryEnd continues.
    /// </summary>
    public bool m_done;
    public bool m_canMoveNext;

    GameMatch _match;
    MatchView _matchView;
    MatchStateOver _state;
    string m_origSessionID;
    Team m_winTeam;
    Team m_loseTeam;
    bool isWin;
    SceneView.Ending m_ending;
    MatchResultCameraControl m_matchResultCamCtrl;
    GameObject m_GameOverTip;

    /// <summary>
    /// True when the home team has exactly two members. In that case no ending, poses or result
    /// camera are set up, and TryEnd does not wait on the camera.
    /// </summary>
    bool _skip;
    /// <summary>
    /// Created only when the server has not yet responded. Update ticks it, and TryEnd clears it
    /// before showing results.
    /// </summary>
    GameUtils.Timer4View _timerTimeOut;
    IEnumerator coOver;
    bool _exited = false;
    MatchView MatchView.IMatchStateView.matchView
    {
        set {
            _matchView = value;
            _match = _matchView.match;
        }
    }
    MatchState.State MatchView.IMatchStateView.state
    {
        get {
            return MatchState.State.eOver;
        }
    }
    void MatchView.IMatchStateView.Enter()
    {
        _skip = false;
        if (_match.m_homeTeam.members.Count == 2)
        {
            _skip = true;
        }
        // Assumes the logic state machine is already in a MatchStateOver, because the cast throws
        // otherwise.
        _state = (MatchStateOver)_match.m_stateMachine.m_curState;

        if (_matchView.mvpPlayer != null)
        {
            _matchView.GetPlayerView(_matchView.mvpPlayer.index).SetCrownState(false);
        }

        m_winTeam = _matchView.GetWinTeam();
        m_loseTeam = _matchView.GetLoseTeam();

        if (_match.matchType == telnorix.proto.msg.MatchType.MT_REBOUND_STORM)
        {
            Player shooter = ((GameMatch_ReboundStorm)_match).m_shooter;
            _matchView.GetPlayerView(shooter.index).Hide();
        }

        _exited = false;
        m_done = false;
        m_canMoveNext = false;

        // The coroutine runs on the framework object, not on this view, so Exit can stop it only
        // through the _exited flag.
        GameSystem.Instance.mEngineFramework.StartCoroutine(DelayOver());
    }

    void MatchView.IMatchStateView.Exit()
    {
        _exited = true;

        if (m_GameOverTip != null)
        {
            _matchView.ReleaseObject(m_GameOverTip, "Prefab/GUI/UIGameOver");
        }
    }

    void MatchView.IMatchStateView.Update(float deltaTime)
    {
        if (_timerTimeOut != null)
        {
            _timerTimeOut.Update(deltaTime);
        }
    }

    IEnumerator TryEnd()
    {
        if (!_skip)
        {
            while (!m_matchResultCamCtrl.m_finished)
            {
                yield return null;
            }
            _matchView.m_cam.m_Zoom.ReleaseZoom();
        }

        if (!MatchMsgCenter.serverResponsed)
        {
            // A 10-second timer that calls OnTimeOut. Because Update drives it, it counts only
            // while this view receives updates.
            _timerTimeOut = new GameUtils.Timer4View(10f, OnTimeOut, 1);
        }

        m_done = true;

        // Practice matches other than the guided 1-on-1 return to the hall straight away and never
        // wait for the exit-game response.
        if (_match.m_config.leagueType == telnorix.proto.msg.LeagueType.LT_PRACTISE)
        {
            if (_match.m_config.matchType != telnorix.proto.msg.MatchType.MT_GAMEGUIDE1ON1)
            {
                Over();
                MatchMsgCenter.BackToHallByMatch(_match);
                yield break;
            }
            
            // In the guided 1-on-1 match with the guide enabled, TryEnd holds here until
            // m_canMoveNext becomes true.
            GameMatch_Guide1ON1 guide1on1 = _match as GameMatch_Guide1ON1;
            if (guide1on1.enableGuide)
            {
                while (!m_canMoveNext)
                {
                    yield return null;
                }
            }
        }

        // Waits for the exit-game response. If Exit runs first, it stops without showing results.
        while (MatchMsgCenter.exitGameResp == null && !_exited)
        {
            yield return null;
        }
        
        if (_exited)
            yield break;
        
        // Clearing the timer here keeps OnTimeOut from firing after the results are shown.
        _timerTimeOut = null;
        MatchMsgCenter.ShowGameResult();
        Over();
    }

    void OnTimeOut()
    {
        Debug.LogError("MatchStateViewOver.OnTimeOut");

        // The method returns without prompting if net loading is playing, or if either popup
        // message or the challenge result panel already sits under the root panel.
        if (UIManager.Instance.m_uiNetLoading.play || UIManager.Instance.m_uiRootBasePanel.transform.FindChild("PopupMessage1") != null || UIManager.Instance.m_uiRootBasePanel.transform.FindChild("PopupMessage") != null || UIManager.Instance.m_uiRootBasePanel.transform.FindChild("UIChallengeResult(Clone)") != null)
            return;

        // The offline prompt's callback sends the player back to login.
        MatchMsgCenter.ShowOffLine(string.Empty, () => { GameSystem.Instance.mNetworkManager.ReturnToLogin(null); });
    }

    IEnumerator TrySendMatchResult()
    {
        Debug.LogFormat("MatchStateOver.TrySendMatchResult");
        if (_match == null || _match.destroyed)
            yield break;
        
        var leagueType = _match.m_config.leagueType;
        // Sends the result for every league except practice, and for practice only in the guided
        // 1-on-1. This matches the split TryEnd uses between going back to the hall and waiting
        // for the exit response.
        if (leagueType != telnorix.proto.msg.LeagueType.LT_PRACTISE ||
            _match.m_config.matchType == telnorix.proto.msg.MatchType.MT_GAMEGUIDE1ON1)
        {
            MatchMsgCenter.SendMatchResult();
        }
    }


    /// <summary>
    /// Leaves all voice channels and sends the net log for PVP matches. It then picks the sound
    /// from isWin, which DelayOver must have set first.
    /// </summary>
    void Over()
    {
        Singleton<YouMeVoiceMgr>.Instance.LeaveChannelAll();
        if (_match.m_config.isPVP)
        {
            Singleton<NetLog>.Instance.SendNetLogReq();
        }
        if (isWin)
        {
            Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.MatchWin);
        }
        else
        {
            Singleton<MatchSoundPlayer>.Instance.PlaySound(MatchSoundEvent.MatchLose);
        }
    }

    IEnumerator DelayOver()
    {
        Debug.LogWarningFormat("_state.endingPlaying : {0}  MatchMsgCenter.serverResponsed : {1}", _state.endingPlaying, MatchMsgCenter.serverResponsed);
        LoadResultPreResource();

        yield return new WaitForSeconds(MatchStateOver.DELAY_TIME);

        while (!_state.endingPlaying && !MatchMsgCenter.serverResponsed && !_exited)
        {
            yield return null;
        }

        if (_exited)
            yield break;

        // If the server has already answered, the logic state is ended here. Otherwise the view
        // sends the match result itself below.
        if (MatchMsgCenter.serverResponsed)
        {
            _state.Over();
        }

        if (!MatchMsgCenter.serverResponsed)
        {
            yield return TrySendMatchResult();
        }

        var mainRole = _matchView.mainRole;
        Singleton<Debugger>.Instance.m_steamer.AppendMessage("Main role {0} statistics: \n rebound:{1} \n block:{2}\n steal:{3}\n assist:{4}\n skill:{5}\n shoot near:{6}\n shoot middle:{7}\n shoot far:{8} ",
            mainRole.mStatistics.success_rebound_times,
            mainRole.mStatistics.success_block_times,
            mainRole.mStatistics.success_block_times,
            mainRole.mStatistics.success_steal_times,
            mainRole.mStatistics.secondary_attack,
            mainRole.mStatistics.skill,
            mainRole.mStatistics.near_score,
            mainRole.mStatistics.mid_score, mainRole.mStatistics.far_score);



        Debug.LogFormat("MatchStateViewOver.DelayOver");
        // The tip is taken from the match view's pool under this path, and Exit releases it under
        // the same path.
        m_GameOverTip = _matchView.TryGetObject("Prefab/GUI/UIGameOver");
        ObjectPoolManager.ResetParent(m_GameOverTip.transform, GameSystem.Instance.mClient.mUIManager.m_uiRootBasePanel.transform);
        m_GameOverTip.SetActive(true);


        NGUITools.BringForward(m_GameOverTip);
        Animation anim = m_GameOverTip.GetComponent<Animation>();
        // Stopping the animation first restarts it from the beginning when a pooled tip is reused.
        anim.Stop();
        anim.Play("UIGameOver");


        // Over() uses isWin to choose the win or lose sound.
        isWin = _matchView.mainRole.m_team == m_winTeam;
        if (!_skip)
        {
            var endings = _matchView.sceneView.m_endings;
            // The upper bound of the integer Random.Range is exclusive, so with 3 endings the
            // index is 0, 1 or 2.
            m_ending = endings[Random.Range(0, endings.Count)];

            m_matchResultCamCtrl = new MatchResultCameraControl(_matchView, m_ending, isWin);

            TeamEnding(m_winTeam, true, m_ending);
            TeamEnding(m_loseTeam, false, m_ending);
        }

        yield return TryEnd();
    }

    /// <summary>
    /// Hides each member's indicator, then moves the member to the pose's position and facing and
    /// plays that pose. Winners use winPoses and losers use losePoses. poseIndex advances only
    /// after a pose has been applied.
    /// </summary>
    void TeamEnding(Team team, bool isWin, SceneView.Ending ending)
    {
        int poseIndex = 0;

        UResultPose[] poses = isWin ? ending.winPoses : ending.losePoses;

        for (int i = 0, memberCount = team.GetMemberCount(); i < memberCount; i ++)
        {
            Player p = team.GetMember(i);
            PlayerView pv = _matchView.GetPlayerView(p.index);
            pv.HideIndicator();
            
            UResultPose pose = poses[poseIndex];
            if (pose == null)
            {
                continue;
            }

            pv.transform.position = pose.transform.position;
            pv.transform.forward = pose.transform.forward;

            string poseName = pose.pose;
            pv.PlayPose(pose);

            poseIndex ++;
        }
    }

    /// <summary>
    /// Only qualifying matches preload anything. The star and rank sounds go under the UI level
    /// tag, and the star effect and result panel prefabs go under the match-result tag, so they are
    /// ready when results appear.
    /// </summary>
    void LoadResultPreResource()
    {
        if (_match.leagueType == telnorix.proto.msg.LeagueType.LT_QUALIFYING)
        {
            //load sound
            Singleton<AudioManager>.Instance.GetClip("UI/moveStar", ResourceTag.LEVEL_UI);
            Singleton<AudioManager>.Instance.GetClip("UI/getStar", ResourceTag.LEVEL_UI);
            Singleton<AudioManager>.Instance.GetClip("UI/lostStar", ResourceTag.LEVEL_UI);
            Singleton<AudioManager>.Instance.GetClip("UI/getDan", ResourceTag.LEVEL_UI);
            Singleton<AudioManager>.Instance.GetClip("UI/lostDan", ResourceTag.LEVEL_UI);

            //load effect
            string effectPath = "Prefab/Effect/UiUse/ui_xingxing";
            Singleton<ResourceLoadManager>.Instance.LoadPrefab(effectPath, true, ResourceTag.MATCH_RESULT);

            //load result prefab
            Singleton<ResourceLoadManager>.Instance.LoadPrefab("Prefab/GUI/UIQualifyingNewerResultPanel", true, ResourceTag.MATCH_RESULT);
        }
    }
}
