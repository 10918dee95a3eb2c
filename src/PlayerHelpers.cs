using System.Collections.Generic;
using telnorix.proto.msg;

/// <summary>
/// A player's counts for the match: points by range, rebounds, blocks, steals, assists, skills.
/// </summary>
public class PlayerStatistics
{
    public enum StatType
    {
        eScore,
        eRebound,
        eAssist,
        eSteal,
        eBlock,
    }

    public class Data
    {
        public uint kill_goal;
    }

    public Player player { get; private set; }
    public Data data = new Data();
    public uint secondary_attack;
    public uint gshow_times;
    public int continueGoal;
    public int RebouningBallTimes;
    public uint near_score;
    public uint mid_score;
    public uint far_score;
    public uint total_score;
    public uint success_rebound_times;
    public uint success_block_times;
    public uint success_steal_times;
    public uint skill;
    Area _shootArea;

    public PlayerStatistics(Player player)
    {
        this.player = player;
    }

    // Notes the range of a shot about to go up, for AddUpShoot.
    public void ReadyToCountShoot()
    {
        _shootArea = player.area;
    }

    // Counts a made basket from the range noted at the shot.
    public void AddUpShoot()
    {
        if (_shootArea == Area.eFar)
        {
            ++far_score;
            total_score += 3;
        }
        else
        {
            if (_shootArea == Area.eMiddle)
            {
                ++mid_score;
            }
            else
            {
                ++near_score;
            }
            total_score += 2;
        }
        ++continueGoal;
        player.NotifyOnStatisticsUpdated(StatType.eScore);
    }

    // Ten or more in two of points, rebounds, assists, steals and blocks.
    public bool GetIsDoubleDouble()
    {
        int n = 0;
        foreach (uint v in new uint[] { total_score, success_rebound_times, secondary_attack, success_steal_times, success_block_times })
        {
            if (v >= 10)
            {
                ++n;
            }
        }
        return n >= 2;
    }

    public uint GetStatValue(StatType type)
    {
        switch (type)
        {
            case StatType.eScore: return total_score;
            case StatType.eRebound: return success_rebound_times;
            case StatType.eAssist: return secondary_attack;
            case StatType.eSteal: return success_steal_times;
            case StatType.eBlock: return success_block_times;
        }
        return 0;
    }

    public void SkillUsageSuccess(uint skillId, bool success)
    {
        player.match.tracer.Log(TraceType.SkillResult, player.index, (int)skillId, success ? 1 : 0);
    }

    public RoleMatchData AssemblyMatchRoleData()
    {
        RoleMatchData data = new RoleMatchData();
        data.role_id = player.m_roleInfo.id;
        data.score_total = total_score;
        data.score_near = near_score;
        data.score_middle = mid_score;
        data.score_far = far_score;
        data.rebound = success_rebound_times;
        data.block = success_block_times;
        data.assist = secondary_attack;
        data.steal = success_steal_times;
        data.skill_use = skill;
        return data;
    }
}

/// <summary>
/// Watches a pass coming to the player and starts the catch so that its OnCatch frame meets the ball.
/// The clip depends on where the ball comes from and how high.
/// </summary>
public class CatchHelper
{
    // No catch clip chosen.
    public static class CatchAnimType
    {
        public const AnimType eNone = (AnimType)(-1);
    }

    static readonly IM.Number JUMP_HEIGHT = new IM.Number(2, 300);
    public bool enabled;
    public AnimType catchAnimType;
    public bool isJumpCatch;
    Player m_player;

    public CatchHelper(Player player)
    {
        m_player = player;
    }

    // Where the ball meets the hands in the catch clip (at its catch frame), and whether the clip has
    // that frame; the pass keeps its time.
    public bool GetCatchAnimBeginPos(string anim, out IM.Vector3 pos, out IM.Number passTimeChange)
    {
        AnimationManager.PlayInfo info = m_player.animMgr.GetPlayInfo(anim);
        IM.Number time;
        bool found = info.animData.GetKeyFrameTime("OnCatch", out time);
        m_player.animMgr.GetWorldNodePos(SampleNode.Ball, info, time, out pos);
        passTimeChange = IM.Number.zero;
        return found;
    }

