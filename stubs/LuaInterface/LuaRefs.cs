// Stand-in for ToLua#'s references to Lua values: LuaBaseRef, LuaFunction, LuaTable, LuaDictTable, LuaDelegate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        public int reference = -1;
        protected LuaState luaState;
        protected IntPtr L;
        protected bool beDisposed;

        /// <summary>Takes the value on top of L's stack (popping it).</summary>
        protected LuaBaseRef(LuaState state, IntPtr top)
        {
            luaState = state;
            L = state.L;
            reference = LuaDLL.luaL_ref(top, LuaIndexes.LUA_REGISTRYINDEX);
        }

        ~LuaBaseRef()
        {
            if (!beDisposed && luaState != null && luaState.IsAlive) luaState.pendingUnref.Enqueue(reference);
        }

        public virtual void Dispose()
        {
            if (beDisposed) return;
            beDisposed = true;
            if (luaState != null && luaState.IsAlive) LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, reference);
            GC.SuppressFinalize(this);
        }

        public bool IsAlive { get { return !beDisposed && luaState != null && luaState.IsAlive; } }

        internal void PushRef(IntPtr toL)
        {
            if (IsAlive) LuaDLL.lua_rawgeti(toL, LuaIndexes.LUA_REGISTRYINDEX, reference);
            else LuaDLL.lua_pushnil(toL);
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        struct Frame { public int oldTop, argCount, result; }
        Frame frame;
        bool inCall;
        readonly Stack<Frame> outer = new Stack<Frame>();

        public LuaFunction(LuaState state, IntPtr top) : base(state, top) { }

        public void BeginPCall()
        {
            if (!IsAlive) throw new LuaException("the Lua function is disposed");
            if (inCall) outer.Push(frame);
            inCall = true;
            frame.oldTop = LuaDLL.lua_gettop(L);
            frame.argCount = 0;
            luaState.PushHelper(L, "traceback");
            PushRef(L);
        }

        public void Push(object o) { ToLua.Push(L, o); frame.argCount++; }
        public void PushObject(object o) { ToLua.PushObject(L, o); frame.argCount++; }

        public void PushArgs(object[] args)
        {
            if (args == null) return;
            for (int i = 0; i < args.Length; i++) Push(args[i]);
        }

        public void PCall()
        {
            if (LuaDLL.lua_pcall(L, frame.argCount, LuaDLL.LUA_MULTRET, frame.oldTop + 1) != 0)
            {
                string msg = LuaDLL.lua_tostring(L, -1) ?? "error object is a " + LuaDLL.luaL_typename(L, -1);
                EndPCall();
                throw new LuaException(msg);
            }
            frame.result = frame.oldTop + 2;
        }

        public void EndPCall()
        {
            if (!inCall) return;
            LuaDLL.lua_settop(L, frame.oldTop);
            if (outer.Count > 0) frame = outer.Pop(); else inCall = false;
        }

        int NextResult()
        {
            return frame.result++;
        }

        T CheckResult<T>(Func<int, T> read)
        {
            try { return read(NextResult()); }
            catch (LuaException) { EndPCall(); throw; }
        }

        public double CheckNumber() { return CheckResult(i => LuaDLL.luaL_checknumber(L, i)); }
        public bool CheckBoolean() { return CheckResult(i => LuaDLL.luaL_checkboolean(L, i)); }
        public string CheckString() { return CheckResult(i => ToLua.CheckString(L, i)); }
        public LuaTable CheckLuaTable() { return CheckResult(i => ToLua.CheckLuaTable(L, i)); }
        public object CheckObject(Type t) { return CheckResult(i => ToLua.CheckObject(L, i, t)); }

        public void Call()
        {
            BeginPCall();
            PCall();
            EndPCall();
        }

        public void Call<T1>(T1 arg1)
        {
            BeginPCall();
            Push(arg1);
            PCall();
            EndPCall();
        }

        /// <summary>Calls with the arguments and returns every result (numbers as double, tables as LuaTable).</summary>
        public object[] LazyCall(params object[] args)
        {
            BeginPCall();
            PushArgs(args);
            PCall();
            int top = LuaDLL.lua_gettop(L);
            object[] results = new object[top - frame.result + 1];
            for (int i = 0; i < results.Length; i++) results[i] = ToLua.ToVarObject(L, frame.result + i);
            EndPCall();
            return results;
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(LuaState state, IntPtr top) : base(state, top) { }

        object GetValue(Action pushKey)
        {
            int top = LuaDLL.lua_gettop(L);
            PushRef(L);
            pushKey();
            try { luaState.CallHelper("get", 2, 1); }
            catch { LuaDLL.lua_settop(L, top); throw; }
            object o = ToLua.ToVarObject(L, -1);
            LuaDLL.lua_settop(L, top);
            return o;
        }

        void SetValue(Action pushKey, object value)
        {
            int top = LuaDLL.lua_gettop(L);
            PushRef(L);
            pushKey();
            ToLua.Push(L, value);
            try { luaState.CallHelper("set", 3, 0); }
            finally { LuaDLL.lua_settop(L, top); }
        }

        public object this[string key]
        {
            get { return GetValue(() => LuaDLL.lua_pushstring(L, key)); }
            set { SetValue(() => LuaDLL.lua_pushstring(L, key), value); }
        }

        public object this[int key]
        {
            get { return GetValue(() => LuaDLL.lua_pushinteger(L, key)); }
            set { SetValue(() => LuaDLL.lua_pushinteger(L, key), value); }
        }

        public int Length
        {
            get
            {
                PushRef(L);
                int n = (int)LuaDLL.lua_rawlen(L, -1);
                LuaDLL.lua_pop(L, 1);
                return n;
            }
        }

        public object[] ToArray()
        {
            int n = Length;
            object[] a = new object[n];
            for (int i = 0; i < n; i++) a[i] = this[i + 1];
            return a;
        }

        public LuaFunction GetLuaFunction(string name)
        {
            return this[name] as LuaFunction;
        }

        public LuaDictTable ToDictTable() { return new LuaDictTable(this); }
        public LuaDictTable<K, V> ToDictTable<K, V>() { return new LuaDictTable<K, V>(this); }

        /// <summary>Every key/value pair (raw traversal).</summary>
        internal List<KeyValuePair<object, object>> Pairs()
        {
            var list = new List<KeyValuePair<object, object>>();
            int top = LuaDLL.lua_gettop(L);
            PushRef(L);
            int t = LuaDLL.lua_gettop(L);
            LuaDLL.lua_pushnil(L);
            while (LuaDLL.lua_next(L, t) != 0)
            {
                list.Add(new KeyValuePair<object, object>(ToLua.ToVarObject(L, -2), ToLua.ToVarObject(L, -1)));
                LuaDLL.lua_pop(L, 1);
            }
            LuaDLL.lua_settop(L, top);
            return list;
        }
    }

    public class LuaDictTable : IEnumerable<DictionaryEntry>
    {
        protected LuaTable table;

        public LuaDictTable(LuaTable table) { this.table = table; }

        public object this[object key] { get { return key is int i ? table[i] : table[key.ToString()]; } }

        public Hashtable ToHashtable()
        {
            Hashtable h = new Hashtable();
            foreach (var kv in table.Pairs()) h[kv.Key] = kv.Value;
            return h;
        }

        public IEnumerator<DictionaryEntry> GetEnumerator()
        {
            foreach (var kv in table.Pairs()) yield return new DictionaryEntry(kv.Key, kv.Value);
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class LuaDictTable<K, V> : IEnumerable<KeyValuePair<K, V>>
    {
        protected LuaTable table;

        public LuaDictTable(LuaTable table) { this.table = table; }

        public Dictionary<K, V> ToDictionary()
        {
            var d = new Dictionary<K, V>();
            foreach (var kv in this) d[kv.Key] = kv.Value;
            return d;
        }

        public IEnumerator<KeyValuePair<K, V>> GetEnumerator()
        {
            foreach (var kv in table.Pairs())
                yield return new KeyValuePair<K, V>((K)ToLua.ChangeType(kv.Key, typeof(K)), (V)ToLua.ChangeType(kv.Value, typeof(V)));
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Target of a delegate made from a Lua function (DelegateFactory's *_Event classes derive from it).</summary>
    public class LuaDelegate
    {
        public LuaFunction func = null;
        public LuaTable self = null;
        public MethodInfo method = null;

        public LuaDelegate(LuaFunction func) { this.func = func; }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }

        public virtual void Dispose()
        {
            method = null;
            if (func != null) { func.Dispose(); func = null; }
            if (self != null) { self.Dispose(); self = null; }
        }
    }
}
