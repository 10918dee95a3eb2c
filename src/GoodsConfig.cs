using System.Collections.Generic;

/// <summary>
/// An equipment suit's bonuses, shared by every piece of the suit: for each tier (the n-th piece
/// worn, from 0) the flat and the multiplier bonus per attribute id.
/// </summary>
public class SuitAddnAttrData
{
    public uint suitID;
    public Dictionary<uint, Dictionary<uint, uint>> addn_attr = new Dictionary<uint, Dictionary<uint, uint>>();
    public Dictionary<uint, Dictionary<uint, uint>> multi_attr = new Dictionary<uint, Dictionary<uint, uint>>();
}

/// <summary>
/// 物品配置: the goods of "Goods" by id, and the suits of "GoodsSuit", one row per suit tier with the
/// suit's goods ids ("a&b&c") and its bonuses ("attrId:value&...").
/// </summary>
public class GoodsConfig : ConfigBase
{
    Dictionary<uint, telnorix.proto.config.GoodsAttrConfig> goods = new Dictionary<uint, telnorix.proto.config.GoodsAttrConfig>();
    Dictionary<uint, SuitAddnAttrData> suitByGoods = new Dictionary<uint, SuitAddnAttrData>();

    public GoodsConfig()
    {
        RegisterFile("Goods", ReadGoods);
        RegisterFile("GoodsSuit", ReadSuit);
    }

    /// <summary>
    /// null for an unknown goods id.
    /// </summary>
    public telnorix.proto.config.GoodsAttrConfig GetgoodsAttrConfig(uint id)
    {
        telnorix.proto.config.GoodsAttrConfig config = null;
        goods.TryGetValue(id, out config);
        return config;
    }

    /// <summary>
    /// The suit an equipment belongs to; null when it is in none.
    /// </summary>
    public SuitAddnAttrData GetSuitAttrConfig(uint goodsId)
    {
        SuitAddnAttrData data = null;
        suitByGoods.TryGetValue(goodsId, out data);
        return data;
    }

    void ReadGoods(string text)
    {
        goods.Clear();
        foreach (TabRow row in TabRow.Read("Goods", text))
        {
            var config = new telnorix.proto.config.GoodsAttrConfig();
            config.id = row.UInt("id");
            config.name = row.Str("name");
            goods[config.id] = config;
        }
    }

    void ReadSuit(string text)
    {
        suitByGoods.Clear();
        Dictionary<uint, SuitAddnAttrData> suits = new Dictionary<uint, SuitAddnAttrData>();
        foreach (TabRow row in TabRow.Read("GoodsSuit", text))
        {
            uint suitId = row.UInt("suit_id");
            SuitAddnAttrData data;
            if (!suits.TryGetValue(suitId, out data))
            {
                data = new SuitAddnAttrData { suitID = suitId };
                suits.Add(suitId, data);
            }
            uint tier = row.UInt("tier");
            data.addn_attr[tier] = row.UIntMap("addn_attr");
            data.multi_attr[tier] = row.UIntMap("multi_attr");
            foreach (uint goodsId in row.UInts("goods_ids"))
            {
                suitByGoods[goodsId] = data;
            }
        }
    }
}
