/*
 * Loads two tab tables into lookup dictionaries. The constructor registers one reader per file
 * name with the base class, and each reader rebuilds its own dictionary from the text it is
 * handed. VIP levels go into configs, keyed by level, and recharge offers go into recharges, keyed
 * by id.
 */
using System.Collections.Generic;

/// <summary>
/// VIP配置: the levels of "VipPrivilege" (telnorix.proto.config.VipPrivilegeConfig) by level, and
/// the recharge offers of "Recharge" by id, the id a purchase token names.
/// </summary>
public class VipPrivilegeConfig : ConfigBase
{
    /// <summary>
    /// Keyed by the row's level column, so a later row with the same level replaces the earlier
    /// one.
    /// </summary>
    public Dictionary<uint, telnorix.proto.config.VipPrivilegeConfig> configs = new Dictionary<uint, telnorix.proto.config.VipPrivilegeConfig>();
    public Dictionary<uint, Recharge> recharges = new Dictionary<uint, Recharge>();

    public VipPrivilegeConfig()
    {
        // The two readers fill separate dictionaries, so the order in which their files are read
        // does not change the result.
        RegisterFile("VipPrivilege", ReadConfig);
        RegisterFile("Recharge", ReadRecharge);
    }

    void ReadConfig(string text)
    {
        // Cleared first so that a second read replaces the table instead of mixing new rows with
        // old ones.
        configs.Clear();
        foreach (TabRow row in TabRow.Read("VipPrivilege", text))
        {
            var config = new telnorix.proto.config.VipPrivilegeConfig();
            config.level = row.UInt("level");
            config.consume = row.UInt("consume");
            config.unlock = row.Str("unlock");
            config.weeklyAward = row.UInt("weeklyAward");
            config.levelupAward = row.UInt("levelupAward");
            config.gift = row.UInt("gift");
            config.ori_gift_price = row.UInt("ori_gift_price");
            config.gift_price = row.UInt("gift_price");
            config.append_sign = row.UInt("append_sign");
            configs[config.level] = config;
        }
    }

    void ReadRecharge(string text)
    {
        // Works like the levels: the dictionary is cleared before each read, and rows are keyed by
        // id, so a repeated id keeps only the last row read.
        recharges.Clear();
        foreach (TabRow row in TabRow.Read("Recharge", text))
        {
            Recharge data = new Recharge();
            data.id = row.UInt("id");
            data.name = row.Str("name");
            data.recharge = row.UInt("recharge");
            data.recharge_usd = row.UInt("recharge_usd");
            data.channel_id = row.Str("channel_id");
            data.diamond = row.UInt("diamond");
            data.ext_diamond = row.UInt("ext_diamond");
            data.first_intro = row.Str("first_intro");
            data.intro = row.Str("intro");
            data.recommend = row.UInt("recommend");
            data.icon = row.Str("icon");
            data.des = row.Str("des");
            data.ios_pid = row.Str("ios_pid");
            data.r_life = row.Int("r_life");
            data.start_discount = row.Int("start_discount");
            data.end_discount = row.Int("end_discount");
            data.discount = row.Int("discount");
            data.discount_cost = row.Int("discount_cost");
            recharges[data.id] = data;
        }
    }
}
