// Stand-in for ToLua#'s ToLua: static push/check/to helpers between the Lua stack and C# values.
using System;
using System.Collections.Generic;

namespace LuaInterface
{
    public static partial class ToLua
    {
        static LuaTypes Type(IntPtr L, int pos) { return (LuaTypes)LuaDLL.lua_type(L, pos); }

        static LuaException ArgError(IntPtr L, int pos, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, expected, TypeName(L, pos)));
        }

        static string TypeName(IntPtr L, int pos)
        {
            object o = LuaState.Get(L).GetUserdataObject(L, pos);
            return o != null ? o.GetType().FullName : LuaDLL.luaL_typename(L, pos);
        }

        // ---------------- push ----------------
        public static void Push(IntPtr L, object o)
        {
            if (o == null) { LuaDLL.lua_pushnil(L); return; }
            switch (o)
            {
                case string s: LuaDLL.lua_pushstring(L, s); return;
                case bool b: LuaDLL.lua_pushboolean(L, b); return;
                case int i: LuaDLL.lua_pushinteger(L, i); return;
                // A long is pushed here as a plain Lua integer; ToLua# pushes a long as its own
                // int64 userdata.
                case long l: LuaDLL.lua_pushinteger(L, l); return;
                case uint u: LuaDLL.lua_pushinteger(L, u); return;
                case short sh: LuaDLL.lua_pushinteger(L, sh); return;
                case ushort us: LuaDLL.lua_pushinteger(L, us); return;
                case byte by: LuaDLL.lua_pushinteger(L, by); return;
                case sbyte sb: LuaDLL.lua_pushinteger(L, sb); return;
                case char c: LuaDLL.lua_pushinteger(L, c); return;
                case ulong ul: LuaDLL.tolua_pushuint64(L, ul); return;
                case float f: LuaDLL.lua_pushnumber(L, f); return;
                case double d: LuaDLL.lua_pushnumber(L, d); return;
                case decimal m: LuaDLL.lua_pushnumber(L, (double)m); return;
                case LuaBaseRef r: r.PushRef(L); return;
                case IntPtr p: LuaDLL.lua_pushlightuserdata(L, p); return;
            }
            if (PushUnity(L, o)) return;
            LuaState.Get(L).PushUserdata(L, o);
        }

        static partial void PushUnityValue(IntPtr L, object o, ref bool done);

        static bool PushUnity(IntPtr L, object o)
        {
            bool done = false;
            PushUnityValue(L, o, ref done);
            return done;
        }

        public static void PushObject(IntPtr L, object o) { Push(L, o); }
        public static void PushSealed(IntPtr L, object o) { Push(L, o); }
        public static void PushSealed<T>(IntPtr L, T o) { Push(L, o); }
        public static void PushValue(IntPtr L, object o) { Push(L, o); }
        public static void PushValue<T>(IntPtr L, T o) { Push(L, o); }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            try
            {
                object o = ToObject(L, 1);
                if (o != null) LuaDLL.lua_pushstring(L, o.ToString());
                else LuaDLL.lua_pushstring(L, Type(L, 1) == LuaTypes.LUA_TUSERDATA ? "null" : LuaDLL.luaL_typename(L, 1));
                return 1;
            }
            catch (Exception e) { return LuaDLL.toluaL_exception(L, e); }
        }

        // ---------------- to (no type error) ----------------
        /// <summary>The C# object of a userdata at pos; for a Lua function that passed TypeChecker.CheckDelegateType
        /// there, a delegate of the checked type made through DelegateFactory; null for anything else.</summary>
        public static object ToObject(IntPtr L, int pos)
        {
            if (Type(L, pos) == LuaTypes.LUA_TFUNCTION) return CheckedDelegate(L, pos);
            return LuaState.Get(L).GetUserdataObject(L, pos);
        }

        /// <summary>Stack slot → (state, function, delegate type) of the last delegate check a Lua function passed there.</summary>
        [ThreadStatic] static Dictionary<int, (IntPtr L, IntPtr func, Type type)> checkedDelegates;

        internal static void NoteDelegateType(IntPtr L, int pos, Type t)
        {
            if (checkedDelegates == null) checkedDelegates = new Dictionary<int, (IntPtr, IntPtr, Type)>();
            checkedDelegates[LuaDLL.lua_absindex(L, pos)] = (L, LuaDLL.lua_topointer(L, pos), t);
        }

        static Delegate CheckedDelegate(IntPtr L, int pos)
        {
            (IntPtr L, IntPtr func, Type type) c;
            if (checkedDelegates == null || !checkedDelegates.TryGetValue(LuaDLL.lua_absindex(L, pos), out c)) return null;
            if (c.L != L || c.func != LuaDLL.lua_topointer(L, pos)) return null;
            return LuaDelegateFor(L, pos, c.type, f => DelegateTraitsFactory.Create(c.type, f));
        }

        /// <summary>(state, function, delegate type) → the target of the delegate last made for them.</summary>
        static readonly Dictionary<(IntPtr, IntPtr, Type), WeakReference<LuaDelegate>> luaDelegates = new Dictionary<(IntPtr, IntPtr, Type), WeakReference<LuaDelegate>>();

        /// <summary>As ToLua# does, a Lua function whose delegate of type t still lives gives an equal delegate again
        /// (same target and method), so that a Remove finds what an Add added.</summary>
        static Delegate LuaDelegateFor(IntPtr L, int pos, Type t, Func<LuaFunction, Delegate> make)
        {
            var key = (LuaState.Get(L).L, LuaDLL.lua_topointer(L, pos), t);
            WeakReference<LuaDelegate> w;
            LuaDelegate target;
            lock (luaDelegates)
                if (luaDelegates.TryGetValue(key, out w) && w.TryGetTarget(out target) && target.func != null && target.func.IsAlive)
                    return Delegate.CreateDelegate(t, target, target.method);
            Delegate d = make(ToLuaFunction(L, pos));
            if (d != null && d.Target is LuaDelegate ld && ld.method != null)
                lock (luaDelegates) luaDelegates[key] = new WeakReference<LuaDelegate>(ld);
            return d;
        }

        /// <summary>Any Lua value as C#: numbers as double, tables as LuaTable, functions as LuaFunction.</summary>
        public static object ToVarObject(IntPtr L, int pos)
        {
            switch (Type(L, pos))
            {
                case LuaTypes.LUA_TNUMBER: return LuaDLL.lua_tonumber(L, pos);
                case LuaTypes.LUA_TSTRING: return LuaDLL.lua_tostring(L, pos);
                case LuaTypes.LUA_TBOOLEAN: return LuaDLL.lua_toboolean(L, pos);
                case LuaTypes.LUA_TUSERDATA: return ToObject(L, pos);
                case LuaTypes.LUA_TLIGHTUSERDATA: return LuaDLL.lua_touserdata(L, pos);
                case LuaTypes.LUA_TTABLE:
                    object v;
                    if (ToUnityValue(L, pos, out v)) return v;
                    return ToLuaTable(L, pos);
                case LuaTypes.LUA_TFUNCTION: return ToLuaFunction(L, pos);
                default: return null;
            }
        }

        static partial void TryTableAsUnityType(IntPtr L, int pos, Type t, ref object value, ref bool done);

        static partial void TryToUnityValue(IntPtr L, int pos, ref object value, ref bool done);

        static bool ToUnityValue(IntPtr L, int pos, out object value)
        {
            bool done = false;
            value = null;
            TryToUnityValue(L, pos, ref value, ref done);
            return done;
        }

        public static string ToString(IntPtr L, int pos)
        {
            LuaTypes t = Type(L, pos);
            if (t == LuaTypes.LUA_TSTRING || t == LuaTypes.LUA_TNUMBER) return LuaDLL.lua_tostring(L, pos);
            if (t == LuaTypes.LUA_TUSERDATA) { object o = ToObject(L, pos); return o as string; }
            return null;
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int pos)
        {
            if (Type(L, pos) != LuaTypes.LUA_TFUNCTION) return null;
            LuaDLL.lua_pushvalue(L, pos);
            return new LuaFunction(LuaState.Get(L), L);
        }

        public static LuaTable ToLuaTable(IntPtr L, int pos)
        {
            if (Type(L, pos) != LuaTypes.LUA_TTABLE) return null;
            LuaDLL.lua_pushvalue(L, pos);
            return new LuaTable(LuaState.Get(L), L);
        }

        public static object[] ToParamsObject(IntPtr L, int stackPos, int count)
        {
            if (count <= 0) return null;
            object[] list = new object[count];
            for (int i = 0; i < count; i++) list[i] = ToVarObject(L, stackPos + i);
            return list;
        }

        // ---------------- check (throw LuaException on a wrong type) ----------------
        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
        }

        public static string CheckString(IntPtr L, int pos)
        {
            LuaTypes t = Type(L, pos);
            if (t == LuaTypes.LUA_TNIL) return null;
            if (t == LuaTypes.LUA_TSTRING || t == LuaTypes.LUA_TNUMBER) return LuaDLL.lua_tostring(L, pos);
            if (t == LuaTypes.LUA_TUSERDATA && ToObject(L, pos) is string s) return s;
            throw ArgError(L, pos, "string");
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            LuaTypes t = Type(L, pos);
            if (t == LuaTypes.LUA_TNIL) return null;
            if (t != LuaTypes.LUA_TFUNCTION) throw ArgError(L, pos, "function");
            return ToLuaFunction(L, pos);
        }

        public static LuaTable CheckLuaTable(IntPtr L, int pos)
        {
            LuaTypes t = Type(L, pos);
            if (t == LuaTypes.LUA_TNIL) return null;
            if (t != LuaTypes.LUA_TTABLE) throw ArgError(L, pos, "table");
            return ToLuaTable(L, pos);
        }

        public static object CheckObject<T>(IntPtr L, int pos)
        {
            return CheckObject(L, pos, typeof(T));
        }

        public static object CheckObject(IntPtr L, int pos, Type t)
        {
            object o;
            if (TryConvert(L, pos, t, out o)) return o;
            throw ArgError(L, pos, t.FullName);
        }

        /// <summary>The value at pos as type t when it can be one (the same test as TypeChecker.CheckType).</summary>
        internal static bool TryConvert(IntPtr L, int pos, Type t, out object result)
        {
            result = null;
            Type under = Nullable.GetUnderlyingType(t);
            if (under != null) t = under;
            switch (Type(L, pos))
            {
                case LuaTypes.LUA_TNIL:
                case LuaTypes.LUA_TNONE:
                    return !t.IsValueType || under != null;
                case LuaTypes.LUA_TUSERDATA:
                    result = ToObject(L, pos);
                    return result != null ? t.IsInstanceOfType(result) : !t.IsValueType;
                case LuaTypes.LUA_TNUMBER:
                    double d = LuaDLL.lua_tonumber(L, pos);
                    if (t.IsEnum) { result = Enum.ToObject(t, (long)d); return true; }
                    if (t == typeof(object)) { result = d; return true; }
                    if (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr) && t != typeof(UIntPtr))
                    {
                        result = LuaDLL.lua_isinteger(L, pos) != 0 ? Convert.ChangeType(LuaDLL.lua_tointeger(L, pos), t) : Convert.ChangeType(d, t);
                        return true;
                    }
                    return false;
                case LuaTypes.LUA_TSTRING:
                    if (t == typeof(string) || t == typeof(object)) { result = LuaDLL.lua_tostring(L, pos); return true; }
                    if (t == typeof(byte[])) { result = LuaDLL.lua_tobytes(L, pos); return true; }
                    return false;
                case LuaTypes.LUA_TBOOLEAN:
                    if (t == typeof(bool) || t == typeof(object)) { result = LuaDLL.lua_toboolean(L, pos); return true; }
                    return false;
                case LuaTypes.LUA_TFUNCTION:
                    if (t == typeof(LuaFunction) || t == typeof(object)) { result = ToLuaFunction(L, pos); return true; }
                    if (typeof(Delegate).IsAssignableFrom(t)) { result = DelegateTraitsFactory.Create(t, ToLuaFunction(L, pos)); return result != null; }
                    return false;
                case LuaTypes.LUA_TTABLE:
                    bool done = false;
                    TryTableAsUnityType(L, pos, t, ref result, ref done);
                    if (done) return true;
                    object v;
                    if (ToUnityValue(L, pos, out v)) { result = v; return t.IsInstanceOfType(v); }
                    if (t == typeof(LuaTable) || t == typeof(object)) { result = ToLuaTable(L, pos); return true; }
                    if (t == typeof(Type)) { result = CheckMonoType(L, pos); return result != null; }
                    if (t.IsArray) { result = TableToArray(L, pos, t.GetElementType()); return true; }
                    return false;
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    if (t == typeof(IntPtr) || t == typeof(object)) { result = LuaDLL.lua_touserdata(L, pos); return true; }
                    return false;
            }
            return false;
        }

        internal static object ChangeType(object o, Type t)
        {
            if (o == null || t.IsInstanceOfType(o)) return o;
            if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(o));
            return Convert.ChangeType(o, t);
        }

        static Array TableToArray(IntPtr L, int pos, Type elem)
        {
            pos = LuaDLL.lua_absindex(L, pos);
            int n = (int)LuaDLL.lua_rawlen(L, pos);
            Array a = Array.CreateInstance(elem, n);
            for (int i = 0; i < n; i++)
            {
                LuaDLL.lua_rawgeti(L, pos, i + 1);
                object o;
                bool ok = TryConvert(L, -1, elem, out o);
                LuaDLL.lua_pop(L, 1);
                if (!ok) throw new LuaException(string.Format("bad argument #{0} (array of {1} expected: element {2} is not one)", pos, elem.FullName, i + 1));
                a.SetValue(o, i);
            }
            return a;
        }

        static T[] CheckArray<T>(IntPtr L, int pos)
        {
            LuaTypes t = Type(L, pos);
            if (t == LuaTypes.LUA_TNIL) return null;
            if (t == LuaTypes.LUA_TTABLE) return (T[])TableToArray(L, pos, typeof(T));
            if (t == LuaTypes.LUA_TUSERDATA && ToObject(L, pos) is T[] a) return a;
            throw ArgError(L, pos, typeof(T).FullName + "[]");
        }

        public static T[] CheckNumberArray<T>(IntPtr L, int pos) { return CheckArray<T>(L, pos); }
        public static T[] CheckObjectArray<T>(IntPtr L, int pos) { return CheckArray<T>(L, pos); }
        public static T[] CheckStructArray<T>(IntPtr L, int pos) where T : struct { return CheckArray<T>(L, pos); }
        public static object[] CheckObjectArray(IntPtr L, int pos) { return CheckArray<object>(L, pos); }
        public static string[] CheckStringArray(IntPtr L, int pos) { return CheckArray<string>(L, pos); }

        public static byte[] CheckByteBuffer(IntPtr L, int pos)
        {
            LuaTypes t = Type(L, pos);
            if (t == LuaTypes.LUA_TNIL) return null;
            if (t == LuaTypes.LUA_TSTRING) return LuaDLL.lua_tobytes(L, pos);
            return CheckArray<byte>(L, pos);
        }

        public static T? CheckNullable<T>(IntPtr L, int pos) where T : struct
        {
            if (Type(L, pos) == LuaTypes.LUA_TNIL) return null;
            return (T)CheckObject(L, pos, typeof(T));
        }

        /// <summary>A System.Type pushed as userdata, or a registered class table.</summary>
        public static Type CheckMonoType(IntPtr L, int pos)
        {
            LuaTypes t = Type(L, pos);
            if (t == LuaTypes.LUA_TNIL) return null;
            if (t == LuaTypes.LUA_TUSERDATA && ToObject(L, pos) is Type type) return type;
            if (t == LuaTypes.LUA_TTABLE)
            {
                pos = LuaDLL.lua_absindex(L, pos);
                LuaDLL.lua_pushstring(L, ".tid");
                LuaDLL.lua_rawget(L, pos);
                Type found = LuaDLL.lua_type(L, -1) == (int)LuaTypes.LUA_TNUMBER ? LuaState.Get(L).GetClassType((int)LuaDLL.lua_tointeger(L, -1)) : null;
                LuaDLL.lua_pop(L, 1);
                if (found != null) return found;
            }
            throw ArgError(L, pos, "Type");
        }

        public static T CheckDelegate<T>(IntPtr L, int pos) where T : class
        {
            LuaTypes t = Type(L, pos);
            if (t == LuaTypes.LUA_TNIL) return null;
            if (t == LuaTypes.LUA_TFUNCTION)
            {
                return (T)(object)LuaDelegateFor(L, pos, typeof(T), f => (Delegate)(object)DelegateTraits<T>.Create(f));
            }
            if (t == LuaTypes.LUA_TUSERDATA && ToObject(L, pos) is T d) return d;
            throw ArgError(L, pos, typeof(T).FullName);
        }
    }
}
