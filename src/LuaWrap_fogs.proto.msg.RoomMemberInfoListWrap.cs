/*
 * Exposes a List<RoomMemberInfo> to Lua scripts through LuaInterface. Register builds a table of
 * callbacks and a table of properties, then hands both to LuaScriptMgr.RegisterLib under the Lua
 * name RoomMemberInfoList. Each callback reads its arguments from the Lua stack, with slot 1
 * holding the list itself, calls the matching List method, pushes any result and returns the
 * number of values it pushed. Methods with several overloads choose one by the argument count from
 * lua_gettop; only New and Sort also test argument types. A Predicate, Action or Comparison
 * argument may be a Lua function, which is wrapped in a delegate that calls back into Lua on the
 * same state for each item.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no per-instance data: classType is its only field and every callback is static, so Lua
/// reaches only static members.
/// </summary>
public class RoomMemberInfoListWrap
{
	public RoomMemberInfoListWrap()
	{
	}

	/// <summary>
	/// Returned to Lua by GetClassType; it is the closed generic List&lt;RoomMemberInfo&gt;, the
	/// same type passed to RegisterLib below.
	/// </summary>
	private static Type classType = typeof(System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>);
	
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua code calls with a callback below. "New" is the constructor
		// entry and maps to _CreateRoomMemberInfoList, not to a method of that name.
		LuaMethod[] regs = new LuaMethod[]{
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
			new LuaMethod("New", _CreateRoomMemberInfoList),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// Properties are registered apart from methods as getter and setter pairs. Count has a
		// null setter, so Lua can only read it, while Capacity can also be assigned.
		LuaField[] fields = new LuaField[]{
			new LuaField("Capacity", get_Capacity, set_Capacity),
			new LuaField("Count", get_Count, null),
		};
		
		// The last argument gives object as the base type of the registered library.
		LuaScriptMgr.RegisterLib(L, "RoomMemberInfoList", typeof(System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>), regs, fields, typeof(object));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRoomMemberInfoList(IntPtr L)
	{
		// The constructor has no list to read from, so every stack slot from 1 up is a constructor
		// argument.
		int count = LuaDLL.lua_gettop(L);
		
		// No arguments gives an empty list with the default capacity.
		if (count == 0)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = new System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int32)))
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = new System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.RoomMemberInfo>)))
		{
			System.Collections.Generic.IEnumerable<telnorix.proto.msg.RoomMemberInfo> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.RoomMemberInfo>));
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = new System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any other count or type, such as two arguments, raises a Lua error with this
			// message.
			return LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.RoomMemberInfo>.New");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type object itself, not a list, and returns 1 as the count of values pushed.
		LuaScriptMgr.Push(L, classType);
		return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Capacity(IntPtr L)
    {
        // The null check below handles a slot 1 that yields no object. A non-null value of another
        // type fails this cast first, with InvalidCastException.
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> o = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)obj;
        if (o == null)
        {
            // A table in slot 1 means the property was looked up on a plain Lua table, so the
            // error names an unknown member. Anything else, such as nil, is reported as indexing a
            // nil value.
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                return LuaDLL.luaL_error(L, "unknown member name Capacity");
            }
            else
            {
                return LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
            }
        }

        // Capacity is the size of the backing array and is never below Count. For example, after
        // New(16) and three Adds it reads 16 while Count reads 3.
        LuaScriptMgr.Push(L, o.Capacity);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Count(IntPtr L)
    {
        // Uses the same lookup and the same table or nil error branches as get_Capacity, with
        // Count named in the messages.
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> o = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                return LuaDLL.luaL_error(L, "unknown member name Count");
            }
            else
            {
                return LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
            }
        }

        // Count is the number of stored items, not the array size.
        LuaScriptMgr.Push(L, o.Count);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Capacity(IntPtr L)
    {
        // Uses the same lookup and error branches as the getters; only the assignment after them
        // differs.
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> o = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)obj;
        if (o == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                return LuaDLL.luaL_error(L, "unknown member name Capacity");
            }
            else
            {
                return LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
            }
        }

        // The new value is read from slot 3, not slot 2, and truncated to int. List throws
        // ArgumentOutOfRangeException if it is below Count, for example 2 on a list of 3 items.
        // Zero values are pushed, so the callback returns 0.
        o.Capacity = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		// Exactly two stack slots are expected here: the list and the item to append.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf fetches the list from slot 1, the object the Lua call was made on.
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		telnorix.proto.msg.RoomMemberInfo arg0 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.RoomMemberInfo));
		// Add yields nothing for Lua, so the callback returns 0 values.
		obj.Add(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		System.Collections.Generic.IEnumerable<telnorix.proto.msg.RoomMemberInfo> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.RoomMemberInfo>));
		// Appends the items after the current last item in the order the sequence yields them, and
		// grows Capacity as needed.
		obj.AddRange(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsReadOnly(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
        // AsReadOnly wraps the list rather than copying it, so later Add or Remove calls on the
        // list show through the returned collection.
        System.Collections.ObjectModel.ReadOnlyCollection<telnorix.proto.msg.RoomMemberInfo> o = obj.AsReadOnly();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BinarySearch(IntPtr L)
	{
		// Overloads differ only by stack count. 2 is the list and the item, 3 adds a comparer, and
		// 5 puts an index and a count before the item and comparer. A count of 4 matches no branch
		// and falls through to the error.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			telnorix.proto.msg.RoomMemberInfo arg0 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.RoomMemberInfo));
			// The list must already be sorted in the same order. A miss returns the bitwise
			// complement of the insertion point: searching for a value ranked 5 among items ranked
			// 1, 3 and 7 gives ~2, which is -3.
			int o = obj.BinarySearch(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			telnorix.proto.msg.RoomMemberInfo arg0 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.RoomMemberInfo));
			System.Collections.Generic.IComparer<telnorix.proto.msg.RoomMemberInfo> arg1 = (System.Collections.Generic.IComparer<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.RoomMemberInfo>));
			// A null comparer here makes List fall back to Comparer<T>.Default.
			int o = obj.BinarySearch(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			// The index and count limit the search to count items starting at index; for example,
			// 2 and 3 search positions 2, 3 and 4. Both values are truncated to int.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			telnorix.proto.msg.RoomMemberInfo arg2 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 4, typeof(telnorix.proto.msg.RoomMemberInfo));
			System.Collections.Generic.IComparer<telnorix.proto.msg.RoomMemberInfo> arg3 = (System.Collections.Generic.IComparer<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.RoomMemberInfo>));
			int o = obj.BinarySearch(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.RoomMemberInfo>.BinarySearch");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		obj.Clear();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		telnorix.proto.msg.RoomMemberInfo arg0 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.RoomMemberInfo));
		bool o = obj.Contains(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyTo(IntPtr L)
	{
		// Dispatch by count: 2 copies the whole list to the start of the array, 3 adds a start
		// position in the array, and 5 copies count items from a list index to an array index.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			telnorix.proto.msg.RoomMemberInfo[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.RoomMemberInfo>(L, 2);
			// The array must have room for every item; copying 4 items into a 3-slot array throws
			// ArgumentException.
			obj.CopyTo(arg0);
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			telnorix.proto.msg.RoomMemberInfo[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.RoomMemberInfo>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.CopyTo(arg0, arg1);
			return 0;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			// The argument order follows List.CopyTo: list index, then array, then array index,
			// then count.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			telnorix.proto.msg.RoomMemberInfo[] arg1 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.RoomMemberInfo>(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			obj.CopyTo(arg0, arg1, arg2, arg3);
			return 0;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.RoomMemberInfo>.CopyTo");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exists(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		// Slot 2 may hold a delegate object, which is fetched as a Predicate, or a Lua function,
		// which is wrapped below.
		System.Predicate<telnorix.proto.msg.RoomMemberInfo> arg0 = null;
		// The Lua type is checked first, so a Lua function never goes through GetNetObject.
		LuaTypes funcType = LuaDLL.lua_type(L, 2);
		
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.RoomMemberInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The wrapper captures L and func and is called once per tested item while obj.Exists
			// runs, so every call happens inside this callback on the same Lua state.
			arg0 = (param0) =>
			{
				// top records the stack position before the call. It is passed to PCall, PopValues
				// and EndPCall, so each of them works relative to the same mark. The 1 given to
				// PCall is the single pushed item.
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				// Only the first returned value is used, and it must unbox as a Boolean; a value
				// that is not a boxed Boolean makes this cast throw.
				return (System.Boolean)objs[0];
			};
		}
		
		// Exists stops at the first item for which the predicate returns true, so the Lua function
		// may run fewer times than Count.
		bool o = obj.Exists(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		System.Predicate<telnorix.proto.msg.RoomMemberInfo> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);
		
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.RoomMemberInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}
		
		// Find returns the first match, or the default value of RoomMemberInfo when nothing
		// matches; that value is pushed as it is.
		telnorix.proto.msg.RoomMemberInfo o = obj.Find(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		System.Predicate<telnorix.proto.msg.RoomMemberInfo> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);
		
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.RoomMemberInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}
		
		// FindAll returns a new list, so removing items from the result leaves the original
		// untouched. With no match the result is an empty list.
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> o = obj.FindAll(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindIndex(IntPtr L)
	{
		// Count 2 searches the whole list, 3 searches from the given index to the end, and 4
		// searches count items from that index. In each form the predicate is the last argument.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			System.Predicate<telnorix.proto.msg.RoomMemberInfo> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);
			
			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Predicate<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.RoomMemberInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs[0];
				};
			}
			
			// Returns -1 when no item matches. The index is zero-based, so the first item gives 0.
			int o = obj.FindIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			// A start index equal to Count is allowed and finds nothing; a larger one throws
			// ArgumentOutOfRangeException.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.msg.RoomMemberInfo> arg1 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 3);
			
			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (System.Predicate<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.RoomMemberInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs[0];
				};
			}
			
			int o = obj.FindIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			// For example, index 1 and count 2 test only items 1 and 2. An index plus count beyond
			// Count throws ArgumentOutOfRangeException.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.msg.RoomMemberInfo> arg2 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 4);
			
			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (System.Predicate<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.RoomMemberInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs[0];
				};
			}
			
			int o = obj.FindIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.RoomMemberInfo>.FindIndex");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLast(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		System.Predicate<telnorix.proto.msg.RoomMemberInfo> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);
		
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.RoomMemberInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}

		// FindLast scans from the end, so with two matches it returns the later one; no match
		// gives the default value.
		telnorix.proto.msg.RoomMemberInfo o = obj.FindLast(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLastIndex(IntPtr L)
	{
		// Accepts the same three counts as FindIndex, but the search runs backward. In the 3 and 4
		// argument forms, the index is where the backward search starts.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			System.Predicate<telnorix.proto.msg.RoomMemberInfo> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);
			
			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Predicate<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.RoomMemberInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs[0];
				};
			}
			
			int o = obj.FindLastIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			// For example, on a list of 5 items, start index 3 tests items 3, 2, 1 and 0, in that
			// order.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.msg.RoomMemberInfo> arg1 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 3);
			
			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (System.Predicate<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.RoomMemberInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs[0];
				};
			}
			
			int o = obj.FindLastIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			// With index 4 and count 2, only items 4 and 3 are tested, because the range runs from
			// the index downward.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.msg.RoomMemberInfo> arg2 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 4);
			
			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (System.Predicate<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.RoomMemberInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs[0];
				};
			}
			
			int o = obj.FindLastIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.RoomMemberInfo>.FindLastIndex");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForEach(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		// Takes an Action instead of a Predicate, so the Lua function's return values are never
		// read.
		System.Action<telnorix.proto.msg.RoomMemberInfo> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);
		
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Action<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<telnorix.proto.msg.RoomMemberInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				// There is no PopValues here; EndPCall follows the call directly because nothing
				// is taken from its results.
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}
		
		// The action runs once per item, in index order.
		obj.ForEach(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumerator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		// List<T>.Enumerator is a struct, so o is a value copy of the enumerator state. It starts
		// before the first item, so MoveNext must be called before Current is read.
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>.Enumerator o = obj.GetEnumerator();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returns a new list holding count items from index onward; for example, 1 and 2 on five
		// items gives items 1 and 2. A range that runs past the end throws ArgumentException.
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> o = obj.GetRange(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IndexOf(IntPtr L)
	{
		// Count 2 searches the whole list, 3 searches from an index to the end, and 4 searches
		// count items from that index. Items are compared for equality through
		// EqualityComparer<T>.Default.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			telnorix.proto.msg.RoomMemberInfo arg0 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.RoomMemberInfo));
			// -1 means not found; a found index is zero-based.
			int o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			telnorix.proto.msg.RoomMemberInfo arg0 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.RoomMemberInfo));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// For example, IndexOf(x, 2) skips items 0 and 1 and returns the first equal item at
			// position 2 or later.
			int o = obj.IndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			telnorix.proto.msg.RoomMemberInfo arg0 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.RoomMemberInfo));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.IndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.RoomMemberInfo>.IndexOf");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Insert(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.RoomMemberInfo arg1 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.RoomMemberInfo));
		// The index may equal Count, which appends: Insert(3, x) on three items puts x last, while
		// 4 throws ArgumentOutOfRangeException. Items from the index onward shift up by one.
		obj.Insert(arg0, arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InsertRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.IEnumerable<telnorix.proto.msg.RoomMemberInfo> arg1 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.RoomMemberInfo>));
		// Inserts the whole sequence at arg0 in its own order, and the items already there move up
		// by the sequence length; arg0 equal to Count appends.
		obj.InsertRange(arg0, arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LastIndexOf(IntPtr L)
	{
		// Accepts the same counts as IndexOf, but searches backward. In the 3 and 4 argument
		// forms, the search starts at the index and moves toward 0.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			telnorix.proto.msg.RoomMemberInfo arg0 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.RoomMemberInfo));
			int o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			telnorix.proto.msg.RoomMemberInfo arg0 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.RoomMemberInfo));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// For example, LastIndexOf(x, 2) checks items 2, 1 and 0, in that order.
			int o = obj.LastIndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			telnorix.proto.msg.RoomMemberInfo arg0 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.RoomMemberInfo));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.LastIndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.RoomMemberInfo>.LastIndexOf");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		telnorix.proto.msg.RoomMemberInfo arg0 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.RoomMemberInfo));
		// Removes only the first equal item and pushes true, or pushes false when no item is
		// equal; later duplicates stay in the list.
		bool o = obj.Remove(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		System.Predicate<telnorix.proto.msg.RoomMemberInfo> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);
		
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.RoomMemberInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}
		
		// Pushes the number of removed items. Each item is tested once, and the remaining items
		// keep their order.
		int o = obj.RemoveAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Items after arg0 move down by one, so removing index 0 from three items leaves the
		// former items 1 and 2 at positions 0 and 1.
		obj.RemoveAt(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Removes arg1 items starting at arg0; for example, 1 and 2 on five items leaves the
		// former items 0, 3 and 4.
		obj.RemoveRange(arg0, arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reverse(IntPtr L)
	{
		// Only counts 1 and 3 are accepted: reversing the whole list, or reversing count items
		// from an index.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			obj.Reverse();
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// For example, 1 and 3 on items A B C D E gives A D C B E.
			obj.Reverse(arg0, arg1);
			return 0;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.RoomMemberInfo>.Reverse");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Sort(IntPtr L)
	{
		// Count 1 sorts with the default comparer. Count 2 takes either a Comparison or an
		// IComparer, told apart by CheckTypes on slots 1 and 2. Count 4 sorts count items from an
		// index with a comparer.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			// RoomMemberInfo must be comparable through Comparer<T>.Default; otherwise List.Sort
			// throws InvalidOperationException.
			obj.Sort();
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>), typeof(System.Comparison<telnorix.proto.msg.RoomMemberInfo>)))
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			System.Comparison<telnorix.proto.msg.RoomMemberInfo> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);
			
			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 // A non-function value here is fetched with GetLuaObject and cast straight to
				 // Comparison.
				 arg0 = (System.Comparison<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				// The wrapper pushes both items and passes 2 as the argument count. The Lua
				// function is expected to return a negative, zero or positive number.
				arg0 = (param0, param1) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(top, 2);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					// The result is unboxed as Double and then truncated to int, so -0.5 becomes 0
					// and the two items count as equal. A result that is not a boxed Double makes
					// the unboxing throw.
					return (System.Int32)(System.Double)objs[0];
				};
			}
			
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>), typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.RoomMemberInfo>)))
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			// A null comparer makes List.Sort use the default comparer.
			System.Collections.Generic.IComparer<telnorix.proto.msg.RoomMemberInfo> arg0 = (System.Collections.Generic.IComparer<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetLuaObject(L, 2);
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
			// Sorts arg1 items starting at arg0 and leaves the rest in place; for example, 1 and 3
			// sort only items 1, 2 and 3.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Collections.Generic.IComparer<telnorix.proto.msg.RoomMemberInfo> arg2 = (System.Collections.Generic.IComparer<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.RoomMemberInfo>));
			obj.Sort(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.RoomMemberInfo>.Sort");
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToArray(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		// ToArray makes a new array of exactly Count items, which is handed to Lua through
		// PushArray rather than PushObject.
		telnorix.proto.msg.RoomMemberInfo[] o = obj.ToArray();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrimExcess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		// Lowers Capacity to Count only when Count is under 90 percent of Capacity. For example, 3
		// items in a capacity of 16 shrink it to 3, while 10 items in a capacity of 11 are left as
		// they are.
		obj.TrimExcess();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrueForAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		System.Predicate<telnorix.proto.msg.RoomMemberInfo> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);
		
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.RoomMemberInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}
		
		// Returns true for an empty list, since no item can fail. Otherwise it stops at the first
		// item the predicate rejects.
		bool o = obj.TrueForAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		// The index is zero-based and truncated to int, so asking for index 1 gets the second
		// item. An index equal to or beyond Count throws ArgumentOutOfRangeException.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.RoomMemberInfo o = obj[arg0];
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.RoomMemberInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.RoomMemberInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.RoomMemberInfo arg1 = (telnorix.proto.msg.RoomMemberInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.RoomMemberInfo));
		// Replaces an existing slot only, so the index must be below Count and this cannot append;
		// index 3 on three items throws ArgumentOutOfRangeException.
		obj[arg0] = arg1;
		return 0;
	}
}
