using System.Collections.Generic;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The dungeon (copy) map, map 2: floor 3 of Assets/LuaFramework/Lua/Data/DnfDataTables.lua (a bandit
    /// camp, node 31, and a chest, node 32) laid out by Resources/Map/copyMap/data/copymap_3, entered
    /// against the server stand-in (its replies.json answers 301, 303, 305 and 312).
    /// </summary>
    [Collection("Mina")]
    public class DungeonTests
    {
        /// <summary>Scene 2 as it would stand: the camera, the light, EnvironmentRoot/CopySceneRoot with
        /// "manager" (CopyMapManager) and "CopyMapRoot" (CopyManager), woken as the scene loads.</summary>
        static void BuildCopyScene(Scene scene, LoadSceneMode mode)
        {
            if (scene.buildIndex != 2) return;
            GameObject cam = new GameObject("Main Camera");
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            cam.AddComponent<CamFollow>();
            GameObject light = new GameObject("Directional Light");
            light.AddComponent<Light>();
            GameObject root = new GameObject("EnvironmentRoot");
            GameObject sceneRoot = new GameObject("CopySceneRoot");
            sceneRoot.transform.SetParent(root.transform);
            GameObject manager = new GameObject("manager");
            manager.transform.SetParent(sceneRoot.transform);
            GameObject mapRoot = new GameObject("CopyMapRoot");
            mapRoot.transform.SetParent(sceneRoot.transform);
            CopyMapManager map = manager.AddComponent<CopyMapManager>();
            map.cameraTrans = cam.transform;
            map.lightTrans = light.transform;
            mapRoot.AddComponent<CopyManager>();
        }

        /// <summary>
        /// The client as the start leaves it (GameManager with clientMinaApp, Lua, the managers a login
        /// creates, the config tables), connected to the server stand-in; Lua keeps what reaches it in
        /// `wind` (the UI events) and `net` (the server's answers).
        /// </summary>
        static LuaManager Start(ServerProcess srv, out LevelManager level)
        {
            Player.Reset();
            Mina.Event.clearFiredEvents();
            GameObject gm = new GameObject("GameManager");
            Object.DontDestroyOnLoad(gm);
            clientMinaApp app = gm.AddComponent<clientMinaApp>();
            LuaManager lua = AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
            lua.InitStart();
            AppFacade.Instance.AddManager<ObjectPoolManager>("ObjectPoolManager");
            AppFacade.Instance.AddManager<GodsDataManager>("GodsDataManager");
            AppFacade.Instance.AddManager<CopyDataManager>("CopyDataManager");
            AppFacade.Instance.AddManager<ConfigManager>("ConfigManager").Init();
            level = AppFacade.Instance.AddManager<LevelManager>("LevelManager");
            FairyGUI.UIPackage.AddPackage("UI/Loading/Loading");
            Player.RunFrames(1);
            app.initMinaClient();
            lua.lua["app"] = app;
            lua.lua["client"] = Mina.MinaClient.app;
            lua.DoString(@"
                wind, net, connected = {}, {}, nil
                app:SetWindEventCall(function(id, data) wind[#wind + 1] = {id = id, data = data} end)
                app:SetNetPacketCall(function(e, r, p) net[#net + 1] = {e = e, r = r, p = p} end)
                app:SetConnectStateCall(function(ok) connected = ok end)");
            Mina.MinaClient.app.ConnectServer("127.0.0.1", srv.TcpPort);
            Assert.True(Player.RunUntil(() => true.Equals(lua.lua["connected"]), 5));
            lua.DoString("client:SendClientCall(3, 'account', 'u1')");     // login: the reply, then the pushes (300: the dungeon)
            Assert.True(Player.RunUntil(() => Answered(lua, 300), 5));
            SceneManager.sceneLoaded += BuildCopyScene;
            return lua;
        }

        static void Stop(LuaManager lua)
        {
            SceneManager.sceneLoaded -= BuildCopyScene;
            Mina.MinaClient.app?.destroy();
            lua.Close();
            Player.Reset();
        }

        static bool Answered(LuaManager lua, int e)
        {
            return true.Equals(lua.lua.DoString("for _, m in ipairs(net) do if m.e == " + e + " then return m.r == 1 end end return false")[0]);
        }

        /// <summary>Lua asks for the floor (301), then loads map 2 as its handler would.</summary>
        static CopyManager EnterFloor(LuaManager lua, LevelManager level)
        {
            lua.DoString("client:SendClientCall(301, 'floorId', 3)");
            Assert.True(Player.RunUntil(() => Answered(lua, 301), 5));
            lua.DoString("function onFloorLoaded() floorLoaded = true end");
            level.LoadLevel(2, lua.lua.GetFunction("onFloorLoaded"), true);
            Assert.True(Player.RunUntil(() => true.Equals(lua.lua["floorLoaded"]), 10));
            level.UnDoLoadingHandler();                              // Lua's last word: the loading UI goes
            return GameObject.Find("EnvironmentRoot/CopySceneRoot/CopyMapRoot").GetComponent<CopyManager>();
        }

        [Fact]
        public void EnteringAFloorBuildsItsNodesFromTheConfigAndTheServersFloor()
        {
            using (ServerProcess srv = new ServerProcess())
            {
                LevelManager level;
                LuaManager lua = Start(srv, out level);
                try
                {
                    CopyManager copy = EnterFloor(lua, level);
                    CopyDataManager data = AppFacade.Instance.GetManager<CopyDataManager>("CopyDataManager");
                    Assert.Equal(3, data.GetCurrentFloor());
                    Assert.Equal(3, copy.m_nEnterFloor);

                    // The chest (node 32) is an item under its trigger, the bandits a monster under their group.
                    GameObject chest = data.MapItemDic[TriggerType.Gift][32];
                    Assert.Equal(new Vector3(12f, 0f, 24f), chest.transform.position);
                    Assert.Equal("Iron Chest LV.1", chest.GetComponentInChildren<FairyGUI.UIPanel>().ui.GetChild("title").text);
                    GameObject bandits = data.MapMonsterDic[603];
                    NodeBaseInfo node = bandits.GetComponent<CopyNpcInfo>().tData;
                    Assert.Equal(new object[] { 31, 3, "Bandit Camp", 30.0, 20.0 }, new object[] { node.nNodeId, node.nCopyId, node.CopyNodeName, node.Posx, node.Posz });
                    Assert.Equal(2, data.getAdvMonsterObj(3, 603).nRemainCount);

                    // The army stands where the map's layout puts the role, the camera follows it.
                    GameObject role = GameObject.Find("EnvironmentRoot/CopySceneRoot/Role");
                    Assert.Equal(new Vector3(20f, 0f, 18f), role.transform.position);
                    Assert.NotNull(role.GetComponent<PlayerArmy>());
                    Assert.NotNull(GameObject.Find("EnvironmentRoot/CopySceneRoot/manager/ObjectsRoot/tree_near"));
                    Assert.True(Answered(lua, 660));                  // the duty list is asked for as the loading ends
                }
                finally { Stop(lua); }
            }
        }
    }
}
