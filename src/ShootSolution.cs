using System.Collections.Generic;
using IM;

/// <summary>
/// A recorded ball flight for one shot: the arcs from the release to the rim and on the rim (one
/// curve after another, m_fTime in all), whether the ball goes in, and where and how fast it leaves
/// the last curve. ShootSimulation records them, ShootSolutionManager hands them out.
/// </summary>
public class ShootSolution
{
    public enum Type
    {
        Shoot,
        Layup,
        Dunk,
    }

    public enum CurveType
    {
        Para,
        Circle,
        CentrifugalCircle1,
    }

    /// <summary>
    /// One piece of the flight; time runs from 0 at its start to GetfTime() at its end.
    /// </summary>
    public interface Curve
    {
        Vector3 GetPosition(Number time);
        Vector3 GetFinalVec();
        Number GetfTime();
        /// <summary>A coefficient by name, as text ("0" for a name the curve has not).</summary>
        string GetRatio(string name);
        /// <summary>The same curve turned by rot about the origin, then moved by offset.</summary>
        Curve Place(Quaternion rot, Vector3 offset);
    }

    /// <summary>
    /// A parabola: each coordinate is a*t^2 + b*t + c, ending at fEndPos after fTime.
    /// </summary>
    public struct SShootCurve : Curve
    {
        public static SShootCurve m_default = default(SShootCurve);

        public Number fX_a, fX_b, fX_c;
        public Number fY_a, fY_b, fY_c;
        public Number fZ_a, fZ_b, fZ_c;
        public Number fTime;
        public Vector3 fEndPos;

        public Vector3 GetPosition(Number t)
        {
            return new Vector3(fX_a * t * t + fX_b * t + fX_c, fY_a * t * t + fY_b * t + fY_c, fZ_a * t * t + fZ_b * t + fZ_c);
        }

        public Vector3 GetFinalVec()
        {
            return new Vector3(2 * fX_a * fTime + fX_b, 2 * fY_a * fTime + fY_b, 2 * fZ_a * fTime + fZ_b);
        }

        public Number GetfTime()
        {
            return fTime;
        }

        /// <summary>
        /// The top of the arc; the start when the arc only falls.
        /// </summary>
        public Vector3 GetHighestPosition()
        {
            if (fY_a >= 0 || fY_b <= 0)
            {
                return GetPosition(Number.zero);
            }
            return GetPosition(-fY_b / (2 * fY_a));
        }

        public string GetRatio(string name)
        {
            switch (name)
            {
                case "fX_a": return fX_a.ToString();
                case "fX_b": return fX_b.ToString();
                case "fX_c": return fX_c.ToString();
                case "fY_a": return fY_a.ToString();
                case "fY_b": return fY_b.ToString();
                case "fY_c": return fY_c.ToString();
                case "fZ_a": return fZ_a.ToString();
                case "fZ_b": return fZ_b.ToString();
                case "fZ_c": return fZ_c.ToString();
                case "fTime": return fTime.ToString();
            }
            return "0";
        }

        public Curve Place(Quaternion rot, Vector3 offset)
        {
            SShootCurve curve = this;
            Vector3 a = rot * new Vector3(fX_a, fY_a, fZ_a);
            Vector3 b = rot * new Vector3(fX_b, fY_b, fZ_b);
            Vector3 c = rot * new Vector3(fX_c, fY_c, fZ_c) + offset;
            curve.fX_a = a.x; curve.fY_a = a.y; curve.fZ_a = a.z;
            curve.fX_b = b.x; curve.fY_b = b.y; curve.fZ_b = b.z;
            curve.fX_c = c.x; curve.fY_c = c.y; curve.fZ_c = c.z;
            curve.fEndPos = rot * fEndPos + offset;
            return curve;
        }
    }

    /// <summary>
    /// The ball rolling round the rim from startPos: it closes in on the circle of the given radius
    /// about center at Vec metres a second, turning the way dir says (1 or -1), for fTime. With
    /// isVecReduce it slows to half that speed by the end; when it drops in (isCircleIn or
    /// isInCircle) the circle shrinks to the center and the ball sinks DROP metres.
    /// </summary>
    public struct CircleCurve : Curve
    {
        static readonly Number DROP = new Number(0, 300);

        public Vector3 center;
        public Vector3 startPos;
        public Number radius;
        public int dir;
        public Number Vec;
        public Number fTime;
        public bool isVecReduce;
        public bool isCircleIn;
        public bool isInCircle;

        bool dropsIn
        {
            get { return isCircleIn || isInCircle; }
        }

        Vector3 startOffset
        {
            get { return new Vector3(startPos.x - center.x, 0, startPos.z - center.z); }
        }

        /// <summary>
        /// Angle turned by time t, in radians.
        /// </summary>
        Number Angle(Number t)
        {
            Number r0 = startOffset.magnitude;
            if (r0 == 0 || fTime == 0)
            {
                return Number.zero;
            }
            Number turned = isVecReduce ? t - t * t / (4 * fTime) : t;
            return Vec / r0 * turned;
        }

