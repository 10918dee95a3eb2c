using System.Collections.Generic;
using UnityEngine;

// The special parameters a skill or talent may carry, by the ids the tables use.
public enum SkillSpecParam
{
    eNone = 0,
    ePrec_rate = 1,
    eShoot_rate = 2,
    eDunk_rate = 3,
    eDunk_rate_near = 4,
    eDunk_rate_middle = 5,
    eDisturb_male = 6,
    eDisturb_female = 7,
    eAnti_disturb_male = 8,
    eAnti_disturb_female = 9,
    eSteal_dist = 10,
    eSteal_back_dist = 11,
    eRebound_height = 12,
    eRebound_dist = 13,
    eFollowingDunk_forwardAngle = 14,
    eFollowingDunk_thresholdHeight = 15,
    eReboundingBall_maxTimes = 16,
    eReboundingBall_minHeight = 17,
    eReboundingBall_maxHeight = 18,
    eReboundingball_maxRadius = 19,
}

public enum SkillSpecParamOp
{
    eAdd,
    eMulti,
}

// One special parameter: 'value' is added, or (eMulti) taken as a percentage.
public class SkillSpec
{
    public uint paramId;
    public IM.Number value;
    public SkillSpecParamOp paramOp;
}

public class SkillSideEffect
{
    public IM.Number value;
}

public class SkillActionType
{
    // Action kinds beyond the plain command a skill answers (an alley-oop dunk, a putback, a rebound
    // taken in the air).
    public enum ActionType
    {
        None = 0,
        Dunk5 = 35,
        PutbackDunk = 36,
        Rebound1 = 81,
    }
}

public enum TalentType
{
    None = 0,
    GenderRaltedDefense = 1,
}

[System.Flags]
public enum TalentCondition
{
    None = 0,
    NearDunk = 1,
    NearDunkGoal = 2,
    MiddleDunk = 4,
    MiddleDunkGoal = 8,
}

public class SkillAction
{
    public uint id;
    // The clip, or "left|right" forms of it.
    public string action_id;
    public List<uint> skillEffects = new List<uint>();
    // The views' part: the camera clip played with the action and the rim's clips for a goal and a miss
    // (none: the usual ones).
    public string camera_animation;
    public string basketAnimGoal;
    public string basketAnimNoGoal;
}

// Kinds of skill as the views tell them apart (a normal dunk moves the camera).
public enum SkillSubType
{
    NORMAL,
}

public class SkillInput
{
    public EDirection moveDir;
}

/// <summary>
/// A skill as the "Skill" table gives it: the command it answers (type), its action kind, its
/// actions, the areas it may be used in and its special parameters.
/// </summary>
public class SkillAttr
{
    public uint id;
    public string name;
    public uint type;
    public uint action_type;
    // One bit per telnorix Area: 1 near, 2 middle, 4 far, 8 special; 0 for anywhere.
    public uint areas;
    public bool basic;
    public List<SkillAction> actions = new List<SkillAction>();
    public Dictionary<int, SkillSideEffect> side_effects = new Dictionary<int, SkillSideEffect>();
    public Dictionary<uint, SkillSpec> specs = new Dictionary<uint, SkillSpec>();
    public Dictionary<string, uint> hedging = new Dictionary<string, uint>();
    public SkillSubType subtype = SkillSubType.NORMAL;
    // The match sound events the skill plays instead of the usual ones, by animation event.
    public Dictionary<PlayerActionEventHandler.AnimEvent, int> sound_evts = new Dictionary<PlayerActionEventHandler.AnimEvent, int>();
}

/// <summary>
/// The skills a player can use: every basic skill of the "Skill" table plus the role's own. Gives the
/// skill that carries out a command in the present situation, and keeps the current and last skill.
/// </summary>
public class SkillSystem
{
    static Dictionary<uint, SkillAttr> s_skills;

    Player m_player;
    List<SkillInstance> m_skills = new List<SkillInstance>();
    SkillInstance m_curSkill;
    SkillInstance m_lastSkill;

