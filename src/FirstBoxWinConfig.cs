/*
 * Loads two tab-separated tables, first-win box rewards and first-win effect levels, into lists
 * and serves lookups from them to Lua. The constructor registers each table name with its parser
 * through the base class. Each parser treats the first line as column names, skips blank lines and
 * rows whose switch cell is "#", and appends one object per remaining row. The static getters
 * reach the lists through GameSystem.Instance.FirstBoxWinConfig; until that instance's files are
 * read the lists are empty and the getters find nothing. Matches are converted with LuaTool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// One row of the FirstBoxWin table; each field comes from the column of the same name and stays 0
/// (null for preview_text) when its cell is missing, empty or not an unsigned number.
/// </summary>
public class FirstWinBoxData
{
    public uint id;
    public uint win_count;
    public uint award_pack_id;
    public uint preview_goods_id;
    public string preview_text;
}


/// <summary>
/// One row of the EffectLevel table: id comes from the goodsid column, level from effectLevel, and
/// min and max from the two halves of countrange, an inclusive range checked by
/// GetFirstWinEffectConfig.
/// </summary>
public class FirstWinEffectLevelInfo
{
    public uint id;
    public uint level;
    public uint min;
    public uint max;
}

public class FirstBoxWinConfig : ConfigBase
{
    /// <summary>
    /// Rows are kept in file order, and rows with equal ids are all kept, which matters for the
    /// first-match lookups below.
    /// </summary>
    private List<FirstWinBoxData> FirstBoxWinDataConfig = new List<FirstWinBoxData>();
    private List<FirstWinEffectLevelInfo> FirstWinEffectLevelConfig = new List<FirstWinEffectLevelInfo>();

    public FirstBoxWinConfig()
    {
        RegisterFile("FirstBoxWin", ReadFirstBoxWinTxt);
        RegisterFile("EffectLevel", ReadFirstWinEffectTxt);
    }

    [NoToLua]
    private void ReadFirstWinEffectTxt(string text)
    {
        // Lines are split only on "\r\n", so a file with bare "\n" endings arrives as a single
        // line and takes the no-content branch below.
        string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        // A header line with no data rows also counts as no content.
        if (lines.Length <= 1)
        {
            Debug.LogErrorFormat("配置文件{0}，未读出内容！", "EffectLevel");
            return;
        }
        // Header and row cells both keep empties so columns line up; cells beyond the header
        // names are ignored.
        string[] titles = lines[0].Split(new string[] { "\t" }, StringSplitOptions.None);
        for (int i = 1,count = lines.Length ; i <count ; ++i)
        {
            if (string.IsNullOrEmpty(lines[i]))
            {
                continue;
            }
            string[] line = lines[i].Split(new string[] { "\t" }, StringSplitOptions.None);
            bool addData = true;
            FirstWinEffectLevelInfo info = new FirstWinEffectLevelInfo();
            // Cells are paired with header names by position, and only the shorter of row and
            // header is read, so a short row leaves its trailing fields at 0.
            for (int j = 0, count2 = Math.Min(line.Length, titles.Length); j < count2; ++j)
            {
                uint temp = 0;
                string title = titles[j];
                string value = line[j];
                // A "#" switch cell drops the whole row; the break stops reading, and the partly
                // filled object is discarded, so columns before switch have no effect.
                if (title == "switch" && value == "#")
                {
                    addData = false;
                    break;
                }
                else if (title == "goodsid")
                {
                    if (uint.TryParse(value, out temp))
                    {
                        info.id = temp;
                    }
                }
                else if (title == "countrange")
                {
                    if (string.IsNullOrEmpty(value) == false)
                    {
                        // countrange holds "min&max": "3&10" gives min 3 and max 10, and a half
                        // that fails to parse leaves its bound at 0.
                        string[] range = value.Split(new char[] { '&' });
                        if (uint.TryParse(range[0], out temp))
                        {
                            info.min = temp;
                        }
                        if (uint.TryParse(range[1], out temp))
                        {
                            info.max = temp;
                        }
                    }
                }
                else if (title == "effectLevel" && uint.TryParse(value, out temp))
                {
                    info.level = temp;
                }
            }
            if (addData)
            {
                FirstWinEffectLevelConfig.Add(info);
            }
        }
        Debug.Log(" FirstWinEffectLevel 配置读取完成");
    }

    [NoToLua]
    private void ReadFirstBoxWinTxt(string text)
    {
        // Same format rules as the EffectLevel parser: "\r\n" lines, tab cells, and a header line
        // naming the columns.
        string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        if (lines.Length <= 1)
        {
            Debug.LogErrorFormat("配置文件{0}，未读出内容！", "FirstBoxWin");
            return;
        }
        string[] titles = lines[0].Split(new string[] { "\t" }, StringSplitOptions.None);
        for (int i = 1, count = lines.Length; i < count; ++i)
        {
            if (string.IsNullOrEmpty(lines[i]))
            {
                continue;
            }
            string[] line = lines[i].Split(new string[] { "\t" }, StringSplitOptions.None);
            bool addData = true;
            FirstWinBoxData data = new FirstWinBoxData();
            for (int j = 0, count2 = Math.Min(line.Length, titles.Length); j < count2; ++j)
            {
                uint temp = 0;
                string title = titles[j];
                string value = line[j];
                if (title == "switch" && value == "#")
                {
                    //这行不需要加载
                    addData = false;
                    break;
                }
                else if (title == "id")
                {
                    if (uint.TryParse(value, out temp))
                    {
                        data.id = temp;
                    }
                }
                else if (title == "win_count")
                {
                    if (uint.TryParse(value, out temp))
                    {
                        data.win_count = temp;
                    }
                }
                else if(title == "award_pack_id")
                {
                    if (uint.TryParse(value, out temp))
                    {
                        data.award_pack_id = temp;
                    }
                }
                else if (title == "preview_goods_id")
                {
                    if (uint.TryParse(value, out temp))
                    {
                        data.preview_goods_id = temp;
                    }
                }
                else if (title == "preview_text" && !string.IsNullOrEmpty(value))
                {
                    data.preview_text = value;
                }
            }
            if (addData)
            {
                FirstBoxWinDataConfig.Add(data);
            }
        }
        Debug.Log(" FirstBoxWin 配置读取完成");
    }
    [NoToLua]
    public static LuaInterface.LuaTable GetFirstBoxWinDataConfig(uint win_count)
    {
        List<FirstWinBoxData> List_temp = GameSystem.Instance.FirstBoxWinConfig.FirstBoxWinDataConfig;
        LuaInterface.LuaTable temp_table = LuaTool.CreateLuaTable();
        // Lua arrays are 1-based, so index starts at 1 and grows only on a match: matches at list
        // positions 0 and 4 become table[1] and table[2]. With no match an empty table is
        // returned, not null.
        int index = 1;
        for (int i = 0; i < List_temp.Count; ++i)
        {
            if (List_temp[i].win_count == win_count)
            {
                temp_table[index] = LuaTool.GetLuaTable(List_temp[i]);
                index++;
            }
        }
        return temp_table;
    }

    [NoToLua]
    public static LuaInterface.LuaTable GetFirstWinEffectConfig(uint goodsid, uint num)
    {
        List<FirstWinEffectLevelInfo> tempList = GameSystem.Instance.FirstBoxWinConfig.FirstWinEffectLevelConfig;
        LuaInterface.LuaTable result = LuaTool.CreateLuaTable();
        for (int i = 0,count = tempList.Count; i < count; i++)
        {
            FirstWinEffectLevelInfo info = tempList[i];
            // The first row in file order that matches wins. Example: goodsid 101 rows "1&5"
            // (level 1) and "6&10" (level 2); num 6 fails the first (6 > 5) and returns the
            // second, and since bounds are inclusive num 5 returns the first.
            if (info.id == goodsid)
            {
                if (num >= info.min && num <= info.max)
                {
                    return LuaTool.GetLuaTable(info);
                }
            }
        }
        // Null is returned only when no row matches both the id and the range.
        Debug.LogError("no config info with this id!!");
        return null;
    }
}
