/// <summary>
/// Exposes a generic List of ChatBroadcast messages to Lua scripts through a LuaInterface state.
/// Register builds a table of LuaMethod entries and two LuaField properties and hands them to
/// LuaScriptMgr.RegisterLib under the name ChatBroadcastList, so each Lua call lands in one of the
/// static callbacks below. Each instance callback reads its arguments from the Lua stack, with the
/// list itself in slot 1. Where List has several overloads, the callback picks one by argument
/// count, forwards to the matching List method, pushes any result back and returns how many values
/// it pushed. Lua functions passed as predicates, actions or comparisons are wrapped in C#
/// delegates that call back into Lua.
/// </summary>
public class ChatBroadcastListWrap
{
	/// <summary>
	/// Has no state of its own; every binding below is a static method reached through Register.
	/// </summary>
	public ChatBroadcastListWrap()
	{
	}

	/// <summary>
	/// The closed List type pushed back to Lua by GetClassType, so scripts can obtain the
	/// System.Type without naming the generic type themselves.
	/// </summary>
	private static System.Type classType = typeof(System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>);

	/// <summary>
	/// The callbacks are private, so Lua reaches them only through the entries registered here
	/// against the given Lua state.
	/// </summary>
	public static void Register(System.IntPtr L) {
		// Maps each Lua-visible name to its callback. Indexer access is exposed as the explicit
		// methods get_Item and set_Item, and the constructor as New, so a script writes
		// ChatBroadcastList.New() to build a list.
		var lib = new LuaMethod[]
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
			new LuaMethod("New", _CreateChatBroadcastList),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Capacity is registered with both a getter and a setter, Count with a null setter, so
		// only Capacity can be assigned from Lua.
		var fields = new LuaField[]
		{
			new LuaField("Capacity", get_Capacity, set_Capacity),
			new LuaField("Count", get_Count, null),
		};

		// Registers the library under the Lua name ChatBroadcastList for the closed List type,
		// with object as its base type.
		LuaScriptMgr.RegisterLib(L, "ChatBroadcastList", typeof(System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>), lib, fields, typeof(object));
	}

