using System.Collections.Generic;

/// <summary>
/// 战斗力配置: the weight of each basic attribute by position ("FightingCapacity"), the score
/// margin a stronger team is expected to win by for a strength ratio ("FightingCapacityDiff"), and
/// the attribute boost a strong team gets for falling short of it ("FightingCapacityEnhance").
/// </summary>
public class FightingCapacityConfig : ConfigBase
{
    Dictionary<int, Dictionary<string, IM.Number>> factors = new Dictionary<int, Dictionary<string, IM.Number>>();
    List<KeyValuePair<IM.Number, int>> scoreDiffs = new List<KeyValuePair<IM.Number, int>>();
    List<KeyValuePair<int, IM.Number>> enhanceFactors = new List<KeyValuePair<int, IM.Number>>();

    public FightingCapacityConfig()
    {
        RegisterFile("FightingCapacity", ReadFactor);
        RegisterFile("FightingCapacityDiff", ReadDiff);
        RegisterFile("FightingCapacityEnhance", ReadEnhance);
    }

    /// <summary>
    /// 0 for a position or attribute with no weight.
    /// </summary>
    public IM.Number GetCapacityFactor(int position, string symbol)
    {
        Dictionary<string, IM.Number> bySymbol;
        IM.Number factor;
        if (factors.TryGetValue(position, out bySymbol) && bySymbol.TryGetValue(symbol, out factor))
        {
            return factor;
        }
        return IM.Number.zero;
    }

    /// <summary>
    /// The margin of the highest row whose ratio is not above rate; 0 below the first row.
    /// </summary>
    public int GetExpectedScoreDiff(IM.Number rate)
    {
        int diff = 0;
        foreach (var item in scoreDiffs)
        {
            if (item.Key <= rate)
            {
                diff = item.Value;
            }
        }
        return diff;
    }

    /// <summary>
    /// The boost of the highest row whose shortfall is not above lack; 0 below the first row.
    /// </summary>
    public IM.Number GetEnhanceFactor(int lack)
    {
        IM.Number factor = IM.Number.zero;
        foreach (var item in enhanceFactors)
        {
            if (item.Key <= lack)
            {
                factor = item.Value;
            }
        }
        return factor;
    }

    void ReadFactor(string text)
    {
        factors.Clear();
        foreach (TabRow row in TabRow.Read("FightingCapacity", text))
        {
            int position = row.Int("position");
            if (!factors.ContainsKey(position))
            {
                factors.Add(position, new Dictionary<string, IM.Number>());
            }
            factors[position][row.Str("symbol")] = row.Number("factor");
        }
    }

    void ReadDiff(string text)
    {
        scoreDiffs.Clear();
        foreach (TabRow row in TabRow.Read("FightingCapacityDiff", text))
        {
            scoreDiffs.Add(new KeyValuePair<IM.Number, int>(row.Number("rate"), row.Int("score_diff")));
        }
        scoreDiffs.Sort((a, b) => a.Key.raw.CompareTo(b.Key.raw));
    }

    void ReadEnhance(string text)
    {
        enhanceFactors.Clear();
        foreach (TabRow row in TabRow.Read("FightingCapacityEnhance", text))
        {
            enhanceFactors.Add(new KeyValuePair<int, IM.Number>(row.Int("lack"), row.Number("factor")));
        }
        enhanceFactors.Sort((a, b) => a.Key.CompareTo(b.Key));
    }
}
