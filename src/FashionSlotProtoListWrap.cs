/*
 * Exposes a .NET List of FashionSlotProto to Lua scripts through LuaInterface under the Lua name
 * FashionSlotProtoList. Register hands a table of static callbacks and a Capacity/Count field pair
 * to LuaScriptMgr.RegisterLib. Each callback reads its arguments from the Lua stack by position,
 * with the list at slot 1, calls the matching List<T> member, pushes any result and returns how
 * many values it pushed. Overloads are picked by argument count, and delegate parameters accept
 * either a .NET delegate or a plain Lua function.
 */
using LuaInterface;

public class FashionSlotProtoListWrap
{
	/// <summary>
	/// Holds no state; every member of the class is static.
	/// </summary>
	public FashionSlotProtoListWrap()
	{
	}
	/// <summary>
	/// Cached Type of the wrapped list, returned to Lua by GetClassType; Register repeats the same
	/// typeof expression, so both must name the same closed generic type if the element type
	/// changes.
	/// </summary>
	private static System.Type classType = typeof(System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>);

	/// <summary>
	/// Must run against a Lua state before any script uses FashionSlotProtoList; each LuaMethod
	/// pairs a script-facing name with a static callback, so editing a string here changes the Lua
	/// API without touching the C# method it points to.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// New and GetClassType are the only names that differ from a List<T> member; get_Item and
		// set_Item stand in for the indexer, since Lua calls them as ordinary methods.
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
			new LuaMethod("New", _CreateFashionSlotProtoList),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Capacity gets a getter and a setter, while Count gets only a getter, passing null where
		// the setter would go.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Capacity", get_Capacity, set_Capacity),
			new LuaField("Count", get_Count, null),
		};

		// The last argument names object as the base type of the registered class.
		LuaScriptMgr.RegisterLib(L, "FashionSlotProtoList", typeof(System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFashionSlotProtoList(System.IntPtr L)
	{
		// lua_gettop gives the number of arguments Lua passed; the constructor overload is chosen
		// from it and, for one argument, from that argument's type.
		int count = LuaDLL.lua_gettop(L);

		// No arguments gives an empty list with the default capacity.
		if (count == 0)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = new System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>();
			LuaScriptMgr.PushObject(L, obj);
			// Returning 1 tells Lua that one value, the new list, was pushed.
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(int)))
		{
			// The int test comes before the IEnumerable test, so New(10) makes an empty list with
			// Capacity 10 and Count 0 rather than enumerating the number. The Lua number is
			// truncated toward zero, so 10.9 also gives 10. A negative value makes the List
			// constructor throw ArgumentOutOfRangeException.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = new System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.FashionSlotProto>)))
		{
			// A single non-int argument that passes the IEnumerable check is enumerated once and
			// its elements are copied in, so later changes to the source do not show in the new
			// list.
			System.Collections.Generic.IEnumerable<telnorix.proto.msg.FashionSlotProto> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.FashionSlotProto>));
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = new System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Reached for two or more arguments, or for one argument that matches neither type;
			// the error is raised in the Lua state.
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FashionSlotProto>.New");
			return 0;
		}
	}

	/// <summary>
	/// Get  class type in lua
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached System.Type of the wrapped list as the single return value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// get field Capacity
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Capacity(System.IntPtr L)
	{
		// GetLuaObject fetches slot 1 without a type check. A nil there gives null, which the
		// branch below reports; an object of another type would make the cast throw
		// InvalidCastException instead.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> o = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)obj;
	    if(o==null)
	    {
			// The error text separates a plain Lua table from nil or other values, so a script
			// that asks a table of its own for Capacity sees an unknown-member message.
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
	    // Capacity is the number of allocated slots and is never below Count; after New(10) and
	    // three Adds it reads 10 while Count reads 3.
	    LuaScriptMgr.Push(L, o.Capacity);
		return 1;
	}

	/// <summary>
	/// get field Count
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Count(System.IntPtr L)
	{
		// Same lookup and error reporting as get_Capacity, but for the number of stored elements.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> o = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)obj;
	    if(o==null)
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
	    // Count bounds the indices that get_Item, set_Item and RemoveAt accept: 0 through Count-1.
	    LuaScriptMgr.Push(L, o.Count);
		return 1;
	}

	/// <summary>
	/// set field Capacity
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Capacity(System.IntPtr L)
	{
		// Same null handling as the getters, so assigning Capacity on nil or on a table raises the
		// same messages.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> o = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)obj;
	    if(o==null)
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
	    // The new value is read from slot 3, and slot 2 is skipped. It is truncated to int, and a
	    // value below Count makes List<T> throw ArgumentOutOfRangeException. Setting it to Count
	    // after removals releases spare slots: a capacity of 10 holding 3 items shrinks to 3.
	    o.Capacity =  (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// invoke method Add
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(System.IntPtr L)
	{
		// CheckArgsCount demands exactly the list and one element. A script that writes
		// list.Add(x) instead of list:Add(x) passes only x and is rejected here.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		// The element is fetched from slot 2 with FashionSlotProto as the expected type.
		telnorix.proto.msg.FashionSlotProto arg0 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FashionSlotProto));
		// Appending raises Count by one and grows Capacity first if it is already full.
		obj.Add(arg0);
		// Returns 0 because nothing is pushed back to Lua.
		return 0;
	}

	/// <summary>
	/// invoke method AddRange
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		System.Collections.Generic.IEnumerable<telnorix.proto.msg.FashionSlotProto> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.FashionSlotProto>));
		// The source elements keep their order and go after the current last element.
		obj.AddRange(arg0);
		return 0;
	}

	/// <summary>
	/// invoke method AsReadOnly
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AsReadOnly(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		// AsReadOnly returns a wrapper over this same list rather than a copy, so Lua sees later
		// Adds and Removes through it but cannot change the list through it.
		System.Collections.ObjectModel.ReadOnlyCollection<telnorix.proto.msg.FashionSlotProto> o = obj.AsReadOnly();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// invoke method BinarySearch
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BinarySearch(System.IntPtr L)
	{
		// Overloads are chosen by count alone: 2 is (item), 3 is (item, comparer), and 5 is
		// (index, count, item, comparer).
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			telnorix.proto.msg.FashionSlotProto arg0 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FashionSlotProto));
			// The list must already be sorted by the same ordering. A miss returns the bitwise
			// complement of the insertion point: an item that belongs between indices 1 and 2
			// gives ~2, which is -3. With no comparer, the default comparer throws
			// InvalidOperationException if FashionSlotProto implements neither IComparable<T> nor
			// IComparable.
			int o = obj.BinarySearch(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			telnorix.proto.msg.FashionSlotProto arg0 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FashionSlotProto));
			// The comparer must be a .NET IComparer object; unlike the predicate parameters
			// elsewhere, a Lua function is not wrapped here.
			System.Collections.Generic.IComparer<telnorix.proto.msg.FashionSlotProto> arg1 = (System.Collections.Generic.IComparer<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.FashionSlotProto>));
			int o = obj.BinarySearch(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			// Only indices index through index+count-1 are searched: index 2 and count 3 examine
			// 2, 3 and 4. A returned complement is still relative to the whole list.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			telnorix.proto.msg.FashionSlotProto arg2 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 4, typeof(telnorix.proto.msg.FashionSlotProto));
			System.Collections.Generic.IComparer<telnorix.proto.msg.FashionSlotProto> arg3 = (System.Collections.Generic.IComparer<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.FashionSlotProto>));
			int o = obj.BinarySearch(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Four arguments, and any count other than 2, 3 or 5, end here.
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FashionSlotProto>.BinarySearch");
			return 0;
		}
	}

	/// <summary>
	/// invoke method Clear
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		// Clear sets Count to 0 but leaves Capacity unchanged; TrimExcess can release the storage
		// afterwards.
		obj.Clear();
		return 0;
	}

	/// <summary>
	/// invoke method Contains
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Contains(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		telnorix.proto.msg.FashionSlotProto arg0 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FashionSlotProto));
		// Matching uses the element type's Equals, so whether two distinct objects compare equal
		// depends on how FashionSlotProto implements it.
		bool o = obj.Contains(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// invoke method CopyTo
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyTo(System.IntPtr L)
	{
		// Count 2 copies the whole list to the array from slot 0, count 3 adds a start offset in
		// the array, and count 5 copies a slice; any other count raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			// The destination array must have at least Count slots, or CopyTo throws
			// ArgumentException.
			telnorix.proto.msg.FashionSlotProto[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.FashionSlotProto>(L, 2);
			obj.CopyTo(arg0);
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			telnorix.proto.msg.FashionSlotProto[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.FashionSlotProto>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// arg1 is where writing starts in the array; with Count 4 and offset 2 the array needs
			// length 6 or more.
			obj.CopyTo(arg0,arg1);
			return 0;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			// Argument order follows CopyTo(index, array, arrayIndex, count): index 1, offset 0
			// and count 2 write list elements 1 and 2 to array slots 0 and 1.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			telnorix.proto.msg.FashionSlotProto[] arg1 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.FashionSlotProto>(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			obj.CopyTo(arg0,arg1,arg2,arg3);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FashionSlotProto>.CopyTo");
			return 0;
		}
	}

	/// <summary>
	/// invoke method Exists
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exists(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		// The predicate is built in one of two ways, depending on the Lua type at slot 2.
		System.Predicate<telnorix.proto.msg.FashionSlotProto> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION )
		{
			 // Any value other than a Lua function is expected to be a .NET Predicate object
			 // already held by the binding.
			 arg0 = (System.Predicate<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FashionSlotProto>));
		}
		else
		{
			// A Lua function is wrapped in a C# lambda that List<T> invokes once per element it
			// tests; the lambda captures L and func and is used only during this call.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
                // BeginPCall returns the stack top to restore later. The element is pushed as the
                // only argument, matching the 1 passed to PCall, and PopValues collects the
                // results above that top before EndPCall resets the stack.
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(top, 1);
                var ret = func.PopValues(top);
                func.EndPCall(top);
                // Only the first result is read, and it is unboxed straight to bool, so the Lua
                // function must return true or false; any boxed value that is not a bool makes the
                // unboxing throw.
                return (bool)ret[0];
			};
		}

		// Exists stops at the first element for which the predicate is true, so the Lua function
		// may run fewer than Count times; on an empty list it never runs and the result is false.
		bool o = obj.Exists(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// invoke method Find
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		System.Predicate<telnorix.proto.msg.FashionSlotProto> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION )
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FashionSlotProto>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(top, 1);
                var ret = func.PopValues(top);
                func.EndPCall(top);
                return (bool)ret[0];
			};
		}

		// Returns the first match, or the default value of FashionSlotProto when nothing matches.
		telnorix.proto.msg.FashionSlotProto o = obj.Find(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// invoke method FindAll
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindAll(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		System.Predicate<telnorix.proto.msg.FashionSlotProto> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION )
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FashionSlotProto>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(top, 1);
                var ret = func.PopValues(top);
                func.EndPCall(top);
                return (bool)ret[0];
			};
		}

		// FindAll builds a new list of the matches in their original order; adding to or removing
		// from that list leaves obj unchanged.
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> o = obj.FindAll(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// invoke method FindIndex
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindIndex(System.IntPtr L)
	{
		// Count picks the overload: 2 searches the whole list, 3 starts at an index, and 4
		// searches index through index+count-1. The predicate is always the last argument.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			System.Predicate<telnorix.proto.msg.FashionSlotProto> arg0 = null;
		    LuaTypes funcType = LuaDLL.lua_type(L, 2);

		    if (funcType != LuaTypes.LUA_TFUNCTION )
		    {
		    	 arg0 = (System.Predicate<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FashionSlotProto>));
		    }
		    else
		    {
		    	LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
		    	arg0 = (param0) =>
		    	{
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    var ret = func.PopValues(top);
                    func.EndPCall(top);
                    return (bool)ret[0];
		    	};
		    }

			// Returns the zero-based index of the first match, or -1 when none is found.
			int o = obj.FindIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			// On a 5-element list, start 3 tests only elements 3 and 4; a start above Count throws
			// ArgumentOutOfRangeException.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.msg.FashionSlotProto> arg1 = null;
		    LuaTypes funcType = LuaDLL.lua_type(L, 3);

		    if (funcType != LuaTypes.LUA_TFUNCTION )
		    {
		    	 arg1 = (System.Predicate<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.FashionSlotProto>));
		    }
		    else
		    {
		    	LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
		    	arg1 = (param0) =>
		    	{
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    var ret = func.PopValues(top);
                    func.EndPCall(top);
                    return (bool)ret[0];
		    	};
		    }

			int o = obj.FindIndex(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			// Start 1 and count 2 test only elements 1 and 2.
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.msg.FashionSlotProto> arg2 = null;
		    LuaTypes funcType = LuaDLL.lua_type(L, 4);

		    if (funcType != LuaTypes.LUA_TFUNCTION )
		    {
		    	 arg2 = (System.Predicate<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.FashionSlotProto>));
		    }
		    else
		    {
		    	LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
		    	arg2 = (param0) =>
		    	{
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    var ret = func.PopValues(top);
                    func.EndPCall(top);
                    return (bool)ret[0];
		    	};
		    }

			int o = obj.FindIndex(arg0,arg1,arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FashionSlotProto>.FindIndex");
			return 0;
		}
	}

	/// <summary>
	/// invoke method FindLast
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLast(System.IntPtr L)
	{
		// Wraps the predicate the same way Find does, but scans from the end, so the match nearest
		// the end is returned.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		System.Predicate<telnorix.proto.msg.FashionSlotProto> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION )
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FashionSlotProto>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(top, 1);
                var ret = func.PopValues(top);
                func.EndPCall(top);
                return (bool)ret[0];
			};
		}

		telnorix.proto.msg.FashionSlotProto o = obj.FindLast(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// invoke method FindLastIndex
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindLastIndex(System.IntPtr L)
	{
		// The 3- and 4-argument forms search backwards from the start index: start 4 and count 3
		// test elements 4, 3 and 2 in that order.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			System.Predicate<telnorix.proto.msg.FashionSlotProto> arg0 = null;
		    LuaTypes funcType = LuaDLL.lua_type(L, 2);

		    if (funcType != LuaTypes.LUA_TFUNCTION )
		    {
		    	 arg0 = (System.Predicate<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FashionSlotProto>));
		    }
		    else
		    {
		    	LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
		    	arg0 = (param0) =>
		    	{
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    var ret = func.PopValues(top);
                    func.EndPCall(top);
                    return (bool)ret[0];
		    	};
		    }

			int o = obj.FindLastIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.msg.FashionSlotProto> arg1 = null;
		    LuaTypes funcType = LuaDLL.lua_type(L, 3);

		    if (funcType != LuaTypes.LUA_TFUNCTION )
		    {
		    	 arg1 = (System.Predicate<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.FashionSlotProto>));
		    }
		    else
		    {
		    	LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
		    	arg1 = (param0) =>
		    	{
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    var ret = func.PopValues(top);
                    func.EndPCall(top);
                    return (bool)ret[0];
		    	};
		    }

			// Backward from the start: start 2 tests elements 2, 1 and 0.
			int o = obj.FindLastIndex(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.msg.FashionSlotProto> arg2 = null;
		    LuaTypes funcType = LuaDLL.lua_type(L, 4);

		    if (funcType != LuaTypes.LUA_TFUNCTION )
		    {
		    	 arg2 = (System.Predicate<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.FashionSlotProto>));
		    }
		    else
		    {
		    	LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
		    	arg2 = (param0) =>
		    	{
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    func.PCall(top, 1);
                    var ret = func.PopValues(top);
                    func.EndPCall(top);
                    return (bool)ret[0];
		    	};
		    }

			int o = obj.FindLastIndex(arg0,arg1,arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FashionSlotProto>.FindLastIndex");
			return 0;
		}
	}

	/// <summary>
	/// invoke method ForEach
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForEach(System.IntPtr L)
	{
		// The action wrapper pushes each element as the predicate wrappers do, but reads no return
		// value.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		System.Action<telnorix.proto.msg.FashionSlotProto> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION )
		{
			 arg0 = (System.Action<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<telnorix.proto.msg.FashionSlotProto>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(top, 1);
                // EndPCall runs without PopValues, so anything the Lua function returned is
                // discarded.
                func.EndPCall(top);
			};
		}

		// The action runs once for each element, from index 0 upward.
		obj.ForEach(arg0);
		return 0;
	}

	/// <summary>
	/// invoke method GetEnumerator
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumerator(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		// List<T>.Enumerator is a struct, so Push stores a boxed copy, and calls on that copy
		// advance only the copy. Adding or removing list elements afterwards makes its MoveNext
		// throw InvalidOperationException.
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>.Enumerator o = obj.GetEnumerator();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// invoke method GetRange
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// GetRange returns a new list holding count elements from index: (1, 2) on five elements
		// yields elements 1 and 2, and a range past the end throws ArgumentException.
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> o = obj.GetRange(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// invoke method IndexOf
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IndexOf(System.IntPtr L)
	{
		// Count selects (item), (item, start) or (item, start, count); each form pushes the first
		// matching index, or -1.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			telnorix.proto.msg.FashionSlotProto arg0 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FashionSlotProto));
			int o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			telnorix.proto.msg.FashionSlotProto arg0 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FashionSlotProto));
			// Searches from the start index to the end; a start equal to Count is allowed and
			// returns -1.
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.IndexOf(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			telnorix.proto.msg.FashionSlotProto arg0 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FashionSlotProto));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// Limits the search to count elements from the start index: start 1 and count 2
			// compare elements 1 and 2.
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.IndexOf(arg0,arg1,arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FashionSlotProto>.IndexOf");
			return 0;
		}
	}

	/// <summary>
	/// invoke method Insert
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Insert(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		// The index is zero-based and may equal Count, which appends; elements at and after it
		// move up by one.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.FashionSlotProto arg1 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.FashionSlotProto));
		obj.Insert(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// invoke method InsertRange
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InsertRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.IEnumerable<telnorix.proto.msg.FashionSlotProto> arg1 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.FashionSlotProto>));
		// Inserts every source element before the given index, keeping their order: inserting x
		// and y at 1 into [a, b, c] gives [a, x, y, b, c].
		obj.InsertRange(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// invoke method LastIndexOf
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LastIndexOf(System.IntPtr L)
	{
		// Takes the same argument shapes as IndexOf but searches backwards, so a start index marks
		// where the backward scan begins.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			telnorix.proto.msg.FashionSlotProto arg0 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FashionSlotProto));
			int o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			telnorix.proto.msg.FashionSlotProto arg0 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FashionSlotProto));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.LastIndexOf(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			telnorix.proto.msg.FashionSlotProto arg0 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FashionSlotProto));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			// Start 4 and count 2 compare only elements 4 and 3.
			int o = obj.LastIndexOf(arg0,arg1,arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FashionSlotProto>.LastIndexOf");
			return 0;
		}
	}

	/// <summary>
	/// invoke method Remove
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Remove(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		telnorix.proto.msg.FashionSlotProto arg0 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.FashionSlotProto));
		// Removes only the first equal element and pushes true if one was found, false otherwise.
		bool o = obj.Remove(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// invoke method RemoveAll
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAll(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		System.Predicate<telnorix.proto.msg.FashionSlotProto> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION )
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FashionSlotProto>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(top, 1);
                var ret = func.PopValues(top);
                func.EndPCall(top);
                return (bool)ret[0];
			};
		}

		// RemoveAll calls the predicate on every element, removes all matches in one pass and
		// pushes how many were removed; removing 2 of 5 leaves Count at 3.
		int o = obj.RemoveAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// invoke method RemoveAt
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAt(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// RemoveAt(0) removes the first element; any index outside 0..Count-1 throws
		// ArgumentOutOfRangeException.
		obj.RemoveAt(arg0);
		return 0;
	}

	/// <summary>
	/// invoke method RemoveRange
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Removes count elements starting at index: (1, 2) on [a, b, c, d] leaves [a, d].
		obj.RemoveRange(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// invoke method Reverse
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reverse(System.IntPtr L)
	{
		// One argument reverses the whole list; three arguments reverse only count elements from
		// index, so (1, 3) on [a, b, c, d, e] gives [a, d, c, b, e].
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			obj.Reverse();
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.Reverse(arg0,arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FashionSlotProto>.Reverse");
			return 0;
		}
	}

	/// <summary>
	/// invoke method Sort
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Sort(System.IntPtr L)
	{
		// Count 1 sorts with the default comparer. Count 2 is split by the type at slot 2, with
		// the Comparison form tested before the IComparer form. Count 4 sorts a sub-range with a
		// comparer.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			// Default ordering needs FashionSlotProto to implement IComparable<T> or IComparable;
			// otherwise InvalidOperationException is thrown.
			obj.Sort();
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>), typeof(System.Comparison<telnorix.proto.msg.FashionSlotProto>)))
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			System.Comparison<telnorix.proto.msg.FashionSlotProto> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION )
			{
				 // Unlike the predicate paths, a non-function value is fetched with GetLuaObject,
				 // which has no type check, and is cast directly to Comparison.
				 arg0 = (System.Comparison<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				// Both elements are pushed as the Lua function's arguments, matching the 2 passed
				// to PCall.
				arg0 = (param0, param1) =>
				{
                    int top = func.BeginPCall();
                    LuaScriptMgr.PushObject(L, param0);
                    LuaScriptMgr.PushObject(L, param1);
                    func.PCall(top, 2);
                    var ret = func.PopValues(top);
                    func.EndPCall(top);
                    // The result is unboxed as double, then truncated to int: -1 stays -1, but 0.7
                    // becomes 0 and counts as equal. The function must return a consistent
                    // negative, zero or positive number for any pair it is given.
                    return (int)(double)ret[0];
				};
			}

			// List<T>.Sort is not stable, so elements that compare equal may change their relative
			// order.
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>), typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.FashionSlotProto>)))
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			// Reached when slot 2 holds an IComparer; like the Comparison path, it is fetched
			// without a type check and cast directly.
			System.Collections.Generic.IComparer<telnorix.proto.msg.FashionSlotProto> arg0 = (System.Collections.Generic.IComparer<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetLuaObject(L, 2);
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// (2, 3, cmp) reorders elements 2 to 4 and leaves the rest in place; a null comparer
			// falls back to the default ordering.
			System.Collections.Generic.IComparer<telnorix.proto.msg.FashionSlotProto> arg2 = (System.Collections.Generic.IComparer<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.FashionSlotProto>));
			obj.Sort(arg0,arg1,arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.FashionSlotProto>.Sort");
			return 0;
		}
	}

	/// <summary>
	/// invoke method ToArray
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToArray(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		// ToArray copies the elements into a new array, which is pushed with PushArray rather than
		// PushObject; later changes to the list do not affect it.
		telnorix.proto.msg.FashionSlotProto[] o = obj.ToArray();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// invoke method TrimExcess
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrimExcess(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		// TrimExcess sets Capacity to Count only when the list fills less than about 90 percent of
		// its capacity: capacity 16 with 4 items drops to 4, while capacity 10 with 10 items stays
		// at 10.
		obj.TrimExcess();
		return 0;
	}

	/// <summary>
	/// invoke method TrueForAll
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TrueForAll(System.IntPtr L)
	{
		// Wraps the predicate as Exists does; TrueForAll stops at the first false, and an empty
		// list yields true without calling the function.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		System.Predicate<telnorix.proto.msg.FashionSlotProto> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION )
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.FashionSlotProto>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
                int top = func.BeginPCall();
                LuaScriptMgr.PushObject(L, param0);
                func.PCall(top, 1);
                var ret = func.PopValues(top);
                func.EndPCall(top);
                return (bool)ret[0];
			};
		}

		bool o = obj.TrueForAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// get array value item
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Item(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		// The index is zero-based, so index 1 reads the second element; values outside 0..Count-1
		// throw ArgumentOutOfRangeException rather than yielding nil.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.FashionSlotProto o = obj[arg0];
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// set array value item
	/// </summary>
	/// <param name="L"></param>
	/// <returns></returns>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Item(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto> obj = (System.Collections.Generic.List<telnorix.proto.msg.FashionSlotProto>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.FashionSlotProto>");
		// Replaces the element at an existing index and cannot append: index Count throws
		// ArgumentOutOfRangeException, so scripts must use Add or Insert to grow the list.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.FashionSlotProto arg1 = (telnorix.proto.msg.FashionSlotProto)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.FashionSlotProto));
		obj[arg0] = arg1;
		return 0;
	}
}
