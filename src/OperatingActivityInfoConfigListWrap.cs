/*
 * Exposes a .NET List of OperatingActivityInfo config records to Lua scripts through the
 * LuaInterface binding layer. Register builds a table of named callbacks and two property
 * accessors and hands them to LuaScriptMgr.RegisterLib under the global name
 * OperatingActivityInfoConfigList, with "New" bound to the constructor. Each callback follows one
 * shape: it reads the list from stack slot 1, converts the remaining Lua arguments to .NET values,
 * calls the matching List member, pushes any result and returns how many values it pushed. Members
 * with several .NET overloads pick one by how many Lua arguments arrived. Delegate parameters
 * accept a .NET delegate or a plain Lua function; a Lua function is wrapped so the List can call
 * back into Lua while the outer call is still running.
 */
using LuaInterface;

public class OperatingActivityInfoConfigListWrap {
	/// <summary>
	/// Closed generic type handed back to Lua by GetClassType; it is the same List type that
	/// Register passes to RegisterLib.
	/// </summary>
	private static System.Type classType = typeof(System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>);

	/// <summary>
	/// Registers every callback below on the given Lua state. A method that is not listed in regs
	/// or fields cannot be reached from Lua, even though it still compiles.
	/// </summary>
	public static void Register(System.IntPtr L) {
		// Each entry pairs the name Lua code uses with its static callback. get_Item and set_Item
		// give indexed access. New and GetClassType are the only entries that do not read an
		// existing list from slot 1.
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
			new LuaMethod("New", _CreateOperatingActivityInfoConfigList),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Capacity is given both a getter and a setter. Count passes null as its setter, so Lua
		// can only read Count.
		LuaField[] fields = new LuaField[]{
			new LuaField("Capacity", get_Capacity, set_Capacity),
			new LuaField("Count", get_Count, null),
		};

		// Registers the same closed List type that classType holds, and passes typeof(object) as
		// its base type.
		LuaScriptMgr.RegisterLib(L, "OperatingActivityInfoConfigList", typeof(System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>), regs, fields, typeof(object));
	}

