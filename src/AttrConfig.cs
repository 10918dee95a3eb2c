/*
 * Plain holders for attribute configuration. AttrData bundles one set of level, quality, skills
 * and named attribute values. The captain and role classes hold lists of AttrData. RobotAttrData
 * pairs one AttrData with level-range, streak, position and AI settings.
 */
using System.Collections.Generic;

//属性数据
public class AttrData
{
    public uint level = 0;
    public uint quality = 0;
    public uint bias = 0;
    public uint talent = 0;

    public IM.Number fightingCapacity;
    public List<uint> skills = new List<uint>();
    /// <summary>
    /// Attribute values keyed by attribute name.
    /// </summary>
    public Dictionary<string, uint> attrs = new Dictionary<string, uint>();
}

//球队一级属性
public class CaptainAttrData
{
    public List<AttrData> captainAttrs = new List<AttrData>();
}

public class RoleAttrData
{
    public List<AttrData> roleAttrs = new List<AttrData>();
}

//电脑球员配置
public class RobotAttrData
{
    public uint min_level = 0;
    public uint max_level = 0;
    public uint winning_streak = 0;
    public telnorix.proto.msg.PositionType position;
    public uint AIID = 0;

    /// <summary>
    /// Stays null until a caller assigns it.
    /// </summary>
    public AttrData attrData = null;
}
