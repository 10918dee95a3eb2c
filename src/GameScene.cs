using System;
using System.Collections.Generic;
using UnityEngine;
using telnorix.proto.msg;

/// <summary>
/// The court of a match: the ground with its lines, the basket and the balls in play.
/// </summary>
public class GameScene
{
    public interface IListener
    {
        void OnBallCreated(UBasketball ball);
        void OnBallDestroyed(UBasketball ball);
    }

    public GameMatch match { get; private set; }
    public Ground mGround { get; private set; }
    public UBasket mBasket { get; private set; }
    public List<UBasketball> balls = new List<UBasketball>();
    public List<UBasketball> removeBalls = new List<UBasketball>();
    List<IListener> m_listeners = new List<IListener>();
    List<uint> m_listenerOrders = new List<uint>();

    public GameScene(GameMatch match)
    {
        this.match = match;
        mGround = new Ground();
        mBasket = new UBasket(mGround.mBasketCenter);
    }

    // The first ball of the match; null before one is created.
    public UBasketball mBall
    {
        get { return balls.Count > 0 ? balls[0] : null; }
    }

    // The ball events a match type's view hears, after the scene's own views made the ball's.
    public enum EventID
    {
        BALL = 1,
    }

    public void AddListener(IListener listener)
    {
        AddListener(listener, 0);
    }

    // Listeners of a lower order hear first, those of one order as they were added.
    public void AddListener(IListener listener, uint order)
    {
        if (m_listeners.Contains(listener))
        {
            return;
        }
        int i = 0;
        while (i < m_listeners.Count && m_listenerOrders[i] <= order)
        {
            ++i;
        }
        m_listeners.Insert(i, listener);
        m_listenerOrders.Insert(i, order);
    }

    public void RemoveListener(IListener listener)
    {
        int i = m_listeners.IndexOf(listener);
        if (i < 0)
        {
            return;
        }
        m_listeners.RemoveAt(i);
        m_listenerOrders.RemoveAt(i);
    }

    // A new ball, placed at the center of the court (held high when 'inAir'), special or not before
    // its listeners hear of it. It takes the lowest id no ball in play has (the views keep one slot
    // per id, up to the match's ball count).
    public UBasketball CreateBall(bool inAir, bool special = false)
    {
        uint id = 0;
        while (balls.Exists(b => b.m_id == id && !removeBalls.Contains(b)))
        {
            ++id;
        }
        UBasketball ball = new UBasketball(this, id);
        ball.m_special = special;
        ball.SetInitPos(inAir ? mGround.mCenter + IM.Vector3.up * 3 : mGround.mCenter);
        balls.Add(ball);
        for (int i = 0; i < m_listeners.Count; ++i)
        {
            m_listeners[i].OnBallCreated(ball);
        }
        return ball;
    }

    public void DestroyBall(UBasketball ball)
    {
        removeBalls.Add(ball);
        for (int i = 0; i < m_listeners.Count; ++i)
        {
            m_listeners[i].OnBallDestroyed(ball);
        }
    }
}

/// <summary>
/// The half court: 15 wide and 14 long, baseline at z 14, the basket 1.575 in front of it, a
/// three-point arc of 6.75 round the basket that runs straight to the baseline 6.6 either side.
/// </summary>
public class Ground
{
    public static readonly IM.Number RIM_HEIGHT = new IM.Number(3, 50);
    public static readonly IM.Number BASKET_Z = new IM.Number(12, 425);
    public static readonly IM.Number ARC_RADIUS = new IM.Number(6, 750);
    public static readonly IM.Number CORNER_X = new IM.Number(6, 600);
    static readonly IM.Number HALF_WIDTH = new IM.Number(7, 500);
    static readonly IM.Number LENGTH = new IM.Number(14);

    public IM.Vector3 mBasketCenter = new IM.Vector3(0, RIM_HEIGHT, BASKET_Z);
    public IM.Vector3 mCenter = new IM.Vector3(0, 0, new IM.Number(7));
    // Angle from the court's length (seen from the basket) to where the arc meets the corner lines, in
    // degrees.
    public IM.Number m3PointMaxAngle;
    IM.Number m_cornerZ;

    public Ground()
    {
        IM.Number dz = IM.Math.Sqrt(ARC_RADIUS * ARC_RADIUS - CORNER_X * CORNER_X);
        m_cornerZ = BASKET_Z - dz;
        m3PointMaxAngle = IM.Math.Atan2(CORNER_X, dz) * 180 / IM.Math.PI;
    }

