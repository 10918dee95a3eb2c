/*
 * Exposes a generic List of ConditionInfo to Lua scripts. Register publishes a library named
 * ConditionInfoList whose entries are static callbacks. Each callback reads its arguments from the
 * Lua stack, calls the matching List member, pushes any result and returns how many values it
 * pushed. Overloads are chosen by argument count from lua_gettop, and in places also by
 * CheckTypes. Where a .NET delegate is expected, a Lua function is wrapped in a C# lambda that
 * calls back into the same Lua state. The only shared state is the cached Type, and Register must
 * run on a state before scripts can use the library name.
 */
using System;
using LuaInterface;

public class ConditionInfoListWrap
{
	public ConditionInfoListWrap()
	{
	}

	/// <summary>
	/// Cached closed generic Type that GetClassType hands back to scripts. It is never reassigned,
	/// so every call pushes the same Type object.
	/// </summary>
	private static Type classType = typeof(System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>);

	/// <summary>
	/// Builds the method and property tables and registers them on the given Lua state. Scripts see
	/// only the names listed here, so a callback left out of these arrays cannot be reached from
	/// Lua even though it exists in the class.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Maps each script-visible name to its callback. The indexer appears as the plain methods
		// get_Item and set_Item. "New" is routed to the constructor dispatcher, so scripts create
		// lists through ConditionInfoList.New(...) and not by calling the class.
		LuaMethod[] methods = new LuaMethod[]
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
			new LuaMethod("New", _CreateConditionInfoList),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Properties are given as a getter and setter pair. Count has a null setter, which makes
		// it read-only from Lua, while Capacity can be both read and written.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Capacity", get_Capacity, set_Capacity),
			new LuaField("Count", get_Count, null),
		};

		// Registers the tables under the library name with System.Object as the base type. Members
		// not listed here are looked up through that base.
		LuaScriptMgr.RegisterLib(L, "ConditionInfoList", typeof(System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Constructor dispatcher that picks one of three List constructors by argument count and type.
	/// It pushes the new list and returns 1, or raises a Lua error when no overload fits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateConditionInfoList(IntPtr L)
	{
		// For a function called from Lua, the stack top equals the number of arguments passed.
		// That count is the first key of the overload choice.
		int count = LuaDLL.lua_gettop(L);

		// With no arguments the list is created empty with the default capacity.
		if (count == 0)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = new System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int32)))
		{
			// The Int32 check is tried before the IEnumerable check, so a single number always
			// picks the capacity constructor. The Lua number is truncated toward zero, so 4.7
			// gives a capacity of 4, and a negative value makes the List constructor throw
			// ArgumentOutOfRangeException.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = new System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.TaskData.ConditionInfo>)))
		{
			// A single enumerable argument seeds the new list with every element of the source, in
			// enumeration order.
			System.Collections.Generic.IEnumerable<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.TaskData.ConditionInfo>));
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = new System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// Reached for any other argument count or type. It raises a Lua error that names the
		// method; the return 0 after it only satisfies the C# compiler.
		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.TaskData.ConditionInfo>.New");
		return 0;
	}

	/// <summary>
	/// Gives scripts the runtime Type of the wrapped list without needing an instance, and pushes
	/// exactly one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Property getter: slot 1 holds the receiver. GetLuaObject followed by a cast yields null for
	/// a nil receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Capacity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)o;

		// The null branch reports two different script mistakes. A Lua table in slot 1 means the
		// member was looked up on a plain table that has no Capacity. Any other type, such as nil,
		// is reported as indexing a nil value.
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

		// Capacity is the size of the internal buffer, not the element count. It is always greater
		// than or equal to Count.
		LuaScriptMgr.Push(L, obj.Capacity);
		return 1;
	}

	/// <summary>
	/// Same receiver checks as get_Capacity, but it reads Count, the number of stored elements,
	/// which is 0 for an empty list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)o;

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
	/// Property setter: the receiver is in slot 1 and the new value is read from slot 3. Slot 2 is
	/// not read by this method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Capacity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)o;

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

		// The number is truncated to int. Setting a value below Count makes List throw
		// ArgumentOutOfRangeException; for example, a list of 5 elements rejects a Capacity of 3.
		obj.Capacity = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Instance methods from here on use GetNetObjectSelf for slot 1 and CheckArgsCount or
	/// lua_gettop to check the arguments. Add appends at index Count and pushes nothing, so it
	/// returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		telnorix.proto.msg.TaskData.ConditionInfo arg0 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
		obj.Add(arg0);
		return 0;
	}

	/// <summary>
	/// Appends every element of the enumerable argument, in its enumeration order, to the end of
	/// the list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		System.Collections.Generic.IEnumerable<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.TaskData.ConditionInfo>));
		obj.AddRange(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes a ReadOnlyCollection wrapper around this list. It is a live view, so later Add or
	/// Remove calls on the list show through it, but it offers no mutating methods of its own.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsReadOnly(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		System.Collections.ObjectModel.ReadOnlyCollection<telnorix.proto.msg.TaskData.ConditionInfo> o = obj.AsReadOnly();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Dispatches on 2, 3 or 5 arguments, counting the receiver. The list must already be sorted by
	/// the same ordering, or the result has no meaning. A miss returns the bitwise complement of
	/// the insertion point: searching a list whose elements 0 and 1 are smaller than the key and
	/// element 2 is larger yields ~2, which is -3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BinarySearch(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			telnorix.proto.msg.TaskData.ConditionInfo arg0 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
			int o = obj.BinarySearch(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			telnorix.proto.msg.TaskData.ConditionInfo arg0 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
			System.Collections.Generic.IComparer<telnorix.proto.msg.TaskData.ConditionInfo> arg1 = (System.Collections.Generic.IComparer<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.TaskData.ConditionInfo>));
			int o = obj.BinarySearch(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			// Five-argument form: a start index, an element count, the key and a comparer. Only
			// elements index through index+count-1 are searched, and that range must lie inside
			// the list.
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			telnorix.proto.msg.TaskData.ConditionInfo arg2 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 4, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
			System.Collections.Generic.IComparer<telnorix.proto.msg.TaskData.ConditionInfo> arg3 = (System.Collections.Generic.IComparer<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.TaskData.ConditionInfo>));
			int o = obj.BinarySearch(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.TaskData.ConditionInfo>.BinarySearch");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		obj.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		telnorix.proto.msg.TaskData.ConditionInfo arg0 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
		bool o = obj.Contains(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Dispatches on 2, 3 or 5 arguments. Slot 2 (or slot 3 in the longest form) is turned into a
	/// ConditionInfo array through GetArrayObject. The target array must be long enough from the
	/// given offset, or List.CopyTo throws.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyTo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			telnorix.proto.msg.TaskData.ConditionInfo[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.TaskData.ConditionInfo>(L, 2);
			obj.CopyTo(arg0);
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			telnorix.proto.msg.TaskData.ConditionInfo[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.TaskData.ConditionInfo>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.CopyTo(arg0, arg1);
			return 0;
		}
		else if (count == 5)
		{
			// Five-argument form copies count elements starting at the list's index into the array
			// at arrayIndex. For example, CopyTo(1, arr, 0, 2) writes list[1] and list[2] into
			// arr[0] and arr[1].
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			telnorix.proto.msg.TaskData.ConditionInfo[] arg1 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.TaskData.ConditionInfo>(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			obj.CopyTo(arg0, arg1, arg2, arg3);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.TaskData.ConditionInfo>.CopyTo");
		return 0;
	}

	/// <summary>
	/// Returns whether any element satisfies the predicate. On an empty list it returns false
	/// without ever calling the predicate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exists(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		// A non-function argument must already be a .NET Predicate object. Only a real Lua
		// function is wrapped in the lambda below.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The wrapper runs synchronously inside the List call, so the captured state pointer L
			// is still the one executing this callback. BeginPCall records the stack top, one
			// element is pushed as the single argument, and the first return value is unboxed to
			// bool. The script must therefore return a Lua boolean, not nil or a number.
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs[0];
			};
		}

		bool o = obj.Exists(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Returns the first element, in index order, for which the predicate is true. When nothing
	/// matches, List.Find yields default(ConditionInfo), and that is what gets pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>));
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
				return (bool)objs[0];
			};
		}

		telnorix.proto.msg.TaskData.ConditionInfo o = obj.Find(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Collects every matching element into a new List, keeping their original order, and pushes
	/// that list. The new list is separate from this one: adding to it or removing from it leaves
	/// the original unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>));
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
				return (bool)objs[0];
			};
		}

		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> o = obj.FindAll(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Dispatches on 2, 3 or 4 arguments, counting the receiver. Each form returns the zero-based
	/// index of the first match, or -1 when there is none. The predicate slot moves with the
	/// argument count, which is why the lua_type check looks at slot 2, 3 or 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindIndex(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (param0) =>
				{
					int __cb_top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(__cb_top, 1);
					object[] __cb_objs = func.PopValues(__cb_top);
					func.EndPCall(__cb_top);
					return (bool)__cb_objs[0];
				};
			}

			int o = obj.FindIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			// Three-argument form: the search starts at this zero-based index and runs to the end.
			// A start equal to Count is allowed and simply finds nothing.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo> arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>
				{
					int __cb_top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(__cb_top, 1);
					object[] __cb_objs = func.PopValues(__cb_top);
					func.EndPCall(__cb_top);
					return (bool)__cb_objs[0];
				};
			}

			int o = obj.FindIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			// Four-argument form: start index, then how many elements to examine. FindIndex(2, 3,
			// p) tests elements 2, 3 and 4 only.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo> arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>
				{
					int __cb_top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(__cb_top, 1);
					object[] __cb_objs = func.PopValues(__cb_top);
					func.EndPCall(__cb_top);
					return (bool)__cb_objs[0];
				};
			}

			int o = obj.FindIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.TaskData.ConditionInfo>.FindIndex");
		return 0;
	}

	/// <summary>
	/// Scans from the last element backwards and pushes the first match it meets, or
	/// default(ConditionInfo) when there is none.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLast(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>));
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
				return (bool)objs[0];
			};
		}

		telnorix.proto.msg.TaskData.ConditionInfo o = obj.FindLast(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same dispatch as FindIndex, but each form searches backwards and returns the highest
	/// matching index, or -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLastIndex(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (param0) =>
				{
					int __cb_top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(__cb_top, 1);
					object[] __cb_objs = func.PopValues(__cb_top);
					func.EndPCall(__cb_top);
					return (bool)__cb_objs[0];
				};
			}

			int o = obj.FindLastIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo> arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>
				{
					int __cb_top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(__cb_top, 1);
					object[] __cb_objs = func.PopValues(__cb_top);
					func.EndPCall(__cb_top);
					return (bool)__cb_objs[0];
				};
			}

			int o = obj.FindLastIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			// Here the start index is where the backward search begins, and count reaches toward
			// the front. FindLastIndex(5, 3, p) tests elements 5, 4 and 3, so start must be at
			// least count-1.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo> arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>
				{
					int __cb_top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(__cb_top, 1);
					object[] __cb_objs = func.PopValues(__cb_top);
					func.EndPCall(__cb_top);
					return (bool)__cb_objs[0];
				};
			}

			int o = obj.FindLastIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.TaskData.ConditionInfo>.FindLastIndex");
		return 0;
	}

	/// <summary>
	/// Calls the action once per element in index order and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForEach(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		System.Action<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Action<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<telnorix.proto.msg.TaskData.ConditionInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				// Unlike the predicate wrappers, this one never calls PopValues, so anything the
				// script returns is discarded. EndPCall still restores the saved stack top.
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
				return;
			};
		}

		obj.ForEach(arg0);
		return 0;
	}

	/// <summary>
	/// Hands scripts an enumerator positioned before the first element. Scripts must call MoveNext
	/// before reading Current.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumerator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>.Enumerator o = obj.GetEnumerator();
		// List.Enumerator is a struct, so casting it to IEnumerator boxes it once. Lua then holds
		// that single boxed instance, and its position advances across successive MoveNext calls;
		// without the box, each call would work on a fresh copy.
		LuaScriptMgr.Push(L, (System.Collections.IEnumerator)o);
		return 1;
	}

	/// <summary>
	/// Pushes a new list holding count elements starting at the zero-based index. GetRange(1, 2) on
	/// [a, b, c, d] gives [b, c]. The range must fit inside the list, or List throws.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> o = obj.GetRange(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Dispatches on 2, 3 or 4 arguments. Matching uses the default equality comparer, so the
	/// result depends on how ConditionInfo defines Equals. It returns -1 when the item is absent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IndexOf(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			telnorix.proto.msg.TaskData.ConditionInfo arg0 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
			int o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			telnorix.proto.msg.TaskData.ConditionInfo arg0 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.IndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			// Four-argument form searches forward through count elements starting at the given
			// index. IndexOf(x, 2, 2) examines only positions 2 and 3.
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			telnorix.proto.msg.TaskData.ConditionInfo arg0 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.IndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.TaskData.ConditionInfo>.IndexOf");
		return 0;
	}

	/// <summary>
	/// Inserts before the given zero-based position and shifts later elements up by one. The index
	/// may run from 0 to Count inclusive, and Count appends.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Insert(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.TaskData.ConditionInfo arg1 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
		obj.Insert(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Inserts all elements of the enumerable at the index, in their enumeration order. Existing
	/// elements from that index onward move up by the number inserted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InsertRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.IEnumerable<telnorix.proto.msg.TaskData.ConditionInfo> arg1 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.TaskData.ConditionInfo>));
		obj.InsertRange(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Dispatches on 2, 3 or 4 arguments and searches backwards with the default equality comparer.
	/// It returns the last matching index or -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LastIndexOf(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			telnorix.proto.msg.TaskData.ConditionInfo arg0 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
			int o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			telnorix.proto.msg.TaskData.ConditionInfo arg0 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.LastIndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			// Four-argument form searches backwards from the given index over count elements.
			// LastIndexOf(x, 5, 3) checks positions 5, 4 and 3.
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			telnorix.proto.msg.TaskData.ConditionInfo arg0 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.LastIndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.TaskData.ConditionInfo>.LastIndexOf");
		return 0;
	}

	/// <summary>
	/// Removes only the first element equal to the argument and pushes whether one was found. Later
	/// duplicates stay in the list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		telnorix.proto.msg.TaskData.ConditionInfo arg0 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
		bool o = obj.Remove(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Removes every element the predicate accepts and pushes how many were removed, which is 0 for
	/// an empty list or when nothing matches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>));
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
				return (bool)objs[0];
			};
		}

		int o = obj.RemoveAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Removes the element at the zero-based index and shifts later elements down. Because indices
	/// are zero-based, RemoveAt(1) removes the second element, not the first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveAt(arg0);
		return 0;
	}

	/// <summary>
	/// Removes count elements starting at the index. RemoveRange(1, 2) on [a, b, c, d] leaves [a,
	/// d].
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.RemoveRange(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// One argument reverses the whole list; three arguments reverse only a slice. Any other count
	/// raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reverse(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			obj.Reverse();
			return 0;
		}
		else if (count == 3)
		{
			// Reverses count elements starting at the index. Reverse(1, 2) on [a, b, c, d] gives
			// [a, c, b, d].
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.Reverse(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.TaskData.ConditionInfo>.Reverse");
		return 0;
	}

	/// <summary>
	/// Dispatches on 1, 2 or 4 arguments. With two arguments, CheckTypes starting at slot 1 decides
	/// between a Comparison and an IComparer, and the Comparison test is tried first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Sort(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// The parameterless sort uses the default comparer. List.Sort throws
			// InvalidOperationException if ConditionInfo provides no IComparable implementation.
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			obj.Sort();
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>), typeof(System.Comparison<telnorix.proto.msg.TaskData.ConditionInfo>)))
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			System.Comparison<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				// Unlike the predicate methods, a non-function comparison here is fetched with
				// GetLuaObject and cast directly, without a target type passed to the lookup.
				arg0 = (System.Comparison<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				// The script comparer gets both elements, and its first return value (a Lua number, a double) is cast to
				// int: negative puts param0 first, zero means equal, positive puts it after. A nil
				// or a value that is not a number makes the cast throw in the middle of the sort.
				arg0 = (param0, param1) =>
				{
					int __cb_top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(__cb_top, 2);
					object[] __cb_objs = func.PopValues(__cb_top);
					func.EndPCall(__cb_top);
					return (int)(double)__cb_objs[0];
				};
			}

			obj.Sort(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>), typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.TaskData.ConditionInfo>)))
		{
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			// The IComparer branch is reached only when the Comparison check fails and the
			// comparer check passes. Any other two-argument call falls through to the error.
			System.Collections.Generic.IComparer<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = (System.Collections.Generic.IComparer<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetLuaObject(L, 2);
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 4)
		{
			// Sorts only count elements starting at the index, using the comparer from slot 4.
			// Sort(0, 3, cmp) orders the first three elements and leaves the rest in place.
			System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Collections.Generic.IComparer<telnorix.proto.msg.TaskData.ConditionInfo> arg2 = (System.Collections.Generic.IComparer<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.TaskData.ConditionInfo>));
			obj.Sort(arg0, arg1, arg2);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.TaskData.ConditionInfo>.Sort");
		return 0;
	}

	/// <summary>
	/// Copies the elements into a new array in index order and pushes it with PushArray rather than
	/// PushObject. An empty list gives a zero-length array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToArray(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		telnorix.proto.msg.TaskData.ConditionInfo[] o = obj.ToArray();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Shrinks Capacity toward Count. List skips the reallocation when the list is already almost
	/// full, so Capacity may stay larger than Count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrimExcess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		obj.TrimExcess();
		return 0;
	}

	/// <summary>
	/// Returns true when the predicate holds for every element, stopping at the first false. An
	/// empty list yields true without calling the predicate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrueForAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.TaskData.ConditionInfo>));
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
				return (bool)objs[0];
			};
		}

		bool o = obj.TrueForAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Indexer read exposed as a method. The index is zero-based and truncated from a Lua number,
	/// so get_Item(list, 1) returns the second element, and an index at or past Count makes List
	/// throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.TaskData.ConditionInfo o = obj[arg0];
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Indexer write: replaces the element at the zero-based index from slot 2 with the value in
	/// slot 3. It cannot append, because the index must already be below Count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo> obj = (System.Collections.Generic.List<telnorix.proto.msg.TaskData.ConditionInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.TaskData.ConditionInfo>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.TaskData.ConditionInfo arg1 = (telnorix.proto.msg.TaskData.ConditionInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.TaskData.ConditionInfo));
		obj[arg0] = arg1;
		return 0;
	}
}