	/// <summary>
	/// Constructor behind New. With no arguments it makes an empty list. With one argument the type
	/// decides: an Int32 sets the initial capacity, and an IEnumerable of elements is copied in.
	/// The number test runs first, so a numeric argument is always read as a capacity: New(16)
	/// yields an empty list with Capacity 16. A negative capacity makes the List constructor throw
	/// ArgumentOutOfRangeException. Any other call shape raises a Lua error and pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateOperatingActivityInfoConfigList(System.IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		if (count == 0) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = new System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int32))) {
			// Lua numbers are doubles, and the cast drops any fraction toward zero, so 16.9 gives
			// a capacity of 16.
			System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = new System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.config.OperatingActivityInfo>))) {
			System.Collections.Generic.IEnumerable<telnorix.proto.config.OperatingActivityInfo> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.config.OperatingActivityInfo>));
			// The List constructor copies the sequence's items as they are now, so later changes
			// to the source do not reach the new list.
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = new System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.OperatingActivityInfo>.New");
			return 0;
		}
	}

	/// <summary>
	/// Pushes the cached classType and reports one result. It does not look at any arguments on the
	/// stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for Capacity, the number of allocated slots, which is never below Count. Slot 1 holds
	/// the receiver, read through GetLuaObject and cast to the list type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Capacity(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)o;

		// The error text depends on the Lua type found in slot 1: a table is reported as lacking
		// the member, and anything else as an attempt to index nil.
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Capacity");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Capacity);
		return 1;
	
	}

	/// <summary>
	/// Uses the same receiver checks as get_Capacity, then pushes Count, the number of stored
	/// elements. Indexes valid for get_Item and set_Item run from 0 to Count minus 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Count(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Count");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Count);
		return 1;
	
	}

	/// <summary>
	/// Setter for Capacity. After the receiver check it takes the new value from slot 3; slot 2 is
	/// not read here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Capacity(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Capacity");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
			}
		}

		// The cast truncates, so 10.7 sets a capacity of 10. A value below Count makes List throw
		// ArgumentOutOfRangeException. A value equal to Count releases every spare slot.
		obj.Capacity = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Appends one element at index Count. The list grows its storage by itself when it is full.
	/// Pushes no result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Add(System.IntPtr L) {
		// The receiver in slot 1 counts toward this total, so a call from Lua supplies the list
		// plus one item.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		telnorix.proto.config.OperatingActivityInfo arg0 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.OperatingActivityInfo));
		obj.Add(arg0);
		return 0;
	}

	/// <summary>
	/// Appends every item of the sequence in enumeration order. A list of 3 plus a sequence of 2
	/// ends with Count 5, and the new items sit at indexes 3 and 4.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AddRange(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Collections.Generic.IEnumerable<telnorix.proto.config.OperatingActivityInfo> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.config.OperatingActivityInfo>));
		obj.AddRange(arg0);
		return 0;
	}

	/// <summary>
	/// Returns a ReadOnlyCollection that wraps this same list rather than a copy. Later Add or
	/// Remove calls on the list show through the wrapper, while the wrapper itself rejects changes.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AsReadOnly(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Collections.ObjectModel.ReadOnlyCollection<telnorix.proto.config.OperatingActivityInfo> o = obj.AsReadOnly();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Binary search, which gives a meaningful answer only when the list is already sorted by the
	/// same ordering. The argument count picks the overload: 2 means item with the default
	/// comparer, 3 adds an IComparer, and 5 means index, count, item and comparer. A hit returns
	/// its zero-based index. A miss returns the bitwise complement of the insertion point, so a
	/// value that belongs at index 2 returns -3. A count of 4 falls through to the Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int BinarySearch(System.IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		if (count == 2) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			telnorix.proto.config.OperatingActivityInfo arg0 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.OperatingActivityInfo));
			System.Int32 o = obj.BinarySearch(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			telnorix.proto.config.OperatingActivityInfo arg0 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.OperatingActivityInfo));
			System.Collections.Generic.IComparer<telnorix.proto.config.OperatingActivityInfo> arg1 = (System.Collections.Generic.IComparer<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<telnorix.proto.config.OperatingActivityInfo>));
			System.Int32 o = obj.BinarySearch(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			telnorix.proto.config.OperatingActivityInfo arg2 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 4, typeof(telnorix.proto.config.OperatingActivityInfo));
			System.Collections.Generic.IComparer<telnorix.proto.config.OperatingActivityInfo> arg3 = (System.Collections.Generic.IComparer<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<telnorix.proto.config.OperatingActivityInfo>));
			System.Int32 o = obj.BinarySearch(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.OperatingActivityInfo>.BinarySearch");
			return 0;
		}
	}

	/// <summary>
	/// Removes every element so that Count becomes 0. Capacity keeps its old value until it is set
	/// or TrimExcess runs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Clear(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		obj.Clear();
		return 0;
	}

	/// <summary>
	/// Scans from the start using the element type's default equality comparer, so the cost grows
	/// with Count. Pushes true or false.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Contains(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		telnorix.proto.config.OperatingActivityInfo arg0 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.OperatingActivityInfo));
		System.Boolean o = obj.Contains(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Copies elements into an array taken from Lua. Two arguments copy the whole list to the start
	/// of the array, three add a destination offset, and five take source index, array, destination
	/// index and count. The array must have room: copying 4 elements at offset 3 needs a length of
	/// at least 7, otherwise List throws ArgumentException.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CopyTo(System.IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		if (count == 2) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			telnorix.proto.config.OperatingActivityInfo[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.config.OperatingActivityInfo>(L, 2);
			obj.CopyTo(arg0);
			return 0;
		}
		else if (count == 3) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			telnorix.proto.config.OperatingActivityInfo[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.config.OperatingActivityInfo>(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.CopyTo(arg0, arg1);
			return 0;
		}
		else if (count == 5) {
			// In the five-argument form the order on the stack is source index first, then the
			// array, then destination index, then count. This order differs from the two- and
			// three-argument forms, where the array sits in slot 2.
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			telnorix.proto.config.OperatingActivityInfo[] arg1 = LuaScriptMgr.GetArrayObject<telnorix.proto.config.OperatingActivityInfo>(L, 3);
			System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			System.Int32 arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			obj.CopyTo(arg0, arg1, arg2, arg3);
			return 0;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.OperatingActivityInfo>.CopyTo");
			return 0;
		}
	}

	/// <summary>
	/// Pushes true when any element satisfies the predicate. Elements are checked in order and the
	/// check stops at the first match. An empty list gives false without calling the predicate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Exists(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Predicate<telnorix.proto.config.OperatingActivityInfo> arg0 = null;
		// A Lua function in slot 2 is wrapped in a .NET closure below. Any other value is
		// converted as an existing Predicate object.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)  {
			arg0 = (System.Predicate<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.OperatingActivityInfo>));
		}
		else {
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// Runs once for each element tested, during the obj.Exists call below, so it reuses
			// the same Lua state L. BeginPCall marks the stack top, the element is pushed, and
			// PCall runs the function with one argument. PopValues then collects the results, and
			// only after that does EndPCall restore the stack. The first result must be a Lua
			// boolean, because the unboxing cast throws on nil, numbers or a missing result.
			arg0 = (param0) =>	{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}

		System.Boolean o = obj.Exists(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Returns the first element the predicate accepts, scanning forward. When nothing matches it
	/// pushes the element type's default value, so a caller cannot tell a miss apart from a
	/// matching default element by the result alone.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Find(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Predicate<telnorix.proto.config.OperatingActivityInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)  {
			arg0 = (System.Predicate<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.OperatingActivityInfo>));
		}
		else {
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// Same per-element wrapping as in Exists. The Lua function is called at most once per
			// element and stops being called after the first match.
			arg0 = (param0) =>	{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}

		telnorix.proto.config.OperatingActivityInfo o = obj.Find(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Collects every matching element, in original order, into a new List and pushes it as a
	/// separate object. Adding to or removing from the result leaves this list unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FindAll(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Predicate<telnorix.proto.config.OperatingActivityInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)  {
			arg0 = (System.Predicate<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.OperatingActivityInfo>));
		}
		else {
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>	{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}

		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> o = obj.FindAll(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// The argument count picks the overload: 2 means a predicate over the whole list, 3 means a
	/// start index and predicate searching to the end, and 4 means a start index, count and
	/// predicate. Pushes the zero-based index of the first match, or -1. For a list of 6,
	/// FindIndex(2, 3, p) examines positions 2, 3 and 4 only.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FindIndex(System.IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		if (count == 2) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			System.Predicate<telnorix.proto.config.OperatingActivityInfo> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)  {
				arg0 = (System.Predicate<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.OperatingActivityInfo>));
			}
			else {
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (param0) =>	{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs[0];
				};
			}

			System.Int32 o = obj.FindIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.config.OperatingActivityInfo> arg1 = null;
			// Here the predicate sits in slot 3, after the start index, so the function-type test
			// and the wrapping read slot 3.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)  {
				arg1 = (System.Predicate<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.config.OperatingActivityInfo>));
			}
			else {
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>	{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs[0];
				};
			}

			System.Int32 o = obj.FindIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.config.OperatingActivityInfo> arg2 = null;
			// In the four-argument form the predicate is in slot 4, after the start index and the
			// count.
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)  {
				arg2 = (System.Predicate<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.config.OperatingActivityInfo>));
			}
			else {
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>	{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs[0];
				};
			}

			System.Int32 o = obj.FindIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.OperatingActivityInfo>.FindIndex");
			return 0;
		}
	}

	/// <summary>
	/// Like Find, but scans from the last element backward, so among several matches the one with
	/// the highest index is returned. Pushes the default value when nothing matches.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FindLast(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Predicate<telnorix.proto.config.OperatingActivityInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)  {
			arg0 = (System.Predicate<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.OperatingActivityInfo>));
		}
		else {
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>	{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}

		telnorix.proto.config.OperatingActivityInfo o = obj.FindLast(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Backward counterpart of FindIndex. With 3 arguments the search starts at the given index and
	/// moves toward 0. With 4 it covers count elements ending at the start index: start 4 with
	/// count 3 examines positions 4, 3 and 2. Pushes -1 when nothing matches.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FindLastIndex(System.IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		if (count == 2) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			System.Predicate<telnorix.proto.config.OperatingActivityInfo> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)  {
				arg0 = (System.Predicate<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.OperatingActivityInfo>));
			}
			else {
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (param0) =>	{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs[0];
				};
			}

			System.Int32 o = obj.FindLastIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.config.OperatingActivityInfo> arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)  {
				arg1 = (System.Predicate<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.config.OperatingActivityInfo>));
			}
			else {
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>	{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs[0];
				};
			}

			System.Int32 o = obj.FindLastIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.config.OperatingActivityInfo> arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)  {
				arg2 = (System.Predicate<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.config.OperatingActivityInfo>));
			}
			else {
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>	{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					return (System.Boolean)objs[0];
				};
			}

			System.Int32 o = obj.FindLastIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.OperatingActivityInfo>.FindLastIndex");
			return 0;
		}
	}

	/// <summary>
	/// Calls the action on each element in list order and pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ForEach(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Action<telnorix.proto.config.OperatingActivityInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)  {
			arg0 = (System.Action<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<telnorix.proto.config.OperatingActivityInfo>));
		}
		else {
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The Lua callback gets each element as its only argument. Any values it returns are
			// left for EndPCall to discard, which is why there is no PopValues step here.
			arg0 = (param0) =>	{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		obj.ForEach(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes an enumerator over the list. It starts before the first element, so MoveNext must be
	/// called before Current is read. Adding or removing elements afterwards invalidates it, and
	/// its next MoveNext throws InvalidOperationException.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetEnumerator(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>.Enumerator o = obj.GetEnumerator();
		// The List enumerator is a struct. Boxing it once to IEnumerator gives Lua a single
		// object, so repeated MoveNext calls move one shared position instead of acting on copies.
		LuaScriptMgr.Push(L, (System.Collections.IEnumerator)o);
		return 1;
	}

	/// <summary>
	/// Returns a new list of count elements starting at index. GetRange(1, 2) on five elements
	/// copies positions 1 and 2. If index plus count runs past Count, List throws
	/// ArgumentException.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetRange(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> o = obj.GetRange(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Forward search using default equality. Two arguments search the whole list, three start at
	/// the given index and run to the end, and four add a count that limits the span. Pushes the
	/// first matching index, or -1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IndexOf(System.IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		if (count == 2) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			telnorix.proto.config.OperatingActivityInfo arg0 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.OperatingActivityInfo));
			System.Int32 o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			telnorix.proto.config.OperatingActivityInfo arg0 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.OperatingActivityInfo));
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Int32 o = obj.IndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			telnorix.proto.config.OperatingActivityInfo arg0 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.OperatingActivityInfo));
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			System.Int32 o = obj.IndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.OperatingActivityInfo>.IndexOf");
			return 0;
		}
	}

	/// <summary>
	/// Inserts at a zero-based index and shifts later elements up by one. The index may equal
	/// Count, which appends. Inserting into a list of 3 at index 1 moves the old items at 1 and 2
	/// to 2 and 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Insert(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.config.OperatingActivityInfo arg1 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.config.OperatingActivityInfo));
		obj.Insert(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Inserts the whole sequence at the index, keeping its order, and shifts later elements up by
	/// the length of the sequence. As with Insert, an index equal to Count appends.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int InsertRange(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.IEnumerable<telnorix.proto.config.OperatingActivityInfo> arg1 = (System.Collections.Generic.IEnumerable<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.config.OperatingActivityInfo>));
		obj.InsertRange(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Backward search using default equality. With 3 arguments it runs from the given index down
	/// to 0, so index 2 checks positions 2, 1 and 0. With 4 it checks count elements ending at that
	/// index. Pushes the highest matching index, or -1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int LastIndexOf(System.IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		if (count == 2) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			telnorix.proto.config.OperatingActivityInfo arg0 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.OperatingActivityInfo));
			System.Int32 o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			telnorix.proto.config.OperatingActivityInfo arg0 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.OperatingActivityInfo));
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Int32 o = obj.LastIndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			telnorix.proto.config.OperatingActivityInfo arg0 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.OperatingActivityInfo));
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			System.Int32 o = obj.LastIndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.OperatingActivityInfo>.LastIndexOf");
			return 0;
		}
	}

	/// <summary>
	/// Removes only the first element equal to the item and pushes whether one was found. Any later
	/// duplicates stay in the list.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Remove(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		telnorix.proto.config.OperatingActivityInfo arg0 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.config.OperatingActivityInfo));
		System.Boolean o = obj.Remove(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Removes every element the predicate accepts and pushes how many were removed. The remaining
	/// elements keep their relative order. The predicate is called once per element.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RemoveAll(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Predicate<telnorix.proto.config.OperatingActivityInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)  {
			arg0 = (System.Predicate<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.OperatingActivityInfo>));
		}
		else {
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>	{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}

		System.Int32 o = obj.RemoveAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Removes the element at a zero-based index and shifts later ones down, so Count drops by one.
	/// An index outside 0 to Count minus 1 throws ArgumentOutOfRangeException.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RemoveAt(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RemoveAt(arg0);
		return 0;
	}

	/// <summary>
	/// Removes count elements starting at index. RemoveRange(1, 2) on [a, b, c, d] leaves [a, d]. A
	/// count of 0 changes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RemoveRange(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.RemoveRange(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// With only the list, reverses all elements in place. With index and count, reverses just that
	/// span: Reverse(1, 3) on [a, b, c, d, e] gives [a, d, c, b, e]. Two arguments are not an
	/// accepted shape and raise the Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Reverse(System.IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		if (count == 1) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			obj.Reverse();
			return 0;
		}
		else if (count == 3) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.Reverse(arg0, arg1);
			return 0;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.OperatingActivityInfo>.Reverse");
			return 0;
		}
	}

	/// <summary>
	/// Sorts in place. One argument uses the element type's default comparer, which throws
	/// InvalidOperationException if the elements cannot be compared. With two arguments, CheckTypes
	/// tests the types of slots 1 and 2 to choose between a Comparison and an IComparer, and the
	/// Comparison branch is tried first. Four arguments sort only positions index to index plus
	/// count minus 1, using the given comparer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Sort(System.IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		if (count == 1) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			obj.Sort();
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>), typeof(System.Comparison<telnorix.proto.config.OperatingActivityInfo>))) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			System.Comparison<telnorix.proto.config.OperatingActivityInfo> arg0 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)  {
				arg0 = (System.Comparison<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else {
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				// Wraps a Lua comparison function. It receives two elements, and its first result
				// is a double truncated to Int32: negative, zero or positive. List.Sort is not stable, so
				// elements the function calls equal may swap places.
				arg0 = (param0, param1) =>	{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(top, 2);
					object[] objs = func.PopValues(top);
					func.EndPCall(top);
					// A Lua result of 0.5 or -0.5 truncates to 0 and counts as equal, so the Lua
					// comparator should return values such as -1, 0 and 1.
					return (System.Int32)(System.Double)objs[0];
				};
			}

			obj.Sort(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>), typeof(System.Collections.Generic.IComparer<telnorix.proto.config.OperatingActivityInfo>))) {
			// IComparer form: the object in slot 2 is read with GetLuaObject and cast, and
			// List.Sort calls its Compare for each comparison it needs.
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			System.Collections.Generic.IComparer<telnorix.proto.config.OperatingActivityInfo> arg0 = (System.Collections.Generic.IComparer<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetLuaObject(L, 2);
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 4) {
			System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Collections.Generic.IComparer<telnorix.proto.config.OperatingActivityInfo> arg2 = (System.Collections.Generic.IComparer<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<telnorix.proto.config.OperatingActivityInfo>));
			obj.Sort(arg0, arg1, arg2);
			return 0;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.config.OperatingActivityInfo>.Sort");
			return 0;
		}
	}

	/// <summary>
	/// Copies the elements into a new array and pushes it with PushArray. Later changes to the list
	/// do not affect that array.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ToArray(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		telnorix.proto.config.OperatingActivityInfo[] o = obj.ToArray();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Lowers Capacity toward Count. List leaves the capacity unchanged when the storage is already
	/// nearly full. Count and the elements are never changed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int TrimExcess(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		obj.TrimExcess();
		return 0;
	}

	/// <summary>
	/// Pushes true only if the predicate accepts every element, and stops at the first rejection.
	/// An empty list gives true without calling the predicate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int TrueForAll(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Predicate<telnorix.proto.config.OperatingActivityInfo> arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)  {
			arg0 = (System.Predicate<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.config.OperatingActivityInfo>));
		}
		else {
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>	{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs = func.PopValues(top);
				func.EndPCall(top);
				return (System.Boolean)objs[0];
			};
		}

		System.Boolean o = obj.TrueForAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Indexer read. The index is zero-based as in .NET, not 1-based as in Lua: get_Item(0) returns
	/// the first element. An index of Count or more throws ArgumentOutOfRangeException.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Item(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.config.OperatingActivityInfo o = obj[arg0];
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Indexer write. It replaces the element at an existing zero-based index and cannot append, so
	/// an index equal to Count throws ArgumentOutOfRangeException. Pushes no result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Item(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo> obj = (System.Collections.Generic.List<telnorix.proto.config.OperatingActivityInfo>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.config.OperatingActivityInfo>");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.config.OperatingActivityInfo arg1 = (telnorix.proto.config.OperatingActivityInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.config.OperatingActivityInfo));
		obj[arg0] = arg1;
		return 0;
	}
}
