/*
 * Exposes a List<AwardConfig> from .NET to Lua scripts under the global name AwardConfigList, with
 * one static callback per list operation. Register runs first and binds each callback to a Lua
 * name, plus Capacity and Count as fields. Every callback follows the Lua C-function convention:
 * it reads its arguments from the stack of the state L, with the list itself in slot 1, calls the
 * matching List method, pushes any result, and returns how many values it pushed. Methods with
 * several .NET overloads choose one by the number of stack arguments, and by their types where two
 * overloads share a count. Lua functions passed as predicates, actions or comparisons are wrapped
 * in .NET delegates that call back into the same state L while the list method runs.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no instance state, since all members are static; the constructor exists only so the type
/// can be created.
/// </summary>
public class AwardConfigListWrap
{
	public AwardConfigListWrap()
	{
	}

	/// <summary>
	/// Cached Type of the wrapped list, returned to Lua by GetClassType so scripts can compare or
	/// pass the exact generic type without building it themselves.
	/// </summary>
	static Type classType = typeof(System.Collections.Generic.List<telnorix.proto.config.AwardConfig>);

	/// <summary>
	/// Must run on a Lua state before any script uses AwardConfigList, because every callback below
	/// is reachable only through the tables built here.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua scripts call with the static callback that serves it;
		// "New" maps to the constructor dispatcher and "GetClassType" returns the cached type,
		// neither of which belongs to List itself.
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
			new LuaMethod("New", _CreateAwardConfigList),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Properties are exposed as getter/setter pairs; Count gets a null setter, so scripts can
		// read it but have no way to assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Capacity", get_Capacity, set_Capacity),
			new LuaField("Count", get_Count, null),
		};

		// Registers the method and field tables under the Lua name AwardConfigList for the wrapped
		// list type, with System.Object as its base type.
		LuaScriptMgr.RegisterLib(L, "AwardConfigList", typeof(System.Collections.Generic.List<telnorix.proto.config.AwardConfig>), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// The attribute marks the method as a callback native code may invoke, which ahead-of-time
	/// compiled Mono builds need in order to hand static methods to Lua; every callback in this
	/// class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAwardConfigList(IntPtr L)
	{
		// The number of values on the Lua stack equals the number of constructor arguments, as New
		// is called without a self object.
		int count = LuaDLL.lua_gettop(L);

		// No arguments gives an empty list with the default capacity.
		if (count == 0)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = new System.Collections.Generic.List<telnorix.proto.config.AwardConfig>();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(int)))
		{
			// A single number is taken as the initial capacity; the number check comes before the
			// IEnumerable check, so a numeric argument never reaches the copy constructor. A
			// negative value makes the List constructor throw ArgumentOutOfRangeException.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = new System.Collections.Generic.List<telnorix.proto.config.AwardConfig>(arg0);
            LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.config.AwardConfig>)))
		{
			// A single enumerable of AwardConfig is copied element by element into the new list,
			// so later changes to the source do not show up in the result.
			System.Collections.Generic.IEnumerable<telnorix.proto.config.AwardConfig> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.config.AwardConfig>));
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = new System.Collections.Generic.List<telnorix.proto.config.AwardConfig>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// Reached for any argument count above one, or for a single argument that is neither a
		// number nor an AwardConfig enumerable.
		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.AwardConfig>.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type object; this function ignores the stack contents.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Capacity(IntPtr L)
	{
        // Fetches slot 1 without a typed check so a missing object can be reported with a tailored
        // message below rather than failing inside the cast.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)o;

		if (obj == null)
		{
			// The message depends on what sits in slot 1: a plain Lua table gets "unknown member
			// name", while nil or any other non-list value gets "attempt to index ... on a nil
			// value".
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Capacity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
			}
		}

		// Capacity is the size of the backing array, which can exceed Count; for example, after
		// New(10) and two Add calls, Capacity reads 10 and Count reads 2.
		LuaScriptMgr.Push(L, obj.Capacity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		// Same lookup and error scheme as get_Capacity, differing only in the member name in the
		// messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Count");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
			}
		}

		// Count is the number of stored elements, which also bounds every index accepted by
		// get_Item, set_Item, RemoveAt and the range methods.
		LuaScriptMgr.Push(L, obj.Count);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Capacity(IntPtr L)
	{
		// Uses the same null check and messages as the getters before assigning.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Capacity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
			}
		}

		// The new value is read from slot 3, not slot 2. List throws ArgumentOutOfRangeException
		// when the value is below Count, and the cast to int truncates any fraction, so 7.9 sets a
		// capacity of 7.
		obj.Capacity = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		// Demands exactly self plus one item; other counts are rejected before any object is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf reads slot 1 as the list the method acts on; the string passed is the
		// type name used when reporting a wrong self argument.
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		telnorix.proto.config.AwardConfig arg0 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.AwardConfig));
		// Appends at index Count, growing the backing array when Count already equals Capacity.
		obj.Add(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		// The source must be a .NET object implementing IEnumerable of AwardConfig, because
		// GetNetObject reads slot 2 as that type.
		System.Collections.Generic.IEnumerable<telnorix.proto.config.AwardConfig> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.config.AwardConfig>));
		obj.AddRange(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsReadOnly(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		// Returns a read-only wrapper over the same list, not a copy, so later Add or Remove calls
		// on the list show through it.
		System.Collections.ObjectModel.ReadOnlyCollection<telnorix.proto.config.AwardConfig> o = obj.AsReadOnly();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BinarySearch(IntPtr L)
	{
		// Picks an overload by argument count: 2 is (item), 3 is (item, comparer), 5 is (index,
		// count, item, comparer). Other counts fall through to the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			telnorix.proto.config.AwardConfig arg0 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.AwardConfig));
			// The list must already be sorted by the same ordering. A hit returns the zero-based
			// index; a miss returns the bitwise complement of the insertion point. For example,
			// searching a sorted three-element list for a value that belongs between elements 0
			// and 1 returns ~1, which is -2.
			int o = obj.BinarySearch(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			telnorix.proto.config.AwardConfig arg0 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.AwardConfig));
			System.Collections.Generic.IComparer<telnorix.proto.config.AwardConfig> arg1 = (System.Collections.Generic.IComparer<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<telnorix.proto.config.AwardConfig>));
			int o = obj.BinarySearch(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			// Index and count bound the searched range and are zero-based .NET positions, so Lua
			// callers pass 0 for the first element.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			telnorix.proto.config.AwardConfig arg2 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 4, typeof(telnorix.proto.config.AwardConfig));
			System.Collections.Generic.IComparer<telnorix.proto.config.AwardConfig> arg3 = (System.Collections.Generic.IComparer<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<telnorix.proto.config.AwardConfig>));
			int o = obj.BinarySearch(arg0,arg1,arg2,arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.AwardConfig>.BinarySearch");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		// Clear sets Count to zero but leaves Capacity unchanged; TrimExcess can shrink the array
		// afterwards.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		obj.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		telnorix.proto.config.AwardConfig arg0 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.AwardConfig));
		// Membership uses the element type's default equality comparer, so the result depends on
		// how AwardConfig defines Equals.
		bool o = obj.Contains(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyTo(IntPtr L)
	{
		// Overloads by count: 2 is (array), 3 is (array, arrayIndex), 5 is (index, array,
		// arrayIndex, count), with the list's own start index before the array in the last form.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			// The target array is read from slot 2 and must have room for every copied element, or
			// List.CopyTo throws ArgumentException.
			telnorix.proto.config.AwardConfig[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.config.AwardConfig>(L, 2);
			obj.CopyTo(arg0);
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			telnorix.proto.config.AwardConfig[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.config.AwardConfig>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// Copying starts at arrayIndex in the target; a five-element list copied at arrayIndex
			// 2 needs a target of length at least 7.
			obj.CopyTo(arg0,arg1);
			return 0;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			telnorix.proto.config.AwardConfig[] arg1 = LuaScriptMgr.GetArrayObject<telnorix.proto.config.AwardConfig>(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			// Copies count elements starting at list position index; for example, (1, arr, 0, 2)
			// writes list elements 1 and 2 into arr[0] and arr[1].
			obj.CopyTo(arg0,arg1,arg2,arg3);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.AwardConfig>.CopyTo");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exists(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		// The predicate can come in two forms: an existing .NET Predicate object, or a Lua
		// function that is wrapped below.
		System.Predicate<telnorix.proto.config.AwardConfig> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 // Non-function values are read as a .NET delegate of the exact Predicate type; this
			 // pattern repeats in every predicate-taking method here.
			 arg0 = (System.Predicate<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.AwardConfig>));
		}
		else
		{	
			// The wrapper captures both the LuaFunction and the state L. That is only valid
			// because List calls the predicate synchronously, before this callback returns.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (telnorix.proto.config.AwardConfig param0) =>
			{
				// BeginPCall records the stack top, and the element is pushed as the single
				// argument. PopValues collects the results above that mark, and EndPCall restores
				// the stack, so repeated calls across a long list do not leave values behind.
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				// The first result is cast straight to bool, so the Lua function must return a
				// boolean; anything else makes the cast throw inside the list method.
				return (bool)objs[0];
			};
		}
		
		// Exists stops at the first element the predicate accepts, so the Lua function may run on
		// fewer elements than Count.
		bool o = obj.Exists(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Reads self and the predicate the same way as Exists, with the same two accepted
		// predicate forms.
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		System.Predicate<telnorix.proto.config.AwardConfig> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.AwardConfig>));
		}
		else
		{	
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (telnorix.proto.config.AwardConfig param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs[0];
			};
		}
		
		// Returns the first matching element, or the element type's default value when none
		// matches; Lua callers cannot tell that apart from a stored default element.
		telnorix.proto.config.AwardConfig o = obj.Find(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Reads self and the predicate the same way as Exists.
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		System.Predicate<telnorix.proto.config.AwardConfig> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.AwardConfig>));
		}
		else
		{	
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (telnorix.proto.config.AwardConfig param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs[0];
			};
		}
		
		// Builds a new list of every matching element in original order; the predicate runs once
		// per element and the source list is not modified.
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> o = obj.FindAll(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindIndex(IntPtr L)
	{
		// Overloads by count: 2 is (match), 3 is (startIndex, match), 4 is (startIndex, count,
		// match), with the predicate always in the last slot.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			System.Predicate<telnorix.proto.config.AwardConfig> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Predicate<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.AwardConfig>));
			}
			else
			{	
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (telnorix.proto.config.AwardConfig param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (bool)objs[0];
				};
			}
		
			// Returns the zero-based index of the first match, or -1 when nothing matches.
			int o = obj.FindIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			// startIndex is zero-based and may equal Count, which searches nothing and gives -1;
			// larger values throw ArgumentOutOfRangeException.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.config.AwardConfig> arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (System.Predicate<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.config.AwardConfig>));
			}
			else
			{	
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (telnorix.proto.config.AwardConfig param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (bool)objs[0];
				};
			}
		
			int o = obj.FindIndex(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			// Searches forward through count elements starting at startIndex; for example, (2, 3,
			// f) tests indices 2, 3 and 4.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.config.AwardConfig> arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (System.Predicate<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.config.AwardConfig>));
			}
			else
			{	
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (telnorix.proto.config.AwardConfig param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (bool)objs[0];
				};
			}
		
			int o = obj.FindIndex(arg0,arg1,arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.AwardConfig>.FindIndex");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLast(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Reads self and the predicate the same way as Exists.
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		System.Predicate<telnorix.proto.config.AwardConfig> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.AwardConfig>));
		}
		else
		{	
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (telnorix.proto.config.AwardConfig param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs[0];
			};
		}
		
		// Scans from the end, so with two matches at indices 1 and 4 it returns the element at 4;
		// a miss gives the default value, as with Find.
		telnorix.proto.config.AwardConfig o = obj.FindLast(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLastIndex(IntPtr L)
	{
		// Overloads by count like FindIndex, but the search runs backward from the start index.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			System.Predicate<telnorix.proto.config.AwardConfig> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Predicate<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.AwardConfig>));
			}
			else
			{	
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (telnorix.proto.config.AwardConfig param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (bool)objs[0];
				};
			}
		
			// Returns the index of the last match, or -1 when nothing matches.
			int o = obj.FindLastIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			// The search runs from this zero-based index down to 0; for example, startIndex 3
			// tests 3, 2, 1 and 0 in that order.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.config.AwardConfig> arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (System.Predicate<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.config.AwardConfig>));
			}
			else
			{	
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (telnorix.proto.config.AwardConfig param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (bool)objs[0];
				};
			}
		
			int o = obj.FindLastIndex(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			// Backward search over count elements ending at startIndex: (5, 3, f) tests indices 5,
			// 4 and 3.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.config.AwardConfig> arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (System.Predicate<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.config.AwardConfig>));
			}
			else
			{	
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (telnorix.proto.config.AwardConfig param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (bool)objs[0];
				};
			}
		
			int o = obj.FindLastIndex(arg0,arg1,arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.AwardConfig>.FindLastIndex");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForEach(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Reads self and the action the same way as Exists, but the delegate type is Action, so
		// nothing is returned per element.
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		System.Action<telnorix.proto.config.AwardConfig> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Action<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<telnorix.proto.config.AwardConfig>));
		}
		else
		{	
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (telnorix.proto.config.AwardConfig param0) =>
			{
				// The Lua callback runs once per element in index order; any values it returns are
				// not read.
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				// EndPCall is called without PopValues here; it resets the stack to the saved top,
				// which clears whatever the Lua function left there.
				func.EndPCall(top);
			};
		}
		
		obj.ForEach(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumerator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		// List's enumerator is a struct, and copies of it track their positions separately.
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig>.Enumerator o = obj.GetEnumerator();
		// Boxing into the non-generic IEnumerator gives Lua one heap object whose position
		// advances with each MoveNext; adding or removing elements afterwards makes the next
		// MoveNext throw InvalidOperationException.
		LuaScriptMgr.Push(L, (System.Collections.IEnumerator)o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returns a new list holding count elements from index onward; the elements themselves are
		// shared with the source, not cloned, and index plus count must not exceed Count.
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> o = obj.GetRange(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IndexOf(IntPtr L)
	{
		// Overloads by count: 2 is (item), 3 is (item, index), 4 is (item, index, count), all
		// matched with the default equality comparer.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			telnorix.proto.config.AwardConfig arg0 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.AwardConfig));
			// Returns the zero-based index of the first equal element, or -1.
			int o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			telnorix.proto.config.AwardConfig arg0 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.AwardConfig));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// The search starts at the given zero-based index and runs to the end.
			int o = obj.IndexOf(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			telnorix.proto.config.AwardConfig arg0 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.AwardConfig));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			// Searches count elements from index forward; index plus count beyond Count throws
			// ArgumentOutOfRangeException.
			int o = obj.IndexOf(arg0,arg1,arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.AwardConfig>.IndexOf");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Insert(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		// The index must lie between 0 and Count; Count appends, so on a three-element list index
		// 3 adds at the end and index 4 throws.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.config.AwardConfig arg1 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.config.AwardConfig));
		obj.Insert(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InsertRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.IEnumerable<telnorix.proto.config.AwardConfig> arg1 = (System.Collections.Generic.IEnumerable<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.config.AwardConfig>));
		// Inserts the whole sequence at the index and shifts later elements up; index rules match
		// Insert.
		obj.InsertRange(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LastIndexOf(IntPtr L)
	{
		// Overloads by count like IndexOf, but the search runs backward.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			telnorix.proto.config.AwardConfig arg0 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.AwardConfig));
			// Returns the index of the last equal element, or -1.
			int o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			telnorix.proto.config.AwardConfig arg0 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.AwardConfig));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// Searches backward from this zero-based index toward 0.
			int o = obj.LastIndexOf(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			telnorix.proto.config.AwardConfig arg0 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.AwardConfig));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			// Searches backward over count elements ending at index, so (item, 4, 2) compares
			// indices 4 and 3.
			int o = obj.LastIndexOf(arg0,arg1,arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.AwardConfig>.LastIndexOf");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		telnorix.proto.config.AwardConfig arg0 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.AwardConfig));
		// Removes only the first equal element and returns whether one was found; later duplicates
		// stay.
		bool o = obj.Remove(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Reads self and the predicate the same way as Exists.
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		System.Predicate<telnorix.proto.config.AwardConfig> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.AwardConfig>));
		}
		else
		{	
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (telnorix.proto.config.AwardConfig param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs[0];
			};
		}
		
		// Removes every element the predicate accepts and returns how many went; the predicate
		// runs once per element.
		int o = obj.RemoveAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		// Zero-based index from 0 to Count-1; later elements shift down by one, so their indices
		// drop by one.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveAt(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		// Removes count elements starting at index; for example, (1, 2) on five elements leaves
		// original indices 0, 3 and 4.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.RemoveRange(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reverse(IntPtr L)
	{
		// Count 1 reverses the whole list; count 3 is (index, count). Count 2 is rejected.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			obj.Reverse();
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// Reverses only the given span: (1, 3) on [a, b, c, d, e] gives [a, d, c, b, e].
			obj.Reverse(arg0,arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.AwardConfig>.Reverse");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Sort(IntPtr L)
	{
		// Overloads: 1 is the default comparer, 2 is a Comparison or IComparer, 4 is (index,
		// count, comparer). The sort is not stable, so equal elements can change order.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			// Uses the default comparer, which needs AwardConfig to implement IComparable;
			// otherwise List.Sort throws InvalidOperationException.
			obj.Sort();
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.config.AwardConfig>), typeof(System.Comparison<telnorix.proto.config.AwardConfig>)))
		{
			// The type check covers slots 1 and 2, and the Comparison form is tried before
			// IComparer, so a value that passes the Comparison check always takes this branch.
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			System.Comparison<telnorix.proto.config.AwardConfig> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				 // A value that is not a Lua function is taken from the stack as a ready .NET
				 // Comparison delegate.
				 arg0 = (System.Comparison<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else
			{	
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (telnorix.proto.config.AwardConfig param0, telnorix.proto.config.AwardConfig param1) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					// Both elements are pushed in order, and PCall is told there are two
					// arguments.
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(top, 2);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					// Lua numbers arrive boxed as double, so they are unboxed to double and then
					// truncated to int; a return of -0.5 becomes 0, so the two elements count as
					// equal.
					return (int)(double)objs[0];
				};
			}
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.config.AwardConfig>), typeof(System.Collections.Generic.IComparer<telnorix.proto.config.AwardConfig>)))
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			// Reached only when slot 2 fails the Comparison check but passes the IComparer check.
			System.Collections.Generic.IComparer<telnorix.proto.config.AwardConfig> arg0 = (System.Collections.Generic.IComparer<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetLuaObject(L, 2);
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// Sorts only count elements starting at index; the comparer slot is read as a .NET
			// IComparer, not a Lua function.
			System.Collections.Generic.IComparer<telnorix.proto.config.AwardConfig> arg2 = (System.Collections.Generic.IComparer<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<telnorix.proto.config.AwardConfig>));
			obj.Sort(arg0,arg1,arg2);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.AwardConfig>.Sort");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToArray(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		// ToArray copies the elements into a new array, so later changes to the list do not affect
		// what Lua received.
		telnorix.proto.config.AwardConfig[] o = obj.ToArray();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrimExcess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		// Shrinks Capacity to Count only when the list uses less than about 90 percent of its
		// capacity; otherwise nothing changes.
		obj.TrimExcess();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrueForAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Reads self and the predicate the same way as Exists.
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		System.Predicate<telnorix.proto.config.AwardConfig> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.AwardConfig>));
		}
		else
		{	
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (telnorix.proto.config.AwardConfig param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs[0];
			};
		}
		
		// Stops at the first element the predicate rejects; an empty list returns true without
		// calling the predicate.
		bool o = obj.TrueForAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		// The index is zero-based and the cast truncates; on a three-element list, 0 to 2 are
		// valid and 3 throws ArgumentOutOfRangeException.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.config.AwardConfig o = obj[arg0];
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.AwardConfig> obj = (System.Collections.Generic.List<telnorix.proto.config.AwardConfig>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.AwardConfig>");
		// Same zero-based index rules as get_Item.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.config.AwardConfig arg1 = (telnorix.proto.config.AwardConfig)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.config.AwardConfig));
		// Replaces an existing slot and does not grow the list; index Count throws rather than
		// appending, so callers must use Add or Insert for that.
		obj[arg0] = arg1;
		return 0;
	}
}
