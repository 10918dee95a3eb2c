/*
 * Parses the RoleShop tab-separated table into RoleShopData rows keyed by role id and returns them
 * through GetConfig. The constructor registers ReadConfig under the table name via RegisterFile.
 * ReadConfig clears and refills configs, so lookups see only the latest text passed to it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

public class RoleShopData
{
	public uint role_id;
	public long start_time;
	public long discount_start;
	public long discount_end;
	public string discount_price;
	public string recruit_consume;
	public string recruit_output;
}


public class RoleShopConfig : ConfigBase
{
    string name = "RoleShop";

    Dictionary<uint, RoleShopData> configs = new Dictionary<uint, RoleShopData>();
    public RoleShopConfig()
    {
        RegisterFile(name, this.ReadConfig);
    }

    void ReadConfig(string text)
    {
        // The table is cleared before validation, so text with no data rows empties it.
        configs.Clear();

        string[] list = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        if (list.Length <= 1)
        {
            Debug.LogErrorFormat("配置文件{0}，未读出内容！", name);
            return;
        }

        string[] propertys = list[0].Split(new string[] { "\t" }, StringSplitOptions.None);


        for (int i = 1, max = list.Length; i < max; ++i)
        {
            // 空行，略过
            if (string.IsNullOrEmpty(list[i]))
            {
                continue;
            }

            string[] nodes = list[i].Split(new string[] { "\t" }, StringSplitOptions.None);

            // 允许switch生效
            bool switchFlag = true;
            // fill data
            RoleShopData cfg = new RoleShopData();
            for (int j = 0, nmax = Math.Min(nodes.Length, propertys.Length); j < nmax; ++j)
            {
                uint tempUint = 0;
                string valueKey = propertys[j];
                string value = nodes[j];
                if (valueKey == "switch" && value == "#")
                {
                    switchFlag = false;
                    break;
                }
                else if (valueKey == "ID" )
                {
                    // The role id comes from the upper-case "ID" column. A missing or unparsable
                    // cell leaves role_id at 0.
                    if (UInt32.TryParse(value, out tempUint))
                    {
                        cfg.role_id = tempUint;
                    }

                }
                else if (valueKey == "start_time" )
                {
                    // Each of the three time columns stores whatever
                    // CommonFunction.ConvertStrTimeInt returns for the cell text.
                    cfg.start_time = CommonFunction.ConvertStrTimeInt(value);

                }
                else if (valueKey == "discount_start" )
                {
                    cfg.discount_start = CommonFunction.ConvertStrTimeInt(value);

                }
                else if (valueKey == "discount_end" )
                {
                    cfg.discount_end = CommonFunction.ConvertStrTimeInt(value);

                }
                else if (valueKey == "discount_price")
                {
                    // The price, consume and output cells are kept as raw strings; nothing here
                    // splits or checks them.
                    cfg.discount_price = value;
                }
                else if (valueKey == "recruit_consume")
                {
                    cfg.recruit_consume = value;
                }
                else if (valueKey == "recruit_output")
                {
                    cfg.recruit_output = value;
                }
            }
            if (switchFlag)
            {
                // Add throws ArgumentException on a repeated role_id, including two rows that both
                // fall back to 0.
                configs.Add(cfg.role_id, cfg);
            }
        }
    }

    public RoleShopData GetConfig(uint role_id)
    {
        RoleShopData data;
        // TryGetValue sets data to null when the id is absent, so callers get null rather than an
        // exception.
        configs.TryGetValue(role_id, out data);
        return data;
    }

}
