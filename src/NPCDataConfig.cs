using System.Collections.Generic;

public class NPCConfig
{
    public uint id;
    public string name;
    public int position;
    public uint aiid;
    public uint bias;
    public uint talent;
    public uint level;
    public uint quality;
    public Dictionary<string, uint> attrs = new Dictionary<string, uint>();
}

/// <summary>
/// The computer-played roles (ids above 10000): name, position, AI and attributes by symbol.
/// </summary>
public class NPCDataConfig : ConfigBase
{
    private string name = "NPCData";
    private Dictionary<uint, NPCConfig> configs = new Dictionary<uint, NPCConfig>();

    public NPCDataConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// The attrs column is "symbol:value&amp;symbol:value".
    /// </summary>
    void ReadConfig(string text)
    {
        configs.Clear();
        foreach (Dictionary<string, string> row in CommonFunction.ReadTxtRows(name, text))
        {
            NPCConfig data = new NPCConfig();
            data.id = CommonFunction.GetUInt(row, "ID");
            data.name = CommonFunction.GetText(row, "name");
            data.position = (int)CommonFunction.GetUInt(row, "position");
            data.aiid = CommonFunction.GetUInt(row, "aiid");
            data.bias = CommonFunction.GetUInt(row, "bias");
            data.talent = CommonFunction.GetUInt(row, "talent");
            data.level = CommonFunction.GetUInt(row, "level");
            data.quality = CommonFunction.GetUInt(row, "quality");
            string attrs = CommonFunction.GetText(row, "attrs");
            if (attrs != string.Empty)
            {
                foreach (string item in attrs.Split('&'))
                {
                    string[] kv = item.Split(':');
                    data.attrs[kv[0]] = uint.Parse(kv[1]);
                }
            }
            configs[data.id] = data;
        }
    }

    public NPCConfig GetConfigData(uint id)
    {
        NPCConfig data;
        configs.TryGetValue(id, out data);
        return data;
    }

    /// <summary>
    /// A fresh copy of the NPC's attributes; null for an unknown id.
    /// </summary>
    public AttrData GetNPCAttrData(uint id)
    {
        NPCConfig data = GetConfigData(id);
        if (data == null)
            return null;
        AttrData attrData = new AttrData();
        attrData.attrs = new Dictionary<string, uint>(data.attrs);
        attrData.bias = data.bias;
        attrData.talent = data.talent;
        attrData.level = data.level;
        attrData.quality = data.quality;
        return attrData;
    }
}