	/// <summary>
	/// Lua constructor. The branch is chosen from the number of stack values and their types: none
	/// gives an empty list, one integer is used as the initial capacity, and one enumerable of
	/// ChatBroadcast is copied into a new list.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateChatBroadcastList(System.IntPtr L) {
		// lua_gettop gives the number of arguments passed to this call, which drives the overload
		// choice.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = new System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Int32)))
		{
			// The integer check comes before the enumerable check, so a numeric argument always
			// selects the capacity overload. The Lua number is truncated toward zero, so New(10.7)
			// reserves 10 slots; a negative value makes the List constructor throw
			// ArgumentOutOfRangeException.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = new System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.ChatBroadcast>)))
		{
			// The source sequence is enumerated once and its elements copied, so later changes to
			// that source do not affect the new list.
			System.Collections.Generic.IEnumerable<telnorix.proto.msg.ChatBroadcast> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.ChatBroadcast>));
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = new System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any other argument shape, such as two arguments or a single string, raises a Lua
			// error naming the method.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.ChatBroadcast>.New");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Reads no arguments; it pushes the cached System.Type and reports one return value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Capacity(System.IntPtr L)
	{
		// Property getter with the receiver in slot 1. GetLuaObject yields the .NET object behind
		// the Lua value, and the cast throws InvalidCastException if that object is a non-null
		// value of some other type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)o;

		// A null receiver is reported with one of two messages: a Lua table means a plain table
		// was indexed instead of a wrapped list, and anything else is treated as indexing nil.
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Capacity");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
			}
		}

		// Reached with a non-null obj because luaL_error raises a Lua error and does not return
		// normally. Capacity is the number of allocated slots and is never below Count.
		LuaScriptMgr.Push(L, obj.Capacity);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Count(System.IntPtr L)
	{
		// Same receiver check as get_Capacity; the value pushed is the number of elements actually
		// stored.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Count");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Count);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Capacity(System.IntPtr L)
	{
		// Setter with the same receiver checks as the getters.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Capacity");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Capacity on a nil value");
			}
		}

		// The new value is read from slot 3; slot 2 is not read. The number is truncated to int,
		// and List throws ArgumentOutOfRangeException if it is below Count, so with 5 elements
		// setting Capacity to 3 fails.
		obj.Capacity = (int)LuaScriptMgr.GetNumber(L, 3);
		// An assignment pushes nothing back, so the callback reports zero results.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Add(System.IntPtr L)
	{
		// CheckArgsCount rejects any call that does not pass exactly the receiver and one item.
		// The receiver comes from slot 1, so scripts call list:Add(item) with the colon form or
		// pass the list explicitly first.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		telnorix.proto.msg.ChatBroadcast arg0 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.ChatBroadcast));
		// Appends after the last element, growing Capacity as needed; duplicates are not rejected.
		obj.Add(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		System.Collections.Generic.IEnumerable<telnorix.proto.msg.ChatBroadcast> arg0 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.ChatBroadcast>));
		// Elements of the sequence are appended in their enumeration order after the current last
		// element.
		obj.AddRange(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AsReadOnly(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		// The read-only wrapper reflects later changes made to this list through its other methods
		// but offers no way to modify the list itself.
		System.Collections.ObjectModel.ReadOnlyCollection<telnorix.proto.msg.ChatBroadcast> o = obj.AsReadOnly();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BinarySearch(System.IntPtr L)
	{
		// Overload chosen by argument count: 2 uses the default comparer, 3 adds an IComparer, 5
		// searches a subrange with an IComparer. A count of 4 has no branch and falls to the
		// error.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			telnorix.proto.msg.ChatBroadcast arg0 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.ChatBroadcast));
			// The list must already be sorted by the same ordering. When the item is absent the
			// result is the bitwise complement of its insertion point: searching for b in [a, c]
			// gives ~1, which is -2.
			int o = obj.BinarySearch(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			telnorix.proto.msg.ChatBroadcast arg0 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.ChatBroadcast));
			// The comparer must be a .NET IComparer object; unlike the predicate arguments
			// elsewhere, a plain Lua function is not wrapped here.
			System.Collections.Generic.IComparer<telnorix.proto.msg.ChatBroadcast> arg1 = (System.Collections.Generic.IComparer<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.ChatBroadcast>));
			int o = obj.BinarySearch(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			// Index and count of the range to search, both zero-based and truncated from Lua
			// numbers; 2 and 3 search positions 2, 3 and 4.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			telnorix.proto.msg.ChatBroadcast arg2 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 4, typeof(telnorix.proto.msg.ChatBroadcast));
			System.Collections.Generic.IComparer<telnorix.proto.msg.ChatBroadcast> arg3 = (System.Collections.Generic.IComparer<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.ChatBroadcast>));
			int o = obj.BinarySearch(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.ChatBroadcast>.BinarySearch");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		// Only the receiver is accepted.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		// Removes every element; Count becomes 0 while Capacity is left as it was.
		obj.Clear();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Contains(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		telnorix.proto.msg.ChatBroadcast arg0 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.ChatBroadcast));
		// Uses the element type's default equality comparer, so whether two distinct ChatBroadcast
		// instances match depends on that type's Equals.
		bool o = obj.Contains(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CopyTo(System.IntPtr L)
	{
		// Overloads by argument count: 2 copies the whole list into the array from index 0, 3 adds
		// a starting array index, 5 copies a given number of elements from a source index to a
		// destination index. A count of 4 raises the error.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			// GetArrayObject turns slot 2 into a ChatBroadcast array; List.CopyTo throws
			// ArgumentException if it has too little room.
			telnorix.proto.msg.ChatBroadcast[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.ChatBroadcast>(L, 2);
			obj.CopyTo(arg0);
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			telnorix.proto.msg.ChatBroadcast[] arg0 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.ChatBroadcast>(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.CopyTo(arg0, arg1);
			return 0;
		}
		else if (count == 5)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			// Argument order follows List.CopyTo(index, array, arrayIndex, count), with the source
			// index before the array. Copying index 1, arrayIndex 0, count 2 from [a, b, c] writes
			// b and c into the first two array slots.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			telnorix.proto.msg.ChatBroadcast[] arg1 = LuaScriptMgr.GetArrayObject<telnorix.proto.msg.ChatBroadcast>(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			obj.CopyTo(arg0, arg1, arg2, arg3);
			return 0;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.ChatBroadcast>.CopyTo");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Exists(System.IntPtr L)
	{
		// The second argument is either a Lua function or a .NET Predicate object; lua_type
		// decides which path builds arg0.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		System.Predicate<telnorix.proto.msg.ChatBroadcast> arg0 = null;
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			 // A non-function value is expected to be an existing Predicate delegate and is
			 // fetched as such.
			 arg0 = (System.Predicate<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.ChatBroadcast>));
		}
		else
		{
			// The Lua function is wrapped in a C# Predicate that calls back into the same Lua
			// state once per element while Exists runs.
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				// BeginPCall returns the stack position that PCall, PopValues and EndPCall all
				// take, tying this call's argument and results to one frame; PCall runs the
				// function with the single pushed element.
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs2 = func.PopValues(top);
				func.EndPCall(top);
				// Only the first returned value is used and it is unboxed as bool, so the Lua
				// function must return true or false; a result of another type fails the cast.
				return (bool)objs2[0];
			};
		}

		// Stops at the first element for which the predicate returns true, so the Lua function may
		// run on fewer elements than Count; an empty list gives false.
		bool o = obj.Exists(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Find(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		System.Predicate<telnorix.proto.msg.ChatBroadcast> arg0 = null;
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.ChatBroadcast>));
		}
		else
		{
			// Same Lua-function wrapping as in Exists.
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs2 = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs2[0];
			};
		}

		// Returns the first match, or the element type's default value when none matches, so a
		// miss looks the same as a stored default item.
		telnorix.proto.msg.ChatBroadcast o = obj.Find(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindAll(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		System.Predicate<telnorix.proto.msg.ChatBroadcast> arg0 = null;
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.ChatBroadcast>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs2 = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs2[0];
			};
		}

		// Builds a new list holding every matching element in original order; the predicate runs
		// once per element, and no match gives an empty list.
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> o = obj.FindAll(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindIndex(System.IntPtr L)
	{
		// Counts select the overload: 2 searches the whole list, 3 starts at a zero-based index, 4
		// searches a given number of elements from that index. The predicate is always the last
		// argument.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			System.Predicate<telnorix.proto.msg.ChatBroadcast> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Predicate<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.ChatBroadcast>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					return (bool)objs2[0];
				};
			}

			// Pushes the zero-based index of the first match, or -1 when nothing matches.
			int o = obj.FindIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.msg.ChatBroadcast> arg1 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (System.Predicate<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.ChatBroadcast>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					return (bool)objs2[0];
				};
			}

			// Starting at 2 on a list of 5 examines positions 2, 3 and 4; a start index greater
			// than Count throws ArgumentOutOfRangeException.
			int o = obj.FindIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.msg.ChatBroadcast> arg2 = null;
			LuaInterface.LuaTypes funcType4 = LuaInterface.LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (System.Predicate<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.ChatBroadcast>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					return (bool)objs2[0];
				};
			}

			// Here arg1 is how many elements to examine, so start 1 and count 2 check positions 1
			// and 2 only.
			int o = obj.FindIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.ChatBroadcast>.FindIndex");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindLast(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		System.Predicate<telnorix.proto.msg.ChatBroadcast> arg0 = null;
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.ChatBroadcast>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs2 = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs2[0];
			};
		}

		// Scans from the end, returning the last matching element or the default value when none
		// matches.
		telnorix.proto.msg.ChatBroadcast o = obj.FindLast(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FindLastIndex(System.IntPtr L)
	{
		// Same argument-count dispatch as FindIndex, but every overload scans backward.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			System.Predicate<telnorix.proto.msg.ChatBroadcast> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (System.Predicate<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.ChatBroadcast>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				arg0 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					return (bool)objs2[0];
				};
			}

			int o = obj.FindLastIndex(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			System.Predicate<telnorix.proto.msg.ChatBroadcast> arg1 = null;
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (System.Predicate<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Predicate<telnorix.proto.msg.ChatBroadcast>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					return (bool)objs2[0];
				};
			}

			// The start index is the first position tried, moving toward 0: with arg0 = 3,
			// positions 3, 2, 1 and 0 are tried.
			int o = obj.FindLastIndex(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Predicate<telnorix.proto.msg.ChatBroadcast> arg2 = null;
			LuaInterface.LuaTypes funcType4 = LuaInterface.LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg2 = (System.Predicate<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Predicate<telnorix.proto.msg.ChatBroadcast>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					return (bool)objs2[0];
				};
			}

			// The range ends at the start index and reaches back count elements: start 5, count 3
			// checks 5, 4 and 3.
			int o = obj.FindLastIndex(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.ChatBroadcast>.FindLastIndex");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ForEach(System.IntPtr L)
	{
		// The action receives each element in index order; it returns nothing to C#, so the
		// wrapper below pops no results.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		System.Action<telnorix.proto.msg.ChatBroadcast> arg0 = null;
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Action<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<telnorix.proto.msg.ChatBroadcast>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				// Any values the Lua function returns are left uncollected; EndPCall still
				// receives the same top.
				func.EndPCall(top);
			};
		}

		obj.ForEach(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEnumerator(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>.Enumerator o = obj.GetEnumerator();
		// List<T>.Enumerator is a struct; the cast to IEnumerator boxes it into one object that
		// Lua holds and advances. Changing the list while enumerating makes MoveNext throw
		// InvalidOperationException.
		LuaScriptMgr.Push(L, (System.Collections.IEnumerator)o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returns a new list with count elements starting at index; the elements are shared, not
		// cloned. GetRange(1, 2) on five elements yields the items at positions 1 and 2.
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> o = obj.GetRange(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IndexOf(System.IntPtr L)
	{
		// Counts pick the overload: 2 searches the whole list, 3 starts at an index, 4 also limits
		// how many elements are searched. Equality uses the element type's default comparer, and a
		// miss pushes -1.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			telnorix.proto.msg.ChatBroadcast arg0 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.ChatBroadcast));
			int o = obj.IndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			telnorix.proto.msg.ChatBroadcast arg0 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.ChatBroadcast));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.IndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			telnorix.proto.msg.ChatBroadcast arg0 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.ChatBroadcast));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// With index 1 and count 2, only positions 1 and 2 are compared.
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			int o = obj.IndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.ChatBroadcast>.IndexOf");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Insert(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.ChatBroadcast arg1 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.ChatBroadcast));
		// Index 0 inserts at the front and an index equal to Count appends; later elements shift
		// up by one. An index outside 0..Count throws ArgumentOutOfRangeException.
		obj.Insert(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InsertRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.IEnumerable<telnorix.proto.msg.ChatBroadcast> arg1 = (System.Collections.Generic.IEnumerable<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.IEnumerable<telnorix.proto.msg.ChatBroadcast>));
		// The sequence's elements are placed from arg0 onward in enumeration order, pushing the
		// existing elements at and after arg0 toward the end.
		obj.InsertRange(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LastIndexOf(System.IntPtr L)
	{
		// Backward counterpart of IndexOf with the same argument-count dispatch; the index given
		// is where the backward search begins.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			telnorix.proto.msg.ChatBroadcast arg0 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.ChatBroadcast));
			int o = obj.LastIndexOf(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			telnorix.proto.msg.ChatBroadcast arg0 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.ChatBroadcast));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int o = obj.LastIndexOf(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			telnorix.proto.msg.ChatBroadcast arg0 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.ChatBroadcast));
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			// Searches count elements ending at the given index: index 4 and count 2 compare
			// positions 4 and 3.
			int o = obj.LastIndexOf(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.ChatBroadcast>.LastIndexOf");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Remove(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		telnorix.proto.msg.ChatBroadcast arg0 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 2, typeof(telnorix.proto.msg.ChatBroadcast));
		// Removes only the first equal element and pushes whether one was found, so a list holding
		// the item twice keeps the later copy.
		bool o = obj.Remove(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveAll(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		System.Predicate<telnorix.proto.msg.ChatBroadcast> arg0 = null;
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.ChatBroadcast>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs2 = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs2[0];
			};
		}

		// Removes every element the predicate accepts and pushes how many were removed.
		int o = obj.RemoveAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveAt(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Zero-based index; later elements shift down by one, and an index at or above Count
		// throws ArgumentOutOfRangeException.
		obj.RemoveAt(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveRange(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Removes count elements starting at index: (1, 2) on [a, b, c, d] leaves [a, d].
		obj.RemoveRange(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Reverse(System.IntPtr L)
	{
		// Count 1 reverses the whole list in place, count 3 reverses only the range given by index
		// and count; other counts raise the Lua error.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			obj.Reverse();
			return 0;
		}
		else if (count == 3)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			// Reverse(1, 3) on [a, b, c, d, e] gives [a, d, c, b, e].
			obj.Reverse(arg0, arg1);
			return 0;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.ChatBroadcast>.Reverse");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Sort(System.IntPtr L)
	{
		// Dispatch uses argument count and, for two arguments, types. The Comparison check runs
		// before the IComparer check, so a value accepted as a Comparison never reaches the
		// IComparer branch.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			// Sorts with the element type's default comparer; List.Sort throws
			// InvalidOperationException if ChatBroadcast provides none.
			obj.Sort();
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>), typeof(System.Comparison<telnorix.proto.msg.ChatBroadcast>)))
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			System.Comparison<telnorix.proto.msg.ChatBroadcast> arg0 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // A non-function second argument is taken as an existing Comparison delegate
				 // through GetLuaObject.
				 arg0 = (System.Comparison<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else
			{
				LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				// Wraps a two-argument Lua function as a Comparison, calling back into Lua for
				// each comparison the sort makes.
				arg0 = (param0, param1) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(top, 2);
					object[] objs2 = func.PopValues(top);
					func.EndPCall(top);
					// The Lua number arrives as a double, so it is unboxed as double and then
					// truncated to int; a result of -0.5 becomes 0 and counts as equal. The
					// function must order elements consistently for the sort to be meaningful.
					return (int)(double)objs2[0];
				};
			}

			obj.Sort(arg0);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>), typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.ChatBroadcast>)))
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			// Uses the object in slot 2 as a .NET IComparer.
			System.Collections.Generic.IComparer<telnorix.proto.msg.ChatBroadcast> arg0 = (System.Collections.Generic.IComparer<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetLuaObject(L, 2);
			obj.Sort(arg0);
			return 0;
		}
		else if (count == 4)
		{
			System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			System.Collections.Generic.IComparer<telnorix.proto.msg.ChatBroadcast> arg2 = (System.Collections.Generic.IComparer<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.IComparer<telnorix.proto.msg.ChatBroadcast>));
			// Sorts count elements starting at index with the comparer; elements outside that
			// range keep their positions.
			obj.Sort(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: List<fogs.proto.msg.ChatBroadcast>.Sort");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ToArray(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		// Copies the elements into a new array, so later changes to the list do not appear in it;
		// PushArray hands that array to Lua.
		telnorix.proto.msg.ChatBroadcast[] o = obj.ToArray();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TrimExcess(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		// May shrink Capacity toward Count to release unused slots; elements and Count stay the
		// same.
		obj.TrimExcess();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TrueForAll(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		System.Predicate<telnorix.proto.msg.ChatBroadcast> arg0 = null;
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (System.Predicate<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Predicate<telnorix.proto.msg.ChatBroadcast>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				func.PCall(top, 1);
				object[] objs2 = func.PopValues(top);
				func.EndPCall(top);
				return (bool)objs2[0];
			};
		}

		// Stops at the first element for which the predicate returns false; an empty list yields
		// true without calling the predicate.
		bool o = obj.TrueForAll(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Item(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Indexing is zero-based, unlike Lua tables, so list:get_Item(0) returns the first
		// element; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
		telnorix.proto.msg.ChatBroadcast o = obj[arg0];
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Item(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast> obj = (System.Collections.Generic.List<telnorix.proto.msg.ChatBroadcast>)LuaScriptMgr.GetNetObjectSelf(L, 1, "List<fogs.proto.msg.ChatBroadcast>");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		telnorix.proto.msg.ChatBroadcast arg1 = (telnorix.proto.msg.ChatBroadcast)LuaScriptMgr.GetNetObject(L, 3, typeof(telnorix.proto.msg.ChatBroadcast));
		// Replaces the element at a zero-based index and cannot append, so an index equal to Count
		// throws ArgumentOutOfRangeException like any other out-of-range index.
		obj[arg0] = arg1;
		return 0;
	}
}
