/*
 * Owns one Lua virtual machine and the looper that drives it. Awake builds the loader and state,
 * opens native libraries, and registers C# bindings and coroutine support. InitStart then sets
 * search paths, starts the VM, runs Main.lua's Main function and adds a LuaLooper component.
 * ReStart closes the current VM and repeats those steps, but calls the Lua function restart
 * instead of Main. The other public methods forward file execution, code chunks, function calls,
 * table lookups and garbage collection to the current state.
 */
using LuaFramework;
using LuaInterface;
using UnityEngine;


namespace LuaFramework {
    public partial class LuaManager : Manager {
        public LuaManager() {
        }

        private void Awake() {
            loader = new LuaLoader();
            lua = new LuaState();

            this.OpenLibs();
            // Empties the Lua stack before the bindings are registered.
            lua.LuaSetTop(0);

            // 注册c#绑定
            LuaBinder.Bind(lua);
            DelegateFactory.Init();

            LuaCoroutine.Register(lua, this);
        }

        public void InitStart() {
            InitLuaPath();
            lua.Start();    //启动LUAVM
            this.StartMain();
            this.StartLooper();
        }

        public void ReStart() {
            // Close destroys the looper and disposes the old state before a new one is built, so
            // the old VM is gone before Main.lua is loaded again.
            Close();

            loader = new LuaLoader();
            lua = new LuaState();

            this.OpenLibs();
            lua.LuaSetTop(0);

            // 注册c#绑定
            LuaBinder.Bind(lua);
            DelegateFactory.Init();

            LuaCoroutine.Register(lua, this);

            InitLuaPath();
            lua.Start();    //启动LUAVM
            Debug.Log("lua.start");
            this.Restart();
            Debug.Log("Restart");
            this.StartLooper();
            Debug.Log("StartLooper");
        }

        public void OpenToolInLua() {
            ToOpenToolInLua();
            Debug.Log("ToOpenToolInLua");
        }

        void StartLooper() {
            // Adds a fresh LuaLooper on each call; on ReStart, Close has already destroyed the
            // previous one.
            loop = gameObject.AddComponent<LuaLooper>();
            loop.luaState = lua;
        }

        protected void OpenCJson() {
            // Pushes the registry's _LOADED table so that each opened module can be stored in it
            // under its require name; index -2 is that table, sitting below the module just
            // pushed, so require("cjson") and require("cjson.safe") return these modules.
            lua.LuaGetField(LuaIndexes.LUA_REGISTRYINDEX, "_LOADED");
            lua.OpenLibs(LuaDLL.luaopen_cjson);
            lua.LuaSetField(-2, "cjson");

            lua.OpenLibs(LuaDLL.luaopen_cjson_safe);
            lua.LuaSetField(-2, "cjson.safe");
        }

        void StartMain() {
            // StartMain, Restart and ToOpenToolInLua each run Main.lua again before looking up
            // their entry function, so that function is taken from the freshly run file.
            lua.DoFile("Main.lua");
            LuaFunction main = lua.GetFunction("Main", true);
            main.Call();
            // Disposing releases the reference to the Lua function once the call has returned.
            main.Dispose();
            main = null;
        }

        void Restart() {
            lua.DoFile("Main.lua");
            LuaFunction main = lua.GetFunction("restart", true);
            main.Call();
            main.Dispose();
            main = null;
        }

        void ToOpenToolInLua() {
            lua.DoFile("Main.lua");
            LuaFunction main = lua.GetFunction("Fun_OpenToolFrame", true);
            main.Call();
            main.Dispose();
            main = null;
        }

        public void disPose() {
            lua.Dispose();

        }


        void OpenLibs() {
            lua.OpenLibs(LuaDLL.luaopen_pb);
            lua.OpenLibs(LuaDLL.luaopen_sproto_core);
            lua.OpenLibs(LuaDLL.luaopen_protobuf_c);
            lua.OpenLibs(LuaDLL.luaopen_lpeg);
            lua.OpenLibs(LuaDLL.luaopen_bit);
            lua.OpenLibs(LuaDLL.luaopen_socket_core);

            this.OpenCJson();
        }

        void InitLuaPath() {
            // In debug mode scripts load from the framework's source folders; otherwise they load
            // from "lua" appended to Util.DataPath, which is joined with no slash added.
            if (AppConst.DebugMode) {
                string rootPath = AppConst.FrameworkRoot;
                lua.AddSearchPath(rootPath + "/Lua");
                lua.AddSearchPath(rootPath + "/ToLua/Lua");
            } else {
                lua.AddSearchPath(Util.DataPath + "lua");
            }
        }

        void InitLuaBundle() {
        }

        /// <summary>
        /// 执行Lua文件
        /// </summary>
        public void DoFile(string filename) {
            lua.DoFile(filename);
        }
        /// <summary>
        /// 垃圾回收
        /// </summary>
        public void collect() {
            lua.Collect();
            lua.CheckTop();
        }
        /// <summary>
        /// 执行lua代码块
        /// </summary>
        /// <param name="chunk"></param>
        public void DoString(string chunk) {
            // The second argument is passed to the state as the chunk name.
            lua.DoString(chunk, "LuaState.cs");
        }
        /// <summary>
        /// 调用lua方法
        /// </summary>
        /// <param name="funcName"></param>
        /// <param name="args"></param>
        public object[] CallFunction(string funcName, params object[] args) {
            LuaFunction func = lua.GetFunction(funcName, true);
            if (func != null) {
                // LazyCall returns the Lua results as an object array; the method returns null
                // when the lookup yields no function.
                return func.LazyCall(args);
            }
            return null;
        }
        /// <summary>
        /// 获取一个Lua的table表
        /// </summary>
        /// <param name="fullPath">待获取的Lua表格变量的全路径. 例:"Main.UIManager</param>
        /// <returns></returns>
        public LuaTable GetLuaTable(string fullPath) {
            return lua.GetTable(fullPath, true);
        }
        /// <summary>
        /// 调用一次GC
        /// </summary>
        public void LuaGC() {
            lua.LuaGC(LuaGCOptions.LUA_GCCOLLECT, 0);
        }
        /// <summary>
        /// 销毁当前的虚拟机
        /// </summary>
        public void Close() {
            // The looper, which holds luaState, is destroyed before the state it drives is
            // disposed.
            loop.Destroy();
            loop = null;
            lua.Dispose();
            lua = null;
            loader = null;
        }
    }
}
