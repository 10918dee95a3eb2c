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
        foreach (Dictionary<string, string> row in CommonFunction.ReadTxtRows(name, text))
        {
            AttrNameData data = new AttrNameData();
            data.id = CommonFunction.GetUInt(row, "id");
            data.type = (AttributeType)Enum.Parse(typeof(AttributeType), CommonFunction.GetText(row, "type"));
            data.symbol = CommonFunction.GetText(row, "symbol");
            data.name = CommonFunction.GetText(row, "name");
            data.display = CommonFunction.GetUInt(row, "display");
            data.is_factor = CommonFunction.GetUInt(row, "is_factor");
            IM.Number.TryParse(CommonFunction.GetText(row, "fc_weight"), out data.fc_weight);
            string recommend = CommonFunction.GetText(row, "recommend");
            if (recommend != string.Empty)
            {
                foreach (string id in recommend.Split('&'))
                    data.recommend.Add(uint.Parse(id));
            }
            AttrNameDatas.Add(data);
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
        return data != null && data.is_factor == 1;
    }

    public AttributeType GetTypeBySymbol(string symbol)
    {
        AttrNameData data = GetAttrData(symbol);
        return data != null ? data.type : default(AttributeType);
    }
}
