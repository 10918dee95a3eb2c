using System.Collections.Generic;

/// <summary>
/// Where the players stand at the tip-off: one slot per team member, home team at offenses.
/// </summary>
public class TipOffPos
{
    public List<IM.Transform> offenses_transform = new List<IM.Transform>();
    public List<IM.Transform> defenses_transform = new List<IM.Transform>();
}

/// <summary>
/// Where the players stand when play restarts: slot 0 is the ball holder's, each defender takes
/// the slot of the player he guards.
/// </summary>
public class BeginPos
{
    public List<IM.Transform> offenses_transform = new List<IM.Transform>();
    public List<IM.Transform> defenses_transform = new List<IM.Transform>();
}

/// <summary>
/// 比赛站位配置: the rows of "MatchPoints", each a slot of kind "tipoff" or "begin", side "offense"
/// or "defense", in slot order, at position "x,y,z" facing angle degrees about up (0 faces +z).
/// </summary>
public class MatchPointsConfig : ConfigBase
{
    public TipOffPos TipOffPos { get; private set; }
    public BeginPos BeginPos { get; private set; }

    public MatchPointsConfig()
    {
        TipOffPos = new TipOffPos();
        BeginPos = new BeginPos();
        RegisterFile("MatchPoints", ReadConfig);
    }

    void ReadConfig(string text)
    {
        TipOffPos = new TipOffPos();
        BeginPos = new BeginPos();
        foreach (TabRow row in TabRow.Read("MatchPoints", text))
        {
            IM.Transform transform = new IM.Transform(TabRow.ParseVector3(row.Str("position")),
                IM.Quaternion.AngleAxis(row.Number("angle"), IM.Vector3.up));
            bool offense = row.Str("side") == "offense";
            if (row.Str("kind") == "tipoff")
            {
                (offense ? TipOffPos.offenses_transform : TipOffPos.defenses_transform).Add(transform);
            }
            else
            {
                (offense ? BeginPos.offenses_transform : BeginPos.defenses_transform).Add(transform);
            }
        }
    }
}