    // Inside the three-point line (a two-point spot).
    public bool In3PointRange(IM.Vector2 pos)
    {
        if (pos.y >= m_cornerZ)
        {
            return IM.Math.Abs(pos.x) < CORNER_X;
        }
        IM.Number dx = pos.x;
        IM.Number dz = pos.y - BASKET_Z;
        return dx * dx + dz * dz < ARC_RADIUS * ARC_RADIUS;
    }

    // Inside the three-point line by more than margin.
    public bool In3PointRange(IM.Vector2 pos, IM.Number margin)
    {
        if (pos.y >= m_cornerZ)
        {
            return IM.Math.Abs(pos.x) < CORNER_X - margin;
        }
        IM.Number dx = pos.x;
        IM.Number dz = pos.y - BASKET_Z;
        IM.Number radius = ARC_RADIUS - margin;
        return dx * dx + dz * dz < radius * radius;
    }

    public void BoundInZone(ref IM.Vector3 pos)
    {
        pos = ClampToCourt(pos);
    }

    // The court's outline as debug lines.
    public void OnDebugDraw()
    {
        Vector3 a = new Vector3(-(float)HALF_WIDTH, 0, 0), b = new Vector3((float)HALF_WIDTH, 0, 0);
        Vector3 c = new Vector3((float)HALF_WIDTH, 0, (float)LENGTH), d = new Vector3(-(float)HALF_WIDTH, 0, (float)LENGTH);
        Debug.DrawLine(a, b, Color.white);
        Debug.DrawLine(b, c, Color.white);
        Debug.DrawLine(c, d, Color.white);
        Debug.DrawLine(d, a, Color.white);
    }

    public IM.Vector3 ClampToCourt(IM.Vector3 pos)
    {
        pos.x = IM.Math.Clamp(pos.x, -HALF_WIDTH, HALF_WIDTH);
        pos.z = IM.Math.Clamp(pos.z, IM.Number.zero, LENGTH);
        if (pos.y < IM.Number.zero)
        {
            pos.y = IM.Number.zero;
        }
        return pos;
    }
}

public enum BallState
{
    eNone,
    eIdle,
    eUseBall,
    eUseBall_Pass,
    eUseBall_Alleyoop,
    eUseBall_Shoot,
    eOnBasket,
    eRebound,
    eLoseBall,
}

public enum BasketState
{
    eNone,
    eGoal,
    eShootNoGoal,
    eDunkNoGoal,
}

/// <summary>
/// The basket: it hears from the ball when a shot or dunk reaches it and tells whether it went in.
/// </summary>
public class UBasket
{
    public interface IListener
    {
        void OnGoal(UBasket basket, UBasketball ball);
        void OnNoGoal(UBasket basket, UBasketball ball);
        void OnRimCollision(UBasket basket, UBasketball ball);
    }

    public class Rim
    {
        public IM.Vector3 center;
        public IM.Number radius = new IM.Number(0, 225);
    }

    public IM.Vector3 m_vShootTarget;
    public Rim m_rim = new Rim();
    public BasketState m_state = BasketState.eNone;
    public Action<UBasket, UBasketball> onGoal;
    public Action<UBasket, UBasketball> onNoGoal;
    public Action<UBasket, UBasketball> onRimCollision;
    List<IListener> m_listeners = new List<IListener>();
    // The ball of the last goal or miss, until its state is over.
    UBasketball m_ball;

    public UBasket(IM.Vector3 rimCenter)
    {
        m_rim.center = rimCenter;
        m_vShootTarget = rimCenter;
    }

    public BasketState state
    {
        get { return m_state; }
    }

    public void AddListener(IListener listener)
    {
        if (!m_listeners.Contains(listener))
        {
            m_listeners.Add(listener);
        }
    }

    public void RemoveListener(IListener listener)
    {
        m_listeners.Remove(listener);
    }

    // A goal or miss is the basket's state until its ball is taken, comes down to the floor or leaves the court.
    public void GameUpdate(IM.Number deltaTime)
    {
        if (m_ball != null && (m_ball.m_owner != null || m_ball.position.y <= m_ball.m_ballRadius || !m_ball.scene.balls.Contains(m_ball)))
        {
            m_state = BasketState.eNone;
            m_ball = null;
        }
    }

