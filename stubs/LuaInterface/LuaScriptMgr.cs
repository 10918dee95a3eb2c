// Stand-in for the uLua bridge's LuaScriptMgr (with LuaMethod, LuaField, LuaStringBuffer, NoToLua): it runs the game's
// Lua in KeraLua's Lua 5.4 VM, pushes C# objects as userdata with a metatable per type and binds types by name on demand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using LuaInterface;
using UnityEngine;
using KLua = KeraLua.Lua;
using LuaRegistry = KeraLua.LuaRegistry;
using LuaStatus = KeraLua.LuaStatus;
using LuaType = KeraLua.LuaType;

public struct LuaMethod
{
    public string name;
    public LuaCSFunction func;

    public LuaMethod(string name, LuaCSFunction func)
    {
        this.name = name;
        this.func = func;
    }
}

public struct LuaField
{
    public string name;
    public LuaCSFunction getter;
    public LuaCSFunction setter;

    public LuaField(string name, LuaCSFunction getter, LuaCSFunction setter)
    {
        this.name = name;
        this.getter = getter;
        this.setter = setter;
    }
}

// A Lua string of raw bytes (a message body).
public class LuaStringBuffer
{
    public byte[] Buffer;

    public LuaStringBuffer(byte[] buffer) { Buffer = buffer; }
}

// Keeps a member out of Lua.
[AttributeUsage(AttributeTargets.All)]
public class NoToLuaAttribute : Attribute { }

public partial class LuaScriptMgr
{
    public static LuaScriptMgr Instance { get; private set; }
    public LuaState lua = new LuaState();

    static KLua main;
    // The state whose C# callback is running (a coroutine's own state inside one), else the main state.
    [ThreadStatic] static IntPtr current;
    // Delegates handed to native code, kept alive for the VM's life.
    static readonly List<KeraLua.LuaFunction> alive = new List<KeraLua.LuaFunction>();
    // Objects pushed to Lua, by the id their userdata holds.
    static readonly Dictionary<int, object> objects = new Dictionary<int, object>();
    static readonly Dictionary<object, int> ids = new Dictionary<object, int>(new Identity());
    static readonly HashSet<Type> types = new HashSet<Type>();
    static readonly HashSet<string> names = new HashSet<string>();
    static Dictionary<string, Type> gameTypes;
    static int nextId, errorRef, wrapRef, indexRef, newindexRef, getRef, setRef, findRef, cacheRef, tracebackRef, gcRef, tostringRef;

    // A C# callback never raises a Lua error itself: it returns the marker E and a message, and the Lua function
    // wrapped around it raises the error. Members are looked up through the metatable chain of the object's type and
    // its base types; a field is a {getter, setter} pair.
    const string Boot = @"
local bind, log = ...
local E = {}
local rawget, rawset, getmetatable, type, error, select, tostring = rawget, rawset, getmetatable, type, error, select, tostring
local function pass(...)
    if (...) == E then error(select(2, ...), 2) end
    return ...
end
local function wrap(f) return function(...) return pass(f(...)) end end
local function index(o, k)
    local mt = getmetatable(o)
    while mt do
        local v = rawget(mt, k)
        if v ~= nil then
            if type(v) ~= 'table' then return v end
            if v[1] == nil then error('field ' .. tostring(k) .. ' is write-only', 2) end
            return v[1](o)
        end
        mt = getmetatable(mt)
    end
end
local function newindex(o, k, v)
    local mt = getmetatable(o)
    while mt do
        local f = rawget(mt, k)
        if type(f) == 'table' then
            if f[2] == nil then error('field ' .. tostring(k) .. ' is read-only', 2) end
            return f[2](o, k, v)
        end
        mt = getmetatable(mt)
    end
    if type(o) ~= 'table' then error('no member ' .. tostring(k), 2) end
    rawset(o, k, v)
end
bind, log = wrap(bind), wrap(log)
setmetatable(_G, { __index = function(t, k)
    if type(k) == 'string' then bind(k) return rawget(t, k) end
end })
print = function(...)
    local t = table.pack(...)
    for i = 1, t.n do t[i] = tostring(t[i]) end
    log(table.concat(t, '\t'))
end
local function find(name)
    local v = _G
    for part in string.gmatch(name, '[^%.]+') do
        if type(v) ~= 'table' then return nil end
        v = v[part]
    end
    return v
end
return E, wrap, index, newindex, function(t, k) return t[k] end, function(t, k, v) t[k] = v end, find,
    setmetatable({}, { __mode = 'v' }), debug.traceback";

