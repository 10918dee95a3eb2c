using System.Collections.Generic;

/// <summary>
/// A recipe: the goods it makes and the goods and money it takes.
/// </summary>
public class GoodsComposeBaseNewConfig
{
    public uint id;
    public uint goods_id;
    public Dictionary<uint, uint> consume = new Dictionary<uint, uint>();
    public uint cost_type;
    public uint cost_num;
}

/// <summary>
/// 物品合成配置: the recipes of "GoodsComposeNew" by id; consume is "goodsId:count&...".
/// </summary>
public class GoodsComposeNewConfig : ConfigBase
{
    public Dictionary<uint, GoodsComposeBaseNewConfig> configs = new Dictionary<uint, GoodsComposeBaseNewConfig>();
    string name = "GoodsComposeNew";

    public GoodsComposeNewConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        configs.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            GoodsComposeBaseNewConfig data = new GoodsComposeBaseNewConfig();
            data.id = row.UInt("id");
            data.goods_id = row.UInt("goods_id");
            data.consume = row.UIntMap("consume");
            data.cost_type = row.UInt("cost_type");
            data.cost_num = row.UInt("cost_num");
            configs[data.id] = data;
        }
    }
}
