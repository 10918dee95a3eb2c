using System.Collections.Generic;

/// <summary>
/// Splits the floor in front of the basket into sectors (rings by distance, slices by angle) whose
/// centers are the spots players run to when they move without the ball.
/// </summary>
public class RoadPathManager
{
    public class Sector
    {
        public int ring;
        public int slice;
        public IM.Vector3 center;
    }

    public List<Sector> m_sectors = new List<Sector>();
    IM.Vector3 m_origin;
    IM.Number m_angle;
    IM.Number m_innerRadius;
    IM.Number m_ringWidth;
    int m_rings;
    int m_slices;

    /// <summary>
    /// 'angle' (degrees) is the whole span, centered on the way from the basket into the court; the rings run from
    /// innerRadius to outerRadius round 'origin'.
    /// </summary>
    public void BuildSectors(IM.Vector3 origin, IM.Number angle, int rings, int slices, IM.Number outerRadius, IM.Number innerRadius, GameMatch match)
    {
        m_sectors.Clear();
        m_origin = origin;
        m_origin.y = IM.Number.zero;
        m_angle = angle;
        m_rings = rings;
        m_slices = slices;
        m_innerRadius = innerRadius;
        m_ringWidth = (outerRadius - innerRadius) / rings;
        for (int r = 0; r < rings; ++r)
        {
            for (int s = 0; s < slices; ++s)
            {
                IM.Number a = -angle * IM.Number.half + angle * (s * 2 + 1) / (slices * 2);
                IM.Number dist = innerRadius + m_ringWidth * (r * 2 + 1) / 2;
                IM.Vector3 dir = IM.Quaternion.AngleAxis(a, IM.Vector3.up) * IM.Vector3.back;
                m_sectors.Add(new Sector() { ring = r, slice = s, center = m_origin + dir * dist });
            }
        }
    }

    // The sectors' edges: the slices' angles (degrees) and the rings' radii, for the debug lines.
    public List<IM.Number> m_AngleList
    {
        get
        {
            List<IM.Number> angles = new List<IM.Number>();
            for (int s = 0; s <= m_slices; ++s)
            {
                angles.Add(180 - m_angle * IM.Number.half + m_angle * s / m_slices);
            }
            return angles;
        }
    }

    public List<IM.Number> m_DistanceList
    {
        get
        {
            List<IM.Number> radii = new List<IM.Number>();
            for (int r = 0; r <= m_rings; ++r)
            {
                radii.Add(m_innerRadius + m_ringWidth * r);
            }
            return radii;
        }
    }

    public void OnDebugDraw()
    {
        foreach (Sector sector in m_sectors)
        {
            UnityEngine.Debug.DrawLine(sector.center, sector.center + IM.Vector3.up, UnityEngine.Color.yellow);
        }
    }
}

/// <summary>
/// One turn of the lock-step match: every account's input (in the match's account order) and the
/// connection changes of the accounts.
/// </summary>
public class TurnInfo
{
    public class Input
    {
        public uint dir;
        public uint cmd;
    }

    public class ClientState
    {
        public int state;
        public int index;
    }

    public int turnID;
    public List<Input> inputs = new List<Input>();
    public List<ClientState> client_states = new List<ClientState>();
}

/// <summary>
/// How one attribute fares against another: base + k * (a - b) / (a + b), kept within [min, max],
/// with base, k, min and max given per name by the hedging table.
/// </summary>
public class HedgingHelper
{
    string m_name;
    string m_type;

    public HedgingHelper(string name, string type = "")
    {
        m_name = name;
        m_type = type;
    }

    public IM.Number Calc(IM.Number a, IM.Number b)
    {
        HedgingConfig config = MonoSingleton<ConfigManager>.Instance.GetConfig<HedgingConfig>();
        IM.Number baseRate = config.GetAttribute("hedging_base", m_name);
        IM.Number k = config.GetAttribute("hedging_k", m_name);
        IM.Number min = config.GetAttribute("hedging_min", m_name);
        IM.Number max = config.GetAttribute("hedging_max", m_name);
        IM.Number sum = a + b;
        IM.Number rate = sum > IM.Number.zero ? baseRate + k * (a - b) / sum : baseRate;
        return IM.Math.Clamp(rate, min, max);
    }
}
