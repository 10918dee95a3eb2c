/*
 * Exposes a .NET List of FightRole objects to Lua scripts under the global name FightRoleList.
 * Register hands a table of Lua-callable static functions and two property accessors to
 * LuaScriptMgr.RegisterLib. Each function then reads its arguments from the Lua stack L, with the
 * list itself at slot 1, calls the matching List method and pushes any result back. Overloaded
 * methods pick a .NET overload by how many values are on the stack. A Lua function passed where a
 * predicate, action or comparison is expected is wrapped in a delegate that calls back into Lua
 * for each element.
 */
using LuaInterface;

public class FightRoleListWrap
{
    /// <summary>
    /// Only GetClassType reads this field; it pushes the value to Lua as the list's runtime Type.
    /// </summary>
    static System.Type classType = typeof(System.Collections.Generic.List<telnorix.proto.msg.FightRole>);

    /// <summary>
    /// Must run against a Lua state before any script uses FightRoleList. The strings in regs and
    /// fields are the keys Lua code calls, so renaming an entry changes the script-facing API even
    /// when the C# method keeps its name.
    /// </summary>
    public static void Register(System.IntPtr L)
    {
        // Each entry pairs a Lua-visible name with a static callback. New maps to the constructor
        // wrapper. get_Item and set_Item are registered here as ordinary callable methods.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("Add", Add),
            new LuaMethod("AddRange", AddRange),
            new LuaMethod("AsReadOnly", AsReadOnly),
            new LuaMethod("BinarySearch", BinarySearch),
            new LuaMethod("Clear", Clear),
            new LuaMethod("Contains", Contains),
            new LuaMethod("CopyTo", CopyTo),
            new LuaMethod("Exists", Exists),
            new LuaMethod("Find", Find),
            new LuaMethod("FindAll", FindAll),
            new LuaMethod("FindIndex", FindIndex),
            new LuaMethod("FindLast", FindLast),
            new LuaMethod("FindLastIndex", FindLastIndex),
            new LuaMethod("ForEach", ForEach),
            new LuaMethod("GetEnumerator", GetEnumerator),
            new LuaMethod("GetRange", GetRange),
            new LuaMethod("IndexOf", IndexOf),
            new LuaMethod("Insert", Insert),
            new LuaMethod("InsertRange", InsertRange),
            new LuaMethod("LastIndexOf", LastIndexOf),
            new LuaMethod("Remove", Remove),
            new LuaMethod("RemoveAll", RemoveAll),
            new LuaMethod("RemoveAt", RemoveAt),
            new LuaMethod("RemoveRange", RemoveRange),
            new LuaMethod("Reverse", Reverse),
            new LuaMethod("Sort", Sort),
            new LuaMethod("ToArray", ToArray),
            new LuaMethod("TrimExcess", TrimExcess),
            new LuaMethod("TrueForAll", TrueForAll),
            new LuaMethod("get_Item", get_Item),
            new LuaMethod("set_Item", set_Item),
            new LuaMethod("New", _CreateFightRoleList),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Capacity has both a getter and a setter. Count has a null setter, so Lua can read it but
        // not assign it.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("Capacity", get_Capacity, set_Capacity),
            new LuaField("Count", get_Count, null),
        };
        
