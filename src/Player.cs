/*
 * Holds one court player's state in IM numbers: place, facing, ball possession, attributes and
 * talent, with the subsystems that drive him. The constructor sets only identity. Build, run once
 * the match, config and attribute data are set, works out the final attributes and movement
 * speeds, reads role data and creates the subsystems. Init then puts the state machine in eNone
 * and turns movement, actions and pickup off. Each GameUpdate advances catching, state, animation,
 * buffs and pickup in a fixed order and keeps the player on the court. Ball possession passes
 * through GrabBall and DropBall, which tell the registered listeners.
 */
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// One player on the court: where he is, what he does (his state machine), who controls him (input,
/// AI or nobody) and what he is worth (his final attributes and skills).
/// </summary>
public class Player
{
    public enum OperMode
    {
        None,
        Input,
        AI,
    }

    public enum HandWithBall
    {
        eNone,
        eLeft,
        eRight,
    }

    public enum EventType
    {
        DoubleDouble,
        TripleDouble,
        QuadrupleDouble,
        FinalShoot,
        GoodPass,
        GoodPickAndRoll,
        Converse,
    }

    public interface IListener
    {
        void OnStatisticsUpdated(PlayerStatistics.StatType type, PlayerStatistics playerStatistics);
        void OnInsufficientStamina();
        void OnGrabBall(UBasketball ball, bool bCatch);
        void OnDropBall(UBasketball ball);
        void OnPositioned();
        void OnRotated();
        void OnScaled();
        void OnBuffStateChanged(SkillBuff buff);
        void OnEvent(EventType type, Player player);
    }

    // The attribute symbols the match reads; a role without one of them has it at 0.
    static readonly string[] MATCH_ATTRS =
    {
        "speed", "strength", "rebound", "block", "steal", "anti_steal", "cross", "anti_cross", "disturb", "anti_disturb",
        "shoot_near", "shoot_middle", "shoot_far", "layup_near", "layup_middle", "dunk_near", "dunk_middle",
    };
    /// <summary>
    /// Horizontal distances from the basket's shoot target that bound the areas. Under
    /// SPECIAL_RANGE is the special area and under NEAR_RANGE the near one (see area).
    /// </summary>
    static readonly IM.Number SPECIAL_RANGE = IM.Number.one;
    static readonly IM.Number NEAR_RANGE = new IM.Number(3);
    /// <summary>
    /// A loose ball is picked up only when it is no higher than PICKUP_HEIGHT and no farther than
    /// PICKUP_RANGE across the floor (see _UpdatePickup).
    /// </summary>
    static readonly IM.Number PICKUP_RANGE = new IM.Number(0, 800);
    static readonly IM.Number PICKUP_HEIGHT = new IM.Number(1, 800);
    // NPCs have no shape in their table: they are built with the first one.
    const int DEFAULT_SHAPE = 1;

    public uint m_id;
    public int index;
    public string m_name;
    public RoleInfo m_roleInfo;
    public PlayerData accountInfo;
    public GameMatch.Config.TeamMember m_config;
    public uint m_vip;
    public uint AIID;
    public AttrData m_attrData;
    public Dictionary<string, uint> m_finalAttrs;
    public PlayerAttributes m_attributes;
    public List<PlayerMovement> mMovements = new List<PlayerMovement>();
    public PositionType m_position;
    public GenderType m_gender = GenderType.GT_MALE;
    public GameMatch match { get; set; }
    public Team m_team;

    public PlayerStateMachine m_StateMachine;
    public PlayerStatistics mStatistics;
    public SkillSystem m_skillSystem;
    public AnimationManager animMgr;
    public PlayerAnimAttribute m_animAttributes;
    public InputDispatcher m_inputDispatcher;
    public AISystem m_aiMgr;
    public AISystem m_aiAssist;
    public PlayerActionEventHandler eventHandler;
    public CatchHelper m_catchHelper;
    public MoveHelper m_moveHelper;
    public BuffSystem m_buffSystem;
    public AOD m_AOD;
    public Blockable m_blockable;
    public Stamina m_stamina;

