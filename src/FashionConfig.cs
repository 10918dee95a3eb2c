/*
 * Data holders for fashion items and their per-body-type matches, hidden parts and attribute
 * bonuses. FashionData keeps its bonuses as an "id:value&id:value" string and parses it on demand,
 * either into the attrs dictionary or into a Lua table.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

public class FashionMatch
{
    public string body_type;
    public string shape_id;
    public List<uint> hide_id = new List<uint>();
}

public class FashionItem
{
    public uint fashion_id;
    public Dictionary<string, FashionMatch> fashion_matchs = new Dictionary<string, FashionMatch>();
    public List<int> belongRoles = new List<int>();
    // 点 id
    public Dictionary<string, Dictionary<string, string>> pointsFashion = new Dictionary<string, Dictionary<string, string>>();
}

public class HidePart
{
    public uint hide_id;
    public string part_id;

}

public class FashionAttr
{
    /// <summary>
    /// 属性ID
    /// </summary>
    public uint attr_id;
    /// <summary>
    /// 玩家基本属性ID
    /// </summary>
    public uint player_attr_id;
    /// <summary>
    /// 玩家基本属性数值
    /// </summary>
    public uint player_attr_num;
};

public class FashionData
{
    public uint fashion_id;
    public uint reset_id;
    public uint reset_num;
    public string add_attrs;
    public Dictionary<uint, uint> attrs;

    /// <summary>
    /// Example: "3:100&amp;5:20" gives attrs {3:100, 5:20}. Each call builds a new dictionary; a
    /// piece without a colon throws IndexOutOfRange, and a repeated id throws on Add.
    /// </summary>
    public void SplitAttrs()
    {
        string[] attrs_split = add_attrs.Split('&');
        attrs = new Dictionary<uint, uint>();
        for (int i = 0; i < attrs_split.Length; i++)
        {
            string[] kv = attrs_split[i].Split(':');
            attrs.Add(uint.Parse(kv[0]), uint.Parse(kv[1]));
        }
    }

    /// <summary>
    /// Parses add_attrs again independently of attrs, with the same format and failure rules as
    /// SplitAttrs, and converts the result with LuaTool.toLuaTable.
    /// </summary>
    public LuaInterface.LuaTable GetTableAttrs()
    {
        var datasArray = add_attrs.Split('&');
        Dictionary<uint, uint> attrsArray = new Dictionary<uint, uint>();
        for (int i = 0; i < datasArray.Length; i++)
        {
            var kv = datasArray[i].Split(':');
            attrsArray.Add(uint.Parse(kv[0]), uint.Parse(kv[1]));
        }
        return LuaTool.toLuaTable(attrsArray);
    }

}
