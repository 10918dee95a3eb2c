/*
 * Runs a player's boxout each frame while the ball has no owner and the move type stays boxout. It
 * picks a directional clip from the angle between facing and movement, turns the player smoothly
 * toward the basket, and checks the nearest player on the defense target's team. Within the
 * collision threshold, that contact can hand off to the turn-round skill or knock down a standing
 * or running opponent. When both players box out back to back, a strength-based rate decides who
 * is knocked. OnEnter sets the turning and move speeds that Update depends on.
 */
using UnityEngine;
using telnorix.proto.config;
using telnorix.proto.msg;



public class PlayerState_Boxout : PlayerState_Skill
{

    /// <summary>
    /// Distance to the nearest opponent above which Update skips all contact handling.
    /// </summary>
    private static readonly IM.Number m_collideThreshold = new IM.Number(0, 800); // 选手碰撞

    private static readonly IM.Number COS30 = IM.Math.Cos(IM.Math.PI / 6);
    /// <summary>
    /// Compared against dot products of unit directions, so a dot above COS45 means the two
    /// directions lie within 45 degrees of each other.
    /// </summary>
    private static readonly IM.Number COS45 = IM.Math.Cos(IM.Math.PI / 4);
    /// <summary>
    /// Lower cosine bound that _CalcDir uses to classify a target as behind the player.
    /// </summary>
    private static readonly IM.Number COS135 = IM.Math.Cos(IM.Math.PI * new IM.Number(0, 750));

    /// <summary>
    /// Each helper turns two strength values into a rate, and the code compares that rate with
    /// m_match.m_random.value.
    /// </summary>
    private static HedgingHelper boxoutHedging = new HedgingHelper("Boxout", string.Empty);
    private static HedgingHelper boxoutFallHedging = new HedgingHelper("BoxoutFalldown", string.Empty);

    /// <summary>
    /// Speed captured on enter from the first movement entry; Update scales moveDirection by it.
    /// </summary>
    private IM.Number m_fMoveSpeed;

    public PlayerState_Boxout(PlayerStateMachine owner, GameMatch match)
        : base(owner, match)
    {
        m_eState = State.eBoxout;

        // The keys must match the values _GetBoxoutAction returns, because OnEnter and Update
        // index this map with its result.
        m_mapAnimType.Add(AnimType.N_TYPE_0, "boxoutStand");
        m_mapAnimType.Add(AnimType.N_TYPE_1, "boxoutL");
        m_mapAnimType.Add(AnimType.N_TYPE_2, "boxoutR");
        m_mapAnimType.Add(AnimType.N_TYPE_3, "boxoutB");
        m_mapAnimType.Add(AnimType.N_TYPE_4, "boxoutF");

        // While boxing out, only shooting or the turn-round skill may interrupt this state through
        // commands.
        m_validStateTransactions.Add(Command.Shoot);
        m_validStateTransactions.Add(Command.BoxoutTurnRound);

        m_animType = AnimType.N_TYPE_0;
    }

    public override void OnEnter(PlayerState lastState)
    {
        base.OnEnter(lastState);
        m_animType = _GetBoxoutAction();
        m_curAction = m_mapAnimType[m_animType];
        m_player.animMgr.CrossFade(m_curAction, false);

        IM.Number frameRate = m_player.animMgr.GetFrameRate(m_curAction);
        IM.Vector3 dirToBasket = m_player.dirToBasket;

        // The key frame's frame value divided by the clip frame rate gives the seconds allowed for
        // the turn. For example, a frame of 3 at 30 fps gives 0.1 s, so a 90 degree gap yields
        // about 15.7 rad/s.
        var keyFrame = new PlayerAnimAttribute.KeyFrame("RotateToBasket", 3);
        if (keyFrame != null)
        {
            IM.Number maxFrame = keyFrame.frame / frameRate;
            IM.Number degree = IM.Vector3.Angle(m_player.forward, dirToBasket);
            m_turningSpeed = IM.Math.Deg2Rad(degree) / maxFrame;
            m_rotateTo = RotateTo.eBasket;
            m_rotateType = RotateType.eSmooth;
            m_bMoveForward = false;
        }

        m_player.m_moveType = MoveType.eMT_Boxout;
        // Read once here, so a change to the movement attribute during the state is not picked up.
        m_fMoveSpeed = m_player.mMovements[0].mAttr.m_playSpeed;
    }

