/*
 * Defines two match states. MatchStateBeginGuide is a begin state that can be redirected to the
 * skill guide. MatchStateGoalSpecial runs the goal celebration: on entry it freezes every player,
 * updates statistics and the score, pauses both clocks and starts a coroutine. After waitTime that
 * coroutine parks all players, and after the animation's duration it moves the match to eBegin
 * unless the state has already changed. A screen touch can trigger the same move, and OnExit
 * restores player status and input.
 */
using UnityEngine;
using System.Collections;
using telnorix.proto.msg;
using MatchPlayerInfo = telnorix.proto.msg.PlayerDisplay;
using System.Collections.Generic;


public class MatchStateBeginGuide : MatchStateBegin
{
    public bool forwardToShowSkillGuide = false;

    /// <summary>
    /// Registers under the same eBegin id as the base begin state.
    /// </summary>
    public MatchStateBeginGuide(MatchStateMachine owner) : base(owner)
    {
        m_eState = MatchState.State.eBegin;
    }

    public override void OnEnter(MatchState lastState)
    {
        // When set, entering skips the base begin logic entirely and jumps straight to
        // eShowSkillGuide.
        if (forwardToShowSkillGuide)
        {
            m_stateMachine.SetState(State.eShowSkillGuide);
        }
        else
        {
            base.OnEnter(lastState);
        }
    }

}

/// <summary>
/// 进球演出
/// </summary>
public class MatchStateGoalSpecial : MatchState
{
    /// <summary>
    /// 表示特写等待结束
    /// </summary>
    public bool waitUntil = false;
    public GShowAnimData animationData;
    public Player m_goalOwner;
    protected bool m_bCriticalShoot = false;
    public List<Player> m_teamMates;
    IM.Number duration = new IM.Number(5, 0);

    /// <summary>
    /// 解除开球僵直
    /// </summary>
    public IM.Number waitTime = new IM.Number(1, 500);
    public MatchStateGoalSpecial(MatchStateMachine owner) : base(owner)
    {
        m_eState = MatchState.State.eGoalSpecial;
    }

    public override void OnEnter(MatchState lastState)
    {
        var playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            var player = playerMgr.GetPlayerByIndex(i);
            // 关闭接球机制
            if (player.m_catchHelper != null)
            {
                player.m_catchHelper.enabled = false;
            }

            player.m_enablePickupDetector = false;
            player.m_enableMovement = false;
            player.m_enableAction = false;
            if (player.operMode == Player.OperMode.AI)
            {
                player.m_aiMgr.Reset();
            }
            if(player.m_inputDispatcher != null)
            {
                // Each subscription added here is matched by one removal in OnExit.
                player.m_inputDispatcher.onScreenTouched += MatchBegin;
                player.m_inputDispatcher.m_enable = false;
            }
        }

        // Points for this shot, read from the ball's m_pt before either team score is changed.
        var offScore = m_match.GetScore(m_match.mCurScene.mBall.m_pt);
        m_goalOwner = m_match.mCurScene.mBall.m_actor;

        if (m_match.m_gameTime.m_bTimeUp)
        {
            int globalScore = m_match.m_homeScore - m_match.m_awayScore; // 进球前比赛进球放显示比分

            // Only at time up, a goal is critical when it flips the lead. Example: home 50, away
            // 51 gives globalScore -1, and a home goal worth 2 makes -1 + 2 = 1 > 0, so it is
            // critical. At 50 all, an away goal worth 2 gives 0 - 2 < 0, also critical.
            Team.Side ballGoalSide = m_goalOwner.m_team.m_side;
            //主队进球，且进球前主队落后
            if (ballGoalSide == Team.Side.eHome && globalScore <= 0 && globalScore + offScore > 0
                || (ballGoalSide == Team.Side.eAway && globalScore >= 0 && globalScore - offScore < 0))
            {
                //如果Mvh为主队则表示主队最后一球的进球
                m_bCriticalShoot = true;

                //这里记录一下，哭泣星球与否
                m_goalOwner.mStatistics.data.kill_goal = System.Convert.ToUInt32(m_bCriticalShoot);

                m_match.NotifyOnCriticalShoot(true);
            }
        }
        else if (m_match.m_gameTime.m_b24TimeUp)
        {
            //任意玩家的进球(24s时间到)
            if (m_match.m_gameTime.m_bOverTime)
            {
                // In overtime any goal after m_b24TimeUp counts as critical, and this path sends
                // no NotifyOnCriticalShoot.
                m_bCriticalShoot = true;

                //这里记录一下，哭泣星球与否
                m_goalOwner.mStatistics.data.kill_goal = System.Convert.ToUInt32(m_bCriticalShoot);
            }
            else
            {
                m_match.NotifyOnCriticalShoot(false);
            }
        }

