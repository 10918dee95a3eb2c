/*
 * Rebuilds configs from the "StoreGoods" table on each read, appending each row to its store's
 * list in table order. GetStoreGoodsData turns the row at a 1-based grid into a StoreGoodsData.
 * Grid n is list index n - 1, so a store's grids follow its row order, and a row skipped with
 * switch "#" moves the later grids down by one.
 */
using System.Collections.Generic;

/// <summary>
/// 商店配置: the goods of "StoreGoods" (telnorix.proto.config.StoreGoodsConfig) by store id, in grid
/// order: the n-th row of a store is its grid n (from 1). start_date and limit_date are
/// "YYYY-MM-DD hh:mm:ss".
/// </summary>
public class StoreGoodsConfig : ConfigBase
{
    public Dictionary<uint, List<telnorix.proto.config.StoreGoodsConfig>> configs = new Dictionary<uint, List<telnorix.proto.config.StoreGoodsConfig>>();
    string name = "StoreGoods";

    public StoreGoodsConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// The goods on a grid of a store; null when the store has no such grid.
    /// </summary>
    public StoreGoodsData GetStoreGoodsData(uint storeId, uint grid)
    {
        List<telnorix.proto.config.StoreGoodsConfig> list;
        // Grid 0 and grids past the end of the list give null; a store with three rows answers
        // only grids 1 to 3.
        if (!configs.TryGetValue(storeId, out list) || grid < 1 || grid > list.Count)
        {
            return null;
        }

        // grid is at least 1 here, so the index cannot go negative.
        var config = list[(int)grid - 1];
        StoreGoodsData data = new StoreGoodsData();
        data.store_good_grid = (int)grid;
        data.store_good_id = (int)config.goods_id;
        data.store_good_num = (int)config.num_min;
        data.store_good_consume_type = (int)config.consume_type;
        data.store_good_price = (int)config.price;
        data.store_goods_weight = (int)config.weight;
        data.apply_min_level = (int)config.apply_min_level;
        data.apply_max_level = (int)config.apply_max_level;
        data.is_sell = config.is_sell;
        // The date text is turned into a number here, on each call, not when the table is read.
        data.start_date = CommonFunction.ConvertStrTimeInt(config.start_date);
        data.limit_date = CommonFunction.ConvertStrTimeInt(config.limit_date);
        data.discount = config.discount;
        data.daily_limit = config.daily_limit;
        data.forever_limit = config.forever_limit;
        return data;
    }

    void ReadConfig(string text)
    {
        configs.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            var config = new telnorix.proto.config.StoreGoodsConfig();
            config.store_id = row.UInt("store_id");
            config.apply_min_level = row.UInt("apply_min_level");
            config.apply_max_level = row.UInt("apply_max_level");
            config.weight = row.UInt("weight");
            config.goods_id = row.UInt("goods_id");
            config.odds = row.UInt("odds");
            config.num_min = row.UInt("num_min");
            config.num_max = row.UInt("num_max");
            config.consume_type = row.UInt("consume_type");
            config.price = row.UInt("price");
            config.is_sell = row.UInt("is_sell");
            config.limit_date = row.Str("limit_date");
            double discount;
            // The invariant culture makes "0.8" read the same under any locale; a blank or bad
            // cell leaves discount at 0.
            double.TryParse(row.Str("discount"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out discount);
            config.discount = discount;
            config.daily_limit = row.UInt("daily_limit");
            config.forever_limit = row.UInt("forever_limit");
            config.start_date = row.Str("start_date");
            // A store's list is made on its first row, and appending keeps table order, which
            // fixes each row's grid.
            if (!configs.ContainsKey(config.store_id))
            {
                configs.Add(config.store_id, new List<telnorix.proto.config.StoreGoodsConfig>());
            }
            configs[config.store_id].Add(config);
        }
    }
}
