/*
 * Checks that a clientMinaApp, once its Start has run in the first frame, forwards the out-event
 * "onWindEventToLua" to the Lua function given to SetWindEventCall. That function stores the event
 * id in the Lua global wind, and the test runs frames for up to 5 seconds until wind reads
 * "CLICK_MAIN_CITY".
 */
using System;
using Xunit;

namespace Game.Tests
{
    public partial class NetworkTests
    {
        [Serializable]
        public class ClickInfo { public int id; public string name; }

        [Fact]
        public void ClientMinaAppHandsWindowEventsToLua()
        {
            UnityEngine.Player.Reset();
            var gm = new UnityEngine.GameObject("GameManager");
            var luaMgr = AppFacade.Instance.AddManager<LuaFramework.LuaManager>(LuaFramework.ManagerName.Lua);
            luaMgr.lua.Start();
            var app = gm.AddComponent<clientMinaApp>();
            try
            {
                UnityEngine.Player.RunFrames(1);                     // Start registers the handlers
                luaMgr.DoString("UnityEngine.GameObject.Find('GameManager'):GetComponent('clientMinaApp'):SetWindEventCall(function(id, data) wind = id end)");
                Mina.Event.fireOut("onWindEventToLua", "CLICK_MAIN_CITY", new ClickInfo { id = 4, name = "castle" });
                Assert.True(UnityEngine.Player.RunUntil(() => "CLICK_MAIN_CITY".Equals(luaMgr.lua["wind"]), 5));
            }
            finally
            {
                // Mina.Event is process-wide, so the app's out-registrations are removed even when
                // an assertion fails; otherwise a later test's fireOut could still reach this app.
                Mina.Event.deregisterOut(app);
                UnityEngine.Player.Reset();
            }
        }
    }
}
