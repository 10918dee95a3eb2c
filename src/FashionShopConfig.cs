/*
 * Loads the tab table into FashionShopConfigItem entries keyed by id. The constructor registers
 * ReadConfig for the table name, ReadConfig rebuilds the dictionary row by row, and GetConfig
 * looks entries up. Each item keeps the filled proto object together with the cost_num column read
 * a second time as a list of unsigned numbers.
 */
using System.Collections.Generic;

/// <summary>
/// A fashion shop entry: its row and the prices of cost_num ("a&b", one per rental length of
/// time_dur).
/// </summary>
public class FashionShopConfigItem
{
    public telnorix.proto.config.FashionShopConfig config;
    public List<uint> _costNum = new List<uint>();
}

/// <summary>
/// 时装商店配置: the entries of "FashionShop" (telnorix.proto.config.FashionShopConfig) by id.
/// </summary>
public class FashionShopConfig : ConfigBase
{
    Dictionary<uint, FashionShopConfigItem> items = new Dictionary<uint, FashionShopConfigItem>();
    string name = "FashionShop";

    public FashionShopConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    /// <summary>
    /// null for an unknown id.
    /// </summary>
    public FashionShopConfigItem GetConfig(uint id)
    {
        FashionShopConfigItem item = null;
        items.TryGetValue(id, out item);
        return item;
    }

    void ReadConfig(string text)
    {
        // Clearing first means a reread replaces the whole table, so ids dropped from the new text
        // do not linger.
        items.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            var config = new telnorix.proto.config.FashionShopConfig();
            config.store_id = row.UInt("store_id");
            config.id = row.UInt("id");
            config.time_dur = row.Str("time_dur");
            config.cost_type = row.Str("cost_type");
            config.cost_num = row.Str("cost_num");
            config.is_discount = row.Str("is_discount");
            config.discount_cost = row.Str("discount_cost");
            config.is_new = row.UInt("is_new");
            config.sort_value = row.UInt("sort_value");
            config.renew_time_dur = row.Str("renew_time_dur");
            config.renew_cost_type = row.Str("renew_cost_type");
            config.renew_cost_num = row.Str("renew_cost_num");
            config.vip = row.UInt("vip");
            config.limit_date = row.Str("limit_date");
            config.start_time = row.Str("start_time");
            config.open_appraisal = row.UInt("open_appraisal");
            // Indexer assignment rather than Add, so a repeated id keeps the later row instead of
            // throwing. The cost_num column is kept twice: as raw text in the proto and as numbers
            // in _costNum.
            items[config.id] = new FashionShopConfigItem { config = config, _costNum = row.UInts("cost_num") };
        }
    }
}