    public void Update(IM.Number deltaTime)
    {
        if (!enabled || m_player.m_bWithBall)
        {
            return;
        }
        UBasketball ball = m_player.match.mCurScene.mBall;
        if (ball == null || ball.m_catcher != m_player)
        {
            return;
        }
        if (ball.m_ballState != BallState.eUseBall_Pass && ball.m_ballState != BallState.eUseBall_Alleyoop)
        {
            return;
        }
        PlayerState.State state = m_player.m_StateMachine.m_curState.m_eState;
        if (state == PlayerState.State.eCatch || !m_player.m_StateMachine.m_curState.IsCommandValid(Command.Pass))
        {
            return;
        }

        IM.Vector3 from = GameUtils.HorizonalNormalized(ball.position, m_player.position);
        bool right = IM.Vector3.Cross(m_player.forward, from).y > IM.Number.zero;
        isJumpCatch = ball.m_passTargetPos.y > JUMP_HEIGHT;
        if (isJumpCatch)
        {
            catchAnimType = right ? AnimType.N_TYPE_6 : AnimType.N_TYPE_5;
        }
        else
        {
            IM.Number angle = IM.Vector3.Angle(m_player.forward, from);
            if (angle <= (IM.Number)45)
            {
                catchAnimType = AnimType.N_TYPE_0;
            }
            else if (angle <= (IM.Number)135)
            {
                catchAnimType = right ? AnimType.N_TYPE_1 : AnimType.N_TYPE_2;
            }
            else
            {
                catchAnimType = right ? AnimType.N_TYPE_4 : AnimType.N_TYPE_3;
            }
        }
        string action = m_player.m_StateMachine.GetState(PlayerState.State.eCatch).m_mapAnimType[catchAnimType];
        IM.Number catchTime = m_player.GetAnimKeyFrameTime(PlayerState.State.eCatch, action, "OnCatch");
        if (ball.remainingFlightTime <= catchTime + deltaTime)
        {
            m_player.m_bToCatch = true;
            m_player.m_StateMachine.SetState(PlayerState.State.eCatch, true);
        }
    }
}

/// <summary>
/// Walks the player to a target spot (the AI's way of moving him).
/// </summary>
public class MoveHelper
{
    static readonly IM.Number ARRIVE_RANGE = new IM.Number(0, 300);
    public System.Action onMoveToTarget;
    public bool moving { get; private set; }
    public IM.Vector3 target { get; private set; }
    Player m_player;

    public MoveHelper(Player player)
    {
        m_player = player;
    }

    public void MoveTo(IM.Vector3 pos)
    {
        pos.y = IM.Number.zero;
        target = pos;
        moving = true;
    }

    public void StopMove()
    {
        moving = false;
    }

    // Stops and takes the stance of the move type.
    public void StopMove(telnorix.proto.msg.MoveType moveType)
    {
        moving = false;
        m_player.m_moveType = moveType;
    }

    public IM.Vector3 GetMoveDirection()
    {
        if (!moving)
        {
            return IM.Vector3.zero;
        }
        if (GameUtils.HorizonalDistance(target, m_player.position) <= ARRIVE_RANGE)
        {
            moving = false;
            if (onMoveToTarget != null)
            {
                onMoveToTarget();
            }
            return IM.Vector3.zero;
        }
        return GameUtils.HorizonalNormalized(target, m_player.position);
    }
}

public class SkillBuff
{
    public enum BName
    {
        Alleyoop,
        CrossOver,
        BoxoutFallDown,
    }

    // Whether the buff can be used now (the views show it).
    public enum BState
    {
        Active,
        InActive,
    }

    public BName name;
    public IM.Number remaining;
    public Player m_player;
    public BState m_state = BState.Active;

    public BName m_name
    {
        get { return name; }
    }
}

/// <summary>
/// Short buffs a player earns in play (a crossover that beat the defender helps the next shot).
/// </summary>
public class BuffSystem
{
    static readonly IM.Number DURATION = new IM.Number(3);
    Player m_player;
    List<SkillBuff> m_buffs = new List<SkillBuff>();

    public BuffSystem(Player player)
    {
        m_player = player;
    }

    public void AddBuff(SkillBuff.BName name)
    {
        ResetBuff(name);
        m_buffs.Add(new SkillBuff() { name = name, remaining = DURATION, m_player = m_player });
    }

    public void ResetBuff(SkillBuff.BName name)
    {
        m_buffs.RemoveAll(b => b.name == name);
    }

    public void Update(IM.Number deltaTime)
    {
        for (int i = m_buffs.Count - 1; i >= 0; --i)
        {
            m_buffs[i].remaining -= deltaTime;
            if (m_buffs[i].remaining <= IM.Number.zero)
            {
                m_buffs.RemoveAt(i);
            }
        }
    }

    // True (and the buff used up) when the buff is on.
    public bool ApplyTalentBuff(SkillBuff.BName name)
    {
        int i = m_buffs.FindIndex(b => b.name == name);
        if (i < 0)
        {
            return false;
        }
        m_buffs.RemoveAt(i);
        return true;
    }

    // With the buff on, the player's talent bonus for the parameter applies once more.
    public IM.PrecNumber ApplyTalentBuff(SkillBuff.BName name, SkillSpecParam param, IM.PrecNumber value)
    {
        if (!ApplyTalentBuff(name))
        {
            return value;
        }
        return m_player.ApplyTalent(param, value);
    }
}

/// <summary>
/// The area a player's defender covers: in front of him toward the basket, close (best) or near
/// (valid).
/// </summary>
public class AOD
{
    public enum Zone
    {
        eInvalid,
        eEmpty,
        eValid,
        eBest,
    }

