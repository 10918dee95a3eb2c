/*
 * Runs the grab-point mode on top of GameMatch. GameUpdate, only while playing, either counts down
 * m_pointWait and then places a point through CreatePoint, or checks each player's horizontal
 * distance to the point and lets the first within GRAB_RANGE take it through GrabPoint. Held
 * counts live in homeNum and awayNum; GetScore adds the shooting side's count to the base score,
 * and OnGoal then resets that side's count to zero. Listeners hear of each placement, capture and
 * reset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// Grab point: one against one by the common rules, with a point that shows up somewhere inside the
/// arc while the ball is in play. The first player to reach it takes it for his side, which holds at
/// most MAX_POINTS; the next point shows up POINT_INTERVAL later. A side's basket scores one more for
/// each point it holds, and uses them up.
/// </summary>
public class GameMatch_GrabPoint : GameMatch
{
    public enum ROLE_TYPE
    {
        HOME_ROLE,
        AWAY_ROLE,
    }

    public new interface IListener
    {
        void OnCreatePoint(IM.Vector3 position);
        void OnGrabPoint(ROLE_TYPE roleType);
        void OnResetPoint(ROLE_TYPE roleType);
    }

    public const uint MAX_POINTS = 3;
    static readonly IM.Number GRAB_RANGE = new IM.Number(0, 800);
    /// <summary>
    /// Reduced by deltaTime in GameUpdate, so it is in the same units as the update's time step.
    /// </summary>
    static readonly IM.Number POINT_INTERVAL = new IM.Number(3);

    public uint homeNum;
    public uint awayNum;
    public bool hasPoint { get; private set; }
    public IM.Vector3 pointPosition { get; private set; }

    /// <summary>
    /// Not set before the first point, so the first wait is whatever the field starts with; after
    /// each capture it is reset to POINT_INTERVAL.
    /// </summary>
    IM.Number m_pointWait;
    List<IListener> m_pointListeners = new List<IListener>();

    public GameMatch_GrabPoint(Config config) : base(config)
    {
    }

    public Player homePlayer
    {
        get { return m_homeTeam.GetMember(0); }
    }

    public Player awayPlayer
    {
        get { return m_awayTeam.GetMember(0); }
    }

    public void AddListener(IListener listener, int priority = 0)
    {
        // Duplicates are skipped, so a listener hears each event once.
        if (!m_pointListeners.Contains(listener))
        {
            m_pointListeners.Add(listener);
        }
    }

    public void RemoveListener(IListener listener)
    {
        m_pointListeners.Remove(listener);
    }

    protected override void OnGameBegin(GameBeginResp resp)
    {
        base.OnGameBegin(resp);
        mCurScene.CreateBall(false);
        AssumeDefenseTarget();
        m_gameTime.m_game24CountEnable = true;
        m_gameTime.m_gameMatchCountEnable = true;
        m_stateMachine.SetState(MatchState.State.eShowRule);
    }

    public override void GameUpdate(IM.Number deltaTime)
    {
        base.GameUpdate(deltaTime);
        if (m_stateMachine == null || m_stateMachine.m_curState.m_eState != MatchState.State.ePlaying)
        {
            return;
        }
        if (!hasPoint)
        {
            m_pointWait -= deltaTime;
            if (m_pointWait <= IM.Number.zero)
            {
                CreatePoint(GenerateIn3PTPosition());
            }
            // Returning here means a point created in this update cannot be grabbed until the next
            // one.
            return;
        }
        // Players are checked in playerMgr order and the loop stops at the first grab, so when
        // both are in range the one listed first takes it. A side already holding MAX_POINTS is
        // passed over: a home player at 3 standing on the point leaves it for the away side.
        foreach (Player player in playerMgr)
        {
            bool home = player.m_team.m_side == Team.Side.eHome;
            if ((home ? homeNum : awayNum) < MAX_POINTS && GameUtils.HorizonalDistance(player.position, pointPosition) <= GRAB_RANGE)
            {
                GrabPoint(home ? ROLE_TYPE.HOME_ROLE : ROLE_TYPE.AWAY_ROLE);
                break;
            }
        }
    }

    public void CreatePoint(IM.Vector3 position)
    {
        hasPoint = true;
        pointPosition = position;
        Debug.LogFormat("Grab point: a point at ({0}, {1})", position.x, position.z);
        // Listeners are called over a copy so one may add or remove listeners during the call.
        foreach (IListener listener in m_pointListeners.ToArray())
        {
            listener.OnCreatePoint(position);
        }
    }

    public void GrabPoint(ROLE_TYPE roleType)
    {
        if (roleType == ROLE_TYPE.HOME_ROLE)
        {
            ++homeNum;
        }
        else
        {
            ++awayNum;
        }
        hasPoint = false;
        // Clearing hasPoint and setting the wait starts GameUpdate's countdown to the next point.
        m_pointWait = POINT_INTERVAL;
        Debug.LogFormat("Grab point: taken by {0}, points held {1}:{2}", roleType, homeNum, awayNum);
        foreach (IListener listener in m_pointListeners.ToArray())
        {
            listener.OnGrabPoint(roleType);
        }
    }

    // A basket scores one more for each point the shooting side holds.
    public override int GetScore(int score)
    {
        // With a base score of 2 and homeNum of 2 for a home attack this returns 4.
        return base.GetScore(score) + (int)(m_offenseTeam == m_homeTeam ? homeNum : awayNum);
    }

    protected override void OnGoal(UBasket basket, UBasketball ball)
    {
        // The state is read before calling base.OnGoal so the check reflects the state the basket
        // was scored in; a basket outside play keeps the side's points.
        bool playing = m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying;
        base.OnGoal(basket, ball);
        if (!playing)
        {
            return;
        }
        ROLE_TYPE roleType = m_offenseTeam == m_homeTeam ? ROLE_TYPE.HOME_ROLE : ROLE_TYPE.AWAY_ROLE;
        // A side holding no points gets no reset event.
        if ((roleType == ROLE_TYPE.HOME_ROLE ? homeNum : awayNum) == 0)
        {
            return;
        }
        if (roleType == ROLE_TYPE.HOME_ROLE)
        {
            homeNum = 0;
        }
        else
        {
            awayNum = 0;
        }
        Debug.LogFormat("Grab point: {0} used its points, points held {1}:{2}", roleType, homeNum, awayNum);
        foreach (IListener listener in m_pointListeners.ToArray())
        {
            listener.OnResetPoint(roleType);
        }
    }
}
