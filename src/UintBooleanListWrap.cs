/*
 * Exposes a .NET List<KeyValuePair<uint,bool>> to Lua under the name UintBooleanList. Register
 * hands a table of static callbacks and two property accessors to LuaScriptMgr.RegisterLib, and
 * each callback later reads its arguments from the Lua stack, calls the matching List member and
 * pushes any result back. For instance members the list sits at stack slot 1, so the argument
 * counts the callbacks check include it. Overloaded members pick a branch by how many values are
 * on the stack, and where two overloads share a count, by a type check. Lua functions given where
 * a Predicate, Action or Comparison is expected are wrapped in closures that call back into Lua
 * once per element.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class UintBooleanListWrap
{
	/// <summary>
	/// Nothing shown here creates an instance; every callback the Lua side reaches is static and
	/// works only on the list passed in through the stack.
	/// </summary>
	public UintBooleanListWrap()
	{
	}

	/// <summary>
	/// The closed generic type given to RegisterLib and returned by GetClassType, so both refer to
	/// the same Type object.
	/// </summary>
	private static Type classType = typeof(System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>);

	/// <summary>
	/// Has to run before Lua code uses UintBooleanList. It binds each Lua-visible name to a static
	/// callback that takes only the Lua state pointer and returns how many values it pushed.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The names follow the List members. get_Item and set_Item give index access as explicit
		// calls, and New is bound to the constructor wrapper rather than to a List member.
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
			new LuaMethod("New", _CreateUintBooleanList),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Count is given a null setter, so of these two only Capacity can be assigned from Lua.
		LuaField[] fields = new LuaField[]{
			new LuaField("Capacity", get_Capacity, set_Capacity),
			new LuaField("Count", get_Count, null),
		};

		// After this call the methods and fields above are reachable from Lua through the name
		// UintBooleanList.
		LuaScriptMgr.RegisterLib(L, "UintBooleanList", classType, regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// Marks the static method as a callback native Lua code can invoke, which ahead-of-time
	/// compiled runtimes need for methods passed to native code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUintBooleanList(IntPtr L)
	{
		// A called C function sees only its own arguments on the Lua stack, so lua_gettop gives
		// the argument count directly.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = new System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int32)))
		{
			var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = new System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<KeyValuePair<UInt32, System.Boolean>>)))
		{
			var arg0 = (System.Collections.Generic.IEnumerable<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<KeyValuePair<UInt32, System.Boolean>>));
			// The new list copies the source's pairs in enumeration order, so later changes to the
			// source do not show up in it.
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = new System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// Reached with two or more arguments, or with one that passes neither check. In the Lua C
		// API luaL_error raises an error and does not return, so the return below only completes
		// the method.
		LuaDLL.luaL_error(L, "invalid arguments to method: List<KeyValuePair<uint,bool>>.New");
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the Type stored in classType as the single result.
        LuaScriptMgr.Push(L, UintBooleanListWrap.classType);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Capacity(IntPtr L)
	{
		// Uses GetLuaObject instead of GetNetObjectSelf so that a missing object can be reported
		// with a message naming the member. The cast throws InvalidCastException if slot 1 holds
		// some other .NET object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)o;

		if (obj == null)
		{
			// Tells a Lua table in slot 1, reported as an unknown member, apart from nil or any
			// other value, reported as indexing nil.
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

		// Capacity is the length of the backing array and never less than Count. For example, a
		// list made by New(16) that holds 3 pairs reports 16 here.
		LuaScriptMgr.Push(L, obj.Capacity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)o;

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

		// The number of stored pairs, which changes with Add and Remove independently of Capacity.
		LuaScriptMgr.Push(L, obj.Count);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Capacity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)o;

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

		// The new value is read from slot 3, not slot 2. A value below Count makes List throw
		// ArgumentOutOfRangeException, and a value equal to Count shrinks the array to fit
		// exactly.
		obj.Capacity = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		// CheckArgsCount counts the list in slot 1 too, so Add takes the list plus one pair.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		// The pair is unboxed from the object GetNetObject returns. If that object is null, the
		// unboxing cast throws NullReferenceException.
		var arg0 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 2, typeof(KeyValuePair<UInt32, System.Boolean>));
		obj.Add(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		var arg0 = (System.Collections.Generic.IEnumerable<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<KeyValuePair<UInt32, System.Boolean>>));
		// Appends the source's pairs at the end in enumeration order. Count grows by the number of
		// pairs the source yields.
		obj.AddRange(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsReadOnly(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		// The read-only wrapper reads through to this list instead of copying it, so pairs added
		// or removed later through Lua show up in it.
		System.Collections.ObjectModel.ReadOnlyCollection<KeyValuePair<UInt32, System.Boolean>> o = obj.AsReadOnly();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BinarySearch(IntPtr L)
	{
		// Counts 2, 3 and 5 map to (item), (item, comparer) and (index, count, item, comparer). A
		// count of 4 has no overload and falls through to the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 2, typeof(KeyValuePair<UInt32, System.Boolean>));
			// The list must already be sorted by the ordering the search uses, otherwise the
			// result is meaningless.
			System.Int32 o = obj.BinarySearch(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 2, typeof(KeyValuePair<UInt32, System.Boolean>));
			var arg1 = (System.Collections.Generic.IComparer<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<KeyValuePair<UInt32, System.Boolean>>));
			// If nothing matches, the result is the bitwise complement of the insertion point.
			// With keys [1,3,5] and a comparer on Key, searching for key 4 gives ~2, which is -3.
			System.Int32 o = obj.BinarySearch(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			// index and count bound the range searched. The comparer comes last, in the same order
			// as List's parameters.
			var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			var arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			var arg2 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 4, typeof(KeyValuePair<UInt32, System.Boolean>));
			var arg3 = (System.Collections.Generic.IComparer<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<KeyValuePair<UInt32, System.Boolean>>));
			System.Int32 o = obj.BinarySearch(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<KeyValuePair<uint,bool>>.BinarySearch");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		// Count drops to 0 but Capacity is kept. TrimExcess or assigning Capacity releases the
		// array.
		obj.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		var arg0 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 2, typeof(KeyValuePair<UInt32, System.Boolean>));
		// Uses KeyValuePair's default equality, which compares both Key and Value. With (3,true)
		// stored, Contains of (3,false) returns false.
		System.Boolean o = obj.Contains(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyTo(IntPtr L)
	{
		// Counts 2, 3 and 5 map to (array), (array, arrayIndex) and (index, array, arrayIndex,
		// count).
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (KeyValuePair<UInt32, System.Boolean>[])LuaScriptMgr.GetArrayObject<KeyValuePair<UInt32, System.Boolean>>(L, 2);
			// The array needs room for every pair starting at its position 0, otherwise List
			// throws ArgumentException.
			obj.CopyTo(arg0);
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (KeyValuePair<UInt32, System.Boolean>[])LuaScriptMgr.GetArrayObject<KeyValuePair<UInt32, System.Boolean>>(L, 2);
			var arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			// arrayIndex is the array position where the first pair is written. The array must
			// hold Count pairs from there on.
			obj.CopyTo(arg0, arg1);
			return 0;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			var arg1 = (KeyValuePair<UInt32, System.Boolean>[])LuaScriptMgr.GetArrayObject<KeyValuePair<UInt32, System.Boolean>>(L, 3);
			var arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
			var arg3 = (System.Int32)LuaScriptMgr.GetNumber(L, 5);
			// Copies count pairs starting at list position index. For example, CopyTo(1, arr, 0,
			// 2) writes pairs 1 and 2 into arr[0] and arr[1].
			obj.CopyTo(arg0, arg1, arg2, arg3);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<KeyValuePair<uint,bool>>.CopyTo");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exists(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		Predicate<KeyValuePair<UInt32, System.Boolean>> arg0 = null;
		LuaTypes types = LuaDLL.lua_type(L, 2);

		// A value that is not a Lua function is expected to be a .NET Predicate already. A Lua
		// function is wrapped in a closure instead.
		if (types != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Predicate<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 2, typeof(Predicate<KeyValuePair<UInt32, System.Boolean>>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The closure captures this call's L and the LuaFunction, and List invokes it before
			// Exists returns. BeginPCall records the stack top, the pair is pushed as the only
			// argument, PCall runs the function with that one argument, PopValues collects the
			// results above the recorded top, and EndPCall is called with the same top.
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushValue(L, param0);
				func.PCall(top, 1);
				var ret = func.PopValues(top);
				func.EndPCall(top);
				// The function's first result has to arrive as a boxed bool. Any other type makes
				// this unboxing cast throw InvalidCastException.
				return (System.Boolean)ret[0];
			};
		}

		// Stops at the first pair the predicate accepts and returns false for an empty list.
		System.Boolean o = obj.Exists(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		Predicate<KeyValuePair<UInt32, System.Boolean>> arg0 = null;
		LuaTypes types = LuaDLL.lua_type(L, 2);

		if (types != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Predicate<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 2, typeof(Predicate<KeyValuePair<UInt32, System.Boolean>>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushValue(L, param0);
				func.PCall(top, 1);
				var ret = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)ret[0];
			};
		}

		// With no match List returns default, a pair with Key 0 and Value false. That result
		// cannot be told apart from a stored (0,false).
		KeyValuePair<UInt32, System.Boolean> o = obj.Find(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		Predicate<KeyValuePair<UInt32, System.Boolean>> arg0 = null;
		LuaTypes types = LuaDLL.lua_type(L, 2);

		if (types != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Predicate<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 2, typeof(Predicate<KeyValuePair<UInt32, System.Boolean>>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushValue(L, param0);
				func.PCall(top, 1);
				var ret = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)ret[0];
			};
		}

		// Returns a new list holding the matches in their original order, possibly empty. It is
		// pushed as a separate object, so changes to it leave this list as it was.
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> o = obj.FindAll(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindIndex(IntPtr L)
	{
		// Counts 2, 3 and 4 map to (match), (startIndex, match) and (startIndex, count, match).
		// The predicate is always last, so the slot read for it moves with the count.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			Predicate<KeyValuePair<UInt32, System.Boolean>> arg0 = null;
			LuaTypes types = LuaDLL.lua_type(L, 2);

			if (types != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Predicate<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 2, typeof(Predicate<KeyValuePair<UInt32, System.Boolean>>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushValue(L, param0);
					func.PCall(top, 1);
					var ret = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)ret[0];
				};
			}

			// Returns -1 when nothing matches. Positions are zero-based as in .NET, so a match on
			// the first pair gives 0.
			System.Int32 o = obj.FindIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			Predicate<KeyValuePair<UInt32, System.Boolean>> arg1 = null;
			LuaTypes types = LuaDLL.lua_type(L, 3);

			if (types != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (Predicate<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 3, typeof(Predicate<KeyValuePair<UInt32, System.Boolean>>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushValue(L, param0);
					func.PCall(top, 1);
					var ret = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)ret[0];
				};
			}

			// Searches from startIndex to the end. A startIndex equal to Count is allowed and
			// yields -1.
			System.Int32 o = obj.FindIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			var arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			Predicate<KeyValuePair<UInt32, System.Boolean>> arg2 = null;
			LuaTypes types = LuaDLL.lua_type(L, 4);

			if (types != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (Predicate<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 4, typeof(Predicate<KeyValuePair<UInt32, System.Boolean>>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushValue(L, param0);
					func.PCall(top, 1);
					var ret = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)ret[0];
				};
			}

			// Tests count pairs starting at startIndex. For example, FindIndex(2, 3, f) tests
			// positions 2, 3 and 4.
			System.Int32 o = obj.FindIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<KeyValuePair<uint,bool>>.FindIndex");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLast(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		Predicate<KeyValuePair<UInt32, System.Boolean>> arg0 = null;
		LuaTypes types = LuaDLL.lua_type(L, 2);

		if (types != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Predicate<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 2, typeof(Predicate<KeyValuePair<UInt32, System.Boolean>>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushValue(L, param0);
				func.PCall(top, 1);
				var ret = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)ret[0];
			};
		}

		// Scans from the last pair backward. As with Find, no match gives the default (0,false).
		KeyValuePair<UInt32, System.Boolean> o = obj.FindLast(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLastIndex(IntPtr L)
	{
		// Same argument layouts as FindIndex: (match), (startIndex, match) and (startIndex, count,
		// match), with the predicate in the last slot.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			Predicate<KeyValuePair<UInt32, System.Boolean>> arg0 = null;
			LuaTypes types = LuaDLL.lua_type(L, 2);

			if (types != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (Predicate<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 2, typeof(Predicate<KeyValuePair<UInt32, System.Boolean>>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushValue(L, param0);
					func.PCall(top, 1);
					var ret = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)ret[0];
				};
			}

			System.Int32 o = obj.FindLastIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			Predicate<KeyValuePair<UInt32, System.Boolean>> arg1 = null;
			LuaTypes types = LuaDLL.lua_type(L, 3);

			if (types != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (Predicate<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 3, typeof(Predicate<KeyValuePair<UInt32, System.Boolean>>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushValue(L, param0);
					func.PCall(top, 1);
					var ret = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)ret[0];
				};
			}

			// Searches backward from startIndex down to position 0.
			System.Int32 o = obj.FindLastIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			var arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			Predicate<KeyValuePair<UInt32, System.Boolean>> arg2 = null;
			LuaTypes types = LuaDLL.lua_type(L, 4);

			if (types != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (Predicate<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 4, typeof(Predicate<KeyValuePair<UInt32, System.Boolean>>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushValue(L, param0);
					func.PCall(top, 1);
					var ret = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)ret[0];
				};
			}

			// Searches backward over count pairs ending at startIndex. For example,
			// FindLastIndex(5, 3, f) tests positions 5, 4 and 3.
			System.Int32 o = obj.FindLastIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<KeyValuePair<uint,bool>>.FindLastIndex");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForEach(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		Action<KeyValuePair<UInt32, System.Boolean>> arg0 = null;
		LuaTypes types = LuaDLL.lua_type(L, 2);

		if (types != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Action<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 2, typeof(Action<KeyValuePair<UInt32, System.Boolean>>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// Unlike the predicate wrappers, this closure reads no result, so anything the Lua
			// function returns is not used. It still calls the function once per pair, in list
			// order.
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushValue(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// Nothing is pushed back, so the Lua call gets no return values.
		obj.ForEach(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumerator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>.Enumerator o = obj.GetEnumerator();
		// List's Enumerator is a struct. The cast boxes it once, so the pushed IEnumerator keeps
		// its position between MoveNext calls. Changing the list afterwards makes its next
		// MoveNext throw InvalidOperationException.
		LuaScriptMgr.Push(L, (System.Collections.IEnumerator)o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		var arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// Copies count pairs starting at index into a new list. Because pairs are value types,
		// editing the result leaves this list unchanged. For example, GetRange(1, 2) on five pairs
		// returns pairs 1 and 2.
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> o = obj.GetRange(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IndexOf(IntPtr L)
	{
		// Counts 2, 3 and 4 map to (item), (item, index) and (item, index, count).
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 2, typeof(KeyValuePair<UInt32, System.Boolean>));
			// Returns -1 when the pair is absent. Like Contains, it matches on both Key and Value.
			System.Int32 o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 2, typeof(KeyValuePair<UInt32, System.Boolean>));
			var arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			// Searches from index to the end of the list.
			System.Int32 o = obj.IndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 2, typeof(KeyValuePair<UInt32, System.Boolean>));
			var arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			var arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
			// Searches count pairs starting at index. For example, IndexOf(p, 1, 2) checks
			// positions 1 and 2.
			System.Int32 o = obj.IndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<KeyValuePair<uint,bool>>.IndexOf");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Insert(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		// An index equal to Count appends, and one above Count makes List throw
		// ArgumentOutOfRangeException. Pairs at and after the index move up one position.
		var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		var arg1 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 3, typeof(KeyValuePair<UInt32, System.Boolean>));
		obj.Insert(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InsertRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		var arg1 = (System.Collections.Generic.IEnumerable<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<KeyValuePair<UInt32, System.Boolean>>));
		// Inserts the whole sequence as one block before position arg0. For example, inserting
		// [x,y] at 1 into [a,b,c] gives [a,x,y,b,c].
		obj.InsertRange(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LastIndexOf(IntPtr L)
	{
		// Counts 2, 3 and 4 map to (item), (item, index) and (item, index, count), mirroring
		// IndexOf.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 2, typeof(KeyValuePair<UInt32, System.Boolean>));
			System.Int32 o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 2, typeof(KeyValuePair<UInt32, System.Boolean>));
			var arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			// Searches backward from index toward position 0.
			System.Int32 o = obj.LastIndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 2, typeof(KeyValuePair<UInt32, System.Boolean>));
			var arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			var arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
			// Searches count pairs backward, ending at index. For example, LastIndexOf(p, 4, 2)
			// checks positions 4 and 3.
			System.Int32 o = obj.LastIndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<KeyValuePair<uint,bool>>.LastIndexOf");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		var arg0 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 2, typeof(KeyValuePair<UInt32, System.Boolean>));
		// Removes only the first equal pair and returns false when none matches.
		System.Boolean o = obj.Remove(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		Predicate<KeyValuePair<UInt32, System.Boolean>> arg0 = null;
		LuaTypes types = LuaDLL.lua_type(L, 2);

		if (types != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Predicate<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 2, typeof(Predicate<KeyValuePair<UInt32, System.Boolean>>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushValue(L, param0);
				func.PCall(top, 1);
				var ret = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)ret[0];
			};
		}

		// Tests every pair and removes all the accepted ones, returning how many were removed. The
		// remaining pairs keep their relative order.
		System.Int32 o = obj.RemoveAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Pairs after the index move down one position. An index outside 0..Count-1 makes List
		// throw ArgumentOutOfRangeException.
		obj.RemoveAt(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		var arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// For example, RemoveRange(1, 2) on [a,b,c,d,e] leaves [a,d,e].
		obj.RemoveRange(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reverse(IntPtr L)
	{
		// Counts 1 and 3 map to the whole list and to (index, count). Any other count reaches the
		// error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			obj.Reverse();
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			var arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			// Reverses only the given span. For example, Reverse(1, 3) on [a,b,c,d,e] gives
			// [a,d,c,b,e].
			obj.Reverse(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<KeyValuePair<uint,bool>>.Reverse");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Sort(IntPtr L)
	{
		// Count 1 is the parameterless sort, count 2 takes a Comparison or an IComparer, and count
		// 4 takes (index, count, comparer).
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			obj.Sort();
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>), typeof(Comparison<KeyValuePair<UInt32, System.Boolean>>)))
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			Comparison<KeyValuePair<UInt32, System.Boolean>> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				// A value that is not a function is taken as a .NET Comparison already. Unlike the
				// predicate branches, it is read with GetLuaObject.
				arg0 = (Comparison<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				// The Lua comparer receives two elements and must return a negative, zero or
				// positive number (a double), truncated here to Int32. An inconsistent ordering can make Sort
				// throw InvalidOperationException. Equal elements may end up in any order because
				// the sort is not stable.
				arg0 = (param0, param1) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushValue(L, param0);
					LuaScriptMgr.PushValue(L, param1);
					func.PCall(top, 2);
					var ret = func.PopValues(top);
					func.EndPCall(top);
					// For example, a Lua result of -0.5 becomes 0, and the two pairs then count as
					// equal.
					return (Int32)(double)ret[0];
				};
			}

			obj.Sort(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>), typeof(System.Collections.Generic.IComparer<KeyValuePair<UInt32, System.Boolean>>)))
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			// The IComparer is used as given, and Sort calls it to order the pairs.
			var arg0 = (System.Collections.Generic.IComparer<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetLuaObject(L, 2);
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
			var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			var arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			var arg2 = (System.Collections.Generic.IComparer<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<KeyValuePair<UInt32, System.Boolean>>));
			// Sorts only count pairs starting at index. For example, Sort(2, 3, c) orders
			// positions 2 through 4 and leaves the rest untouched.
			obj.Sort(arg0, arg1, arg2);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<KeyValuePair<uint,bool>>.Sort");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToArray(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		// A new array of exactly Count pairs. Once PushArray hands it to Lua, later changes to the
		// list do not reach it.
		KeyValuePair<UInt32, System.Boolean>[] o = obj.ToArray();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrimExcess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		// Shrinks Capacity to Count only when the list is under about 90 percent full. Otherwise
		// it leaves the array as it is.
		obj.TrimExcess();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrueForAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		Predicate<KeyValuePair<UInt32, System.Boolean>> arg0 = null;
		LuaTypes types = LuaDLL.lua_type(L, 2);

		if (types != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Predicate<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObject(L, 2, typeof(Predicate<KeyValuePair<UInt32, System.Boolean>>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushValue(L, param0);
				func.PCall(top, 1);
				var ret = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)ret[0];
			};
		}

		// Stops at the first pair the predicate rejects. An empty list gives true.
		System.Boolean o = obj.TrueForAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		// Positions are zero-based, so get_Item(0) returns the first pair. An index outside
		// 0..Count-1 makes List throw ArgumentOutOfRangeException.
		var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		var o = obj[arg0];
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>> obj = (System.Collections.Generic.List<KeyValuePair<UInt32, System.Boolean>>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<KeyValuePair<uint,bool>>");
		var arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		var arg1 = (KeyValuePair<UInt32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 3, typeof(KeyValuePair<UInt32, System.Boolean>));
		// Replaces the pair at that position. It cannot append, so arg0 must be below Count.
		obj[arg0] = arg1;
		return 0;
	}
}
