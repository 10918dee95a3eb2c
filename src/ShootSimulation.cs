/*
 * Builds a fixed-point shot path for a basketball as a list of curves: a first parabola from the
 * start to an end point near the rim, optional rim hops, an optional circular roll around the rim,
 * and a final outgoing position and velocity. Init must supply the rim center and radii before
 * CalcShootCurve runs, because every geometric helper reads those fields. Public tuning fields
 * choose the branch (clean make, bounce-in or miss) and scale speeds and angles. A small
 * record-state machine lets an editor fix the first end point in InitCurve state and reuse it in
 * ModifyCurve state, with results collected in solutionList.
 */
using System;
using System.Collections.Generic;
using IM;

public class ShootSimulation : Singleton<ShootSimulation>
{
	#region Members
	// basket
	private UBasket m_basket;
	// ball
	private UBasketball m_ball;

	/// <summary>
	/// Rim geometry copied in by Init; the curve builders read these fields rather than parameters,
	/// so Init has to run before CalcShootCurve or CalcSolutionInEditor.
	/// </summary>
	private IM.Vector3 m_rimCenter;
	private IM.Number m_rimRadius;
	private IM.Number m_ballRadius;

    /// <summary>
    /// Multiplier on gravity used by RandomParaCarve, BuildParaCurve and the static
    /// CalculateShootCurve, so it changes every parabola's fall rate and flight time together.
    /// </summary>
    public IM.Number gFixed= new IM.Number(0,900);
    /// <summary>
    /// Apex height of the first parabola; CalcShootCurve starts its working height h from this and
    /// lowers it with each rim hop.
    /// </summary>
    public IM.Number H0= new IM.Number(4,700);
    public bool inEditeMode;
	public bool inLockMode;
    /// <summary>
    /// Angle on the rim as a fraction of PI, used by GetPOnBasket when isRandomEnd is false; 0.5
    /// gives PI/2, the rim point on the +z side of the center.
    /// </summary>
    public IM.Number fBxzFixed= 0;
    public bool isAddMiddleState= true;
    public bool isForward;
    /// <summary>
    /// isOpenIn, isBounceIn and isSuccess choose the end-point branch in CalcShootCurve: a clean
    /// make aims at the rim center, a bounce-in at the far rim, and anything else at a point on the
    /// rim.
    /// </summary>
    public bool isOpenIn= true;
    public bool isSuccess;
    public bool isRandomEnd;
	public bool isBounceIn;
    public int keySector;
    public int keyIndex;
    /// <summary>
    /// Parabola count at which AddMiddleState stops hopping and adds one last parabola, which ends
    /// at the rim center when the shot succeeds.
    /// </summary>
    public int FallInCount= 10;
    /// <summary>
    /// Fraction of the remaining height kept per rim hop: with half, each hop lowers the apex by
    /// half of deltaH and halves deltaH, so 1 becomes 0.5 and then 0.25.
    /// </summary>
    public IM.Number reduceFixed= IM.Number.half;
    /// <summary>
    /// IsBackBounce writes this field through a ref, and the value is added to the apex after the
    /// first hop, so it carries over into later calls.
    /// </summary>
    public IM.Number addUpForce= 0;
    /// <summary>
    /// Range for the hop count over which a back bounce spreads its height change (moveH).
    /// </summary>
    public int bounceCountMin= 3;
    public int bounceCountMax= 3;
    /// <summary>
    /// Scales for the outgoing velocity after a failed back bounce: the tilt toward up and the
    /// speed.
    /// </summary>
    public IM.Number bOutAngleFixed= new IM.Number(0,600);
    public IM.Number bOutVecFixed= new IM.Number(0,500);
    /// <summary>
    /// Static scales for the outgoing velocity in the bounce-in (bIn) and rim-roll (cOut) branches
    /// of CalcShootCurve.
    /// </summary>
    public static IM.Number bInAngleFixed= 1;
    public static IM.Number bInVecFixed= new IM.Number(0,700);
    public static IM.Number cOutAngleFixed= IM.Number.half;
    public static IM.Number cOutVecFixed= 1;
    public IM.Number cOnVecFixed= 1;
    public IM.Number cVec= 4;
    /// <summary>
    /// Number of full turns for a rim roll; RandomCircleCarve and BoundsCircleFtime multiply 2*PI
    /// by it.
    /// </summary>
    public IM.Number cCountFixed= 1;
    /// <summary>
    /// Per-axis multipliers that EditeOutVec applies to the outgoing velocity.
    /// </summary>
    public IM.Number xFixed= 1;
    public IM.Number yFixed= 1;
    public IM.Number zFixed= 1;
    public bool successSector= true;
    public IM.Vector3 initPos = IM.Vector3.zero;
    /// <summary>
    /// End point of the first parabola, saved in InitCurve state and reused in ModifyCurve state.
    /// </summary>
    public IM.Vector3 currentFBPos = IM.Vector3.zero;
	public ShootSolution currentSolution;

	//stage
	public RecordState currentState { get; set; }

	public List<ShootSolution> solutionList;

    //------------------------------------------------------------------------------------------------------------------
    public enum RecordState
    {
        None,
        InitCurve,
        ModifyCurve,
        Done,
    }

    /// <summary>
    /// Starts a recording session: resets the state to None and creates a fresh solutionList, which
    /// AddCurrentSolution needs.
    /// </summary>
    public void EnterRecordState()
    {
        currentState = RecordState.None;
        if (solutionList != null)
        {
            solutionList.Clear();
        }
        solutionList = new List<ShootSolution>();
    }

    /// <summary>
    /// Resets the state and empties solutionList but keeps the list object, so AddCurrentSolution
    /// still works afterward.
    /// </summary>
    public void ExitRecordState()
    {
        currentState = RecordState.None;
        if (solutionList != null)
        {
            solutionList.Clear();
        }
    }