        // Registers every entry under the name FightRoleList, with System.Object given as the base
        // type.
        LuaScriptMgr.RegisterLib(L, "FightRoleList", typeof(System.Collections.Generic.List<telnorix.proto.msg.FightRole>), regs, fields, typeof(System.Object));
    }

    /// <summary>
    /// Backs FightRoleList.New and picks the constructor from the argument count and types. No
    /// arguments gives an empty list, one number gives an empty list with that capacity, and one
    /// enumerable of FightRole copies its items. The integer test runs before the enumerable test,
    /// so New(8) yields an empty list with capacity 8, not a list of eight items. Any other shape,
    /// such as two arguments, raises a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFightRoleList(System.IntPtr L)
    {
        // lua_gettop reports how many values are on the stack, which here is the number of
        // arguments Lua passed.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = new System.Collections.Generic.List<telnorix.proto.msg.FightRole>();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int32)))
        {
            // The int cast truncates a fractional capacity, so New(3.9) asks for capacity 3. A
            // negative capacity makes the List constructor throw ArgumentOutOfRangeException.
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = new System.Collections.Generic.List<telnorix.proto.msg.FightRole>(arg0);
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.FightRole>)))
        {
            System.Collections.Generic.IEnumerable<telnorix.proto.msg.FightRole> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.FightRole>));
            // The new list copies the element references out of arg0 at construction time. Later
            // changes to the source sequence do not reach it.
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = new System.Collections.Generic.List<telnorix.proto.msg.FightRole>(arg0);
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        // Reached only when none of the three argument shapes matched.
        LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FightRole>.New");
        return 0;
    }

    /// <summary>
    /// The MonoPInvokeCallback attribute marks each callback as a static method that native code
    /// may call, which ahead-of-time compiled Mono runtimes need. This one returns one value: the
    /// cached Type from classType.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Getter for the Capacity field; slot 1 holds the list. It uses GetLuaObject rather than
    /// GetNetObjectSelf and reports a null result in one of two ways: a Lua table at slot 1 is
    /// treated as a missing member, anything else as indexing a nil value. Capacity is the number
    /// of allocated slots and is never below Count.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Capacity(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)o;

        if (obj == null)
        {
            // The Lua type at slot 1 only chooses which error text is raised.
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Capacity");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
            }
        }

        // For a list built by New(8) that holds three items, this pushes 8 while Count reports 3.
        LuaScriptMgr.Push(L, obj.Capacity);
        return 1;
    }

    /// <summary>
    /// Getter for the read-only Count field, with the same null handling and error texts as
    /// get_Capacity. Count is the number of stored items and can be smaller than Capacity.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Count(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Count");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.Count);
        return 1;
    }

    /// <summary>
    /// Setter for Capacity. It takes the list from slot 1 and the new value from slot 3, so callers
    /// must keep that stack layout.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Capacity(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Capacity");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
            }
        }

        // The List setter throws ArgumentOutOfRangeException when the value is below Count and
        // reallocates storage when the value differs from the current capacity. Example: with
        // Count 5, setting 4 throws, setting 16 grows storage to 16 slots, and setting 5 shrinks
        // it to fit.
        obj.Capacity = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Each callback returns how many values it left on the Lua stack as results: 0 for void
    /// methods such as this one, 1 when it pushed an answer. CheckArgsCount runs first, so a call
    /// with the wrong number of values fails before the list is touched. The count includes the
    /// list itself, so list:Add(x) passes 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Add(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        telnorix.proto.msg.FightRole arg0 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FightRole));
        // Appends at index Count. When Count already equals Capacity, the list first enlarges its
        // backing array.
        obj.Add(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddRange(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        System.Collections.Generic.IEnumerable<telnorix.proto.msg.FightRole> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.FightRole>));
        // Appends the items of arg0 in enumeration order after the current last item.
        obj.AddRange(arg0);
        return 0;
    }

    /// <summary>
    /// The read-only wrapper views the same list rather than a snapshot. Items added later through
    /// Add or Insert still show through it, while the wrapper itself rejects changes.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AsReadOnly(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        System.Collections.ObjectModel.ReadOnlyCollection<telnorix.proto.msg.FightRole> o = obj.AsReadOnly();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Chooses the overload by stack size alone. With 2 values it searches the whole list with the
    /// default comparer, with 3 it adds an IComparer, and with 5 it searches a range with a
    /// comparer. The list must already be sorted by the same ordering. A miss returns the bitwise
    /// complement of the insertion point: searching b in [a, c] gives ~1, which is -2, and -(-2) -
    /// 1 recovers 1. Four values match no overload.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int BinarySearch(System.IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 2)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            telnorix.proto.msg.FightRole arg0 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FightRole));
            int o = obj.BinarySearch(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else if (count == 3)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            telnorix.proto.msg.FightRole arg0 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FightRole));
            System.Collections.Generic.IComparer<telnorix.proto.msg.FightRole> arg1 = (System.Collections.Generic.IComparer<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.FightRole>));
            int o = obj.BinarySearch(arg0, arg1);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else if (count == 5)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            // In the five-value form the stack order is start index, count, item, comparer.
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            telnorix.proto.msg.FightRole arg2 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 4, typeof(telnorix.proto.msg.FightRole));
            System.Collections.Generic.IComparer<telnorix.proto.msg.FightRole> arg3 = (System.Collections.Generic.IComparer<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.FightRole>));
            int o = obj.BinarySearch(arg0, arg1, arg2, arg3);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FightRole>.BinarySearch");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Clear(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        // Sets Count to 0 but leaves Capacity unchanged; TrimExcess can release the storage
        // afterwards.
        obj.Clear();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Contains(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        telnorix.proto.msg.FightRole arg0 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FightRole));
        // Uses the default equality comparer for FightRole, so the result follows that type's
        // Equals; for a type without an override this is reference identity.
        bool o = obj.Contains(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Copies into a FightRole array obtained from slot 2 or 3 by GetArrayObject. With 2 values it
    /// copies every item to the start of the array, with 3 it starts at the given array index, and
    /// with 5 it copies a counted range. The target must be large enough: copying 4 items to array
    /// index 2 needs length at least 6, or List.CopyTo throws.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CopyTo(System.IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 2)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            telnorix.proto.msg.FightRole[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.FightRole>(L, 2);
            obj.CopyTo(arg0);
            return 0;
        }
        else if (count == 3)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            telnorix.proto.msg.FightRole[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.FightRole>(L, 2);
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            obj.CopyTo(arg0, arg1);
            return 0;
        }
        else if (count == 5)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            // Stack order here is source index, target array, target index, count.
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            telnorix.proto.msg.FightRole[] arg1 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.FightRole>(L, 3);
            int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
            int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
            obj.CopyTo(arg0, arg1, arg2, arg3);
            return 0;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FightRole>.CopyTo");
        return 0;
    }

    /// <summary>
    /// Returns true as soon as one item satisfies the predicate and stops scanning there; an empty
    /// list gives false without calling it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Exists(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        System.Predicate<telnorix.proto.msg.FightRole> arg0 = null;
        // lua_type separates a Lua function, which gets wrapped below, from a value that already
        // holds a .NET Predicate object.
        LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            arg0 = (System.Predicate<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FightRole>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            // The delegate captures L and func and runs synchronously inside obj.Exists, once per
            // item examined. It pushes the item as the only argument, calls the Lua function and
            // pops its results. The Lua function must return a boolean as its first result,
            // because that value is cast directly to Boolean.
            arg0 = (param0) =>
            {
                // BeginPCall yields an int token that PCall, PopValues and EndPCall all take, so
                // these four calls must stay in this order and share the same token.
                System.Int32 __luaReturn = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(__luaReturn, 1);
                System.Object[] __o = func.PopValues(__luaReturn);
                func.EndPCall(__luaReturn);
                return (System.Boolean)__o[0];
            };
        }

        bool o = obj.Exists(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Find(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        System.Predicate<telnorix.proto.msg.FightRole> arg0 = null;
        LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            arg0 = (System.Predicate<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FightRole>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            arg0 = (param0) =>
            {
                System.Int32 __luaReturn = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(__luaReturn, 1);
                System.Object[] __o = func.PopValues(__luaReturn);
                func.EndPCall(__luaReturn);
                return (System.Boolean)__o[0];
            };
        }

        // Returns the first matching item in index order, or the default FightRole value when
        // nothing matches, and pushes it to Lua.
        telnorix.proto.msg.FightRole o = obj.Find(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FindAll(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        System.Predicate<telnorix.proto.msg.FightRole> arg0 = null;
        LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            arg0 = (System.Predicate<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FightRole>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            arg0 = (param0) =>
            {
                System.Int32 __luaReturn = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(__luaReturn, 1);
                System.Object[] __o = func.PopValues(__luaReturn);
                func.EndPCall(__luaReturn);
                return (System.Boolean)__o[0];
            };
        }

        // Gathers every matching item, in list order, into a new list that is pushed as a separate
        // object; the original list is unchanged.
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> o = obj.FindAll(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Chooses the overload by stack size. With 2 values it searches the whole list, with 3 it
    /// starts at arg0 and runs to the end, and with 4 it tests arg1 items from arg0. The predicate
    /// always sits in the last slot. The result is the zero-based index of the first match, or -1.
    /// Example: on 6 items, FindIndex(2, 3, f) tests indices 2, 3 and 4 only.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FindIndex(System.IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 2)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            System.Predicate<telnorix.proto.msg.FightRole> arg0 = null;
            LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

            if (funcType2 != LuaTypes.LUA_TFUNCTION)
            {
                arg0 = (System.Predicate<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FightRole>));
            }
            else
            {
                LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
                arg0 = (param0) =>
                {
                    System.Int32 __luaReturn = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(__luaReturn, 1);
                    System.Object[] __o = func.PopValues(__luaReturn);
                    func.EndPCall(__luaReturn);
                    return (System.Boolean)__o[0];
                };
            }

            int o = obj.FindIndex(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else if (count == 3)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            // In the three-value form the start index comes first and the predicate moves to slot
            // 3.
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            System.Predicate<telnorix.proto.msg.FightRole> arg1 = null;
            LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

            if (funcType3 != LuaTypes.LUA_TFUNCTION)
            {
                arg1 = (System.Predicate<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.FightRole>));
            }
            else
            {
                LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
                arg1 = (param0) =>
                {
                    System.Int32 __luaReturn = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(__luaReturn, 1);
                    System.Object[] __o = func.PopValues(__luaReturn);
                    func.EndPCall(__luaReturn);
                    return (System.Boolean)__o[0];
                };
            }

            int o = obj.FindIndex(arg0, arg1);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else if (count == 4)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            System.Predicate<telnorix.proto.msg.FightRole> arg2 = null;
            LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

            if (funcType4 != LuaTypes.LUA_TFUNCTION)
            {
                arg2 = (System.Predicate<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.FightRole>));
            }
            else
            {
                LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
                arg2 = (param0) =>
                {
                    System.Int32 __luaReturn = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(__luaReturn, 1);
                    System.Object[] __o = func.PopValues(__luaReturn);
                    func.EndPCall(__luaReturn);
                    return (System.Boolean)__o[0];
                };
            }

            int o = obj.FindIndex(arg0, arg1, arg2);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FightRole>.FindIndex");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FindLast(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        System.Predicate<telnorix.proto.msg.FightRole> arg0 = null;
        LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            arg0 = (System.Predicate<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FightRole>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            arg0 = (param0) =>
            {
                System.Int32 __luaReturn = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(__luaReturn, 1);
                System.Object[] __o = func.PopValues(__luaReturn);
                func.EndPCall(__luaReturn);
                return (System.Boolean)__o[0];
            };
        }

        // Scans from the end toward the start and returns the last matching item, or the default
        // FightRole when none matches.
        telnorix.proto.msg.FightRole o = obj.FindLast(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Searches backwards. With 2 values it scans the whole list; with 3, arg0 is where the
    /// backward scan starts and it runs down to index 0; with 4, arg1 items ending at arg0 are
    /// tested. Example: FindLastIndex(5, 3, f) tests indices 5, 4 and 3. The result is the match's
    /// index, or -1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FindLastIndex(System.IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 2)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            System.Predicate<telnorix.proto.msg.FightRole> arg0 = null;
            LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

            if (funcType2 != LuaTypes.LUA_TFUNCTION)
            {
                arg0 = (System.Predicate<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FightRole>));
            }
            else
            {
                LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
                arg0 = (param0) =>
                {
                    System.Int32 __luaReturn = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(__luaReturn, 1);
                    System.Object[] __o = func.PopValues(__luaReturn);
                    func.EndPCall(__luaReturn);
                    return (System.Boolean)__o[0];
                };
            }

            int o = obj.FindLastIndex(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else if (count == 3)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            System.Predicate<telnorix.proto.msg.FightRole> arg1 = null;
            LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

            if (funcType3 != LuaTypes.LUA_TFUNCTION)
            {
                arg1 = (System.Predicate<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.FightRole>));
            }
            else
            {
                LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
                arg1 = (param0) =>
                {
                    System.Int32 __luaReturn = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(__luaReturn, 1);
                    System.Object[] __o = func.PopValues(__luaReturn);
                    func.EndPCall(__luaReturn);
                    return (System.Boolean)__o[0];
                };
            }

            int o = obj.FindLastIndex(arg0, arg1);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else if (count == 4)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            System.Predicate<telnorix.proto.msg.FightRole> arg2 = null;
            LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

            if (funcType4 != LuaTypes.LUA_TFUNCTION)
            {
                arg2 = (System.Predicate<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.FightRole>));
            }
            else
            {
                LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
                arg2 = (param0) =>
                {
                    System.Int32 __luaReturn = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(__luaReturn, 1);
                    System.Object[] __o = func.PopValues(__luaReturn);
                    func.EndPCall(__luaReturn);
                    return (System.Boolean)__o[0];
                };
            }

            int o = obj.FindLastIndex(arg0, arg1, arg2);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FightRole>.FindLastIndex");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ForEach(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        // Wraps a Lua function as an Action instead of a Predicate. Any values the Lua function
        // returns are never popped or read; only EndPCall follows each call.
        System.Action<telnorix.proto.msg.FightRole> arg0 = null;
        LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            arg0 = (System.Action<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<telnorix.proto.msg.FightRole>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            arg0 = (param0) =>
            {
                System.Int32 __luaReturn = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(__luaReturn, 1);
                func.EndPCall(__luaReturn);
            };
        }

        // Calls the action once per item, in index order.
        obj.ForEach(arg0);
        return 0;
    }

    /// <summary>
    /// List&lt;T&gt;.Enumerator is a struct and is pushed through Push rather than PushObject. A
    /// List enumerator becomes invalid once the list is modified, and MoveNext then throws
    /// InvalidOperationException.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetEnumerator(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        System.Collections.Generic.List<telnorix.proto.msg.FightRole>.Enumerator o = obj.GetEnumerator();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Returns a new list holding arg1 items starting at arg0, as a shallow copy of the element
    /// references. Index plus count must not exceed Count: on 5 items GetRange(3, 2) works but
    /// GetRange(3, 3) throws.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetRange(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> o = obj.GetRange(arg0, arg1);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Chooses the overload by stack size. With 2 values it searches all items, with 3 it searches
    /// from arg1 to the end, and with 4 it checks arg2 items starting at arg1. Equality uses the
    /// default comparer for FightRole. The result is zero-based, or -1 when the item is absent.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IndexOf(System.IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 2)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            telnorix.proto.msg.FightRole arg0 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FightRole));
            int o = obj.IndexOf(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else if (count == 3)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            telnorix.proto.msg.FightRole arg0 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FightRole));
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            int o = obj.IndexOf(arg0, arg1);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else if (count == 4)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            telnorix.proto.msg.FightRole arg0 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FightRole));
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
            int o = obj.IndexOf(arg0, arg1, arg2);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FightRole>.IndexOf");
        return 0;
    }

    /// <summary>
    /// Inserts before position arg0 and shifts later items up by one. arg0 may equal Count, which
    /// appends: on 3 items, Insert(3, x) appends and Insert(4, x) throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Insert(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        telnorix.proto.msg.FightRole arg1 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.FightRole));
        obj.Insert(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Inserts all items of arg1 at arg0 in their enumeration order, under the same 0..Count range
    /// rule as Insert.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InsertRange(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        System.Collections.Generic.IEnumerable<telnorix.proto.msg.FightRole> arg1 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.FightRole>));
        obj.InsertRange(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Searches backwards from the end. With 3 values, arg1 is the index where the backward search
    /// starts; with 4 values, arg2 items ending at arg1 are checked. Example: LastIndexOf(x, 4, 2)
    /// examines indices 4 and 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LastIndexOf(System.IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 2)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            telnorix.proto.msg.FightRole arg0 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FightRole));
            int o = obj.LastIndexOf(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else if (count == 3)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            telnorix.proto.msg.FightRole arg0 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FightRole));
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            int o = obj.LastIndexOf(arg0, arg1);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else if (count == 4)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            telnorix.proto.msg.FightRole arg0 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FightRole));
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
            int o = obj.LastIndexOf(arg0, arg1, arg2);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FightRole>.LastIndexOf");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Remove(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        telnorix.proto.msg.FightRole arg0 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FightRole));
        // Removes only the first item equal to arg0 and returns true, or returns false when none
        // is found; later duplicates stay.
        bool o = obj.Remove(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Calls the predicate on each item, removes every item it accepts and returns how many were
    /// removed. The remaining items keep their relative order.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveAll(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        System.Predicate<telnorix.proto.msg.FightRole> arg0 = null;
        LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            arg0 = (System.Predicate<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FightRole>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            arg0 = (param0) =>
            {
                System.Int32 __luaReturn = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(__luaReturn, 1);
                System.Object[] __o = func.PopValues(__luaReturn);
                func.EndPCall(__luaReturn);
                return (System.Boolean)__o[0];
            };
        }

        int o = obj.RemoveAll(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Removes the item at zero-based index arg0 and shifts later items down by one; the index must
    /// be below Count.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveAt(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.RemoveAt(arg0);
        return 0;
    }

    /// <summary>
    /// Removes arg1 items starting at arg0, and arg0 plus arg1 must not exceed Count. Example: on 5
    /// items, RemoveRange(1, 3) leaves only the items that were at indices 0 and 4.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveRange(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        obj.RemoveRange(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// With only the list it reverses every item. With 3 values it reverses arg1 items starting at
    /// arg0, so Reverse(1, 3) on [a, b, c, d, e] gives [a, d, c, b, e]. Two values match no
    /// overload and raise a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Reverse(System.IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 1)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            obj.Reverse();
            return 0;
        }
        else if (count == 3)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            obj.Reverse(arg0, arg1);
            return 0;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FightRole>.Reverse");
        return 0;
    }

    /// <summary>
    /// With 1 value it sorts with Comparer.Default, so FightRole must be comparable that way. With
    /// 2 values it takes either a Comparison or an IComparer, and with 4 it sorts a range with an
    /// IComparer. List.Sort is not stable, so items that compare as equal may change their order.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Sort(System.IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 1)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            obj.Sort();
            return 0;
        }
        else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.FightRole>), typeof(System.Comparison<telnorix.proto.msg.FightRole>)))
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            System.Comparison<telnorix.proto.msg.FightRole> arg0 = null;
            LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

            if (funcType2 != LuaTypes.LUA_TFUNCTION)
            {
                // A non-function value here is fetched with GetLuaObject and cast, whereas the
                // predicate wrappers use GetNetObject with a type.
                arg0 = (System.Comparison<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetLuaObject(L, 2);
            }
            else
            {
                LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
                // Pushes both items, calls the Lua function with two arguments and reads a number
                // back. Lua numbers arrive as double, hence the double-then-int cast, which
                // truncates toward zero: a return of -0.5 becomes 0 and the pair counts as equal.
                // The Lua function should return negative, zero or positive consistently for any
                // pair.
                arg0 = (param0, param1) =>
                {
                    System.Int32 __luaReturn = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    LuaScriptMgr.PushObject(L, param1);
                    func.PCall(__luaReturn, 2);
                    System.Object[] __o = func.PopValues(__luaReturn);
                    func.EndPCall(__luaReturn);
                    return (System.Int32)(System.Double)__o[0];
                };
            }

            obj.Sort(arg0);
            return 0;
        }
        else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.FightRole>), typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.FightRole>)))
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            // The IComparer must already be a .NET object; this branch does not wrap Lua
            // functions.
            System.Collections.Generic.IComparer<telnorix.proto.msg.FightRole> arg0 = (System.Collections.Generic.IComparer<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetLuaObject(L, 2);
            obj.Sort(arg0);
            return 0;
        }
        else if (count == 4)
        {
            System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            // Sorts arg1 items starting at arg0. If arg2 is null, List.Sort falls back to the
            // default comparer.
            System.Collections.Generic.IComparer<telnorix.proto.msg.FightRole> arg2 = (System.Collections.Generic.IComparer<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.FightRole>));
            obj.Sort(arg0, arg1, arg2);
            return 0;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FightRole>.Sort");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ToArray(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        // Copies the items into a new array of length Count before pushing it, so later list
        // changes do not alter that array.
        telnorix.proto.msg.FightRole[] o = obj.ToArray();
        LuaScriptMgr.PushArray(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TrimExcess(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        // Shrinks Capacity to Count only when the list uses less than about 90 percent of its
        // capacity; otherwise the storage stays as it is.
        obj.TrimExcess();
        return 0;
    }

    /// <summary>
    /// Returns false at the first item the predicate rejects, otherwise true. An empty list gives
    /// true without calling the predicate.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TrueForAll(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        System.Predicate<telnorix.proto.msg.FightRole> arg0 = null;
        LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            arg0 = (System.Predicate<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FightRole>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            arg0 = (param0) =>
            {
                System.Int32 __luaReturn = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(__luaReturn, 1);
                System.Object[] __o = func.PopValues(__luaReturn);
                func.EndPCall(__luaReturn);
                return (System.Boolean)__o[0];
            };
        }

        bool o = obj.TrueForAll(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Reads through the indexer. Indices are zero-based like the List, not 1-based like Lua
    /// tables, so the first item is get_Item(0). An index outside 0 to Count-1 throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Item(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        telnorix.proto.msg.FightRole o = obj[arg0];
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Replaces the item at arg0 without changing Count, so it cannot append and arg0 must be below
    /// Count. Example: on 3 items, set_Item(2, x) replaces the last item and set_Item(3, x) throws.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Item(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<telnorix.proto.msg.FightRole> obj = (System.Collections.Generic.List<telnorix.proto.msg.FightRole>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FightRole>");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        telnorix.proto.msg.FightRole arg1 = (telnorix.proto.msg.FightRole)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.FightRole));
        obj[arg0] = arg1;
        return 0;
    }
}
