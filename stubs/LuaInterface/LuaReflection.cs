// Stand-in for the uLua bridge's generated wraps of types that have none: binds a type's public members by
// reflection, in the wraps' calling convention (object in slot 1 with ':', a field setter's value in slot 3).
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using LuaInterface;
using KLua = KeraLua.Lua;

public partial class LuaScriptMgr
{
    static void Reflect(KLua l, Type t, string libName)
    {
        const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
        // Types, reflection objects and the delegates' base classes (CreateDelegate by name) go to Lua with no
        // members: through them a line would reach any member.
        if (typeof(MemberInfo).IsAssignableFrom(t) || t.Namespace == "System.Reflection" || t == typeof(Delegate) || t == typeof(MulticastDelegate))
        {
            RegisterLib(l.Handle, libName, t, new LuaMethod[0], new LuaField[0], null);
            return;
        }
        Dictionary<string, List<MethodBase>> groups = new Dictionary<string, List<MethodBase>>();
        foreach (MethodInfo m in t.GetMethods(flags))
        {
            // An indexer goes by its accessors, get_Item and set_Item, as in the wraps.
            if ((m.IsSpecialName && m.Name != "get_Item" && m.Name != "set_Item") || m.ContainsGenericParameters || m.IsDefined(typeof(NoToLuaAttribute), false)) continue;
            if (!groups.ContainsKey(m.Name)) groups[m.Name] = new List<MethodBase>();
            groups[m.Name].Add(m);
        }
        if (!t.IsAbstract && t.GetConstructors().Length > 0) groups["New"] = new List<MethodBase>(t.GetConstructors());
        List<LuaMethod> methods = new List<LuaMethod>();
        foreach (KeyValuePair<string, List<MethodBase>> g in groups)
            methods.Add(new LuaMethod(g.Key, Call(t.Name + "." + g.Key, g.Value.ToArray())));

        List<LuaField> fields = new List<LuaField>();
        foreach (FieldInfo f in t.GetFields(flags))
            if (!f.IsDefined(typeof(NoToLuaAttribute), false))
                fields.Add(new LuaField(f.Name, Getter(f, f.IsStatic), f.IsInitOnly || f.IsLiteral ? null : Setter(f, f.IsStatic, f.FieldType)));
        foreach (PropertyInfo p in t.GetProperties(flags))
        {
            MethodInfo get = p.GetGetMethod(), set = p.GetSetMethod();
            if (p.GetIndexParameters().Length > 0 || p.IsDefined(typeof(NoToLuaAttribute), false)) continue;
            bool isStatic = (get ?? set).IsStatic;
            fields.Add(new LuaField(p.Name, get != null ? Getter(p, isStatic) : null, set != null ? Setter(p, isStatic, p.PropertyType) : null));
        }
        RegisterLib(l.Handle, libName, t, methods.ToArray(), fields.ToArray(), t.BaseType);
    }

    // Picks the first overload whose parameters the arguments convert to; missing trailing arguments take defaults.
    // An out parameter's slot is not read; its value comes back after the result, as the generated wraps return it.
    static LuaCSFunction Call(string name, MethodBase[] overloads)
    {
        return L =>
        {
            KLua l = State(L);
            int top = l.GetTop();
            foreach (MethodBase m in overloads)
            {
                ParameterInfo[] ps = m.GetParameters();
                int first = m.IsStatic || m is ConstructorInfo ? 1 : 2, count = top - first + 1;
                object self = first == 2 ? GetLuaObject(L, 1) : null;
                if (count > ps.Length || (first == 2 && !m.DeclaringType.IsInstanceOfType(self))) continue;
                object[] args = new object[ps.Length];
                int i = 0;
                for (; i < ps.Length; i++)
                {
                    if (ps[i].IsOut && ps[i].ParameterType.IsByRef)
                    {
                        continue;
                    }
                    if (i >= count)
                    {
                        if (ps[i].IsDefined(typeof(ParamArrayAttribute), false)) args[i] = Array.CreateInstance(ps[i].ParameterType.GetElementType(), 0);
                        else if (ps[i].IsOptional) args[i] = ps[i].DefaultValue;
                        else break;
                    }
                    else if (!TryGet(l, first + i, ps[i].ParameterType, out args[i])) break;
                }
                if (i < ps.Length) continue;
                object result = m is ConstructorInfo ? ((ConstructorInfo)m).Invoke(args) : m.Invoke(self, args);
                int n = 0;
                if (!(m is MethodInfo && ((MethodInfo)m).ReturnType == typeof(void)))
                {
                    PushVarObject(L, result);
                    n++;
                }
                foreach (ParameterInfo p in ps)
                {
                    if (p.ParameterType.IsByRef)
                    {
                        PushVarObject(L, args[p.Position]);
                        n++;
                    }
                }
                return n;
            }
            return LuaDLL.luaL_error(L, "invalid arguments to method: " + name);
        };
    }

    static LuaCSFunction Getter(MemberInfo m, bool isStatic)
    {
        return L =>
        {
            object self = isStatic ? null : Self(L, m);
            PushVarObject(L, m is FieldInfo ? ((FieldInfo)m).GetValue(self) : ((PropertyInfo)m).GetValue(self, null));
            return 1;
        };
    }

    static LuaCSFunction Setter(MemberInfo m, bool isStatic, Type type)
    {
        return L =>
        {
            object self = isStatic ? null : Self(L, m), value;
            if (!TryGet(State(L), 3, type, out value)) ArgError(State(L), 3, type.Name);
            if (m is FieldInfo) ((FieldInfo)m).SetValue(self, value);
            else ((PropertyInfo)m).SetValue(self, value, null);
            return 0;
        };
    }

    static object Self(IntPtr L, MemberInfo m)
    {
        object self = GetLuaObject(L, 1);
        if (!m.DeclaringType.IsInstanceOfType(self)) LuaDLL.luaL_error(L, "unknown member name " + m.Name);
        return self;
    }

    // A Lua function given for a delegate: the delegate calls it with its arguments and gives back its first result,
    // as the wraps' delegates do.
    static Delegate ToDelegate(Type t, LuaFunction func)
    {
        MethodInfo invoke = t.GetMethod("Invoke");
        List<ParameterExpression> ps = new List<ParameterExpression>();
        foreach (ParameterInfo p in invoke.GetParameters())
        {
            ps.Add(Expression.Parameter(p.ParameterType, p.Name));
        }
        Expression call = Expression.Call(typeof(LuaScriptMgr).GetMethod("CallBack", BindingFlags.NonPublic | BindingFlags.Static),
            Expression.Constant(func), Expression.Constant(invoke.ReturnType),
            Expression.NewArrayInit(typeof(object), ps.ConvertAll(p => (Expression)Expression.Convert(p, typeof(object)))));
        return Expression.Lambda(t, invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType), ps).Compile();
    }

    static object CallBack(LuaFunction func, Type returns, object[] args)
    {
        int top = func.BeginPCall();
        foreach (object a in args)
        {
            PushVarObject(Current, a);
        }
        func.PCall(top, args.Length);
        object value = null;
        bool ok = returns == typeof(void) || TryGet(State(Current), top + 1, returns, out value);
        func.EndPCall(top);
        if (!ok)
        {
            throw new LuaScriptException("a Lua function called back gave no " + returns.Name);
        }
        return value;
    }
}
