// Stand-in for the uLua bridge's LuaInterface types (LuaDLL, LuaFunction, LuaTable, ...), handing on to KeraLua's Lua 5.4.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace LuaInterface
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public delegate int LuaCSFunction(IntPtr luaState);

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    // A Lua error: raised by luaL_error in a C# callback, or a Lua error seen by C#.
    public class LuaScriptException : Exception
    {
        public LuaScriptException(string message) : base(message) { }
    }

    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L) { return LuaScriptMgr.State(L).GetTop(); }
        public static LuaTypes lua_type(IntPtr L, int index) { return (LuaTypes)LuaScriptMgr.State(L).Type(index); }
        public static bool lua_toboolean(IntPtr L, int index) { return LuaScriptMgr.State(L).ToBoolean(index); }

        // Never returns: the callback's trampoline turns the exception into a Lua error raised by Lua itself.
        public static int luaL_error(IntPtr L, string message) { throw new LuaScriptException(message); }
    }

    // A Lua value held from C# by a registry reference.
    public class LuaBase : IDisposable
    {
        internal static readonly ConcurrentQueue<int> released = new ConcurrentQueue<int>();
        internal int reference;

        internal LuaBase(int reference) { this.reference = reference; }
        ~LuaBase() { if (reference > 0) released.Enqueue(reference); }

        public void Dispose()
        {
            if (reference > 0) LuaScriptMgr.Unref(reference);
            reference = 0;
            GC.SuppressFinalize(this);
        }

        public void Release() { Dispose(); }
    }

    public class LuaFunction : LuaBase
    {
        internal LuaFunction(int reference) : base(reference) { }

        // Pushes the error handler and the function on the running state; returns the mark the other steps take.
        public int BeginPCall() { return LuaScriptMgr.BeginPCall(reference); }
        public void PCall(int oldTop, int args) { LuaScriptMgr.PCall(oldTop, args); }
        public object[] PopValues(int oldTop) { return LuaScriptMgr.PopValues(oldTop); }
        public void EndPCall(int oldTop) { LuaScriptMgr.State(LuaScriptMgr.Current).SetTop(oldTop - 1); }

        // Lua numbers come back as double; null when the function returns nothing. A Lua error throws LuaScriptException.
        public object[] Call(params object[] args)
        {
            int top = BeginPCall();
            if (args == null) args = new object[0];
            foreach (object a in args) LuaScriptMgr.PushVarObject(LuaScriptMgr.Current, a);
            PCall(top, args.Length);
            object[] results = PopValues(top);
            EndPCall(top);
            return results;
        }
    }

    public class LuaTable : LuaBase
    {
        internal LuaTable(int reference) : base(reference) { }

        public object this[string key]
        {
            get { return LuaScriptMgr.GetField(this, key); }
            set { LuaScriptMgr.SetField(this, key, value); }
        }

        public object this[object key]
        {
            get { return LuaScriptMgr.GetField(this, key); }
            set { LuaScriptMgr.SetField(this, key, value); }
        }

        public void Set(string key, object value) { this[key] = value; }

        // The border of the array part (#t without metamethods).
        public int Count { get { return LuaScriptMgr.Length(this); } }

        public ICollection Values { get { return LuaScriptMgr.Pairs(this).Values; } }

        public IDictionaryEnumerator GetEnumerator() { return ((IDictionary)LuaScriptMgr.Pairs(this)).GetEnumerator(); }
    }

    // LuaScriptMgr.Instance.lua
    public class LuaState
    {
        public IntPtr L { get { return LuaScriptMgr.Current; } }
        public LuaTable NewTable() { return LuaScriptMgr.NewTable(); }
    }

    // A UI object driven by a Lua table.
    public class LuaComponent : UnityEngine.MonoBehaviour
    {
        public LuaTable table;

        void Awake()
        {
            if (table == null && LuaScriptMgr.Instance != null) table = LuaScriptMgr.Instance.lua.NewTable();
        }
    }
}
