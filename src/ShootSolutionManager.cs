using System;
using System.Collections.Generic;
using IM;
using Math = IM.Math;
using Debug = UnityEngine.Debug;

/// <summary>
/// The clean-shot rate's bounds.
/// </summary>
public class RangeValue
{
    public Number min;
    public Number max;
}

/// <summary>
/// 投篮方案: hands out recorded ball flights. "ShootSolutionSet" holds the settings (name, value):
/// clean_min and clean_max bound the clean-shot rate, rim_center is where the rim stood when the
/// flights were recorded, and the sectors split the floor round the rim into sector_angles slices
/// of the half circle in front of it (from the left, seen from the court) times distance bands cut
/// at sector_dists ("1.5&3"). The flights themselves, "ShootSolution", are read by
/// LoadShootSolutionSet: one row each with id, type (ShootSolution.Type), success and clean (1/0),
/// init_pos, init_vel, fin_pos, fin_vel ("x,y,z") and curves, "|"-separated, each
/// "P:xa,xb,xc,ya,yb,yc,za,zb,zc,time" (a parabola) or
/// "C:cx,cy,cz,sx,sy,sz,radius,dir,speed,time,reduce,circleIn,inCircle" (round the rim).
/// </summary>
public class ShootSolutionManager : ConfigBase
{
    const string SOLUTION_FILE = "ShootSolution";

    public RangeValue cleanRange = new RangeValue();
    Vector3 recordedRimCenter;
    int sectorAngles = 1;
    List<Number> sectorDists = new List<Number>();

    /// <summary>
    /// A recorded flight, its type and the sector it was shot from.
    /// </summary>
    class Entry
    {
        public ShootSolution solution;
        public ShootSolution.Type type;
        public int sector;
    }

    List<Entry> solutions;

    public ShootSolutionManager()
    {
        RegisterFile("ShootSolutionSet", ReadSet);
    }

    /// <summary>
    /// Reads the flights unless they are already read (reload reads them again). False, with an
    /// error logged, when there is none.
    /// </summary>
    public bool LoadShootSolutionSet(bool reload)
    {
        if (solutions != null && !reload)
        {
            return solutions.Count > 0;
        }

        solutions = new List<Entry>();
        string text = loader != null ? loader.LoadText(SOLUTION_FILE) : null;
        if (text != null)
        {
            ReadSolutions(text);
        }
        if (solutions.Count == 0)
        {
            Debug.LogErrorFormat("No shoot solution in {0}", SOLUTION_FILE);
        }
        return solutions.Count > 0;
    }

    /// <summary>
    /// The sector of a floor position: band * sector_angles + slice. Positions behind the rim
    /// count in the outermost slice of their side.
    /// </summary>
    public int CalcSectorIdx(Vector3 rimCenter, Vector3 pos)
    {
        Vector3 d = pos - rimCenter;
        d.y = 0;
        int band = 0;
        Number dist = d.magnitude;
        foreach (Number edge in sectorDists)
        {
            if (dist >= edge)
            {
                ++band;
            }
        }
        Number angle = Math.Clamp(Math.Atan2(d.x, -d.z) + Math.PI / 2, Number.zero, Math.PI);
        int slice = System.Math.Min((int)(angle * sectorAngles / Math.PI), sectorAngles - 1);
        return band * sectorAngles + slice;
    }

    /// <summary>
    /// A flight for a shot from pos at the rim at rimCenter: one of the given type and outcome
    /// (and, for a make, clean or not) recorded nearest to pos's sector, chosen with random, turned
    /// round the rim to come from pos's side and starting at its recorded release point. Falls back
    /// to any cleanness, then to the Shoot type; null when nothing was read.
    /// </summary>
    public ShootSolution GetShootSolution(IM.Random random, Vector3 rimCenter, Vector3 pos, bool success, ShootSolution.Type type, bool clean)
    {
        LoadShootSolutionSet(false);
        int sector = CalcSectorIdx(rimCenter, pos);
        List<Entry> candidates = Nearest(sector, e => e.solution.m_bSuccess == success && e.type == type && (!success || e.solution.m_bCleanShot == clean));
        if (candidates.Count == 0)
        {
            candidates = Nearest(sector, e => e.solution.m_bSuccess == success && e.type == type);
        }
        if (candidates.Count == 0)
        {
            candidates = Nearest(sector, e => e.solution.m_bSuccess == success && e.type == ShootSolution.Type.Shoot);
        }
        if (candidates.Count == 0)
        {
            return null;
        }

        ShootSolution recorded = candidates[random.Range(0, candidates.Count)].solution;
        Quaternion rot = Quaternion.AngleAxis(Vector3.FromToAngle(recorded.m_vInitPos - recordedRimCenter, pos - rimCenter), Vector3.up);
        return recorded.Place(rot, rimCenter - rot * recordedRimCenter);
    }