    public SkillInstance m_toSkillInstance;
    public Player m_defenseTarget;
    public bool m_defTargetSwitched;
    public Player m_passTarget;
    public bool m_bWithBall;
    public bool m_bToCatch;
    public bool m_bOnGround = true;
    public bool m_bForceShoot;
    public bool m_bMovedWithBall;
    public bool m_enablePickupDetector;
    public bool m_enableMovement;
    public bool m_enableAction;
    public OperMode operMode = OperMode.None;
    // The move direction given by input, in degrees (see InputDispatcher); -1 for none.
    public int m_dir = -1;
    public MoveType m_moveType = MoveType.eMT_Stand;
    public HandWithBall m_eHandWithBall = HandWithBall.eRight;
    public List<uint> gShowList = new List<uint>();
    public List<uint> gSingleShowList = new List<uint>();
    // The two poses of a goal celebration: the role's, the usual ones for NPCs.
    public string[] m_goalPos = new RoleBaseData().goal_pose;
    // The role shape the player's model is built from.
    public int m_shapeID = DEFAULT_SHAPE;
    // The model's size and the offset of its root from the player's place (the views show them).
    public IM.Vector3 scale = IM.Vector3.one;
    public IM.Vector3 rootLocalPos = IM.Vector3.zero;
    public IM.Quaternion rootLocalRotation = IM.Quaternion.AngleAxis(IM.Number.zero, IM.Vector3.up);
    // How fast the player moved in his last update (the views ease toward him at that speed).
    public IM.Number velocity;
    public ShootStrength shootStrength = new ShootStrength();
    /// <summary>
    /// Set at the end of Build, once every part exists.
    /// </summary>
    public bool isBuilt { get; private set; }

    IM.Vector3 _position;
    IM.Vector3 _forward = IM.Vector3.forward;
    IM.Vector3 _moveDirection;
    /// <summary>
    /// Talent parameters by SkillSpecParam id, set in Build from the role's talent. They stay null
    /// when the player has none, and ApplyTalent then returns values unchanged.
    /// </summary>
    Dictionary<uint, SkillSpec> _talentSpecs;
    /// <summary>
    /// Bit flags of TalentCondition values. DisableTalent turns the talent off when a given
    /// condition shares a bit with them.
    /// </summary>
    int _talentDisableCondition;
    bool _talentDisabled;
    bool _collisionIsolated;
    /// <summary>
    /// Each listener is held at most once and is called in the order it was added.
    /// </summary>
    List<IListener> _listeners = new List<IListener>();

    /// <summary>
    /// Only identity, team and the event handler are set here; Build and then Init must run before
    /// GameUpdate, which uses the parts Build creates.
    /// </summary>
    public Player(RoleInfo roleInfo, Team team)
    {
        m_roleInfo = roleInfo;
        m_team = team;
        m_id = roleInfo.id;
        eventHandler = new PlayerActionEventHandler();
    }

    public bool isNPC
    {
        get { return GameUtils.CheckStringInvalid(m_roleInfo.acc_id); }
    }

    public Team rivalTeam
    {
        // Any team other than the home team, including none, gets the home team as its rival.
        get { return m_team == match.m_homeTeam ? match.m_awayTeam : match.m_homeTeam; }
    }

    public IM.Vector3 position
    {
        get { return _position; }
        set { _position = value; }
    }

    public IM.Vector3 forward
    {
        get { return _forward; }
        set
        {
            // The facing stays horizontal: y is dropped first, and a vector that is zero after
            // that is ignored, keeping the old facing.
            value.y = IM.Number.zero;
            if (value != IM.Vector3.zero)
            {
                _forward = value.normalized;
            }
        }
    }

    public IM.Quaternion rotation
    {
        // The angle from world forward to _forward about the up axis. Setting it turns world
        // forward by the quaternion and goes through the forward setter.
        get { return IM.Quaternion.AngleAxis(IM.Vector3.FromToAngle(IM.Vector3.forward, _forward), IM.Vector3.up); }
        set { forward = value * IM.Vector3.forward; }
    }

    public IM.Number turningSpeed
    {
        get { return m_attributes.turningSpeed; }
    }

    public IM.Number m_fightingCapacity
    {
        // Zero until attribute data is given.
        get { return m_attrData != null ? m_attrData.fightingCapacity : IM.Number.zero; }
    }

    public IM.Vector3 moveDirection
    {
        get { return _moveDirection; }
    }

    public IM.Vector3 dirToBasket
    {
        // Unit horizontal direction from the player toward the basket's shoot target.
        get { return GameUtils.HorizonalNormalized(match.mCurScene.mBasket.m_vShootTarget, _position); }
    }

