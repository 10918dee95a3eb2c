using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One side of the match: its members and whether it attacks or defends now.
/// </summary>
public class Team : IEnumerable<Player>
{
    // Values start at 1 so that side - 1 indexes per-side arrays.
    public enum Side
    {
        None = 0,
        eHome = 1,
        eAway = 2,
    }

    public Side m_side { get; private set; }
    public GameMatch.MatchRole m_role = GameMatch.MatchRole.eNone;
    public List<Player> members = new List<Player>();

    public Team(Side side)
    {
        m_side = side;
    }

    // The team's combat power, the sum of its members'.
    public IM.Number fightingCapacity
    {
        get
        {
            IM.Number sum = IM.Number.zero;
            foreach (Player p in members)
            {
                if (p.m_attrData != null)
                {
                    sum += p.m_attrData.fightingCapacity;
                }
            }
            return sum;
        }
    }

    public int GetMemberCount()
    {
        return members.Count;
    }

    public Player GetMember(int index)
    {
        return index >= 0 && index < members.Count ? members[index] : null;
    }

    public void AddMember(Player player)
    {
        members.Add(player);
    }

    public bool InTeam(string acc_id)
    {
        return members.Exists(p => p.m_roleInfo.acc_id == acc_id);
    }

    public bool isEnableSwitch()
    {
        return members.Count > 1;
    }

    // The member who takes the ball out: the point guard if there is one, else the first member.
    public Player GetInitialBallHolder()
    {
        Player holder = members.Find(p => p.m_position == telnorix.proto.msg.PositionType.PT_PG);
        return holder != null ? holder : members[0];
    }

    // Members nearest the player first.
    public List<Player> GetSortedPlayersByDistance(Player player)
    {
        List<Player> sorted = new List<Player>(members);
        sorted.Remove(player);
        sorted.Sort((a, b) =>
        {
            int r = player.GetDistToOther(a).raw.CompareTo(player.GetDistToOther(b).raw);
            return r != 0 ? r : a.index.CompareTo(b.index);
        });
        return sorted;
    }

    public List<Player> GetTeamMates(Player player)
    {
        return members.FindAll(p => p != player);
    }

    // By position, point guard first; equal positions keep the creation order.
    public void SortMember()
    {
        List<Player> sorted = new List<Player>(members);
        sorted.Sort((a, b) =>
        {
            int r = ((int)a.m_position).CompareTo((int)b.m_position);
            return r != 0 ? r : a.index.CompareTo(b.index);
        });
        members = sorted;
    }

    public void Clear()
    {
        foreach (Player p in members)
        {
            p.m_aiMgr = null;
            p.m_aiAssist = null;
        }
        members.Clear();
    }

    public IEnumerator<Player> GetEnumerator()
    {
        return members.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}

/// <summary>
/// Every player of the match, in creation order (the order the trace and the turns index them by).
/// </summary>
public class PlayerManager : IEnumerable<Player>
{
    static readonly IM.Number BODY_RADIUS = new IM.Number(0, 350);
    List<Player> m_players = new List<Player>();

    public Player CreatePlayer(telnorix.proto.msg.RoleInfo roleInfo, Team team)
    {
        Player player = new Player(roleInfo, team);
        player.index = m_players.Count;
        m_players.Add(player);
        team.AddMember(player);
        return player;
    }

    public int GetPlayerCount()
    {
        return m_players.Count;
    }

    public Player GetPlayerByIndex(int index)
    {
        return m_players[index];
    }

    /// <summary>
    /// Players do not walk through each other: two bodies that overlap are pushed apart, half each.
    /// A player in a drive to the basket is left out of this.
    /// </summary>
    public void GameLateUpdate(IM.Number deltaTime)
    {
        IM.Number minDist = BODY_RADIUS * 2;
        for (int i = 0; i < m_players.Count; ++i)
        {
            Player a = m_players[i];
            if (a.collisionIsolated)
            {
                continue;
            }
            for (int j = i + 1; j < m_players.Count; ++j)
            {
                Player b = m_players[j];
                if (b.collisionIsolated)
                {
                    continue;
                }
                IM.Number dist = a.GetDistToOther(b);
                if (dist >= minDist)
                {
                    continue;
                }
                IM.Vector3 dir = a.GetDirToOther(b);
                if (dir == IM.Vector3.zero)
                {
                    dir = new IM.Vector3(1, 0, 0);
                }
                IM.Vector3 push = dir * ((minDist - dist) * IM.Number.half);
                a.position -= push;
                b.position += push;
                a.m_StateMachine.NotifyOnCollided(b);
                b.m_StateMachine.NotifyOnCollided(a);
            }
        }
    }

    // Marks the best player of each team (by points, then rebounds) for the result.
    public Player RefreshKings()
    {
        Player king = null;
        foreach (Player p in m_players)
        {
            if (king == null || p.mStatistics.total_score > king.mStatistics.total_score
                || (p.mStatistics.total_score == king.mStatistics.total_score && p.mStatistics.success_rebound_times > king.mStatistics.success_rebound_times))
            {
                king = p;
            }
        }
        return king;
    }

    public void RemoveAllPlayers()
    {
        m_players.Clear();
    }

    public void IsolateCollision(Player player, bool isolate)
    {
        player.collisionIsolated = isolate;
    }

    public IEnumerator<Player> GetEnumerator()
    {
        return m_players.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
