/*
 * Exposes a .NET List of EquipInfo to Lua scripts. Register builds a table of named callbacks and
 * two property accessors and hands them to LuaScriptMgr.RegisterLib under the name EquipInfoList,
 * after which Lua calls land in the static functions here. Each callback reads its arguments from
 * the Lua stack, with the list itself in slot 1, calls the matching List method, pushes any result
 * and returns how many values it pushed. Overloaded methods choose a branch by the argument count
 * from lua_gettop. Methods taking a predicate, action or comparison accept either a .NET delegate
 * or a plain Lua function; the function is wrapped in a delegate that calls back into Lua once per
 * element.
 */
using System;
using LuaInterface;

/// <summary>
/// A static-only bridge: apart from the cached classType it keeps no state, so every callback works
/// on whichever list arrives in stack slot 1.
/// </summary>
public class EquipInfoListWrap
{
	/// <summary>
	/// Lua code can reach these callbacks only by the names given here, so a method added below
	/// also needs an entry in regs or fields.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each Lua-side name maps to the static callback of the same name, except New, which
		// points at _CreateEquipInfoList.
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
			new LuaMethod("New", _CreateEquipInfoList),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Capacity gets both a getter and a setter, while Count passes null as its setter, so Lua
		// can read Count but has nothing to assign it through.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Capacity", get_Capacity, set_Capacity),
			new LuaField("Count", get_Count, null),
		};

		// Registers the tables as EquipInfoList for the closed List<EquipInfo> type, passing
		// System.Object as the base type.
		LuaScriptMgr.RegisterLib(L, "EquipInfoList", typeof(System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks each callback as callable from native Lua code under ahead-of-time
	/// compilation, which is why every callback is static and takes only the raw state pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEquipInfoList(IntPtr L)
	{
		// lua_gettop gives the number of arguments the Lua caller passed; it selects among an
		// empty list, a list with a set capacity and a copy of an existing sequence.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = new System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int32)))
		{
			// The Int32 check comes before the IEnumerable check, so a numeric argument always
			// selects the capacity constructor. The cast to int drops any fraction, so 10.9 gives
			// an initial capacity of 10, and a negative value makes List throw
			// ArgumentOutOfRangeException.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = new System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<global::telnorix.proto.msg.EquipInfo>)))
		{
			// The new list copies the source's elements as they are now; later changes to the
			// source do not show up in it.
			System.Collections.Generic.IEnumerable<global::telnorix.proto.msg.EquipInfo> arg0 = (System.Collections.Generic.IEnumerable<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<global::telnorix.proto.msg.EquipInfo>));
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = new System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any other arity or argument type, such as two arguments or a single string, ends
			// here with a Lua error.
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.EquipInfo>.New");
		}

		// C# needs a value on every path; luaL_error has already raised the Lua error, so no
		// result is expected here.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached System.Type so Lua can obtain the List<EquipInfo> type object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Cached once so GetClassType does not evaluate typeof on each call; it names the same closed
	/// generic type that Register passes to RegisterLib.
	/// </summary>
	static Type classType = typeof(System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Capacity(IntPtr L)
	{
		// Unlike the method callbacks, the property accessors fetch slot 1 with GetLuaObject and
		// handle a missing list themselves.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> o = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)obj;

		if (o == null)
		{
			// A null result for a Lua table is reported as an unknown member; any other type, such
			// as nil, is reported as indexing a nil value.
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Capacity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
			}
		}

		// Capacity is the number of allocated slots and is at least Count: a list built with
		// New(10) and given three items reports 10 here and 3 from Count.
		LuaScriptMgr.Push(L, o.Capacity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		// Uses the same null handling as get_Capacity, with the messages naming Count.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> o = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)obj;

		if (o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Count");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
			}
		}

		// Count is the number of stored items and is not affected by Capacity or TrimExcess.
		LuaScriptMgr.Push(L, o.Count);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Capacity(IntPtr L)
	{
		// Shares the null check of the getters; it returns 0 because a setter pushes nothing back
		// to Lua.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> o = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)obj;

		if (o == null)
		{
			LuaTypes type = LuaDLL.lua_type(L, 1);

			if (type == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Capacity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
			}
		}

		// The new value is read from stack slot 3, not slot 2. List rejects a value below Count
		// with ArgumentOutOfRangeException, so with 5 items setting 4 fails, while setting 5
		// shrinks the storage to fit exactly.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 3);
		o.Capacity = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		// CheckArgsCount requires exactly two arguments, the list and one item. Duplicates are
		// kept, and Add appends at index Count, growing the capacity when it is full.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		global::telnorix.proto.msg.EquipInfo arg0 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(global::telnorix.proto.msg.EquipInfo));
		obj.Add(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRange(IntPtr L)
	{
		// The elements are appended after the existing items in the order the sequence yields
		// them.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Collections.Generic.IEnumerable<global::telnorix.proto.msg.EquipInfo> arg0 = (System.Collections.Generic.IEnumerable<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<global::telnorix.proto.msg.EquipInfo>));
		obj.AddRange(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsReadOnly(IntPtr L)
	{
		// The returned wrapper is a view, not a copy: Lua code holding it sees later Add or Remove
		// calls on the list but cannot change the list through it.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Collections.ObjectModel.ReadOnlyCollection<global::telnorix.proto.msg.EquipInfo> o = obj.AsReadOnly();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BinarySearch(IntPtr L)
	{
		// Overloads are chosen by count alone: 2 is (item), 3 is (item, comparer) and 5 is (index,
		// count, item, comparer); a count of 4 falls through to the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			global::telnorix.proto.msg.EquipInfo arg0 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(global::telnorix.proto.msg.EquipInfo));
			// The list must already be sorted in the same order as the comparison used. A miss
			// returns the bitwise complement of the insertion point, so an item that belongs
			// between indexes 1 and 2 yields ~2, which is -3.
			int o = obj.BinarySearch(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			global::telnorix.proto.msg.EquipInfo arg0 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(global::telnorix.proto.msg.EquipInfo));
			System.Collections.Generic.IComparer<global::telnorix.proto.msg.EquipInfo> arg1 = (System.Collections.Generic.IComparer<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<global::telnorix.proto.msg.EquipInfo>));
			int o = obj.BinarySearch(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			// In the ranged form the search covers count items starting at index, and the comparer
			// comes from slot 5.
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			global::telnorix.proto.msg.EquipInfo arg2 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 4, typeof(global::telnorix.proto.msg.EquipInfo));
			System.Collections.Generic.IComparer<global::telnorix.proto.msg.EquipInfo> arg3 = (System.Collections.Generic.IComparer<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<global::telnorix.proto.msg.EquipInfo>));
			int o = obj.BinarySearch(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.EquipInfo>.BinarySearch");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		// Removes every item but leaves Capacity unchanged; a later TrimExcess releases the
		// storage.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		obj.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		// Equality uses the default equality comparer for EquipInfo, so whether two separately
		// built objects match depends on how that type defines Equals.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		global::telnorix.proto.msg.EquipInfo arg0 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(global::telnorix.proto.msg.EquipInfo));
		bool o = obj.Contains(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyTo(IntPtr L)
	{
		// Arity picks the overload: 2 copies everything to the array's start, 3 adds a start
		// position in the array, and 5 is (source index, array, array index, count).
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			// GetArrayObject turns slot 2 into an EquipInfo array; List throws if the array cannot
			// hold Count items from the given position.
			telnorix.proto.msg.EquipInfo[] arg0 = LuaScriptMgr.GetArrayObject<global::telnorix.proto.msg.EquipInfo>(L, 2);
			obj.CopyTo(arg0);
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			telnorix.proto.msg.EquipInfo[] arg0 = LuaScriptMgr.GetArrayObject<global::telnorix.proto.msg.EquipInfo>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.CopyTo(arg0, arg1);
			return 0;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			telnorix.proto.msg.EquipInfo[] arg1 = LuaScriptMgr.GetArrayObject<global::telnorix.proto.msg.EquipInfo>(L, 3);
			System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			// For example, (1, arr, 0, 2) copies the items at list indexes 1 and 2 into arr[0] and
			// arr[1].
			System.Int32 arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			obj.CopyTo(arg0, arg1, arg2, arg3);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.EquipInfo>.CopyTo");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exists(IntPtr L)
	{
		// The predicate argument is either a ready .NET Predicate delegate, fetched as is, or a
		// Lua function, which is wrapped so that List can call it like any delegate.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Predicate<global::telnorix.proto.msg.EquipInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<global::telnorix.proto.msg.EquipInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg0 = (param0) =>
			{
				// For each element tested, BeginPCall records the stack top, the element is pushed
				// as the only argument, PCall runs the function, PopValues collects its results
				// and EndPCall restores the stack. Only the first result is used, and it must be a
				// Lua boolean, because unboxing nil or a number to bool throws.
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				System.Object[] objs2 = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs2[0];
			};

		}

		// Exists stops at the first true result, so the Lua function may run fewer times than
		// Count.
		bool o = obj.Exists(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		// The predicate is handled the same way as in Exists, with an identical wrapper around a
		// Lua function.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Predicate<global::telnorix.proto.msg.EquipInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<global::telnorix.proto.msg.EquipInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				System.Object[] objs2 = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs2[0];
			};

		}

		// Returns the first matching element, or the default value of EquipInfo when nothing
		// matches.
		global::telnorix.proto.msg.EquipInfo o = obj.Find(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindAll(IntPtr L)
	{
		// Takes the same delegate-or-Lua-function predicate as Exists, but tests every element.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Predicate<global::telnorix.proto.msg.EquipInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<global::telnorix.proto.msg.EquipInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				System.Object[] objs2 = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs2[0];
			};

		}

		// The result is a new list holding only the matches in their original order. It is empty,
		// not null, when nothing matches, and is pushed back as another List<EquipInfo>.
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> o = obj.FindAll(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindIndex(IntPtr L)
	{
		// Counts 2, 3 and 4 map to (match), (startIndex, match) and (startIndex, count, match).
		// The predicate is always the last argument and is wrapped the same way in each branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			System.Predicate<global::telnorix.proto.msg.EquipInfo> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Predicate<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<global::telnorix.proto.msg.EquipInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

				arg0 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					System.Object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs2[0];
				};

			}

			// -1 means no element matched.
			int o = obj.FindIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<global::telnorix.proto.msg.EquipInfo> arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Predicate<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<global::telnorix.proto.msg.EquipInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);

				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					System.Object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs2[0];
				};

			}

			// Searches from startIndex to the end, so with 5 items and startIndex 2 only indexes
			// 2, 3 and 4 are tested.
			int o = obj.FindIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<global::telnorix.proto.msg.EquipInfo> arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Predicate<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<global::telnorix.proto.msg.EquipInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);

				arg2 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					System.Object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs2[0];
				};

			}

			// Searches count items from startIndex, so (1, 2, f) tests indexes 1 and 2 only.
			int o = obj.FindIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.EquipInfo>.FindIndex");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLast(IntPtr L)
	{
		// Scans from the end, so when several elements match, the one with the highest index is
		// returned.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Predicate<global::telnorix.proto.msg.EquipInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<global::telnorix.proto.msg.EquipInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				System.Object[] objs2 = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs2[0];
			};

		}

		// Returns the default value of EquipInfo when no element matches.
		global::telnorix.proto.msg.EquipInfo o = obj.FindLast(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLastIndex(IntPtr L)
	{
		// Accepts the same arities as FindIndex, but each search runs backward toward index 0.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			System.Predicate<global::telnorix.proto.msg.EquipInfo> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Predicate<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<global::telnorix.proto.msg.EquipInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

				arg0 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					System.Object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs2[0];
				};

			}

			int o = obj.FindLastIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<global::telnorix.proto.msg.EquipInfo> arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Predicate<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<global::telnorix.proto.msg.EquipInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);

				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					System.Object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs2[0];
				};

			}

			// The backward search starts at startIndex, so startIndex 3 tests indexes 3, 2, 1 and
			// 0 in that order.
			int o = obj.FindLastIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<global::telnorix.proto.msg.EquipInfo> arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Predicate<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<global::telnorix.proto.msg.EquipInfo>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);

				arg2 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					System.Object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs2[0];
				};

			}

			// (startIndex, count, match) tests count items ending at startIndex, so (4, 2, f)
			// tests indexes 4 and 3.
			int o = obj.FindLastIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.EquipInfo>.FindLastIndex");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForEach(IntPtr L)
	{
		// Accepts either an Action delegate or a Lua function, which is wrapped as in the
		// predicate methods.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Action<global::telnorix.proto.msg.EquipInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Action<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<global::telnorix.proto.msg.EquipInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			// The wrapper pushes the element, calls the function and discards any results, since
			// Action returns nothing.
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
				return;
			};

		}

		// Runs the action once per element in index order.
		obj.ForEach(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumerator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>.Enumerator o = obj.GetEnumerator();
		// List's Enumerator is a struct; casting it to IEnumerator boxes it, and Lua receives that
		// boxed copy, so MoveNext calls through it advance that single copy. Changing the list
		// after this call invalidates the enumerator, and its next MoveNext throws.
		LuaScriptMgr.Push(L, (System.Collections.IEnumerator)o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRange(IntPtr L)
	{
		// Returns a new list with a shallow copy of count items starting at index: (1, 2) on five
		// items yields the items at indexes 1 and 2, and both lists share the same EquipInfo
		// objects. An index plus count beyond Count throws ArgumentException.
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> o = obj.GetRange(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IndexOf(IntPtr L)
	{
		// Arity selects (item), (item, index) or (item, index, count); each form returns the first
		// matching index or -1.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			global::telnorix.proto.msg.EquipInfo arg0 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(global::telnorix.proto.msg.EquipInfo));
			int o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			global::telnorix.proto.msg.EquipInfo arg0 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(global::telnorix.proto.msg.EquipInfo));
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.IndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			global::telnorix.proto.msg.EquipInfo arg0 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(global::telnorix.proto.msg.EquipInfo));
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			// (x, 2, 3) searches indexes 2, 3 and 4.
			int o = obj.IndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.EquipInfo>.IndexOf");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Insert(IntPtr L)
	{
		// The item goes in before the element currently at index. An index equal to Count appends,
		// while an index above Count or below 0 throws.
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		global::telnorix.proto.msg.EquipInfo arg1 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(global::telnorix.proto.msg.EquipInfo));
		obj.Insert(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InsertRange(IntPtr L)
	{
		// Inserts the whole sequence at index and shifts the existing items right by its length.
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.IEnumerable<global::telnorix.proto.msg.EquipInfo> arg1 = (System.Collections.Generic.IEnumerable<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<global::telnorix.proto.msg.EquipInfo>));
		obj.InsertRange(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LastIndexOf(IntPtr L)
	{
		// Accepts the same arities as IndexOf, but each search runs backward.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			global::telnorix.proto.msg.EquipInfo arg0 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(global::telnorix.proto.msg.EquipInfo));
			int o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			global::telnorix.proto.msg.EquipInfo arg0 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(global::telnorix.proto.msg.EquipInfo));
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// With index 3 the search covers indexes 3 down to 0.
			int o = obj.LastIndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			global::telnorix.proto.msg.EquipInfo arg0 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(global::telnorix.proto.msg.EquipInfo));
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			// (x, 4, 2) checks indexes 4 and 3.
			int o = obj.LastIndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.EquipInfo>.LastIndexOf");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		// Removes only the first equal item, and returns false rather than raising an error when
		// there is none.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		global::telnorix.proto.msg.EquipInfo arg0 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(global::telnorix.proto.msg.EquipInfo));
		bool o = obj.Remove(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAll(IntPtr L)
	{
		// Wraps the predicate the same way as Exists.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Predicate<global::telnorix.proto.msg.EquipInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<global::telnorix.proto.msg.EquipInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				System.Object[] objs2 = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs2[0];
			};

		}

		// Unlike Exists, the predicate runs for every element. The return value is how many items
		// were removed: 2 when two of five items matched, leaving 3.
		int o = obj.RemoveAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAt(IntPtr L)
	{
		// The index is used zero-based exactly as Lua passes it, with no shift for Lua's one-based
		// convention, and later items move down by one.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveAt(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveRange(IntPtr L)
	{
		// (index, count): (1, 2) on [a, b, c, d] leaves [a, d].
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.RemoveRange(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reverse(IntPtr L)
	{
		// Only 1 argument (the whole list) or 3 arguments (index, count) are accepted; 2 arguments
		// raise the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			obj.Reverse();
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// (1, 3) on [a, b, c, d, e] gives [a, d, c, b, e].
			obj.Reverse(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.EquipInfo>.Reverse");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Sort(IntPtr L)
	{
		// With two arguments the order of checks matters: a Comparison is tried before an
		// IComparer, and CheckTypes tests the list type and the argument type starting from slot
		// 1. A count of 3 is not handled and raises the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			// Sort with no arguments uses the default comparer for EquipInfo and throws
			// InvalidOperationException if that type cannot be compared.
			obj.Sort();
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>), typeof(System.Comparison<global::telnorix.proto.msg.EquipInfo>)))
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			System.Comparison<global::telnorix.proto.msg.EquipInfo> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				// An argument that is not a Lua function is fetched with GetLuaObject and cast
				// straight to Comparison.
				arg0 = (System.Comparison<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

				arg0 = (param0, param1) =>
				{
					// The Lua comparator receives both elements and must return a number: negative
					// when the first sorts earlier, zero when they are equal, positive when it
					// sorts later.
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(top, 2);
					System.Object[] objs23 = func.PopValues(top);
					func.EndPCall(top);
					// The result is unboxed as a double and then truncated to int, so -0.5 becomes
					// 0 and counts as equal, and 2.9 becomes 2.
					return (System.Int32)(System.Double)objs23[0];
				};

			}

			obj.Sort(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>), typeof(System.Collections.Generic.IComparer<global::telnorix.proto.msg.EquipInfo>)))
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			// The IComparer branch takes slot 2 with GetLuaObject and uses no wrapping, since a
			// Lua function already matched the Comparison branch.
			System.Collections.Generic.IComparer<global::telnorix.proto.msg.EquipInfo> arg0 = (System.Collections.Generic.IComparer<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetLuaObject(L, 2);
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Collections.Generic.IComparer<global::telnorix.proto.msg.EquipInfo> arg2 = (System.Collections.Generic.IComparer<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<global::telnorix.proto.msg.EquipInfo>));
			// (index, count, comparer) sorts only that span; a null comparer falls back to the
			// default comparer.
			obj.Sort(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.EquipInfo>.Sort");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToArray(IntPtr L)
	{
		// Returns a new array with the current items, pushed by PushArray; later list changes do
		// not affect it.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		global::telnorix.proto.msg.EquipInfo[] o = obj.ToArray();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrimExcess(IntPtr L)
	{
		// Shrinks Capacity to Count only when under about 90 percent of the capacity is in use:
		// capacity 16 with 10 items becomes 10, but 16 with 15 items stays 16.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		obj.TrimExcess();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrueForAll(IntPtr L)
	{
		// Wraps the predicate the same way as Exists.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Predicate<global::telnorix.proto.msg.EquipInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<global::telnorix.proto.msg.EquipInfo>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				System.Object[] objs2 = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs2[0];
			};

		}

		// Stops at the first false result; an empty list returns true without calling the
		// predicate.
		bool o = obj.TrueForAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Item(IntPtr L)
	{
		// The index comes straight from Lua and is used zero-based, so 0 is the first element; an
		// index below 0 or at or above Count throws ArgumentOutOfRangeException.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		global::telnorix.proto.msg.EquipInfo o = obj[arg0];
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Item(IntPtr L)
	{
		// Replaces the item at an existing index and cannot grow the list: index Count throws, so
		// appending needs Add or Insert.
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo> obj = (System.Collections.Generic.List<global::telnorix.proto.msg.EquipInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.EquipInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		global::telnorix.proto.msg.EquipInfo arg1 = (global::telnorix.proto.msg.EquipInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(global::telnorix.proto.msg.EquipInfo));
		obj[arg0] = arg1;
		return 0;
	}
}
