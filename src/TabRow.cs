using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// One row of a tab-separated config table, its cells keyed by the header's column names. Read
/// splits a table: the first line names the columns and each other line is a row; empty lines and
/// rows whose "switch" cell is "#" are skipped. A missing cell reads as empty, and a number that
/// does not parse reads as 0.
/// </summary>
public class TabRow
{
    private Dictionary<string, string> cells = new Dictionary<string, string>();

    public static List<TabRow> Read(string name, string text)
    {
        List<TabRow> rows = new List<TabRow>();
        string[] lines = CommonFunction.SplitLines(text);
        if (lines.Length <= 1)
        {
            Debug.LogErrorFormat("配置文件{0}，未读出内容！", name);
            return rows;
        }

        string[] keys = lines[0].Split('\t');
        for (int i = 1; i < lines.Length; ++i)
        {
            if (string.IsNullOrEmpty(lines[i]))
            {
                continue;
            }

            string[] values = lines[i].Split('\t');
            TabRow row = new TabRow();
            for (int j = 0; j < values.Length && j < keys.Length; ++j)
            {
                if (keys[j] != string.Empty)
                {
                    row.cells[keys[j]] = values[j];
                }
            }
            if (row.Str("switch") != "#")
            {
                rows.Add(row);
            }
        }
        return rows;
    }

    public string Str(string key)
    {
        string value;
        return cells.TryGetValue(key, out value) ? value : string.Empty;
    }

    public uint UInt(string key)
    {
        uint value;
        uint.TryParse(Str(key), out value);
        return value;
    }

    public int Int(string key)
    {
        int value;
        int.TryParse(Str(key), out value);
        return value;
    }

    public float Float(string key)
    {
        float value;
        float.TryParse(Str(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        return value;
    }

    public IM.Number Number(string key)
    {
        IM.Number value;
        IM.Number.TryParse(Str(key), out value);
        return value;
    }

    /// <summary>
    /// "x,y,z" as a vector; missing or bad parts read as 0.
    /// </summary>
    public static IM.Vector3 ParseVector3(string text)
    {
        string[] parts = text.Split(',');
        IM.Vector3 v = IM.Vector3.zero;
        if (parts.Length > 0)
        {
            IM.Number.TryParse(parts[0], out v.x);
        }
        if (parts.Length > 1)
        {
            IM.Number.TryParse(parts[1], out v.y);
        }
        if (parts.Length > 2)
        {
            IM.Number.TryParse(parts[2], out v.z);
        }
        return v;
    }

    /// <summary>
    /// "a&b&c" as a list of uints; an empty cell gives an empty list.
    /// </summary>
    public List<uint> UInts(string key)
    {
        List<uint> list = new List<uint>();
        foreach (string item in Split(Str(key), '&'))
        {
            uint value;
            uint.TryParse(item, out value);
            list.Add(value);
        }
        return list;
    }

    public List<string> Strs(string key)
    {
        return new List<string>(Split(Str(key), '&'));
    }

    /// <summary>
    /// "key:value&key:value" as a dictionary; a later repeat of a key replaces the earlier value.
    /// </summary>
    public Dictionary<uint, uint> UIntMap(string key)
    {
        Dictionary<uint, uint> map = new Dictionary<uint, uint>();
        foreach (string item in Split(Str(key), '&'))
        {
            string[] kv = item.Split(':');
            uint k, v = 0;
            uint.TryParse(kv[0], out k);
            if (kv.Length > 1)
            {
                uint.TryParse(kv[1], out v);
            }
            map[k] = v;
        }
        return map;
    }

    static string[] Split(string text, char separator)
    {
        return text.Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries);
    }
}
