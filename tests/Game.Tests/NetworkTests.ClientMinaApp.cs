using System;
using System.Net;
using System.Net.Sockets;
using LitJson;
using Xunit;

namespace Game.Tests
{
    public partial class NetworkTests
    {
        [Serializable]
        public class ClickInfo { public int id; public string name; }

        [Fact]
        public void ClientMinaAppConnectsAndDeliversToCSharpAndLua()
        {
            UnityEngine.Player.Reset();
            var gm = new UnityEngine.GameObject("GameManager");
            UnityEngine.Object.DontDestroyOnLoad(gm);
            var luaMgr = AppFacade.Instance.AddManager<LuaFramework.LuaManager>(LuaFramework.ManagerName.Lua);
            luaMgr.lua.Start();
            var app = gm.AddComponent<clientMinaApp>();
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            NetMessageEvent got = null;
            EventManager.EventDelegate<NetMessageEvent> onMsg = e => got = e;
            EventManager.Instance.AddListener<NetMessageEvent>(101, onMsg);
            try
            {
                UnityEngine.Player.RunFrames(1);                     // Start registers the handlers
                Mina.Event.fireIn("onResourceInitFinish");           // as GameManager.Init does
                Mina.Event.processInEvents();
                Assert.NotNull(Mina.MinaClient.app);

                luaMgr.lua["app"] = app;
                luaMgr.DoString(
                    "SceneManager = {EndLoadingHandler = function(self) inScene = true end} " +
                    "app:SetConnectStateCall(function(ok) connected = ok end) " +
                    "app:SetNetPacketCall(function(e, r, p) last = e; lastR = r; hasP = p ~= nil end) " +
                    "app:SetWindEventCall(function(id, data) wind = id end) " +
                    "Mina.MinaClient.app:ConnectServer('127.0.0.1', " + port + ")");
                using var peer = server.AcceptTcpClient();
                peer.ReceiveTimeout = 5000;
                var s = peer.GetStream();
                Assert.True(UnityEngine.Player.RunUntil(() => true.Equals(luaMgr.lua["connected"]), 5));
                // LoadLevel(3, null, false) from onResourceInitFinish: scene 3, then Lua's end handler.
                Assert.True(UnityEngine.Player.RunUntil(() => true.Equals(luaMgr.lua["inScene"]), 5));
                Assert.Equal(3, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);

                luaMgr.DoString("Mina.MinaClient.app:SendClientCall(101, 'k', 1)");
                Assert.Equal(101, (int)ReadFrame(s)["e"]);
                byte[] reply = Frame("{\"e\":101,\"r\":1,\"p\":{\"x\":7}}", true);
                s.Write(reply, 0, reply.Length);
                Assert.True(UnityEngine.Player.RunUntil(() => got != null && luaMgr.lua["last"] != null, 5));
                Assert.Equal(1, got.m_Retcode);
                Assert.Equal(7, (int)((JsonData)got.m_Obj)["x"]);     // C# listener first, then Lua
                Assert.Equal(101L, Convert.ToInt64(luaMgr.lua["last"]));
                Assert.Equal(true, luaMgr.lua["hasP"]);

                Mina.Event.fireOut("onWindEventToLua", "CLICK_MAIN_CITY", new ClickInfo { id = 4, name = "castle" });
                Assert.True(UnityEngine.Player.RunUntil(() => "CLICK_MAIN_CITY".Equals(luaMgr.lua["wind"]), 5));

                peer.Close();
                Assert.True(UnityEngine.Player.RunUntil(() => Convert.ToInt64(luaMgr.lua["last"]) == -1, 5));
            }
            finally
            {
                EventManager.Instance.RemoveListener<NetMessageEvent>(101, onMsg);
                server.Stop();
                UnityEngine.Player.Reset();                          // MinaMain.OnDestroy ends the client
            }
            Assert.Null(Mina.MinaClient.app);
        }
    }
}