    public void OnGoal(UBasketball ball)
    {
        m_state = BasketState.eGoal;
        m_ball = ball;
        if (onGoal != null)
        {
            onGoal(this, ball);
        }
        for (int i = 0; i < m_listeners.Count; ++i)
        {
            m_listeners[i].OnGoal(this, ball);
        }
    }

    public void OnNoGoal(UBasketball ball, bool dunk)
    {
        m_state = dunk ? BasketState.eDunkNoGoal : BasketState.eShootNoGoal;
        m_ball = ball;
        if (onNoGoal != null)
        {
            onNoGoal(this, ball);
        }
        for (int i = 0; i < m_listeners.Count; ++i)
        {
            m_listeners[i].OnNoGoal(this, ball);
        }
    }

    public void OnRimCollision(UBasketball ball)
    {
        if (onRimCollision != null)
        {
            onRimCollision(this, ball);
        }
        for (int i = 0; i < m_listeners.Count; ++i)
        {
            m_listeners[i].OnRimCollision(this, ball);
        }
    }
}

/// <summary>
/// The ball: held by an owner, flying as a pass or along a shot solution, on the basket in a dunk,
/// or free (a rebound off the rim, a loose ball bouncing on the floor) under gravity.
/// </summary>
public class UBasketball
{
    public interface IListener
    {
        void OnOwnerChanged(Player prevOwner, Player curOwner, bool bCatchBall);
        void OnShootSolutionAssigned();
        void OnPositioned();
        void OnTipoff();
        void OnShoot();
        void OnDunk();
        void OnRebound();
        void OnReboundingBall();
        void OnHitGround(int bounceCount);
        void OnRimCollision(IM.Vector3 vecDelta);
        void OnBackboardCollision(IM.Vector3 vecDelta);
        void OnRimCircle(IM.Vector3 vecDelta, ShootSolution.CurveType circleType);
        void OnBlock(Player blocker);
        void OnPass();
        void OnCatch();
        void OnMissCatch();
        void OnInterception();
        void OnGrab();
        void OnDrop();
        void OnLoseBall();
        void OnLoseBallStop();
        void OnReset();
    }

    public enum PassType
    {
        eNormal,
        eAlleyoop,
        High,
        Ground,
    }

    // Listeners of the ball's look hear it after those of the match logic.
    public enum ListenerPriority
    {
        eLogic,
        eVisual,
    }

    // Replays a free flight (floor ignored) for the ball's view.
    public class LoseBallSimulator
    {
        public struct Result
        {
            public IM.Vector3 vecPos;
        }

        // Where a ball thrown from pos at vel is at time t1 (t0, the time of the last call, is not needed).
        public Result DoSimulate(IM.Vector3 pos, IM.Vector3 vel, IM.Number t0, IM.Number t1)
        {
            Result r;
            r.vecPos = pos + vel * t1 + GRAVITY * (IM.Number.half * t1 * t1);
            return r;
        }
    }

    public static readonly IM.Number BALL_RADIUS = new IM.Number(0, 120);
    static readonly IM.Number HAND_HEIGHT = IM.Number.one;
    static readonly IM.Number HAND_FORWARD = new IM.Number(0, 400);
    static readonly IM.Number BOUNCE = new IM.Number(0, 600);
    static readonly IM.Number ROLL = new IM.Number(0, 800);
    static readonly IM.Number STOP_SPEED = new IM.Number(0, 500);
    static readonly IM.Number PASS_ARC = new IM.Number(0, 400);

    public uint m_id;
    public GameScene scene { get; private set; }
    public Player m_owner { get; private set; }
    public Player m_picker;
    public Player m_actor;
    public Player m_catcher;
    public Player m_interceptor;
    public IM.Vector3 m_interceptedPos;
    public Player m_passer;
    // A ball of special worth (some match modes have them).
    public bool m_special;
    public LoseBallSimulator m_loseBallSimulator = new LoseBallSimulator();
    // The free flight after the shot's solution, once CompleteLastCurve made it.
    public ShootSolution.SShootCurve m_shootParaCurve;
    public BallState m_ballState = BallState.eNone;
    public ShootSolution m_shootSolution;
    public SkillInstance m_castedSkill;
    public Area m_shootArea;
    public int m_pt;
    public bool m_bGoal;
    public bool m_isDunk;
    public PassType passType;
    public IM.Number m_passSpeed;
    public IM.Number m_ballRadius = BALL_RADIUS;
    // Time into the present flight (shot or free flight from initPos at initVel).
    public IM.Number m_fTime;
    public IM.Vector3 initPos;
    public IM.Vector3 initVel;
    public IM.Vector3 curVel;
    public IM.Vector3 m_passTargetPos;
    public Action<UBasketball> onShoot;
    public Action<UBasketball> onRebound;
    public Action<UBasketball> onHitGround;
    public Action<UBasketball> onGrab;

