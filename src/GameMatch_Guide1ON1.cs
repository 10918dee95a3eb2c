/*
 * Runs a scripted one-on-one tutorial match in which a guide step counter moves through the lesson
 * and rigs the game so each step plays out the same way. Match-state changes, the ball's grab
 * callback, player animation events, player state exits and the per-frame update each move the
 * step forward only from a specific earlier step. Each new step is passed to onStepForward and
 * reported to the server as a sub-step id. While the guide is on, the shoot, cross, block and
 * steal rate overrides fix the outcomes, and crossover commands are refused. GameUpdate also
 * freezes the clocks so they cannot run out during a step.
 */
using UnityEngine;
using telnorix.proto.msg;

public class GameMatch_Guide1ON1 : GameMatch, MatchStateMachine.IListener, PlayerActionEventHandler.IListener, PlayerStateMachine.IListener
{
    /// <summary>
    /// Last scripted step: step totalStep + 1 (10) means the guide is finished, and step 11 is
    /// assigned when the match ends.
    /// </summary>
    public const uint totalStep = 9;

    public System.Action<uint> onStepForward;

    /// <summary>
    /// GameUpdate reads this at step 3 and moves to step 4 only when it is true and the home player
    /// is on the ground; nothing in this class sets it.
    /// </summary>
    public bool waitingStep4;

    public GameMatch_Guide1ON1(GameMatch.Config config) : base(config)
    {
        // Starts true so the guide rules apply before the match begins; OnGameBegin recomputes it
        // from the player's guide progress.
        enableGuide = true;
    }

    public bool enableGuide { get; private set; }
    /// <summary>
    /// Sub-step ids reported to the server, indexed by guide step; the setter clamps any step above
    /// 10 to 10, so index 10 is the highest entry ever read.
    /// </summary>
    private static uint[] sub_id = new uint[] { 100190, 100191, 100192, 100193, 100194, 100195, 100199, 100196, 100197, 100200, 100198 };
    private uint _guideStep;
    public uint mGuideStep
    {
        get
        {
            return _guideStep;
        }
        set
        {
            // Assigning the current step again does nothing, so the step is never logged, notified
            // or sent twice.
            if (value == _guideStep)
            {
                return;
            }

            _guideStep = value;
            Debug.LogFormat("Set guide step to {0}", _guideStep);

            // Listeners get the raw value before the clamp below; for example, setting 11 notifies
            // 11, stores 10 and sends sub_id[10].
            if (onStepForward != null)
            {
                onStepForward(_guideStep);
            }

            // 发送引导子步骤
            if (_guideStep == totalStep + 1)
            {
                // 引导步骤结束
                return;
            }

            if (_guideStep > totalStep + 1)
            {
                _guideStep = totalStep + 1;
            }

            FirstFightGuideModuleReq req = new FirstFightGuideModuleReq();
            req.sub_id = sub_id[_guideStep];
            // Without a platform connection the step still changes locally and only the report is
            // skipped.
            if(GameSystem.Instance.mNetworkManager.m_platConn != null)
            {
                GameSystem.Instance.mNetworkManager.m_platConn.SendPack(0, req, MsgID.FirstFightGuideModuleReqID, true);
            }
        }
    }

    /// <summary>
    /// Each team in this match has one player, so member 0 is the whole team.
    /// </summary>
    public Player homePlayer
    {
        get
        {
            return m_homeTeam.GetMember(0);
        }
    }

    public Player awayPlayer
    {
        get
        {
            return m_awayTeam.GetMember(0);
        }
    }

    protected override void OnGameBegin(GameBeginResp resp)
    {
        base.OnGameBegin(resp);

        // The guide runs only if the player has not yet completed guide 10019.
        enableGuide = !Singleton<MainPlayer>.Instance.IsGuideCompleted(10019);
        if (enableGuide)
        {
            Singleton<TurnController>.Instance.forceNormalSpeed = false;
        }

        mCurScene.CreateBall(false);

        AssumeDefenseTarget();
        

        // 防止脚本乱动
        if (!Singleton<Debugger>.Instance.m_bEnableDefenderAction)
        {
            // Unless the debugger flag allows defender actions, the away player starts with both
            // actions and movement turned off.
            awayPlayer.m_enableAction = false;
            awayPlayer.m_enableMovement = false;
        }

        // 开局比赛双方队伍角色的初始化
        homePlayer.m_team.m_role = MatchRole.eOffense;
        homePlayer.eventHandler.AddListener(this, 0);

        if (awayPlayer != null)
        {
            awayPlayer.m_team.m_role = MatchRole.eDefense;
            awayPlayer.eventHandler.AddListener(this, 0);
        }

        // Match-state events drive the tip-off, goal, resume-play and game-over steps in
        // OnEnterState(MatchState, MatchState).
        m_stateMachine.AddListener(this, 0);
        if (enableGuide)
        {
            // Subscribed only when the guide is on; _OnRebound uses the grab to move from step 2
            // to step 3.
            mCurScene.mBall.onGrab += _OnRebound;
        }

        if (m_config.needPlayPlot)
        {
            m_stateMachine.SetState(MatchState.State.ePlotBegin);
        }
        else
        {
            m_stateMachine.SetState(MatchState.State.eOpening);
        }
    }