    static readonly IM.Number BEST_RANGE = new IM.Number(1, 500);
    public static readonly IM.Number VALID_RANGE = new IM.Number(3);
    static readonly IM.Number COS60 = IM.Number.half;
    Player m_player;

    public AOD(Player player)
    {
        m_player = player;
    }

    public Player owner
    {
        get { return m_player; }
    }

    // Where the players marking the owner stand in his area: the best zone of them, empty when none.
    public Zone m_zone
    {
        get
        {
            Zone zone = Zone.eEmpty;
            foreach (Player p in m_player.rivalTeam)
            {
                if (p.m_defenseTarget == m_player)
                {
                    Zone z = GetStateByPlayer(p);
                    if (z > zone)
                    {
                        zone = z;
                    }
                }
            }
            return zone;
        }
    }

    public Zone GetStateByPlayer(Player other)
    {
        if (other == m_player || other.m_team == m_player.m_team)
        {
            return Zone.eInvalid;
        }
        IM.Number dist = m_player.GetDistToOther(other);
        if (dist > VALID_RANGE || IM.Vector3.Dot(m_player.GetDirToOther(other), m_player.dirToBasket) < COS60)
        {
            return Zone.eEmpty;
        }
        return dist <= BEST_RANGE ? Zone.eBest : Zone.eValid;
    }
}

/// <summary>
/// The part of a shooting action in which it can be blocked, from the clip's BlockBegin and BlockEnd
/// key frames (the whole clip when it has none).
/// </summary>
public class Blockable
{
    public bool blockable;
    IM.Number _begin;
    IM.Number _end;

    public void Init(PlayerAnimAttribute.AnimAttr attr, IM.Number frameRate)
    {
        PlayerAnimAttribute.KeyFrame begin = attr != null ? attr.GetKeyFrame("BlockBegin") : null;
        PlayerAnimAttribute.KeyFrame end = attr != null ? attr.GetKeyFrame("BlockEnd") : null;
        _begin = begin != null ? (IM.Number)begin.frame / frameRate : IM.Number.zero;
        _end = end != null ? (IM.Number)end.frame / frameRate : IM.Number.max;
        blockable = true;
    }

    public void Update(IM.Number time)
    {
        blockable = time >= _begin && time <= _end;
    }
}

public class Stamina
{
    public static readonly IM.Number MAX = new IM.Number(100);
    // Below this share of the full stamina a player is tired (the views show it).
    public static readonly IM.Number fInsufficientValue = new IM.Number(0, 200);
    public IM.Number curStamina = MAX;

    public IM.Number m_curStamina
    {
        get { return curStamina; }
    }

    public IM.Number m_maxStamina
    {
        get { return MAX; }
    }

    public void ResetStamina()
    {
        curStamina = MAX;
    }
}

public class PlayerMovement
{
    public class MovementAttr
    {
        public IM.Number m_playSpeed;
    }

    public MovementAttr mAttr = new MovementAttr();

    public PlayerMovement(IM.Number playSpeed)
    {
        mAttr.m_playSpeed = playSpeed;
    }
}

public interface IStateDunk
{
    bool m_readyDownTime { get; }
    float m_costEasingTime { get; set; }
    IM.Number m_easingTime { get; }
}

/// <summary>
/// Tells listeners (the match states, the AI, the views) of a player's action events.
/// </summary>
public class PlayerActionEventHandler
{
    public enum AnimEvent
    {
        eEnterState,
        eStep,
        eRunSwitchHand,
        eLeaveGround,
        ePlayerGround,
        eHitGround,
        eBallGround,
        eShoot,
        eLayup,
        eDunk,
        ePass,
        eCatch,
        eIntercepted,
        ePickupBall,
        eRebound,
        eBlock,
        eSteal,
        eAlleyoop,
        eRequireBall,
        eRequireAlleyoop,
    }

    public interface IListener
    {
        void OnEvent(AnimEvent animEvent, Player sender, object context);
    }

    struct Entry
    {
        public int priority;
        public IListener listener;
    }

    List<Entry> _listeners = new List<Entry>();

    // Lower priorities hear events first; equal ones in the order they were added.
    public void AddListener(IListener listener, int priority = 0)
    {
        int i = 0;
        while (i < _listeners.Count && _listeners[i].priority <= priority)
        {
            ++i;
        }
        _listeners.Insert(i, new Entry() { priority = priority, listener = listener });
    }

    public void RemoveListener(IListener listener)
    {
        _listeners.RemoveAll(e => e.listener == listener);
    }

    public void NotifyOnEvent(AnimEvent animEvent, Player sender, object context)
    {
        for (int i = 0; i < _listeners.Count; ++i)
        {
            _listeners[i].listener.OnEvent(animEvent, sender, context);
        }
    }
}