    IM.Vector3 _position;
    IM.Vector3 _shotOffset;
    IM.Number _passTime;
    int _curveIndex;
    int _bounceCount;
    bool _shotEnded;
    List<IListener> m_listeners = new List<IListener>();

    public UBasketball(GameScene scene, uint id)
    {
        this.scene = scene;
        m_id = id;
    }

    public GameMatch match
    {
        get { return scene.match; }
    }

    public IM.Vector3 position
    {
        get { return _position; }
        set { _position = value; }
    }

    // Time left before a pass reaches its catcher.
    public IM.Number remainingFlightTime
    {
        get { return _passTime - m_fTime; }
    }

    public void AddListener(IListener listener)
    {
        if (!m_listeners.Contains(listener))
        {
            m_listeners.Add(listener);
        }
    }

    public void RemoveListener(IListener listener)
    {
        m_listeners.Remove(listener);
    }

    // Listeners are told in the order they listened; views listen after the match's logic.
    public void AddListener(IListener listener, ListenerPriority priority)
    {
        AddListener(listener);
    }

    // The pass's rise at its start and the pull down on it.
    public IM.Number verticalVel
    {
        get { return _passTime > IM.Number.zero ? (m_passTargetPos.y - initPos.y + PASS_ARC * 4) / _passTime : IM.Number.zero; }
    }

    public IM.Number gravity
    {
        get { return GRAVITY.y; }
    }

    // Where the free-flying ball will come down to the floor (where a rebound lands).
    public IM.Vector3 m_reboundPlacement
    {
        get
        {
            IM.Number g = GRAVITY.y;
            IM.Number h = initPos.y - m_ballRadius;
            IM.Number disc = initVel.y * initVel.y - 2 * g * h;
            IM.Number t = g < IM.Number.zero && disc > IM.Number.zero ? (-initVel.y - IM.Math.Sqrt(disc)) / g : IM.Number.zero;
            IM.Vector3 pos = initPos + initVel * t;
            pos.y = IM.Number.zero;
            return pos;
        }
    }

    // The shot's flight after its solution: from its end, at its end speed, under gravity, until it
    // comes down to the rim's height.
    public ShootSolution.SShootCurve CompleteLastCurve()
    {
        ShootSolution.SShootCurve curve = ShootSolution.SShootCurve.m_default;
        ShootSolution s = m_shootSolution;
        if (s == null)
        {
            return curve;
        }
        IM.Number g = GRAVITY.y * IM.Number.half;
        curve.fX_b = s.m_vFinVel.x; curve.fX_c = s.m_vFinPos.x;
        curve.fY_a = g; curve.fY_b = s.m_vFinVel.y; curve.fY_c = s.m_vFinPos.y;
        curve.fZ_b = s.m_vFinVel.z; curve.fZ_c = s.m_vFinPos.z;
        curve.fTime = g < IM.Number.zero ? -s.m_vFinVel.y / g : IM.Number.zero;
        if (curve.fTime < IM.Number.zero)
        {
            curve.fTime = IM.Number.zero;
        }
        curve.fEndPos = curve.GetPosition(curve.fTime);
        m_shootParaCurve = curve;
        return curve;
    }

    void _Notify(Action<IListener> call)
    {
        for (int i = 0; i < m_listeners.Count; ++i)
        {
            call(m_listeners[i]);
        }
    }

    // Back to no one's ball, lying still.
    public void Reset()
    {
        m_owner = null;
        m_picker = null;
        m_actor = null;
        m_catcher = null;
        m_interceptor = null;
        m_shootSolution = null;
        m_castedSkill = null;
        m_bGoal = false;
        m_isDunk = false;
        m_ballState = BallState.eNone;
        curVel = IM.Vector3.zero;
        m_fTime = IM.Number.zero;
        _Notify(l => l.OnReset());
    }

    public void SetInitPos(IM.Vector3 pos)
    {
        _position = pos;
        initPos = pos;
        initVel = IM.Vector3.zero;
        curVel = IM.Vector3.zero;
        m_fTime = IM.Number.zero;
        _Notify(l => l.OnPositioned());
    }

