// Stand-in for ToLua#'s LuaLooper and LuaCoroutine: the MonoBehaviour side that drives a LuaState each frame.
using System;
using UnityEngine;

namespace LuaInterface
{
    /// <summary>Each frame calls the Lua globals Update(deltaTime, unscaledDeltaTime), LateUpdate() and FixedUpdate(fixedDeltaTime) when the scripts define them.</summary>
    public class LuaLooper : MonoBehaviour
    {
        public LuaState luaState = null;

        void Call(string name, int nargs, float a, float b)
        {
            if (luaState == null || !luaState.IsAlive) return;
            LuaFunction f = luaState.GetFunction(name, false);
            if (f == null) return;
            try
            {
                f.BeginPCall();
                if (nargs > 0) f.Push(a);
                if (nargs > 1) f.Push(b);
                f.PCall();
                f.EndPCall();
            }
            catch (LuaException e)
            {
                Debugger.LogError(e.Message);
            }
            finally
            {
                f.Dispose();
            }
        }

        void Update() { Call("Update", 2, Time.deltaTime, Time.unscaledDeltaTime); }
        void FixedUpdate() { Call("FixedUpdate", 1, Time.fixedDeltaTime, 0); }

        void LateUpdate()
        {
            Call("LateUpdate", 0, 0, 0);
            if (luaState != null && luaState.IsAlive) luaState.Collect();
        }

        public void Destroy()
        {
            luaState = null;
            UnityEngine.Object.Destroy(this);
        }
    }

    public static class LuaCoroutine
    {
        static MonoBehaviour mb;

        /// <summary>Keeps the behaviour Lua-started coroutines run on.</summary>
        public static void Register(LuaState state, MonoBehaviour behaviour)
        {
            mb = behaviour;
        }
    }
}
