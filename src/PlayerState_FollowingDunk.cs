/*
 * Runs a follow-up dunk off a loose ball. On entry it stops if another player has already claimed
 * the ball. Otherwise it picks a dunk animation from where the ball will be at the catch key
 * frame, and scales root motion so the ball reaches the basket at the dunk key frame. Update fires
 * the catch and dunk handlers once each at their key-frame times, and sets readyDownTime once the
 * easing offset before the dunk is reached. The dunk makes or misses by a random draw against a
 * rate taken on entry, and OnExit restores collision and root-motion scale.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class PlayerState_FollowingDunk : PlayerState_Skill, IStateDunk
{
    private bool eventDunkHandled; //扣篮事件是否已经被处理
    private bool eventCatchHanled; //扣篮事件 抓住篮球

    private IM.Number eventDunkTime = IM.Number.zero;
    private IM.Number eventCatchTime = IM.Number.zero;

    private IM.Number downTime;
    private bool readyDownTime = false;
    private float costEasingTime;

    private IM.Number frameRate = IM.Number.zero;

    IM.PrecNumber m_dunkRate = IM.Number.zero;

    IM.Number countDownTime = IM.Number.zero;

    //出手动作没播放的时间
    IM.Number easeingTime = IM.Number.zero;
    /// <summary>
    /// Replaced from animAttr.dunkOffSet in OnEnter. It is a frame count that becomes seconds when
    /// divided by frameRate.
    /// </summary>
    IM.Number easeingOffFrame = new IM.Number(1000);

    /// <summary>
    /// False when the ball already had a picker on entry; Update then skips all dunk logic.
    /// </summary>
    bool m_scuess = true;

    public PlayerState_FollowingDunk(PlayerStateMachine owner, GameMatch match)
        : base(owner, match)
    {
        m_eState = PlayerState.State.eFollowingDunk;
    }

    /// <summary>
    /// Exposes the easing timing to IStateDunk users; costEasingTime is writable from outside and
    /// reset to zero on each entry.
    /// </summary>
    bool IStateDunk.m_readyDownTime { get { return readyDownTime; } }
    float IStateDunk.m_costEasingTime { get { return costEasingTime; } set { costEasingTime = value; } }
    IM.Number IStateDunk.m_easingTime { get { return easeingTime; } }


    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);

        m_scuess = true;

        // Another player got the ball first, so only the unrebound animation plays and the fields
        // below are not reset.
        if (m_ball.m_picker != null)
        {
            m_scuess = false;
            m_curAction = "unrebound";
            m_player.animMgr.GetRootMotion(m_curAction).Reset();
            m_player.animMgr.Play(m_curAction, true);
            return;
        }

        m_skillArea = m_player.area;

        countDownTime = IM.Number.zero;
        readyDownTime = false;
        costEasingTime = 0f;

        easeingTime = IM.Number.zero;

        eventCatchHanled = false;
        eventDunkHandled = false;

        //决定使用的动作
        m_curAction = _MatchAction();
        PlayerAnimAttribute.AnimAttr animAttr = m_player.m_animAttributes.GetAnimAttrById(m_eState, m_curAction);

        if (animAttr == null)
        {
            Debug.LogErrorFormat("Current action: {0} in dunk id: {1}", m_curAction, m_curExecSkill.skill.id);
        }

        frameRate = m_player.animMgr.GetFrameRate(m_curAction);
        
        // The blockable window is set up from the key frames here and advanced with m_time in
        // Update.
        m_player.m_blockable.Init(animAttr, frameRate);

        var moveToBasket = animAttr.GetKeyFrame("MoveToStartPos") as PlayerAnimAttribute.KeyFrame_MoveToStartPos;
        var toBasketOffset = moveToBasket.toBasketOffset;

        eventDunkTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnDunk");
        eventCatchTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnCatchBall");
        IM.Number eventLeaveGroundTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnLeaveGround");

        easeingOffFrame = animAttr.dunkOffSet;
        //扣篮时间 减去偏差
        downTime = eventDunkTime - easeingOffFrame / frameRate;
        //慢镜头时间
        easeingTime = easeingOffFrame / frameRate;
        m_player.forward = m_player.dirToBasket;

        var rootMotion = m_player.animMgr.GetRootMotion(m_curAction);
        rootMotion.Reset();
        rootMotion.dirMove = m_player.dirToBasket;

        // The values below stretch forward root motion so the sampled ball position meets the
        // basket. Example: toBasket 3 and offset.x 0.5 give 3.5; a sampled ballDis of 2.5 gives
        // 3.0; the z scale is 3.5/3 ≈ 1.17.
        var toBasket = GameUtils.HorizonalDistance(m_basket.m_vShootTarget, m_player.position);

        IM.Vector3 pos;
        var playInfo = m_player.animMgr.GetPlayInfo(m_curAction);
        m_player.animMgr.GetWorldNodePos(SampleNode.Ball, playInfo, eventDunkTime, out pos);
        var ballDis = GameUtils.HorizonalDistance(pos, m_player.position);
        var animToBasket = ballDis + toBasketOffset.x;

        var orgToBasket = toBasket + toBasketOffset.x;
        rootMotion.scale = new IM.Vector3(IM.Number.one, IM.Number.one, orgToBasket / animToBasket);
        // The dunk rate is fixed here at entry and compared against a random draw in _OnDunk.
        DunkHelper.CalcDunkRate(m_player, out m_dunkRate);

        m_player.mStatistics.ReadyToCountShoot();

        m_match.playerMgr.IsolateCollision(m_player, true);
        m_player.animMgr.Play(m_curAction, true);

        // Claiming the picker makes a later entry by another player take the unrebound path above.
        m_ball.m_picker = m_player;
    }

    /// <summary>
    /// Starts from the skill's first action, which it also writes to m_curAction. Catch timing
    /// comes from that base action. It predicts the ball's position at the current flight time plus
    /// the catch time, then adds a suffix: none inside the forward angle, otherwise L or R, plus
    /// "2" when the ball is not above the threshold height. Example: angle 50 against spec 30, left
    /// side, ball y 2.8 against threshold 3.0 gives "L2".
    /// </summary>
    private string _MatchAction()
    {
        //暂时使用第一个动作
        m_curAction = m_curExecSkill.skill.actions[0].action_id;

        //使用计算跳起点
        IM.Number eventCatchTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnCatchBall");

        IM.Vector3 ballPos;
        m_ball.GetPositionInAir(m_ball.m_fTime + eventCatchTime, out ballPos);

        IM.Vector3 diffHorizon = GameUtils.HorizonalNormalized(ballPos, m_player.position);
        IM.Number angle = IM.Vector3.Angle(m_player.dirToBasket, diffHorizon);

        SkillSpec followingDunk_forwardAngle = Player.GetSkillSpecialAttribute(SkillSpecParam.eFollowingDunk_forwardAngle, m_curExecSkill);
        SkillSpec followingDunk_thresholdHeight = Player.GetSkillSpecialAttribute(SkillSpecParam.eFollowingDunk_thresholdHeight, m_curExecSkill);

        Debug.LogWarningFormat("MatchAction.angle:{0},angleSpec:{1},thresholdHeight:{2}", angle, followingDunk_forwardAngle.value, followingDunk_thresholdHeight.value);

        if (angle <= followingDunk_forwardAngle.value)
        {
            if(ballPos.y > followingDunk_thresholdHeight.value)
                return m_curAction;
            else
                return m_curAction + "2";
        }

        // With y up, a ball to the left of dirToBasket gives a negative y in the cross product.
        IM.Vector3 outDot = IM.Vector3.Cross(m_player.dirToBasket, diffHorizon);
        if (outDot.y < IM.Number.zero)
        {
            if (ballPos.y > followingDunk_thresholdHeight.value)
                return m_curAction + "L";
            else
                return m_curAction + "L2";
        }

        if (ballPos.y > followingDunk_thresholdHeight.value)
            return m_curAction + "R";
        else
            return m_curAction + "R2";
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);

        if (!m_scuess)
        {
            return;
        }

        // The dunk is tested before the catch, and each handler is latched by its flag so it runs
        // once per entry.
        m_player.m_blockable.Update(m_time);

        if (m_time >= eventDunkTime && !eventDunkHandled)
        {
            _OnDunk();
            eventDunkHandled = true;
        }

        //捞球事件
        if (m_time > eventCatchTime && !eventCatchHanled)
        {
            _OnCatchBall();
            eventCatchHanled = true;
        }

        // countDownTime counts separately from m_time, and readyDownTime stays true once set.
        countDownTime += fDeltaTime;

        if (countDownTime > downTime)
        {
            readyDownTime = true;
        }
    }

    private void _OnCatchBall()
    {
        // Takes the ball from any current owner before grabbing it.
        if (m_ball.m_owner != null)
        {
            m_ball.m_owner.DropBall();
        }

        m_player.GrabBall(m_ball, false);

        m_player.eventHandler.NotifyOnEvent(PlayerActionEventHandler.AnimEvent.eRebound, m_player, null);

    }

    private void _OnDunk()
    {
        //消除强制设置的根骨骼缩放
        m_player.animMgr.GetRootMotion(m_curAction).scale = IM.Vector3.one;
        m_turningSpeed = IM.Number.zero;

        // Only dunks if the catch gave the player the ball.
        if (m_player.m_bWithBall)
        {
            //	发射一发扣篮
            m_ball.OnBeginDunk(m_player);

            IM.PrecNumber randomDunk = m_match.m_random.value;

            IM.Vector3 veloc = IM.Vector3.zero;
            var _resuult = randomDunk < m_dunkRate;
            if (_resuult)
            {
                IM.Number force = IM.Number.half;
                veloc = m_player.forward * force;
                veloc.y = -IM.Number.half;//给个向下的冲量，抵消物理上的向上速度
            }
            else
            {
                // On a miss the ball is knocked back and up: force 1–2 along back, turned by up to
                // 90° either way, with vertical speed 6.
                IM.Number force = m_match.m_random.Range(IM.Number.one, new IM.Number(2));
                IM.Number rate = m_match.m_random.Range(-new IM.Number(90), new IM.Number(90));
                IM.Quaternion rotation = IM.Quaternion.AngleAxis(rate, IM.Vector3.up);

                veloc = rotation * IM.Vector3.back * force;
                veloc.y = new IM.Number(6);
            }

            // The reference is kept because DropBall releases m_ball from the player.
            UBasketball ball = m_ball;
            m_player.DropBall();
            ball.position = m_basket.m_vShootTarget;

            m_player.mStatistics.SkillUsageSuccess(m_curExecSkill.skill.id, _resuult);

            ball.OnDunk(_resuult, veloc, m_basket.m_vShootTarget, m_player);

            // Far-area dunks disable no talents; near and special areas share the near conditions.
            if(m_skillArea == telnorix.proto.msg.Area.eNear || m_skillArea == telnorix.proto.msg.Area.eSpecial)
            {
                m_player.DisableTalent(TalentCondition.NearDunk);

                if (_resuult)
                    m_player.DisableTalent(TalentCondition.NearDunkGoal);
            }
            else if(m_skillArea == telnorix.proto.msg.Area.eMiddle)
            {
                m_player.DisableTalent(TalentCondition.MiddleDunk);

                if (_resuult)
                    m_player.DisableTalent(TalentCondition.MiddleDunkGoal);
            }
        }
    }
        
    public override void OnExit()
    {
        base.OnExit();

        // Scale is reset again because the state can exit before _OnDunk has run.
        m_match.playerMgr.IsolateCollision(m_player, false);

        //消除强制设置的根骨骼缩放
        m_player.animMgr.GetRootMotion(m_curAction).scale = IM.Vector3.one;
    }
}