    /// <summary>
    /// Returning from compete or knocked counts as continuing the same boxout rather than starting
    /// a new skill.
    /// </summary>
    public override bool IsNewSkill(PlayerState lastState)
    {
        if (lastState != null && 
            (lastState.m_eState == State.eBoxoutCompete || lastState.m_eState == State.eBoxoutKnocked))
        {
            return false;
        }

        return true;
    }


    /// <summary>
    /// With no movement the player stands. Angles in (45,90] give left or right by the sign of the
    /// cross product's y, and angles in (90,180) give the back clip. Anything else, including 0 to
    /// 45 and exactly 180, falls to the forward clip.
    /// </summary>
    private AnimType _GetBoxoutAction()
    {
        AnimType eType = AnimType.N_TYPE_0;

        IM.Vector3 moveDir = m_player.moveDirection;
        if (moveDir == IM.Vector3.zero)
        {
            eType = AnimType.N_TYPE_0;
        }
        else
        {
            IM.Number degree = IM.Vector3.Angle(m_player.forward, moveDir);
            if (degree > (IM.Number)45 && degree <= (IM.Number)90)
            {
                // left,right
                if (IM.Vector3.Cross(moveDir, m_player.forward).y > IM.Number.zero)
                {
                    eType = AnimType.N_TYPE_1; // left
                }
                else
                {
                    eType = AnimType.N_TYPE_2; // right
                }
            }
            else if (degree > (IM.Number)90 && degree < (IM.Number)180)
            {
                // fromtback
                eType = AnimType.N_TYPE_3;
            }
            else
            {
                // default
                eType = AnimType.N_TYPE_4;
            }
        }

        return eType;
    }