    void _OnRebound(UBasketball ball)
    {
        if (mGuideStep != 2)
        {
            return;
        }

        // Turns back on the defender AI that GameUpdate switched off during step 1.
        homePlayer.m_defenseTarget.m_aiMgr.m_enable = true;

        mGuideStep = 3;
    }

    public override void OnReady()
    {
        // 1on1引导，外线防守变谨慎
        AI_TraceBall traceball = awayPlayer.m_aiMgr.GetState(AIState.Type.eTraceBall) as AI_TraceBall;
        traceball.disableBodyThrowCatch = true;
        AI_Steal steal = awayPlayer.m_aiMgr.GetState(AIState.Type.eSteal) as AI_Steal;
        steal.bypass = true;

        PlayerState_DefenseCross cross = homePlayer.m_StateMachine.GetState(PlayerState.State.eDefenseCross) as PlayerState_DefenseCross;
        cross.mustCollide = true;
        cross.dontFall = true;
        // Listening to both players' state machines lets OnExitState see the away player's
        // crossover at step 6 and the home player's shot at step 9.
        homePlayer.m_StateMachine.AddListener(this, 0);
        awayPlayer.m_StateMachine.AddListener(this, 0);

        m_stateMachine.SetState(MatchState.State.eTipOff);
    }

    public void OnEvent(PlayerActionEventHandler.AnimEvent animEvent, Player sender, object context)
    {
        switch (animEvent)
        {
        // Either a pickup or a rebound by the home player ends step 7, whichever happens first.
        case PlayerActionEventHandler.AnimEvent.ePickupBall:
            {
                if (sender != homePlayer || mGuideStep != 7)
                {
                    break;
                }

                mGuideStep = 8;
                break;
            }

        case PlayerActionEventHandler.AnimEvent.eRebound:
            {
                if (sender != homePlayer || mGuideStep != 7)
                {
                    break;
                }

                mGuideStep = 8;
                break;
            }

        default:
            break;
        }
    }

    public override void GameUpdate(IM.Number deltaTime)
    {
        base.GameUpdate(deltaTime);

        if (!enableGuide)
        {
            return;
        }

        // At step 1 the home player's input and the defender's AI are switched off every frame
        // until the home player is in rebound range; then input comes back and step 2 waits for
        // the grab.
        if (mGuideStep == 1)
        {
            homePlayer.m_inputDispatcher.m_enable = false;
            homePlayer.m_defenseTarget.m_aiMgr.m_enable = false;
            if (ReboundHelper.InReboundRange(homePlayer, null, PlayerState.State.eRebound))
            {
                mGuideStep = 2;
                homePlayer.m_inputDispatcher.m_enable = true;
            }
        }
        else if (mGuideStep == 3)
        {
            if (homePlayer.m_bOnGround && waitingStep4)
            {
                mGuideStep = 4;
            }
        }
        else if (mGuideStep == 4)
        {
            // Steps 4, 6, 7, 8 and 9 stop both the shot clock and the game clock once fewer than 4
            // units remain on the 24-second count, so neither can run out during the step.
            if (m_gameTime.m_count24Time < 4)
            {
                m_gameTime.m_count24TimeStop = true;
                m_gameTime.m_gameMatchCountStop = true;
            }
            
        }
        else if (mGuideStep == 6)
        {
            if (m_gameTime.m_count24Time < 4)
            {
                m_gameTime.m_count24TimeStop = true;
                m_gameTime.m_gameMatchCountStop = true;
            }
        }
        else if (mGuideStep == 7)
        {
            if (m_gameTime.m_count24Time < 4)
            {
                m_gameTime.m_count24TimeStop = true;
                m_gameTime.m_gameMatchCountStop = true;
            }
        }
        else if (mGuideStep == 8)
        {
            // Step 8 ends when no team is waiting to check the ball: the clocks start again and
            // step 9 begins.
            if (m_ruler.m_toCheckBallTeam == null)
            {
                m_gameTime.m_count24TimeStop = false;
                m_gameTime.m_gameMatchCountStop = false;
                mGuideStep = 9;
            }
            else if (m_gameTime.m_count24Time < 4)
            {
                m_gameTime.m_count24TimeStop = true;
                m_gameTime.m_gameMatchCountStop = true;
            }
        }
        else if (mGuideStep == 9)
        {
            if (m_gameTime.m_count24Time < 4)
            {
                m_gameTime.m_count24TimeStop = true;
                m_gameTime.m_gameMatchCountStop = true;
            }
        }
    }

    public override bool IsCommandValid(Command command)
    {
        // Crossover is refused until the guide reaches step 10; with the guide off, the base rules
        // decide.
        if (command == Command.CrossOver && mGuideStep < totalStep + 1 && enableGuide)
        {
            return false;
        }

        return base.IsCommandValid(command);
    }

