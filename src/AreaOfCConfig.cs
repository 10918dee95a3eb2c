/*
 * Loads a tab-separated area table from Resources into a dictionary keyed by area id and answers
 * lookups on it. The constructor creates the dictionary and parses the file only when
 * GlobalConst.IS_READ_TXT_CONFIG is set; otherwise configs stays empty and every lookup misses.
 * GetListByKey and GetConfigName both read the configs dictionary that RegisterFile fills.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// One parsed row. countries comes from a semicolon-separated column, and GetConfigName casts
/// area_type to AreaType.
/// </summary>
public class AreaData
{
    public uint area_id;
    public List<string> countries = new List<string>();
    public uint area_type;
}

public class AreaOfCConfig : Singleton<AreaOfCConfig>
{
    private uint count;
    public Dictionary<uint, AreaData> configs;
    /// <summary>
    /// Resources path of the table, also shown in the empty-file error message.
    /// </summary>
    private string name = "Config/Func/AreaOfC";

    public AreaOfCConfig()
    {
        configs = new Dictionary<uint,AreaData>();

        if (GlobalConst.IS_READ_TXT_CONFIG)
        {
            RegisterFile(name);
        }
    }

    private void RegisterFile(string path)
    {
        TextAsset ta = Resources.Load<TextAsset>(path);
        if (ta == null)
        {
            Debug.LogWarning("ta is null");
            return;
        }

        string text = ta.text;

        //读到的内容以行为单位
        string[] rows = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        // A file with only a header row, or with no CRLF at all, splits into a single row and is
        // rejected here.
        if (rows.Length <= 1) { Debug.LogErrorFormat("配置文件{0}，未读出内容！", name); return; }

        //Row[0]：属性名
        string[] keys = rows[0].Split(new string[] { "\t" }, StringSplitOptions.None);

        //从Row[1]开始读属性
        for (int i = 1, iLen = rows.Length; i < iLen; i++)
        {
            if (string.IsNullOrEmpty(rows[i])) { continue; }

            string[] values = rows[i].Split(new string[] { "\t" }, StringSplitOptions.None);

            bool valid = true;
            AreaData data = new AreaData();

            //读这一行的每个属性
            for (int j = 0, jLen = Math.Min(values.Length, keys.Length); j < jLen; j++)
            {
                // Cells pair with header names by position. A row shorter than the header leaves
                // the later fields at their defaults, and cells past the header are ignored.
                string key = keys[j];
                string value = values[j];

                if (key == "switch" && value == "#")
                {
                    valid = false; break;
                }
                else if (key == "AreaId")
                {
                    // A non-numeric id leaves area_id at 0, and the check below then drops the
                    // row.
                    uint.TryParse(value, out data.area_id);
                }
                else if (key == "Countries")
                {
                    // Split always returns at least one item, so an empty cell still adds one
                    // empty string and passes the count check below; for example, "A;B" adds A and
                    // B.
                    string[] items = value.Split(';');
                    for (int k = 0; k < items.Length; k++)
                    {
                        data.countries.Add(items[k]);
                    }
                }
                else if (key == "AreaType")
                {
                    uint.TryParse(value, out data.area_type);
                }
                
            }

            // Dictionary.Add throws on a repeated area_id, so ids must be unique among the kept
            // rows.
            if (valid && data.area_id > 0 && data.countries.Count > 0)
            {
                configs.Add(data.area_id, data);
            }
        }
    }

    public AreaData GetListByKey(uint area_id)
    {
        AreaData _code = null;
        if (configs.ContainsKey(area_id))
        {
            _code = configs[area_id];
        }
        else
        {
            // A missing id logs this warning and returns null, so callers must check the result.
            Debug.LogWarning("配置里面缺少当前地区国家信息");
        }
        return _code;
    }

    public string GetConfigName(uint area_id)
    {
        // This reads configs by indexer, so an unknown area_id throws KeyNotFoundException instead
        // of falling back. NONE and any unlisted type keep the plain "Config" result.
        AreaType areaType = (AreaType)configs[area_id].area_type;
        string result = "Config";
        switch (areaType)
        {
            case AreaType.NONE:
                break;
            case AreaType.ASIA:
                result = "Config_SEA";
                break;
            case AreaType.USA:
                result = "Config_US";
                break;
            case AreaType.EUROPE:
                result = "Config_EU";
                break;
            default:
                break;
        }
        return result;
    }
}