    // Players take and give up the ball through Player.GrabBall and Player.DropBall.
    public void SetOwner(Player owner)
    {
        Player prev = m_owner;
        m_owner = owner;
        if (owner != null)
        {
            bool bCatch = m_ballState == BallState.eUseBall_Pass || m_ballState == BallState.eUseBall_Alleyoop;
            m_ballState = BallState.eUseBall;
            m_picker = null;
            m_catcher = null;
            m_interceptor = null;
            m_shootSolution = null;
            m_bGoal = false;
            curVel = IM.Vector3.zero;
            _FollowOwner();
            if (onGrab != null)
            {
                onGrab(this);
            }
            _Notify(l => l.OnGrab());
            _Notify(l => l.OnOwnerChanged(prev, owner, bCatch));
        }
        else
        {
            // Let go: it falls from the hand unless a pass or shot takes it over at once.
            _StartFreeFlight(_position, IM.Vector3.zero, BallState.eLoseBall);
            _Notify(l => l.OnDrop());
            _Notify(l => l.OnOwnerChanged(prev, null, false));
        }
    }

    void _FollowOwner()
    {
        _position = m_owner.position + IM.Vector3.up * HAND_HEIGHT + m_owner.forward * HAND_FORWARD;
    }

    // Tossed up from where it is, free for the jumpers.
    public void OnTipoff(IM.Vector3 vel)
    {
        _StartFreeFlight(_position, vel, BallState.eRebound);
        _Notify(l => l.OnTipoff());
    }

    /// <summary>
    /// A pass: the ball flies in a low arc to where the catcher stands, at the passer's pass speed.
    /// </summary>
    public void OnPass(Player passer, Player catcher, SkillInstance skill)
    {
        m_actor = passer;
        m_passer = passer;
        m_catcher = catcher;
        m_castedSkill = skill;
        passType = PassType.eNormal;
        m_ballState = BallState.eUseBall_Pass;
        m_passSpeed = passer.m_attributes.speedPassBall;
        initPos = _position;
        m_passTargetPos = catcher.position + IM.Vector3.up * HAND_HEIGHT;
        IM.Number dist = (m_passTargetPos - initPos).magnitude;
        _passTime = dist / m_passSpeed;
        if (_passTime < new IM.Number(0, 200))
        {
            _passTime = new IM.Number(0, 200);
        }
        m_fTime = IM.Number.zero;
        _Notify(l => l.OnPass());
    }

    /// <summary>
    /// A shot along its solution. The solution's arc is joined to the hand: the gap between them
    /// closes over the first half of the arc.
    /// </summary>
    public void OnShoot(Player shooter, ShootSolution solution, Area area, SkillInstance skill)
    {
        m_actor = shooter;
        m_castedSkill = skill;
        m_shootSolution = solution;
        m_shootArea = area;
        m_pt = area == Area.eFar ? GlobalConst.PT_3 : GlobalConst.PT_2;
        m_ballState = BallState.eUseBall_Shoot;
        m_bGoal = false;
        m_isDunk = false;
        m_picker = null;
        m_fTime = IM.Number.zero;
        _curveIndex = 0;
        _shotEnded = false;
        IM.Vector3 start;
        solution.GetPosition(IM.Number.zero, out start);
        _shotOffset = _position - start;
        _Notify(l => l.OnShootSolutionAssigned());
        if (onShoot != null)
        {
            onShoot(this);
        }
        _Notify(l => l.OnShoot());
    }

    public void OnBeginDunk(Player player)
    {
        m_actor = player;
        m_isDunk = true;
        m_shootArea = player.area;
        m_pt = GlobalConst.PT_2;
    }

    /// <summary>
    /// The ball is put on the rim at 'pos': it drops through (a goal) or is thrown off with 'vel'.
    /// </summary>
    public void OnDunk(bool success, IM.Vector3 vel, IM.Vector3 pos, Player player)
    {
        m_actor = player;
        _position = pos;
        _Notify(l => l.OnDunk());
        if (success)
        {
            _StartFreeFlight(pos, vel, BallState.eLoseBall);
            m_bGoal = true;
            scene.mBasket.OnGoal(this);
        }
        else
        {
            scene.mBasket.OnRimCollision(this);
            _Rebound(pos, vel);
            scene.mBasket.OnNoGoal(this, true);
        }
    }

