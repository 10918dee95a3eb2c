/*
 * Exposes System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> to Lua scripts as a
 * library named "MatchAwardList". Register pairs Lua-visible names with static callbacks, adds
 * Capacity and Count accessors, and hands both tables to LuaScriptMgr.RegisterLib. Most callbacks
 * read the list from Lua stack slot 1 and their arguments from the slots after it, call the
 * matching List<T> member, push any result, and return how many values they pushed. Overloads are
 * told apart by lua_gettop and sometimes by CheckTypes, and a shape no branch accepts ends in
 * luaL_error. Predicate, action and comparison arguments may be plain Lua functions, which are
 * wrapped in delegates that call back into Lua once per element.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Binding holder for the list type. Every member that does work is static, so the instance
/// constructor below is not needed to use it; Register is the entry point.
/// </summary>
public class MatchAwardListWrap {
    /// <summary>
    /// Empty constructor. Nothing here is instance state, so creating an instance changes nothing.
    /// </summary>
    public MatchAwardListWrap() {
    }
    /// <summary>
    /// Closed generic list type returned to Lua by GetClassType. Register passes the same type
    /// again through its own typeof expression rather than through this field.
    /// </summary>
    private static System.Type classType = typeof(System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>);
    /// <summary>
    /// Must run against a live Lua state before any script uses the "MatchAwardList" name; until
    /// then none of the callbacks below can be reached from Lua.
    /// </summary>
    public static void Register(nint L) {
        // Each entry maps a Lua-visible name to a callback in this class. Indexer access is
        // exposed as the methods get_Item and set_Item, and the constructor as "New", which is
        // backed by _CreateMatchAwardList. Renaming a string here changes the Lua API without any
        // compile error.
        LuaMethod[] methods = new LuaMethod[]{new LuaMethod("Add", new LuaInterface.LuaCSFunction(Add)), new LuaMethod("AddRange", new LuaInterface.LuaCSFunction(AddRange)), new LuaMethod("AsReadOnly", new LuaInterface.LuaCSFunction(AsReadOnly)), new LuaMethod("BinarySearch", new LuaInterface.LuaCSFunction(BinarySearch)), new LuaMethod("Clear", new LuaInterface.LuaCSFunction(Clear)), new LuaMethod("Contains", new LuaInterface.LuaCSFunction(Contains)), new LuaMethod("CopyTo", new LuaInterface.LuaCSFunction(CopyTo)), new LuaMethod("Exists", new LuaInterface.LuaCSFunction(Exists)), new LuaMethod("Find", new LuaInterface.LuaCSFunction(Find)), new LuaMethod("FindAll", new LuaInterface.LuaCSFunction(FindAll)), new LuaMethod("FindIndex", new LuaInterface.LuaCSFunction(FindIndex)), new LuaMethod("FindLast", new LuaInterface.LuaCSFunction(FindLast)), new LuaMethod("FindLastIndex", new LuaInterface.LuaCSFunction(FindLastIndex)), new LuaMethod("ForEach", new LuaInterface.LuaCSFunction(ForEach)), new LuaMethod("GetEnumerator", new LuaInterface.LuaCSFunction(GetEnumerator)), new LuaMethod("GetRange", new LuaInterface.LuaCSFunction(GetRange)), new LuaMethod("IndexOf", new LuaInterface.LuaCSFunction(IndexOf)), new LuaMethod("Insert", new LuaInterface.LuaCSFunction(Insert)), new LuaMethod("InsertRange", new LuaInterface.LuaCSFunction(InsertRange)), new LuaMethod("LastIndexOf", new LuaInterface.LuaCSFunction(LastIndexOf)), new LuaMethod("Remove", new LuaInterface.LuaCSFunction(Remove)), new LuaMethod("RemoveAll", new LuaInterface.LuaCSFunction(RemoveAll)), new LuaMethod("RemoveAt", new LuaInterface.LuaCSFunction(RemoveAt)), new LuaMethod("RemoveRange", new LuaInterface.LuaCSFunction(RemoveRange)), new LuaMethod("Reverse", new LuaInterface.LuaCSFunction(Reverse)), new LuaMethod("Sort", new LuaInterface.LuaCSFunction(Sort)), new LuaMethod("ToArray", new LuaInterface.LuaCSFunction(ToArray)), new LuaMethod("TrimExcess", new LuaInterface.LuaCSFunction(TrimExcess)), new LuaMethod("TrueForAll", new LuaInterface.LuaCSFunction(TrueForAll)), new LuaMethod("get_Item", new LuaInterface.LuaCSFunction(get_Item)), new LuaMethod("set_Item", new LuaInterface.LuaCSFunction(set_Item)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateMatchAwardList)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
        // Capacity has both a getter and a setter. Count passes null as its setter, so Count is
        // read-only from Lua.
        LuaField[] fields = new LuaField[]{new LuaField("Capacity", new LuaInterface.LuaCSFunction(get_Capacity), new LuaInterface.LuaCSFunction(set_Capacity)), new LuaField("Count", new LuaInterface.LuaCSFunction(get_Count), null)};
        // Registers under the library name "MatchAwardList" with typeof(object) given as the base
        // type argument, so scripts refer to the list by this name and not by its .NET name.
        LuaScriptMgr.RegisterLib(L, "MatchAwardList", typeof(System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>), methods, fields, typeof(object));
    }
    /// <summary>
    /// The attribute lets this static method be used as a native callback from Lua when code is
    /// compiled ahead of time. Each callback below carries it for the same reason. Returns the
    /// number of values it leaves on the Lua stack.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateMatchAwardList(nint L) {
        // Constructor overloads are chosen by argument count. No list is on the stack here, so
        // slot 1 is the first constructor argument itself.
        int argCount = LuaInterface.LuaDLL.lua_gettop(L);
        // No arguments gives an empty list with the default capacity.
        if (argCount == 0) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = new System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>();
            LuaScriptMgr.PushObject(L, list);
            return 1;
        }
        // The integer check runs before the IEnumerable check, so a single number always selects
        // the capacity overload.
        if (argCount == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(int))) {
            // Lua numbers arrive as doubles and the cast truncates toward zero, so New(10.9) gives
            // capacity 10. A negative value makes the List constructor throw
            // ArgumentOutOfRangeException.
            int capacity = (int)LuaScriptMgr.GetNumber(L, 1);
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = new System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>(capacity);
            LuaScriptMgr.PushObject(L, list);
            return 1;
        }
        // A collection argument gives a new list that holds the collection's elements in
        // enumeration order. The source is not kept, so later changes to it do not reach this
        // list.
        if (argCount == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.MultiAwardList>))) {
            System.Collections.Generic.IEnumerable<telnorix.proto.msg.MultiAwardList> collection = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.MultiAwardList>));
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = new System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>(collection);
            LuaScriptMgr.PushObject(L, list);
            return 1;
        }
        // Reached for two or more arguments, or one argument that is neither an int nor an
        // IEnumerable of the element type. luaL_error raises a Lua error with this message.
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.MultiAwardList>.New");
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(nint L) {
        // Pushes the Type object stored in classType, so Lua code can hand the exact .NET type to
        // other bindings.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }
    /// <summary>
    /// Property getter for Capacity. It uses GetLuaObject with its own null test instead of
    /// GetNetObjectSelf, so it can give error text that suits a field access.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Capacity(nint L) {
        // Slot 1 holds whatever Lua indexed. If that is not a list, the cast on the next line
        // throws InvalidCastException; a null result goes on to the checks below.
        object target = LuaScriptMgr.GetLuaObject(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)target;
        // A null target means the indexed value was not a live list object.
        if ((object)list == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            // A Lua table gets "unknown member name", since the name was looked up on a plain
            // table. Any other type, nil included, gets the "on a nil value" message.
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Capacity");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
            }
        }
        // Capacity is the size of the internal buffer and is always at least Count. Example: after
        // New(16) and three Add calls, Capacity is 16 and Count is 3.
        LuaScriptMgr.Push(L, list.Capacity);
        return 1;
    }
    /// <summary>
    /// Same lookup and error handling as get_Capacity, but reads Count. It is the only accessor
    /// registered for Count, since no setter exists.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Count(nint L) {
        object target = LuaScriptMgr.GetLuaObject(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)target;
        if ((object)list == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Count");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
            }
        }
        // Count is the number of elements actually stored, and it is also one more than the
        // highest valid index for get_Item.
        LuaScriptMgr.Push(L, list.Count);
        return 1;
    }
    /// <summary>
    /// Setter for Capacity, with the same target lookup and error messages as the getter.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_Capacity(nint L) {
        object target = LuaScriptMgr.GetLuaObject(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)target;
        if ((object)list == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Capacity");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
            }
        }
        // The new value is read from slot 3, and slot 2 is not read here. The double is truncated
        // to int. List<T> throws ArgumentOutOfRangeException when the value is below Count; with 5
        // elements, setting 4 fails and setting 5 shrinks the buffer to fit exactly.
        list.Capacity = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    /// <summary>
    /// Appends one element at the end, growing Capacity when the buffer is full.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Add(nint L) {
        // The count passed is 2 because slot 1 holds the list and slot 2 the item, the convention
        // every instance method here follows.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Converts slot 1 into the target list. The string is the type label passed with it.
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.MultiAwardList));
        // Adds the item even when an equal item is already in the list, because List<T> allows
        // duplicates.
        list.Add(item);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int AddRange(nint L) {
        // Slot 2 must convert to an IEnumerable of the element type.
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        System.Collections.Generic.IEnumerable<telnorix.proto.msg.MultiAwardList> collection = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.MultiAwardList>));
        // Appends every element of the collection at the end, keeping their order. An empty
        // collection leaves the list unchanged.
        list.AddRange(collection);
        return 0;
    }
    /// <summary>
    /// Returns a read-only wrapper, not a copy.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int AsReadOnly(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        // The ReadOnlyCollection reflects later Add or Remove calls on the list, but it offers no
        // way to change the list itself.
        System.Collections.ObjectModel.ReadOnlyCollection<telnorix.proto.msg.MultiAwardList> readOnly = list.AsReadOnly();
        LuaScriptMgr.PushObject(L, readOnly);
        return 1;
    }
    /// <summary>
    /// BinarySearch accepts 2, 3 or 5 stack values. A 4-value call matches no branch and errors.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int BinarySearch(nint L) {
        int argCount = LuaInterface.LuaDLL.lua_gettop(L);
        // Uses the element type's default comparer. If the type has no comparison of its own, .NET
        // throws InvalidOperationException.
        if (argCount == 2) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.MultiAwardList));
            // The list has to be sorted already under the same ordering. A found item gives its
            // zero-based index. A missing item gives the bitwise complement of its insertion
            // point: for sorted [A, C, D], searching B gives ~1, which is -2, and C finds index 1.
            int index = list.BinarySearch(item);
            LuaScriptMgr.Push(L, index);
            return 1;
        }
        // Three values mean self, item and an IComparer object taken from slot 3. A Lua function
        // is not wrapped here, unlike the predicate callbacks.
        if (argCount == 3) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.MultiAwardList));
            System.Collections.Generic.IComparer<telnorix.proto.msg.MultiAwardList> comparer = (System.Collections.Generic.IComparer<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.MultiAwardList>));
            // The comparer has to match the order the list was sorted by, or the returned index is
            // meaningless.
            int index = list.BinarySearch(item, comparer);
            LuaScriptMgr.Push(L, index);
            return 1;
        }
        // The five-value form searches only the part of the list given by start and length.
        if (argCount == 5) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            int start = (int)LuaScriptMgr.GetNumber(L, 2);
            int length = (int)LuaScriptMgr.GetNumber(L, 3);
            telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 4, typeof(telnorix.proto.msg.MultiAwardList));
            System.Collections.Generic.IComparer<telnorix.proto.msg.MultiAwardList> comparer = (System.Collections.Generic.IComparer<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.MultiAwardList>));
            // For a 10-element list, start 2 and length 5 search indices 2 through 6, and a
            // negative result is still a complement of a position counted from the start of the
            // whole list. Start plus length above Count throws ArgumentException.
            int index = list.BinarySearch(start, length, item, comparer);
            LuaScriptMgr.Push(L, index);
            return 1;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.MultiAwardList>.BinarySearch");
        return 0;
    }
    /// <summary>
    /// Empties the list. Count becomes 0 and Capacity stays as it was.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Clear(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        list.Clear();
        return 0;
    }
    /// <summary>
    /// Membership test using the element type's default equality comparer.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Contains(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.MultiAwardList));
        // Uses Equals and not reference identity, unless the element type leaves Equals as
        // reference equality. Pushed to Lua as a boolean.
        bool found = list.Contains(item);
        LuaScriptMgr.Push(L, found);
        return 1;
    }
    /// <summary>
    /// CopyTo accepts 2, 3 or 5 stack values and pushes nothing, so the caller only sees the result
    /// through the array object it passed in.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int CopyTo(nint L) {
        int argCount = LuaInterface.LuaDLL.lua_gettop(L);
        if (argCount == 2) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            telnorix.proto.msg.MultiAwardList[] array = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.MultiAwardList>(L, 2);
            // Copies the whole list into the array starting at array index 0. The array needs at
            // least Count slots, or ArgumentException is thrown.
            list.CopyTo(array);
            return 0;
        }
        if (argCount == 3) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            telnorix.proto.msg.MultiAwardList[] array = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.MultiAwardList>(L, 2);
            int arrayIndex = (int)LuaScriptMgr.GetNumber(L, 3);
            // Copies the whole list into the array starting at arrayIndex. Example: 3 elements
            // with arrayIndex 2 need an array of at least 5.
            list.CopyTo(array, arrayIndex);
            return 0;
        }
        if (argCount == 5) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            int index = (int)LuaScriptMgr.GetNumber(L, 2);
            telnorix.proto.msg.MultiAwardList[] array = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.MultiAwardList>(L, 3);
            int arrayIndex = (int)LuaScriptMgr.GetNumber(L, 4);
            int length = (int)LuaScriptMgr.GetNumber(L, 5);
            // In the five-value form the order on the stack is source index, array, array index,
            // then count. CopyTo(1, arr, 0, 2) copies list[1] and list[2] into arr[0] and arr[1].
            list.CopyTo(index, array, arrayIndex, length);
            return 0;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.MultiAwardList>.CopyTo");
        return 0;
    }
    /// <summary>
    /// Tests whether any element satisfies the predicate in slot 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Exists(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        System.Predicate<telnorix.proto.msg.MultiAwardList> match = null;
        LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
        // A value that is not a Lua function must already convert to a .NET Predicate of the
        // element type, for example a delegate object that came from C#.
        if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            match = (System.Predicate<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.MultiAwardList>));
        } else {
            // The Lua function is captured as a LuaFunction and stays referenced by the delegate
            // built below.
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            // The delegate captures both the Lua state and the function, and List<T> calls it
            // synchronously once per element it checks, all before this callback returns.
            match = new System.Predicate<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                // BeginPCall records the stack top, so the pushed argument and the returned values
                // can be found relative to it and then cleared.
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                // Calls the Lua function with one argument, the current element.
                func.PCall(top, 1);
                // Collects the values the Lua function returned, above the recorded top.
                object[] results = func.PopValues(top);
                func.EndPCall(top);
                // Only the first returned value is used, and it is cast to bool, so the Lua
                // function has to return a boolean as its first result.
                return (bool)results[0];
            } );
        }
        // Stops at the first match, so later elements are not passed to the Lua function. An empty
        // list gives false without calling it.
        bool found = list.Exists(match);
        LuaScriptMgr.Push(L, found);
        return 1;
    }
    /// <summary>
    /// Same predicate handling as Exists, but returns the first matching element itself.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Find(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        System.Predicate<telnorix.proto.msg.MultiAwardList> match = null;
        LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
        if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            match = (System.Predicate<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.MultiAwardList>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            match = new System.Predicate<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(top, 1);
                object[] results = func.PopValues(top);
                func.EndPCall(top);
                return (bool)results[0];
            } );
        }
        // Scans from index 0 upward. When nothing matches, the result is the element type's
        // default value.
        telnorix.proto.msg.MultiAwardList result = list.Find(match);
        LuaScriptMgr.PushObject(L, result);
        return 1;
    }
    /// <summary>
    /// Same predicate handling as Exists, but collects every match.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int FindAll(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        System.Predicate<telnorix.proto.msg.MultiAwardList> match = null;
        LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
        if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            match = (System.Predicate<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.MultiAwardList>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            match = new System.Predicate<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(top, 1);
                object[] results = func.PopValues(top);
                func.EndPCall(top);
                return (bool)results[0];
            } );
        }
        // Builds a new list of every element the predicate accepts, in their original order. The
        // source list is unchanged, and no match gives an empty list rather than null.
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> result = list.FindAll(match);
        LuaScriptMgr.PushObject(L, result);
        return 1;
    }
    /// <summary>
    /// FindIndex accepts 2, 3 or 4 stack values. Each branch builds its predicate the same way and
    /// differs only in how far the search reaches.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int FindIndex(nint L) {
        int argCount = LuaInterface.LuaDLL.lua_gettop(L);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list;
        System.Predicate<telnorix.proto.msg.MultiAwardList> match;
        LuaInterface.LuaTypes luaType;
        int result;
        // Two values: search the whole list from index 0.
        if (argCount == 2) {
            list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            match = null;
            luaType = LuaInterface.LuaDLL.lua_type(L, 2);
            if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                match = (System.Predicate<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.MultiAwardList>));
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
                match = new System.Predicate<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    object[] results = func.PopValues(top);
                    func.EndPCall(top);
                    return (bool)results[0];
                } );
            }
            // Gives the zero-based index of the first match, or -1 when nothing matches.
            result = list.FindIndex(match);
            LuaScriptMgr.Push(L, result);
            return 1;
        }
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> startList;
        int startIndex;
        System.Predicate<telnorix.proto.msg.MultiAwardList> startMatch;
        LuaInterface.LuaTypes startType;
        int startResult;
        // Three values: slot 2 is a start index and slot 3 the predicate.
        if (argCount == 3) {
            startList = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            startIndex = (int)LuaScriptMgr.GetNumber(L, 2);
            startMatch = null;
            startType = LuaInterface.LuaDLL.lua_type(L, 3);
            if (startType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                startMatch = (System.Predicate<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.MultiAwardList>));
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
                startMatch = new System.Predicate<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    object[] results = func.PopValues(top);
                    func.EndPCall(top);
                    return (bool)results[0];
                } );
            }
            // Searches from startIndex to the end. For 6 elements and startIndex 4, only indices 4
            // and 5 are checked. A startIndex above Count throws ArgumentOutOfRangeException, and
            // a startIndex equal to Count gives -1.
            startResult = startList.FindIndex(startIndex, startMatch);
            LuaScriptMgr.Push(L, startResult);
            return 1;
        }
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> rangeList;
        int rangeStart, rangeCount;
        System.Predicate<telnorix.proto.msg.MultiAwardList> rangeMatch;
        LuaInterface.LuaTypes rangeType;
        int rangeResult;
        // Four values: slot 2 is the start, slot 3 a count, slot 4 the predicate.
        if (argCount == 4) {
            rangeList = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            rangeStart = (int)LuaScriptMgr.GetNumber(L, 2);
            rangeCount = (int)LuaScriptMgr.GetNumber(L, 3);
            rangeMatch = null;
            rangeType = LuaInterface.LuaDLL.lua_type(L, 4);
            if (rangeType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                rangeMatch = (System.Predicate<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.MultiAwardList>));
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
                rangeMatch = new System.Predicate<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    object[] results = func.PopValues(top);
                    func.EndPCall(top);
                    return (bool)results[0];
                } );
            }
            // Checks count elements going forward from rangeStart. Start 2 and count 3 check
            // indices 2, 3 and 4. Start plus count beyond Count throws
            // ArgumentOutOfRangeException.
            rangeResult = rangeList.FindIndex(rangeStart, rangeCount, rangeMatch);
            LuaScriptMgr.Push(L, rangeResult);
            return 1;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.MultiAwardList>.FindIndex");
        return 0;
    }
    /// <summary>
    /// Same predicate handling as Find, but the scan runs from the end.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int FindLast(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        System.Predicate<telnorix.proto.msg.MultiAwardList> match = null;
        LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
        if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            match = (System.Predicate<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.MultiAwardList>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            match = new System.Predicate<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(top, 1);
                object[] results = func.PopValues(top);
                func.EndPCall(top);
                return (bool)results[0];
            } );
        }
        // Gives the match with the highest index, or the default value when nothing matches.
        telnorix.proto.msg.MultiAwardList result = list.FindLast(match);
        LuaScriptMgr.PushObject(L, result);
        return 1;
    }
    /// <summary>
    /// FindLastIndex accepts 2, 3 or 4 stack values and searches backward. Each branch builds its
    /// predicate the same way.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int FindLastIndex(nint L) {
        int argCount = LuaInterface.LuaDLL.lua_gettop(L);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list;
        System.Predicate<telnorix.proto.msg.MultiAwardList> match;
        LuaInterface.LuaTypes luaType;
        int result;
        if (argCount == 2) {
            list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            match = null;
            luaType = LuaInterface.LuaDLL.lua_type(L, 2);
            if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                match = (System.Predicate<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.MultiAwardList>));
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
                match = new System.Predicate<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    object[] results = func.PopValues(top);
                    func.EndPCall(top);
                    return (bool)results[0];
                } );
            }
            // Whole-list backward search. Gives the highest matching index, or -1.
            result = list.FindLastIndex(match);
            LuaScriptMgr.Push(L, result);
            return 1;
        }
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> startList;
        int startIndex;
        System.Predicate<telnorix.proto.msg.MultiAwardList> startMatch;
        LuaInterface.LuaTypes startType;
        int startResult;
        // Three values: slot 2 is the index the backward search starts at, and slot 3 is the
        // predicate.
        if (argCount == 3) {
            startList = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            startIndex = (int)LuaScriptMgr.GetNumber(L, 2);
            startMatch = null;
            startType = LuaInterface.LuaDLL.lua_type(L, 3);
            if (startType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                startMatch = (System.Predicate<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.MultiAwardList>));
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
                startMatch = new System.Predicate<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    object[] results = func.PopValues(top);
                    func.EndPCall(top);
                    return (bool)results[0];
                } );
            }
            // Searches from startIndex down to 0. For startIndex 3, indices 3, 2, 1 and 0 are
            // checked. The index has to be inside the list when the list is not empty.
            startResult = startList.FindLastIndex(startIndex, startMatch);
            LuaScriptMgr.Push(L, startResult);
            return 1;
        }
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> rangeList;
        int rangeStart, rangeCount;
        System.Predicate<telnorix.proto.msg.MultiAwardList> rangeMatch;
        LuaInterface.LuaTypes rangeType;
        int rangeResult;
        // Four values: slot 2 is the starting (highest) index, slot 3 a count, slot 4 the
        // predicate.
        if (argCount == 4) {
            rangeList = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            rangeStart = (int)LuaScriptMgr.GetNumber(L, 2);
            rangeCount = (int)LuaScriptMgr.GetNumber(L, 3);
            rangeMatch = null;
            rangeType = LuaInterface.LuaDLL.lua_type(L, 4);
            if (rangeType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                rangeMatch = (System.Predicate<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.MultiAwardList>));
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
                rangeMatch = new System.Predicate<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    object[] results = func.PopValues(top);
                    func.EndPCall(top);
                    return (bool)results[0];
                } );
            }
            // Checks count elements ending at rangeStart, going down. Start 5 and count 3 check
            // indices 5, 4 and 3. A count that would go below index 0 throws
            // ArgumentOutOfRangeException.
            rangeResult = rangeList.FindLastIndex(rangeStart, rangeCount, rangeMatch);
            LuaScriptMgr.Push(L, rangeResult);
            return 1;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.MultiAwardList>.FindLastIndex");
        return 0;
    }
    /// <summary>
    /// Calls the action in slot 2 once for each element, in index order.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ForEach(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        System.Action<telnorix.proto.msg.MultiAwardList> action = null;
        LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
        if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            // A value that is not a Lua function must already convert to a .NET Action of the
            // element type.
            action = (System.Action<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<telnorix.proto.msg.MultiAwardList>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            // Same calling pattern as the predicate wrappers, but with no result to read.
            action = new System.Action<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                // The Lua function's return values are never popped. EndPCall with the recorded
                // top is what clears them, so the stack does not grow per element.
                func.PCall(top, 1);
                func.EndPCall(top);
                return;
            } );
        }
        // Changing the list from inside the Lua callback while ForEach runs is not supported by
        // List<T> and can raise InvalidOperationException.
        list.ForEach(action);
        return 0;
    }
    /// <summary>
    /// Hands Lua an enumerator over the list.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetEnumerator(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>.Enumerator enumerator = list.GetEnumerator();
        // List<T>.Enumerator is a struct, and the cast to IEnumerator boxes it once, so every
        // MoveNext that Lua makes advances that same boxed copy. Any Add or Remove on the list
        // afterward makes the next MoveNext throw InvalidOperationException.
        LuaScriptMgr.Push(L, (System.Collections.IEnumerator)enumerator);
        return 1;
    }
    /// <summary>
    /// Copies a slice into a new list.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetRange(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        int index = (int)LuaScriptMgr.GetNumber(L, 2);
        int count = (int)LuaScriptMgr.GetNumber(L, 3);
        // Gives a new list holding count elements starting at index. Adding to or removing from it
        // does not change the source. For 5 elements, GetRange(3, 2) returns the last two, and
        // GetRange(3, 3) throws ArgumentException.
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> range = list.GetRange(index, count);
        LuaScriptMgr.PushObject(L, range);
        return 1;
    }
    /// <summary>
    /// IndexOf accepts 2, 3 or 4 stack values and uses default equality.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int IndexOf(nint L) {
        int argCount = LuaInterface.LuaDLL.lua_gettop(L);
        if (argCount == 2) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.MultiAwardList));
            // First equal element from index 0, or -1.
            int index = list.IndexOf(item);
            LuaScriptMgr.Push(L, index);
            return 1;
        }
        if (argCount == 3) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.MultiAwardList));
            int startIndex = (int)LuaScriptMgr.GetNumber(L, 3);
            // Searches from startIndex to the end. A startIndex above Count throws
            // ArgumentOutOfRangeException.
            int index = list.IndexOf(item, startIndex);
            LuaScriptMgr.Push(L, index);
            return 1;
        }
        if (argCount == 4) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.MultiAwardList));
            int startIndex = (int)LuaScriptMgr.GetNumber(L, 3);
            int count = (int)LuaScriptMgr.GetNumber(L, 4);
            // Searches count elements from startIndex. Start 1 and count 2 check only indices 1
            // and 2.
            int index = list.IndexOf(item, startIndex, count);
            LuaScriptMgr.Push(L, index);
            return 1;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.MultiAwardList>.IndexOf");
        return 0;
    }
    /// <summary>
    /// Inserts one element at a zero-based position, moving later elements up by one.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Insert(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        int index = (int)LuaScriptMgr.GetNumber(L, 2);
        telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.MultiAwardList));
        // Valid positions run from 0 through Count, and Count appends. For 3 elements, Insert(3,
        // x) appends and Insert(4, x) throws ArgumentOutOfRangeException.
        list.Insert(index, item);
        return 0;
    }
    /// <summary>
    /// Inserts a whole collection at one position, keeping the collection's order.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int InsertRange(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        int index = (int)LuaScriptMgr.GetNumber(L, 2);
        System.Collections.Generic.IEnumerable<telnorix.proto.msg.MultiAwardList> collection = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.MultiAwardList>));
        // Same position rule as Insert. Inserting at 0 puts the collection's elements first, ahead
        // of the current elements.
        list.InsertRange(index, collection);
        return 0;
    }
    /// <summary>
    /// LastIndexOf accepts 2, 3 or 4 stack values and searches backward using default equality.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int LastIndexOf(nint L) {
        int argCount = LuaInterface.LuaDLL.lua_gettop(L);
        if (argCount == 2) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.MultiAwardList));
            int index = list.LastIndexOf(item);
            LuaScriptMgr.Push(L, index);
            return 1;
        }
        if (argCount == 3) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.MultiAwardList));
            int startIndex = (int)LuaScriptMgr.GetNumber(L, 3);
            // Searches from startIndex down to 0 and gives the highest equal index found there, or
            // -1.
            int index = list.LastIndexOf(item, startIndex);
            LuaScriptMgr.Push(L, index);
            return 1;
        }
        if (argCount == 4) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.MultiAwardList));
            int startIndex = (int)LuaScriptMgr.GetNumber(L, 3);
            int count = (int)LuaScriptMgr.GetNumber(L, 4);
            // Checks count elements ending at startIndex, going down. Start 4 and count 2 check
            // indices 4 and 3.
            int index = list.LastIndexOf(item, startIndex, count);
            LuaScriptMgr.Push(L, index);
            return 1;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.MultiAwardList>.LastIndexOf");
        return 0;
    }
    /// <summary>
    /// Removes one occurrence of an item.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Remove(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.MultiAwardList));
        // Only the first equal element is removed, even when duplicates exist. Pushes true if
        // something was removed, false when no equal element was found.
        bool removed = list.Remove(item);
        LuaScriptMgr.Push(L, removed);
        return 1;
    }
    /// <summary>
    /// Removes every element the predicate accepts, with the same predicate wrapping as Exists.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int RemoveAll(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        System.Predicate<telnorix.proto.msg.MultiAwardList> match = null;
        LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
        if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            match = (System.Predicate<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.MultiAwardList>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            match = new System.Predicate<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(top, 1);
                object[] results = func.PopValues(top);
                func.EndPCall(top);
                return (bool)results[0];
            } );
        }
        // The predicate runs once per element, and the number of removed elements is pushed. Zero
        // means the list is unchanged.
        int removedCount = list.RemoveAll(match);
        LuaScriptMgr.Push(L, removedCount);
        return 1;
    }
    /// <summary>
    /// Removes by zero-based position, not by value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int RemoveAt(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        int index = (int)LuaScriptMgr.GetNumber(L, 2);
        // Later elements shift down by one. An index below 0 or at or above Count throws
        // ArgumentOutOfRangeException.
        list.RemoveAt(index);
        return 0;
    }
    /// <summary>
    /// Removes a contiguous block of elements.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int RemoveRange(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        int index = (int)LuaScriptMgr.GetNumber(L, 2);
        int count = (int)LuaScriptMgr.GetNumber(L, 3);
        // Removes count elements starting at index. For [A, B, C, D], RemoveRange(1, 2) leaves [A,
        // D]. A count of 0 changes nothing, and a range past the end throws ArgumentException.
        list.RemoveRange(index, count);
        return 0;
    }
    /// <summary>
    /// Reverse accepts 1 or 3 stack values and changes the list in place, pushing nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Reverse(nint L) {
        int argCount = LuaInterface.LuaDLL.lua_gettop(L);
        if (argCount == 1) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            list.Reverse();
            return 0;
        }
        if (argCount == 3) {
            System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            int index = (int)LuaScriptMgr.GetNumber(L, 2);
            int count = (int)LuaScriptMgr.GetNumber(L, 3);
            // Reverses only the slice. For [A, B, C, D, E], Reverse(1, 3) gives [A, D, C, B, E].
            list.Reverse(index, count);
            return 0;
        }
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.MultiAwardList>.Reverse");
        return 0;
    }
    /// <summary>
    /// Sort has four forms: default order, Comparison, IComparer, and a ranged IComparer sort. The
    /// two 2-value forms are told apart by CheckTypes.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Sort(nint L) {
        int argCount = LuaInterface.LuaDLL.lua_gettop(L);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list;
        if (argCount == 1) {
            list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            // Default-order sort, which needs the element type to be comparable. Otherwise .NET
            // throws InvalidOperationException.
            list.Sort();
            return 0;
        }
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> comparisonList;
        System.Comparison<telnorix.proto.msg.MultiAwardList> comparison;
        LuaInterface.LuaTypes luaType;
        // The Comparison check runs before the IComparer check, so a value that passes both is
        // handled here. Both checks start at slot 1 and include the list type.
        if (argCount == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>), typeof(System.Comparison<telnorix.proto.msg.MultiAwardList>))) {
            comparisonList = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            comparison = null;
            luaType = LuaInterface.LuaDLL.lua_type(L, 2);
            if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
                // A non-function value is fetched with GetLuaObject and cast straight to
                // Comparison, unlike the predicate callbacks, which use GetNetObject.
                comparison = (System.Comparison<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetLuaObject(L, 2);
            } else {
                LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
                // The wrapper passes both elements to the Lua function, which has to return a
                // number as its first result: negative, zero or positive.
                comparison = new System.Comparison<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0, telnorix.proto.msg.MultiAwardList param1) => {
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    LuaScriptMgr.PushObject(L, param1);
                    func.PCall(top, 2);
                    object[] results = func.PopValues(top);
                    func.EndPCall(top);
                    // The first result is unboxed as a double and then truncated to int, so 0.5
                    // and -0.5 both become 0 and count as equal. Returning 1 or -1 avoids that.
                    return (int)(double)results[0];
                } );
            }
            // List<T>.Sort is not stable, so elements the comparison calls equal can end up in any
            // relative order.
            comparisonList.Sort(comparison);
            return 0;
        }
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> comparerList;
        System.Collections.Generic.IComparer<telnorix.proto.msg.MultiAwardList> comparer;
        // Reached only when slot 2 failed the Comparison check, so slot 2 has to be an IComparer
        // object.
        if (argCount == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>), typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.MultiAwardList>))) {
            comparerList = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            // Fetched with GetLuaObject and cast directly, so a value of another type throws
            // InvalidCastException here.
            comparer = (System.Collections.Generic.IComparer<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetLuaObject(L, 2);
            comparerList.Sort(comparer);
            return 0;
        }
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> rangeList;
        int rangeIndex, rangeCount;
        System.Collections.Generic.IComparer<telnorix.proto.msg.MultiAwardList> rangeComparer;
        // Four values: slot 2 is the start index, slot 3 the count, slot 4 an IComparer. A 3-value
        // call matches no branch.
        if (argCount == 4) {
            rangeList = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
            rangeIndex = (int)LuaScriptMgr.GetNumber(L, 2);
            rangeCount = (int)LuaScriptMgr.GetNumber(L, 3);
            rangeComparer = (System.Collections.Generic.IComparer<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.MultiAwardList>));
            // Sorts only count elements from rangeIndex, leaving the rest in place. For 6
            // elements, Sort(2, 3, cmp) orders indices 2 through 4.
            rangeList.Sort(rangeIndex, rangeCount, rangeComparer);
            return 0;
        }
        // Reached for 0 or 3 values, 5 or more, or 2 values whose slot 2 passes neither type
        // check.
        LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.MultiAwardList>.Sort");
        return 0;
    }
    /// <summary>
    /// Copies the elements into a new array and pushes it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ToArray(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        telnorix.proto.msg.MultiAwardList[] array = list.ToArray();
        // The array is made by ToArray and is a separate copy, so later changes to the list do not
        // show up in it. PushArray is used instead of PushObject.
        LuaScriptMgr.PushArray(L, array);
        return 1;
    }
    /// <summary>
    /// Can shrink Capacity toward Count to release unused buffer space. Count and the elements stay
    /// the same.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int TrimExcess(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        list.TrimExcess();
        return 0;
    }
    /// <summary>
    /// Checks that every element satisfies the predicate, with the same wrapping as Exists.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int TrueForAll(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        System.Predicate<telnorix.proto.msg.MultiAwardList> match = null;
        LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
        if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
            match = (System.Predicate<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.MultiAwardList>));
        } else {
            LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
            match = new System.Predicate<telnorix.proto.msg.MultiAwardList>((telnorix.proto.msg.MultiAwardList param0) => {
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(top, 1);
                object[] results = func.PopValues(top);
                func.EndPCall(top);
                return (bool)results[0];
            } );
        }
        // Stops at the first element the predicate rejects. An empty list gives true without
        // calling the predicate.
        bool result = list.TrueForAll(match);
        LuaScriptMgr.Push(L, result);
        return 1;
    }
    /// <summary>
    /// Indexer read. Indices are zero-based .NET positions passed through unchanged, so Lua code
    /// asking for the first element has to pass 0, not 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Item(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        // Truncated from a double, so 1.9 reads index 1.
        int index = (int)LuaScriptMgr.GetNumber(L, 2);
        // Valid indices run from 0 to Count - 1. Anything else, including Count itself, throws
        // ArgumentOutOfRangeException.
        telnorix.proto.msg.MultiAwardList item = list[index];
        LuaScriptMgr.PushObject(L, item);
        return 1;
    }
    /// <summary>
    /// Indexer write. Slot 2 is the index and slot 3 the new value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_Item(nint L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList> list = (System.Collections.Generic.List<telnorix.proto.msg.MultiAwardList>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.MultiAwardList>");
        int index = (int)LuaScriptMgr.GetNumber(L, 2);
        telnorix.proto.msg.MultiAwardList item = (telnorix.proto.msg.MultiAwardList)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.MultiAwardList));
        // Replaces an existing element and cannot append. For 3 elements, index 3 throws
        // ArgumentOutOfRangeException, so new elements go through Add or Insert.
        list[index] = item;
        return 0;
    }
}