    /// <summary>
    /// Appends the currentSolution value and throws if EnterRecordState has never created the list.
    /// </summary>
    public void AddCurrentSolution()
    {
        solutionList.Add(currentSolution);
    }

    public void SetRecordState(RecordState state)
    {
        // Refuses ModifyCurve while the field initPos (not the CalcSolutionInEditor parameter of
        // the same name) is the zero vector, leaving the previous state in place.
        if (initPos == IM.Vector3.zero && state == RecordState.ModifyCurve)
            return;

        currentState = state;
    }

    //----------------------------------------------------------------------------------------------------
    public void Build(UBasket basket, UBasketball ball)
    {
        m_basket = basket;
        m_ball = ball;
    }

    public void Init(IM.Vector3 rimCenter, IM.Number rimRadius, IM.Number ballRadius)
    {
        m_rimCenter = rimCenter;
        m_rimRadius = rimRadius;
        m_ballRadius = ballRadius;
    }

    //-------------------------------------------------------------------------------------
    public bool CalcSolutionInEditor(int sector, IM.Vector3 initPos, IM.Random random, ref ShootSolution solution)
    {
        // A sector of -1 means there is no solution: the solution is left untouched and false is
        // returned.
        if (sector == -1) return false;
        solution.m_vInitPos = initPos;
        solution.m_vStartPos = initPos;
        // Clears earlier curves, because CalcShootSolution appends with AddRange rather than
        // replacing.
        solution.ClearCurve();

        CalcShootSolution(initPos, random, ref solution);

        // The first curve is the launch parabola, and its b coefficients are the velocities at
        // time zero, so they give the initial velocity; CalcShootCurve always adds that first
        // parabola.
        ShootSolution.Curve vCurve = solution.m_ShootCurveList[0];
        solution.m_vInitVel = new IM.Vector3(IM.Number.Parse(vCurve.GetRatio("fX_b")), IM.Number.Parse(vCurve.GetRatio("fY_b")), IM.Number.Parse(vCurve.GetRatio("fZ_b")));
        // Copies the tuning fields into the solution so that it records the settings that produced
        // it.
        solution.m_H0 = H0;
        solution.m_bCleanShot= isOpenIn;
        solution.m_BounceIn= isBounceIn;
        solution.m_addMiddleState= isAddMiddleState;
        solution.m_refuceFixed= reduceFixed;
        solution.m_addUpForce= addUpForce;
        solution.m_vertiCount= FallInCount;
        solution.m_horiCount= bounceCountMax;
        solution.m_Ccount= cCountFixed;
        solution.m_FBxzFixed = fBxzFixed;
        solution.m_cOnVecFixed= cOnVecFixed;
        solution.m_outVecFixed= new IM.Vector3(xFixed, yFixed, zFixed);
        solution.m_fMaxHeight= 0;
        // Only failed shots get a peak height: the apex of a plain parabola launched from the
        // final position with the final velocity.
        if(!solution.m_bSuccess)
            GetPOutHightest(solution.m_vFinPos, solution.m_vFinVel,ref solution.m_fMaxHeight);
        return true;
    }
    #endregion

    #region ShootSimulation
    public void CalcShootSolution(IM.Vector3 startPos, IM.Random random, ref ShootSolution solution)
    {
        // Fills the solution's time, final position, final velocity and success through out and
        // ref, and appends the returned curves.
        solution.m_ShootCurveList.AddRange(Singleton<ShootSimulation>.Instance.CalcShootCurve(startPos, random, out solution.m_fTime, out solution.m_vFinPos, out solution.m_vFinVel,ref solution.m_bSuccess));
    }