    public Area area
    {
        get
        {
            // Chosen by horizontal distance to the shoot target, nearest area first. Example: 0.5
            // gives eSpecial and 2 gives eNear; 5 gives eMiddle inside the 3-point line, else
            // eFar.
            IM.Number dist = GameUtils.HorizonalDistance(match.mCurScene.mBasket.m_vShootTarget, _position);
            if (dist < SPECIAL_RANGE)
            {
                return Area.eSpecial;
            }
            if (dist < NEAR_RANGE)
            {
                return Area.eNear;
            }
            if (match.mCurScene.mGround.In3PointRange(_position.xz))
            {
                return Area.eMiddle;
            }
            return Area.eFar;
        }
    }

    public bool collisionIsolated
    {
        get { return _collisionIsolated; }
        set { _collisionIsolated = value; }
    }

    // No goal shows are configured for roles, so both lists stay empty and goals use the plain goal
    // state.
    public void InitGoalShowInfo()
    {
        gShowList.Clear();
        gSingleShowList.Clear();
    }

    /// <summary>
    /// Works out the final attributes and creates the parts of the player. Runs once the match, the
    /// config and the attributes are set.
    /// </summary>
    public void Build()
    {
        // Final attributes start as a copy of the role's, so later changes such as EnhanceAttr
        // leave m_attrData untouched.
        m_finalAttrs = new Dictionary<string, uint>();
        if (m_attrData != null)
        {
            foreach (var pair in m_attrData.attrs)
            {
                m_finalAttrs[pair.Key] = pair.Value;
            }
        }
        foreach (string symbol in MATCH_ATTRS)
        {
            if (!m_finalAttrs.ContainsKey(symbol))
            {
                m_finalAttrs[symbol] = 0;
            }
        }
        // The attributes as they stand at build; EnhanceAttr always scales from these.
        _baseAttrs = new Dictionary<string, uint>(m_finalAttrs);
        // With tracing on, every final attribute is recorded under its id from AttrNameConfig.
        if (match.tracer.enabled)
        {
            RoleAttrs traced = new RoleAttrs() { id = m_id };
            AttrNameConfig names = MonoSingleton<ConfigManager>.Instance.GetConfig<AttrNameConfig>();
            foreach (var pair in m_finalAttrs)
            {
                traced.attrs.Add(new KeyValueData() { id = names.GetAttrData(pair.Key).id, value = pair.Value });
            }
            match.tracer.AddRoleAttr(traced);
        }
        // Moving speeds come from the speed attribute alone, and the player starts with one
        // movement at the plain run speed.
        m_attributes = _BuildAttributes(m_finalAttrs["speed"]);
        mMovements.Clear();
        mMovements.Add(new PlayerMovement(m_attributes.initWithOutRunSpeed));

        // Role ids above 10000 are read from the NPC table, which gives only the court position.
        // Other ids come from the base role table, which also sets gender, shape and goal poses.
        // An id missing from its table keeps the defaults.
        if (m_roleInfo.id > 10000)
        {
            var npc = MonoSingleton<ConfigManager>.Instance.GetConfig<NPCDataConfig>().GetConfigData(m_roleInfo.id);
            if (npc != null)
            {
                m_position = (PositionType)npc.position;
            }
        }
        else
        {
            RoleBaseData role = MonoSingleton<ConfigManager>.Instance.GetConfig<BaseDataConfig>().GetConfigData(m_roleInfo.id);
            if (role != null)
            {
                m_position = (PositionType)role.position;
                m_gender = (GenderType)role.gender;
                m_shapeID = role.shape;
                m_goalPos = role.goal_pose;
            }
        }
        // A talent id of 0 means none. A talent missing from TalentConfig also leaves _talentSpecs
        // null.
        if (m_attrData != null && m_attrData.talent != 0)
        {
            TalentConfig talents = MonoSingleton<ConfigManager>.Instance.GetConfig<TalentConfig>();
            TalentItem talent = talents.GetConfigData(m_attrData.talent);
            if (talent != null)
            {
                _talentSpecs = talents.GetTalentSpecialAttr(m_attrData.talent);
                _talentDisableCondition = talent.disableCondition;
            }
        }

        animMgr = new AnimationManager(this);
        m_animAttributes = new PlayerAnimAttribute(animMgr);
        mStatistics = new PlayerStatistics(this);
        m_skillSystem = new SkillSystem(this);
        m_StateMachine = new PlayerStateMachine(match, this);
        m_catchHelper = new CatchHelper(this);
        m_moveHelper = new MoveHelper(this);
        m_buffSystem = new BuffSystem(this);
        m_AOD = new AOD(this);
        m_blockable = new Blockable();
        m_stamina = new Stamina();
        // Only players who are not NPCs get an input dispatcher; every player gets an AI system
        // from the match.
        if (!isNPC)
        {
            m_inputDispatcher = new InputDispatcher(match, this);
        }
        m_aiMgr = match.CreateAISystem(this);
        isBuilt = true;
    }

