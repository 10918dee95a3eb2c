/// <summary>
/// Exposes System.Collections.Generic.List&lt;QualifyingAwardsData&gt; to Lua under the library
/// name QualifyingAwardsDataList. Register hands LuaScriptMgr two tables that map names to the
/// static callbacks here. Each instance callback reads the list from Lua stack index 1 and its
/// arguments from index 2 upward, calls the matching List member, pushes any result and returns how
/// many values it pushed. Overloaded members pick a .NET overload by the stack size from lua_gettop
/// and raise a Lua error when no size matches. Predicate, action and comparison arguments may be
/// .NET delegates or plain Lua functions; a Lua function is wrapped in a delegate that calls back
/// into the same Lua state while the List method runs.
/// </summary>
public class QualifyingAwardsDataListWrap
{
	/// <summary>
	/// Has no body; every member shown here is static, so none of the bindings needs an instance of
	/// this class.
	/// </summary>
	public QualifyingAwardsDataListWrap()
	{
	}
	/// <summary>
	/// The closed List type pushed to Lua by GetClassType; Register names the same type again with
	/// its own typeof rather than reading this field.
	/// </summary>
	private static System.Type classType = typeof(System.Collections.Generic.List<QualifyingAwardsData>);
	/// <summary>
	/// Builds the method and field tables and hands them to LuaScriptMgr.RegisterLib for the given
	/// Lua state; no list is created here, only the names scripts can call.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs the name a Lua script calls with a callback below; New maps to
		// _CreateQualifyingAwardsDataList, and get_Item and set_Item back the List indexer.
		LuaMethod[] methods = new LuaMethod[]{new LuaMethod("Add", new LuaInterface.LuaCSFunction(Add)), new LuaMethod("AddRange", new LuaInterface.LuaCSFunction(AddRange)), new LuaMethod("AsReadOnly", new LuaInterface.LuaCSFunction(AsReadOnly)), new LuaMethod("BinarySearch", new LuaInterface.LuaCSFunction(BinarySearch)), new LuaMethod("Clear", new LuaInterface.LuaCSFunction(Clear)), new LuaMethod("Contains", new LuaInterface.LuaCSFunction(Contains)), new LuaMethod("CopyTo", new LuaInterface.LuaCSFunction(CopyTo)), new LuaMethod("Exists", new LuaInterface.LuaCSFunction(Exists)), new LuaMethod("Find", new LuaInterface.LuaCSFunction(Find)), new LuaMethod("FindAll", new LuaInterface.LuaCSFunction(FindAll)), new LuaMethod("FindIndex", new LuaInterface.LuaCSFunction(FindIndex)), new LuaMethod("FindLast", new LuaInterface.LuaCSFunction(FindLast)), new LuaMethod("FindLastIndex", new LuaInterface.LuaCSFunction(FindLastIndex)), new LuaMethod("ForEach", new LuaInterface.LuaCSFunction(ForEach)), new LuaMethod("GetEnumerator", new LuaInterface.LuaCSFunction(GetEnumerator)), new LuaMethod("GetRange", new LuaInterface.LuaCSFunction(GetRange)), new LuaMethod("IndexOf", new LuaInterface.LuaCSFunction(IndexOf)), new LuaMethod("Insert", new LuaInterface.LuaCSFunction(Insert)), new LuaMethod("InsertRange", new LuaInterface.LuaCSFunction(InsertRange)), new LuaMethod("LastIndexOf", new LuaInterface.LuaCSFunction(LastIndexOf)), new LuaMethod("Remove", new LuaInterface.LuaCSFunction(Remove)), new LuaMethod("RemoveAll", new LuaInterface.LuaCSFunction(RemoveAll)), new LuaMethod("RemoveAt", new LuaInterface.LuaCSFunction(RemoveAt)), new LuaMethod("RemoveRange", new LuaInterface.LuaCSFunction(RemoveRange)), new LuaMethod("Reverse", new LuaInterface.LuaCSFunction(Reverse)), new LuaMethod("Sort", new LuaInterface.LuaCSFunction(Sort)), new LuaMethod("ToArray", new LuaInterface.LuaCSFunction(ToArray)), new LuaMethod("TrimExcess", new LuaInterface.LuaCSFunction(TrimExcess)), new LuaMethod("TrueForAll", new LuaInterface.LuaCSFunction(TrueForAll)), new LuaMethod("get_Item", new LuaInterface.LuaCSFunction(get_Item)), new LuaMethod("set_Item", new LuaInterface.LuaCSFunction(set_Item)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateQualifyingAwardsDataList)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
		// Fields pair a getter with a setter callback; Count has a null setter, so Lua can read it
		// but has no callback to change it, while Capacity can be both read and written.
		LuaField[] fields = new LuaField[]{new LuaField("Capacity", new LuaInterface.LuaCSFunction(get_Capacity), new LuaInterface.LuaCSFunction(set_Capacity)), new LuaField("Count", new LuaInterface.LuaCSFunction(get_Count), null)};
		LuaScriptMgr.RegisterLib(L, "QualifyingAwardsDataList", typeof(System.Collections.Generic.List<QualifyingAwardsData>), methods, fields, typeof(object));
	}
	/// <summary>
	/// Backs QualifyingAwardsDataList.New. The MonoPInvokeCallback attribute marks each callback in
	/// this class as callable from native Lua code under ahead-of-time compilation, and, as for any
	/// lua_CFunction, the returned int is the number of values left on the stack for the caller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateQualifyingAwardsDataList(System.IntPtr L)
	{
		// There is no self argument here, so the count is just the constructor arguments: 0 gives
		// an empty list, and a single argument is tested first as a number and then as a sequence.
		int argCount = LuaInterface.LuaDLL.lua_gettop(L);
		if (argCount == 0)
		{
			System.Collections.Generic.List<QualifyingAwardsData> list = new System.Collections.Generic.List<QualifyingAwardsData>();
			LuaScriptMgr.PushObject(L, list);
			return 1;
		}
		else
		{
			// The numeric test runs before the sequence test, so New(16) creates an empty list
			// with capacity 16 and never reaches the copy branch; a negative capacity makes the
			// List constructor throw.
			if (argCount == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(int)))
			{
				int capacity = (int)LuaScriptMgr.GetNumber(L, 1);
				System.Collections.Generic.List<QualifyingAwardsData> list = new System.Collections.Generic.List<QualifyingAwardsData>(capacity);
				LuaScriptMgr.PushObject(L, list);
				return 1;
			}
			else
			{
				// Copies the items of the given sequence into a new list, so later changes to the
				// source do not show up in the pushed list.
				if (argCount == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<QualifyingAwardsData>)))
				{
					System.Collections.Generic.IEnumerable<QualifyingAwardsData> items = (System.Collections.Generic.IEnumerable<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<QualifyingAwardsData>));
					System.Collections.Generic.List<QualifyingAwardsData> list = new System.Collections.Generic.List<QualifyingAwardsData>(items);
					LuaScriptMgr.PushObject(L, list);
					return 1;
				}
			}
		}
		// Reached for two or more arguments, or for one argument that is neither a number nor a
		// sequence of QualifyingAwardsData.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<QualifyingAwardsData>.New");
		return 0;
	}
	/// <summary>
	/// Reads no arguments and pushes the cached classType field as a System.Type object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	/// <summary>
	/// Getter for the Capacity field. Unlike the methods, it fetches the target with GetLuaObject
	/// and handles a null target itself, choosing the error text by the Lua type found at index 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Capacity(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)target;
		// A null here is reported to Lua through luaL_error rather than as a C# exception.
		if (list == null)
		{
			// A table at index 1 gets the unknown-member message; any other Lua type, such as nil,
			// gets the nil-value message.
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
		// Capacity is the length of the backing array and is never below Count; a list built with
		// New(16) that holds 3 items reports 16 here and 3 from get_Count.
		LuaScriptMgr.Push(L, list.Capacity);
		return 1;
	}
	/// <summary>
	/// Getter for the read-only Count field, with the same null handling and error texts as
	/// get_Capacity.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Count(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)target;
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
	/// Setter for Capacity. The list is taken from index 1 and the new value from index 3; index 2
	/// is not read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Capacity(System.IntPtr L)
	{
		object target = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)target;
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
		// The number is cast to int, so 10.9 becomes 10; a value below Count makes List throw
		// ArgumentOutOfRangeException, and a value equal to the current capacity leaves the list
		// unchanged.
		list.Capacity = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	/// <summary>
	/// Appends one item at the end. The count passed to CheckArgsCount includes the list at index
	/// 1, so 2 means one Lua argument; the same holds for every CheckArgsCount call below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Add(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 2, typeof(QualifyingAwardsData));
		list.Add(item);
		return 0;
	}
	/// <summary>
	/// Appends every item of a .NET sequence at the end of the list, keeping the sequence's order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		System.Collections.Generic.IEnumerable<QualifyingAwardsData> items = (System.Collections.Generic.IEnumerable<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<QualifyingAwardsData>));
		list.AddRange(items);
		return 0;
	}
	/// <summary>
	/// Pushes a read-only wrapper over this same list, not a copy, so later Add or Remove calls
	/// show through it while the wrapper itself offers no way to change items.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AsReadOnly(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		System.Collections.ObjectModel.ReadOnlyCollection<QualifyingAwardsData> readOnly = list.AsReadOnly();
		LuaScriptMgr.PushObject(L, readOnly);
		return 1;
	}
	/// <summary>
	/// The stack size, list included, chooses the overload: 2 is (item), 3 is (item, comparer) and
	/// 5 is (index, count, item, comparer); any other size, such as 4, falls through to the error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BinarySearch(System.IntPtr L)
	{
		int argCount = LuaInterface.LuaDLL.lua_gettop(L);
		if (argCount == 2)
		{
			System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
			QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 2, typeof(QualifyingAwardsData));
			// Uses the default comparer, so the list must already be sorted by that order and
			// QualifyingAwardsData must be comparable. A miss yields the bitwise complement of the
			// insertion point: if the item belongs just before the element at index 2, the result
			// is ~2, which is -3.
			int result = list.BinarySearch(item);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else
		{
			if (argCount == 3)
			{
				System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
				QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 2, typeof(QualifyingAwardsData));
				System.Collections.Generic.IComparer<QualifyingAwardsData> comparer = (System.Collections.Generic.IComparer<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<QualifyingAwardsData>));
				int result = list.BinarySearch(item, comparer);
				LuaScriptMgr.Push(L, result);
				return 1;
			}
			else
			{
				if (argCount == 5)
				{
					System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
					int index = (int)LuaScriptMgr.GetNumber(L, 2);
					int count = (int)LuaScriptMgr.GetNumber(L, 3);
					QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 4, typeof(QualifyingAwardsData));
					System.Collections.Generic.IComparer<QualifyingAwardsData> comparer = (System.Collections.Generic.IComparer<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<QualifyingAwardsData>));
					// Searches only positions index to index + count - 1; for index 4 and count 3
					// that is positions 4, 5 and 6, and a hit is still reported as an index into
					// the whole list.
					int result = list.BinarySearch(index, count, item, comparer);
					LuaScriptMgr.Push(L, result);
					return 1;
				}
			}
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<QualifyingAwardsData>.BinarySearch");
		return 0;
	}
	/// <summary>
	/// Removes all items and sets Count to 0; Capacity keeps its old value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		list.Clear();
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Contains(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 2, typeof(QualifyingAwardsData));
		// Equality comes from EqualityComparer<QualifyingAwardsData>.Default, so a match depends
		// on how that type defines Equals, and the scan checks items one by one from the start.
		bool result = list.Contains(item);
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	/// <summary>
	/// Dispatches on stack size: 2 copies the whole list to the start of the array, 3 adds a
	/// starting slot in the array, and 5 copies count items from list position index; the
	/// 5-argument form reads the array from index 3, not 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CopyTo(System.IntPtr L)
	{
		int argCount = LuaInterface.LuaDLL.lua_gettop(L);
		if (argCount == 2)
		{
			System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
			// The array must have room for all Count items from slot 0, or List throws.
			QualifyingAwardsData[] array = LuaScriptMgr.GetArrayObject<QualifyingAwardsData>(L, 2);
			list.CopyTo(array);
			return 0;
		}
		else
		{
			if (argCount == 3)
			{
				System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
				QualifyingAwardsData[] array = LuaScriptMgr.GetArrayObject<QualifyingAwardsData>(L, 2);
				int arrayIndex = (int)LuaScriptMgr.GetNumber(L, 3);
				list.CopyTo(array, arrayIndex);
				return 0;
			}
			else
			{
				if (argCount == 5)
				{
					System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
					int index = (int)LuaScriptMgr.GetNumber(L, 2);
					QualifyingAwardsData[] array = LuaScriptMgr.GetArrayObject<QualifyingAwardsData>(L, 3);
					int arrayIndex = (int)LuaScriptMgr.GetNumber(L, 4);
					int count = (int)LuaScriptMgr.GetNumber(L, 5);
					// For index 1, arrayIndex 0 and count 2, list items 1 and 2 land in array
					// slots 0 and 1.
					list.CopyTo(index, array, arrayIndex, count);
					return 0;
				}
			}
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<QualifyingAwardsData>.CopyTo");
		return 0;
	}
	/// <summary>
	/// Pushes true when any item satisfies the predicate; on an empty list it pushes false without
	/// calling the predicate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Exists(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		System.Predicate<QualifyingAwardsData> match = null;
		// Any value other than a Lua function is read as a .NET Predicate delegate; a Lua function
		// is wrapped in a new delegate instead.
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			match = (System.Predicate<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<QualifyingAwardsData>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The wrapper captures L and func and re-enters the same Lua state once per item while
			// List.Exists runs; BeginPCall marks the stack top, the item is pushed as the single
			// argument, and PopValues runs before EndPCall with the same mark.
			match = new System.Predicate<QualifyingAwardsData>((QualifyingAwardsData item) => {
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, item);
				func.PCall(top, 1);
				object[] values = func.PopValues(top);
				func.EndPCall(top);
				// Only the first returned value is used, and it is unboxed as bool, so the Lua
				// function has to return true or false.
				return (bool)values[0];
			}				);
		}
		// Stops at the first item for which the predicate is true, so the Lua function may not be
		// called for every item.
		bool result = list.Exists(match);
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	/// <summary>
	/// Pushes the first matching item, or the default value of QualifyingAwardsData when nothing
	/// matches; the Lua function is wrapped exactly as in Exists.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Find(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		System.Predicate<QualifyingAwardsData> match = null;
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			match = (System.Predicate<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<QualifyingAwardsData>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			match = new System.Predicate<QualifyingAwardsData>((QualifyingAwardsData item) => {
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, item);
				func.PCall(top, 1);
				object[] values = func.PopValues(top);
				func.EndPCall(top);
				return (bool)values[0];
			}				);
		}
		QualifyingAwardsData result = list.Find(match);
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}
	/// <summary>
	/// Collects every match in the list's order into a new list and pushes that new list, so
	/// removing from the result leaves this list unchanged; with no match the pushed list is empty.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindAll(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		System.Predicate<QualifyingAwardsData> match = null;
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			match = (System.Predicate<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<QualifyingAwardsData>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			match = new System.Predicate<QualifyingAwardsData>((QualifyingAwardsData item) => {
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, item);
				func.PCall(top, 1);
				object[] values = func.PopValues(top);
				func.EndPCall(top);
				return (bool)values[0];
			}				);
		}
		System.Collections.Generic.List<QualifyingAwardsData> result = list.FindAll(match);
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}
	/// <summary>
	/// Stack size picks the overload: 2 searches the whole list, 3 starts at startIndex and runs to
	/// the end, and 4 checks count items from startIndex. Each form pushes -1 when no item matches.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindIndex(System.IntPtr L)
	{
		int argCount = LuaInterface.LuaDLL.lua_gettop(L);
		if (argCount == 2)
		{
			System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
			System.Predicate<QualifyingAwardsData> match = null;
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<QualifyingAwardsData>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				match = new System.Predicate<QualifyingAwardsData>((QualifyingAwardsData item) => {
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, item);
					func.PCall(top, 1);
					object[] values = func.PopValues(top);
					func.EndPCall(top);
					return (bool)values[0];
				}				);
			}
			int result = list.FindIndex(match);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else
		{
			if (argCount == 3)
			{
				System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
				// startIndex is zero-based and may equal Count, which searches nothing and yields
				// -1; a larger value throws.
				int startIndex = (int)LuaScriptMgr.GetNumber(L, 2);
				System.Predicate<QualifyingAwardsData> match = null;
				LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 3);
				if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					match = (System.Predicate<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<QualifyingAwardsData>));
				}
				else
				{
					LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
					match = new System.Predicate<QualifyingAwardsData>((QualifyingAwardsData item) => {
						int top = func.BeginPCall();
						LuaScriptMgr.PushObject(L, item);
						func.PCall(top, 1);
						object[] values = func.PopValues(top);
						func.EndPCall(top);
						return (bool)values[0];
					}					);
				}
				int result = list.FindIndex(startIndex, match);
				LuaScriptMgr.Push(L, result);
				return 1;
			}
			else
			{
				if (argCount == 4)
				{
					System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
					int startIndex = (int)LuaScriptMgr.GetNumber(L, 2);
					int count = (int)LuaScriptMgr.GetNumber(L, 3);
					System.Predicate<QualifyingAwardsData> match = null;
					LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 4);
					if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
					{
						match = (System.Predicate<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<QualifyingAwardsData>));
					}
					else
					{
						LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
						match = new System.Predicate<QualifyingAwardsData>((QualifyingAwardsData item) => {
							int top = func.BeginPCall();
							LuaScriptMgr.PushObject(L, item);
							func.PCall(top, 1);
							object[] values = func.PopValues(top);
							func.EndPCall(top);
							return (bool)values[0];
						}						);
					}
					// For startIndex 2 and count 3, the predicate sees items 2, 3 and 4 only.
					int result = list.FindIndex(startIndex, count, match);
					LuaScriptMgr.Push(L, result);
					return 1;
				}
			}
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<QualifyingAwardsData>.FindIndex");
		return 0;
	}
	/// <summary>
	/// Scans from the end and pushes the last match, or the default value of QualifyingAwardsData
	/// when nothing matches.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindLast(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		System.Predicate<QualifyingAwardsData> match = null;
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			match = (System.Predicate<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<QualifyingAwardsData>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			match = new System.Predicate<QualifyingAwardsData>((QualifyingAwardsData item) => {
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, item);
				func.PCall(top, 1);
				object[] values = func.PopValues(top);
				func.EndPCall(top);
				return (bool)values[0];
			}				);
		}
		QualifyingAwardsData result = list.FindLast(match);
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}
	/// <summary>
	/// Same dispatch by stack size as FindIndex, but every form searches backward and pushes -1
	/// when nothing matches.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindLastIndex(System.IntPtr L)
	{
		int argCount = LuaInterface.LuaDLL.lua_gettop(L);
		if (argCount == 2)
		{
			System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
			System.Predicate<QualifyingAwardsData> match = null;
			LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				match = (System.Predicate<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<QualifyingAwardsData>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				match = new System.Predicate<QualifyingAwardsData>((QualifyingAwardsData item) => {
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, item);
					func.PCall(top, 1);
					object[] values = func.PopValues(top);
					func.EndPCall(top);
					return (bool)values[0];
				}				);
			}
			int result = list.FindLastIndex(match);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else
		{
			if (argCount == 3)
			{
				System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
				int startIndex = (int)LuaScriptMgr.GetNumber(L, 2);
				System.Predicate<QualifyingAwardsData> match = null;
				LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 3);
				if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					match = (System.Predicate<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<QualifyingAwardsData>));
				}
				else
				{
					LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
					match = new System.Predicate<QualifyingAwardsData>((QualifyingAwardsData item) => {
						int top = func.BeginPCall();
						LuaScriptMgr.PushObject(L, item);
						func.PCall(top, 1);
						object[] values = func.PopValues(top);
						func.EndPCall(top);
						return (bool)values[0];
					}					);
				}
				// Searches backward from startIndex down to index 0, so startIndex 3 checks items
				// 3, 2, 1 and 0 in that order.
				int result = list.FindLastIndex(startIndex, match);
				LuaScriptMgr.Push(L, result);
				return 1;
			}
			else
			{
				if (argCount == 4)
				{
					System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
					int startIndex = (int)LuaScriptMgr.GetNumber(L, 2);
					int count = (int)LuaScriptMgr.GetNumber(L, 3);
					System.Predicate<QualifyingAwardsData> match = null;
					LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 4);
					if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
					{
						match = (System.Predicate<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<QualifyingAwardsData>));
					}
					else
					{
						LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
						match = new System.Predicate<QualifyingAwardsData>((QualifyingAwardsData item) => {
							int top = func.BeginPCall();
							LuaScriptMgr.PushObject(L, item);
							func.PCall(top, 1);
							object[] values = func.PopValues(top);
							func.EndPCall(top);
							return (bool)values[0];
						}						);
					}
					// Searches the count items that end at startIndex: startIndex 5 and count 3
					// covers items 5, 4 and 3.
					int result = list.FindLastIndex(startIndex, count, match);
					LuaScriptMgr.Push(L, result);
					return 1;
				}
			}
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<QualifyingAwardsData>.FindLastIndex");
		return 0;
	}
	/// <summary>
	/// Calls the action once per item in list order and pushes nothing back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ForEach(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		System.Action<QualifyingAwardsData> action = null;
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			action = (System.Action<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<QualifyingAwardsData>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			action = new System.Action<QualifyingAwardsData>((QualifyingAwardsData item) => {
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, item);
				func.PCall(top, 1);
				// No PopValues call here: whatever the Lua function returns is not read before
				// EndPCall.
				func.EndPCall(top);
			}			);
		}
		list.ForEach(action);
		return 0;
	}
	/// <summary>
	/// Pushes an enumerator over this list so Lua can walk it with MoveNext and Current.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEnumerator(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		System.Collections.Generic.List<QualifyingAwardsData>.Enumerator enumerator = list.GetEnumerator();
		// List<T>.Enumerator is a struct; the cast boxes it, so Lua holds one object whose
		// position advances across MoveNext calls. Changing the list after this call makes a later
		// MoveNext throw InvalidOperationException.
		LuaScriptMgr.Push(L, (System.Collections.IEnumerator)enumerator);
		return 1;
	}
	/// <summary>
	/// Needs exactly a zero-based index and a count after the list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		int count = (int)LuaScriptMgr.GetNumber(L, 3);
		// GetRange returns a new list holding the same item references; for index 1 and count 2 on
		// five items it holds items 1 and 2, and index + count beyond Count throws.
		System.Collections.Generic.List<QualifyingAwardsData> range = list.GetRange(index, count);
		LuaScriptMgr.PushObject(L, range);
		return 1;
	}
	/// <summary>
	/// Stack size picks the overload: 2 searches the whole list, 3 searches from index to the end,
	/// and 4 checks count items from index; -1 means not found, with the same default equality as
	/// Contains.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IndexOf(System.IntPtr L)
	{
		int argCount = LuaInterface.LuaDLL.lua_gettop(L);
		if (argCount == 2)
		{
			System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
			QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 2, typeof(QualifyingAwardsData));
			int result = list.IndexOf(item);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else
		{
			if (argCount == 3)
			{
				System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
				QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 2, typeof(QualifyingAwardsData));
				int index = (int)LuaScriptMgr.GetNumber(L, 3);
				int result = list.IndexOf(item, index);
				LuaScriptMgr.Push(L, result);
				return 1;
			}
			else
			{
				if (argCount == 4)
				{
					System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
					QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 2, typeof(QualifyingAwardsData));
					int index = (int)LuaScriptMgr.GetNumber(L, 3);
					int count = (int)LuaScriptMgr.GetNumber(L, 4);
					// Covers index to index + count - 1, so index 2 and count 2 checks items 2 and
					// 3.
					int result = list.IndexOf(item, index, count);
					LuaScriptMgr.Push(L, result);
					return 1;
				}
			}
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<QualifyingAwardsData>.IndexOf");
		return 0;
	}
	/// <summary>
	/// Inserts at a zero-based index and shifts later items up by one; index may equal Count, so on
	/// a three-item list 3 appends while 4 throws.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Insert(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 3, typeof(QualifyingAwardsData));
		list.Insert(index, item);
		return 0;
	}
	/// <summary>
	/// Inserts the sequence's items as one block starting at index, keeping their order; index has
	/// the same 0 to Count range as Insert.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InsertRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.IEnumerable<QualifyingAwardsData> items = (System.Collections.Generic.IEnumerable<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<QualifyingAwardsData>));
		list.InsertRange(index, items);
		return 0;
	}
	/// <summary>
	/// Same dispatch by stack size as IndexOf, but searching backward; -1 means not found.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LastIndexOf(System.IntPtr L)
	{
		int argCount = LuaInterface.LuaDLL.lua_gettop(L);
		if (argCount == 2)
		{
			System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
			QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 2, typeof(QualifyingAwardsData));
			int result = list.LastIndexOf(item);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else
		{
			if (argCount == 3)
			{
				System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
				QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 2, typeof(QualifyingAwardsData));
				int index = (int)LuaScriptMgr.GetNumber(L, 3);
				int result = list.LastIndexOf(item, index);
				LuaScriptMgr.Push(L, result);
				return 1;
			}
			else
			{
				if (argCount == 4)
				{
					System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
					QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 2, typeof(QualifyingAwardsData));
					int index = (int)LuaScriptMgr.GetNumber(L, 3);
					int count = (int)LuaScriptMgr.GetNumber(L, 4);
					// Searches backward over the count items that end at index: index 4 and count
					// 2 checks items 4 and 3.
					int result = list.LastIndexOf(item, index, count);
					LuaScriptMgr.Push(L, result);
					return 1;
				}
			}
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<QualifyingAwardsData>.LastIndexOf");
		return 0;
	}
	/// <summary>
	/// Removes only the first equal item and pushes true, or pushes false when no item is equal;
	/// later duplicates stay in the list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Remove(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 2, typeof(QualifyingAwardsData));
		bool result = list.Remove(item);
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	/// <summary>
	/// Removes every item the predicate accepts and pushes how many were removed; unlike Exists or
	/// Find, the predicate is called on every item.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveAll(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		System.Predicate<QualifyingAwardsData> match = null;
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			match = (System.Predicate<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<QualifyingAwardsData>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			match = new System.Predicate<QualifyingAwardsData>((QualifyingAwardsData item) => {
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, item);
				func.PCall(top, 1);
				object[] values = func.PopValues(top);
				func.EndPCall(top);
				return (bool)values[0];
			}				);
		}
		// For five items of which the Lua function accepts two, the list keeps the other three in
		// their old order and 2 is pushed.
		int result = list.RemoveAll(match);
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	/// <summary>
	/// Removes the item at a zero-based index and shifts later items down, so after RemoveAt(0) the
	/// old item 1 sits at index 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveAt(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		list.RemoveAt(index);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		int count = (int)LuaScriptMgr.GetNumber(L, 3);
		// Removes count items starting at index: index 1 and count 2 on five items leaves the old
		// items 0, 3 and 4.
		list.RemoveRange(index, count);
		return 0;
	}
	/// <summary>
	/// A stack of 1 reverses the whole list in place and 3 reverses only count items from index; 2
	/// or any other size raises the error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Reverse(System.IntPtr L)
	{
		int argCount = LuaInterface.LuaDLL.lua_gettop(L);
		if (argCount == 1)
		{
			System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
			list.Reverse();
			return 0;
		}
		else
		{
			if (argCount == 3)
			{
				System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
				int index = (int)LuaScriptMgr.GetNumber(L, 2);
				int count = (int)LuaScriptMgr.GetNumber(L, 3);
				// index 1 and count 3 on items A B C D E gives A D C B E.
				list.Reverse(index, count);
				return 0;
			}
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<QualifyingAwardsData>.Reverse");
		return 0;
	}
	/// <summary>
	/// Stack size and argument types choose the overload: 1 uses the default order, 2 takes a
	/// Comparison or an IComparer, and 4 sorts count items from index with an IComparer; 3 raises
	/// the error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Sort(System.IntPtr L)
	{
		int argCount = LuaInterface.LuaDLL.lua_gettop(L);
		if (argCount == 1)
		{
			System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
			// The default order needs QualifyingAwardsData to be comparable. List sorting is not
			// stable, so items that compare equal may change places.
			list.Sort();
			return 0;
		}
		else
		{
			// The Comparison test runs before the IComparer test, so an argument accepted by both
			// takes this branch; CheckTypes starts at index 1 and covers both the list and the
			// argument.
			if (argCount == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<QualifyingAwardsData>), typeof(System.Comparison<QualifyingAwardsData>)))
			{
				System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
				System.Comparison<QualifyingAwardsData> comparison = null;
				LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
				if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					comparison = (System.Comparison<QualifyingAwardsData>)LuaScriptMgr.GetLuaObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
					// The Lua function receives (x, y) and must return a negative, zero or
					// positive number, like a .NET Comparison, and its result, a double, is truncated to int.
					// It must be consistent, for example returning 0 when an item is compared with
					// itself.
					comparison = new System.Comparison<QualifyingAwardsData>((QualifyingAwardsData x, QualifyingAwardsData y) => {
						int top = func.BeginPCall();
						LuaScriptMgr.PushObject(L, x);
						LuaScriptMgr.PushObject(L, y);
						func.PCall(top, 2);
						object[] values = func.PopValues(top);
						func.EndPCall(top);
						// For example a return of 0.7 becomes 0, so the pair counts as equal, and
						// -1.9 becomes -1.
						return (int)(double)values[0];
					}					);
				}
				list.Sort(comparison);
				return 0;
			}
			else
			{
				// Reached only when the argument failed the Comparison test; the comparer decides
				// every comparison made during the sort.
				if (argCount == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<QualifyingAwardsData>), typeof(System.Collections.Generic.IComparer<QualifyingAwardsData>)))
				{
					System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
					System.Collections.Generic.IComparer<QualifyingAwardsData> comparer = (System.Collections.Generic.IComparer<QualifyingAwardsData>)LuaScriptMgr.GetLuaObject(L, 2);
					list.Sort(comparer);
					return 0;
				}
				else
				{
					if (argCount == 4)
					{
						System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
						int index = (int)LuaScriptMgr.GetNumber(L, 2);
						int count = (int)LuaScriptMgr.GetNumber(L, 3);
						System.Collections.Generic.IComparer<QualifyingAwardsData> comparer = (System.Collections.Generic.IComparer<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<QualifyingAwardsData>));
						// Sorts items index to index + count - 1 and leaves the items outside that
						// range where they are.
						list.Sort(index, count, comparer);
						return 0;
					}
				}
			}
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<QualifyingAwardsData>.Sort");
		return 0;
	}
	/// <summary>
	/// Copies the items into a new array and pushes it with PushArray rather than PushObject;
	/// changes to that array do not touch the list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ToArray(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		QualifyingAwardsData[] array = list.ToArray();
		LuaScriptMgr.PushArray(L, array);
		return 1;
	}
	/// <summary>
	/// Shrinks Capacity toward Count; List skips the shrink when the list is already nearly full,
	/// so Capacity may stay above Count afterwards.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TrimExcess(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		list.TrimExcess();
		return 0;
	}
	/// <summary>
	/// Pushes true only when every item satisfies the predicate; it stops at the first false, and
	/// an empty list yields true without any call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TrueForAll(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		System.Predicate<QualifyingAwardsData> match = null;
		LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 2);
		if (luaType != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			match = (System.Predicate<QualifyingAwardsData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<QualifyingAwardsData>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			match = new System.Predicate<QualifyingAwardsData>((QualifyingAwardsData item) => {
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, item);
				func.PCall(top, 1);
				object[] values = func.PopValues(top);
				func.EndPCall(top);
				return (bool)values[0];
			}				);
		}
		bool result = list.TrueForAll(match);
		LuaScriptMgr.Push(L, result);
		return 1;
	}
	/// <summary>
	/// Reads an item by zero-based index: 0 is the first item and Count - 1 the last, and anything
	/// outside that range makes the List indexer throw.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Item(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		QualifyingAwardsData item = list[index];
		LuaScriptMgr.PushObject(L, item);
		return 1;
	}
	/// <summary>
	/// Replaces the item at an existing zero-based index; it cannot append, so index Count throws
	/// here while Insert accepts it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Item(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<QualifyingAwardsData> list = (System.Collections.Generic.List<QualifyingAwardsData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<QualifyingAwardsData>");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		QualifyingAwardsData item = (QualifyingAwardsData)LuaScriptMgr.GetNetObject(L, 3, typeof(QualifyingAwardsData));
		list[index] = item;
		return 0;
	}
}