	public List<ShootSolution.Curve> CalcShootCurve(IM.Vector3 startPos, IM.Random random, out IM.Number totalTime, out IM.Vector3 finalPos, out IM.Vector3 finalVec,ref bool success)
	{
        UnityEngine.Debug.LogWarning("<==================CalcShootCurve===================>");

        IM.Vector3 rimCenter = m_rimCenter;
		// Aims slightly below the stored rim center; the branches below use this lowered r0, while
		// GetForwardPoint and GetPOnBasket take the unlowered m_rimCenter.
		rimCenter.y -= new IM.Number(0, 20);

        IM.Number ballRadius = m_ballRadius;
        // testR, two thirds of the ball radius, is how far end points on the rim are lifted so
        // that the ball sits above the rim.
        IM.Number testR = ballRadius * 2 / 3;
		List<ShootSolution.Curve> curveList = new List<ShootSolution.Curve>();
		bool needCircleCurve = false;
		bool circleBound = false;
        // The incoming success value is ignored and replaced with isSuccess.
        success= isSuccess;

		int count = 0;
		totalTime = 0;
        ShootSolution.SShootCurve shootParaCurve;
		shootParaCurve = default(ShootSolution.SShootCurve);

		// 角度，根据角度判断是否结束给力&&调整高度
		IM.Number deltaAngle = IM.Math.PI / 2;
        IM.Number h = H0;
		IM.Vector3 pStart = startPos;
		IM.Vector3 r0 = rimCenter;
		// deltaH is how far the apex is above a ball resting on the rim; AddMiddleState keeps
		// hopping while it stays in range.
		IM.Number deltaH = h - (r0.y + ballRadius);
		  //回弦的话，终点r0
		IM.Vector3 pEnd;
		if (isOpenIn && success)
		{
			// Clean make: the first parabola ends at the lowered rim center.
			pEnd = r0;
		}
		else if (isBounceIn && success)
		{
			// Bounce-in: starts from the rim point farthest from the shooter, then pulls it toward
			// the center by one ball radius so that the ball meets the rim from inside.
			pEnd = GetForwardPoint(pStart, m_rimCenter, m_rimRadius);
			MovePToR0(r0, ballRadius, IM.Vector3.zero, ref pEnd);
		}
		else
		{
			// 找到终点
			if (isForward)
			{
				// Forward mode takes the far rim point; otherwise GetPOnBasket picks a random or
				// fixed angle. Either point is lifted by testR.
				pEnd = GetForwardPoint(pStart, m_rimCenter, m_rimRadius) + new IM.Vector3(0, testR, 0);
			}
			else
			{
				pEnd = GetPOnBasket(m_rimCenter, m_rimRadius, random, isRandomEnd, fBxzFixed) + new IM.Vector3(0, testR, 0);
			}
            //不进中间状态，直接调整终点不进
            if (!isAddMiddleState && !success)
            {
                // Without hops, a miss is pushed off the rim at once by MoveToBoutPos.
                MoveToBoutPos(r0, pStart,ref pEnd);
            }
        }
        UnityEngine.Debug.LogWarningFormat("currentState:{0}", currentState);
        // InitCurve saves the end point, and ModifyCurve replaces the newly computed one with the
        // saved one, so editor changes keep the first landing spot fixed.
        if (currentState == RecordState.InitCurve)
        {
            currentFBPos = pEnd;
        }
		else if (currentState == RecordState.ModifyCurve)
		{
			pEnd = currentFBPos;
		}

        // First parabola, from the start to pEnd with apex h; count becomes 1.
        AddParaToSolution(random, pStart, pEnd, h, ref shootParaCurve, ref curveList, ref totalTime, ref count);

		IM.Vector3 pStartXZ = pStart - new IM.Vector3(0, pStart.y, 0);
		IM.Vector3 pOn = pEnd - new IM.Vector3(0, pEnd.y, 0);
		// Horizontal angle at r0 between the start and the end, passed on to AddMiddleState.
		deltaAngle = IM.Vector3.AngleRad(pStartXZ - r0, pOn - r0);

        //策划不要中间状态,直线进球~
        //保存进
        if (isAddMiddleState)
        {
            // Arguments match by position, so AddMiddleState sees circleBound as backBounce and
            // needCircleCurve as circleBound. After the call, circleBound means a back bounce
            // happened and needCircleCurve means a rim roll follows.
            AddMiddleState(random, r0, deltaAngle, ref count, ref h, ref deltaH, ref circleBound, ref needCircleCurve, ref totalTime, ref shootParaCurve, ref pEnd, ref curveList, ref success);
        }

		if (needCircleCurve)
		{
			// The roll starts from the last parabola's end velocity, scaled by cOnVecFixed.
			IM.Vector3 Vxz = shootParaCurve.GetFinalVec();
            Vxz *= cOnVecFixed;

			bool isVecReduce = true;
			bool isCircleBounce = false;
			IM.Number reduceValue = new IM.Number(0, 700);
			// After a back bounce the roll is a bounce roll: the speed is doubled instead of
			// reduced, and the start is lowered to half of testR above the rim.
			if (circleBound)
			{
                isCircleBounce = true;
				isVecReduce = false;
                pEnd.y = r0.y + testR / 2;
                reduceValue = 2;
			}
			ShootSolution.CircleCurve cCurve = RandomCircleCarve(random, r0, pEnd, Vxz * reduceValue, isVecReduce, success, isCircleBounce);
			curveList.Add(cCurve);
            totalTime += cCurve.fTime;
			CalcFinalPara(cCurve, out finalPos, out finalVec);
			//回弦动画输出Vec处理
            if (isCircleBounce && !success)
            {
                // A failed bounce roll leaves tilted toward straight up by cOutAngleFixed, with
                // the speed kept from finalVec.magnitude and scaled by cOutVecFixed.
                finalVec = IM.Vector3.Slerp(finalVec.normalized, IM.Vector3.up, cOutAngleFixed) * finalVec.magnitude * cOutVecFixed;
            }
            EditeOutVec(xFixed, yFixed, zFixed, ref finalVec);
        }
        else if (isBounceIn)
        {
			// Bounce-in: the velocity is reflected horizontally, tilted toward straight down and
			// scaled by bInVecFixed/2.
			finalPos = shootParaCurve.GetPosition(shootParaCurve.fTime);
			IM.Vector3 vec = shootParaCurve.GetFinalVec();
			vec.x *= -1;
			vec.z *= -1;
            finalVec = IM.Vector3.Slerp(vec.normalized, IM.Vector3.down, new IM.Number(0, 700)) * vec.magnitude* bInVecFixed/2;
        }
        // already in circle and not need circle
        else if (isOpenIn || pEnd == r0)
        {
            // Clean make, or an end point equal to r0: the ball leaves at a quarter of the speed,
            // turned halfway toward straight down.
            finalPos = shootParaCurve.GetPosition(shootParaCurve.fTime);
            IM.Vector3 vec = shootParaCurve.GetFinalVec();
            finalVec = IM.Vector3.Slerp(vec.normalized, IM.Vector3.down,IM.Number.half) * vec.magnitude/4;
        }
        else if (circleBound)
        {
            if (success)
            {
                IM.Vector3 vec = shootParaCurve.GetFinalVec();
                vec.x *= -1;
                vec.z *= -1;
                // count is at least 2 here, because the pass in AddMiddleState that sets the
                // back-bounce flag also appends a parabola; with count 3 the speed is divided by
                // 2.
                finalVec = IM.Vector3.Slerp(vec.normalized, IM.Vector3.down, bInAngleFixed) * vec.magnitude * bInVecFixed / (count- 1);
                finalPos = shootParaCurve.GetPosition(shootParaCurve.fTime);
			}
			else
			{
                IM.Vector3 vec = shootParaCurve.GetFinalVec();
				// A failed back bounce leaves upward: the velocity is tilted toward up by
				// bOutAngleFixed and scaled, then BoundsBounceVec forces it toward -z and reverses
				// x as well.
				finalVec = IM.Vector3.Slerp(vec.normalized, IM.Vector3.up, bOutAngleFixed) * vec.magnitude *bOutVecFixed* new IM.Number(1, 600);
                finalPos = shootParaCurve.GetPosition(shootParaCurve.fTime);
                BoundsBounceVec(true, ref finalVec);
                EditeOutVec(xFixed, yFixed, zFixed, ref finalVec);
			}
		}
		else if (success)
		{
            // A make without a roll adds one more parabola, from pEnd to the rim center, with a
            // lower apex.
            h -= deltaH* (1- new IM.Number(0, 500));
            shootParaCurve = RandomParaCarve(pEnd, m_rimCenter, h, random);

			curveList.Add(shootParaCurve);
			totalTime += shootParaCurve.fTime;
			CalcFinalPara(shootParaCurve, out finalPos, out finalVec);
		}
		else
		{
			finalVec = shootParaCurve.GetFinalVec();
			finalPos = shootParaCurve.GetPosition(shootParaCurve.fTime);
			// A plain miss flips the vertical velocity so that the ball leaves upward;
			// bOutVecFixed applies only when the first parabola was the only one.
			finalVec.y = -finalVec.y;
			finalVec = finalVec * (count != 1 ? 1 : bOutVecFixed);
			BoundsBounceVec(isAddMiddleState, ref finalVec);
            EditeOutVec(xFixed, yFixed, zFixed, ref finalVec);
        }

        return curveList;
	}


