// Stand-in for ToLua#'s LuaDLL: the Lua 5.4 C API of KeraLua's native "lua54", plus the ToLua-only calls done in C#.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public static partial class LuaDLL
    {
        const string LIB = "lua54";
        public const int LUA_MULTRET = -1;

        [DllImport(LIB)] public static extern IntPtr luaL_newstate();
        [DllImport(LIB)] public static extern void luaL_openlibs(IntPtr L);
        [DllImport(LIB)] public static extern void lua_close(IntPtr L);
        [DllImport(LIB)] public static extern int lua_gettop(IntPtr L);
        [DllImport(LIB)] public static extern void lua_settop(IntPtr L, int idx);
        [DllImport(LIB)] public static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(LIB)] public static extern void lua_rotate(IntPtr L, int idx, int n);
        [DllImport(LIB)] public static extern int lua_absindex(IntPtr L, int idx);
        [DllImport(LIB)] public static extern IntPtr lua_topointer(IntPtr L, int idx);
        [DllImport(LIB)] public static extern int lua_type(IntPtr L, int idx);
        [DllImport(LIB)] static extern double lua_tonumberx(IntPtr L, int idx, out int isnum);
        [DllImport(LIB)] static extern long lua_tointegerx(IntPtr L, int idx, out int isnum);
        [DllImport(LIB, EntryPoint = "lua_toboolean")] static extern int lua_toboolean_(IntPtr L, int idx);
        [DllImport(LIB)] static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(LIB)] public static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(LIB)] public static extern int lua_isinteger(IntPtr L, int idx);
        [DllImport(LIB)] public static extern void lua_pushnil(IntPtr L);
        [DllImport(LIB)] public static extern void lua_pushnumber(IntPtr L, double n);
        [DllImport(LIB)] public static extern void lua_pushinteger(IntPtr L, long n);
        [DllImport(LIB)] static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
        [DllImport(LIB, EntryPoint = "lua_pushboolean")] static extern void lua_pushboolean_(IntPtr L, int b);
        [DllImport(LIB)] public static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);
        [DllImport(LIB)] public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(LIB)] public static extern int lua_rawget(IntPtr L, int idx);
        [DllImport(LIB)] public static extern int lua_rawgeti(IntPtr L, int idx, long n);
        [DllImport(LIB)] public static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(LIB)] public static extern void lua_rawseti(IntPtr L, int idx, long n);
        [DllImport(LIB)] public static extern ulong lua_rawlen(IntPtr L, int idx);
        [DllImport(LIB)] public static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(LIB)] public static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuvalue);
        [DllImport(LIB)] public static extern int lua_getmetatable(IntPtr L, int idx);
        [DllImport(LIB)] public static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(LIB)] public static extern int lua_next(IntPtr L, int idx);
        [DllImport(LIB)] public static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(LIB)] public static extern int lua_gc(IntPtr L, int what, int data);
        [DllImport(LIB)] static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr size, [MarshalAs(UnmanagedType.LPUTF8Str)] string name, IntPtr mode);
        [DllImport(LIB)] public static extern int luaL_ref(IntPtr L, int t);
        [DllImport(LIB)] public static extern void luaL_unref(IntPtr L, int t, int r);

        // ---- 5.4 macros ----
        public static void lua_pop(IntPtr L, int n) { lua_settop(L, -n - 1); }
        public static void lua_insert(IntPtr L, int idx) { lua_rotate(L, idx, 1); }
        public static void lua_remove(IntPtr L, int idx) { lua_rotate(L, idx, -1); lua_pop(L, 1); }
        public static void lua_newtable(IntPtr L) { lua_createtable(L, 0, 0); }
        public static int lua_pcall(IntPtr L, int nargs, int nresults, int errfunc) { return lua_pcallk(L, nargs, nresults, errfunc, IntPtr.Zero, IntPtr.Zero); }
        public static void lua_pushglobaltable(IntPtr L) { lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, LuaIndexes.LUA_RIDX_GLOBALS); }
        public static double lua_tonumber(IntPtr L, int idx) { int isnum; return lua_tonumberx(L, idx, out isnum); }
        public static bool lua_toboolean(IntPtr L, int idx) { return lua_toboolean_(L, idx) != 0; }
        public static void lua_pushboolean(IntPtr L, bool b) { lua_pushboolean_(L, b ? 1 : 0); }

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null) { lua_pushnil(L); return; }
            byte[] b = Encoding.UTF8.GetBytes(s);
            lua_pushlstring(L, b, (UIntPtr)b.Length);
        }

        /// <summary>The string (or number converted in place) at idx as raw bytes, or null.</summary>
        public static byte[] lua_tobytes(IntPtr L, int idx)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            if (p == IntPtr.Zero) return null;
            byte[] b = new byte[(int)len];
            Marshal.Copy(p, b, 0, b.Length);
            return b;
        }

        public static string lua_tostring(IntPtr L, int idx)
        {
            // lua_tolstring converts a number in place; keep the stack value intact for numbers.
            int t = lua_type(L, idx);
            if (t == (int)LuaTypes.LUA_TNUMBER)
            {
                if (lua_isinteger(L, idx) != 0) return lua_tointeger(L, idx).ToString();
                // Float text comes from .NET's "R" format, not Lua's own conversion, so the result
                // can differ from what Lua prints. For example, 3.0 gives "3" here, where Lua 5.4
                // prints "3.0", and 0.1 + 0.2 gives "0.30000000000000004", where Lua's %.14g gives
                // "0.3".
                return lua_tonumber(L, idx).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
            }
            if (t != (int)LuaTypes.LUA_TSTRING) return null;
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            return p == IntPtr.Zero ? null : Marshal.PtrToStringUTF8(p, (int)len);
        }

        public static long lua_tointeger(IntPtr L, int idx) { int isnum; return lua_tointegerx(L, idx, out isnum); }

        public static int luaL_loadbuffer(IntPtr L, byte[] buff, string name)
        {
            return luaL_loadbufferx(L, buff, (UIntPtr)buff.Length, name, IntPtr.Zero);
        }

        public static string luaL_typename(IntPtr L, int idx)
        {
            switch ((LuaTypes)lua_type(L, idx))
            {
                case LuaTypes.LUA_TNONE: return "no value";
                case LuaTypes.LUA_TNIL: return "nil";
                case LuaTypes.LUA_TBOOLEAN: return "boolean";
                case LuaTypes.LUA_TLIGHTUSERDATA: return "userdata";
                case LuaTypes.LUA_TNUMBER: return "number";
                case LuaTypes.LUA_TSTRING: return "string";
                case LuaTypes.LUA_TTABLE: return "table";
                case LuaTypes.LUA_TFUNCTION: return "function";
                case LuaTypes.LUA_TUSERDATA: return "userdata";
                default: return "thread";
            }
        }

        // ---- checks: throw a C# exception (turned into a Lua error by the caller's catch), never longjmp ----
        public static double luaL_checknumber(IntPtr L, int idx)
        {
            int isnum;
            double d = lua_tonumberx(L, idx, out isnum);
            // The message leaves out the function name that Lua's own luaL_argerror adds, as in
            // "bad argument #2 to 'f' (number expected, got nil)".
            if (isnum == 0) throw new LuaException(string.Format("bad argument #{0} (number expected, got {1})", idx, luaL_typename(L, idx)));
            return d;
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            if (lua_type(L, idx) != (int)LuaTypes.LUA_TBOOLEAN)
                throw new LuaException(string.Format("bad argument #{0} (boolean expected, got {1})", idx, luaL_typename(L, idx)));
            return lua_toboolean(L, idx);
        }

        /// <summary>
        /// Pushes a plain Lua 5.4 integer, whereas ToLua's tolua_pushint64 pushes a boxed int64
        /// value, because LuaJIT has no 64-bit integers.
        /// </summary>
        public static void tolua_pushint64(IntPtr L, long n) { lua_pushinteger(L, n); }

        public static long tolua_checkint64(IntPtr L, int idx)
        {
            int isnum;
            long n = lua_tointegerx(L, idx, out isnum);
            if (isnum != 0) return n;
            return (long)luaL_checknumber(L, idx);
        }

        public static void tolua_pushuint64(IntPtr L, ulong n)
        {
            // Values above long.MaxValue become a float and lose precision; 18446744073709551615
            // arrives as 1.8446744073709552e19. ToLua's version pushes a uint64 box instead.
            if (n <= long.MaxValue) lua_pushinteger(L, (long)n);
            else lua_pushnumber(L, n);
        }

        public static ulong tolua_checkuint64(IntPtr L, int idx)
        {
            int isnum;
            long n = lua_tointegerx(L, idx, out isnum);
            if (isnum != 0) return unchecked((ulong)n);
            return (ulong)luaL_checknumber(L, idx);
        }

        // ---- errors: push the marker and the message; the Lua closure around the C# function raises it ----
        public static int luaL_throw(IntPtr L, string message)
        {
            lua_pushlightuserdata(L, LuaState.ErrorMarker);
            lua_pushstring(L, message);
            return 2;
        }

        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return luaL_throw(L, ExceptionMessage(e));
        }

        public static int toluaL_exception(IntPtr L, Exception e, object o, string msg = null)
        {
            if (o == null && msg != null) return luaL_throw(L, msg);
            return luaL_throw(L, ExceptionMessage(e));
        }

        static string ExceptionMessage(Exception e)
        {
            while (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            if (e is LuaException) return e.Message;
            return e.GetType().Name + ": " + e.Message;
        }

        /// <summary>Replaces the value on top (an object) by a proxy whose [k] calls get(obj, k) and [k] = v calls set(obj, k, v).</summary>
        public static void tolua_bindthis(IntPtr L, LuaCSFunction get, LuaCSFunction set)
        {
            LuaState state = LuaState.Get(L);
            int obj = lua_gettop(L);
            state.PushHelper(L, "bindthis");
            lua_pushvalue(L, obj);
            state.PushWrapped(L, get);
            if (set != null) state.PushWrapped(L, set); else lua_pushnil(L);
            if (lua_pcall(L, 3, 1, 0) != 0) throw new LuaException(lua_tostring(L, -1));
            lua_remove(L, obj);
        }
    }
}
