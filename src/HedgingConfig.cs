using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// An attribute that works against another one: id is the attribute that gives the bonus,
/// oppositeID the one it is measured against.
/// </summary>
public class HedgeFactor
{
    public uint id;
    public uint oppositeID;
    public IM.PrecNumber factor;
}

/// <summary>
/// 对抗配置: the tuning values of "Hedging" by type and name ("factor"/"ReboundHeightFactor",
/// "multiply"/"DunkNear", ...), the multiplier hedgings of "HedgingMult" (several opposites per
/// id) and the level hedgings of "HedgingLevel" (one opposite per id).
/// </summary>
public class HedgingConfig : ConfigBase
{
    Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>();
    Dictionary<uint, List<HedgeFactor>> multHedges = new Dictionary<uint, List<HedgeFactor>>();
    Dictionary<uint, HedgeFactor> levelHedges = new Dictionary<uint, HedgeFactor>();

    public HedgingConfig()
    {
        RegisterFile("Hedging", ReadHedging);
        RegisterFile("HedgingMult", ReadMult);
        RegisterFile("HedgingLevel", ReadLevel);
    }

    public IM.Number GetAttribute(string type, string name)
    {
        IM.Number value;
        IM.Number.TryParse(GetValue(type, name), out value);
        return value;
    }

    public IM.PrecNumber GetAttribute2(string type, string name)
    {
        return ParsePrec(GetValue(type, name));
    }

    public IM.PrecNumber GetRatio(string type, string name)
    {
        return ParsePrec(GetValue(type, name));
    }

    /// <summary>
    /// null when the id has no multiplier hedging.
    /// </summary>
    public List<HedgeFactor> GetMultHedgeDataById(uint id)
    {
        List<HedgeFactor> list = null;
        multHedges.TryGetValue(id, out list);
        return list;
    }

    /// <summary>
    /// null when the id has no level hedging.
    /// </summary>
    public HedgeFactor GetHedgeLevelFactor(uint id)
    {
        HedgeFactor factor = null;
        levelHedges.TryGetValue(id, out factor);
        return factor;
    }

    /// <summary>
    /// A missing value is logged and reads as 0.
    /// </summary>
    string GetValue(string type, string name)
    {
        Dictionary<string, string> names;
        string value;
        if (values.TryGetValue(type, out names) && names.TryGetValue(name, out value))
        {
            return value;
        }
        Debug.LogErrorFormat("Hedging has no {0} {1}", type, name);
        return "0";
    }

    /// <summary>
    /// Decimal text to the 1/65536 steps of PrecNumber, without going through floats.
    /// </summary>
    static IM.PrecNumber ParsePrec(string text)
    {
        decimal value;
        decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        IM.PrecNumber n = IM.PrecNumber.zero;
        n.raw = (int)Math.Round(value * 65536);
        return n;
    }

    void ReadHedging(string text)
    {
        values.Clear();
        foreach (TabRow row in TabRow.Read("Hedging", text))
        {
            string type = row.Str("type");
            if (!values.ContainsKey(type))
            {
                values.Add(type, new Dictionary<string, string>());
            }
            values[type][row.Str("name")] = row.Str("value");
        }
    }

    static HedgeFactor ReadFactor(TabRow row)
    {
        return new HedgeFactor { id = row.UInt("id"), oppositeID = row.UInt("opposite_id"), factor = ParsePrec(row.Str("factor")) };
    }

    void ReadMult(string text)
    {
        multHedges.Clear();
        foreach (TabRow row in TabRow.Read("HedgingMult", text))
        {
            HedgeFactor factor = ReadFactor(row);
            if (!multHedges.ContainsKey(factor.id))
            {
                multHedges.Add(factor.id, new List<HedgeFactor>());
            }
            multHedges[factor.id].Add(factor);
        }
    }

    void ReadLevel(string text)
    {
        levelHedges.Clear();
        foreach (TabRow row in TabRow.Read("HedgingLevel", text))
        {
            HedgeFactor factor = ReadFactor(row);
            levelHedges[factor.id] = factor;
        }
    }
}