    // A tapped ball from a fight for the rebound.
    public void ReboundingBall(IM.Vector3 pos, IM.Vector3 vel)
    {
        m_picker = null;
        _Rebound(pos, vel);
        _Notify(l => l.OnReboundingBall());
    }

    // A blocked ball is knocked away from the basket.
    public void OnBlock(Player blocker)
    {
        IM.Vector3 away = GameUtils.HorizonalNormalized(_position, scene.mBasket.m_vShootTarget);
        if (away == IM.Vector3.zero)
        {
            away = IM.Vector3.forward;
        }
        m_shootSolution = null;
        _StartFreeFlight(_position, away * new IM.Number(3) + IM.Vector3.up * 2, BallState.eLoseBall);
        _Notify(l => l.OnBlock(blocker));
    }

    // A catch that fails leaves the ball loose at the catcher's feet.
    public void OnMissCatch(Player passer, Player catcher)
    {
        m_catcher = null;
        _StartFreeFlight(_position, IM.Vector3.zero, BallState.eLoseBall);
        _Notify(l => l.OnMissCatch());
    }

    void _Rebound(IM.Vector3 pos, IM.Vector3 vel)
    {
        _StartFreeFlight(pos, vel, BallState.eRebound);
        if (onRebound != null)
        {
            onRebound(this);
        }
        _Notify(l => l.OnRebound());
    }

    void _StartFreeFlight(IM.Vector3 pos, IM.Vector3 vel, BallState state)
    {
        m_ballState = state;
        initPos = pos;
        initVel = vel;
        curVel = vel;
        _position = pos;
        m_fTime = IM.Number.zero;
        _bounceCount = 0;
    }

    public static IM.Vector3 GRAVITY
    {
        get { return Singleton<ShootSimulation>.Instance.gFixed * IM.Vector3.gravity; }
    }

    // Where the free-flying ball will be at 'time' into its flight (floor ignored).
    public void GetPositionInAir(IM.Number time, out IM.Vector3 pos)
    {
        if (m_ballState == BallState.eUseBall_Shoot && m_shootSolution != null)
        {
            if (m_shootSolution.GetPosition(time, out pos))
            {
                return;
            }
            time -= m_shootSolution.m_fTime;
            pos = m_shootSolution.m_vFinPos + m_shootSolution.m_vFinVel * time + GRAVITY * (IM.Number.half * time * time);
            return;
        }
        pos = initPos + initVel * time + GRAVITY * (IM.Number.half * time * time);
    }

    public void GameUpdate(IM.Number deltaTime)
    {
        switch (m_ballState)
        {
            case BallState.eUseBall:
                if (m_owner != null)
                {
                    _FollowOwner();
                }
                break;
            case BallState.eUseBall_Pass:
            case BallState.eUseBall_Alleyoop:
                _UpdatePass(deltaTime);
                break;
            case BallState.eUseBall_Shoot:
                _UpdateShoot(deltaTime);
                break;
            case BallState.eRebound:
            case BallState.eLoseBall:
                _UpdateFree(deltaTime);
                break;
        }
    }

    void _UpdatePass(IM.Number deltaTime)
    {
        m_fTime += deltaTime;
        if (m_catcher != null && m_catcher.m_StateMachine.m_curState.m_eState != PlayerState.State.eCatch)
        {
            m_passTargetPos = m_catcher.position + IM.Vector3.up * HAND_HEIGHT;
        }
        IM.Number k = _passTime > IM.Number.zero ? m_fTime / _passTime : IM.Number.one;
        if (k > IM.Number.one)
        {
            k = IM.Number.one;
        }
        IM.Vector3 pos = initPos + (m_passTargetPos - initPos) * k;
        pos.y += PASS_ARC * 4 * k * (IM.Number.one - k);
        _position = pos;
        // Nobody took it: it goes on loose past the target.
        if (m_fTime > _passTime + IM.Number.half)
        {
            IM.Vector3 vel = (m_passTargetPos - initPos) / _passTime;
            m_catcher = null;
            _StartFreeFlight(_position, vel * IM.Number.half, BallState.eLoseBall);
            _Notify(l => l.OnLoseBall());
        }
    }

