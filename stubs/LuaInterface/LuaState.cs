// Stand-in for ToLua#'s LuaState: one real Lua 5.4 state, class registration (one metatable per class), the object translator.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public partial class LuaState : IDisposable
    {
        /// <summary>Pushed by a C# function with the message to have its Lua closure raise the error.</summary>
        public static readonly IntPtr ErrorMarker = Marshal.AllocHGlobal(8);

        public IntPtr L;
        internal readonly ObjectTranslator translator = new ObjectTranslator();
        readonly Dictionary<string, int> helpers = new Dictionary<string, int>();
        readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
        readonly List<Type> classTypes = new List<Type>();
        readonly Dictionary<Type, int> metaCache = new Dictionary<Type, int>();
        internal readonly ConcurrentQueue<int> pendingUnref = new ConcurrentQueue<int>();
        int current = -1;
        bool started;

        static readonly List<LuaState> states = new List<LuaState>();
        // Keyed by the method (static callbacks) or the delegate: delegates of static methods all hash alike.
        static readonly Dictionary<object, KeyValuePair<Delegate, IntPtr>> thunks = new Dictionary<object, KeyValuePair<Delegate, IntPtr>>();
        static readonly LuaCSFunction gcFunction = GcCallback;
        static readonly LuaCSFunction printFunction = PrintCallback;

        public LuaState()
        {
            L = LuaDLL.luaL_newstate();
            LuaDLL.luaL_openlibs(L);
            lock (states)
            {
                int id = states.IndexOf(null);
                if (id < 0) { id = states.Count; states.Add(this); } else states[id] = this;
                Marshal.WriteIntPtr(L - IntPtr.Size, (IntPtr)(id + 1));
            }
            RunPrelude();
            GetOrCreateClass(typeof(object));
            RegisterArray();
        }

        /// <summary>The state a (main or coroutine) lua_State belongs to.</summary>
        public static LuaState Get(IntPtr L)
        {
            int id = (int)Marshal.ReadIntPtr(L - IntPtr.Size);
            lock (states) return id > 0 && id <= states.Count ? states[id - 1] : null;
        }

        void RunPrelude()
        {
            byte[] code = Encoding.UTF8.GetBytes(Prelude);
            if (LuaDLL.luaL_loadbuffer(L, code, "=prelude") != 0) throw new LuaException(LuaDLL.lua_tostring(L, -1));
            LuaDLL.lua_pushlightuserdata(L, ErrorMarker);
            LuaDLL.lua_pushcclosure(L, Thunk(printFunction), 0);
            if (LuaDLL.lua_pcall(L, 2, 1, 0) != 0) throw new LuaException(LuaDLL.lua_tostring(L, -1));
            ExtendPrelude();
            LuaDLL.lua_pushnil(L);
            while (LuaDLL.lua_next(L, -2) != 0)
            {
                string name = LuaDLL.lua_tostring(L, -2);
                helpers[name] = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            }
            LuaDLL.lua_settop(L, 0);
        }

        partial void ExtendPrelude();

        internal void PushHelper(IntPtr L, string name)
        {
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, helpers[name]);
        }

        internal static IntPtr Thunk(LuaCSFunction f)
        {
            object key = f.Target == null ? (object)f.Method : f;
            lock (thunks)
            {
                KeyValuePair<Delegate, IntPtr> t;
                if (!thunks.TryGetValue(key, out t)) { t = new KeyValuePair<Delegate, IntPtr>(f, Marshal.GetFunctionPointerForDelegate(f)); thunks[key] = t; }
                return t.Value;
            }
        }

        /// <summary>Pushes f wrapped in a Lua closure that raises the error f reports through the marker.</summary>
        internal void PushWrapped(IntPtr L, LuaCSFunction f)
        {
            PushHelper(L, "wrap");
            LuaDLL.lua_pushcclosure(L, Thunk(f), 0);
            if (LuaDLL.lua_pcall(L, 1, 1, 0) != 0) throw new LuaException(LuaDLL.lua_tostring(L, -1));
        }

        /// <summary>Calls helper name with the n values on top; leaves nresults results; throws on error.</summary>
        internal void CallHelper(string name, int nargs, int nresults)
        {
            PushHelper(L, name);
            LuaDLL.lua_insert(L, -nargs - 1);
            if (LuaDLL.lua_pcall(L, nargs, nresults, 0) != 0)
            {
                string msg = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_pop(L, 1);
                throw new LuaException(msg);
            }
        }

        // ---------------- classes ----------------
        int GetOrCreateClass(Type t)
        {
            int r;
            if (classes.TryGetValue(t, out r)) return r;
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, ".tid");
            LuaDLL.lua_pushinteger(L, classTypes.Count);
            LuaDLL.lua_rawset(L, -3);
            classTypes.Add(t);
            LuaDLL.lua_pushstring(L, "__gc");
            LuaDLL.lua_pushcclosure(L, Thunk(gcFunction), 0);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "__tostring");
            PushWrapped(L, ToLua.op_ToString);
            LuaDLL.lua_rawset(L, -3);
            CallHelper("class", 1, 1);
            r = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            classes[t] = r;
            metaCache.Clear();
            Type b = t.BaseType;
            if (b != null) SetBase(r, GetOrCreateClass(b));
            return r;
        }

        void SetBase(int cls, int baseCls)
        {
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, cls);
            LuaDLL.lua_pushstring(L, ".base");
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, baseCls);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
        }

        /// <summary>Registry ref of the metatable for objects of type t: the nearest registered class up its bases.</summary>
        internal int GetMetatable(Type t)
        {
            int r;
            if (metaCache.TryGetValue(t, out r)) return r;
            if (t.IsEnum) r = GetOrCreateClass(t);
            else
            {
                Type c = t;
                while (c != null && !classes.TryGetValue(c, out r)) c = c.BaseType;
                if (c == null) r = classes[typeof(object)];
            }
            metaCache[t] = r;
            return r;
        }

        internal Type GetClassType(int tid)
        {
            return tid >= 0 && tid < classTypes.Count ? classTypes[tid] : null;
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            current = GetOrCreateClass(t);
            if (baseType != null && baseType != t) SetBase(current, GetOrCreateClass(baseType));
            if (name == null)
            {
                name = t.Name;
                int tick = name.IndexOf('`');
                if (tick >= 0) name = name.Substring(0, tick);
            }
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, current);
            LuaDLL.lua_pushstring(L, ".name");
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
            Publish(t, name);
        }

        public void EndClass()
        {
            // Metamethods are not looked up through bases by Lua: copy the base ones the class lacks.
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, current);
            CallHelper("inherit", 1, 0);
            current = -1;
        }

        public void BeginEnum(Type t)
        {
            BeginClass(t, null);
        }

        public void EndEnum()
        {
            EndClass();
        }

        /// <summary>Makes the class table reachable from Lua under its namespace (and declaring types), e.g. LuaFramework.GodData.</summary>
        void Publish(Type t, string name)
        {
            LuaDLL.lua_pushglobaltable(L);
            if (!string.IsNullOrEmpty(t.Namespace))
            {
                foreach (string part in t.Namespace.Split('.'))
                {
                    LuaDLL.lua_pushstring(L, part);
                    LuaDLL.lua_rawget(L, -2);
                    if (LuaDLL.lua_type(L, -1) != (int)LuaTypes.LUA_TTABLE)
                    {
                        LuaDLL.lua_pop(L, 1);
                        LuaDLL.lua_newtable(L);
                        LuaDLL.lua_pushstring(L, part);
                        LuaDLL.lua_pushvalue(L, -2);
                        LuaDLL.lua_rawset(L, -4);
                    }
                    LuaDLL.lua_remove(L, -2);
                }
            }
            if (t.IsNested)
            {
                LuaDLL.lua_pop(L, 1);
                int outer = GetOrCreateClass(t.DeclaringType);
                LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, outer);
                if (!IsPublished(t.DeclaringType)) Publish(t.DeclaringType, t.DeclaringType.Name);
            }
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, classes[t]);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
        }

        bool IsPublished(Type t)
        {
            LuaDLL.lua_pushglobaltable(L);
            string path = (t.Namespace != null ? t.Namespace + "." : "") + t.Name;
            bool found = true;
            foreach (string part in path.Split('.'))
            {
                if (LuaDLL.lua_type(L, -1) != (int)LuaTypes.LUA_TTABLE) { found = false; break; }
                LuaDLL.lua_pushstring(L, part);
                LuaDLL.lua_rawget(L, -2);
                LuaDLL.lua_remove(L, -2);
            }
            found = found && LuaDLL.lua_type(L, -1) == (int)LuaTypes.LUA_TTABLE;
            LuaDLL.lua_pop(L, 1);
            return found;
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, current);
            LuaDLL.lua_pushstring(L, name);
            PushWrapped(L, func);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, current);
            if (get != null) RegAccessor(".get", name, get);
            if (set != null) RegAccessor(".set", name, set);
            LuaDLL.lua_pop(L, 1);
        }

        void RegAccessor(string table, string name, LuaCSFunction f)
        {
            LuaDLL.lua_pushstring(L, table);
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_pushstring(L, name);
            PushWrapped(L, f);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
        }

        // ---------------- userdata ----------------
        const int Magic = 0x70B1A5ED;

        /// <summary>Pushes o as userdata with its class metatable; the same object gives the same userdata while it lives.</summary>
        internal void PushUserdata(IntPtr L, object o)
        {
            bool cache = !o.GetType().IsValueType || o is Enum;
            int id, gen;
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, helpers["ubox"]);
            if (cache && translator.TryGetId(o, out id))
            {
                if (LuaDLL.lua_rawgeti(L, -1, id) == (int)LuaTypes.LUA_TUSERDATA) { LuaDLL.lua_remove(L, -2); return; }
                LuaDLL.lua_pop(L, 1);
                gen = translator.Generation(id);
            }
            else id = translator.Add(o, cache, out gen);
            IntPtr p = LuaDLL.lua_newuserdatauv(L, (UIntPtr)12, 0);
            Marshal.WriteInt32(p, Magic);
            Marshal.WriteInt32(p, 4, id);
            Marshal.WriteInt32(p, 8, gen);
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, GetMetatable(o.GetType()));
            LuaDLL.lua_setmetatable(L, -2);
            if (cache)
            {
                LuaDLL.lua_pushvalue(L, -1);
                LuaDLL.lua_rawseti(L, -3, id);
            }
            LuaDLL.lua_remove(L, -2);
        }

        internal bool TryGetUserdata(IntPtr L, int pos, out int id, out int gen)
        {
            id = gen = -1;
            if (LuaDLL.lua_type(L, pos) != (int)LuaTypes.LUA_TUSERDATA) return false;
            IntPtr p = LuaDLL.lua_touserdata(L, pos);
            if (p == IntPtr.Zero || Marshal.ReadInt32(p) != Magic) return false;
            id = Marshal.ReadInt32(p, 4);
            gen = Marshal.ReadInt32(p, 8);
            return true;
        }

        internal object GetUserdataObject(IntPtr L, int pos)
        {
            int id, gen;
            if (!TryGetUserdata(L, pos, out id, out gen)) return null;
            return translator.Get(id, gen);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GcCallback(IntPtr L)
        {
            try
            {
                LuaState state = Get(L);
                int id, gen;
                if (state == null || !state.TryGetUserdata(L, 1, out id, out gen)) return 0;
                // A newer userdata for the same object may hold the slot already.
                LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, state.helpers["ubox"]);
                bool live = LuaDLL.lua_rawgeti(L, -1, id) != (int)LuaTypes.LUA_TNIL;
                LuaDLL.lua_pop(L, 2);
                if (!live) state.translator.Remove(id, gen);
            }
            catch (Exception) { }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int PrintCallback(IntPtr L)
        {
            try { Debugger.Log(LuaDLL.lua_tostring(L, 1)); }
            catch (Exception) { }
            return 0;
        }

        // ---------------- running code ----------------
        public void Start()
        {
            // Start only sets a flag in this stub, while ToLua#'s Start also does start-up work
            // such as loading its base Lua libraries.
            started = true;
        }

        public void OpenLibs(LuaCSFunction open)
        {
            open(L);
        }

        public void LuaSetTop(int newTop) { LuaDLL.lua_settop(L, newTop); }

        public void LuaGetField(int index, string key)
        {
            index = LuaDLL.lua_absindex(L, index);
            LuaDLL.lua_pushstring(L, key);
            // The field is read with a raw get here, so an __index metamethod is never consulted;
            // ToLua#'s LuaGetField goes through lua_getfield, which does consult metamethods.
            LuaDLL.lua_rawget(L, index);
        }

        public void LuaSetField(int index, string key)
        {
            index = LuaDLL.lua_absindex(L, index);
            LuaDLL.lua_pushstring(L, key);
            LuaDLL.lua_insert(L, -2);
            // The field is written with a raw set here, so a __newindex metamethod is never
            // called; ToLua#'s LuaSetField goes through lua_setfield, which does call metamethods.
            LuaDLL.lua_rawset(L, index);
        }

        public void AddSearchPath(string fullPath)
        {
            fullPath = fullPath.Replace('\\', '/');
            LuaFileUtils.Instance.AddSearchPath(fullPath);
            LuaDLL.lua_pushstring(L, fullPath.TrimEnd('/') + "/?.lua");
            CallHelper("addpath", 1, 0);
        }

        public object[] DoFile(string fileName)
        {
            byte[] buffer = LuaFileUtils.Instance.ReadFile(fileName);
            if (buffer == null) throw new LuaException("cannot open " + fileName + ": not found in the search paths");
            return Execute(buffer, "@" + fileName.Replace('\\', '/'));
        }

        public object[] DoString(string chunk, string chunkName = "LuaState.cs")
        {
            return Execute(Encoding.UTF8.GetBytes(chunk), chunkName);
        }

        object[] Execute(byte[] buffer, string chunkName)
        {
            if (buffer.Length >= 3 && buffer[0] == 0xEF && buffer[1] == 0xBB && buffer[2] == 0xBF)
                buffer = new ArraySegment<byte>(buffer, 3, buffer.Length - 3).ToArray();
            int oldTop = LuaDLL.lua_gettop(L);
            PushHelper(L, "traceback");
            if (LuaDLL.luaL_loadbuffer(L, buffer, chunkName) != 0 || LuaDLL.lua_pcall(L, 0, LuaDLL.LUA_MULTRET, oldTop + 1) != 0)
            {
                string msg = LuaDLL.lua_tostring(L, -1) ?? "error object is a " + LuaDLL.luaL_typename(L, -1);
                LuaDLL.lua_settop(L, oldTop);
                throw new LuaException(msg);
            }
            int top = LuaDLL.lua_gettop(L);
            object[] results = new object[top - oldTop - 1];
            for (int i = 0; i < results.Length; i++) results[i] = ToLua.ToVarObject(L, oldTop + 2 + i);
            LuaDLL.lua_settop(L, oldTop);
            return results;
        }

        /// <summary>Pushes the value at a dotted global path ("Module.func"), nil when any part is missing.</summary>
        internal void PushPath(string fullPath)
        {
            LuaDLL.lua_pushstring(L, fullPath);
            try { CallHelper("getpath", 1, 1); }
            catch (LuaException) { LuaDLL.lua_pushnil(L); }
        }

        public LuaFunction GetFunction(string funcName, bool beLogMiss = true)
        {
            PushPath(funcName);
            LuaFunction f = LuaDLL.lua_type(L, -1) == (int)LuaTypes.LUA_TFUNCTION ? new LuaFunction(this, L) : null;
            if (f == null) LuaDLL.lua_pop(L, 1);
            if (f == null && beLogMiss) Debugger.LogWarning("Lua function " + funcName + " not exists");
            return f;
        }

        public LuaTable GetTable(string tableName, bool beLogMiss = true)
        {
            PushPath(tableName);
            LuaTable t = LuaDLL.lua_type(L, -1) == (int)LuaTypes.LUA_TTABLE ? new LuaTable(this, L) : null;
            if (t == null) LuaDLL.lua_pop(L, 1);
            if (t == null && beLogMiss) Debugger.LogWarning("Lua table " + tableName + " not exists");
            return t;
        }

        public object this[string fullPath]
        {
            get
            {
                PushPath(fullPath);
                object o = ToLua.ToVarObject(L, -1);
                LuaDLL.lua_pop(L, 1);
                return o;
            }
            set
            {
                LuaDLL.lua_pushstring(L, fullPath);
                ToLua.Push(L, value);
                CallHelper("setpath", 2, 0);
            }
        }

        public void Collect()
        {
            int r;
            while (pendingUnref.TryDequeue(out r))
                if (L != IntPtr.Zero) LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, r);
        }

        public void CheckTop()
        {
            int top = LuaDLL.lua_gettop(L);
            if (top != 0)
            {
                Debugger.LogWarning("Lua stack top is " + top);
                LuaDLL.lua_settop(L, 0);
            }
        }

        public int LuaGC(LuaGCOptions what, int data = 0)
        {
            return LuaDLL.lua_gc(L, (int)what, data);
        }

        public bool IsAlive { get { return L != IntPtr.Zero; } }

        public void Dispose()
        {
            if (L == IntPtr.Zero) return;
            LuaDLL.lua_close(L);
            lock (states)
            {
                int i = states.IndexOf(this);
                if (i >= 0) states[i] = null;
            }
            L = IntPtr.Zero;
            translator.Clear();
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>Objects handed to Lua, by slot id; the same reference (or enum value) keeps one slot while its userdata lives.</summary>
    internal class ObjectTranslator
    {
        readonly List<object> objects = new List<object>();
        readonly List<int> generations = new List<int>();
        readonly Stack<int> free = new Stack<int>();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(new Comparer());

        class Comparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return a is Enum ? a.Equals(b) : ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return o is Enum ? o.GetHashCode() : System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }

        public bool TryGetId(object o, out int id) { return ids.TryGetValue(o, out id); }
        public int Generation(int id) { return generations[id]; }

        public int Add(object o, bool cache, out int gen)
        {
            int id;
            if (free.Count > 0) { id = free.Pop(); objects[id] = o; generations[id]++; }
            else { id = objects.Count; objects.Add(o); generations.Add(0); }
            gen = generations[id];
            if (cache) ids[o] = id;
            return id;
        }

        public object Get(int id, int gen)
        {
            return id >= 0 && id < objects.Count && generations[id] == gen ? objects[id] : null;
        }

        public void Remove(int id, int gen)
        {
            if (id < 0 || id >= objects.Count || generations[id] != gen || objects[id] == null) return;
            object o = objects[id];
            int cur;
            if (ids.TryGetValue(o, out cur) && cur == id) ids.Remove(o);
            objects[id] = null;
            free.Push(id);
        }

        public int Count { get { return objects.Count - free.Count; } }

        public void Clear()
        {
            objects.Clear(); generations.Clear(); free.Clear(); ids.Clear();
        }
    }
}