    public SkillSystem(Player player)
    {
        m_player = player;
        Dictionary<uint, SkillAttr> all = GetSkillTable();
        foreach (SkillAttr attr in all.Values)
        {
            if (attr.basic || (player.m_attrData != null && player.m_attrData.skills.Contains(attr.id)))
            {
                m_skills.Add(new SkillInstance() { skill = attr, level = 1 });
            }
        }
    }

    public List<SkillInstance> skills
    {
        get { return m_skills; }
    }

    // The role's own skills and the basic ones, by the command they answer (the views load their clips
    // and effects).
    public Dictionary<uint, List<SkillInstance>> m_cachedSkillList
    {
        get { return _ByCommand(false); }
    }

    public Dictionary<uint, List<SkillInstance>> m_basicMatchedSkills
    {
        get { return _ByCommand(true); }
    }

    Dictionary<uint, List<SkillInstance>> _ByCommand(bool basic)
    {
        Dictionary<uint, List<SkillInstance>> byCommand = new Dictionary<uint, List<SkillInstance>>();
        foreach (SkillInstance skill in m_skills)
        {
            if (skill.skill.basic != basic)
            {
                continue;
            }
            if (!byCommand.ContainsKey(skill.skill.type))
            {
                byCommand[skill.skill.type] = new List<SkillInstance>();
            }
            byCommand[skill.skill.type].Add(skill);
        }
        return byCommand;
    }

    public static Dictionary<uint, SkillAttr> GetSkillTable()
    {
        if (s_skills == null)
        {
            s_skills = new Dictionary<uint, SkillAttr>();
            TextAsset text = Resources.Load<TextAsset>("Config/Skill");
            if (text == null)
            {
                Debug.LogError("No skill table.");
            }
            else
            {
                ReadSkills(text.text, s_skills);
            }
        }
        return s_skills;
    }

    // actions "id:clip&id:clip"; specs "param:value" (a trailing % makes it a percentage);
    // side_effects "param:value"; hedging "symbol:value".
    static void ReadSkills(string text, Dictionary<uint, SkillAttr> skills)
    {
        foreach (TabRow row in TabRow.Read("Skill", text))
        {
            SkillAttr attr = new SkillAttr();
            attr.id = row.UInt("id");
            attr.name = row.Str("name");
            attr.type = row.UInt("type");
            attr.action_type = row.UInt("action_type");
            attr.areas = row.UInt("areas");
            attr.basic = row.UInt("basic") == 1;
            foreach (string item in row.Strs("actions"))
            {
                string[] kv = item.Split(':');
                SkillAction action = new SkillAction();
                uint.TryParse(kv[0], out action.id);
                action.action_id = kv.Length > 1 ? kv[1] : kv[0];
                attr.actions.Add(action);
            }
            foreach (string item in row.Strs("specs"))
            {
                string[] kv = item.Split(':');
                SkillSpec spec = new SkillSpec();
                uint.TryParse(kv[0], out spec.paramId);
                spec.paramOp = kv[1].EndsWith("%") ? SkillSpecParamOp.eMulti : SkillSpecParamOp.eAdd;
                spec.value = IM.Number.Parse(kv[1].TrimEnd('%'));
                attr.specs[spec.paramId] = spec;
            }
            foreach (string item in row.Strs("side_effects"))
            {
                string[] kv = item.Split(':');
                attr.side_effects[int.Parse(kv[0])] = new SkillSideEffect() { value = IM.Number.Parse(kv[1]) };
            }
            foreach (string item in row.Strs("hedging"))
            {
                string[] kv = item.Split(':');
                attr.hedging[kv[0]] = uint.Parse(kv[1]);
            }
            skills[attr.id] = attr;
        }
    }

    // The skills of a command, in table order.
    public List<SkillInstance> GetBasicSkillsByCommand(Command cmd)
    {
        return m_skills.FindAll(s => s.skill.type == (uint)cmd);
    }