    // Moving speeds grow with the speed attribute: 4 m/s at 0 up to 6 m/s at 100 without the ball;
    // dribbling and sliding in defense are slower.
    static PlayerAttributes _BuildAttributes(uint speed)
    {
        // Example: speed 50 gives run = 4 + 50/50 = 5. Rushing with the ball equals that run speed
        // and backing down is half of it (2.5). Turning is 4π rad/s and passing 12 for every
        // player.
        PlayerAttributes attrs = new PlayerAttributes();
        IM.Number run = new IM.Number(4) + (IM.Number)speed / new IM.Number(50);
        attrs.initWithOutRunSpeed = run;
        attrs.initWithRunSpeed = run * new IM.Number(0, 850);
        attrs.initWithOutRushSpeed = run * new IM.Number(1, 200);
        attrs.initWithRushSpeed = run;
        attrs.initDefenseSpeed = run * new IM.Number(0, 750);
        attrs.initBackToBackSpeed = run * IM.Number.half;
        attrs.turningSpeed = IM.Math.PI * new IM.Number(4);
        attrs.speedPassBall = new IM.Number(12);
        return attrs;
    }

    // Runs once every player exists and the teams are sorted.
    public void Init()
    {
        // Players start idle, unable to move, act or pick up the ball, until the match turns these
        // on.
        m_StateMachine.SetState(PlayerState.State.eNone, true);
        m_enableMovement = false;
        m_enableAction = false;
        m_enablePickupDetector = false;
    }

    public void GameUpdate(IM.Number deltaTime)
    {
        // The move direction is cleared each step, so it stays zero while movement is off. A
        // non-negative m_dir from input takes precedence over the move helper.
        _moveDirection = IM.Vector3.zero;
        IM.Vector3 from = _position;
        if (m_enableMovement)
        {
            if (m_dir >= 0)
            {
                _moveDirection = InputDispatcher.GetMoveDirection(m_dir);
            }
            else
            {
                _moveDirection = m_moveHelper.GetMoveDirection();
            }
        }
        m_catchHelper.Update(deltaTime);
        m_StateMachine.Update(deltaTime);
        animMgr.Update(deltaTime);
        m_buffSystem.Update(deltaTime);
        _UpdatePickup();
        // After all updates of the step the position is kept on the court.
        _position = match.mCurScene.mGround.ClampToCourt(_position);
        // Velocity is the distance moved this step over its time: 0.3 in 0.05 gives 6. A zero time
        // gives zero instead of dividing.
        velocity = deltaTime > IM.Number.zero ? (_position - from).magnitude / deltaTime : IM.Number.zero;
    }

    void _UpdatePickup()
    {
        // Pickup needs the detector on, no ball in hand, a standing, running or defending state,
        // and a loose or rebounding ball with no owner or picker that is low and near enough.
        if (!m_enablePickupDetector || m_bWithBall)
        {
            return;
        }
        PlayerState.State state = m_StateMachine.m_curState.m_eState;
        if (state != PlayerState.State.eStand && state != PlayerState.State.eRun && state != PlayerState.State.eDefense)
        {
            return;
        }
        UBasketball ball = match.mCurScene.mBall;
        if (ball == null || ball.m_owner != null || ball.m_picker != null)
        {
            return;
        }
        if (ball.m_ballState != BallState.eLoseBall && ball.m_ballState != BallState.eRebound)
        {
            return;
        }
        if (ball.position.y > PICKUP_HEIGHT || GameUtils.HorizonalDistance(ball.position, _position) > PICKUP_RANGE)
        {
            return;
        }
        // Read before GrabBall hands the ball over, so the rebound counts by the state the ball
        // had when it was picked up.
        bool rebound = ball.m_ballState == BallState.eRebound;
        GrabBall(ball);
        if (rebound)
        {
            ++mStatistics.success_rebound_times;
        }
        eventHandler.NotifyOnEvent(PlayerActionEventHandler.AnimEvent.ePickupBall, this, ball);
        m_StateMachine.SetState(PlayerState.State.eHold);
    }

