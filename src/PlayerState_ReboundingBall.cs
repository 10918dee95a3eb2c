/*
 * Runs the rebound skill. On entry it decides success from the rebound range check and a
 * per-player count capped by the skill's max-times value, then picks the animation and plays it.
 * On success it turns the player toward where the ball will be at the animation's "OnRebound" key
 * frame, and scales root motion along z so the animation's ball node reaches that spot. Update
 * waits until state time passes that key frame, then launches the ball once from the computed
 * point with a randomized velocity. A failed attempt resets the count and plays the miss animation
 * with no launch.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using IM;
using telnorix.proto.msg;
using Vector3 = IM.Vector3;
using Quaternion = IM.Quaternion;

public class PlayerState_ReboundingBall : PlayerState_Skill
{
    private bool m_eventHanled = false;
    private bool m_success = false;

    private Number m_reboundingTime = Number.zero;
    private Vector3 m_initPos = Vector3.zero;

    public PlayerState_ReboundingBall(PlayerStateMachine owner, GameMatch match) :
        base(owner, match)
    {
        m_eState = PlayerState.State.eReboundingBall;

        m_mapAnimType.Add(AnimType.N_TYPE_0, "unrebtouch");
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);

        m_curAction = ParseAction(m_curExecSkill);

        m_reboundingTime = m_player.GetAnimKeyFrameTime(m_eState, m_curAction, "OnRebound");

        bool inReboundRange = ReboundHelper.InReboundRange(m_player, m_curExecSkill, m_eState);
        SkillSpec s = Player.GetSkillSpecialAttribute(SkillSpecParam.eReboundingBall_maxTimes, m_curExecSkill);
        Number maxTimes = s.value;
        // The count is compared as a Number against the skill's limit. With maxTimes 3, the first
        // three successful attempts pass; the fourth fails and resets the count to zero, so the
        // next attempt can succeed again.
        bool isReboundOverLimit = (Number)m_player.mStatistics.RebouningBallTimes >= maxTimes;
        m_success = inReboundRange && !isReboundOverLimit;

        m_eventHanled = false;

        if (m_success)
        {
            ++m_player.mStatistics.RebouningBallTimes;
            UBasketball b = m_ball;
            b.m_picker = m_player;

            Vector3 ballFuturePos;
            // m_reboundingTime is measured from the animation's start, so adding it to the ball's
            // current flight time predicts where the ball will be when the key frame fires.
            b.GetPositionInAir(b.m_fTime + m_reboundingTime, out ballFuturePos);
            m_player.FaceTo(ballFuturePos);


            Vector3 playerRootBallPos;

            AnimationManager.PlayInfo animInfo = m_player.animMgr.GetPlayInfo(m_curAction);
            m_player.animMgr.GetWorldNodePos(SampleNode.Ball, animInfo, m_reboundingTime, out playerRootBallPos);

            Number ballFuturePos2PlayerDistance = GameUtils.HorizonalDistance(ballFuturePos, m_player.position);
            Number rootBallPos2PlayerDistance = GameUtils.HorizonalDistance(playerRootBallPos, m_player.position);
            PlayerAnimAttribute.KeyFrame_Root2BallOffSet kf = m_player.m_animAttributes.GetAnimAttrById(m_eState, m_curAction)
                                                                                        .GetKeyFrame("Root2BallOffSet")
                                                                                        as PlayerAnimAttribute.KeyFrame_Root2BallOffSet;
            Vector3 offset = kf.offset;
            Number zRootOffset = offset.x;
            {
                IM.RootMotion root = m_player.animMgr.GetRootMotion(m_curAction);
                root.Reset();
                // Both horizontal distances are extended by offset.x before dividing. For example,
                // ball at 3, animation ball node at 2 and offset 1 give a scale of (3+1)/(2+1),
                // about 1.33, which stretches forward root motion so the hand meets the ball.
                Number scaleZ = (ballFuturePos2PlayerDistance + zRootOffset) / (rootBallPos2PlayerDistance + zRootOffset);
                root.scale = new Vector3(1, 1, scaleZ);
            }

            // The launch point takes the predicted ball position on x and z, and the animation
            // ball node's height raised by Number.Raw(100).
            m_initPos = new IM.Vector3(ballFuturePos.x, playerRootBallPos.y + Number.Raw(100), ballFuturePos.z);

            Singleton<Debugger>.Instance.DrawSphere("BallInitPos", m_initPos, Color.red, 0.1f);
            Singleton<Debugger>.Instance.DrawSphere("VBallPosOnRebound", ballFuturePos, Color.blue, 0.1f);
            Singleton<Debugger>.Instance.DrawSphere("RootBallPosOnRebound", playerRootBallPos, Color.yellow, 0.1f);
        }
        else
        {
            // End, 若失败，立即结束
            m_player.mStatistics.RebouningBallTimes = 0;
            // The miss path uses the fixed "unrebtouch" animation instead of the parsed one.
            m_curAction = m_mapAnimType[AnimType.N_TYPE_0];
            IM.RootMotion root = m_player.animMgr.GetRootMotion(m_curAction);
            root.Reset();
        }

        m_player.animMgr.Play(m_curAction, true);
    }

    public override void Update(Number fDeltaTime)
    {
        base.Update(fDeltaTime);

        if (!m_success)         //继续,直到动作播放完并立即退出
        {
            return;
        }

        // m_eventHanled makes the launch happen once per entry, even though time keeps passing the
        // key frame on later updates.
        if (m_time > m_reboundingTime && !m_eventHanled)
        {
            m_eventHanled = true;
            _ReboundingBall();
        }
    }

    private void _ReboundingBall()
    {
        m_match.m_gameTime.m_count24TimeStop = true;            //24秒时间计数暂停

        // 应用球员的Root效果基于： 球员位置、速度， 
        IM.RootMotion root = m_player.animMgr.GetRootMotion(m_curAction);
        // The stretch is undone once the ball is taken, so the rest of the animation plays at
        // normal scale.
        root.scale = IM.Vector3.one;


        Vector3 launchPoint = m_initPos;
        Vector3 initSpeed = Vector3.zero;
        Vector3 APos = m_match.mCurScene.mBasket.m_vShootTarget;
        {   // Simulate:   Shoot......               
            // This writes a field on the shared simulation singleton, so anything that reads
            // gFixed afterward sees this value.
            ShootSimulation.Instance.gFixed = Number.Raw(1100);
            Vector3 gravity = ShootSimulation.Instance.gFixed * Vector3.gravity;

            SkillSpec minHeight_s = Player.GetSkillSpecialAttribute(SkillSpecParam.eReboundingBall_minHeight, m_curExecSkill);
            Number minHeight = minHeight_s.value;
            SkillSpec maxHeight_s = Player.GetSkillSpecialAttribute(SkillSpecParam.eReboundingBall_maxHeight, m_curExecSkill);
            Number maxHeight = maxHeight_s.value;
            SkillSpec maxRadius_s = Player.GetSkillSpecialAttribute(SkillSpecParam.eReboundingball_maxRadius, m_curExecSkill);
            Number maxRadius = maxRadius_s.value;

            Number yHeigth = Number.zero;
            Number rolRadius = Number.zero;
            {
                yHeigth = m_match.m_random.Range(minHeight, maxHeight) ;
                rolRadius = m_match.m_random.Range((Number)0, maxRadius);
            }

            // Cal_xz
            Number yDir = IM.Math.Sqrt(-gravity.y * 2 * yHeigth);
            // The ball returns to launch height after 2v/g, so horizontal speed r*g/(2v) covers
            // rolRadius in that time. With r 2, g 10 and v 10, the speed is 1 over a 2-unit
            // flight.
            Number space_x1 = rolRadius * -gravity.y / ((Number)2 * yDir);

            Vector3 anglespeed = Vector3.one * new Vector3(space_x1, yDir, (Number)0);
            Vector3 LPos = new Vector3(-1, 0, APos.z);
            Vector3 RPos = new Vector3(1, 0, APos.z);
            // Horizontal unit directions between the launch point and points at x = -1 and x = 1
            // at the basket target's depth.
            Vector3 LDir = GameUtils.HorizonalNormalized(LPos, launchPoint);
            Vector3 RDir = GameUtils.HorizonalNormalized(RPos, launchPoint);
            Vector3 dirtmp = anglespeed * new Vector3(1, 0, 0);
            Vector3 Dir = dirtmp.normalized;

            Number AngleL = Vector3.FromToAngle(Dir, LDir);
            Number AngleR = Vector3.FromToAngle(Dir, RDir);
            // A yaw is drawn from AngleR - 360 up to AngleL, relative to the unrotated horizontal
            // direction. It is then applied about the up axis, keeping the vertical speed and
            // turning only the horizontal part.
            Number FDir = m_match.m_random.Range(AngleR - 360, AngleL);

            initSpeed = Quaternion.AngleAxis(FDir, Vector3.up) * anglespeed;
        }
        m_ball.ReboundingBall(launchPoint, initSpeed);
    }
    /// <summary>
    /// Centers take actions[0] and all others take actions[1], so the config must list at least two
    /// actions.
    /// </summary>
    public string ParseAction(SkillInstance skillInst)
    {
        List<string> actions = new List<string>();
        // Only the first configured action's id is expanded into animation names.
        string actionId = skillInst.skill.actions[0].action_id;
        SkillSystem.ParseActionByConfig(actionId, ref actions);
        if (m_player.m_position == PositionType.PT_C)
        {
            return actions[0];
        }
        else
        {
            return actions[1];
        }

    }


    public override void OnExit()
    {
        base.OnExit();
    }

}