        // The score goes to the offense team's side, and only after the critical check above has
        // used the pre-goal scores.
        if (m_match.m_offenseTeam.m_side == Team.Side.eHome)
        {
            m_match.m_homeScore += offScore;
        }
        else
        {
            m_match.m_awayScore += offScore;
        }

        // 比赛时间暂停
        m_match.m_gameTime.m_gameMatchCountStop = true;
        m_match.m_gameTime.m_count24TimeStop = true;

        animationData = GetPlayerAnim(m_match.mCurScene.mBall.m_actor);
        // Replaces the default of new IM.Number(5, 0) with the chosen animation's length, which
        // MatchBeginLater waits for.
        this.duration = animationData.duration;

        
        m_teamMates = m_goalOwner.m_team.GetTeamMates(m_goalOwner);

        m_match.StartCoroutine(MatchBeginLater());
    }


    public override void OnExit()
    {
        // Cleared so the next entry starts with the close-up marked as not yet finished.
        waitUntil = false;
        m_match.InitPlayerStatus();

        if (m_match.EnableSwitchRole())
        {
            m_match.m_ruler.SwitchRole();
        }

        var playerMgr = m_match.playerMgr;
        for (int i = 0; i < playerMgr.GetPlayerCount(); ++i)
        {
            var player = playerMgr.GetPlayerByIndex(i);

            if (player.m_inputDispatcher != null)
            {
                // Removes the handler added in OnEnter and re-enables the input that OnEnter
                // disabled.
                player.m_inputDispatcher.onScreenTouched -= MatchBegin;
                player.m_inputDispatcher.m_enable = true;
            }
        }
    }

    IEnumerator MatchBeginLater()
    {
        // Players stay frozen for waitTime first. Setting eStand then eNone passes each player
        // through stand before leaving them in no state.
        yield return new WaitMatchTime(m_match, waitTime);
        var pl = m_match.playerMgr;
        for (int i = 0; i < pl.GetPlayerCount(); ++i)
        {
            var player = pl.GetPlayerByIndex(i);
            player.m_StateMachine.SetState(PlayerState.State.eStand);
            player.m_StateMachine.SetState(PlayerState.State.eNone);
        }

        waitUntil = true;

        yield return new WaitMatchTime(m_match, duration);

        // A touch or another transition may already have left this state during the wait. Without
        // this check the coroutine would force eBegin from the wrong state.
        if (m_stateMachine.m_curState.m_eState != State.eGoalSpecial)
        {
            yield break;
        }

        MatchBegin();
    }

    public void MatchBegin()
    {
        m_stateMachine.SetState(State.eBegin);
    }

    private GShowAnimData GetPlayerAnim(Player actor)
    {
        int count = 0;
        int index = 0;
        uint id = 0;
        // Picks a random show id. Single-member teams draw from gSingleShowList and other teams
        // from gShowList, and the id is resolved through GoalShowConfig.
        if (actor.m_team.members.Count == 1)
        {
            count = actor.gSingleShowList.Count;
            index = m_match.m_random.Range(0 , count);
            id = actor.gSingleShowList[index];
        }
        else
        {
            count = actor.gShowList.Count;
            index = m_match.m_random.Range(0, count);
            id = actor.gShowList[index];
        }

        return MonoSingleton<ConfigManager>.Instance.GetConfig<GoalShowConfig>().GetAnimDataByID(id);
    }
}