    public override IM.Number AdjustCrossRate(Player crosser, Player defender, IM.Number rate)
    {
        if (enableGuide)
        {
            // While the guide is on, the home player always wins a crossover and the away player
            // always loses one.
            return crosser == homePlayer ? 1 : 0;
        }

        return base.AdjustCrossRate(crosser, defender, rate);
    }

    public override IM.Number AdjustBlockRate(Player shooter, Player blocker, IM.Number rate)
    {
        if (enableGuide)
        {
            return 0;
        }

        return base.AdjustBlockRate(shooter, blocker, rate);
    }

    public override IM.PrecNumber AdjustShootRate(Player shooter, IM.PrecNumber rate)
    {
        // The home player's shots always go in at steps 4 and 9 and the away player's shots always
        // miss; any other home shot uses the base rate.
        if (enableGuide && mGuideStep == 4 && shooter == homePlayer)
        {
            return IM.PrecNumber.one;
        }

        if (enableGuide && shooter == awayPlayer)
        {
            return IM.PrecNumber.zero;
        }

        if (enableGuide && mGuideStep == 9 && shooter == homePlayer)
        {
            return IM.PrecNumber.one;
        }

        return base.AdjustShootRate(shooter, rate);
    }

    public override IM.Number AdjustStealRate(Player stealer, Player target, IM.Number rate)
    {
        if (enableGuide)
        {
            return 0;
        }

        return base.AdjustStealRate(stealer, target, rate);
    }

    /// <summary>
    /// Only resets the 24-second count; the base handling is not called.
    /// </summary>
    public override void OnRebound(UBasketball ball)
    {
        m_gameTime.ResetCount24Time();
    }

    public override bool EnableTakeOver()
    {
        return false;
    }

    public override void MatchTimeUp()
    {
        GameOver();
    }

    public override void InitBallHolder()
    {
        // clear previous ball owner if any
        UBasketball ball = mCurScene.mBall;
        // Dropping the ball first detaches its old owner so it can be reset and given to the first
        // offense member, who starts in hold state; if the offense team is empty, the ball stays
        // reset with no owner.
        if (ball != null && ball.m_owner != null)
        {
            ball.m_owner.DropBall();
        }

        // reset ball state
        // ball must be de-referenced because some script use callback, like Rim(goal_trigger)
        if (ball != null)
        {
            ball.Reset();
        }

        if (m_offenseTeam.GetMemberCount() != 0)
        {
            Player newOwner = m_offenseTeam.GetMember(0);
            newOwner.GrabBall(ball, false);
            newOwner.m_StateMachine.SetState(PlayerState.State.eHold);
        }
    }

    public override ShootSolution GetShootSolution(UBasket basket, telnorix.proto.msg.Area area, Player shooter, IM.PrecNumber rate, ShootSolution.Type type)
    {
        // At step 7 the home player's defense target gets shoot solution 33 in place of one chosen
        // from the area and rate.
        if (enableGuide && shooter == homePlayer.m_defenseTarget && mGuideStep == 7)
        {
            return GameSystem.Instance.shootSolutionManager.GetShootSolution(33, false, 3);
        }

        return base.GetShootSolution(basket, area, shooter, rate, type);
    }

    public void PreEnterState(PlayerState lastState, PlayerState state)
    {

    }

    public void OnEnterState(PlayerState lastState, PlayerState state)
    {
    }

    public void OnActionDone()
    {
    }

    public void OnExitState(PlayerState state)
    {
        // Step 6 moves on when the away player leaves a crossover; at step 9, when the home player
        // finishes a shot, the clock freeze from GameUpdate is lifted.
        if (mGuideStep == 6 && state.m_player == awayPlayer && state.m_eState == PlayerState.State.eCrossOver)
        {
            mGuideStep = 7;
        }
        else if (mGuideStep == 9 && state.m_player == homePlayer && state.m_eState == PlayerState.State.eShoot)
        {
            m_gameTime.m_count24TimeStop = false;
            m_gameTime.m_gameMatchCountStop = false;
        }
    }

    public void OnCollided(Player collidedPlayer)
    {
    }

    public void OnEnterState(MatchState lastState, MatchState state)
    {
        // Match states drive the outer steps: tip-off starts step 1, a goal moves step 4 to 5 and
        // step 9 to 10, play resuming moves step 5 to 6, and game over sets step 11.
        if (enableGuide)
        {
            if (state.m_eState == MatchState.State.eTipOff)
            {
                mGuideStep = 1;
            }
            else if (state.m_eState == MatchState.State.eGoal)
            {
                if (mGuideStep == 4)
                {
                    mGuideStep = 5;
                }
                else if (mGuideStep == 9)
                {
                    // last step
                    mGuideStep = 10;
                }
            }
            else if (state.m_eState == MatchState.State.ePlaying)
            {
                if (mGuideStep == 5)
                {
                    mGuideStep = 6;
                }
            }
            else if (state.m_eState == MatchState.State.eOver)
            {
                // The setter stores 10 after it notifies 11, so this check compares against that
                // stored value.
                if (mGuideStep != 11)
                {
                    mGuideStep = 11;
                }
            }
        }
    }

    public void OnExitState(MatchState state)
    {
    }
}
