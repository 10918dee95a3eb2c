/*
 * ReadConfig rebuilds three views of the same rows on each load: the list in file order, a lookup
 * by id and a lookup by symbol. The getters read only the lookups and give null, false or a
 * default for an unknown key.
 */
using System;
using System.Collections.Generic;
using telnorix.proto.msg;

/// <summary>
/// The role attributes: id, kind, symbol (the name other tables use) and whether talent scales it.
/// </summary>
public class AttrNameConfig : ConfigBase
{
    private string name = "AttrName";
    public List<AttrNameData> AttrNameDatas = new List<AttrNameData>();
    private Dictionary<uint, AttrNameData> byId = new Dictionary<uint, AttrNameData>();
    private Dictionary<string, AttrNameData> bySymbol = new Dictionary<string, AttrNameData>();

    public AttrNameConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// The recommend column is "id&amp;id".
    /// </summary>
    void ReadConfig(string text)
    {
        AttrNameDatas.Clear();
        byId.Clear();
        bySymbol.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            AttrNameData data = new AttrNameData();
            data.id = row.UInt("id");
            // The type cell must hold an AttributeType member name or its number, because
            // Enum.Parse throws on anything else.
            data.type = (AttributeType)Enum.Parse(typeof(AttributeType), row.Str("type"));
            data.symbol = row.Str("symbol");
            data.name = row.Str("name");
            data.display = row.UInt("display");
            data.is_factor = row.UInt("is_factor");
            IM.Number.TryParse(row.Str("fc_weight"), out data.fc_weight);
            data.recommend = row.UInts("recommend");
            AttrNameDatas.Add(data);
            // A repeated id or symbol leaves the later row in the lookup, while the list keeps
            // both rows.
            byId[data.id] = data;
            bySymbol[data.symbol] = data;
        }
    }

    public AttrNameData GetAttrNameDataById(uint id)
    {
        AttrNameData data;
        byId.TryGetValue(id, out data);
        return data;
    }

    public AttrNameData GetAttrData(string symbol)
    {
        AttrNameData data;
        bySymbol.TryGetValue(symbol, out data);
        return data;
    }

    /// <summary>
    /// Null for an unknown id.
    /// </summary>
    public string GetAttrSymbol(uint id)
    {
        AttrNameData data = GetAttrNameDataById(id);
        return data != null ? data.symbol : null;
    }

    public bool IsFactor(uint id)
    {
        AttrNameData data = GetAttrNameDataById(id);
        // Only the exact value 1 marks a talent-scaled attribute. An unknown id gives false.
        return data != null && data.is_factor == 1;
    }

    public AttributeType GetTypeBySymbol(string symbol)
    {
        AttrNameData data = GetAttrData(symbol);
        // An unknown symbol gives the enum's zero value, which looks the same as a real attribute
        // of that type.
        return data != null ? data.type : default(AttributeType);
    }
}