    public override void Update(IM.Number fDeltaTime)
    {
        base.Update(fDeltaTime);

        // The state ends as soon as another system changes the move type or anyone gains the ball.
        if (m_player.m_moveType != MoveType.eMT_Boxout || m_ball.m_owner != null)
        {
            m_stateMachine.SetState(State.eStand);
            return;
        }

        AnimType eType = _GetBoxoutAction();
        // Crossfades only on a change, so the running clip is not restarted every frame.
        if (eType != m_animType)
        {
            m_animType = eType;
            m_curAction = m_mapAnimType[m_animType];
            m_player.animMgr.CrossFade(m_curAction, false);
        }

        // 转向篮筐
        IM.Vector3 dirToBasket = m_player.dirToBasket;
        // Rotates toward the basket at the speed from OnEnter while moving along the input
        // direction.
        m_player.MoveTowards(dirToBasket, m_turningSpeed, fDeltaTime, m_player.moveDirection * m_fMoveSpeed);

        Player defender = m_player.m_defenseTarget;
        if (defender == null)
        {
            return;
        }

        var opponents = defender.m_team.GetSortedPlayersByDistance(m_player);
        // Assumes the sorted list is non-empty; index 0 is the closest player.
        Player nearstOpponent = opponents[0];
        if (nearstOpponent.m_bWithBall)
        {
            return;
        }
        IM.Number oppoDistance = m_player.GetDistToOther(nearstOpponent);
        if (oppoDistance > m_collideThreshold)
        {
            return;
        }


        // 条件4 选择转身
        bool bCanBoxoutTurn = BoxoutTurnRoundHelper.MatchConditon(m_player, nearstOpponent);
        // The turn-round skill takes priority over any knock handling when its conditions and a
        // valid skill instance both exist.
        if (bCanBoxoutTurn)
        {
            SkillInstance skillInstance = m_player.m_skillSystem.GetValidSkillInMatch(Command.BoxoutTurnRound);
            if (skillInstance != null)
            {
                m_player.m_toSkillInstance = skillInstance;
                m_stateMachine.SetState(State.eBoxoutTrunRound);
                return;
            }
        }

        // 采用击倒AI
        PlayerState.State oppState = nearstOpponent.m_StateMachine.m_curState.m_eState;
        // A standing or running opponent can be pushed, but only once its knocked state reports
        // cooldown.
        if (oppState == PlayerState.State.eStand || oppState == PlayerState.State.eRun)
        {
            var boxoutKnocked = nearstOpponent.m_StateMachine.GetState(State.eBoxoutKnocked) as PlayerState_BoxoutKnocked;
            if (!boxoutKnocked.IsCoolDown())
            {
                return;
            }

            IM.Vector3 toOtherDir = m_player.GetDirToOther(nearstOpponent);
            IM.Vector3 fromOtherDir = -toOtherDir;
            // suggestForward measures the opponent moving toward this player, and suggestPlayer
            // measures this player moving toward the opponent. If neither is within 45 degrees,
            // there is no push.
            IM.Number suggestForward = IM.Vector3.Dot(fromOtherDir, nearstOpponent.moveDirection);
            IM.Number suggestPlayer = IM.Vector3.Dot(toOtherDir, m_player.moveDirection);
            if (suggestForward < COS45 && suggestPlayer < COS45)
            {
                // no force
                return;
            }


            // 获取进攻方与防守方的方向
            EDirection dir = _CalcDir(m_player, nearstOpponent);
            // 如果是L或R则不处理
            if (dir == EDirection.eLeft || dir == EDirection.eRight)
            {
                return;
            }

            // 推人某些情况下会导致摔倒
            if (!_CalcFallDown(nearstOpponent))
            {
                boxoutKnocked.m_dir = _InverseDir(_CalcDir(nearstOpponent, m_player)); // 对方击倒进攻方这里无所谓
                boxoutKnocked.m_bPush = false;
                nearstOpponent.m_StateMachine.SetState(boxoutKnocked);
            }

            // 对方击倒，己方换位置
            if (dir == EDirection.eForward)
            {
                // 击倒时候的换位 boxoutState切换whitComplete,换位置 再转换为eBoxout
                m_player.m_StateMachine.SetState(State.eBoxoutCompete);
            }
        }
        else if (oppState == PlayerState.State.eBoxout)
        {
            IM.Vector3 toOtherDir = m_player.GetDirToOther(nearstOpponent);
            IM.Number toDot = IM.Vector3.Dot(-m_player.forward, toOtherDir);
            // Handles the back-to-back case, where the opponent is within 45 degrees behind this
            // player.
            if (toDot > COS45)
            {
                // PS: 由于是同时检测，所以这里必须双方都处于boxout状态

                // 对方击倒检查
                var boxoutKnockedOpp = nearstOpponent.m_StateMachine.GetState(State.eBoxoutKnocked) as PlayerState_BoxoutKnocked;
                // 双方都是boxout状态时候，双方都要进入冷却状态
                if (!boxoutKnockedOpp.IsCoolDown())
                {
                    return;
                }

                // 己方击倒检查
                var boxoutKnockedMe = m_player.m_StateMachine.GetState(State.eBoxoutKnocked) as PlayerState_BoxoutKnocked;
                // 双方都是boxout状态时候，双方都要进入冷却状态
                if (!boxoutKnockedMe.IsCoolDown())
                {
                    return;
                }


                // 击倒对方
                IM.Number rate = _CalcBoxoutRate(m_player, nearstOpponent);
                // A roll below the rate pushes the opponent backward, unless a fall-down took
                // over. Otherwise this player is knocked forward and the opponent takes the
                // compete state.
                if (m_match.m_random.value < rate)
                {
                    // 推人某些情况下会导致摔倒
                    if (!_CalcFallDown(nearstOpponent))
                    {
                        // 对方被击倒
                        boxoutKnockedOpp.m_dir = EDirection.eBack;
                        boxoutKnockedOpp.m_bPush = true;
                        nearstOpponent.m_StateMachine.SetState(boxoutKnockedOpp);
                    }
                }
                else
                {
                    // 己方被击倒
                    boxoutKnockedMe.m_dir = EDirection.eForward;
                    boxoutKnockedMe.m_bPush = true;
                    m_player.m_StateMachine.SetState(boxoutKnockedMe);
                    nearstOpponent.m_StateMachine.SetState(State.eBoxoutCompete);
                }
            }
        }
    }

