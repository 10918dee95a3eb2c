using System.Collections.Generic;

/// <summary>
/// A rebound band: from min_rebound rebound attribute up, how high and how far a player reaches
/// for the ball.
/// </summary>
public class ReboundAttr
{
    public uint min_rebound;
    public IM.Number height;
    public IM.Number dist;
}

/// <summary>
/// 篮板属性配置: the bands of "ReboundAttr", sorted by min_rebound.
/// </summary>
public class ReboundAttrConfig : ConfigBase
{
    public List<ReboundAttr> reboundAttrs = new List<ReboundAttr>();
    string name = "ReboundAttr";

    public ReboundAttrConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        reboundAttrs.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            reboundAttrs.Add(new ReboundAttr { min_rebound = row.UInt("min_rebound"), height = row.Number("height"), dist = row.Number("dist") });
        }
        reboundAttrs.Sort((a, b) => a.min_rebound.CompareTo(b.min_rebound));
    }
}