    /// <summary>
    /// The index-th recorded shot (counting round) of a sector with the given outcome, where it was
    /// recorded; null when the sector has none.
    /// </summary>
    public ShootSolution GetShootSolution(int sector, bool success, int index)
    {
        LoadShootSolutionSet(false);
        List<Entry> list = solutions.FindAll(e => e.solution.m_bSuccess == success && e.sector == sector);
        if (list.Count == 0)
        {
            return null;
        }
        return list[index % list.Count].solution.Clone();
    }

    /// <summary>
    /// The matching flights of the sector nearest to the given one: the nearest distance band
    /// first, then the nearest slice.
    /// </summary>
    List<Entry> Nearest(int sector, Predicate<Entry> match)
    {
        List<Entry> best = new List<Entry>();
        int bestDistance = int.MaxValue;
        foreach (Entry entry in solutions)
        {
            if (!match(entry))
            {
                continue;
            }
            int other = entry.sector;
            int distance = System.Math.Abs(other / sectorAngles - sector / sectorAngles) * 1000 + System.Math.Abs(other % sectorAngles - sector % sectorAngles);
            if (distance < bestDistance)
            {
                best.Clear();
                bestDistance = distance;
            }
            if (distance == bestDistance)
            {
                best.Add(entry);
            }
        }
        return best;
    }

    void ReadSet(string text)
    {
        sectorDists.Clear();
        foreach (TabRow row in TabRow.Read("ShootSolutionSet", text))
        {
            string value = row.Str("value");
            switch (row.Str("name"))
            {
                case "clean_min": Number.TryParse(value, out cleanRange.min); break;
                case "clean_max": Number.TryParse(value, out cleanRange.max); break;
                case "rim_center": recordedRimCenter = TabRow.ParseVector3(value); break;
                case "sector_angles": sectorAngles = System.Math.Max(1, row.Int("value")); break;
                case "sector_dists":
                    foreach (string edge in value.Split('&'))
                    {
                        sectorDists.Add(Number.Parse(edge));
                    }
                    break;
            }
        }
        solutions = null;
    }

    void ReadSolutions(string text)
    {
        foreach (TabRow row in TabRow.Read(SOLUTION_FILE, text))
        {
            ShootSolution solution = new ShootSolution();
            solution.m_id = row.Int("id");
            solution.m_bSuccess = row.UInt("success") == 1;
            solution.m_bCleanShot = row.UInt("clean") == 1;
            solution.m_vInitPos = TabRow.ParseVector3(row.Str("init_pos"));
            solution.m_vStartPos = solution.m_vInitPos;
            solution.m_vInitVel = TabRow.ParseVector3(row.Str("init_vel"));
            solution.m_vFinPos = TabRow.ParseVector3(row.Str("fin_pos"));
            solution.m_vFinVel = TabRow.ParseVector3(row.Str("fin_vel"));
            foreach (string item in row.Str("curves").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ShootSolution.Curve curve = ParseCurve(item);
                solution.m_ShootCurveList.Add(curve);
                solution.m_fTime += curve.GetfTime();
            }
            foreach (ShootSolution.Curve curve in solution.m_ShootCurveList)
            {
                if (curve is ShootSolution.SShootCurve)
                {
                    Number top = ((ShootSolution.SShootCurve)curve).GetHighestPosition().y;
                    if (top > solution.m_fMaxHeight)
                    {
                        solution.m_fMaxHeight = top;
                    }
                }
            }
            Entry entry = new Entry { solution = solution, sector = CalcSectorIdx(recordedRimCenter, solution.m_vInitPos) };
            entry.type = (ShootSolution.Type)Enum.Parse(typeof(ShootSolution.Type), row.Str("type"));
            solutions.Add(entry);
        }
    }

    static ShootSolution.Curve ParseCurve(string text)
    {
        string[] kind = text.Split(':');
        string[] cells = kind[1].Split(',');
        Number[] n = new Number[cells.Length];
        for (int i = 0; i < cells.Length; ++i)
        {
            n[i] = Number.Parse(cells[i]);
        }

        if (kind[0] == "C")
        {
            ShootSolution.CircleCurve circle = default(ShootSolution.CircleCurve);
            circle.center = new Vector3(n[0], n[1], n[2]);
            circle.startPos = new Vector3(n[3], n[4], n[5]);
            circle.radius = n[6];
            circle.dir = (int)n[7];
            circle.Vec = n[8];
            circle.fTime = n[9];
            circle.isVecReduce = n[10] != 0;
            circle.isCircleIn = n[11] != 0;
            circle.isInCircle = n[12] != 0;
            return circle;
        }

        ShootSolution.SShootCurve para = default(ShootSolution.SShootCurve);
        para.fX_a = n[0]; para.fX_b = n[1]; para.fX_c = n[2];
        para.fY_a = n[3]; para.fY_b = n[4]; para.fY_c = n[5];
        para.fZ_a = n[6]; para.fZ_b = n[7]; para.fZ_c = n[8];
        para.fTime = n[9];
        para.fEndPos = para.GetPosition(para.fTime);
        return para;
    }
}
