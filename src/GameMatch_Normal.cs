/*
 * Runs a standard match and manages which player each side directly controls, called the main
 * role. Every update, the main role moves to the ball owner or to the intended pass receiver, or
 * on an interception to the interceptor and the player it guards. OnSwitch lets a side change its
 * main role by hand: each side has a cooldown, the first press picks the teammate nearest the
 * ball, and later presses cycle through teammates until the ball changes owner. The shot clock
 * resets on rim contact, and the usual defense pairings come back on rebounds and when the ball
 * hits the ground.
 */
using UnityEngine;
using telnorix.proto.msg;

public class GameMatch_Normal : GameMatch
{
    /// <summary>
    /// Set once the ball's rebound and ground handlers are attached, so GameUpdate subscribes them
    /// only once.
    /// </summary>
    private bool ballHandlerRegistered;
    /// <summary>
    /// Last ball owner seen by GameUpdate; when it changes, the switch cycle is cleared.
    /// </summary>
    private Player m_ballOwner;
    private Player m_lastSwitchPlayer = null;
    private Player m_nextSwitchTarget = null;
    private IM.Number SWITCH_CD_TIME = IM.Number.half;
    /// <summary>
    /// Cooldown for each side, indexed by side minus 1; GameUpdate counts them down and OnSwitch
    /// refuses to act while one is positive.
    /// </summary>
    private IM.Number[] switchCD = new IM.Number[2];

    public GameMatch_Normal(GameMatch.Config config) : base(config)
    {
    }

    protected override void OnGameBegin(GameBeginResp resp)
    {
        base.OnGameBegin(resp);

        mCurScene.CreateBall(false);

        AssumeDefenseTarget();

        if (m_config.needPlayPlot)
        {
            m_stateMachine.SetState(MatchState.State.ePlotBegin);
        }
        else
        {
            m_stateMachine.SetState(MatchState.State.eOpening);
        }

        m_gameTime.m_game24CountEnable = true;
        m_gameTime.m_gameMatchCountEnable = true;
    }

    public override void GameUpdate(IM.Number deltaTime)
    {
        base.GameUpdate(deltaTime);

        // watch ball owner to reset m_nextSwitchTarget & m_lastSwitchPlayer
        UBasketball ball = mCurScene.mBall;
        if (ball != null && ball.m_owner != m_ballOwner)
        {
            // ball changed owner, reset
            m_lastSwitchPlayer = null;
            m_nextSwitchTarget = null;
            m_ballOwner = ball.m_owner;
        }

        // A cooldown is reduced only while it is positive, so it can end slightly below zero.
        if (switchCD[0] > IM.Number.zero)
        {
            switchCD[0] -= deltaTime;
        }

        if (switchCD[1] > IM.Number.zero)
        {
            switchCD[1] -= deltaTime;
        }

        if (mCurScene.mBall != null && !ballHandlerRegistered)
        {
            mCurScene.mBall.onRebound += OnRebound;
            mCurScene.mBall.onHitGround += OnHitGround;
            ballHandlerRegistered = true;
        }

        // Outside the opening and overtime states, the main role follows the ball every frame,
        // which can undo a manual switch once the ball has an owner.
        if (m_stateMachine.m_curState.m_eState != MatchState.State.eOpening &&
            m_stateMachine.m_curState.m_eState != MatchState.State.eOverTime
            && ball != null)
        {
            if (ball.m_owner != null)
            {
                Player owner = ball.m_owner;
                SwitchMainrole(owner);
            }
            else if (ball.m_ballState == BallState.eUseBall_Pass || ball.m_ballState == BallState.eUseBall_Alleyoop)
            {
                Player interceptor = ball.m_interceptor;
                if (interceptor == null)
                {
                    Player catcher = ball.m_catcher;
                    SwitchMainrole(catcher);
                }
                else
                {
                    // On an interception, both the interceptor and the player it guards become
                    // main roles.
                    SwitchMainrole(interceptor);
                    SwitchMainrole(interceptor.m_defenseTarget);
                }
            }
        }
    }

    public void OnSwitch(Player player)
    {
        // Players with no side cannot switch, which also keeps the cooldown index at 0 or 1.
        Team.Side teamid = player.m_team.m_side;
        if (teamid == Team.Side.None)
        {
            return;
        }

        // prevent abuse
        if (switchCD[(int)teamid - 1] > IM.Number.zero)
        {
            return;
        }
        else
        {
            switchCD[((int)teamid) - 1] = SWITCH_CD_TIME;
        }

        UBasketball ball = mCurScene.mBall;
        if (ball == null)
        {
            return;
        }

        Player curMainRole = GetMainRole(player.m_roleInfo.acc_id);

        // A pending target from the previous press is used first; the new pending target is the
        // first teammate that is neither that target nor the old main role.
        if (m_nextSwitchTarget != null)
        {
            // NOTE: this switch may fail. SwitchMainrole takes care of the preconditions
            m_lastSwitchPlayer = m_nextSwitchTarget;
            SwitchMainrole(m_nextSwitchTarget);

            m_nextSwitchTarget = curMainRole.m_team.members.Find(
                (Player m) =>
                {
                    return m != m_lastSwitchPlayer && m != curMainRole;
                }
                );
        }
        else
        {
            Player switchTarget = null;
            IM.Vector3 from;
            if (ball.m_owner == null)
            {
                from = ball.position;
            }
            else
            {
                from = ball.m_owner.position;
            }
            // Finds the teammate nearest to the ball or its holder. A member is skipped only when
            // the best distance so far is strictly smaller, so ties go to the later member; for
            // example, distances 3 and 3 pick the second one.
            IM.Number dist = IM.Number.max;
            foreach (Player m in player.m_team)
            {
                if (m == curMainRole)
                {
                    continue;
                }

                IM.Number d = GameUtils.HorizonalDistance(from, m.position);

                if (dist < d)
                {
                    continue;
                }

                dist = d;
                switchTarget = m;
            }
            if (switchTarget == null)
            {
                return;
            }

            m_lastSwitchPlayer = curMainRole;
            SwitchMainrole(switchTarget);

            m_nextSwitchTarget = curMainRole.m_team.members.Find(
                (Player m) =>
                {
                    return m != m_lastSwitchPlayer && m != switchTarget;
                }
                );
        }
    }

    protected override void OnRimCollision(UBasket basket, UBasketball ball)
    {
        m_gameTime.ResetCount24Time();
    }

    private void OnRebound(UBasketball ball)
    {
        // A rebound and the ball hitting the ground both restore the usual defense pairings.
        ResumeDefenseTarget();
    }

    private void OnHitGround(UBasketball ball)
    {
        ResumeDefenseTarget();
    }

    public override void MatchTimeUp()
    {
        // Practice and career matches end as soon as time runs out; other league types use the
        // base handling.
        if (m_config.leagueType == LeagueType.LT_PRACTISE)
        {
            GameOver();
        }
        else if (m_config.leagueType == LeagueType.LT_CAREER)
        {
            GameOver();
        }
        else
        {
            base.MatchTimeUp();
        }
    }

    public override void OnDestroy()
    {
        // Drops the player references held by the switch logic before the base teardown runs.
        m_ballOwner = null;
        m_lastSwitchPlayer = null;
        m_nextSwitchTarget = null;
        base.OnDestroy();
    }
}
