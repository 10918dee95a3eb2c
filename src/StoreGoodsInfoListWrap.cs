/// <summary>
/// Exposes a .NET List of StoreGoodsInfo to Lua scripts as a library named StoreGoodsInfoList.
/// Register hands LuaScriptMgr.RegisterLib a table of method callbacks and a table of property
/// getters and setters. Each member callback treats stack slot 1 as the list, reads the other
/// arguments from the following slots, calls the matching List member, pushes any result and
/// returns how many values it pushed. Overloaded members choose a form by argument count. Delegate
/// parameters take either a .NET delegate object or a Lua function wrapped so that it is called
/// back through Lua once per element.
/// </summary>
public class StoreGoodsInfoListWrap
{
	public StoreGoodsInfoListWrap()
	{
	}
	/// <summary>
	/// Cached Type of the wrapped list, handed back to Lua by GetClassType. It is the only field,
	/// so the callbacks share no other state between calls.
	/// </summary>
	private static System.Type classType = typeof(System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>);
	/// <summary>
	/// Must run against a Lua state before scripts can call any of the members below. The names in
	/// the two tables are the names Lua code uses. Each entry is bound to one static callback here.
	/// </summary>
	public static void Register(nint L)
	{
		// Lua-visible method names mapped to their callbacks. "New" is bound to the constructor
		// callback, and get_Item and set_Item give indexed access as plain methods. Adding a
		// member to the wrapper needs both a callback and an entry here.
		LuaMethod[] methods = new LuaMethod[]{new LuaMethod("Add", new LuaInterface.LuaCSFunction(Add)), new LuaMethod("AddRange", new LuaInterface.LuaCSFunction(AddRange)), new LuaMethod("AsReadOnly", new LuaInterface.LuaCSFunction(AsReadOnly)), new LuaMethod("BinarySearch", new LuaInterface.LuaCSFunction(BinarySearch)), new LuaMethod("Clear", new LuaInterface.LuaCSFunction(Clear)), new LuaMethod("Contains", new LuaInterface.LuaCSFunction(Contains)), new LuaMethod("CopyTo", new LuaInterface.LuaCSFunction(CopyTo)), new LuaMethod("Exists", new LuaInterface.LuaCSFunction(Exists)), new LuaMethod("Find", new LuaInterface.LuaCSFunction(Find)), new LuaMethod("FindAll", new LuaInterface.LuaCSFunction(FindAll)), new LuaMethod("FindIndex", new LuaInterface.LuaCSFunction(FindIndex)), new LuaMethod("FindLast", new LuaInterface.LuaCSFunction(FindLast)), new LuaMethod("FindLastIndex", new LuaInterface.LuaCSFunction(FindLastIndex)), new LuaMethod("ForEach", new LuaInterface.LuaCSFunction(ForEach)), new LuaMethod("GetEnumerator", new LuaInterface.LuaCSFunction(GetEnumerator)), new LuaMethod("GetRange", new LuaInterface.LuaCSFunction(GetRange)), new LuaMethod("IndexOf", new LuaInterface.LuaCSFunction(IndexOf)), new LuaMethod("Insert", new LuaInterface.LuaCSFunction(Insert)), new LuaMethod("InsertRange", new LuaInterface.LuaCSFunction(InsertRange)), new LuaMethod("LastIndexOf", new LuaInterface.LuaCSFunction(LastIndexOf)), new LuaMethod("Remove", new LuaInterface.LuaCSFunction(Remove)), new LuaMethod("RemoveAll", new LuaInterface.LuaCSFunction(RemoveAll)), new LuaMethod("RemoveAt", new LuaInterface.LuaCSFunction(RemoveAt)), new LuaMethod("RemoveRange", new LuaInterface.LuaCSFunction(RemoveRange)), new LuaMethod("Reverse", new LuaInterface.LuaCSFunction(Reverse)), new LuaMethod("Sort", new LuaInterface.LuaCSFunction(Sort)), new LuaMethod("ToArray", new LuaInterface.LuaCSFunction(ToArray)), new LuaMethod("TrimExcess", new LuaInterface.LuaCSFunction(TrimExcess)), new LuaMethod("TrueForAll", new LuaInterface.LuaCSFunction(TrueForAll)), new LuaMethod("get_Item", new LuaInterface.LuaCSFunction(get_Item)), new LuaMethod("set_Item", new LuaInterface.LuaCSFunction(set_Item)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateStoreGoodsInfoList)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
		// Capacity gets both a getter and a setter. Count has a null setter, so from Lua it can
		// only be read.
		LuaField[] fields = new LuaField[]{new LuaField("Capacity", new LuaInterface.LuaCSFunction(get_Capacity), new LuaInterface.LuaCSFunction(set_Capacity)), new LuaField("Count", new LuaInterface.LuaCSFunction(get_Count), null)};
		// Registers the tables under the Lua name StoreGoodsInfoList. It passes the list type as
		// the wrapped type and object as the base type.
		LuaScriptMgr.RegisterLib(L, "StoreGoodsInfoList", typeof(System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>), methods, fields, typeof(object));
	}
	/// <summary>
	/// Lua "New": builds a list from zero or one argument and pushes it, returning 1. Any other
	/// argument shape ends in a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateStoreGoodsInfoList(nint L)
	{
		// The argument count picks the constructor form. No arguments gives an empty list with
		// default capacity.
		int count = LuaInterface.LuaDLL.lua_gettop(L);
		if (count == 0)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = new System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>();
			LuaScriptMgr.PushObject(L, list);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(int)))
		{
			// One integer argument is taken as the initial capacity, cast to int. A negative value
			// makes the List constructor throw ArgumentOutOfRangeException. This test comes before
			// the collection test, so a number is never treated as a collection.
			int capacity = (int)LuaScriptMgr.GetNumber(L, 1);
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = new System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>(capacity);
			LuaScriptMgr.PushObject(L, list);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.StoreGoodsInfo>)))
		{
			// One argument convertible to an enumerable of StoreGoodsInfo is copied element by
			// element into a new list. Later changes to the source are not seen by the new list.
			System.Collections.Generic.IEnumerable<telnorix.proto.msg.StoreGoodsInfo> collection = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.StoreGoodsInfo>));
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = new System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>(collection);
			LuaScriptMgr.PushObject(L, list);
			return 1;
		}
		// Reached on any other argument count or type, for example two arguments or one string.
		// The return value after the error call only satisfies the signature.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.StoreGoodsInfo>.New");
		return 0;
	}
	/// <summary>
	/// Pushes the cached Type object so Lua code can get the wrapped .NET type, for example to
	/// compare types. Returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(nint L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	/// <summary>
	/// Property getter for Capacity, the number of slots the list has reserved, which is always at
	/// least Count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Capacity(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)obj;
		// A failed lookup of slot 1 yields null. The message then depends on the Lua type: a table
		// means the member name was not found on it, and anything else is reported as indexing a
		// nil value.
		if (list == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Capacity");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
			}
		}
		// Reached only with a live list. Pushes Capacity as a number and returns 1.
		LuaScriptMgr.Push(L, list.Capacity);
		return 1;
	}
	/// <summary>
	/// Read-only property getter for Count. It uses the same null-self handling as get_Capacity and
	/// pushes the number of elements actually stored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Count(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)obj;
		if (list == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Count");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
			}
		}
		LuaScriptMgr.Push(L, list.Count);
		return 1;
	}
	/// <summary>
	/// Property setter for Capacity. It resolves the list the same way the getters do and returns 0
	/// because it pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Capacity(nint L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)obj;
		if (list == null)
		{
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaType == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Capacity");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
			}
		}
		// The new value is read from slot 3, and slot 2 is not read. Setting a capacity below
		// Count throws ArgumentOutOfRangeException. Setting it to the current Count releases
		// unused slots, much as TrimExcess does.
		list.Capacity = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	/// <summary>
	/// Lua list:Add(item): exactly two stack values, self and the element, or CheckArgsCount
	/// rejects the call. The element is converted through GetNetObject, appended at index Count,
	/// and nothing is returned to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Add(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.StoreGoodsInfo));
		list.Add(item);
		return 0;
	}
	/// <summary>
	/// Lua list:AddRange(collection): appends every element of a .NET enumerable in its own order.
	/// Passing the list to itself is handled by List.AddRange, which copies the current contents
	/// first.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddRange(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		System.Collections.Generic.IEnumerable<telnorix.proto.msg.StoreGoodsInfo> collection = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.StoreGoodsInfo>));
		list.AddRange(collection);
		return 0;
	}
	/// <summary>
	/// Returns a ReadOnlyCollection wrapper over the same list rather than a copy. Later Add or
	/// Remove calls on the list show through it, but Lua code cannot change elements via the
	/// wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AsReadOnly(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		System.Collections.ObjectModel.ReadOnlyCollection<telnorix.proto.msg.StoreGoodsInfo> readOnly = list.AsReadOnly();
		LuaScriptMgr.PushObject(L, readOnly);
		return 1;
	}
	/// <summary>
	/// Lua list:BinarySearch in three forms chosen by argument count: item; item and comparer; or
	/// index, count, item and comparer. The list must already be sorted by the same ordering, or
	/// the result is not meaningful.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BinarySearch(nint L)
	{
		// The count includes self in slot 1, so 2, 3 and 5 map to the one-, two- and
		// four-parameter .NET overloads. A count of 4 falls through to the error.
		int count = LuaInterface.LuaDLL.lua_gettop(L);
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.StoreGoodsInfo));
			// Uses the element type's default comparer. The result is the index when found, or the
			// bitwise complement of the insertion point otherwise. For example, an item that
			// belongs between index 0 and 1 returns ~1, which is -2.
			int result = list.BinarySearch(item);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.StoreGoodsInfo));
			System.Collections.Generic.IComparer<telnorix.proto.msg.StoreGoodsInfo> comparer = (System.Collections.Generic.IComparer<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.StoreGoodsInfo>));
			int result = list.BinarySearch(item, comparer);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			int index = (int)LuaScriptMgr.GetNumber(L, 2);
			int rangeCount = (int)LuaScriptMgr.GetNumber(L, 3);
			telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 4, typeof(telnorix.proto.msg.StoreGoodsInfo));
			System.Collections.Generic.IComparer<telnorix.proto.msg.StoreGoodsInfo> comparer = (System.Collections.Generic.IComparer<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.StoreGoodsInfo>));
			// Searches only indices index to index+count-1. For example, index 2 and count 3 look
			// at 2, 3 and 4. A range past the end throws ArgumentException.
			int result = list.BinarySearch(index, rangeCount, item, comparer);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.StoreGoodsInfo>.BinarySearch");
		return 0;
	}
	/// <summary>
	/// Removes every element and sets Count to 0. Capacity stays as it was, so the reserved slots
	/// are kept for reuse.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		list.Clear();
		return 0;
	}
	/// <summary>
	/// Pushes true if any element equals item under the element type's default equality. This is a
	/// linear scan, so the cost grows with Count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Contains(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.StoreGoodsInfo));
		bool found = list.Contains(item);
		LuaScriptMgr.Push(L, found);
		return 1;
	}
	/// <summary>
	/// Lua list:CopyTo into a .NET array, in three forms chosen by argument count: array; array and
	/// arrayIndex; or index, array, arrayIndex and count. It pushes nothing. A count of 4 is not a
	/// form and ends in the error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CopyTo(nint L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			// The array comes from GetArrayObject on slot 2. It must have room for all Count
			// elements from position 0, or List.CopyTo throws ArgumentException.
			telnorix.proto.msg.StoreGoodsInfo[] array = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.StoreGoodsInfo>(L, 2);
			list.CopyTo(array);
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			telnorix.proto.msg.StoreGoodsInfo[] array = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.StoreGoodsInfo>(L, 2);
			int arrayIndex = (int)LuaScriptMgr.GetNumber(L, 3);
			list.CopyTo(array, arrayIndex);
			return 0;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			int index = (int)LuaScriptMgr.GetNumber(L, 2);
			telnorix.proto.msg.StoreGoodsInfo[] array = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.StoreGoodsInfo>(L, 3);
			int arrayIndex = (int)LuaScriptMgr.GetNumber(L, 4);
			int copyCount = (int)LuaScriptMgr.GetNumber(L, 5);
			// The five-value form copies copyCount elements starting at list index, into the array
			// starting at arrayIndex. For example, index 1, arrayIndex 0 and count 2 put list[1]
			// and list[2] into array[0] and array[1].
			list.CopyTo(index, array, arrayIndex, copyCount);
			return 0;
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.StoreGoodsInfo>.CopyTo");
		return 0;
	}
	/// <summary>
	/// Lua list:Exists(pred): pushes true as soon as the predicate holds for one element, and false
	/// for an empty list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Exists(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		System.Predicate<telnorix.proto.msg.StoreGoodsInfo> match = null;
		// A Lua function in slot 2 is wrapped in a new delegate. Any other value must already be a
		// .NET Predicate object and is converted as is.
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			match = (System.Predicate<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.StoreGoodsInfo>));
		}
		else
		{
			// The wrapper captures this call's Lua state and runs only while List.Exists is
			// executing. Each element becomes one protected Lua call: begin, push the element,
			// call with one argument, pop the results, end.
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			match = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
			{
				int cookie = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(cookie, 1);
				object[] objs2 = func.PopValues(cookie);
				func.EndPCall(cookie);
				// The first Lua result is unboxed to bool, so the Lua predicate has to return a
				// boolean.
				return (bool)objs2[0];
			}
			;
		}
		bool found = list.Exists(match);
		LuaScriptMgr.Push(L, found);
		return 1;
	}
	/// <summary>
	/// Lua list:Find(pred): the predicate is built as in Exists. The scan runs from index 0, and
	/// the first matching element is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Find(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		System.Predicate<telnorix.proto.msg.StoreGoodsInfo> match = null;
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			match = (System.Predicate<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.StoreGoodsInfo>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			match = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
			{
				int cookie = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(cookie, 1);
				object[] objs2 = func.PopValues(cookie);
				func.EndPCall(cookie);
				return (bool)objs2[0];
			}
			;
		}
		// When nothing matches, Find returns the element type's default value, and that value is
		// pushed as the result.
		telnorix.proto.msg.StoreGoodsInfo result = list.Find(match);
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}
	/// <summary>
	/// Lua list:FindAll(pred): collects every matching element, in list order, into a new list that
	/// is pushed as a .NET object. Changes to it do not affect this list. When nothing matches, the
	/// new list is empty.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindAll(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		System.Predicate<telnorix.proto.msg.StoreGoodsInfo> match = null;
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			match = (System.Predicate<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.StoreGoodsInfo>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			match = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
			{
				int cookie = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(cookie, 1);
				object[] objs2 = func.PopValues(cookie);
				func.EndPCall(cookie);
				return (bool)objs2[0];
			}
			;
		}
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> result = list.FindAll(match);
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}
	/// <summary>
	/// Lua list:FindIndex in three forms chosen by argument count: pred; startIndex and pred; or
	/// startIndex, count and pred. Because the predicate's slot moves with the form, the
	/// LUA_TFUNCTION test and the wrapping are repeated for slot 2, 3 or 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindIndex(nint L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			System.Predicate<telnorix.proto.msg.StoreGoodsInfo> match = null;
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.StoreGoodsInfo>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				match = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
				{
					int cookie = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(cookie, 1);
					object[] objs2 = func.PopValues(cookie);
					func.EndPCall(cookie);
					return (bool)objs2[0];
				}
				;
			}
			// Pushes the zero-based index of the first match, or -1 when none is found, including
			// for an empty list.
			int result = list.FindIndex(match);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			int startIndex = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.msg.StoreGoodsInfo> match = null;
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 3);
			if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.StoreGoodsInfo>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				match = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
				{
					int cookie = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(cookie, 1);
					object[] objs2 = func.PopValues(cookie);
					func.EndPCall(cookie);
					return (bool)objs2[0];
				}
				;
			}
			// Scans from startIndex to the end. For example, startIndex 3 on a list of 5 tests
			// indices 3 and 4. A startIndex greater than Count throws ArgumentOutOfRangeException.
			int result = list.FindIndex(startIndex, match);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			int startIndex = (int)LuaScriptMgr.GetNumber(L, 2);
			int rangeCount = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.msg.StoreGoodsInfo> match = null;
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 4);
			if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.StoreGoodsInfo>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				match = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
				{
					int cookie = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(cookie, 1);
					object[] objs2 = func.PopValues(cookie);
					func.EndPCall(cookie);
					return (bool)objs2[0];
				}
				;
			}
			// Tests only startIndex to startIndex+rangeCount-1, moving forward, and pushes -1 if
			// none match.
			int result = list.FindIndex(startIndex, rangeCount, match);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.StoreGoodsInfo>.FindIndex");
		return 0;
	}
	/// <summary>
	/// Lua list:FindLast(pred): the same as Find, except the scan runs from the last index down to
	/// 0. The last matching element is pushed, or the default value if none match.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindLast(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		System.Predicate<telnorix.proto.msg.StoreGoodsInfo> match = null;
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			match = (System.Predicate<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.StoreGoodsInfo>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			match = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
			{
				int cookie = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(cookie, 1);
				object[] objs2 = func.PopValues(cookie);
				func.EndPCall(cookie);
				return (bool)objs2[0];
			}
			;
		}
		telnorix.proto.msg.StoreGoodsInfo result = list.FindLast(match);
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}
	/// <summary>
	/// Lua list:FindLastIndex in the same three argument shapes as FindIndex, but each search walks
	/// backward. The two-value form starts at the last element, and the result is -1 when nothing
	/// matches.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindLastIndex(nint L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			System.Predicate<telnorix.proto.msg.StoreGoodsInfo> match = null;
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.StoreGoodsInfo>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				match = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
				{
					int cookie = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(cookie, 1);
					object[] objs2 = func.PopValues(cookie);
					func.EndPCall(cookie);
					return (bool)objs2[0];
				}
				;
			}
			int result = list.FindLastIndex(match);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			int startIndex = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.msg.StoreGoodsInfo> match = null;
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 3);
			if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.StoreGoodsInfo>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				match = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
				{
					int cookie = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(cookie, 1);
					object[] objs2 = func.PopValues(cookie);
					func.EndPCall(cookie);
					return (bool)objs2[0];
				}
				;
			}
			int result = list.FindLastIndex(startIndex, match);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			int startIndex = (int)LuaScriptMgr.GetNumber(L, 2);
			int rangeCount = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.msg.StoreGoodsInfo> match = null;
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 4);
			if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.StoreGoodsInfo>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				match = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
				{
					int cookie = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(cookie, 1);
					object[] objs2 = func.PopValues(cookie);
					func.EndPCall(cookie);
					return (bool)objs2[0];
				}
				;
			}
			// The backward range begins at startIndex and covers rangeCount elements going down.
			// For example, startIndex 5 and rangeCount 3 test indices 5, 4 and 3.
			int result = list.FindLastIndex(startIndex, rangeCount, match);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.StoreGoodsInfo>.FindLastIndex");
		return 0;
	}
	/// <summary>
	/// Lua list:ForEach(action): calls the action once per element in index order and pushes
	/// nothing. List.ForEach throws InvalidOperationException if the action changes the list during
	/// the walk.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ForEach(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		System.Action<telnorix.proto.msg.StoreGoodsInfo> action = null;
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			action = (System.Action<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<telnorix.proto.msg.StoreGoodsInfo>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			action = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
			{
				int cookie = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(cookie, 1);
				// Any values the Lua function returns are not popped before EndPCall, so return
				// values are ignored.
				func.EndPCall(cookie);
				return;
			}
			;
		}
		list.ForEach(action);
		return 0;
	}
	/// <summary>
	/// Lua list:GetEnumerator(): pushes an enumerator positioned before the first element. MoveNext
	/// must be called before Current is read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEnumerator(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>.Enumerator enumerator = list.GetEnumerator();
		// List.Enumerator is a struct. Boxing it once to IEnumerator gives Lua a single shared
		// object, so each MoveNext advances the same enumerator rather than a copy.
		LuaScriptMgr.Push(L, (System.Collections.IEnumerator)enumerator);
		return 1;
	}
	/// <summary>
	/// Lua list:GetRange(index, count): pushes a new list holding a shallow copy of elements index
	/// to index+count-1. For example, index 1 and count 2 give list[1] and list[2]. A range past
	/// Count throws ArgumentException.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRange(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		int rangeCount = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> result = list.GetRange(index, rangeCount);
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}
	/// <summary>
	/// Lua list:IndexOf in three forms chosen by argument count: item; item and startIndex; or
	/// item, startIndex and count. Each uses default equality and pushes the first matching index
	/// or -1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IndexOf(nint L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.StoreGoodsInfo));
			int result = list.IndexOf(item);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.StoreGoodsInfo));
			int startIndex = (int)LuaScriptMgr.GetNumber(L, 3);
			int result = list.IndexOf(item, startIndex);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.StoreGoodsInfo));
			int startIndex = (int)LuaScriptMgr.GetNumber(L, 3);
			int rangeCount = (int)LuaScriptMgr.GetNumber(L, 4);
			// Checks only startIndex to startIndex+rangeCount-1. For example, startIndex 2 and
			// rangeCount 3 check indices 2, 3 and 4.
			int result = list.IndexOf(item, startIndex, rangeCount);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.StoreGoodsInfo>.IndexOf");
		return 0;
	}
	/// <summary>
	/// Lua list:Insert(index, item): the index is zero-based, and an index equal to Count appends.
	/// Later elements shift up by one. An index below 0 or above Count throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Insert(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.StoreGoodsInfo));
		list.Insert(index, item);
		return 0;
	}
	/// <summary>
	/// Lua list:InsertRange(index, collection): inserts the whole collection in order before the
	/// element at index. An index equal to Count appends it, like AddRange.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InsertRange(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.IEnumerable<telnorix.proto.msg.StoreGoodsInfo> collection = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.StoreGoodsInfo>));
		list.InsertRange(index, collection);
		return 0;
	}
	/// <summary>
	/// Lua list:LastIndexOf in the same three argument shapes as IndexOf, but it searches from the
	/// end toward the start and pushes the last matching index or -1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LastIndexOf(nint L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.StoreGoodsInfo));
			int result = list.LastIndexOf(item);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.StoreGoodsInfo));
			int startIndex = (int)LuaScriptMgr.GetNumber(L, 3);
			int result = list.LastIndexOf(item, startIndex);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.StoreGoodsInfo));
			int startIndex = (int)LuaScriptMgr.GetNumber(L, 3);
			int rangeCount = (int)LuaScriptMgr.GetNumber(L, 4);
			// The backward range starts at startIndex and spans rangeCount elements going down.
			// For example, startIndex 4 and rangeCount 2 check indices 4 and 3.
			int result = list.LastIndexOf(item, startIndex, rangeCount);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.StoreGoodsInfo>.LastIndexOf");
		return 0;
	}
	/// <summary>
	/// Lua list:Remove(item): deletes only the first element equal to item and shifts later
	/// elements down. It pushes true if one was removed and false otherwise.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Remove(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.StoreGoodsInfo));
		bool removed = list.Remove(item);
		LuaScriptMgr.Push(L, removed);
		return 1;
	}
	/// <summary>
	/// Lua list:RemoveAll(pred): the predicate is built as in Exists. Every matching element is
	/// removed in one pass, and the number removed is pushed, which is 0 when nothing matches.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveAll(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		System.Predicate<telnorix.proto.msg.StoreGoodsInfo> match = null;
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			match = (System.Predicate<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.StoreGoodsInfo>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			match = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
			{
				int cookie = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(cookie, 1);
				object[] objs2 = func.PopValues(cookie);
				func.EndPCall(cookie);
				return (bool)objs2[0];
			}
			;
		}
		int removedCount = list.RemoveAll(match);
		LuaScriptMgr.Push(L, removedCount);
		return 1;
	}
	/// <summary>
	/// Lua list:RemoveAt(index): the index is zero-based and must be below Count, or
	/// ArgumentOutOfRangeException is thrown. Later elements shift down by one.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveAt(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		list.RemoveAt(index);
		return 0;
	}
	/// <summary>
	/// Lua list:RemoveRange(index, count): removes a contiguous block. For example, index 1 and
	/// count 2 on [a,b,c,d] leave [a,d]. A count of 0 changes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveRange(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		int rangeCount = (int)LuaScriptMgr.GetNumber(L, 3);
		list.RemoveRange(index, rangeCount);
		return 0;
	}
	/// <summary>
	/// Lua list:Reverse in two forms chosen by argument count: the whole list, or index and count.
	/// Two values are not a form and end in the error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Reverse(nint L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);
		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			list.Reverse();
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			int index = (int)LuaScriptMgr.GetNumber(L, 2);
			int rangeCount = (int)LuaScriptMgr.GetNumber(L, 3);
			// Reverses only the given block. For example, index 1 and count 3 on [a,b,c,d,e] give
			// [a,d,c,b,e].
			list.Reverse(index, rangeCount);
			return 0;
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.StoreGoodsInfo>.Reverse");
		return 0;
	}
	/// <summary>
	/// Lua list:Sort in four forms: no argument; a Comparison; an IComparer; or index, count and
	/// comparer. With two values, the argument types decide the form, and the Comparison test runs
	/// before the IComparer test.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Sort(nint L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);
		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			// Uses the element type's default comparer. List.Sort throws InvalidOperationException
			// if the element type provides no comparison.
			list.Sort();
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>), typeof(System.Comparison<telnorix.proto.msg.StoreGoodsInfo>)))
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			System.Comparison<telnorix.proto.msg.StoreGoodsInfo> comparison = null;
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				// A value that is not a Lua function is fetched with GetLuaObject and cast to
				// Comparison, so it must already be a .NET Comparison delegate.
				comparison = (System.Comparison<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else
			{
				// The Lua function is wrapped so that List.Sort calls into Lua once per
				// comparison, each time with both elements pushed as .NET objects.
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				comparison = delegate(telnorix.proto.msg.StoreGoodsInfo param0, telnorix.proto.msg.StoreGoodsInfo param1)
				{
					int cookie = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(cookie, 2);
					object[] objs2 = func.PopValues(cookie);
					func.EndPCall(cookie);
					// The Lua function gets two elements, and its first result, a double, is truncated to int.
					// It should be negative when the first element sorts earlier, zero when they
					// are equal, and positive when it sorts later.
					return (int)(double)objs2[0];
				}
				;
			}
			list.Sort(comparison);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>), typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.StoreGoodsInfo>)))
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			// Reached when the second value is not accepted as a Comparison but is an IComparer.
			// The object is cast directly, with no conversion through GetNetObject.
			System.Collections.Generic.IComparer<telnorix.proto.msg.StoreGoodsInfo> comparer = (System.Collections.Generic.IComparer<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetLuaObject(L, 2);
			list.Sort(comparer);
			return 0;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
			int index = (int)LuaScriptMgr.GetNumber(L, 2);
			int rangeCount = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Collections.Generic.IComparer<telnorix.proto.msg.StoreGoodsInfo> comparer = (System.Collections.Generic.IComparer<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.StoreGoodsInfo>));
			// Sorts only index to index+rangeCount-1 and leaves the other elements in place. A
			// null comparer means the default comparer.
			list.Sort(index, rangeCount, comparer);
			return 0;
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.StoreGoodsInfo>.Sort");
		return 0;
	}
	/// <summary>
	/// Lua list:ToArray(): copies the elements into a new .NET array in list order and pushes it
	/// with PushArray. Later changes to the list do not reach the array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ToArray(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		telnorix.proto.msg.StoreGoodsInfo[] array = list.ToArray();
		LuaScriptMgr.PushArray(L, array);
		return 1;
	}
	/// <summary>
	/// Lua list:TrimExcess(): lowers Capacity toward Count to free unused slots. List may keep the
	/// capacity when little would be saved, and Count and the contents stay the same.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TrimExcess(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		list.TrimExcess();
		return 0;
	}
	/// <summary>
	/// Lua list:TrueForAll(pred): the predicate is built as in Exists. It pushes false at the first
	/// element that fails and true otherwise, including for an empty list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TrueForAll(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		System.Predicate<telnorix.proto.msg.StoreGoodsInfo> match = null;
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			match = (System.Predicate<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.StoreGoodsInfo>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			match = delegate(telnorix.proto.msg.StoreGoodsInfo param0)
			{
				int cookie = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(cookie, 1);
				object[] objs2 = func.PopValues(cookie);
				func.EndPCall(cookie);
				return (bool)objs2[0];
			}
			;
		}
		bool result = list.TrueForAll(match);
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	/// <summary>
	/// Lua list:get_Item(index): reads one element by zero-based index and pushes it as a .NET
	/// object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Item(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		// The index is passed as is, so Lua index 1 reads the second element. An index below 0 or
		// at or above Count throws ArgumentOutOfRangeException.
		telnorix.proto.msg.StoreGoodsInfo item = list[index];
		LuaScriptMgr.PushObject(L, item);
		return 1;
	}
	/// <summary>
	/// Lua list:set_Item(index, item): replaces the element at a zero-based index below Count. It
	/// cannot append, because an index equal to Count throws. It pushes nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Item(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo> list = (System.Collections.Generic.List<telnorix.proto.msg.StoreGoodsInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.StoreGoodsInfo>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.StoreGoodsInfo item = (telnorix.proto.msg.StoreGoodsInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.StoreGoodsInfo));
		list[index] = item;
		return 0;
	}
}
