using System.Collections.Generic;

/// <summary>
/// 体力购买配置: the rows of "BaseDataBuy" (telnorix.proto.config.BaseDataBuyConfig): the diamonds
/// the n-th buy of a day costs and what it gives, for a team level range.
/// </summary>
public class BaseDataBuyConfig : ConfigBase
{
    public List<telnorix.proto.config.BaseDataBuyConfig> configs = new List<telnorix.proto.config.BaseDataBuyConfig>();
    string name = "BaseDataBuy";

    public BaseDataBuyConfig()
    {
        RegisterFile(name, ReadConfig);
    }

    void ReadConfig(string text)
    {
        configs.Clear();
        foreach (TabRow row in TabRow.Read(name, text))
        {
            var config = new telnorix.proto.config.BaseDataBuyConfig();
            config.times = row.UInt("times");
            config.diamond_need = row.UInt("diamond_need");
            config.value_get = row.UInt("value_get");
            config.level_min = row.UInt("level_min");
            config.level_max = row.UInt("level_max");
            configs.Add(config);
        }
    }
}
