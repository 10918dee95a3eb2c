/*
 * Exposes a generic Dictionary keyed by uint with NewComerSignData values to Lua scripts through
 * the LuaInterface binding layer. Register must run first: it binds each Lua-visible name to a
 * static callback and declares four read-only fields. Every callback receives the Lua state, reads
 * its arguments from stack slots (slot 1 is the dictionary itself for instance members), calls the
 * matching .NET member, and returns how many results it pushed back. The only shared state is the
 * cached classType, which GetClassType hands to scripts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LuaInterface;

public class NewComerSignDataDictionaryWrap
{
	public NewComerSignDataDictionaryWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		// The library name is what Lua code uses to reach these members, so "New" becomes the
		// constructor entry and the LuaField entries pass null as setter, making Count, Comparer,
		// Keys and Values readable but not assignable from Lua.
		LuaScriptMgr.RegisterLib(L, "NewComerSignDataDictionary", typeof(Dictionary<uint, NewComerSignData>), new LuaMethod[]
		{
			new LuaMethod("get_Item", new LuaCSFunction(NewComerSignDataDictionaryWrap.get_Item)),
			new LuaMethod("set_Item", new LuaCSFunction(NewComerSignDataDictionaryWrap.set_Item)),
			new LuaMethod("Add", new LuaCSFunction(NewComerSignDataDictionaryWrap.Add)),
			new LuaMethod("Clear", new LuaCSFunction(NewComerSignDataDictionaryWrap.Clear)),
			new LuaMethod("ContainsKey", new LuaCSFunction(NewComerSignDataDictionaryWrap.ContainsKey)),
			new LuaMethod("ContainsValue", new LuaCSFunction(NewComerSignDataDictionaryWrap.ContainsValue)),
			new LuaMethod("GetObjectData", new LuaCSFunction(NewComerSignDataDictionaryWrap.GetObjectData)),
			new LuaMethod("OnDeserialization", new LuaCSFunction(NewComerSignDataDictionaryWrap.OnDeserialization)),
			new LuaMethod("Remove", new LuaCSFunction(NewComerSignDataDictionaryWrap.Remove)),
			new LuaMethod("TryGetValue", new LuaCSFunction(NewComerSignDataDictionaryWrap.TryGetValue)),
			new LuaMethod("GetEnumerator", new LuaCSFunction(NewComerSignDataDictionaryWrap.GetEnumerator)),
			new LuaMethod("New", new LuaCSFunction(NewComerSignDataDictionaryWrap._CreateNewComerSignDataDictionary)),
			new LuaMethod("GetClassType", new LuaCSFunction(NewComerSignDataDictionaryWrap.GetClassType))
		}, new LuaField[]
		{
			new LuaField("Count", new LuaCSFunction(NewComerSignDataDictionaryWrap.get_Count), null),
			new LuaField("Comparer", new LuaCSFunction(NewComerSignDataDictionaryWrap.get_Comparer), null),
			new LuaField("Keys", new LuaCSFunction(NewComerSignDataDictionaryWrap.get_Keys), null),
			new LuaField("Values", new LuaCSFunction(NewComerSignDataDictionaryWrap.get_Values), null)
		}, typeof(object));
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method under ahead-of-time compilation,
	/// where a plain delegate to managed code cannot be marshalled back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNewComerSignDataDictionary(IntPtr L)
	{
		// The number of arguments on the Lua stack selects which Dictionary constructor overload
		// to mirror.
		int num = LuaDLL.lua_gettop(L);
		if (num == 0)
		{
			Dictionary<uint, NewComerSignData> obj = new Dictionary<uint, NewComerSignData>();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// Checks run in a fixed order, and an int is tested before the object types, so a single
		// number such as 16 becomes an initial capacity of 16 rather than being treated as a
		// source dictionary.
		if (num == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(int)))
		{
			int length = (int)LuaScriptMgr.GetNumber(L, 1);
			Dictionary<uint, NewComerSignData> obj2 = new Dictionary<uint, NewComerSignData>(length);
			LuaScriptMgr.PushObject(L, obj2);
			return 1;
		}
		// A source dictionary is copied entry by entry into a new Dictionary, so later changes to
		// either one do not show up in the other.
		if (num == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(IDictionary<uint, NewComerSignData>)))
		{
			IDictionary<uint, NewComerSignData> dictionary = (IDictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObject(L, 1, typeof(IDictionary<uint, NewComerSignData>));
			Dictionary<uint, NewComerSignData> obj3 = new Dictionary<uint, NewComerSignData>(dictionary);
			LuaScriptMgr.PushObject(L, obj3);
			return 1;
		}
		if (num == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(IEqualityComparer<uint>)))
		{
			IEqualityComparer<uint> comparer = (IEqualityComparer<uint>)LuaScriptMgr.GetNetObject(L, 1, typeof(IEqualityComparer<uint>));
			Dictionary<uint, NewComerSignData> obj4 = new Dictionary<uint, NewComerSignData>(comparer);
			LuaScriptMgr.PushObject(L, obj4);
			return 1;
		}
		// Two arguments are matched first as (capacity, comparer) and then as (source, comparer);
		// any other count or type mix falls through to the error below.
		if (num == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(IEqualityComparer<uint>)))
		{
			int num2 = (int)LuaScriptMgr.GetNumber(L, 1);
			IEqualityComparer<uint> comparer2 = (IEqualityComparer<uint>)LuaScriptMgr.GetNetObject(L, 2, typeof(IEqualityComparer<uint>));
			Dictionary<uint, NewComerSignData> obj5 = new Dictionary<uint, NewComerSignData>(num2, comparer2);
			LuaScriptMgr.PushObject(L, obj5);
			return 1;
		}
		if (num == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(IDictionary<uint, NewComerSignData>), typeof(IEqualityComparer<uint>)))
		{
			IDictionary<uint, NewComerSignData> dictionary2 = (IDictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObject(L, 1, typeof(IDictionary<uint, NewComerSignData>));
			IEqualityComparer<uint> comparer3 = (IEqualityComparer<uint>)LuaScriptMgr.GetNetObject(L, 2, typeof(IEqualityComparer<uint>));
			Dictionary<uint, NewComerSignData> obj6 = new Dictionary<uint, NewComerSignData>(dictionary2, comparer3);
			LuaScriptMgr.PushObject(L, obj6);
			return 1;
		}
		// Reached when no overload matched, for example when three arguments are passed or a
		// single string is given.
		LuaDLL.luaL_error(L, "invalid arguments to method: Dictionary<uint,NewComerSignData>.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, NewComerSignDataDictionaryWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Count(IntPtr L)
	{
		// The target object is read from stack slot 1 without a type check, and the cast fails if
		// the object is not this dictionary type.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)luaObject;
		if (dictionary == null)
		{
			// Null is split into two messages: a plain Lua table means the script used a name this
			// wrapper does not know, and anything else means the receiver was nil.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Count");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
			}
		}
		LuaScriptMgr.Push(L, dictionary.Count);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Comparer(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)luaObject;
		if (dictionary == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Comparer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Comparer on a nil value");
			}
		}
		// The comparer is pushed as an object, so a dictionary built with a custom
		// IEqualityComparer hands that same comparer back to Lua.
		LuaScriptMgr.PushObject(L, dictionary.Comparer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Keys(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)luaObject;
		if (dictionary == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Keys");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Keys on a nil value");
			}
		}
		// The pushed collection is the dictionary's live key view, so it reflects later adds and
		// removes instead of being a snapshot.
		LuaScriptMgr.PushObject(L, dictionary.Keys);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Values(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)luaObject;
		if (dictionary == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Values");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Values on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, dictionary.Values);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Item(IntPtr L)
	{
		// get_Item expects exactly the dictionary and a key; the Lua number is converted to uint
		// before lookup.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "Dictionary<uint,NewComerSignData>");
		uint key = (uint)LuaScriptMgr.GetNumber(L, 2);
		// The indexer throws KeyNotFoundException for an absent key, so scripts that may miss a
		// key should call TryGetValue or ContainsKey instead.
		NewComerSignData obj = dictionary[key];
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "Dictionary<uint,NewComerSignData>");
		uint key = (uint)LuaScriptMgr.GetNumber(L, 2);
		NewComerSignData value = (NewComerSignData)LuaScriptMgr.GetNetObject(L, 3, typeof(NewComerSignData));
		// Assignment through the indexer overwrites an existing entry or adds a new one, unlike
		// Add below.
		dictionary[key] = value;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Add(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "Dictionary<uint,NewComerSignData>");
		uint key = (uint)LuaScriptMgr.GetNumber(L, 2);
		NewComerSignData value = (NewComerSignData)LuaScriptMgr.GetNetObject(L, 3, typeof(NewComerSignData));
		// Dictionary.Add throws ArgumentException when the key is already present, so calling Add
		// twice with key 5 fails on the second call.
		dictionary.Add(key, value);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "Dictionary<uint,NewComerSignData>");
		dictionary.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContainsKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "Dictionary<uint,NewComerSignData>");
		uint key = (uint)LuaScriptMgr.GetNumber(L, 2);
		bool b = dictionary.ContainsKey(key);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContainsValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "Dictionary<uint,NewComerSignData>");
		NewComerSignData value = (NewComerSignData)LuaScriptMgr.GetNetObject(L, 2, typeof(NewComerSignData));
		// ContainsValue scans every entry comparing values with the default equality for
		// NewComerSignData, so its cost grows with Count, unlike the hashed ContainsKey.
		bool b = dictionary.ContainsValue(value);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetObjectData(IntPtr L)
	{
		// Three arguments are required: the dictionary, a SerializationInfo and a
		// StreamingContext, which are passed straight to the .NET serialization hook.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "Dictionary<uint,NewComerSignData>");
		SerializationInfo info = (SerializationInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(SerializationInfo));
		StreamingContext context = (StreamingContext)LuaScriptMgr.GetNetObject(L, 3, typeof(StreamingContext));
		dictionary.GetObjectData(info, context);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDeserialization(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "Dictionary<uint,NewComerSignData>");
		// The sender may be any Lua value that converts to an object, since it is read without a
		// target type.
		object sender = LuaScriptMgr.GetVarObject(L, 2);
		dictionary.OnDeserialization(sender);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Remove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "Dictionary<uint,NewComerSignData>");
		uint key = (uint)LuaScriptMgr.GetNumber(L, 2);
		// Remove pushes false when the key was absent instead of raising an error, so a repeated
		// removal of the same key yields true, then false.
		bool b = dictionary.Remove(key);
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TryGetValue(IntPtr L)
	{
		// Lua passes three arguments to mirror the .NET signature, but the third slot is never
		// read; the out value is returned as a second result instead.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "Dictionary<uint,NewComerSignData>");
		uint key = (uint)LuaScriptMgr.GetNumber(L, 2);
		NewComerSignData yieldData = null;
		// For a missing key TryGetValue leaves yieldData at its default null, so Lua receives
		// false followed by nil; for a present key it receives true and the stored object.
		bool b = dictionary.TryGetValue(key, out yieldData);
		LuaScriptMgr.Push(L, b);
		LuaScriptMgr.PushObject(L, yieldData);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEnumerator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Dictionary<uint, NewComerSignData> dictionary = (Dictionary<uint, NewComerSignData>)LuaScriptMgr.GetNetObjectSelf(L, 1, "Dictionary<uint,NewComerSignData>");
		Dictionary<uint, NewComerSignData>.Enumerator enumerator = dictionary.GetEnumerator();
		// The struct enumerator is boxed into IEnumerator, so Lua advances that boxed copy, and
		// adding or removing entries before the next MoveNext makes that call throw
		// InvalidOperationException.
		LuaScriptMgr.Push(L, (IEnumerator)enumerator);
		return 1;
	}

	/// <summary>
	/// Type object for Dictionary&lt;uint, NewComerSignData&gt;, pushed to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(Dictionary<uint, NewComerSignData>);
}
