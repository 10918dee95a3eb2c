/*
 * Drives a player through catching the ball. On entry it reads the animation type and jump flag
 * chosen by the player's catch helper, plays the matching clip, and looks up when that clip's
 * OnCatch key frame falls. Update fires the catch or the miss once, when playback reaches that
 * frame, unless a pending skill takes over the state. When the clip ends the player moves to
 * running or holding; on exit, pickup detection is switched on for every player, and the catch
 * event is forced if its key frame was never reached.
 */
using UnityEngine;


/// <summary>
/// 接球状态
/// </summary>
public class PlayerState_Catch : PlayerState
{
    //////////////////////////////////////////////////////////////////////////
    //成员变量
    //////////////////////////////////////////////////////////////////////////
    //以下变量仅在当前状态内有效
    private bool m_eventHandled = false;       //事件处理标记
    private bool m_missCatch = false;
    /// <summary>
    /// Playback time of the OnCatch key frame in the current clip, looked up again on each entry.
    /// </summary>
    private IM.Number m_eventTime = IM.Number.zero;

    //////////////////////////////////////////////////////////////////////////
    //成员函数
    //////////////////////////////////////////////////////////////////////////
    //构造函数
    public PlayerState_Catch(PlayerStateMachine owner, GameMatch match)
        : base(owner, match)
    {
        m_eState = State.eCatch;

        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_0, "runcatchball");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_1, "runcatchballR");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_2, "runcatchballL");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_3, "runcatchballBL");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_4, "runcatchballBR");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_5, "runJumpCatchBallLHand");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_6, "runJumpCatchBallRHand");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_7, "jieqiujiangzhi");
        m_mapAnimType.Add(telnorix.proto.msg.AnimType.N_TYPE_8, "jieqiumiss");
    }

    /// <summary>
    /// Returns the five run-catch clips; OnEnter plays these blended variants by appending
    /// GlobalConst.MIXING_TAG to the clip name when the catch is not a jump catch.
    /// </summary>
    public override string[] GetMixingAnimationList()
    {
        return new string[]{
            m_mapAnimType[telnorix.proto.msg.AnimType.N_TYPE_0],
            m_mapAnimType[telnorix.proto.msg.AnimType.N_TYPE_1],
            m_mapAnimType[telnorix.proto.msg.AnimType.N_TYPE_2],
            m_mapAnimType[telnorix.proto.msg.AnimType.N_TYPE_3],
            m_mapAnimType[telnorix.proto.msg.AnimType.N_TYPE_4]
        };
    }

    //状态机生命周期函数：
    #region 状态机生命周期函数：
    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);

        m_animType = m_player.m_catchHelper.catchAnimType;
        m_curAction = m_mapAnimType[m_animType];

        m_missCatch = false;
        // A jump catch turns the player toward the ball's actor and plays the clip immediately
        // with its root motion reset, instead of cross-fading into it.
        if (m_player.m_catchHelper.isJumpCatch)
        {
            m_player.FaceTo(m_ball.m_actor.position);
            m_player.animMgr.Play(m_curAction, true).rootMotion.Reset();
        }
        else
        {
            m_player.animMgr.CrossFade(m_curAction + GlobalConst.MIXING_TAG, false);
        }
        m_eventTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnCatch");
        m_eventHandled = false;
        // Types 1, 4 and 5 put the ball in the left hand, the miss clip (type 8) in no hand, and
        // every other type in the right hand.
        if (m_animType == telnorix.proto.msg.AnimType.N_TYPE_1 || m_animType == telnorix.proto.msg.AnimType.N_TYPE_4 || m_animType == telnorix.proto.msg.AnimType.N_TYPE_5)
            m_player.m_eHandWithBall = Player.HandWithBall.eLeft;
        else if (m_animType == telnorix.proto.msg.AnimType.N_TYPE_8)
            m_player.m_eHandWithBall = Player.HandWithBall.eNone;
        else
            m_player.m_eHandWithBall = Player.HandWithBall.eRight;
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);

        // A pending skill takes priority; the catch event is then not checked this frame.
        if (m_player.m_toSkillInstance != null)
        {
            _UpdatePassiveStateTransaction(m_player.m_toSkillInstance);
            return;
        }

        // Adding this frame's step makes the event fire on the update whose step reaches the key
        // frame, e.g. time 0.45 plus delta 0.1 gives 0.55, which reaches an event at 0.5 now
        // rather than on the next update.
        IM.Number actionTime = m_player.animMgr.curPlayInfo.time + fDeltaTime;
        if (actionTime >= m_eventTime && !m_eventHandled)
        {
            m_eventHandled = true;
            HandleCatchEvent();
        }
        return;
    }
    #endregion

    #region 动作切换管理
    /// <summary>
    /// The action counts as done after the full length of the source clip, whatever the target clip
    /// is.
    /// </summary>
    protected override IM.Number _GetActionDoneTime(string fromAction, string toAction)
    {
        return m_player.animMgr.GetPlayInfo(fromAction).animData.duration;
    }
    #endregion

    //逻辑
    private void HandleCatchEvent()
    {
        // Only the jieqiumiss clip (type 8) leads to a miss; every other catch animation grabs the
        // ball.
        if (m_animType == telnorix.proto.msg.AnimType.N_TYPE_8)
        {
            _OnMissCatch(m_ball);
        }
        else
        {
            _OnCatch(m_ball);
        }
    }

    /// <summary>
    /// 抓到球
    /// </summary>
    /// <param name="ball"></param>
    private void _OnCatch(UBasketball ball)
    {
        if (ball == null)
            Debug.LogError("Catch: unable to find ball.");

        // The skill usage is recorded as a success for the ball's actor on both a catch and a
        // miss.
        if (ball.m_castedSkill != null && ball.m_actor != null)
            ball.m_actor.mStatistics.SkillUsageSuccess(ball.m_castedSkill.skill.id, true);

        //开玩家拥有球
        m_player.GrabBall(m_ball, true);
        Debug.Log("OnCatch: " + m_time);
    }

    private void _OnMissCatch(UBasketball ball)
    {
        if (ball == null)
            Debug.LogError("Catch: unable to find ball.");

        if (ball.m_castedSkill != null && ball.m_actor != null)
            ball.m_actor.mStatistics.SkillUsageSuccess(ball.m_castedSkill.skill.id, true);

        Debug.Log("OnMissCatch: " + m_time);
        ball.OnMissCatch(ball.m_actor, m_player);
    }

	protected override void _OnActionDone()
	{
		base._OnActionDone();
        // The second argument is passed to SetState only when the player goes on running with the
        // ball.
        if(m_player.m_StateMachine.IsRunning())
        {
            m_player.m_StateMachine.SetState(State.eRun, true);
        }
        else
        {
		    m_player.m_StateMachine.SetState(State.eHold);
        }
	}

    public override void OnExit()
    {
        // Pickup detection is switched back on for every player in the match, not only this one.
        foreach (Player p in m_match.playerMgr)
        {
            p.m_enablePickupDetector = true;
        }

        m_player.m_bToCatch = false;
        m_player.m_bMovedWithBall = false;
        // If the clip left before its OnCatch frame, the catch or miss is applied here, so it
        // still happens exactly once per entry.
        if (!m_eventHandled)
        {
            Debug.LogWarning("没能接到球，接球帧可能被溶掉了。请从日志查看动作切换信息。");
            HandleCatchEvent();
        }
    }
}
