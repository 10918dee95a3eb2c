/// <summary>
/// Exposes List&lt;CorpsIconInfo&gt; to Lua scripts as a library of static callbacks registered
/// through LuaScriptMgr. Register binds each Lua-visible name to a callback here and adds Capacity
/// and Count as fields. Every callback gets the Lua state, reads its arguments from the Lua stack
/// with the list itself in slot 1, calls the matching List&lt;T&gt; member, pushes any result and
/// returns how many values it pushed. Overloads that share a name are told apart by the number of
/// stack arguments, and for New and Sort also by their types. A Lua function passed where a .NET
/// delegate is expected is wrapped in a closure that calls back into Lua.
/// </summary>
public class CorpsIconInfoListWrap {
    /// <summary>
    /// Runtime type of the wrapped list, computed once in the static initializer and handed to
    /// scripts by GetClassType.
    /// </summary>
    private static System.Type classType = typeof(System.Collections.Generic.List<CorpsIconInfo>);

    /// <summary>
    /// Builds the method and field tables and registers them under the Lua name CorpsIconInfoList.
    /// "New" is bound to _CreateCorpsIconInfoList, and "get_Item"/"set_Item" expose the list
    /// indexer. A List member becomes reachable from Lua only if it has both a callback in this
    /// class and an entry in the regs array below.
    /// </summary>
    public static void Register(System.IntPtr L) {
        LuaMethod[] regs = new LuaMethod[]{new LuaMethod("Add", Add), new LuaMethod("AddRange", AddRange), new LuaMethod("AsReadOnly", AsReadOnly), new LuaMethod("BinarySearch", BinarySearch), new LuaMethod("Clear", Clear), new LuaMethod("Contains", Contains), new LuaMethod("CopyTo", CopyTo), new LuaMethod("Exists", Exists), new LuaMethod("Find", Find), new LuaMethod("FindAll", FindAll), new LuaMethod("FindIndex", FindIndex), new LuaMethod("FindLast", FindLast), new LuaMethod("FindLastIndex", FindLastIndex), new LuaMethod("ForEach", ForEach), new LuaMethod("GetEnumerator", GetEnumerator), new LuaMethod("GetRange", GetRange), new LuaMethod("IndexOf", IndexOf), new LuaMethod("Insert", Insert), new LuaMethod("InsertRange", InsertRange), new LuaMethod("LastIndexOf", LastIndexOf), new LuaMethod("Remove", Remove), new LuaMethod("RemoveAll", RemoveAll), new LuaMethod("RemoveAt", RemoveAt), new LuaMethod("RemoveRange", RemoveRange), new LuaMethod("Reverse", Reverse), new LuaMethod("Sort", Sort), new LuaMethod("ToArray", ToArray), new LuaMethod("TrimExcess", TrimExcess), new LuaMethod("TrueForAll", TrueForAll), new LuaMethod("get_Item", get_Item), new LuaMethod("set_Item", set_Item), new LuaMethod("New", _CreateCorpsIconInfoList), new LuaMethod("GetClassType", GetClassType)};
        // Each field pairs a getter with an optional setter. Count gets null as its setter, so no
        // assignment path exists for it here, while Capacity gets both.
        LuaField[] fields = new LuaField[]{new LuaField("Capacity", get_Capacity, set_Capacity), new LuaField("Count", get_Count, null)};
        LuaScriptMgr.RegisterLib(L, "CorpsIconInfoList", typeof(System.Collections.Generic.List<CorpsIconInfo>), regs, fields, typeof(object));
    }

    /// <summary>
    /// Lua-side constructor. The argument count and type pick the List&lt;T&gt; constructor. No
    /// arguments gives an empty list. One number gives an empty list with that initial capacity.
    /// One IEnumerable&lt;CorpsIconInfo&gt; gives a list holding copies of its items. The new list
    /// is pushed with PushObject and counts as one result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateCorpsIconInfoList(System.IntPtr L) {
        // For a called C function, lua_gettop equals the number of arguments the script passed,
        // since the stack holds only those values on entry.
        int count = LuaInterface.LuaDLL.lua_gettop(L);