        Number Radius(Number t)
        {
            Number s = fTime == 0 ? Number.one : Math.Clamp(t / fTime);
            Number r = Math.Lerp(startOffset.magnitude, radius, s);
            return dropsIn ? r * (1 - s) : r;
        }

        public Vector3 GetPosition(Number t)
        {
            Vector3 m = startOffset.normalized * Radius(t);
            Number angle = dir * Angle(t);
            Number cos = Math.Cos(angle), sin = Math.Sin(angle);
            Number s = fTime == 0 ? Number.one : Math.Clamp(t / fTime);
            Number y = startPos.y - (dropsIn ? DROP * s * s : Number.zero);
            return new Vector3(center.x + cos * m.x + sin * m.z, y, center.z - sin * m.x + cos * m.z);
        }

        public Vector3 GetFinalVec()
        {
            Vector3 m = GetPosition(fTime) - center;
            m.y = 0;
            Number speed = isVecReduce ? Vec / 2 : Vec;
            Vector3 tangent = new Vector3(m.z, 0, -m.x).normalized * (dir * speed);
            tangent.y = dropsIn && fTime != 0 ? -2 * DROP / fTime : Number.zero;
            return tangent;
        }

        public Number GetfTime()
        {
            return fTime;
        }

        public string GetRatio(string name)
        {
            switch (name)
            {
                case "radius": return radius.ToString();
                case "dir": return dir.ToString();
                case "Vec": return Vec.ToString();
                case "fTime": return fTime.ToString();
            }
            return "0";
        }

        public Curve Place(Quaternion rot, Vector3 offset)
        {
            CircleCurve curve = this;
            curve.center = rot * center + offset;
            curve.startPos = rot * startPos + offset;
            return curve;
        }
    }

    public int m_id;
    public Vector3 m_vInitPos;
    /// <summary>
    /// Where the ball really leaves the hand; the first curve bends from here to m_vInitPos.
    /// </summary>
    public Vector3 m_vStartPos;
    public Vector3 m_vInitVel;
    public Vector3 m_vFinPos;
    public Vector3 m_vFinVel;
    public Number m_fTime;
    public Number m_fMaxHeight;
    public bool m_bSuccess;
    public bool m_bCleanShot;
    public bool m_BounceIn;
    public bool m_addMiddleState;

    // The ShootSimulation settings a solution was recorded with.
    public Number m_H0;
    public Number m_refuceFixed;
    public Number m_addUpForce;
    public int m_vertiCount;
    public int m_horiCount;
    public Number m_Ccount;
    public Number m_FBxzFixed;
    public Number m_cOnVecFixed;
    public Vector3 m_outVecFixed;

    public List<Curve> m_ShootCurveList = new List<Curve>();

    public void ClearCurve()
    {
        m_ShootCurveList.Clear();
        m_fTime = Number.zero;
    }

    /// <summary>
    /// The ball's position time seconds into the flight. False past the last curve (pos is then
    /// m_vFinPos).
    /// </summary>
    public bool GetPosition(Number time, out Vector3 pos)
    {
        pos = m_vFinPos;
        if (time > m_fTime || m_ShootCurveList.Count == 0)
        {
            return false;
        }

        Number t = time;
        for (int i = 0; i < m_ShootCurveList.Count; ++i)
        {
            Curve curve = m_ShootCurveList[i];
            Number length = curve.GetfTime();
            if (t <= length || i == m_ShootCurveList.Count - 1)
            {
                pos = curve.GetPosition(t);
                if (i == 0 && length > 0)
                {
                    pos += (m_vStartPos - m_vInitPos) * (1 - Math.Clamp(t / length));
                }
                return true;
            }
            t -= length;
        }
        return false;
    }

    public ShootSolution Clone()
    {
        ShootSolution solution = (ShootSolution)MemberwiseClone();
        solution.m_ShootCurveList = new List<Curve>(m_ShootCurveList);
        return solution;
    }

    /// <summary>
    /// A copy turned by rot about the origin and moved by offset.
    /// </summary>
    public ShootSolution Place(Quaternion rot, Vector3 offset)
    {
        ShootSolution solution = Clone();
        solution.m_vInitPos = rot * m_vInitPos + offset;
        solution.m_vStartPos = rot * m_vStartPos + offset;
        solution.m_vFinPos = rot * m_vFinPos + offset;
        solution.m_vInitVel = rot * m_vInitVel;
        solution.m_vFinVel = rot * m_vFinVel;
        for (int i = 0; i < solution.m_ShootCurveList.Count; ++i)
        {
            solution.m_ShootCurveList[i] = m_ShootCurveList[i].Place(rot, offset);
        }
        return solution;
    }
}
