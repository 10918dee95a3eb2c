/*
 * Exposes a generic List of TaskConfig objects to Lua scripts through the LuaInterface binding
 * layer. Register builds a table of method and property callbacks and hands it to LuaScriptMgr
 * under the Lua name TaskConfigList. Each callback reads its arguments from the Lua stack, where
 * slot 1 holds the list itself for instance calls, then forwards them to the matching List method
 * and pushes any result back. Overloaded methods choose an overload by counting the stack slots,
 * and a few also check the argument types. Predicate, action and comparison arguments may be
 * either .NET delegates or Lua functions; Lua functions are wrapped in closures that call back
 * into the Lua state once per element.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// Static bridge class whose callbacks all follow the Lua C function convention: they receive the
/// Lua state pointer and return how many values they pushed as results.
/// </summary>
public class TaskConfigListWrap
{
    
	/// <summary>
	/// Instances carry no state; every member used by Register is static.
	/// </summary>
	public TaskConfigListWrap() { }

	/// <summary>
	/// Cached closed generic type, returned to Lua by GetClassType so scripts can get the exact
	/// .NET type of the wrapped list.
	/// </summary>
	static Type classType = typeof(System.Collections.Generic.List<telnorix.proto.config.TaskConfig>);
	
	/// <summary>
	/// Must be called once per Lua state before scripts use TaskConfigList; until then none of the
	/// callbacks below can be reached from Lua.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with a callback. New maps to the constructor
		// dispatcher, and get_Item and set_Item expose the indexer as explicit methods rather than
		// through bracket syntax.
		LuaMethod[] methods = new LuaMethod[] {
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
			new LuaMethod("New", _CreateTaskConfigList),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// Capacity has both a getter and a setter, while Count gets a null setter, so Lua can only
		// read Count.
		LuaField[] fields = new LuaField[] {
			new LuaField("Capacity", get_Capacity, set_Capacity),
			new LuaField("Count", get_Count, null),
		};
		
		// Registers the methods and fields under the Lua name TaskConfigList, with System.Object
		// passed as the base type.
		LuaScriptMgr.RegisterLib(L, "TaskConfigList", typeof(System.Collections.Generic.List<telnorix.proto.config.TaskConfig>), methods, fields, typeof(System.Object));
	}
	
	/// <summary>
	/// Constructor dispatcher for TaskConfigList.New. It chooses an overload from the argument
	/// count and the argument type, pushes the new list and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTaskConfigList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		// New() with no arguments creates an empty list with the default capacity.
		if (count == 0)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = new System.Collections.Generic.List<telnorix.proto.config.TaskConfig>();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int32)))
		{
			// A Lua number becomes the initial capacity and is truncated toward zero by the int
			// cast, so New(16.7) creates an empty list with Capacity 16. The Int32 branch is
			// tested first, so a numeric argument never reaches the IEnumerable branch below.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = new System.Collections.Generic.List<telnorix.proto.config.TaskConfig>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if(count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.config.TaskConfig>)))
		{
			System.Collections.Generic.IEnumerable<telnorix.proto.config.TaskConfig> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.config.TaskConfig>));
			// The list constructor copies the elements of the source sequence, so later changes to
			// the source do not affect the new list; the elements themselves are shared, not
			// cloned.
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = new System.Collections.Generic.List<telnorix.proto.config.TaskConfig>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		// Reached for more than one argument, or for a single argument that is neither a number
		// nor a TaskConfig sequence.
		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.TaskConfig>.New");
		return 0;
	}

	/// <summary>
	/// Pushes the cached List type to Lua. The callback takes no arguments, so it can be called
	/// either with or without a self value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Property getter for Capacity. Slot 1 is the value being indexed; GetLuaObject is used here
	/// instead of GetNetObjectSelf.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Capacity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)o;
		
		// A null result means slot 1 was not a list. The error text tells a plain Lua table, which
		// simply has no such member, apart from nil or other values.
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
		
		// Capacity is the size of the backing array and is always at least Count; for example, a
		// list created with New(16) that holds 3 items reports Capacity 16.
		LuaScriptMgr.Push(L, obj.Capacity);
		return 1;
	}
	/// <summary>
	/// Property getter for the read-only Count. It uses the same null check and error text as the
	/// Capacity getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Count(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)o;
		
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
		
		// Count is the number of elements stored, which for a list just created with New(16) is 0
		// even though Capacity is 16.
		LuaScriptMgr.Push(L, obj.Count);
		return 1;
	}
    /// <summary>
    /// Property setter for Capacity. It pushes nothing and returns 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Capacity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)o;
		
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
		
		// The new value is read from stack slot 3, and slot 2 is not read here. It is truncated to
		// int, so 10.9 sets 10. Per List semantics, a value below Count throws
		// ArgumentOutOfRangeException.
		obj.Capacity = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
    /// <summary>
    /// Appends one TaskConfig. CheckArgsCount enforces exactly two stack slots: the list and the
    /// item.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		telnorix.proto.config.TaskConfig arg0 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.TaskConfig));
		// Add grows the backing array when Count equals Capacity, so Capacity may jump past Count
		// after this call.
		obj.Add(arg0);
		return 0;
    }
    /// <summary>
    /// Appends every element of a .NET TaskConfig sequence taken from slot 2, keeping their order.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		System.Collections.Generic.IEnumerable<telnorix.proto.config.TaskConfig> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.config.TaskConfig>));
		obj.AddRange(arg0);
		return 0;
    }
    /// <summary>
    /// Returns a read-only wrapper over this list. The wrapper is a live view, so later changes
    /// through Add or Remove are visible through it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsReadOnly(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		System.Collections.ObjectModel.ReadOnlyCollection<telnorix.proto.config.TaskConfig> o = obj.AsReadOnly();
		LuaScriptMgr.PushObject(L, o);
		return 1;
    }
    /// <summary>
    /// Accepts 2, 3 or 5 stack slots, counting the list in slot 1. Any other count, including 4,
    /// falls through to the error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BinarySearch(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			telnorix.proto.config.TaskConfig arg0 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.TaskConfig));
			// The list must already be sorted with the same ordering, or the result is undefined.
			// A miss returns the bitwise complement of the insertion index: in a 3-element list
			// where the item belongs at index 1, the result is -2.
			int o = obj.BinarySearch(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			telnorix.proto.config.TaskConfig arg0 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.TaskConfig));
			System.Collections.Generic.IComparer<telnorix.proto.config.TaskConfig> arg1 = (System.Collections.Generic.IComparer<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<telnorix.proto.config.TaskConfig>));
			// The three-slot form uses the caller's IComparer instead of the default comparer for
			// the element type.
			int o = obj.BinarySearch(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			telnorix.proto.config.TaskConfig arg2 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 4, typeof(telnorix.proto.config.TaskConfig));
			System.Collections.Generic.IComparer<telnorix.proto.config.TaskConfig> arg3 = (System.Collections.Generic.IComparer<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<telnorix.proto.config.TaskConfig>));
			// Searches only the range that starts at index arg0 and spans arg1 elements; the
			// returned index is still relative to the whole list.
			int o = obj.BinarySearch(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.TaskConfig>.BinarySearch");
		return 0;
    }
    /// <summary>
    /// Removes every element so that Count becomes 0. Capacity is left unchanged; TrimExcess
    /// shrinks it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		obj.Clear();
		return 0;
    }
    /// <summary>
    /// Reports whether any element equals the argument under the default equality comparer for
    /// TaskConfig.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		telnorix.proto.config.TaskConfig arg0 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.TaskConfig));
		bool o = obj.Contains(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
    }
    /// <summary>
    /// Copies elements into a TaskConfig array obtained from Lua by GetArrayObject. The overload is
    /// chosen only by slot count: 2, 3 or 5.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyTo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			telnorix.proto.config.TaskConfig[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.config.TaskConfig>(L, 2);
			// The whole list is copied into the array starting at array index 0, so the array must
			// hold at least Count elements.
			obj.CopyTo(arg0);
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			telnorix.proto.config.TaskConfig[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.config.TaskConfig>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// The three-slot form copies the whole list into the array starting at the array index
			// given in slot 3.
			obj.CopyTo(arg0, arg1);
			return 0;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			telnorix.proto.config.TaskConfig[] arg1 = LuaScriptMgr.GetArrayObject<telnorix.proto.config.TaskConfig>(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			// The five-slot form copies arg3 elements, starting at list index arg0, into the array
			// at arg2. With a 5-element list, CopyTo(1, arr, 0, 3) copies items 1 to 3 to
			// arr[0..2].
			obj.CopyTo(arg0, arg1, arg2, arg3);
			return 0;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.TaskConfig>.CopyTo");
		return 0;
    }
    /// <summary>
    /// Returns true if any element satisfies the predicate in slot 2. The predicate may be a .NET
    /// Predicate delegate or a Lua function.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exists(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		System.Predicate<telnorix.proto.config.TaskConfig> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		// A value that is not a Lua function is taken as an existing .NET Predicate object and is
		// cast without wrapping.
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.TaskConfig>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The closure captures the Lua state pointer and the function reference. It runs
			// synchronously inside List.Exists, once for each element tested, while this callback
			// is still active.
			arg0 = (telnorix.proto.config.TaskConfig param0) =>
			{
				// BeginPCall records the stack top. PCall runs the Lua function with one argument,
				// PopValues collects its results above that top, and EndPCall restores the stack,
				// so repeated calls do not leave values behind.
				int oldTop = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(oldTop, 1);
				object[] objs = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				// The first returned value is unboxed directly as bool, so the Lua function must
				// return a real boolean; a number or nil does not satisfy the cast.
				return (bool)objs[0];
			};
		}

		// Exists stops at the first match, so the Lua function may run on fewer than all the
		// elements.
		bool o = obj.Exists(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
    }

	/// <summary>
	/// Returns the first element that matches, testing in index order. It uses the same Lua
	/// function wrapping as Exists.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		System.Predicate<telnorix.proto.config.TaskConfig> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.TaskConfig>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (telnorix.proto.config.TaskConfig param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(oldTop, 1);
				object[] objs = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				return (bool)objs[0];
			};
		}

		// When nothing matches, Find returns default(TaskConfig), and that value is pushed as the
		// result.
		telnorix.proto.config.TaskConfig o = obj.Find(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Collects every matching element into a new list, which is pushed as a separate .NET object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		System.Predicate<telnorix.proto.config.TaskConfig> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.TaskConfig>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (telnorix.proto.config.TaskConfig param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(oldTop, 1);
				object[] objs = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				return (bool)objs[0];
			};
		}

		// The returned list is a new container holding the same element references; Lua can call
		// these same methods on it if it is of this registered type.
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> o = obj.FindAll(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

    /// <summary>
    /// Returns the index of the first matching element, or -1 if there is none. Slot count picks
    /// the overload: (pred), (start, pred) or (start, count, pred).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindIndex(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			System.Predicate<telnorix.proto.config.TaskConfig> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Predicate<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.TaskConfig>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (telnorix.proto.config.TaskConfig param0) =>
				{
					int oldTop = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(oldTop, 1);
					object[] objs = func.PopValues(oldTop);
					func.EndPCall(oldTop);
					return (bool)objs[0];
				};
			}

			// This form searches the whole list from index 0.
			int o = obj.FindIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			// Indices are zero-based List positions and not Lua's 1-based ones; a Lua value of 2.8
			// is truncated to start index 2.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.config.TaskConfig> arg1 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 3);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Predicate<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.config.TaskConfig>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (telnorix.proto.config.TaskConfig param0) =>
				{
					int oldTop = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(oldTop, 1);
					object[] objs = func.PopValues(oldTop);
					func.EndPCall(oldTop);
					return (bool)objs[0];
				};
			}

			// Searches from arg0 to the end of the list. An arg0 greater than Count throws
			// ArgumentOutOfRangeException, while arg0 equal to Count gives -1.
			int o = obj.FindIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.config.TaskConfig> arg2 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 4);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Predicate<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.config.TaskConfig>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (telnorix.proto.config.TaskConfig param0) =>
				{
					int oldTop = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(oldTop, 1);
					object[] objs = func.PopValues(oldTop);
					func.EndPCall(oldTop);
					return (bool)objs[0];
				};
			}

			// Searches arg1 elements starting at arg0; for example, (2, 3, pred) checks indices 2,
			// 3 and 4.
			int o = obj.FindIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.TaskConfig>.FindIndex");
		return 0;
	}

	/// <summary>
	/// Returns the last matching element, testing from the end toward index 0. It returns
	/// default(TaskConfig) if nothing matches.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLast(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		System.Predicate<telnorix.proto.config.TaskConfig> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.TaskConfig>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (telnorix.proto.config.TaskConfig param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(oldTop, 1);
				object[] objs = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				return (bool)objs[0];
			};
		}

		telnorix.proto.config.TaskConfig o = obj.FindLast(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
    }
	/// <summary>
	/// Mirror of FindIndex that searches backward. Slot count selects (pred), (start, pred) or
	/// (start, count, pred).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLastIndex(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			System.Predicate<telnorix.proto.config.TaskConfig> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg0 = (System.Predicate<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.TaskConfig>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (telnorix.proto.config.TaskConfig param0) =>
				{
					int oldTop = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(oldTop, 1);
					object[] objs = func.PopValues(oldTop);
					func.EndPCall(oldTop);
					return (bool)objs[0];
				};
			}

			// The result is the highest matching index, or -1.
			int o = obj.FindLastIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.config.TaskConfig> arg1 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 3);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Predicate<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.config.TaskConfig>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (telnorix.proto.config.TaskConfig param0) =>
				{
					int oldTop = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(oldTop, 1);
					object[] objs = func.PopValues(oldTop);
					func.EndPCall(oldTop);
					return (bool)objs[0];
				};
			}

			// Here arg0 is the position where the backward search begins, and it moves toward
			// index 0.
			int o = obj.FindLastIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.config.TaskConfig> arg2 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 4);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (System.Predicate<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.config.TaskConfig>));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (telnorix.proto.config.TaskConfig param0) =>
				{
					int oldTop = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(oldTop, 1);
					object[] objs = func.PopValues(oldTop);
					func.EndPCall(oldTop);
					return (bool)objs[0];
				};
			}

			// Searches arg1 elements backward that end at arg0; for example, (6, 3, pred) checks
			// indices 6, 5 and 4.
			int o = obj.FindLastIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.TaskConfig>.FindLastIndex");
		return 0;
    }
    /// <summary>
    /// Runs the action in slot 2 on every element in index order. The action may be a .NET Action
    /// or a Lua function.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForEach(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		System.Action<telnorix.proto.config.TaskConfig> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Action<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<telnorix.proto.config.TaskConfig>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// Unlike the predicate wrappers, this closure never calls PopValues, so any values the
			// Lua function returns are not read; EndPCall still restores the saved stack top.
			arg0 = (telnorix.proto.config.TaskConfig param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		// Per List semantics, adding or removing elements from inside the callback makes ForEach
		// throw InvalidOperationException.
		obj.ForEach(arg0);
		return 0;
    }
    /// <summary>
    /// Pushes an enumerator over the list so Lua can step through the elements with MoveNext and
    /// Current.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumerator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig>.Enumerator o = obj.GetEnumerator();
		// List<T>.Enumerator is a struct. Casting it to IEnumerator boxes it, so Lua holds one
		// heap copy whose position advances in place as MoveNext is called.
		LuaScriptMgr.Push(L, (System.Collections.IEnumerator)o);
		return 1;
    }
    /// <summary>
    /// Returns a new list holding arg1 elements starting at index arg0. With 5 elements,
    /// GetRange(1, 3) yields items 1, 2 and 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// The new list shares element references with this list; index plus count must not exceed
		// Count.
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> o = obj.GetRange(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
    }
    /// <summary>
    /// Returns the first index whose element equals the argument under the default equality
    /// comparer, or -1 if none does. Slot count selects the 2, 3 or 4 slot form.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IndexOf(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			telnorix.proto.config.TaskConfig arg0 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.TaskConfig));
			int o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			telnorix.proto.config.TaskConfig arg0 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.TaskConfig));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// Searches from the start index arg1 to the end of the list.
			int o = obj.IndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			telnorix.proto.config.TaskConfig arg0 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.TaskConfig));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			// Searches arg2 elements starting at arg1; for example, (item, 4, 2) checks indices 4
			// and 5 only.
			int o = obj.IndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.TaskConfig>.IndexOf");
		return 0;
    }
    /// <summary>
    /// Inserts the item at zero-based index arg0 and shifts later elements up by one. arg0 may
    /// equal Count, which appends the item.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Insert(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.config.TaskConfig arg1 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.config.TaskConfig));
		obj.Insert(arg0, arg1);
		return 0;
    }
    /// <summary>
    /// Inserts all elements of the sequence at index arg0, keeping their order; the elements
    /// previously at arg0 and beyond move after them.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InsertRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.IEnumerable<telnorix.proto.config.TaskConfig> arg1 = (System.Collections.Generic.IEnumerable<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.config.TaskConfig>));
		obj.InsertRange(arg0, arg1);
		return 0;
    }
    /// <summary>
    /// Backward counterpart of IndexOf. It returns the highest index whose element equals the
    /// argument, or -1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LastIndexOf(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			telnorix.proto.config.TaskConfig arg0 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.TaskConfig));
			int o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			telnorix.proto.config.TaskConfig arg0 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.TaskConfig));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// arg1 is the position where the backward search starts, and it moves toward index 0.
			int o = obj.LastIndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			telnorix.proto.config.TaskConfig arg0 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.TaskConfig));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			// Searches arg2 elements ending at arg1; for example, (item, 5, 3) checks indices 5, 4
			// and 3.
			int o = obj.LastIndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.TaskConfig>.LastIndexOf");
		return 0;
	}

	/// <summary>
	/// Removes only the first element equal to the argument, and pushes true if one was found.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		telnorix.proto.config.TaskConfig arg0 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.TaskConfig));
		bool o = obj.Remove(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
    }
    /// <summary>
    /// Removes every element that matches the predicate and pushes how many were removed. The
    /// predicate uses the same Lua wrapping as Exists.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		System.Predicate<telnorix.proto.config.TaskConfig> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.TaskConfig>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (telnorix.proto.config.TaskConfig param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(oldTop, 1);
				object[] objs = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				return (bool)objs[0];
			};
		}

		// The predicate is run once for each element before removal, so the Lua function should
		// not change this list.
		int o = obj.RemoveAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
    }
    /// <summary>
    /// Removes the element at zero-based index arg0. Indices outside 0 to Count-1 throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveAt(arg0);
		return 0;
    }
    /// <summary>
    /// Removes arg1 elements starting at arg0; for example, RemoveRange(2, 2) on 6 elements leaves
    /// the items from indices 0, 1, 4 and 5.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.RemoveRange(arg0, arg1);
		return 0;
    }
    /// <summary>
    /// Reverses the list in place. It accepts only one slot (the whole list) or three slots (index,
    /// count).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reverse(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			obj.Reverse();
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// Reverses only arg1 elements starting at arg0; for example, (1, 3) on [a,b,c,d,e]
			// gives [a,d,c,b,e].
			obj.Reverse(arg0, arg1);
			return 0;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.TaskConfig>.Reverse");
		return 0;
    }
	/// <summary>
	/// Sorts in place. The four branches are tried in order, and the two two-slot branches are told
	/// apart by type checks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Sort(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			// The default comparer needs TaskConfig to be comparable; if it is not, List.Sort
			// throws InvalidOperationException.
			obj.Sort();
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.config.TaskConfig>), typeof(System.Comparison<telnorix.proto.config.TaskConfig>)))
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			System.Comparison<telnorix.proto.config.TaskConfig> arg0 = null;
			LuaTypes funcType = LuaDLL.lua_type(L, 2);

			if (funcType != LuaTypes.LUA_TFUNCTION)
			{
				 // A non-function value in slot 2 is fetched with GetLuaObject and cast to a
				 // Comparison delegate.
				 arg0 = (System.Comparison<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				// The Lua comparer receives two elements and its result is used as a Comparison
				// value. Negative means the first element sorts earlier, zero means equal, and
				// positive means later. The result must be a number (a double, truncated to int).
				arg0 = (telnorix.proto.config.TaskConfig param0, telnorix.proto.config.TaskConfig param1) =>
				{
					// The stack is saved and restored around each comparison, so a sort that makes
					// many comparisons does not grow the Lua stack.
					int oldTop = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(oldTop, 2);
					object[] objs = func.PopValues(oldTop);
					func.EndPCall(oldTop);
					return (int)(double)objs[0];
				};
			}

			// The sort is not stable, so elements that compare equal may change their relative
			// order.
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.config.TaskConfig>), typeof(System.Collections.Generic.IComparer<telnorix.proto.config.TaskConfig>)))
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			// This branch is reached only when slot 2 did not pass the Comparison check above but
			// does pass the IComparer check.
			System.Collections.Generic.IComparer<telnorix.proto.config.TaskConfig> arg0 = (System.Collections.Generic.IComparer<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetLuaObject(L, 2);
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Collections.Generic.IComparer<telnorix.proto.config.TaskConfig> arg2 = (System.Collections.Generic.IComparer<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<telnorix.proto.config.TaskConfig>));
			// Sorts only arg1 elements starting at arg0, using the comparer from slot 4.
			obj.Sort(arg0, arg1, arg2);
			return 0;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.TaskConfig>.Sort");
		return 0;
    }
    /// <summary>
    /// Copies the elements into a new array of length Count, which PushArray sends to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToArray(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		telnorix.proto.config.TaskConfig[] o = obj.ToArray();
		LuaScriptMgr.PushArray(L, o);
		return 1;
    }
    /// <summary>
    /// Shrinks Capacity to Count when the unused space passes the List threshold; otherwise it does
    /// nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrimExcess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		obj.TrimExcess();
		return 0;
	}
	/// <summary>
	/// Returns true only if every element satisfies the predicate. An empty list yields true
	/// without calling the predicate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrueForAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		System.Predicate<telnorix.proto.config.TaskConfig> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Predicate<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.TaskConfig>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (telnorix.proto.config.TaskConfig param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(oldTop, 1);
				object[] objs = func.PopValues(oldTop);
				func.EndPCall(oldTop);
				return (bool)objs[0];
			};
		}

		// TrueForAll stops at the first element that fails, so the Lua function may not see every
		// element.
		bool o = obj.TrueForAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	/// <summary>
	/// Indexer getter exposed as a method, used as list:get_Item(i). The index is zero-based, so
	/// get_Item(0) returns the first element.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		// The Lua number is truncated toward zero, so 1.9 reads index 1. An index of Count or more
		// throws ArgumentOutOfRangeException.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.config.TaskConfig o = obj[arg0];
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	/// <summary>
	/// Indexer setter exposed as a method. It replaces the element at the zero-based index in slot
	/// 2 with the TaskConfig in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.TaskConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.TaskConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.TaskConfig>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.config.TaskConfig arg1 = (telnorix.proto.config.TaskConfig)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.config.TaskConfig));
		// Setting can only replace an existing element; index Count is out of range here, even
		// though Insert accepts it.
		obj[arg0] = arg1;
		return 0;
    }
}
