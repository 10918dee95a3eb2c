using UnityEngine;

/// <summary>
/// The match's rules of possession. A team that gains the ball becomes the offense (the shot clock
/// starts again); one that gained it inside the arc must first take it out beyond the arc (check the
/// ball) before it may score. It also follows passes, for assists.
/// </summary>
public class GameRuler
{
    static readonly IM.Number BEGIN_GAP = new IM.Number(1, 500);

    GameMatch m_match;
    public Player m_assistor;
    public Player m_assistee;
    public Team m_toCheckBallTeam;
    Player m_lastOwner;

    public GameRuler(GameMatch match)
    {
        m_match = match;
    }

    public void Update(IM.Number deltaTime)
    {
        if (m_match.m_stateMachine.m_curState == null || m_match.m_stateMachine.m_curState.m_eState != MatchState.State.ePlaying)
        {
            return;
        }
        UBasketball ball = m_match.mCurScene.mBall;
        Player owner = ball != null ? ball.m_owner : null;
        if (owner != null && owner != m_lastOwner)
        {
            if (owner.m_team.m_role != GameMatch.MatchRole.eOffense)
            {
                SwitchRole();
                m_assistor = null;
                m_assistee = null;
                if (m_match.EnableCheckBall() && m_match.mCurScene.mGround.In3PointRange(owner.position.xz))
                {
                    m_toCheckBallTeam = owner.m_team;
                    m_match.NotifyOnCheckBall();
                    Debug.LogFormat("Check ball: {0}", owner.m_team.m_side);
                }
            }
            else if (owner != m_assistee)
            {
                m_assistor = null;
                m_assistee = null;
            }
        }
        if (owner != null)
        {
            m_lastOwner = owner;
        }
        if (m_toCheckBallTeam != null && owner != null && owner.m_team == m_toCheckBallTeam
            && !m_match.mCurScene.mGround.In3PointRange(owner.position.xz))
        {
            m_toCheckBallTeam = null;
            m_match.NotifyOnEndCheckBall();
        }
    }

    public void OnPass(Player passer, Player catcher)
    {
        m_assistor = passer;
        m_assistee = catcher;
    }

    // Offense and defense change sides; the shot clock starts again.
    public void SwitchRole()
    {
        Team home = m_match.m_homeTeam;
        Team away = m_match.m_awayTeam;
        bool homeAttacks = home.m_role != GameMatch.MatchRole.eOffense;
        home.m_role = homeAttacks ? GameMatch.MatchRole.eOffense : GameMatch.MatchRole.eDefense;
        away.m_role = homeAttacks ? GameMatch.MatchRole.eDefense : GameMatch.MatchRole.eOffense;
        m_lastOwner = null;
        m_match.m_gameTime.ResetCount24Time();
        m_match.tracer.Log(telnorix.proto.msg.TraceType.SwitchRole, (int)m_match.m_offenseTeam.m_side);
        m_match.NotifyOnSwitchRole();
    }

    // While play is about to begin the defenders keep their distance from the ball.
    public void ConstrainMovementOnBegin(IM.Number fCurTime)
    {
        UBasketball ball = m_match.mCurScene.mBall;
        if (ball == null || ball.m_owner == null || m_match.m_defenseTeam == null)
        {
            return;
        }
        Player holder = ball.m_owner;
        foreach (Player def in m_match.m_defenseTeam)
        {
            IM.Number dist = holder.GetDistToOther(def);
            if (dist < BEGIN_GAP)
            {
                def.position = holder.position + holder.GetDirToOther(def) * BEGIN_GAP;
            }
        }
    }
}