    /// <summary>
    /// Adds rim hops after the first parabola, each starting where the last one ended, and updates
    /// the caller's apex, height margin, count, time, last parabola and end point through refs. A
    /// hop is either a back bounce, which shifts the end height by moveH each time, or a normal
    /// hop, which lowers the apex by reduceFixed. The loop stops on the continue test, at
    /// FallInCount, when a back bounce no longer qualifies, or when a short hop sets circleBound to
    /// ask for a rim roll.
    /// </summary>
    private void AddMiddleState(IM.Random random, IM.Vector3 r0, IM.Number deltaAngle, ref int count, ref IM.Number h, ref IM.Number deltaH, ref bool backBounce, ref bool circleBound, ref IM.Number totalTime, ref ShootSolution.SShootCurve shootParaCurve, ref IM.Vector3 pEnd, ref List<ShootSolution.Curve> curveList, ref bool success)
    {

        // cBall, three quarters of the ball radius, is the height above the rim for hop end points
        // and the lower edge of the roll window.
        IM.Number cBall = m_ballRadius * 3 / 4;
        IM.Number moveH = IM.Number.zero;
        // count < 20 bounds the loop even when deltaH never leaves the continue range.
        while (IsContinueOnBasket(deltaH, backBounce, success) && count < 20)
        {
            IM.Vector3 pOn = pEnd;
            IM.Vector3 vec = shootParaCurve.GetFinalVec();
            vec.y = 0;
            // A back bounce is tested with the last parabola's full end velocity and its
            // horizontal angle to the rim center; IsBackBounce may also set addUpForce.
            if (IsBackBounce(count, shootParaCurve.GetFinalVec(), CalcVecR0HoriAngle(pOn, shootParaCurve.GetFinalVec()), backBounce, ref addUpForce))
            {
                // On the first back bounce, pOn is pulled inward by a ball radius and dropped, and
                // moveH spreads the remaining height over bounceCount hops.
                if (count == 1)
                {
                    if (success)
                    {
                        //backVecToPos
                        IM.Vector3 backVecDelta = random.Range(IM.Number.half, IM.Number.one) * IM.Vector3.down * cBall;
                        MovePToR0(r0, m_ballRadius, backVecDelta, ref pOn);
                        int bounceCount = random.Range(bounceCountMin, bounceCountMax);
                        // Example: with pOn.y 0.3 above r0.y - m_ballRadius/2 and 3 hops, moveH is
                        // 0.1, so each hop ends 0.1 lower.
                        moveH = (pOn.y - (r0.y - m_ballRadius / 2)) / bounceCount;
                        UnityEngine.Debug.LogWarningFormat("moveH:{0}", moveH);
                    }
                    else
                    {
                        //backVecToPos
                        IM.Vector3 backVecDelta = IM.Vector3.down * (cBall * 4 / 3);
                        MovePToR0(r0, m_ballRadius, backVecDelta, ref pOn);
                        int bounceCount = random.Range(bounceCountMin, bounceCountMax);
                        UnityEngine.Debug.LogWarningFormat(" success bounceCount:{0}", bounceCount);
                        // On a miss moveH is negative, so each hop ends higher, heading toward
                        // r0.y + m_ballRadius/3.
                        moveH = -(r0.y + m_ballRadius / 3 - pOn.y) / bounceCount;
                    }
                }

                // The next hop crosses the rim by the reflection rule in GetNextPoint, shifted by
                // moveH; h becomes that end height, so the hop has no extra rise.
                pEnd = GetNextPoint(r0, vec, pOn) - new IM.Vector3(0, moveH, 0);
                h = pEnd.y;
                deltaH = h - r0.y;
                backBounce = true;
                UnityEngine.Debug.LogWarning("backBounce");
            }
            else
            {
                // A back bounce that no longer qualifies ends the hops.
                if (backBounce == true)
                {
                    break;
                }
                // Normal hop: lowers the apex by the share of deltaH that is not kept, shrinks
                // deltaH, and ends on the rim, cBall above rim height.
                h -= deltaH * (1 - reduceFixed);

                deltaH *= reduceFixed;
                IM.Vector3 rop = pOn;
                rop.y = r0.y;
                pEnd = GetNextPoint(r0, vec, rop) + new IM.Vector3(0, cBall, 0);
            }
            // After the first normal hop, addUpForce from IsBackBounce raises the apex, and deltaH
            // is measured against a ball cBall above the rim.
            if (count == 1 && !backBounce)
            {
                h += addUpForce;
                deltaH = h - (r0.y + cBall);
            }
            // At FallInCount the last hop ends at r0 for a make, and the loop stops.
            if (FallInCount == count && !backBounce)
            {
                if (success)
                {
                    pEnd = r0;
                }

                AddParaToSolution(random, pOn, pEnd, h, ref shootParaCurve, ref curveList, ref totalTime, ref count);
                break;
            }

            AddParaToSolution(random, pOn, pEnd, h, ref shootParaCurve, ref curveList, ref totalTime, ref count);



            // count
            vec = shootParaCurve.GetFinalVec();
            vec.y = 0;
            IM.Vector3 d = pOn - new IM.Vector3(0, pOn.y, 0);
            IM.Vector3 e = pEnd - new IM.Vector3(0, pEnd.y, 0);
            // Horizontal angle at the rim center between this hop's start and end.
            deltaAngle = IM.Vector3.AngleRad(d - r0 + new IM.Vector3(0, r0.y, 0), e - r0 + new IM.Vector3(0, r0.y, 0));

            if (deltaAngle < IM.Math.PI / 2)
            {
                // A short hop with deltaH inside the window, or any back bounce, hands over to a
                // rim roll (the caller's needCircleCurve).
                if ((deltaH < new IM.Number(0, 500) && deltaH > cBall) || backBounce)
                {
                    circleBound = true;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Builds a parabola from startPos to endPos with its top at height hightest where possible.
    /// Above the start, vy = sqrt(2g(hightest - y0)), and the time is the rise vy/g plus the fall
    /// sqrt(2(hightest - yEnd)/g). With g 10, y0 0, hightest 5 and yEnd 0, vy is 10 and the time is
    /// 2. x and z move at constant speed over that time.
    /// </summary>
    public ShootSolution.SShootCurve RandomParaCarve(IM.Vector3 startPos, IM.Vector3 endPos, IM.Number hightest, IM.Random random)
	{
		UnityEngine.Debug.LogFormat("startPos:{0}, endPos:{1}", startPos, endPos);
		ShootSolution.SShootCurve curve;
		curve = default(ShootSolution.SShootCurve);

        IM.Number H = 5;
        IM.Number t = 6;

        IM.Number u = random.Range(0, m_rimRadius);
        IM.Number v = random.Range(0, 2 * IM.Math.PI);

        IM.Number g = -IM.Vector3.gravity.y * gFixed;
        IM.Number vy = 0;
        IM.Number s = 0;

        if (hightest - startPos.y > 0)
        {
            vy = IM.Math.Sqrt((hightest - startPos.y) * 2 * g);
            s = vy / g + IM.Math.Sqrt(2 * (hightest - endPos.y) / g);
        }
        else
        {
            // When the apex is not above the start there is no rise unless the end is higher, and
            // the time is a free fall over the height difference.
            vy = endPos.y > startPos.y ? IM.Math.Sqrt(IM.Math.Abs(startPos.y - endPos.y) * 2 * g) : IM.Number.zero;
            s = IM.Math.Sqrt(2 * IM.Math.Abs(startPos.y - endPos.y) / g);
        }
        // Coefficients follow position = a·t² + b·t + c per axis; only y has a nonzero a.
        curve.fY_a = -IM.Number.half * g;
        curve.fY_b = vy;
        curve.fY_c = startPos.y;
        curve.fX_a = 0;
        curve.fX_b = (endPos.x - startPos.x) / s;
        curve.fX_c = startPos.x;
        curve.fZ_a = 0;
        curve.fZ_b = (endPos.z - startPos.z) / s;
        curve.fZ_c = startPos.z;
        curve.fTime = s;
        curve.fEndPos = endPos;
        return curve;
    }

    /// <summary>
    /// calculate final position and vec for next curve to start
    /// </summary>
    /// <param name="curve"></param>
    /// <param name="pos"></param>
    /// <param name="vec"></param>
    private void CalcFinalPara(ShootSolution.Curve curve, out IM.Vector3 pos, out IM.Vector3 vec)
    {
        pos = curve.GetPosition(curve.GetfTime());
        vec = curve.GetFinalVec();
    }

    // Bounce on basket rim

    private IM.Vector3 GetPOnBasket(IM.Vector3 rimCenter, IM.Number rimRadius, IM.Random random,bool isRandom,IM.Number fixedAngle)
    {
        IM.Vector3 endPos = IM.Vector3.zero;

        IM.Number radius;
        if (isRandom)
        {
            // The variable named radius holds an angle; random angles leave out PI/18 on each side
            // of angle 0.
            radius = random.Range(IM.Math.PI / 18, 2 * IM.Math.PI - IM.Math.PI / 18);
        }
        else
        {
            // Fixed angle: a fixedAngle of 0.5 gives PI/2, so the point lies rimRadius along +z
            // from the center.
            radius = fixedAngle * IM.Math.PI;
        }
       
        endPos.x = rimCenter.x + rimRadius * IM.Math.Cos(radius);
        endPos.z = rimCenter.z + rimRadius * IM.Math.Sin(radius);
        endPos.y = rimCenter.y;
        return endPos;
    }

    /// <summary>
    /// calculate the p_op(p_next), when input pos,angle,center
    /// </summary>
    /// <param name="p_Vec"></param>
    /// <param name="theta"></param>
    /// <param name="center"></param>
    /// <returns></returns>
    private IM.Vector3 GetNextPointByAngle(IM.Vector3 p_Vec, IM.Number theta, IM.Vector3 center)
    {
        IM.Vector3 middle = p_Vec - center;
        // Rotates p_Vec about the vertical axis through center by theta and keeps its height; with
        // theta PI/2, an offset of (1, 0) in x,z becomes (0, -1).
        return new IM.Vector3(center.x + IM.Math.Cos(theta) * middle.x + IM.Math.Sin(theta) * middle.z,
                              p_Vec.y,
                              center.z - IM.Math.Sin(theta) * middle.x + IM.Math.Cos(theta) * middle.z);
    }

    /// <summary>
    /// calculate angle between r and vec,r is vec(center->p_c) ,center is the basket rim
    /// </summary>
    /// <param name="center"></param>
    /// <param name="vec"></param>
    /// <param name="pn"></param>
    /// <returns></returns>
    private IM.Number GetRvecAngle(IM.Vector3 center, IM.Vector3 vec, IM.Vector3 pn)
    {
        // Flattened direction from pn to the rim center; the result is in 0..PI. vec is not
        // flattened here, so callers pass a horizontal vec.
        IM.Vector3 kform = (center - pn);
        kform.y = 0;
        return IM.Vector3.AngleRad(vec.normalized, kform.normalized);
    }

    /// <summary>
    /// calculate p_next
    /// </summary>
    /// <param name="center"></param>
    /// <param name="vec"></param>
    /// <param name="pn"></param>
    /// <returns></returns>
    private IM.Vector3 GetNextPoint(IM.Vector3 center, IM.Vector3 vec, IM.Vector3 pn)
    {
        IM.Number theta = GetRvecAngle(center, vec, pn);
        IM.Number angleX = IM.Number.zero;
        // Arc swept when a ray that meets the circle at angle theta to the inward radius crosses
        // the circle: PI - 2·theta below PI/2. For example, theta PI/3 gives PI/3, and theta 0
        // gives PI, the opposite side.
        if (theta >= 0 && theta < IM.Math.PI / 2)
        {
            angleX = IM.Math.PI - 2 * theta;
        }
        else if (theta >= IM.Math.PI / 2 && theta <= IM.Math.PI)
        {
            angleX = 2 * theta - IM.Math.PI;
        }
        IM.Vector3 middle = center - pn;
        // The sign of the rotation comes from which side of the radius the velocity lies on.
        int dirIndex = IM.Vector3.Cross(middle.normalized, vec.normalized).y < 0 ? 1 : -1;
        // Very small arcs are raised to PI/9 so that each hop moves visibly.
        if (angleX < new IM.Number(0, 100))
        {
            angleX = IM.Math.PI / 9;
        }
        return GetNextPointByAngle(pn, dirIndex * angleX, center);
    }

    /// <summary>
    /// calculate circle in rim bounce
    /// </summary>
    /// <param name="random"></param>
    /// <param name="center"></param>
    /// <param name="startPos"></param>
    /// <param name="Vxz"></param>
    /// <param name="isVecReduce"></param>
    /// <param name="success"></param>
    /// <param name="inCircle"></param>
    /// <returns></returns>
    public ShootSolution.CircleCurve RandomCircleCarve(IM.Random random, IM.Vector3 center, IM.Vector3 startPos, IM.Vector3 Vxz, bool isVecReduce, bool success,bool inCircle)
    {
        ShootSolution.CircleCurve curve;
        curve = default(ShootSolution.CircleCurve);
        // isCircleIn holds only for a reducing roll on a make that is not a bounce roll;
        // isInCircle holds only for a bounce roll on a make.
        curve.isVecReduce = isVecReduce;
        curve.isCircleIn = isVecReduce && success;
        if (curve.isCircleIn)
        {
            curve.isCircleIn = !inCircle;
        }
        curve.isInCircle = inCircle ? success: false;
        curve.center = center;
        curve.startPos = startPos;
        curve.radius = new IM.Number(0, 425) * IM.Number.half;
        IM.Number theta;
        // Direction of travel comes from the sign of the vertical part of Vxz × (start - center).
        IM.Vector3 cross = IM.Vector3.Cross(Vxz, startPos - center);
        curve.dir = cross.y < 0 ? 1 : -1;
        curve.Vec = Vxz.magnitude;
        // Angular speed is linear speed over the distance from the center, and fTime covers
        // cCountFixed full turns. Example: speed 2 at distance 0.5, with both factors 1, gives 4
        // rad/s and 2·PI/4 ≈ 1.57 s.
        theta = curve.Vec / (startPos - center).magnitude * cOnVecFixed;
        curve.fTime = cCountFixed * 2 * IM.Math.PI / theta;
        return curve;
    }

    private IM.Vector3 GetForwardPoint(IM.Vector3 pos, IM.Vector3 rimCenter, IM.Number rimRadius)
    {

        // Continues the horizontal direction from pos to the rim center by one rim radius past the
        // center, giving the rim point farthest from pos at rim height. A shooter at (0,0,0) with
        // rim center (0,3,5) and radius 0.2 gives (0,3,5.2).
        IM.Vector3 backBoardFORWARD = rimCenter - pos;
        backBoardFORWARD.y = 0;
        return rimCenter + rimRadius * backBoardFORWARD.normalized;
    }

    /// <summary>
    ///return true,false 内，外
    /// </summary>
    /// <param name="kPos"></param>
    /// <param name="kVec"></param>
    /// <returns></returns>
    private bool CalcEgdeInSide(IM.Vector3 kPos, IM.Vector3 kVec)
    {
        IM.Vector3 R = IM.Vector3.one;

        R = m_rimCenter - kPos;

        //投影
        IM.Number Cos = IM.Vector3.Dot(R.normalized, kVec.normalized);
        // True when kVec points away from the rim center (negative cosine); false when it points
        // toward the center or across it.
        return Cos < 0;
    }

    private bool IsContinueOnBasket(IM.Number deltaH, bool isBackBounce, bool success)
    {
        // During back bounces a miss goes on while deltaH < ballRadius/3 and a make while deltaH >
        // -ballRadius/2; otherwise hops go on while deltaH stays above a fixed threshold.
        if (isBackBounce)
        {
            UnityEngine.Debug.LogWarningFormat("deltaH:{0}", deltaH);
            if (!success)
            {
                if (deltaH < m_ballRadius / 3)
                {
                    return true;
                }
            }
            else
            {
                if (deltaH > -m_ballRadius / 2)
                {
                    return true;
                }
            }


            return false;
        }
        else
        {
            if (deltaH > new IM.Number(0, 300))
            {
                return true;
            }

            return false;
        }
    }

    private IM.Vector3 GetHoriBouncePoint(IM.Vector3 pos, IM.Number deltaH)
    {
        IM.Vector3 result = IM.Vector3.zero;
        IM.Vector3 vTemp = m_rimCenter;
        vTemp.y = pos.y;
        // Mirrors pos through the rim center's vertical axis at the same height, then lowers it by
        // deltaH; an offset of (1, 0) in x,z becomes (-1, 0).
        return 2 * vTemp - pos - new IM.Vector3(0, deltaH, 0);
    }

    private IM.Number CalcVecR0HoriAngle(IM.Vector3 pos, IM.Vector3 vec)
    {
        // Horizontal angle between vec and the direction to the rim center, in 0..PI; 0 means
        // heading straight at the center.
        IM.Vector3 vTemp = m_rimCenter - pos;
        vTemp.y = 0;
        IM.Vector3 vecTemp = vec;
        vecTemp.y = 0;
        return IM.Vector3.AngleRad(vTemp, vecTemp);
    }

    /// <summary>
    /// isBackBouynce
    /// </summary>
    /// <param name="count"></param>
    /// <param name="v_vec"></param>
    /// <param name="deltaAngle"></param>
    /// <param name="forceBounce"></param>
    /// <returns></returns>
    private bool IsBackBounce(int count, IM.Vector3 v_vec, IM.Number deltaAngle, bool forceBounce, ref IM.Number addUpForce)
    {
        UnityEngine.Debug.LogWarningFormat("IsBackBounce deltaAngle:{0}", deltaAngle);
        // Only the first parabola, or a forced check, can back bounce.
        if (count == 1 || forceBounce)
        {
            IM.Number horiMagnitude = IM.Math.Sqrt(v_vec.x * v_vec.x + v_vec.z * v_vec.z);
            IM.Number verticalMaginitude = IM.Math.Abs(v_vec.y);
            IM.Number moveDirTheta = IM.Math.Atan2(verticalMaginitude, horiMagnitude);
            UnityEngine.Debug.LogWarningFormat("theta:{0}, v_vec.magnitude:{1}", moveDirTheta, v_vec.magnitude);
            // A flat descent, at most 9·PI/40 from horizontal, with speed above 1 and aimed more
            // than PI/3 away from the center bounces back.
            if (moveDirTheta <= IM.Math.PI * 9 / 40)
            {
                if (v_vec.magnitude > 1)
                {

                    if (deltaAngle > IM.Math.PI / 3)
                    {
                        return true;
                    }
                    // Flat and fast but aimed near the center: no bounce, but an upward boost that
                    // grows with speed; speed 7.5 gives a fraction of 0.5 and a boost of 1.
                    addUpForce = IM.Math.Lerp(0, 2, IM.Math.Clamp(v_vec.magnitude / 15));
                    UnityEngine.Debug.LogWarningFormat("addUpForce:{0}", addUpForce);
                    return false;

                }
                return false;
            }

            return false;
        }
        return false;

    }

    /// <summary>
    /// find way to end of circleBounce
    /// </summary>
    /// <param name="random"></param>
    /// <param name="pos"></param>
    /// <param name="vec"></param>
    /// <param name="dir"></param>
    /// <returns></returns>
    private IM.Number BoundsCircleFtime(IM.Random random, IM.Vector3 pos, IM.Number vec, int dir)
    {
        IM.Vector3 crossVec = IM.Vector3.zero;
        IM.Vector3 center = m_rimCenter;
        IM.Vector3 p_c = pos - center;
        IM.Number rad = 0;
        IM.Number xCount = random.Range(1, 1);
        if (dir == 1)
        {
            // Chooses a roll angle: cCountFixed full turns plus a range that depends on the
            // position's angle to the back or forward axis and on which side of that axis it lies.
            IM.Number theta = IM.Vector3.AngleRad(p_c, IM.Vector3.back);
            crossVec = IM.Vector3.Cross(p_c, IM.Vector3.back);
            if (IM.Vector3.Dot(crossVec, IM.Vector3.up) > 0)
            {
                rad = random.Range(cCountFixed * 2 * IM.Math.PI + IM.Math.PI + theta, 2 * IM.Math.PI + cCountFixed * 2 * IM.Math.PI + theta);
            }
            else
            {
                rad = random.Range(cCountFixed * 2 * IM.Math.PI + IM.Math.PI, 2 * IM.Math.PI + cCountFixed * 2 * IM.Math.PI - theta);
            }

        }
        else
        {
            IM.Number theta = IM.Vector3.AngleRad(p_c, IM.Vector3.forward);
            crossVec = IM.Vector3.Cross(p_c, IM.Vector3.forward);
            if (IM.Vector3.Dot(crossVec, IM.Vector3.down) > 0)
            {

                rad = random.Range(cCountFixed * 2 * IM.Math.PI + IM.Math.PI, cCountFixed * 2 * IM.Math.PI + IM.Math.PI + theta);
            }
            else
            {
                rad = cCountFixed * 2 * IM.Math.PI + 2 * IM.Math.PI - theta;
            }
        }

        // Time is the angle over the angular speed, where the angular speed is the speed divided
        // by the same roll radius used in RandomCircleCarve.
        return rad / (vec / (new IM.Number(0, 425) * IM.Number.half));
    }

    public ShootSolution.SShootCurve BuildParaCurve(IM.Vector3 startPos, IM.Vector3 initVec)
    {
        ShootSolution.SShootCurve result = default(ShootSolution.SShootCurve);
        // Uses the magnitude of gravity, so g is positive and fY_a is negative.
        IM.Number g = IM.Vector3.gravity.magnitude * gFixed; ;
        result.fX_a = 0;
        result.fX_b = initVec.x;
        result.fX_c = startPos.x;
        result.fY_a = -IM.Number.half * g;
        result.fY_b = initVec.y;
        result.fY_c = startPos.y;
        result.fZ_a = 0;
        result.fZ_b = initVec.z;
        result.fZ_c = startPos.z;
        // fTime is when y reaches 0: with vy 0, a start height of 5 and g 10, it is sqrt(100)/10 =
        // 1.
        result.fTime = (initVec.y + IM.Math.Sqrt(initVec.y * initVec.y + 2 * g * startPos.y)) / g;
        return result;
    }

    private void GetPOutHightest(IM.Vector3 initPos, IM.Vector3 initVec, ref IM.Number hightest)
    {
        ShootSolution.SShootCurve curve = BuildParaCurve(initPos, initVec);

        hightest = curve.GetHighestPosition().y;
    }
    private void BoundsBounceVec(bool needReverse, ref IM.Vector3 finalVec)
    {
        // Makes z non-positive; when z is flipped and needReverse is set, x is flipped too.
        if (finalVec.z > 0)
        {
            finalVec.z *= -1;
            if (needReverse)
            {
                finalVec.x *= -1;
            }
        }
    }
    /// <summary>
    /// add curve to solution
    /// </summary>
    /// <param name="random"></param>
    /// <param name="pStart"></param>
    /// <param name="pEnd"></param>
    /// <param name="h"></param>
    /// <param name="shootParaCurve"></param>
    /// <param name="curveList"></param>
    /// <param name="totalTime"></param>
    /// <param name="count"></param>
    private void AddParaToSolution(IM.Random random, IM.Vector3 pStart, IM.Vector3 pEnd, IM.Number h, ref ShootSolution.SShootCurve shootParaCurve, ref List<ShootSolution.Curve> curveList, ref IM.Number totalTime, ref int count)
    {
        // Each call appends one parabola and increments count, so count tracks the parabolas added
        // this way.
        shootParaCurve = RandomParaCarve(pStart, pEnd, h, random);

        curveList.Add(shootParaCurve);
        totalTime += shootParaCurve.fTime;
        count++;
    }

    private void MovePToR0(IM.Vector3 r0, IM.Number horiDelta, IM.Vector3 vecDelta, ref IM.Vector3 point)
    {
        IM.Vector3 backBoard = r0 - point;
        backBoard.y = 0;
        // Moves point horizontally toward r0 by horiDelta, then adds vecDelta; its height changes
        // only through vecDelta.
        point = point + backBoard.normalized * horiDelta + vecDelta;
    }
    /// <summary>
    /// move point to out
    /// </summary>
    /// <param name="r0"></param>
    /// <param name="pStart"></param>
    /// <param name="point"></param>
    private void MoveToBoutPos(IM.Vector3 r0, IM.Vector3 pStart, ref IM.Vector3 point)
    {
        IM.Vector3 ForwardDir = point - pStart;
        ForwardDir.y = 0;

        IM.Vector3 p0 = point;
        p0.y = r0.y;

        IM.Vector3 vecOfP0;
        IM.Vector3 backBoard = r0 - p0;;
        vecOfP0 = backBoard.normalized;

        IM.Vector3 vertical = IM.Vector3.up;
        // When CalcEgdeInSide is false, the travel direction points toward or across the center,
        // so the tilt goes outward, away from r0.
        if (!CalcEgdeInSide(point, ForwardDir))
        {
            IM.Vector3 backBoardF = p0 - r0;
            vecOfP0 = backBoardF.normalized;
        }
        // A halfway Slerp between up and a horizontal unit vector gives 45 degrees, and the length
        // is point's height above rim level, so the point swings onto that slant without changing
        // its distance from p0.
        point = p0 + IM.Vector3.Slerp(vertical.normalized, vecOfP0.normalized, IM.Number.half) * (point - p0).magnitude;

    }

    private void EditeOutVec(IM.Number xFixed, IM.Number yFixed, IM.Number zFixed, ref IM.Vector3 vec)
    {
        // Scales each axis separately; a factor of 1 leaves that axis unchanged.
        vec.x *= xFixed;
        vec.y *= yFixed;
        vec.z *= zFixed;
    }
    #endregion ShootSimulation

    #region ShootResult

    /// <summary>
    /// 二次曲线
    /// </summary>
    /// <param name="curve"></param>
    /// <param name="vecInitPos"></param>
    /// <param name="vecInitVel"></param>
    public static void CalculateShootCurve(ref ShootSolution.SShootCurve curve, IM.Vector3 vecInitPos, IM.Vector3 vecInitVel)
    {
        // Sets the coefficients from a start position and a velocity, with gravity scaled by the
        // singleton's gFixed; fTime is not set here.
        curve.fX_a = 0;
        curve.fX_b = vecInitVel.x;
        curve.fX_c = vecInitPos.x;

        curve.fY_a = IM.Number.half * IM.Vector3.gravity.y * Singleton<ShootSimulation>.Instance.gFixed; ;
        curve.fY_b = vecInitVel.y;
        curve.fY_c = vecInitPos.y;

        curve.fZ_a = 0;
        curve.fZ_b = vecInitVel.z;
        curve.fZ_c = vecInitPos.z;
    }

	private bool _checkKnockRim()
	{
        // Always reports a hit.
        return true;
    }

	private bool _checkKnockBoard()
	{

        return true;
    }
    #endregion
}
