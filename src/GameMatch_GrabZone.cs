using System;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// Grab zone: one against one over the six zones of the half court: 1 to 3 inside the arc and 4 to 6
/// beyond it, each three left, middle and right as seen from the basket. A basket takes the zone it was
/// shot from for the scorer's side (from the rival too); each side's score is the number of zones it
/// holds. Time up with as many zones each goes to overtime, whose first basket ends the match.
/// </summary>
public class GameMatch_GrabZone : GameMatch
{
    public const int ZONE_COUNT = 6;
    // Beyond this angle from the court's length (seen from the basket) a spot is left or right.
    static readonly IM.Number SIDE_ANGLE = new IM.Number(30);

    // (zone 1..6, owner: 0 none, 1 home, 2 away)
    public Action<int, int> m_onTakeOwnership;
    // Owner of each zone, by zone number (index 0 unused).
    public int[] zoneOwners = new int[ZONE_COUNT + 1];

    IM.Vector3 m_shotPos;

    public GameMatch_GrabZone(Config config) : base(config)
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

    protected override void OnGameBegin(GameBeginResp resp)
    {
        base.OnGameBegin(resp);
        mCurScene.CreateBall(false);
        mCurScene.mBall.onShoot += OnShoot;
        AssumeDefenseTarget();
        m_gameTime.m_game24CountEnable = true;
        m_gameTime.m_gameMatchCountEnable = true;
        m_stateMachine.SetState(MatchState.State.eShowRule);
    }

    void OnShoot(UBasketball ball)
    {
        m_shotPos = ball.m_actor.position;
    }

    // The zone of a spot on the court.
    public int GetZone(IM.Vector3 pos)
    {
        IM.Vector3 basket = mCurScene.mBasket.m_vShootTarget;
        IM.Number angle = IM.Math.Atan2(pos.x - basket.x, basket.z - pos.z) * 180 / IM.Math.PI;
        int column = angle < -SIDE_ANGLE ? 1 : (angle > SIDE_ANGLE ? 3 : 2);
        return mCurScene.mGround.In3PointRange(pos.xz) ? column : column + 3;
    }

    public void TakeZone(int zone, Team.Side side)
    {
        int owner = side == Team.Side.eHome ? 1 : 2;
        if (zoneOwners[zone] == owner)
        {
            return;
        }
        zoneOwners[zone] = owner;
        int home = 0, away = 0;
        for (int i = 1; i <= ZONE_COUNT; ++i)
        {
            if (zoneOwners[i] == 1)
            {
                ++home;
            }
            else if (zoneOwners[i] == 2)
            {
                ++away;
            }
        }
        if (m_homeScore != home)
        {
            m_homeScore = home;
        }
        if (m_awayScore != away)
        {
            m_awayScore = away;
        }
        Debug.LogFormat("Zone {0} taken by {1}, zones held {2}:{3}", zone, side, home, away);
        if (m_onTakeOwnership != null)
        {
            m_onTakeOwnership(zone, owner);
        }
    }

    protected override void OnGoal(UBasket basket, UBasketball ball)
    {
        if (m_stateMachine.m_curState.m_eState == MatchState.State.ePlaying && ball.m_actor != null)
        {
            TakeZone(GetZone(ball.m_isDunk ? ball.m_actor.position : m_shotPos), ball.m_actor.m_team.m_side);
        }
        base.OnGoal(basket, ball);
    }

    // A basket's points are the zones it changes, counted in TakeZone.
    public override int GetScore(int score)
    {
        return 0;
    }
}