    /// <summary>
    /// Returns true only when the talent buff applies, the opponent is at least 135 degrees from
    /// facing (behind), and a strength roll succeeds. On success it has already put the opponent in
    /// BackDown.
    /// </summary>
    private bool _CalcFallDown(Player oppo)
    {
        var fallDown = m_player.m_StateMachine.GetState(State.eBackDown) as PlayerState_BackDown;
        if (m_player.m_buffSystem.ApplyTalentBuff(SkillBuff.BName.BoxoutFallDown))
        {
            IM.Vector3 dir = m_player.GetDirToOther(oppo);
            IM.Number degree = IM.Vector3.Angle(dir, m_player.forward);
            if (degree >= (IM.Number)135)
            {
                // Strength values are truncated to int before the hedging calculation.
                IM.Number me = (int)m_player.m_finalAttrs["strength"];
                IM.Number opp = (int)oppo.m_finalAttrs["strength"];
                IM.Number rate = boxoutFallHedging.Calc(me, opp);
                IM.Number random = m_match.m_random.value;
                Debug.LogFormat("boxoutFall rate:{0},randomValue:{1}", rate, random);
                if (random < rate)
                {
                    oppo.m_StateMachine.SetState(State.eBackDown);
                    return true;
                }
            }
        }

        return false;
    }


    /// <summary>
    /// Attacker strength against defender strength gives the probability that the attacker knocks
    /// the other player down.
    /// </summary>
    private IM.Number _CalcBoxoutRate(Player attacker, Player defender)
    {
        IM.Number strAttacker = (int)attacker.m_finalAttrs["strength"];
        IM.Number strDefenser = (int)defender.m_finalAttrs["strength"];
        IM.Number rate = boxoutHedging.Calc(strAttacker, strDefenser);
        Debug.LogFormat("Boxout rate, {0} {1} {2} {3} {4}", attacker, defender, strAttacker, strDefenser, rate);

        return rate;
    }

    /// <summary>
    /// A cosine above COS45 gives forward and below COS135 gives back. In between, a negative cross
    /// y gives left, and zero or positive gives right.
    /// </summary>
    private EDirection _CalcDir(Player me, Player oppo)
    {
        IM.Vector3 dir = me.GetDirToOther(oppo);
        IM.Number cos = IM.Vector3.Dot(me.forward, dir);
        EDirection resultDir = EDirection.eNone;
        if (cos > COS45)
        {
            resultDir = EDirection.eForward;
        }
        else if (cos < COS135)
        {
            resultDir = EDirection.eBack;
        }
        else
        {
            if (IM.Vector3.Cross(me.forward, dir).y < IM.Number.zero)
            {
                resultDir = EDirection.eLeft;
            }
            else
            {
                resultDir = EDirection.eRight;
            }
        }

        return resultDir;
    }

    /// <summary>
    /// Any value other than the four directions, eNone included, logs an error and returns eNone.
    /// </summary>
    private EDirection _InverseDir(EDirection dir)
    {
        switch(dir)
        {
            case EDirection.eForward: return EDirection.eBack;
            case EDirection.eBack: return EDirection.eForward;
            case EDirection.eLeft: return EDirection.eRight;
            case EDirection.eRight: return EDirection.eLeft;
        }

        Debug.LogErrorFormat("Invalid dir:{0}", dir);
        return EDirection.eNone;
    }

    public override void OnExit()
    {
        base.OnExit();
    }
}