    // Marked: a rival stands in his defense area (AOD), its range grown by 'dist' and its angle round
    // his way to the basket by 'angle' degrees.
    public bool IsDefended(IM.Number angle, IM.Number dist)
    {
        foreach (Player p in rivalTeam)
        {
            // Returns at the first rival that fits, and an empty rival team means not defended.
            // Example: angle 0 and dist 0 need a rival within AOD.VALID_RANGE whose direction lies
            // within 60 degrees of the way to the basket.
            if (GetDistToOther(p) <= AOD.VALID_RANGE + dist && IM.Vector3.Angle(GetDirToOther(p), dirToBasket) <= 60 + angle)
            {
                return true;
            }
        }
        return false;
    }

    public IM.Vector3 GetDirToOther(Player other)
    {
        return GameUtils.HorizonalNormalized(other.position, _position);
    }

    public IM.Number GetDistToOther(Player other)
    {
        return GameUtils.HorizonalDistance(other.position, _position);
    }

    public void FaceTo(IM.Vector3 pos)
    {
        forward = GameUtils.HorizonalNormalized(pos, _position);
    }

    /// <summary>
    /// Turns toward 'dir' at most turningSpeed radians a second and moves by 'velocity'.
    /// </summary>
    public void MoveTowards(IM.Vector3 dir, IM.Number turningSpeed, IM.Number deltaTime, IM.Vector3 velocity)
    {
        // Only the horizontal part of dir counts. A zero dir leaves the facing as it is but still
        // moves the player.
        dir.y = IM.Number.zero;
        if (dir != IM.Vector3.zero)
        {
            dir = dir.normalized;
            IM.Number angle = IM.Vector3.AngleRad(_forward, dir);
            // The turn is capped at turningSpeed*deltaTime radians. With a quarter turn (π/2) to
            // make, 4π rad/s and 0.05 s, the step is 0.2π, so the facing slerps 0.4 of the way. An
            // angle within the step snaps straight to dir.
            IM.Number step = turningSpeed * deltaTime;
            if (angle <= step || angle == IM.Number.zero)
            {
                forward = dir;
            }
            else
            {
                forward = IM.Vector3.Slerp(_forward, dir, step / angle);
            }
        }
        _position += velocity * deltaTime;
    }

    public IM.Number GetAnimKeyFrameTime(PlayerState.State state, string action, string eventName)
    {
        return animMgr.GetKeyFrameTime(action, eventName);
    }

    public void GrabBall(UBasketball ball)
    {
        GrabBall(ball, false);
    }

    public void GrabBall(UBasketball ball, bool bCatch)
    {
        // Grabbing a ball already held changes nothing and tells no one.
        if (ball.m_owner == this)
        {
            return;
        }
        // The previous owner drops the ball first, so his listeners hear of the drop before this
        // player's listeners hear of the grab.
        if (ball.m_owner != null)
        {
            ball.m_owner.DropBall();
        }
        // A new holder starts standing, not yet moved with the ball and not about to catch. With
        // no hand set, he holds the ball in the right.
        m_bWithBall = true;
        m_bMovedWithBall = false;
        m_bToCatch = false;
        m_moveType = MoveType.eMT_Stand;
        if (m_eHandWithBall == HandWithBall.eNone)
        {
            m_eHandWithBall = HandWithBall.eRight;
        }
        ball.SetOwner(this);
        // The tracer logs 1 for a catch and 0 for a grab, with the player's index.
        match.tracer.Log(TraceType.BallOwner, index, bCatch ? 1 : 0);
        // The ruler hears of the new owner at once (a ball to check out is known in the same step).
        if (match.m_ruler != null)
        {
            match.m_ruler.Update(IM.Number.zero);
        }
        for (int i = 0; i < _listeners.Count; ++i)
        {
            _listeners[i].OnGrabBall(ball, bCatch);
        }
    }

    public void DropBall()
    {
        // Dropping without the ball does nothing.
        if (!m_bWithBall)
        {
            return;
        }
        m_bWithBall = false;
        UBasketball ball = match.mCurScene.mBall;
        // Listeners hear of the drop while the ball is still his.
        for (int i = 0; i < _listeners.Count; ++i)
        {
            _listeners[i].OnDropBall(ball);
        }
        // The ball loses its owner only if it is still his.
        if (ball != null && ball.m_owner == this)
        {
            ball.SetOwner(null);
        }
    }