    public LuaScriptMgr()
    {
        Instance = this;
        main = new KLua();
        objects.Clear();
        ids.Clear();
        types.Clear();
        names.Clear();
        main.LoadBuffer(Encoding.UTF8.GetBytes(Boot), "bridge");
        main.PushCFunction(Trampoline(Bind));
        main.PushCFunction(Trampoline(Log));
        if (main.PCall(2, 9, 0) != LuaStatus.OK) throw new LuaScriptException(Message(main, -1));
        tracebackRef = main.Ref(LuaRegistry.Index);
        cacheRef = main.Ref(LuaRegistry.Index);
        findRef = main.Ref(LuaRegistry.Index);
        setRef = main.Ref(LuaRegistry.Index);
        getRef = main.Ref(LuaRegistry.Index);
        newindexRef = main.Ref(LuaRegistry.Index);
        indexRef = main.Ref(LuaRegistry.Index);
        wrapRef = main.Ref(LuaRegistry.Index);
        errorRef = main.Ref(LuaRegistry.Index);
        main.PushCFunction(Trampoline(Gc));
        gcRef = main.Ref(LuaRegistry.Index);
        PushFunction(main, ToStringMeta);
        tostringRef = main.Ref(LuaRegistry.Index);
        // The typed line "lua <chunk>" stands in for the game's scripts.
        UnityPlayer.commands["lua"] = Run;
    }

    static void Run(string chunk)
    {
        try
        {
            Instance.DoString(chunk);
        }
        catch (LuaScriptException e)
        {
            Debug.LogError(e.Message);
        }
    }

    // Runs a chunk; returns its results (null when none). A Lua error throws LuaScriptException.
    public object[] DoString(string chunk)
    {
        KLua l = State(Current);
        l.RawGetInteger(LuaRegistry.Index, tracebackRef);
        int top = l.GetTop();
        if (l.LoadBuffer(Encoding.UTF8.GetBytes(chunk), "chunk") != LuaStatus.OK)
        {
            string message = Message(l, -1);
            l.SetTop(top - 1);
            throw new LuaScriptException(message);
        }
        PCall(top, 0);
        object[] results = PopValues(top);
        l.SetTop(top - 1);
        return results;
    }

    // Calls a global function by its dotted name. One that no script defines is logged and gives null.
    public object[] CallLuaFunction(string name, params object[] args)
    {
        LuaFunction func = Invoke(findRef, name) as LuaFunction;
        if (func == null)
        {
            Debug.LogError("Lua function " + name + " is not defined");
            return null;
        }
        try
        {
            return func.Call(args);
        }
        finally
        {
            func.Dispose();
        }
    }

    public LuaTable GetLuaTable(string name)
    {
        return Invoke(findRef, name) as LuaTable;
    }

    internal static KLua State(IntPtr L)
    {
        return L == main.Handle ? main : KLua.FromIntPtr(L);
    }

    internal static IntPtr Current
    {
        get { return current != IntPtr.Zero ? current : main.Handle; }
    }

    static KeraLua.LuaFunction Trampoline(LuaCSFunction func)
    {
        KeraLua.LuaFunction t = L =>
        {
            IntPtr outer = current;
            current = L;
            try
            {
                return func(L);
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                KLua l = State(L);
                l.SetTop(0);
                l.RawGetInteger(LuaRegistry.Index, errorRef);
                PushString(l, e is LuaScriptException ? e.Message : e.GetType().Name + ": " + e.Message);
                return 2;
            }
            finally
            {
                current = outer;
            }
        };
        alive.Add(t);
        return t;
    }

