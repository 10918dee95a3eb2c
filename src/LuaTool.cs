/*
 * Converts C# objects and collections into Lua tables. Each table starts empty, made by running a
 * Lua chunk through the script manager, and is then filled by reflection over public members or by
 * walking the collection. The overloads key entries differently, so the chosen overload decides
 * how Lua code must index the result.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using LuaInterface;

public static class LuaTool
{
    public static LuaTable GetLuaTable<T>(T obj)
    {
        return ObjectToLuaTable(obj);
    }

    public static LuaTable ObjectToLuaTable(object obj)
    {
        if (obj == null)
        {
            return null;
        }

        LuaTable table = CreateLuaTable();
        Type t = obj.GetType();
        PropertyInfo[] props = t.GetProperties();
        FieldInfo[] fields = t.GetFields();

        for (int i = 0; i < props.Length; i++)
        {
            // Indexers need arguments, so GetValue with null would fail; they are skipped.
            if (props[i].GetIndexParameters().Length > 0)
            {
                continue;
            }

            table.Set(props[i].Name, props[i].GetValue(obj, null));
        }

        for (int i = 0; i < fields.Length; i++)
        {
            table.Set(fields[i].Name, fields[i].GetValue(obj));
        }

        return table;
    }

    public static LuaTable CreateLuaTable()
    {
        // Requires the script manager instance to exist; the chunk's first return value is the new
        // empty table.
        return (LuaTable)LuaScriptMgr.Instance.DoString("return {}")[0];
    }

    public static LuaTable CreateLuaTable(IEnumerable objs)
    {
        LuaTable table = CreateLuaTable();
        int i = 0;

        foreach (object obj in objs)
        {
            // Keys are strings starting at "0", so three items get "0", "1", "2", not Lua sequence
            // indices.
            table[i.ToString()] = obj;
            i++;
        }

        return table;
    }

    public static LuaTable CreateLuaTable(IList objs)
    {
        LuaTable table = CreateLuaTable();
        // Starting at 1 makes the table a Lua sequence that ipairs can walk.
        int i = 1;

        foreach (object obj in objs)
        {
            table[i] = obj;
            i++;
        }

        return table;
    }

    public static LuaTable CreateLuaTable(IDictionary objs)
    {
        LuaTable table = CreateLuaTable();

        foreach (object key in objs.Keys)
        {
            table[key] = objs[key];
        }

        return table;
    }

    public static LuaTable toLuaTable(this IEnumerable objs)
    {
        return CreateLuaTable(objs);
    }

    public static LuaTable toLuaTable(this IList objs)
    {
        return CreateLuaTable(objs);
    }

    public static LuaTable toLuaTable(this IDictionary objs)
    {
        return CreateLuaTable(objs);
    }
}
