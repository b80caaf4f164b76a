// Stand-in for ToLua#'s type checks and per-type slots: TypeChecker, TypeTraits<T>, StackTraits<T>, DelegateTraits<T>.
using System;
using System.Collections.Generic;

namespace LuaInterface
{
    public static class TypeChecker
    {
        public static bool CheckType(Type t, IntPtr L, int pos)
        {
            object o;
            if (typeof(Delegate).IsAssignableFrom(t)) return CheckDelegateType(t, L, pos);
            return ToLua.TryConvert(L, pos, t, out o);
        }

        public static bool CheckType<T>(IntPtr L, int pos)
        {
            return TypeTraits<T>.Check(L, pos);
        }

        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return CheckType<T1>(L, pos);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
        {
            return CheckType<T1>(L, pos) && CheckType<T2>(L, pos + 1);
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2>(L, pos) && CheckType<T3>(L, pos + 2);
        }

        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2, T3>(L, pos) && CheckType<T4>(L, pos + 3);
        }

        public static bool CheckTypes<T1, T2, T3, T4, T5>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2, T3, T4>(L, pos) && CheckType<T5>(L, pos + 4);
        }

        public static bool CheckTypes<T1, T2, T3, T4, T5, T6>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2, T3, T4, T5>(L, pos) && CheckType<T6>(L, pos + 5);
        }

        /// <summary>nil, a Lua function (ToObject then makes it a delegate of type t), or a userdata holding a delegate of type t.</summary>
        public static bool CheckDelegateType(Type t, IntPtr L, int pos)
        {
            switch ((LuaTypes)LuaDLL.lua_type(L, pos))
            {
                case LuaTypes.LUA_TNIL:
                    return true;
                case LuaTypes.LUA_TFUNCTION:
                    ToLua.NoteDelegateType(L, pos, t);
                    return true;
                case LuaTypes.LUA_TUSERDATA:
                    return t.IsInstanceOfType(ToLua.ToObject(L, pos));
                default:
                    return false;
            }
        }

        /// <summary>A value of enum t (userdata) or a number.</summary>
        public static bool CheckEnumType(Type t, IntPtr L, int pos)
        {
            switch ((LuaTypes)LuaDLL.lua_type(L, pos))
            {
                case LuaTypes.LUA_TNUMBER:
                    return true;
                case LuaTypes.LUA_TUSERDATA:
                    object o = ToLua.ToObject(L, pos);
                    return o != null && o.GetType() == t;
                default:
                    return false;
            }
        }
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = DefaultCheck;

        public static void Init(Func<IntPtr, int, bool> check)
        {
            if (check != null) Check = check;
        }

        static bool DefaultCheck(IntPtr L, int pos)
        {
            return TypeChecker.CheckType(typeof(T), L, pos);
        }
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = DefaultPush;
        public static Func<IntPtr, int, T> Check = DefaultCheck;
        public static Func<IntPtr, int, T> To = DefaultTo;

        public static void Init(Action<IntPtr, T> push, Func<IntPtr, int, T> check, Func<IntPtr, int, T> to)
        {
            if (push != null) Push = push;
            if (check != null) Check = check;
            if (to != null) To = to;
        }

        static void DefaultPush(IntPtr L, T o) { ToLua.Push(L, o); }
        static T DefaultCheck(IntPtr L, int pos) { return (T)ToLua.CheckObject(L, pos, typeof(T)); }

        static T DefaultTo(IntPtr L, int pos)
        {
            object o;
            return ToLua.TryConvert(L, pos, typeof(T), out o) && o != null ? (T)o : default(T);
        }
    }

    /// <summary>Makes a delegate of type T from a Lua function, through the factory DelegateFactory registers.</summary>
    public static class DelegateTraits<T>
    {
        static Func<LuaFunction, LuaTable, bool, Delegate> create;

        /// <summary>factory: a DelegateFactory.DelegateCreate (func, self, flag) returning the delegate.</summary>
        public static void Init(Delegate factory)
        {
            create = (Func<LuaFunction, LuaTable, bool, Delegate>)Delegate.CreateDelegate(typeof(Func<LuaFunction, LuaTable, bool, Delegate>), factory.Target, factory.Method);
            DelegateTraitsFactory.Set(typeof(T), create);
        }

        public static T Create(LuaFunction func)
        {
            if (create == null) throw new LuaException("no delegate factory registered for " + typeof(T).FullName);
            return (T)(object)create(func, null, false);
        }

        public static T Create(LuaFunction func, LuaTable self)
        {
            if (create == null) throw new LuaException("no delegate factory registered for " + typeof(T).FullName);
            return (T)(object)create(func, self, true);
        }
    }

    internal static class DelegateTraitsFactory
    {
        static readonly Dictionary<Type, Func<LuaFunction, LuaTable, bool, Delegate>> creators = new Dictionary<Type, Func<LuaFunction, LuaTable, bool, Delegate>>();

        public static void Set(Type t, Func<LuaFunction, LuaTable, bool, Delegate> f)
        {
            lock (creators) creators[t] = f;
        }

        public static Delegate Create(Type t, LuaFunction func)
        {
            Func<LuaFunction, LuaTable, bool, Delegate> f;
            lock (creators) if (!creators.TryGetValue(t, out f)) return null;
            return f(func, null, false);
        }
    }
}
