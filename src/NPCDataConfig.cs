using System.Collections.Generic;
using telnorix.proto.config;

/// <summary>
/// The computer-played roles (ids above 10000): name, position and AI, and their attributes by
/// symbol.
/// </summary>
public class NPCDataConfig : ConfigBase
{
    private string name = "NPCData";
    private Dictionary<uint, NPCConfig> configs = new Dictionary<uint, NPCConfig>();
    private Dictionary<uint, AttrData> attrDatas = new Dictionary<uint, AttrData>();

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
        attrDatas.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            uint id = row.UInt("ID");
            NPCConfig config = new NPCConfig();
            config.name = row.Str("name");
            config.position = row.UInt("position");
            config.aiid = row.UInt("aiid");
            configs[id] = config;

            AttrData attrData = new AttrData();
            attrData.bias = row.UInt("bias");
            attrData.talent = row.UInt("talent");
            attrData.level = row.UInt("level");
            attrData.quality = row.UInt("quality");
            foreach (string item in row.Strs("attrs"))
            {
                string[] kv = item.Split(':');
                attrData.attrs[kv[0]] = uint.Parse(kv[1]);
            }
            attrDatas[id] = attrData;
        }
    }

    /// <summary>
    /// Null for an unknown id.
    /// </summary>
    public NPCConfig GetConfigData(uint id)
    {
        NPCConfig config;
        configs.TryGetValue(id, out config);
        return config;
    }

    /// <summary>
    /// A fresh copy of the NPC's attributes, for a match to change; null for an unknown id.
    /// </summary>
    public AttrData GetNPCAttrData(uint id)
    {
        AttrData data;
        if (!attrDatas.TryGetValue(id, out data))
        {
            return null;
        }
        AttrData copy = new AttrData();
        copy.attrs = new Dictionary<string, uint>(data.attrs);
        copy.bias = data.bias;
        copy.talent = data.talent;
        copy.level = data.level;
        copy.quality = data.quality;
        return copy;
    }
}