    public SkillSpec GetSkillSpecialAttribute(SkillSpecParam param)
    {
        return GetSkillSpecialAttribute(param, m_toSkillInstance);
    }

    // The skill's special parameter; an absent one adds nothing.
    public static SkillSpec GetSkillSpecialAttribute(SkillSpecParam param, SkillInstance skill)
    {
        // With no skill or no such spec, a new additive spec of zero is made on each call, so
        // callers always get a spec that changes nothing.
        SkillSpec spec = null;
        if (skill != null && skill.skill.specs.TryGetValue((uint)param, out spec))
        {
            return spec;
        }
        return new SkillSpec() { paramId = (uint)param, paramOp = SkillSpecParamOp.eAdd, value = IM.Number.zero };
    }

    public Dictionary<string, uint> GetSkillAttribute(SkillInstance skill)
    {
        return m_finalAttrs;
    }

    public uint ApplyTalent(SkillSpecParam param, uint value)
    {
        SkillSpec spec = _GetTalentSpec(param);
        if (spec == null)
        {
            return value;
        }
        // Multiplicative specs are percentages and additive ones are added whole. A negative
        // result gives 0; otherwise the result is floored. Example: 80 with a multiplicative 25
        // gives 80 * 1.25 = 100, and with an additive -90 it gives 0.
        IM.Number result = spec.paramOp == SkillSpecParamOp.eMulti
            ? (IM.Number)value * (IM.Number.one + spec.value / new IM.Number(100))
            : (IM.Number)value + spec.value;
        return result < IM.Number.zero ? 0u : (uint)result.floor;
    }

    public IM.PrecNumber ApplyTalent(SkillSpecParam param, IM.PrecNumber value)
    {
        SkillSpec spec = _GetTalentSpec(param);
        if (spec == null)
        {
            return value;
        }
        // For this precision an additive spec counts in hundredths: an additive 5 adds 0.05, while
        // a multiplicative 5 multiplies by 1.05.
        if (spec.paramOp == SkillSpecParamOp.eMulti)
        {
            return value * (IM.PrecNumber)(IM.Number.one + spec.value / new IM.Number(100));
        }
        return value + (IM.PrecNumber)(spec.value / new IM.Number(100));
    }

    SkillSpec _GetTalentSpec(SkillSpecParam param)
    {
        SkillSpec spec;
        // Null when the talent was disabled, when the player has none, or when it has no entry for
        // param.
        if (_talentDisabled || _talentSpecs == null || !_talentSpecs.TryGetValue((uint)param, out spec))
        {
            return null;
        }
        return spec;
    }

    // Turns the talent back on for a calculation that depends on it.
    public void EnableTalent(TalentType type)
    {
        _talentDisabled = false;
    }

    // A talent that ends on this condition stops working for the rest of the match.
    public void DisableTalent(TalentCondition condition)
    {
        // Bit test. With a disable condition of 6, a condition whose value is 2 or 4 turns the
        // talent off, and one of value 1 does not.
        if ((_talentDisableCondition & (int)condition) != 0)
        {
            _talentDisabled = true;
        }
    }

    Dictionary<string, uint> _baseAttrs;

    // Raises every attribute by the factor (0.1 = 10%) over its value at build.
    public void EnhanceAttr(IM.Number factor)
    {
        foreach (var pair in _baseAttrs)
        {
            // Each value is scaled from _baseAttrs, not from the current value, so calls do not
            // compound: factor 0.1 on a base of 60 gives 66 every time. Build must run first,
            // because it sets _baseAttrs.
            m_finalAttrs[pair.Key] = (uint)((IM.Number)pair.Value * (IM.Number.one + factor)).floor;
        }
    }

    // Listeners are told in the order they listened; priority is the views' (they listen last).
    public void AddListener(IListener listener, int priority = 0)
    {
        // A listener already added is not added twice.
        if (!_listeners.Contains(listener))
        {
            _listeners.Add(listener);
        }
    }

    public void RemoveListener(IListener listener)
    {
        _listeners.Remove(listener);
    }

    public void NotifyOnStatisticsUpdated(PlayerStatistics.StatType type)
    {
        for (int i = 0; i < _listeners.Count; ++i)
        {
            _listeners[i].OnStatisticsUpdated(type, mStatistics);
        }
    }

    public override string ToString()
    {
        // Example: a player with no team and id 12 prints as his name followed by "(None 12)".
        return string.Format("{0}({1} {2})", m_name, m_team != null ? m_team.m_side : Team.Side.None, m_id);
    }
}