    void _UpdateShoot(IM.Number deltaTime)
    {
        ShootSolution solution = m_shootSolution;
        m_fTime += deltaTime;
        IM.Vector3 pos;
        bool inFlight = solution.GetPosition(m_fTime, out pos);
        IM.Number closeTime = solution.m_ShootCurveList.Count > 0 ? solution.m_ShootCurveList[0].GetfTime() * IM.Number.half : IM.Number.zero;
        if (m_fTime < closeTime)
        {
            pos += _shotOffset * (IM.Number.one - m_fTime / closeTime);
        }
        _position = pos;

        int index = inFlight ? _CurveIndex(solution, m_fTime) : solution.m_ShootCurveList.Count;
        while (_curveIndex < index)
        {
            // The ball leaves a curve where it meets the rim (a clean make only drops through).
            ++_curveIndex;
            if (_curveIndex == 1 && solution.m_ShootCurveList.Count == 1 && solution.m_bSuccess)
            {
                break;
            }
            IM.Vector3 at = _position - scene.mBasket.m_rim.center;
            scene.mBasket.OnRimCollision(this);
            _Notify(l => l.OnRimCollision(at));
            if (_curveIndex < solution.m_ShootCurveList.Count && solution.m_ShootCurveList[_curveIndex] is ShootSolution.CircleCurve)
            {
                ShootSolution.CircleCurve circle = (ShootSolution.CircleCurve)solution.m_ShootCurveList[_curveIndex];
                ShootSolution.CurveType type = circle.isCircleIn || circle.isInCircle ? ShootSolution.CurveType.CentrifugalCircle1 : ShootSolution.CurveType.Circle;
                _Notify(l => l.OnRimCircle(at, type));
            }
        }
        if (inFlight || _shotEnded)
        {
            return;
        }
        _shotEnded = true;
        if (solution.m_bSuccess)
        {
            _StartFreeFlight(solution.m_vFinPos, solution.m_vFinVel, BallState.eLoseBall);
            m_bGoal = true;
            scene.mBasket.OnGoal(this);
        }
        else
        {
            _Rebound(solution.m_vFinPos, solution.m_vFinVel);
            scene.mBasket.OnNoGoal(this, false);
        }
    }

    static int _CurveIndex(ShootSolution solution, IM.Number time)
    {
        for (int i = 0; i < solution.m_ShootCurveList.Count; ++i)
        {
            IM.Number t = solution.m_ShootCurveList[i].GetfTime();
            if (time <= t)
            {
                return i;
            }
            time -= t;
        }
        return solution.m_ShootCurveList.Count;
    }

    void _UpdateFree(IM.Number deltaTime)
    {
        if (curVel == IM.Vector3.zero && _position.y <= m_ballRadius)
        {
            return;
        }
        m_fTime += deltaTime;
        IM.Vector3 pos;
        GetPositionInAir(m_fTime, out pos);
        curVel = initVel + GRAVITY * m_fTime;
        // The ball stays on the court: it comes back off the stands.
        IM.Vector3 inside = scene.mGround.ClampToCourt(pos);
        if (inside.x != pos.x || inside.z != pos.z)
        {
            IM.Vector3 back = curVel;
            if (inside.x != pos.x)
            {
                back.x = -back.x * BOUNCE;
            }
            if (inside.z != pos.z)
            {
                back.z = -back.z * BOUNCE;
            }
            inside.y = pos.y;
            _StartFreeFlight(inside, back, m_ballState);
            return;
        }
        if (pos.y > m_ballRadius)
        {
            _position = pos;
            return;
        }
        // Bounce: a lower and slower hop each time, until it rolls to a stop.
        pos.y = m_ballRadius;
        IM.Vector3 vel = curVel;
        vel.y = -vel.y * BOUNCE;
        vel.x *= ROLL;
        vel.z *= ROLL;
        ++_bounceCount;
        int bounces = _bounceCount;
        BallState state = BallState.eLoseBall;
        bool wasRebound = m_ballState == BallState.eRebound;
        if (vel.magnitude < STOP_SPEED)
        {
            vel = IM.Vector3.zero;
        }
        m_ballState = state;
        initPos = pos;
        initVel = vel;
        curVel = vel;
        _position = pos;
        m_fTime = IM.Number.zero;
        m_picker = null;
        if (onHitGround != null)
        {
            onHitGround(this);
        }
        _Notify(l => l.OnHitGround(bounces));
        if (wasRebound)
        {
            _Notify(l => l.OnLoseBall());
        }
        if (vel == IM.Vector3.zero)
        {
            _Notify(l => l.OnLoseBallStop());
        }
    }
}
