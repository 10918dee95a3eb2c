/*
 * The constructor registers ReadConfig for the file. Each load clears configs and refills it with
 * one BadgeSlotBaseConfig per row, keyed by id, so a repeated id keeps the later row.
 */
using System.Collections.Generic;
using telnorix.proto.msg;

/// <summary>
/// 徽章槽配置: the slots of "BadgeSlot" by id; category is the BadgeCG value.
/// </summary>
public class BadgeSlotConfig : ConfigBase
{
    public Dictionary<uint, BadgeSlotBaseConfig> configs = new Dictionary<uint, BadgeSlotBaseConfig>();
    string name = "BadgeSlot";

    public BadgeSlotConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        configs.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            BadgeSlotBaseConfig data = new BadgeSlotBaseConfig();
            data.id = row.UInt("id");
            data.name = row.Str("name");
            // The category is read as an integer and cast, so the cell holds the enum's number,
            // not its name. A number outside BadgeCG still casts without error.
            data.category = (BadgeCG)row.Int("category");
            data.requireLevel = row.UInt("require_level");
            data.layoutPosx = row.Float("layout_posx");
            data.layoutPosy = row.Float("layout_posy");
            data.unlockCostGoodsId = row.UInt("unlock_cost_goods_id");
            data.unlockCostGoodsNum = row.UInt("unlock_cost_goods_num");
            configs[data.id] = data;
        }
    }
}