    // Pushes func as a Lua function that raises the errors func signals.
    static void PushFunction(KLua l, LuaCSFunction func)
    {
        l.RawGetInteger(LuaRegistry.Index, wrapRef);
        l.PushCFunction(Trampoline(func));
        l.PCall(1, 1, 0);
    }

    static int Bind(IntPtr L)
    {
        KLua l = State(L);
        BindName(l, ToString(l, 1));
        return 0;
    }

    static int Log(IntPtr L)
    {
        Debug.Log(ToString(State(L), 1));
        return 0;
    }

    static int Gc(IntPtr L)
    {
        KLua l = State(L);
        int id = Id(l, 1), known;
        object o;
        if (objects.TryGetValue(id, out o))
        {
            objects.Remove(id);
            if (ids.TryGetValue(o, out known) && known == id) ids.Remove(o);
        }
        return 0;
    }

    static int ToStringMeta(IntPtr L)
    {
        KLua l = State(L);
        object o;
        if (objects.TryGetValue(Id(l, 1), out o)) PushString(l, o.ToString());
        else l.GetMetaField(1, "__name");
        return 1;
    }

    // Binds a type name once: its <Name>Wrap.Register, else the game type of that name by reflection.
    static void BindName(KLua l, string name)
    {
        if (!names.Add(name)) return;
        Type t;
        if (GameTypes().TryGetValue(name + "Wrap", out t))
        {
            MethodInfo register = t.GetMethod("Register", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(IntPtr) }, null);
            if (register != null)
            {
                register.Invoke(null, new object[] { l.Handle });
                return;
            }
        }
        if (!GameTypes().TryGetValue(name, out t)) return;
        if (types.Contains(t)) Lib(l, name, t);
        else Reflect(l, t, name);
    }

    static Dictionary<string, Type> GameTypes()
    {
        if (gameTypes != null) return gameTypes;
        gameTypes = new Dictionary<string, Type>();
        foreach (Type t in typeof(LuaScriptMgr).Assembly.GetTypes())
            if (!t.IsNested && !t.IsGenericTypeDefinition && (t.Namespace == null || !gameTypes.ContainsKey(t.Name))) gameTypes[t.Name] = t;
        return gameTypes;
    }

    static void EnsureType(KLua l, Type t)
    {
        if (types.Contains(t)) return;
        if (!t.IsGenericType && !t.IsArray) BindName(l, t.Name);
        // A collection's wrap goes by a name of its own (EquipInfoList): the wraps not bound yet are bound first.
        else foreach (KeyValuePair<string, Type> w in new List<KeyValuePair<string, Type>>(GameTypes()))
            if (w.Key.EndsWith("Wrap") && w.Value.GetMethod("Register", new Type[] { typeof(IntPtr) }) != null) BindName(l, w.Key.Substring(0, w.Key.Length - 4));
        if (!types.Contains(t)) Reflect(l, t, null);
    }

    // A type's metatable holds its methods and fields; its own metatable is the base type's, found by name.
    public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs, LuaField[] fields, Type baseType)
    {
        KLua l = State(L);
        int top = l.GetTop();
        types.Add(t);
        if (baseType != null && baseType != typeof(object)) EnsureType(l, baseType);
        l.NewMetaTable(t.AssemblyQualifiedName);
        if (baseType != null)
        {
            l.NewMetaTable(baseType.AssemblyQualifiedName);
            l.SetMetaTable(-2);
        }
        l.PushString("__cs");
        l.PushBoolean(true);
        l.RawSet(-3);
        SetRef(l, "__index", indexRef);
        SetRef(l, "__newindex", newindexRef);
        SetRef(l, "__gc", gcRef);
        SetRef(l, "__tostring", tostringRef);
        foreach (LuaMethod m in regs)
        {
            l.PushString(m.name);
            PushFunction(l, m.func);
            l.RawSet(-3);
        }
        foreach (LuaField f in fields)
        {
            l.PushString(f.name);
            l.CreateTable(2, 0);
            if (f.getter != null)
            {
                PushFunction(l, f.getter);
                l.RawSetInteger(-2, 1);
            }
            if (f.setter != null)
            {
                PushFunction(l, f.setter);
                l.RawSetInteger(-2, 2);
            }
            l.RawSet(-3);
        }
        l.SetTop(top);
        if (libName != null) Lib(l, libName, t);
    }

    // A static class: its functions go straight into the global table libName.
    public static void RegisterLib(IntPtr L, string libName, LuaMethod[] regs)
    {
        KLua l = State(L);
        int top = l.GetTop();
        PushLib(l, libName);
        foreach (LuaMethod m in regs)
        {
            l.PushString(m.name);
            PushFunction(l, m.func);
            l.RawSet(-3);
        }
        l.SetTop(top);
    }

    static void SetRef(KLua l, string key, int reference)
    {
        l.PushString(key);
        l.RawGetInteger(LuaRegistry.Index, reference);
        l.RawSet(-3);
    }

    static void Lib(KLua l, string libName, Type t)
    {
        int top = l.GetTop();
        PushLib(l, libName);
        l.GetMetaTable(t.AssemblyQualifiedName);
        l.SetMetaTable(-2);
        l.SetTop(top);
    }

    // Pushes the global table at a dotted path, making the missing ones.
    static void PushLib(KLua l, string libName)
    {
        l.PushGlobalTable();
        foreach (string part in libName.Split('.'))
        {
            l.PushString(part);
            if (l.RawGet(-2) != LuaType.Table)
            {
                l.Pop(1);
                l.NewTable();
                l.PushString(part);
                l.PushCopy(-2);
                l.RawSet(-4);
            }
            l.Remove(-2);
        }
    }

    // ---- reading arguments ----

    public static void CheckArgsCount(IntPtr L, int count)
    {
        int n = LuaDLL.lua_gettop(L);
        if (n != count) LuaDLL.luaL_error(L, string.Format("no overload for method takes '{0}' arguments", n));
    }

    public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
    {
        KLua l = State(L);
        for (int i = 0; i < types.Length; i++)
        {
            object value;
            bool function = l.Type(begin + i) == LuaType.Function && typeof(Delegate).IsAssignableFrom(types[i]);
            if (!function && !TryGet(l, begin + i, types[i], out value)) return false;
        }
        return true;
    }

    public static double GetNumber(IntPtr L, int index)
    {
        KLua l = State(L);
        if (!l.IsNumber(index)) ArgError(l, index, "number");
        return l.ToNumber(index);
    }

    public static bool GetBoolean(IntPtr L, int index)
    {
        KLua l = State(L);
        if (l.Type(index) != LuaType.Boolean) ArgError(l, index, "boolean");
        return l.ToBoolean(index);
    }

    public static string GetLuaString(IntPtr L, int index)
    {
        KLua l = State(L);
        switch (l.Type(index))
        {
            case LuaType.String: return ToString(l, index);
            case LuaType.Number:
                l.PushCopy(index);
                string s = ToString(l, -1);
                l.Pop(1);
                return s;
            case LuaType.Nil: return null;
            case LuaType.UserData:
                object o = GetLuaObject(L, index);
                if (o != null) return o.ToString();
                break;
        }
        ArgError(l, index, "string");
        return null;
    }

    public static LuaFunction GetLuaFunction(IntPtr L, int index)
    {
        KLua l = State(L);
        if (l.Type(index) != LuaType.Function) ArgError(l, index, "function");
        return (LuaFunction)GetLuaObject(L, index);
    }

    public static LuaFunction ToLuaFunction(IntPtr L, int index)
    {
        return GetLuaFunction(L, index);
    }

    // Any Lua value as C#: numbers as double, tables and functions as LuaTable and LuaFunction, userdata as its object.
    public static object GetLuaObject(IntPtr L, int index)
    {
        KLua l = State(L);
        switch (l.Type(index))
        {
            case LuaType.Boolean: return l.ToBoolean(index);
            case LuaType.Number: return l.ToNumber(index);
            case LuaType.String: return ToString(l, index);
            case LuaType.Table:
                l.PushCopy(index);
                return new LuaTable(l.Ref(LuaRegistry.Index));
            case LuaType.Function:
                l.PushCopy(index);
                return new LuaFunction(l.Ref(LuaRegistry.Index));
            case LuaType.UserData:
                object o;
                objects.TryGetValue(Id(l, index), out o);
                return o;
        }
        return null;
    }

    public static object GetVarObject(IntPtr L, int index)
    {
        return GetLuaObject(L, index);
    }

    public static object GetNetObject(IntPtr L, int index, Type type)
    {
        KLua l = State(L);
        object value;
        if (!TryGet(l, index, type, out value)) ArgError(l, index, type.Name);
        return value;
    }

    // The object a method is called on (slot 1 with ':').
    public static object GetNetObjectSelf(IntPtr L, int index, string type)
    {
        object o = GetLuaObject(L, index);
        if (o == null) LuaDLL.luaL_error(L, "object is nil, expected " + type);
        return o;
    }

    public static UnityEngine.Object GetUnityObject(IntPtr L, int index, Type type)
    {
        return (UnityEngine.Object)GetNetObject(L, index, type);
    }

    public static Type GetTypeObject(IntPtr L, int index)
    {
        return (Type)GetNetObject(L, index, typeof(Type));
    }

    // A T[] pushed to Lua, or a Lua table of T.
    public static T[] GetArrayObject<T>(IntPtr L, int index)
    {
        return (T[])GetNetObject(L, index, typeof(T[]));
    }

    static void ArgError(KLua l, int index, string expected)
    {
        LuaDLL.luaL_error(l.Handle, string.Format("argument #{0}: {1} expected, got {2}", index, expected, l.TypeName(index)));
    }

    // Converts the Lua value at index to the C# type t; false when it can't.
    static bool TryGet(KLua l, int index, Type t, out object value)
    {
        value = null;
        index = l.AbsIndex(index);
        if (t.IsByRef) t = t.GetElementType();
        Type inner = Nullable.GetUnderlyingType(t);
        if (inner != null) t = inner;
        switch (l.Type(index))
        {
            case LuaType.None:
            case LuaType.Nil:
                return !t.IsValueType || inner != null;
            case LuaType.Boolean:
                if (t != typeof(bool) && t != typeof(object)) return false;
                value = l.ToBoolean(index);
                return true;
            case LuaType.Number:
                double d = l.ToNumber(index);
                TypeCode code = Type.GetTypeCode(t);
                if (t == typeof(object)) value = d;
                else if (t.IsEnum) value = Enum.ToObject(t, (long)d);
                else if (code >= TypeCode.Single && code <= TypeCode.Decimal) value = Convert.ChangeType(d, t);
                else if (code >= TypeCode.SByte && code <= TypeCode.UInt64)
                {
                    try { value = Convert.ChangeType((long)d, t); }
                    catch (OverflowException) { return false; }
                }
                else return false;
                return true;
            case LuaType.String:
                if (t == typeof(LuaStringBuffer)) value = new LuaStringBuffer(l.ToBuffer(index, false));
                else if (t == typeof(string) || t == typeof(object)) value = ToString(l, index);
                else return false;
                return true;
            case LuaType.Table:
                if (t.IsArray)
                {
                    Array array = Array.CreateInstance(t.GetElementType(), (int)l.RawLen(index));
                    for (int i = 0; i < array.Length; i++)
                    {
                        object item;
                        l.RawGetInteger(index, i + 1);
                        bool ok = TryGet(l, -1, t.GetElementType(), out item);
                        l.Pop(1);
                        if (!ok) return false;
                        array.SetValue(item, i);
                    }
                    value = array;
                    return true;
                }
                if (!t.IsAssignableFrom(typeof(LuaTable))) return false;
                value = GetLuaObject(l.Handle, index);
                return true;
            case LuaType.Function:
                if (t.BaseType == typeof(MulticastDelegate))
                {
                    value = ToDelegate(t, (LuaFunction)GetLuaObject(l.Handle, index));
                    return true;
                }
                if (!t.IsAssignableFrom(typeof(LuaFunction))) return false;
                value = GetLuaObject(l.Handle, index);
                return true;
            case LuaType.UserData:
                value = GetLuaObject(l.Handle, index);
                return value != null && t.IsInstanceOfType(value);
        }
        return false;
    }

    // The id in one of our userdata (0 for any other value).
    static int Id(KLua l, int index)
    {
        if (l.Type(index) != LuaType.UserData || !l.GetMetaTable(index)) return 0;
        l.PushString("__cs");
        bool ours = l.RawGet(-2) == LuaType.Boolean;
        l.Pop(2);
        return ours ? Marshal.ReadInt32(l.ToUserData(index)) : 0;
    }

    // ---- pushing values ----

    public static void Push(IntPtr L, Type o) { PushVarObject(L, o); }
    public static void Push(IntPtr L, int o) { PushVarObject(L, o); }
    public static void Push(IntPtr L, uint o) { PushVarObject(L, o); }
    public static void Push(IntPtr L, bool o) { PushVarObject(L, o); }
    public static void Push(IntPtr L, string o) { PushVarObject(L, o); }
    public static void Push(IntPtr L, Enum o) { PushVarObject(L, o); }
    public static void Push(IntPtr L, IEnumerator o) { PushVarObject(L, o); }
    public static void Push(IntPtr L, Delegate o) { PushVarObject(L, o); }
    public static void Push(IntPtr L, LuaTable o) { PushVarObject(L, o); }
    public static void Push(IntPtr L, UnityEngine.Object o) { PushVarObject(L, o); }
    public static void PushObject(IntPtr L, object o) { PushVarObject(L, o); }
    public static void PushValue(IntPtr L, object o) { PushVarObject(L, o); }
    public static void PushArray(IntPtr L, Array o) { PushVarObject(L, o); }

    // Numbers, strings, booleans, LuaTable/LuaFunction and LuaStringBuffer become Lua values; other objects become
    // userdata of their type (one per object, and one per enum value, while Lua holds it).
    public static void PushVarObject(IntPtr L, object o)
    {
        KLua l = State(L);
        if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null))
        {
            l.PushNil();
            return;
        }
        switch (o is Enum ? TypeCode.Object : Type.GetTypeCode(o.GetType()))
        {
            case TypeCode.Boolean: l.PushBoolean((bool)o); return;
            case TypeCode.String: PushString(l, (string)o); return;
            // This stub runs on Lua 5.4, which keeps integers and floats apart: a whole float or
            // double pushed here prints as 3.0, and the integer types below become Lua integers,
            // whose arithmetic wraps on overflow. The uLua bridge runs on LuaJIT, where every
            // number is a double and prints as 3.
            case TypeCode.Single:
            case TypeCode.Double:
            case TypeCode.Decimal: l.PushNumber(Convert.ToDouble(o)); return;
            case TypeCode.UInt64: l.PushInteger((long)(ulong)o); return;
            case TypeCode.Char:
            case TypeCode.SByte:
            case TypeCode.Byte:
            case TypeCode.Int16:
            case TypeCode.UInt16:
            case TypeCode.Int32:
            case TypeCode.UInt32:
            case TypeCode.Int64: l.PushInteger(Convert.ToInt64(o)); return;
        }
        if (o is LuaBase && ((LuaBase)o).reference <= 0) l.PushNil();
        else if (o is LuaBase) l.RawGetInteger(LuaRegistry.Index, ((LuaBase)o).reference);
        else if (o is LuaStringBuffer) l.PushBuffer(((LuaStringBuffer)o).Buffer);
        else PushUserData(l, o);
    }

    static void PushUserData(KLua l, object o)
    {
        int id;
        bool cached = !o.GetType().IsValueType || o is Enum;
        if (cached && ids.TryGetValue(o, out id))
        {
            l.RawGetInteger(LuaRegistry.Index, cacheRef);
            if (l.RawGetInteger(-1, id) == LuaType.UserData)
            {
                l.Remove(-2);
                return;
            }
            l.Pop(2);
        }
        EnsureType(l, o.GetType());
        id = ++nextId;
        Marshal.WriteInt32(l.NewUserData(4), id);
        l.GetMetaTable(o.GetType().AssemblyQualifiedName);
        l.SetMetaTable(-2);
        objects[id] = o;
        if (!cached) return;
        ids[o] = id;
        l.RawGetInteger(LuaRegistry.Index, cacheRef);
        l.PushCopy(-2);
        l.RawSetInteger(-2, id);
        l.Pop(1);
    }

    static void PushString(KLua l, string s)
    {
        l.PushBuffer(Encoding.UTF8.GetBytes(s));
    }

    static string ToString(KLua l, int index)
    {
        return Encoding.UTF8.GetString(l.ToBuffer(index, false));
    }

    static string Message(KLua l, int index)
    {
        object o = GetLuaObject(l.Handle, index);
        return o != null ? o.ToString() : l.TypeName(index);
    }

    // Userdata of enums share one per value; other objects, one per instance.
    class Identity : IEqualityComparer<object>
    {
        public new bool Equals(object a, object b) { return a is Enum ? a.Equals(b) : ReferenceEquals(a, b); }
        public int GetHashCode(object o) { return o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o); }
    }

    // ---- what LuaFunction, LuaTable and LuaState hand on ----

    internal static int BeginPCall(int reference)
    {
        int released;
        while (LuaBase.released.TryDequeue(out released)) main.Unref(LuaRegistry.Index, released);
        KLua l = State(Current);
        l.RawGetInteger(LuaRegistry.Index, tracebackRef);
        int top = l.GetTop();
        l.RawGetInteger(LuaRegistry.Index, reference);
        return top;
    }

    internal static void PCall(int oldTop, int args)
    {
        KLua l = State(Current);
        if (l.PCall(args, -1, oldTop) == LuaStatus.OK) return;
        string message = Message(l, -1);
        l.SetTop(oldTop - 1);
        throw new LuaScriptException(message);
    }

    internal static object[] PopValues(int oldTop)
    {
        KLua l = State(Current);
        int n = l.GetTop() - oldTop;
        if (n <= 0) return null;
        object[] values = new object[n];
        for (int i = 0; i < n; i++) values[i] = GetLuaObject(l.Handle, oldTop + 1 + i);
        l.SetTop(oldTop);
        return values;
    }

    // Runs one of the boot chunk's helpers in protected mode, so metamethods may run and fail.
    static object Invoke(int reference, params object[] args)
    {
        int top = BeginPCall(reference);
        foreach (object a in args) PushVarObject(Current, a);
        PCall(top, args.Length);
        object[] results = PopValues(top);
        State(Current).SetTop(top - 1);
        return results == null ? null : results[0];
    }

    internal static object GetField(LuaTable table, object key) { return Invoke(getRef, table, key); }
    internal static void SetField(LuaTable table, object key, object value) { Invoke(setRef, table, key, value); }

    internal static int Length(LuaTable table)
    {
        KLua l = State(Current);
        l.RawGetInteger(LuaRegistry.Index, table.reference);
        int n = (int)l.RawLen(-1);
        l.Pop(1);
        return n;
    }

    internal static Dictionary<object, object> Pairs(LuaTable table)
    {
        Dictionary<object, object> pairs = new Dictionary<object, object>();
        KLua l = State(Current);
        l.RawGetInteger(LuaRegistry.Index, table.reference);
        l.PushNil();
        while (l.Next(-2))
        {
            object key = GetLuaObject(l.Handle, -2);
            if (key != null) pairs[key] = GetLuaObject(l.Handle, -1);
            l.Pop(1);
        }
        l.Pop(1);
        return pairs;
    }

    internal static LuaTable NewTable()
    {
        KLua l = State(Current);
        l.NewTable();
        return new LuaTable(l.Ref(LuaRegistry.Index));
    }

    internal static void Unref(int reference)
    {
        main.Unref(LuaRegistry.Index, reference);
    }
}
