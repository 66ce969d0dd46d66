// Stands in for ToLua's LuaInterface.LuaMisc (over KeraLua): event fields, type names, delegates over Lua functions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace LuaInterface
{
    public static class LuaMisc
    {
        const BindingFlags AnyField = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance
            | BindingFlags.Static | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, Func<LuaFunction, Delegate>> makers = new Dictionary<Type, Func<LuaFunction, Delegate>>();

        // The delegate stored in the field behind a field-like event.
        public static Delegate GetEventHandler(object obj, Type t, string eventName)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(eventName, AnyField);
                if (f != null)
                    return (Delegate)f.GetValue(obj);
            }
            return null;
        }

        public static string GetTypeName(Type t)
        {
            if (t == null)
                return "null";
            if (t.IsArray)
                return GetTypeName(t.GetElementType()) + "[]";
            string name = (t.FullName ?? t.Name).Replace('+', '.');
            if (!t.IsGenericType)
                return name;
            name = t.GetGenericTypeDefinition().FullName.Replace('+', '.');
            string args = string.Join(",", t.GetGenericArguments().Select(GetTypeName));
            return name.Substring(0, name.IndexOf('`')) + "<" + args + ">";
        }

        // A delegate of type t that calls func (when a Lua function meets a delegate parameter through reflection).
        internal static Delegate CreateDelegate(Type t, LuaFunction func)
        {
            Func<LuaFunction, Delegate> make;
            if (!makers.TryGetValue(t, out make))
            {
                MethodInfo invoke = t.GetMethod("Invoke");
                ParameterExpression f = Expression.Parameter(typeof(LuaFunction), "f");
                ParameterExpression[] ps = invoke.GetParameters()
                    .Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
                Expression body = Expression.Call(f, typeof(LuaFunction).GetMethod("Call"),
                    Expression.NewArrayInit(typeof(object), ps.Select(p => (Expression)Expression.Convert(p, typeof(object)))));
                if (invoke.ReturnType != typeof(void))
                {
                    MethodInfo first = typeof(LuaMisc).GetMethod("FirstResult", BindingFlags.NonPublic | BindingFlags.Static);
                    body = Expression.Call(first, body, Expression.Constant(invoke.ReturnType));
                    body = Expression.Convert(body, invoke.ReturnType);
                }
                // Any delegate type works here: its maker is compiled once from an expression tree
                // and cached in makers. ToLua's DelegateFactory makes only the types it has
                // registered.
                make = Expression.Lambda<Func<LuaFunction, Delegate>>(Expression.Lambda(t, body, ps), f).Compile();
                makers[t] = make;
            }
            return make(func);
        }

        static object FirstResult(object[] results, Type t)
        {
            object v = results.Length > 0 ? results[0] : null;
            if (v == null)
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(v))
                return v;
            return t.IsEnum ? Enum.ToObject(t, Convert.ToInt64(v)) : Convert.ChangeType(v, t);
        }
    }
}
