/*
 * Drives the dungeon map end to end. Start brings up GameManager, Lua, the managers and config,
 * connects to ServerProcess and logs in. EnterFloor asks for floor 3 with 301 and loads scene 2,
 * which BuildCopyScene fills with a camera, a light and the CopyMapManager/CopyManager hierarchy
 * as it loads. Lua callbacks log window events in `wind` and server replies in `net`, and Answered
 * searches `net` so tests can wait on a reply id. Tests move the army through Lua, replay input or
 * call the managers directly, and Stop unhooks the scene handler, destroys the client and closes
 * Lua. Being in the Mina collection, the class never runs in parallel with other tests of that
 * collection.
 */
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
    public partial class DungeonTests
    {
        /// <summary>Scene 2 as it would stand: the camera, the light, EnvironmentRoot/CopySceneRoot with
        /// "manager" (CopyMapManager) and "CopyMapRoot" (CopyManager), woken as the scene loads.</summary>
        static void BuildCopyScene(Scene scene, LoadSceneMode mode)
        {
            // sceneLoaded fires for every scene load; only build index 2 gets the copy hierarchy,
            // so loading index 3 in the leaving test builds nothing here.
            if (scene.buildIndex != 2) return;
            GameObject cam = new GameObject("Main Camera");
            // The MainCamera tag makes this the camera that Camera.main returns.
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
            // CopyMapManager is handed the camera and light transforms directly. The comma-culture
            // test reads the light through lightTrans, and the tap test reads the camera through
            // cameraTrans.
            map.cameraTrans = cam.transform;
            map.lightTrans = light.transform;
            // CopyManager sits on CopyMapRoot, the object EnterFloor finds by path and under which
            // the chest's box effect and drops appear.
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
            // Fired Mina events are cleared before the client exists, so none left by a previous
            // test is waiting.
            Mina.Event.clearFiredEvents();
            GameObject gm = new GameObject("GameManager");
            Object.DontDestroyOnLoad(gm);
            clientMinaApp app = gm.AddComponent<clientMinaApp>();
            LuaManager lua = AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
            lua.InitStart();
            AppFacade.Instance.AddManager<ObjectPoolManager>("ObjectPoolManager");
            AppFacade.Instance.AddManager<GodsDataManager>("GodsDataManager");
            AppFacade.Instance.AddManager<CopyDataManager>("CopyDataManager");
            // The config is initialised before the floor is asked for. The missing-model test
            // edits its floor tables between Start and EnterFloor.
            AppFacade.Instance.AddManager<ConfigManager>("ConfigManager").Init();
            level = AppFacade.Instance.AddManager<LevelManager>("LevelManager");
            // LoadLevel is later called with true, which brings up the loading UI that
            // UnDoLoadingHandler removes; this package is added for it.
            FairyGUI.UIPackage.AddPackage("UI/Loading/Loading");
            // One frame lets clientMinaApp's Start run before initMinaClient creates
            // Mina.MinaClient.app, which the Lua chunk and ConnectServer then use.
            Player.RunFrames(1);
            app.initMinaClient();
            // Sets Lua globals for later chunks: app and client, the append-only logs wind and
            // net, and connected, set by the connect callback. The arrow test replaces the wind
            // callback with its own.
            lua.DoString(@"
                app, client = UnityEngine.GameObject.Find('GameManager'):GetComponent('clientMinaApp'), Mina.MinaClient.app
                wind, net, connected = {}, {}, nil
                app:SetWindEventCall(function(id, data) wind[#wind + 1] = {id = id, data = data} end)
                app:SetNetPacketCall(function(e, r, p) net[#net + 1] = {e = e, r = r, p = p} end)
                app:SetConnectStateCall(function(ok) connected = ok end)");
            Mina.MinaClient.app.ConnectServer("127.0.0.1", srv.TcpPort);
            // The Lua value comes back boxed, so it is compared with true.Equals; nil or false
            // keeps the wait going.
            Assert.True(Player.RunUntil(() => true.Equals(lua.lua["connected"]), 5));
            lua.DoString("client:SendClientCall(3, 'account', 'u1')");     // login: the reply, then the pushes (300: the dungeon)
            // Answered also needs return code 1, so a failed 300 reply times out here.
            Assert.True(Player.RunUntil(() => Answered(lua, 300), 5));
            // The hook is added only after login, so scene 2 is built when EnterFloor loads it.
            // Stop removes it again.
            SceneManager.sceneLoaded += BuildCopyScene;
            return lua;
        }

        static void Stop(LuaManager lua)
        {
            // The handler is static, so leaving it attached would build a copy scene in any later
            // test that loads index 2.
            SceneManager.sceneLoaded -= BuildCopyScene;
            // The null-conditional call lets Stop run even when no client was created.
            Mina.MinaClient.app?.destroy();
            lua.Close();
            Player.Reset();
        }

        static bool Answered(LuaManager lua, int e)
        {
            // Returns whether the first reply with that id had return code 1. A later reply with
            // the same id is not looked at, and no reply at all gives false.
            return true.Equals(lua.lua.DoString("for _, m in ipairs(net) do if m.e == " + e + " then return m.r == 1 end end return false")[0]);
        }

        /// <summary>Lua asks for the floor (301), then loads map 2 as its handler would.</summary>
        static CopyManager EnterFloor(LuaManager lua, LevelManager level)
        {
            // The scene is loaded only after the 301 reply, so CopyDataManager already holds floor
            // 3 when the copy managers wake.
            lua.DoString("client:SendClientCall(301, 'floorId', 3)");
            Assert.True(Player.RunUntil(() => Answered(lua, 301), 5));
            // onFloorLoaded is a Lua global handed to LoadLevel as the callback; the floorLoaded
            // flag it sets is what the next wait polls.
            lua.DoString("function onFloorLoaded() floorLoaded = true end");
            level.LoadLevel(2, lua.lua.GetFunction("onFloorLoaded"), true);
            Assert.True(Player.RunUntil(() => true.Equals(lua.lua["floorLoaded"]), 10));
            level.UnDoLoadingHandler();                              // Lua's last word: the loading UI goes
            // The returned CopyManager is the one BuildCopyScene placed on CopyMapRoot.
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
                    // Posx and Posz come from Lua as doubles. They are the camp's node position
                    // (30, 20), the point the walk test measures its stop against.
                    Assert.Equal(new object[] { 31, 3, "Bandit Camp", 30.0, 20.0 }, new object[] { node.nNodeId, node.nCopyId, node.CopyNodeName, node.Posx, node.Posz });
                    // Group 603 on floor 3 has 2 monsters remaining.
                    Assert.Equal(2, data.getAdvMonsterObj(3, 603).nRemainCount);

                    // The army stands where the map's layout puts the role, the camera follows it.
                    GameObject role = GameObject.Find("EnvironmentRoot/CopySceneRoot/Role");
                    Assert.Equal(new Vector3(20f, 0f, 18f), role.transform.position);
                    Assert.NotNull(role.GetComponent<PlayerArmy>());
                    Assert.NotNull(GameObject.Find("EnvironmentRoot/CopySceneRoot/manager/ObjectsRoot/tree_near"));
                    // Reply 660 is in the net log without any test sending it, so the loading's
                    // end asks for it.
                    Assert.True(Answered(lua, 660));                  // the duty list is asked for as the loading ends

                    // Duty 503 (begins at the chest) can be taken: the chest shows its yellow "!" and no other marker.
                    Transform[] markers = System.Array.FindAll(chest.GetComponentsInChildren<Transform>(true), t => t.name.StartsWith("FX_ICON_"));
                    // Six FX_ICON_ markers exist under the chest, inactive ones included because
                    // GetComponentsInChildren is given true. Exactly one of them is active.
                    Assert.Equal(6, markers.Length);
                    Assert.Equal("FX_ICON_Shock_Yellow(Clone)", Assert.Single(markers, t => t.gameObject.activeSelf).name);
                }
                finally { Stop(lua); }
            }
        }

        public class WindListener
        {
            /// <summary>
            /// Each entry pairs an event id with the event object written as JSON.
            /// </summary>
            public readonly List<KeyValuePair<string, string>> got = new List<KeyValuePair<string, string>>();
            // What clientMinaApp hands Lua: the object as JsonUtility writes it.
            public void onWindEventToLua(string eventid, object obj) { got.Add(new KeyValuePair<string, string>(eventid, JsonUtility.ToJson(obj))); }
        }

        /// <summary>
        /// Sets the Lua global copyMap, which later DoString calls in the same Lua state reuse.
        /// </summary>
        const string FindCopyMap = "copyMap = UnityEngine.GameObject.Find('EnvironmentRoot/CopySceneRoot/manager'):GetComponent('CopyMapManager')";

        static string WindIds(LuaManager lua)
        {
            // Joins the ids in wind in arrival order with commas; an empty log gives an empty
            // string.
            return (string)lua.lua.DoString("local t = {} for _, w in ipairs(wind) do t[#t + 1] = w.id end return table.concat(t, ',')")[0];
        }

        /// <summary>Lua sends the army to a node (CopyDataManager.MoveAndTrigger through its Wrap) with
        /// "act on arrival" on, as the dungeon UI does when a node is chosen.</summary>
        static void MoveTo(LuaManager lua, int x, int z, string node)
        {
            // wind is emptied before the move, so WindIds only sees this walk's events. Floor 3 is
            // fixed, the node goes in as a Lua string, and "0" names no node.
            lua.DoString(FindCopyMap + " copyData = UnityEngine.GameObject.Find('GameManager'):GetComponent('CopyDataManager')" +
                         " wind = {} copyMap:SetBDoTaskWhenArriving(true) copyData:MoveAndTrigger(3, " + x + ", " + z + ", '" + node + "')");
        }

        [Fact]
        public void TheArmyWalksToTheBanditsRecordsItsPlaceAndTellsLuaWhatItReached()
        {
            using (ServerProcess srv = new ServerProcess())
            {
                LevelManager level;
                LuaManager lua = Start(srv, out level);
                WindListener wind = new WindListener();
                try
                {
                    EnterFloor(lua, level);
                    // The C# listener is registered only after the floor has loaded, so it gathers
                    // only the walk's events.
                    Mina.Event.registerOut("onWindEventToLua", wind, "onWindEventToLua");
                    GameObject role = CopyMapManager.Current.playerArm;
                    MoveTo(lua, 26, 20, "31");
                    Assert.True(Player.RunUntil(() => Answered(lua, 312), 10));   // the place reached the server

                    // The same two events, in the same order, reach both Lua's wind table and the
                    // C# WindListener.
                    Assert.Equal("ARRIVE_TARGET_POS,CLICK_COPY_MONSTER", WindIds(lua));
                    Assert.Equal(new[] { "ARRIVE_TARGET_POS", "CLICK_COPY_MONSTER" }, wind.got.ConvertAll(w => w.Key));
                    // The node arrives as JsonUtility text, so its fields are read by their
                    // serialised names.
                    LitJson.JsonData clicked = LitJson.JsonMapper.ToObject(wind.got[1].Value);
                    Assert.Equal(new object[] { 31, 603, "Bandit Camp" }, new object[] { (int)clicked["nNodeId"], (int)clicked["nMonsterGroupId"], (string)clicked["CopyNodeName"] });

                    // Stopped within the camp's reach (collider radius 1.5 + 3), and that place is the one kept.
                    Vector3 at = role.transform.position;
                    // 4.5 is that reach, measured from the camp at (30, 0, 20), its node's Posx
                    // and Posz.
                    Assert.True(Vector3.Distance(at, new Vector3(30f, 0f, 20f)) < 4.5f, at.ToString());
                    // The kept place is the army's x and z with y set to 0.
                    Assert.Equal(new Vector3(at.x, 0f, at.z), AppFacade.Instance.GetManager<CopyDataManager>("CopyDataManager").getCurrentPosition());
                    // Once the walk has ended at its target, selectObject is empty.
                    Assert.Empty(CopyMapManager.Current.selectObject);
                }
                finally
                {
                    Mina.Event.deregisterOut(wind);
                    Stop(lua);
                }
            }
        }

        [Fact]
        public void OpeningTheChestHidesItAndScattersItsRewards()
        {
            using (ServerProcess srv = new ServerProcess())
            {
                LevelManager level;
                LuaManager lua = Start(srv, out level);
                try
                {
                    EnterFloor(lua, level);
                    CopyDataManager data = AppFacade.Instance.GetManager<CopyDataManager>("CopyDataManager");
                    GameObject chest = data.MapItemDic[TriggerType.Gift][32];
                    // On reaching the chest Lua asks to open it (303); the server's answer opens it.
                    MoveTo(lua, 14, 22, "32");
                    // Reaching the chest raises CLICK_COPY_MONSTER, the same event as the camp,
                    // and the chest is not yet marked picked.
                    Assert.True(Player.RunUntil(() => WindIds(lua).EndsWith("CLICK_COPY_MONSTER"), 10));
                    Assert.False(data.GetGiftIsPick(32));
                    lua.DoString("client:SendClientCall(303, 'nodeId', 32)");
                    Assert.True(Player.RunUntil(() => Answered(lua, 303), 5));

                    Assert.True(data.GetGiftIsPick(32));
                    Assert.False(chest.activeSelf);
                    CopyBoxOpenManager box = GameObject.Find("EnvironmentRoot/CopySceneRoot/CopyMapRoot/BoxOpenEffect(Clone)").GetComponent<CopyBoxOpenManager>();
                    // The box effect is placed at the chest's position.
                    Assert.Equal(chest.transform.position, box.transform.position);
                    // One reward with a model: one slot lights, and its coin drops half a second later.
                    Assert.True(Player.RunUntil(() => GameObject.Find("EnvironmentRoot/CopySceneRoot/CopyMapRoot/coin(Clone)") != null, 3));
                    Assert.Single(System.Array.FindAll(box.Effect, t => t.gameObject.activeSelf));

                    // The drop then shows and flies to 3.5 above the army, where it goes.
                    GameObject drop = null;
                    Assert.True(Player.RunUntil(() => (drop = GameObject.Find("EnvironmentRoot/CopySceneRoot/CopyMapRoot/FX_wupin_diaoluo_tuiwei(Clone)")) != null && drop.activeSelf, 3));
                    Vector3 last = drop.transform.position;
                    // last keeps the drop's final position before it goes. A destroyed Unity
                    // object compares equal to null, which ends the wait.
                    Assert.True(Player.RunUntil(() => { if (drop != null) last = drop.transform.position; return drop == null; }, 5));
                    Vector3 above = CopyMapManager.Current.playerArm.transform.position + new Vector3(0f, 3.5f, 0f);
                    Assert.True(Vector3.Distance(last, above) < 0.5f, last + " vs " + above);
                }
                finally { Stop(lua); }
            }
        }

        [Fact]
        public void TheGuideArrowReportsOnlyWhenTheArmyEntersOrLeavesATarget()
        {
            using (ServerProcess srv = new ServerProcess())
            {
                LevelManager level;
                LuaManager lua = Start(srv, out level);
                try
                {
                    EnterFloor(lua, level);
                    // Targets are registered with parallel lists of positions, ids, ranges and
                    // effect names. Target 8 has two effect names to one position and is refused.
                    lua.DoString(@"
                        arrows = {}
                        app:SetWindEventCall(function(id, d)
                            local b = require('cjson').decode(d:ToJson())
                            if id == 'ARROW_DIS_UPDATE' then arrows[#arrows + 1] = b.eventId .. ' ' .. tostring(b.bRange) .. ' ' .. b.posId end
                        end)
                        local G = System.Collections.Generic
                        local function target(fxCount)
                            local pos, ids, ranges, fx = G.List_UnityEngine_Vector3.New(), G.List_int.New(), G.List_float.New(), G.List_string.New()
                            pos:Add(Vector3.New(20, 0, 30)) ids:Add(5) ranges:Add(3)
                            for i = 1, fxCount do fx:Add('') end
                            return pos, ids, ranges, fx
                        end
                        local copyData = UnityEngine.GameObject.Find('GameManager'):GetComponent('CopyDataManager')
                        local pos, ids, ranges, fx = target(2)
                        copyData:AddArrowTarget(8, pos, ids, ranges, fx, true)     -- lists of unequal length: nothing is added
                        pos, ids, ranges, fx = target(1)
                        copyData:AddArrowTarget(7, pos, ids, ranges, fx, true)");
                    Player.RunFrames(5);
                    MoveTo(lua, 20, 30, "0");                         // no node 0: just walk there
                    // #arrows comes back as a double, hence 2.0.Equals.
                    Assert.True(Player.RunUntil(() => 2.0.Equals(lua.lua.DoString("return #arrows")[0]), 10));
                    // Extra frames after arrival must add no third report.
                    Player.RunFrames(5);

                    // Outside, posId stays 0 in what JsonUtility writes.
                    Assert.Equal("7 false 0,7 true 5", lua.lua.DoString("return table.concat(arrows, ',')")[0]);
                    Assert.False(CopyMapManager.Current.playerArm.transform.Find("Arrow").gameObject.activeSelf);   // shown only outside
                }
                finally { Stop(lua); }
            }
        }

        [Fact]
        public void ATapOnTheGroundWalksTheArmyThere()
        {
            using (ServerProcess srv = new ServerProcess())
            {
                LevelManager level;
                LuaManager lua = Start(srv, out level);
                try
                {
                    EnterFloor(lua, level);
                    lua.DoString("wind = {}");
                    Camera cam = CopyMapManager.Current.cameraTrans.GetComponent<Camera>();
                    // The ground point is projected to screen pixels with the scene's camera.
                    // InvariantCulture writes the numbers with a dot, so the JSON stays valid
                    // whatever the current culture.
                    Vector3 p = cam.WorldToScreenPoint(new Vector3(24f, 0f, 26f));
                    Replay(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "[{{\"time\": 0.05, \"type\": \"mouse\", \"x\": {0}, \"y\": {1}, \"button\": 0, \"down\": true}}," +
                        " {{\"time\": 0.1, \"type\": \"mouse\", \"button\": 0, \"down\": false}}]", p.x, p.y));
                    Transform role = CopyMapManager.Current.playerArm.transform;
                    // The army must stop within 0.3 of the tapped point.
                    Assert.True(Player.RunUntil(() => Vector3.Distance(role.position, new Vector3(24f, 0f, 26f)) < 0.3f, 5), role.position.ToString());
                    // A tap on open ground gives a touch event and a move event, and no node
                    // event.
                    Assert.Equal("CLICK_COPY_TOUCH,CLICK_COPY_PLAYERMOVE", WindIds(lua));
                }
                finally { Stop(lua); }
            }
        }

        [Fact]
        public void LeavingTheFloorReleasesItsNodesButKeepsTheFloorAndPlace()
        {
            using (ServerProcess srv = new ServerProcess())
            {
                LevelManager level;
                LuaManager lua = Start(srv, out level);
                try
                {
                    EnterFloor(lua, level);
                    CopyDataManager data = AppFacade.Instance.GetManager<CopyDataManager>("CopyDataManager");
                    MoveTo(lua, 26, 20, "31");
                    Assert.True(Player.RunUntil(() => Answered(lua, 312), 10));
                    // The place is taken after the 312 reply, so it is the one sent to the server.
                    Vector3 kept = data.getCurrentPosition();

                    // No callback is given and the test does not wait on a loading UI.
                    level.LoadLevel(3, null, false);                   // off to the world map
                    Assert.True(Player.RunUntil(() => SceneManager.GetActiveScene().buildIndex == 3, 5));
                    // Two frames let the old scene's objects be destroyed; == null is used so that
                    // a destroyed CopyMapManager also counts as gone.
                    Player.RunFrames(2);
                    Assert.True(CopyMapManager.Current == null);
                    Assert.Empty(data.MapItemDic);
                    Assert.Empty(data.MapMonsterDic);
                    Assert.Equal(3, data.GetCurrentFloor());
                    Assert.Equal(kept, data.getCurrentPosition());
                }
                finally { Stop(lua); }
            }
        }

        [Fact]
        public void ATargetOnTheNextFloorSendsTheArmyUpTheStairsAndIsKept()
        {
            using (ServerProcess srv = new ServerProcess())
            {
                LevelManager level;
                LuaManager lua = Start(srv, out level);
                try
                {
                    EnterFloor(lua, level);
                    CopyDataManager data = AppFacade.Instance.GetManager<CopyDataManager>("CopyDataManager");
                    GameObject stairs = data.MapItemDic[TriggerType.GateNext][33];

                    // Floor 2 lies below and floor 3 has no way down: such a target is dropped, the army stays.
                    data.MoveAndTrigger(2, 5, 5, "21");
                    Assert.Null(data.getTargetInfo());
                    Assert.Empty(CopyMapManager.Current.selectObject);

                    // Floor 4 is above floor 3, so this target is kept as given and the army is
                    // sent to the stairs, node 33 under TriggerType.GateNext.
                    data.MoveAndTrigger(4, 8, 9, "41");
                    TargetInfo kept = data.getTargetInfo();
                    Assert.Equal(new object[] { 4, 8, 9, "41" }, new object[] { kept.floor, kept.x, kept.z, kept.objName });
                    // The stairs become the single selected object while the army walks.
                    Assert.Same(stairs, Assert.Single(CopyMapManager.Current.selectObject));
                    Transform role = CopyMapManager.Current.playerArm.transform;
                    // 4.5 is the same reach used in the walk test.
                    Assert.True(Player.RunUntil(() => Vector3.Distance(role.position, stairs.transform.position) < 4.5f, 5), role.position.ToString());
                }
                finally { Stop(lua); }
            }
        }

        [Fact]
        public void AStoryScenePlacesTurnsAndClearsItsModels()
        {
            using (ServerProcess srv = new ServerProcess())
            {
                LevelManager level;
                LuaManager lua = Start(srv, out level);
                try
                {
                    EnterFloor(lua, level);
                    lua.DoString(FindCopyMap);
                    // Script values are hundredths: (2350, 0, 1000) is (23.5, 0, 10), size 150 is scale 1.5.
                    lua.DoString("copyMap:MapNode_Create(7, 'Model/Copy/bandit', 2350, 0, 1000, 150, 90)" +
                                 " copyMap:MapEffect_Create(8, 'Animation/effect/FX_Bigmonster', 100, 200, 300, 50)");
                    GameObject model = CopyMapManager.Current.performance_MapModelDic[7];
                    Assert.Equal(new Vector3(23.5f, 0f, 10f), model.transform.position);
                    Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), model.transform.localScale);
                    Assert.Equal(90f, model.transform.eulerAngles.y, 3);
                    // The model is parented to CopySceneRoot, beside the manager rather than under
                    // it.
                    Assert.Same(CopyMapManager.Current.transform.parent, model.transform.parent);
                    GameObject effect = CopyMapManager.Current.performance_MapEffectDic[8];
                    // Effect positions are hundredths too: (100, 200, 300) gives (1, 2, 3).
                    Assert.Equal(new Vector3(1f, 2f, 3f), effect.transform.position);

                    // MapModel_Clear(0) removes model 7, so 0 does not pick out a single id here;
                    // the effect is cleared by its id 8.
                    lua.DoString("copyMap:MapModel_Clear(0) copyMap:MapEffect_Clear(8)");
                    // Unity destroys objects at the end of the frame, so one frame runs before
                    // model and effect compare equal to null.
                    Player.RunFrames(1);
                    Assert.Empty(CopyMapManager.Current.performance_MapModelDic);
                    Assert.Empty(CopyMapManager.Current.performance_MapEffectDic);
                    Assert.True(model == null && effect == null);
                }
                finally { Stop(lua); }
            }
        }

        [Fact]
        public void ARobotIsAModelOnItsPuppetAndGoesWhenItsPauseEndsFlagged()
        {
            Player.Reset();
            Mina.Event.clearFiredEvents();
            LuaManager lua = AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
            lua.InitStart();
            try
            {
                AppFacade.Instance.AddManager<ConfigManager>("ConfigManager").Init();
                // Only Lua and the config are set up, with a bare CopyMapRoot holding
                // CopyRobotManager; there is no server or scene.
                CopyRobotManager robots = new GameObject("CopyMapRoot").AddComponent<CopyRobotManager>();
                robots.m_intervalTime = 1000f;                       // no random spawn decision in this test
                PuppetData puppet = new PuppetData { guid = "r1", godId = 101, initPos = new Vector3(10f, 0f, 12f) };
                Assert.True(robots.CreateRobotByData(puppet));
                Assert.False(robots.CreateRobotByData(puppet));      // a guid is made once

                // The model (hero 101's robot model) stands on the ground above its puppet on the puppet plane.
                Transform model = robots.m_robotRootTrans.Find("robot_r1");
                Transform puppetTrans = robots.m_robotRootTrans.Find("puppet_r1");
                Assert.Equal(new Vector3(10f, 0f, 12f), model.localPosition);
                // The puppet shares the model's x and z but sits at height
                // CopyRobotManager.PuppetLineY, while the model stays at y 0.
                Assert.Equal(new Vector3(10f, CopyRobotManager.PuppetLineY, 12f), puppetTrans.localPosition);
                Assert.False(model.Find("Arrow").gameObject.activeSelf);
                Assert.Equal(8f, puppetTrans.GetComponent<UnityEngine.AI.NavMeshAgent>().speed);

                // Walking: the model follows its puppet's x and z.
                RobotMoveBehaviour walker = robots.m_robotDic["r1"];
                // The destination is given on the puppet plane, so its y is PuppetLineY.
                walker.SetDestination(new Vector3(14f, CopyRobotManager.PuppetLineY, 12f));
                Player.RunFrames(5);
                // After five frames the model has moved with its puppet along x, matching it to 3
                // decimal places.
                Assert.Equal(puppetTrans.localPosition.x, model.localPosition.x, 3);
                Assert.True(model.localPosition.x > 10f);

                // Flagged to leave, it goes when its walk ends and the pause runs out: both objects with it.
                walker.BRemoveWhenWaiting = true;
                Assert.True(Player.RunUntil(() => { Mina.Event.processOutEvents(); return !robots.m_robotDic.ContainsKey("r1"); }, 10));
                // One more frame lets Unity destroy the robot's objects, after which neither name
                // is found under the root.
                Player.RunFrames(1);
                Assert.Null(robots.m_robotRootTrans.Find("robot_r1"));
                Assert.Null(robots.m_robotRootTrans.Find("puppet_r1"));
            }
            finally
            {
                // Only Lua is closed here, as no client or scene hook was set up.
                lua.Close();
                Player.Reset();
            }
        }

        /// <summary>
        /// Writes the events to a temporary file and hands it to Input's non-public static
        /// LoadReplay by reflection. The file is deleted right after the call, so LoadReplay must
        /// read it during that call.
        /// </summary>
        static void Replay(string json)
        {
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, json);
            typeof(Input).GetMethod("LoadReplay", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { file });
            System.IO.File.Delete(file);
        }
    }
}