        if (count == 0) {
            System.Collections.Generic.List<CorpsIconInfo> obj = new System.Collections.Generic.List<CorpsIconInfo>();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        } else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(int))) {
            // The int test comes before the enumerable test, so a numeric argument always selects
            // the capacity constructor. The cast from the Lua double truncates toward zero:
            // New(10.9) reserves 10 slots. A negative value makes the List constructor throw
            // ArgumentOutOfRangeException.
            int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
            System.Collections.Generic.List<CorpsIconInfo> obj = new System.Collections.Generic.List<CorpsIconInfo>(arg0);
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        } else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<CorpsIconInfo>))) {
            // The list constructor copies the items, so later changes to the source collection do
            // not show in the new list.
            System.Collections.Generic.IEnumerable<CorpsIconInfo> arg0 = (System.Collections.Generic.IEnumerable<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<CorpsIconInfo>));
            System.Collections.Generic.List<CorpsIconInfo> obj = new System.Collections.Generic.List<CorpsIconInfo>(arg0);
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        // Reached with two or more arguments, or with a single argument that is neither a number
        // nor an IEnumerable<CorpsIconInfo>. luaL_error raises a Lua error; the return after it
        // only satisfies the C# signature.
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<CorpsIconInfo>.New");
        return 0;
    }

    /// <summary>
    /// Never reads the stack, so it pushes the cached classType as its one result whatever
    /// arguments are passed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L) {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Getter for Capacity, the number of allocated element slots, which is never below Count.
    /// Unlike the method callbacks, it fetches slot 1 with GetLuaObject and casts the result
    /// itself.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Capacity(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        // A non-null object of another type makes this cast throw InvalidCastException, so only a
        // null value reaches the check below.
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)o;

        if (obj == null) {
            // The Lua type in slot 1 picks the message. A table gets the unknown-member message,
            // and any other type gets the nil-index message.
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Capacity");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.Capacity);
        return 1;
    }

    /// <summary>
    /// Getter for Count, the number of stored items. It uses the same null check and messages as
    /// get_Capacity.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Count(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Count");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
            }
        }

        // Count also bounds the zero-based indexes used by get_Item, set_Item and RemoveAt. Valid
        // indexes run from 0 to Count-1, not Lua's usual 1 to n; for example, Count 3 allows
        // indexes 0, 1 and 2.
        LuaScriptMgr.Push(L, obj.Count);
        return 1;
    }

    /// <summary>
    /// Setter for Capacity. The new value is read from stack slot 3, and slot 2 is not read. It
    /// returns 0 because an assignment yields no Lua value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_Capacity(System.IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)o;

        if (obj == null) {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Capacity");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
            }
        }

        // The value is truncated to int. A value below Count makes List<T> throw
        // ArgumentOutOfRangeException. Setting it equal to Count drops unused slots: with Count 3
        // and Capacity 8, assigning 3 leaves Capacity 3.
        obj.Capacity = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Appends one item at the end. CheckArgsCount is given 2 because the list plus the item make
    /// two stack values.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Add(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // GetNetObjectSelf reads the list from slot 1 and is passed the display name
        // List<CorpsIconInfo>, the same name the error messages in this file use.
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        // Add does not check whether the item is already present, so the same item can be added
        // twice.
        CorpsIconInfo arg0 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(CorpsIconInfo));
        obj.Add(arg0);
        return 0;
    }

    /// <summary>
    /// Appends every item of the enumerable in its enumeration order, after the existing items.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int AddRange(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Collections.Generic.IEnumerable<CorpsIconInfo> arg0 = (System.Collections.Generic.IEnumerable<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<CorpsIconInfo>));
        obj.AddRange(arg0);
        return 0;
    }

    /// <summary>
    /// Returns a read-only wrapper over this same list rather than a copy. Later changes made
    /// through Add, Remove and the other callbacks show through the wrapper, but the wrapper itself
    /// offers no way to modify the list.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int AsReadOnly(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Collections.ObjectModel.ReadOnlyCollection<CorpsIconInfo> o = obj.AsReadOnly();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Binary search that needs the list already sorted by the same ordering, or the result is
    /// meaningless. A non-negative result is the index of a match. A negative result is the bitwise
    /// complement of the insertion point: searching b in [a, c] returns ~1, which is -2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int BinarySearch(System.IntPtr L) {
        int count = LuaInterface.LuaDLL.lua_gettop(L);

        // Uses the element type's default comparer, so CorpsIconInfo must be comparable or List<T>
        // throws InvalidOperationException.
        if (count == 2) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            CorpsIconInfo arg0 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(CorpsIconInfo));
            int o = obj.BinarySearch(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        } else if (count == 3) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            CorpsIconInfo arg0 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(CorpsIconInfo));
            System.Collections.Generic.IComparer<CorpsIconInfo> arg1 = (System.Collections.Generic.IComparer<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<CorpsIconInfo>));
            int o = obj.BinarySearch(arg0, arg1);
            LuaScriptMgr.Push(L, o);
            return 1;
        } else if (count == 5) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            CorpsIconInfo arg2 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 4, typeof(CorpsIconInfo));
            System.Collections.Generic.IComparer<CorpsIconInfo> arg3 = (System.Collections.Generic.IComparer<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<CorpsIconInfo>));
            int o = obj.BinarySearch(arg0, arg1, arg2, arg3);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<CorpsIconInfo>.BinarySearch");
        return 0;
    }

    /// <summary>
    /// Removes all items but leaves Capacity unchanged; TrimExcess or the Capacity setter releases
    /// the storage afterwards.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Clear(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        obj.Clear();
        return 0;
    }

    /// <summary>
    /// Tests membership with the element type's default equality. If CorpsIconInfo is a class
    /// without an Equals override, that means reference identity, so an equal-looking but separate
    /// object is not found.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Contains(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        CorpsIconInfo arg0 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(CorpsIconInfo));
        bool o = obj.Contains(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Copies list items into a .NET array that GetArrayObject builds from a stack argument. The
    /// forms are (array), which starts at array slot 0, (array, arrayIndex), and (index, array,
    /// arrayIndex, count). The target must have room: three items into an array of length 2 throws
    /// ArgumentException.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int CopyTo(System.IntPtr L) {
        int count = LuaInterface.LuaDLL.lua_gettop(L);

        if (count == 2) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            // GetArrayObject converts slot 2 into a CorpsIconInfo[], and that array object
            // receives the copy.
            CorpsIconInfo[] arg0 = LuaScriptMgr.GetArrayObject<CorpsIconInfo>(L, 2);
            obj.CopyTo(arg0);
            return 0;
        } else if (count == 3) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            CorpsIconInfo[] arg0 = LuaScriptMgr.GetArrayObject<CorpsIconInfo>(L, 2);
            System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            obj.CopyTo(arg0, arg1);
            return 0;
        } else if (count == 5) {
            // In this form the source start comes first and the array second. For example, index
            // 1, arrayIndex 0 and count 2 on [a, b, c] write b and c into array slots 0 and 1.
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            CorpsIconInfo[] arg1 = LuaScriptMgr.GetArrayObject<CorpsIconInfo>(L, 3);
            System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
            System.Int32 arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
            obj.CopyTo(arg0, arg1, arg2, arg3);
            return 0;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<CorpsIconInfo>.CopyTo");
        return 0;
    }

    /// <summary>
    /// Returns true if any item satisfies the predicate, and false for an empty list. Slot 2 may
    /// hold either a .NET Predicate object or a Lua function.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Exists(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Predicate<CorpsIconInfo> arg0 = null;
        LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

        // A value that is not a function is taken as a ready-made delegate and cast to Predicate,
        // so any other kind of value makes the cast fail.
        if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            arg0 = (System.Predicate<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<CorpsIconInfo>));
        } else {
            // The closure below captures this LuaFunction and the state L. List<T>.Exists calls
            // the delegate synchronously, so every Lua call happens inside this callback.
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

            // For each item, BeginPCall marks the stack top, the item is pushed, and the function
            // runs with one argument. PopValues collects its results and EndPCall restores the
            // stack. The first result is unboxed to bool, so the Lua function must return a
            // boolean; any other first value makes the cast throw. Scanning stops at the first
            // true.
            arg0 = (param0) => {
                                int top = func.BeginPCall();
                                LuaScriptMgr.PushObject(L, param0);
                                func.PCall(top, 1);
                                object[] objs2 = func.PopValues(top);
                                func.EndPCall(top);
                                return ((bool)(objs2[0]));
                            };
        }

        bool o = obj.Exists(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Returns the first item that satisfies the predicate, or default(CorpsIconInfo) when none
    /// does. The predicate is converted exactly as in Exists.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Find(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Predicate<CorpsIconInfo> arg0 = null;
        LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            arg0 = (System.Predicate<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<CorpsIconInfo>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

            arg0 = (param0) => {
                                int top = func.BeginPCall();
                                LuaScriptMgr.PushObject(L, param0);
                                func.PCall(top, 1);
                                object[] objs2 = func.PopValues(top);
                                func.EndPCall(top);
                                return ((bool)(objs2[0]));
                            };
        }

        // Items are tested from index 0 upward, so among several matches the one with the lowest
        // index is returned.
        CorpsIconInfo o = obj.Find(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Collects every matching item, in list order, into a new List&lt;CorpsIconInfo&gt;. Removing
    /// from the result leaves the source list unchanged, though reference-type items are shared
    /// between the two lists.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int FindAll(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Predicate<CorpsIconInfo> arg0 = null;
        LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            arg0 = (System.Predicate<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<CorpsIconInfo>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

            arg0 = (param0) => {
                                int top = func.BeginPCall();
                                LuaScriptMgr.PushObject(L, param0);
                                func.PCall(top, 1);
                                object[] objs2 = func.PopValues(top);
                                func.EndPCall(top);
                                return ((bool)(objs2[0]));
                            };
        }

        System.Collections.Generic.List<CorpsIconInfo> o = obj.FindAll(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Returns the zero-based index of the first match, or -1. The forms are (match), (startIndex,
    /// match), which searches from startIndex to the end, and (startIndex, count, match). For
    /// example, on [a, b, c] startIndex 1 with count 1 tests only b.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int FindIndex(System.IntPtr L) {
        int count = LuaInterface.LuaDLL.lua_gettop(L);

        if (count == 2) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            System.Predicate<CorpsIconInfo> arg0 = null;
            LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

            if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                arg0 = (System.Predicate<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<CorpsIconInfo>));
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

                arg0 = (param0) => {
                                    int top = func.BeginPCall();
                                    LuaScriptMgr.PushObject(L, param0);
                                    func.PCall(top, 1);
                                    object[] objs2 = func.PopValues(top);
                                    func.EndPCall(top);
                                    return ((bool)(objs2[0]));
                                };
            }

            int o = obj.FindIndex(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        } else if (count == 3) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            // From this form on, the predicate sits one slot further right, so the function-type
            // check moves to slot 3.
            System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            System.Predicate<CorpsIconInfo> arg1 = null;
            LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 3);

            if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                arg1 = (System.Predicate<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<CorpsIconInfo>));
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);

                arg1 = (param0) => {
                                    int top = func.BeginPCall();
                                    LuaScriptMgr.PushObject(L, param0);
                                    func.PCall(top, 1);
                                    object[] objs2 = func.PopValues(top);
                                    func.EndPCall(top);
                                    return ((bool)(objs2[0]));
                                };
            }

            int o = obj.FindIndex(arg0, arg1);
            LuaScriptMgr.Push(L, o);
            return 1;
        } else if (count == 4) {
            // startIndex plus count must not exceed Count, or List<T> throws
            // ArgumentOutOfRangeException.
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            System.Predicate<CorpsIconInfo> arg2 = null;
            LuaInterface.LuaTypes funcType4 = LuaInterface.LuaDLL.lua_type(L, 4);

            if (funcType4 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                arg2 = (System.Predicate<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<CorpsIconInfo>));
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);

                arg2 = (param0) => {
                                    int top = func.BeginPCall();
                                    LuaScriptMgr.PushObject(L, param0);
                                    func.PCall(top, 1);
                                    object[] objs2 = func.PopValues(top);
                                    func.EndPCall(top);
                                    return ((bool)(objs2[0]));
                                };
            }

            int o = obj.FindIndex(arg0, arg1, arg2);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<CorpsIconInfo>.FindIndex");
        return 0;
    }

    /// <summary>
    /// Scans from the last item toward the first and returns the last match, or
    /// default(CorpsIconInfo) when nothing matches.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int FindLast(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Predicate<CorpsIconInfo> arg0 = null;
        LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            arg0 = (System.Predicate<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<CorpsIconInfo>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

            arg0 = (param0) => {
                                int top = func.BeginPCall();
                                LuaScriptMgr.PushObject(L, param0);
                                func.PCall(top, 1);
                                object[] objs2 = func.PopValues(top);
                                func.EndPCall(top);
                                return ((bool)(objs2[0]));
                            };
        }

        CorpsIconInfo o = obj.FindLast(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Searches backward and returns the matching index or -1. (match) starts at the last item.
    /// (startIndex, match) checks from startIndex down to 0. (startIndex, count, match) checks
    /// count items ending at startIndex: startIndex 4 with count 2 tests indexes 4 and 3.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int FindLastIndex(System.IntPtr L) {
        int count = LuaInterface.LuaDLL.lua_gettop(L);

        if (count == 2) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            System.Predicate<CorpsIconInfo> arg0 = null;
            LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

            if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                arg0 = (System.Predicate<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<CorpsIconInfo>));
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

                arg0 = (param0) => {
                                    int top = func.BeginPCall();
                                    LuaScriptMgr.PushObject(L, param0);
                                    func.PCall(top, 1);
                                    object[] objs2 = func.PopValues(top);
                                    func.EndPCall(top);
                                    return ((bool)(objs2[0]));
                                };
            }

            int o = obj.FindLastIndex(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        } else if (count == 3) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            System.Predicate<CorpsIconInfo> arg1 = null;
            LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 3);

            if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                arg1 = (System.Predicate<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<CorpsIconInfo>));
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);

                arg1 = (param0) => {
                                    int top = func.BeginPCall();
                                    LuaScriptMgr.PushObject(L, param0);
                                    func.PCall(top, 1);
                                    object[] objs2 = func.PopValues(top);
                                    func.EndPCall(top);
                                    return ((bool)(objs2[0]));
                                };
            }

            int o = obj.FindLastIndex(arg0, arg1);
            LuaScriptMgr.Push(L, o);
            return 1;
        } else if (count == 4) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            System.Predicate<CorpsIconInfo> arg2 = null;
            LuaInterface.LuaTypes funcType4 = LuaInterface.LuaDLL.lua_type(L, 4);

            if (funcType4 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                arg2 = (System.Predicate<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<CorpsIconInfo>));
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);

                arg2 = (param0) => {
                                    int top = func.BeginPCall();
                                    LuaScriptMgr.PushObject(L, param0);
                                    func.PCall(top, 1);
                                    object[] objs2 = func.PopValues(top);
                                    func.EndPCall(top);
                                    return ((bool)(objs2[0]));
                                };
            }

            int o = obj.FindLastIndex(arg0, arg1, arg2);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<CorpsIconInfo>.FindLastIndex");
        return 0;
    }

    /// <summary>
    /// Calls the action once per item, in index order.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ForEach(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Action<CorpsIconInfo> arg0 = null;
        LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            arg0 = (System.Action<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<CorpsIconInfo>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

            // Unlike the predicate wrappers, this closure never calls PopValues, so anything the
            // Lua function returns is discarded. PCall gets 1 because exactly one value, the item,
            // was pushed.
            arg0 = (param0) => {
                                int top = func.BeginPCall();
                                LuaScriptMgr.PushObject(L, param0);
                                func.PCall(top, 1);
                                func.EndPCall(top);
                            };
        }

        obj.ForEach(arg0);
        return 0;
    }

    /// <summary>
    /// Hands Lua an enumerator positioned before the first item, so MoveNext must be called before
    /// Current is read.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetEnumerator(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Collections.Generic.List<CorpsIconInfo>.Enumerator o = obj.GetEnumerator();
        // List<T>.Enumerator is a struct, and the cast to IEnumerator boxes it. Lua therefore
        // holds one boxed enumerator whose MoveNext advances that box's own state. Changing the
        // list after this call makes a later MoveNext throw InvalidOperationException.
        LuaScriptMgr.Push(L, (System.Collections.IEnumerator)o);
        return 1;
    }

    /// <summary>
    /// Returns a new list holding count items starting at index: (1, 2) on [a, b, c, d] gives [b,
    /// c]. An index plus count beyond Count throws ArgumentException.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetRange(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        System.Collections.Generic.List<CorpsIconInfo> o = obj.GetRange(arg0, arg1);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Returns the first index of the item under default equality, or -1. The forms are (item),
    /// (item, index), which searches from index to the end, and (item, index, count). Here the item
    /// comes before the numbers, the reverse of FindIndex.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int IndexOf(System.IntPtr L) {
        int count = LuaInterface.LuaDLL.lua_gettop(L);

        if (count == 2) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            CorpsIconInfo arg0 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(CorpsIconInfo));
            int o = obj.IndexOf(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        } else if (count == 3) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            CorpsIconInfo arg0 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(CorpsIconInfo));
            System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            int o = obj.IndexOf(arg0, arg1);
            LuaScriptMgr.Push(L, o);
            return 1;
        } else if (count == 4) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            CorpsIconInfo arg0 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(CorpsIconInfo));
            System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
            int o = obj.IndexOf(arg0, arg1, arg2);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<CorpsIconInfo>.IndexOf");
        return 0;
    }

    /// <summary>
    /// Inserts before position index and shifts later items up: x at 1 into [a, b] gives [a, x, b].
    /// Index may equal Count to append; a larger value or a negative one throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Insert(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        CorpsIconInfo arg1 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(CorpsIconInfo));
        obj.Insert(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Inserts all items of the enumerable, in order, starting at index. The position rules match
    /// Insert, so index Count appends them.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int InsertRange(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        System.Collections.Generic.IEnumerable<CorpsIconInfo> arg1 = (System.Collections.Generic.IEnumerable<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<CorpsIconInfo>));
        obj.InsertRange(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Searches backward and returns the last index of the item, or -1. (item, index) checks from
    /// index down to 0. (item, index, count) checks count items ending at index.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int LastIndexOf(System.IntPtr L) {
        int count = LuaInterface.LuaDLL.lua_gettop(L);

        if (count == 2) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            CorpsIconInfo arg0 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(CorpsIconInfo));
            int o = obj.LastIndexOf(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        } else if (count == 3) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            CorpsIconInfo arg0 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(CorpsIconInfo));
            System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            int o = obj.LastIndexOf(arg0, arg1);
            LuaScriptMgr.Push(L, o);
            return 1;
        } else if (count == 4) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            CorpsIconInfo arg0 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(CorpsIconInfo));
            System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
            int o = obj.LastIndexOf(arg0, arg1, arg2);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<CorpsIconInfo>.LastIndexOf");
        return 0;
    }

    /// <summary>
    /// Removes only the first equal item and returns whether one was found; later duplicates stay
    /// in the list.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Remove(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        CorpsIconInfo arg0 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(CorpsIconInfo));
        bool o = obj.Remove(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Removes every item the predicate accepts and returns how many went: matching a in [a, b, a]
    /// returns 2 and leaves [b]. Remaining items keep their order. The predicate is converted as in
    /// Exists.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int RemoveAll(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Predicate<CorpsIconInfo> arg0 = null;
        LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            arg0 = (System.Predicate<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<CorpsIconInfo>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

            arg0 = (param0) => {
                                int top = func.BeginPCall();
                                LuaScriptMgr.PushObject(L, param0);
                                func.PCall(top, 1);
                                object[] objs2 = func.PopValues(top);
                                func.EndPCall(top);
                                return ((bool)(objs2[0]));
                            };
        }

        int o = obj.RemoveAll(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Removes the item at a zero-based index, and later items shift down by one. The index must be
    /// below Count.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int RemoveAt(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.RemoveAt(arg0);
        return 0;
    }

    /// <summary>
    /// Removes count items starting at index: (1, 2) on [a, b, c, d] leaves [a, d]. Index plus
    /// count must not exceed Count.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int RemoveRange(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        obj.RemoveRange(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Reverses in place. With no extra arguments the whole list is reversed; (index, count)
    /// reverses only that slice, so (1, 2) on [a, b, c, d] gives [a, c, b, d]. Two arguments match
    /// no branch.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Reverse(System.IntPtr L) {
        int count = LuaInterface.LuaDLL.lua_gettop(L);

        if (count == 1) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            obj.Reverse();
            return 0;
        } else if (count == 3) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            obj.Reverse(arg0, arg1);
            return 0;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<CorpsIconInfo>.Reverse");
        return 0;
    }

    /// <summary>
    /// Sorts in place. One argument uses the default comparer. Two arguments are split by
    /// CheckTypes on the list and slot 2: first a Comparison delegate or Lua function, then an
    /// IComparer. Four arguments (index, count, comparer) sort only a slice.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Sort(System.IntPtr L) {
        int count = LuaInterface.LuaDLL.lua_gettop(L);

        if (count == 1) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            // The default comparer requires CorpsIconInfo to be comparable, as in BinarySearch.
            obj.Sort();
            return 0;
        } else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<CorpsIconInfo>), typeof(System.Comparison<CorpsIconInfo>))) {
            // A Lua function is wrapped below; a value that is not a function is read with
            // GetLuaObject and cast straight to Comparison.
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            System.Comparison<CorpsIconInfo> arg0 = null;
            LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

            if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                arg0 = (System.Comparison<CorpsIconInfo>)LuaScriptMgr.GetLuaObject(L, 2);
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

                // The wrapper pushes both items, calls with two arguments and reads one number
                // back. Lua numbers come back boxed as double, so the result is unboxed to double
                // before being cut to int: -1 gives -1, and 0.5 truncates to 0, meaning equal. The
                // function must give consistent answers, or List<T>.Sort may throw
                // InvalidOperationException or leave an arbitrary order.
                arg0 = (param0, param1) => {
                                            int top = func.BeginPCall();
                                            LuaScriptMgr.PushObject(L, param0);
                                            LuaScriptMgr.PushObject(L, param1);
                                            func.PCall(top, 2);
                                            object[] objs3 = func.PopValues(top);
                                            func.EndPCall(top);
                                            return ((int)(double)(objs3[0]));
                                        };
            }

            obj.Sort(arg0);
            return 0;
        } else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<CorpsIconInfo>), typeof(System.Collections.Generic.IComparer<CorpsIconInfo>))) {
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            // This branch accepts only an IComparer object; a Lua function has already been taken
            // by the Comparison branch or fails here.
            System.Collections.Generic.IComparer<CorpsIconInfo> arg0 = (System.Collections.Generic.IComparer<CorpsIconInfo>)LuaScriptMgr.GetLuaObject(L, 2);
            obj.Sort(arg0);
            return 0;
        } else if (count == 4) {
            // Only the count items starting at index are reordered; items outside the slice keep
            // their positions.
            System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
            System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
            System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
            System.Collections.Generic.IComparer<CorpsIconInfo> arg2 = (System.Collections.Generic.IComparer<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<CorpsIconInfo>));
            obj.Sort(arg0, arg1, arg2);
            return 0;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<CorpsIconInfo>.Sort");
        return 0;
    }

    /// <summary>
    /// Copies the current items into a new array and pushes it with PushArray. Later list changes
    /// do not affect that array, and an empty list gives a zero-length array.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ToArray(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        CorpsIconInfo[] o = obj.ToArray();
        LuaScriptMgr.PushArray(L, o);
        return 1;
    }

    /// <summary>
    /// May lower Capacity toward Count when much of the allocated storage is unused. The items and
    /// their order stay the same.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int TrimExcess(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        obj.TrimExcess();
        return 0;
    }

    /// <summary>
    /// Returns true only if every item satisfies the predicate, and true for an empty list.
    /// Scanning stops at the first item that fails.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int TrueForAll(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Predicate<CorpsIconInfo> arg0 = null;
        LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            arg0 = (System.Predicate<CorpsIconInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<CorpsIconInfo>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

            arg0 = (param0) => {
                                int top = func.BeginPCall();
                                LuaScriptMgr.PushObject(L, param0);
                                func.PCall(top, 1);
                                object[] objs2 = func.PopValues(top);
                                func.EndPCall(top);
                                return ((bool)(objs2[0]));
                            };
        }

        bool o = obj.TrueForAll(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Reads by zero-based index: 0 returns the first item, so a Lua-style 1 returns the second.
    /// The number is truncated, so 1.9 reads index 1. Negative values or values at or above Count
    /// throw ArgumentOutOfRangeException.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Item(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        CorpsIconInfo o = obj[arg0];
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Replaces an existing item; the stack holds the list, the index, then the new value. It
    /// cannot append: an index equal to Count throws ArgumentOutOfRangeException, so use Add for
    /// that.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_Item(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<CorpsIconInfo> obj = (System.Collections.Generic.List<CorpsIconInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<CorpsIconInfo>");
        System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        CorpsIconInfo arg1 = (CorpsIconInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(CorpsIconInfo));
        obj[arg0] = arg1;
        return 0;
    }
}