    public SkillInstance GetValidSkillInMatch(Command cmd)
    {
        return GetValidSkillInMatch(cmd, EDirection.eNone, null);
    }

    /// <summary>
    /// The first skill of the command that may be used now (ball, team role, area, the ball's state);
    /// null when there is none.
    /// </summary>
    public SkillInstance GetValidSkillInMatch(Command cmd, EDirection dir, SkillInput input)
    {
        if (!_IsCommandPossible(cmd))
        {
            return null;
        }
        uint area = 1u << (int)m_player.area;
        bool ballNearRim = _BallNearRim();
        foreach (SkillInstance inst in m_skills)
        {
            if (inst.skill.type != (uint)cmd || (inst.skill.areas != 0 && (inst.skill.areas & area) == 0))
            {
                continue;
            }
            bool putback = inst.skill.action_type == (uint)SkillActionType.ActionType.PutbackDunk;
            if (cmd == Command.Dunk && putback != (!m_player.m_bWithBall && ballNearRim))
            {
                continue;
            }
            inst.curInput.moveDir = dir;
            return inst;
        }
        return null;
    }

    bool _IsCommandPossible(Command cmd)
    {
        GameMatch match = m_player.match;
        UBasketball ball = match.mCurScene.mBall;
        if (ball == null)
        {
            return false;
        }
        bool withBall = m_player.m_bWithBall;
        bool checking = match.m_ruler.m_toCheckBallTeam == m_player.m_team;
        bool loose = ball.m_owner == null && ball.m_picker == null && ball.m_ballState == BallState.eRebound;
        switch (cmd)
        {
            case Command.Shoot:
            case Command.Layup:
                return withBall && !checking;
            case Command.Dunk:
                return (withBall && !checking) || (!withBall && loose && _BallNearRim());
            case Command.Pass:
                return withBall && m_player.m_team.GetMemberCount() > 1;
            case Command.CrossOver:
                return withBall;
            case Command.Steal:
                return !withBall && ball.m_owner != null && ball.m_owner.m_team != m_player.m_team;
            case Command.Block:
                return !withBall;
            case Command.Rebound:
            case Command.ReboundingBall:
            case Command.Jostle:
                return !withBall && loose;
            case Command.Boxout:
                return !withBall && (loose || ball.m_ballState == BallState.eUseBall_Shoot);
            case Command.Defense:
                return !withBall && m_player.m_team.m_role == GameMatch.MatchRole.eDefense;
            case Command.RequireBall:
            case Command.RequireAlleyoop:
                return !withBall && ball.m_owner != null && ball.m_owner.m_team == m_player.m_team;
            case Command.BoxoutTurnRound:
                return !withBall;
        }
        return false;
    }

    bool _BallNearRim()
    {
        UBasketball ball = m_player.match.mCurScene.mBall;
        return ball.m_ballState == BallState.eRebound
            && GameUtils.HorizonalDistance(ball.position, m_player.match.mCurScene.mBasket.m_vShootTarget) < new IM.Number(1, 500)
            && GameUtils.HorizonalDistance(m_player.position, m_player.match.mCurScene.mBasket.m_vShootTarget) < new IM.Number(3);
    }

    public void OnSkillStarted(SkillInstance skill)
    {
        m_lastSkill = m_curSkill;
        m_curSkill = skill;
    }

    // The skill used most recently, and the one before it.
    public SkillInstance GetCurSkill()
    {
        return m_curSkill;
    }

    public SkillInstance GetLastSkill()
    {
        return m_lastSkill;
    }

    // Adds what the current skill gives to the attribute.
    public void HegdingToValue(string symbol, ref uint value)
    {
        uint add;
        if (m_curSkill != null && m_curSkill.skill.hedging.TryGetValue(symbol, out add))
        {
            value += add;
        }
    }

    // An action id may hold several forms of the clip, "a|b".
    public static void ParseActionByConfig(string actionId, ref List<string> actions)
    {
        actions.Clear();
        actions.AddRange(actionId.Split('|'));
    }
}
