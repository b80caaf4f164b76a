/*
 * Exercises the main city's camera, building taps, zoom, scene loading and camera presets inside a
 * simulated player. Helpers build a "MainCity/Main Camera" and a "Buildings" root with boxed
 * buildings and sprite children, and start either a standalone LuaState or the LuaManager. Input
 * arrives two ways: Lua scripts call DealTouchEvent from a coroutine that Drag resumes once per
 * frame, and Replay loads recorded mouse events that Player.RunFrames plays out. Results are read
 * back from Lua globals and from a WindListener that Mina.Event fills when processOutEvents runs.
 * Each test begins with Player.Reset, directly or through City.
 */
using System.Collections.Generic;
using System.Reflection;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The main city (map 4): camera drag, building taps and zoom.
    [Collection("Mina")]
    public class CityTests
    {
        /// <summary>
        /// Registers the C# bindings with LuaBinder before Start, so scripts can call
        /// GameObject.Find and GetComponent on game classes by name; the caller owns the state and
        /// disposes it.
        /// </summary>
        static LuaState NewLua()
        {
            var lua = new LuaState();
            LuaBinder.Bind(lua);
            lua.Start();
            return lua;
        }

        /// <summary>The scene's "MainCity/Main Camera", looking down at the ground from 20 up.</summary>
        static Camera CityCamera(Vector3 position)
        {
            // The parent is needed because the Lua scripts look the camera up by the path
            // 'MainCity/Main Camera'.
            GameObject city = new GameObject("MainCity");
            GameObject go = new GameObject("Main Camera");
            go.tag = "MainCamera";
            go.transform.SetParent(city.transform);
            go.transform.position = position;
            // A 60 degree pitch about x points the camera forward and down. With forward (0,
            // -0.866, 0.5) and a height of 20, the view centre meets the ground about 11.5 units
            // ahead in z.
            go.transform.rotation = Quaternion.Euler(60f, 0f, 0f);
            return go.AddComponent<Camera>();
        }

        [Fact]
        public void LuaDragPansTheCameraWithInertiaAndStopsAtTheBorder()
        {
            Player.Reset();
            Camera cam = CityCamera(new Vector3(20f, 20f, -5f));
            MainCityCameraCtrl ctrl = cam.gameObject.AddComponent<MainCityCameraCtrl>();
            Player.RunFrames(1);
            using (LuaState lua = NewLua())
            {
                // drag sends phase 1 (press), then n phase 2 moves, then phase 3 (release),
                // yielding before each move so C# can run a frame in between. The move callback
                // adds 'move' only when the last entry is not already 'move', so a run of moves
                // leaves a single entry whatever the frame count.
                lua.DoString(@"
                    ctrl = UnityEngine.GameObject.Find('MainCity/Main Camera'):GetComponent('MainCityCameraCtrl')
                    calls = {}
                    ctrl:SetCameraMoveBegin(function() calls[#calls + 1] = 'begin' end)
                    ctrl:SetCameraMoveCall(function() if calls[#calls] ~= 'move' then calls[#calls + 1] = 'move' end end)
                    ctrl:SetCameraMoveEnd(function() calls[#calls + 1] = 'end' end)
                    function drag(x0, dx, n)
                        ctrl:DealTouchEvent(0, {x = x0, y = 540}, 1)
                        for i = 1, n do coroutine.yield(); ctrl:DealTouchEvent(0, {x = x0 + dx * i, y = 540}, 2) end
                        ctrl:DealTouchEvent(0, {x = x0 + dx * n, y = 540}, 3)
                    end");

                // A short drag to the right: the camera slides left, keeps its height and depth, and stops by itself.
                Drag(lua, 960, 20, 3);
                // Sixty idle frames give any drag inertia time to die out. The asserts then
                // require motion in x alone, with x short of borderRight.
                Player.RunFrames(60);
                Vector3 p = cam.transform.position;
                Assert.True(p.x < 20f && p.x > ctrl.borderRight, "x " + p.x);
                Assert.Equal(20f, p.y, 4);
                Assert.Equal(-5f, p.z, 4);
                // DoString returns an object array, and the concatenated call list is its first
                // element.
                Assert.Equal("begin,move,end", lua.DoString("return table.concat(calls, ',')")[0]);

                // A long fast drag runs into borderRight and is held there.
                Drag(lua, 100, 150, 10);
                Player.RunFrames(90);
                Assert.Equal(ctrl.borderRight, cam.transform.position.x, 4);
                Assert.Equal(-5f, cam.transform.position.z, 4);
            }
        }

        [Fact]
        public void ATouchOnTheUiPansOnlyThroughPanelTouch()
        {
            Player.Reset();
            Camera cam = CityCamera(new Vector3(20f, 20f, -5f));
            MainCityCameraCtrl ctrl = cam.gameObject.AddComponent<MainCityCameraCtrl>();
            FairyGUI.GComponent panel = new FairyGUI.GComponent();
            panel.SetSize(Screen.width, Screen.height);
            panel.opaque = true;
            panel.name = "Panel_Main";
            FairyGUI.GRoot.inst.AddChild(panel);
            // The replayed mouse sits at the screen centre (960, 540), over the full-screen opaque
            // panel, so the touch counts as landing on UI.
            Replay("[{\"time\": 0, \"type\": \"mouse\", \"x\": 960, \"y\": 540}]");
            Player.RunFrames(1);
            try
            {
                using (LuaState lua = NewLua())
                {
                    lua.DoString(@"
                        ctrl = UnityEngine.GameObject.Find('MainCity/Main Camera'):GetComponent('MainCityCameraCtrl')
                        calls = {}
                        ctrl:SetCameraMoveBegin(function() calls[#calls + 1] = 'begin' end)
                        ctrl:SetCameraMoveCall(function() if calls[#calls] ~= 'move' then calls[#calls + 1] = 'move' end end)
                        function drag(x0, dx, n)
                            ctrl:DealTouchEvent(0, {x = x0, y = 540}, 1)
                            for i = 1, n do coroutine.yield(); ctrl:DealTouchEvent(0, {x = x0 + dx * i, y = 540}, 2) end
                            ctrl:DealTouchEvent(0, {x = x0 + dx * n, y = 540}, 3)
                        end");

                    // Lua hears of the touch, but another panel keeps the map still.
                    Drag(lua, 960, 20, 3);
                    Player.RunFrames(30);
                    Assert.Equal(new Vector3(20f, 20f, -5f), cam.transform.position);
                    Assert.Equal("begin", lua.DoString("return table.concat(calls, ',')")[0]);

                    // Only a panel named Panel_Touch lets a touch on UI reach the camera. Renaming
                    // the same panel switches that path on without touching the input.
                    panel.name = "Panel_Touch";
                    Drag(lua, 960, 20, 3);
                    Player.RunFrames(30);
                    Assert.True(cam.transform.position.x < 20f);
                    // A second 'begin' and one 'move' are expected, and no 'end', because this
                    // script never sets an end callback.
                    Assert.Equal("begin,begin,move", lua.DoString("return table.concat(calls, ',')")[0]);
                }
            }
            finally
            {
                // The panel lives on the shared GRoot.inst, so it is removed even when an
                // assertion fails, and later tests do not find it covering the screen.
                panel.RemoveFromParent();
            }
        }

        /// <summary>
        /// Target that Mina.Event.registerOut calls by the method name "onWindEventToLua". It
        /// records each event id with its payload, in arrival order.
        /// </summary>
        public class WindListener
        {
            public readonly List<KeyValuePair<string, object>> got = new List<KeyValuePair<string, object>>();
            public void onWindEventToLua(string eventid, object obj) { got.Add(new KeyValuePair<string, object>(eventid, obj)); }
        }

        /// <summary>
        /// Map 4 as its scene would stand: Lua started (Main.lua requires the building table), the city
        /// camera, and the buildings under one Build: "chengbao" whose Bind_Foot holds "quan" then "lzc",
        /// and "bingying" whose Bind_Foot holds "guang".
        /// </summary>
        static Build City(out Camera cam, out WindListener wind)
        {
            Player.Reset();
            // Fired events are cleared before the listener registers, so got holds only this
            // test's events.
            Mina.Event.clearFiredEvents();
            wind = new WindListener();
            Mina.Event.registerOut("onWindEventToLua", wind, "onWindEventToLua");
            AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua).InitStart();
            // The camera stands further back (z -12) than in the drag tests. The view centre then
            // lands near z -0.45, close to chengbao at (20, 0, 0), while bingying sits off to the
            // right.
            cam = CityCamera(new Vector3(20f, 20f, -12f));
            GameObject root = new GameObject("Buildings");
            Build build = root.AddComponent<Build>();
            build.mainCamera = cam;
            Building(root, "chengbao", new Vector3(20f, 0f, 0f), "quan", "lzc");
            Building(root, "bingying", new Vector3(30f, 0f, 4f), "guang");
            return build;
        }

        /// <summary>
        /// Each building gets a 4-unit box collider centred on its position, so a screen tap ray
        /// can hit it. Bind_Foot and the sprites keep local identity transforms, and the sprites
        /// stay in the order given, so "lzc" is the second child under chengbao.
        /// </summary>
        static void Building(GameObject root, string name, Vector3 position, params string[] sprites)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(root.transform);
            go.transform.position = position;
            go.AddComponent<BoxCollider>().size = new Vector3(4f, 4f, 4f);
            GameObject foot = new GameObject("Bind_Foot");
            foot.transform.SetParent(go.transform, false);
            foreach (string s in sprites)
            {
                GameObject sprite = new GameObject(s);
                sprite.transform.SetParent(foot.transform, false);
                sprite.AddComponent<SpriteRenderer>();
            }
        }

        /// <summary>A left click (press, then release a few frames later) at the building's place on the screen.</summary>
        static Vector3 Tap(Camera cam, string building)
        {
            // WorldToScreenPoint yields pixels measured from the bottom-left, which the replay
            // takes unchanged as mouse x and y.
            Vector3 p = cam.WorldToScreenPoint(GameObject.Find("Buildings/" + building).transform.position);
            // Doubled braces escape the JSON braces in string.Format. InvariantCulture writes a
            // decimal point, so the JSON stays valid under cultures that use a comma. The release
            // carries no position.
            Replay(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "[{{\"time\": 0.1, \"type\": \"mouse\", \"x\": {0}, \"y\": {1}, \"button\": 0, \"down\": true}}," +
                " {{\"time\": 0.2, \"type\": \"mouse\", \"button\": 0, \"down\": false}}]", p.x, p.y));
            Player.RunFrames(10);
            // Events queued during the frames reach the WindListener only when processOutEvents
            // runs.
            Mina.Event.processOutEvents();
            return p;
        }

        static void Close(WindListener wind)
        {
            // The listener is removed before Lua closes and before the reset, so nothing fired
            // during teardown lands in a listener the next test might reuse.
            Mina.Event.deregisterOut(wind);
            AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua).Close();
            Player.Reset();
        }

        [Fact]
        public void TappingABuildingSendsItsRowToLua()
        {
            Camera cam;
            WindListener wind;
            City(out cam, out wind);
            GameObject.Find("GameManager").AddComponent<clientMinaApp>();
            Player.RunFrames(1);                     // Start registers the handlers
            LuaManager lm = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
            // The Lua callback decodes the payload's ToJson with cjson and stores "id type id" in
            // the global tapped, which C# reads back through lm.lua.
            lm.DoString(@"UnityEngine.GameObject.Find('GameManager'):GetComponent('clientMinaApp'):SetWindEventCall(function(id, d)
                local b = require('cjson').decode(d:ToJson())
                tapped = id .. ' ' .. b.type .. ' ' .. b.id
            end)");
            Vector3 screen = Tap(cam, "bingying");
            Assert.Equal("CLICK_MAIN_CITY 2 201", lm.lua["tapped"]);
            var click = Assert.Single(wind.got);
            Assert.Equal("CLICK_MAIN_CITY", click.Key);
            var info = Assert.IsType<CityBuildInfo>(click.Value);
            // Comparing boxed object arrays checks types too. type and id must be ints and zoom a
            // float, so 8f cannot match a stored double or int 8.
            Assert.Equal(new object[] { 2, 201, 8f }, new object[] { info.type, info.id, info.zoom });
            // hitPos must equal the building's transform position, not the point on the box
            // surface where the ray enters.
            Assert.Equal(new Vector3(30f, 0f, 4f), info.hitPos);
            // Screen y is flipped to a top-left origin before GlobalToLocal. A tap at screen y 300
            // on a 1080-pixel screen becomes 780.
            Vector2 ui = FairyGUI.GRoot.inst.GlobalToLocal(new Vector2(screen.x, Screen.height - screen.y));
            Assert.Equal(ui.x, info.x, 3);
            Assert.Equal(ui.y, info.y, 3);
            Close(wind);
        }

        [Fact]
        public void TappingTheCastlePulsesItsLzcSpriteNotTheFirstChild()
        {
            Camera cam;
            WindListener wind;
            City(out cam, out wind);
            Tap(cam, "chengbao");
            Assert.Equal("CLICK_MAIN_CITY", Assert.Single(wind.got).Key);
            // Only lzc is tinted (red below 1) while quan, child 0, stays white. The pulse
            // therefore has to pick its sprite by name, not by position under Bind_Foot.
            Assert.True(GameObject.Find("Buildings/chengbao/Bind_Foot/lzc").GetComponent<SpriteRenderer>().color.r < 1f);
            Assert.Equal(Color.white, GameObject.Find("Buildings/chengbao/Bind_Foot/quan").GetComponent<SpriteRenderer>().color);
            Close(wind);
        }

        [Fact]
        public void LuaZoomOnABuildingGlidesTheCameraThereAndSaysZoomFinished()
        {
            Camera cam;
            WindListener wind;
            City(out cam, out wind);
            LuaState lua = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua).lua;
            lua.DoString("local build = UnityEngine.GameObject.Find('Buildings'):GetComponent('Build') build:set_m_currBuild('bingying'); build:zoomCamera(5)");
            // RunUntil pumps out-events on every check and gives up after 10, so a zoom that never
            // finishes fails here instead of hanging.
            Assert.True(Player.RunUntil(() => { Mina.Event.processOutEvents(); return wind.got.Count > 0; }, 10f));
            Assert.Equal("ZOOM_FINISHED", Assert.Single(wind.got).Key);
            // Height 20 - 5, 2.5 in front of the building, above it in x.
            Assert.Equal(new Vector3(30f, 15f, 1.5f), cam.transform.position);
            Close(wind);
        }

        [Fact]
        public void CameraSettingTurnsDepthIntoScreenHeight()
        {
            Player.Reset();
            Camera cam = CityCamera(new Vector3(0f, 0f, -10f));
            cam.transform.rotation = Quaternion.identity;
            cam.gameObject.AddComponent<CameraSetting>();
            Vector3 a = new Vector3(1f, 2f, 5f);
            // The plain screen point is taken before any frame runs, so CameraSetting has not yet
            // changed the projection.
            Vector3 plain = cam.WorldToScreenPoint(a + Vector3.forward);
            Player.RunFrames(1);
            Assert.Equal(TransparencySortMode.Orthographic, cam.transparencySortMode);
            // One unit further away now draws as one unit lower, at almost the same depth.
            Vector3 deeper = cam.WorldToScreenPoint(a + Vector3.forward);
            Vector3 lower = cam.WorldToScreenPoint(a + Vector3.down);
            // The points are (1, 2, 6) and (1, 1, 5). After the frame, stepping one unit deeper
            // must land within a pixel of stepping one unit down, and more than 10 pixels from
            // where the deeper point first drew.
            Assert.True(Mathf.Abs(deeper.y - lower.y) < 1f, deeper + " " + lower);
            Assert.True(Mathf.Abs(deeper.y - plain.y) > 10f);
        }

        [Fact]
        public void LoadingMapFourEndsThroughMainCityMgr()
        {
            Player.Reset();
            // The GameManager object must survive the switch to scene 4, since Lua finds
            // LevelManager on it both before and after the load.
            Object.DontDestroyOnLoad(new GameObject("GameManager"));
            LuaManager luaMgr = AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
            luaMgr.InitStart();
            MainCityMgr city = AppFacade.Instance.AddManager<MainCityMgr>(ManagerName.MainCity);
            LevelManager lm = AppFacade.Instance.GetManager<LevelManager>("LevelManager");
            // Lua alone finds the LevelManager, loads the loading UI's package and loads the map.
            luaMgr.DoString(@"function SceneManager:EndLoadingHandler() ended = loaded end
                local level = UnityEngine.GameObject.Find('GameManager'):GetComponent('LevelManager')
                ExUIPackage.LoadPackage('加载界面')
                level:LoadLevel(4, function() loaded = true end, true)");
            // Step 0 sends the bar to 100, step 1 ends the loading in Lua.
            Assert.True(Player.RunUntil(() => true.Equals(luaMgr.lua["ended"]), 5));
            Assert.True(lm.preLoadLoadingUiObj().GetChild("pb_new").asProgress.value >= 100);
            Assert.Equal(4, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
            // Teardown runs in reverse of setup: the loading handler is undone, then the package
            // is unloaded while Lua is still open, then Lua closes.
            lm.UnDoLoadingHandler();
            luaMgr.DoString("ExUIPackage.UnloadPackage('加载界面')");
            luaMgr.Close();
            // Its OnDestroy may make the sound controller: let that happen before the reset, not during it.
            Object.Destroy(city);
            Player.RunFrames(1);
            Player.Reset();
        }

        [Fact]
        public void BuildManagerStartsOnPresetZeroAndSaveCameraMakesTheViewPresetZero()
        {
            Player.Reset();
            Camera cam = CityCamera(new Vector3(1f, 2f, 3f));
            BuildManager bm = new GameObject("BuildManager").AddComponent<BuildManager>();
            Player.RunFrames(1);
            // One frame is enough for BuildManager to overwrite the camera's own start position
            // and field of view with preset 0.
            Assert.Equal(new Vector3(10.56f, 20f, -12.72f), cam.transform.position);
            Assert.Equal(34f, cam.fieldOfView);

            cam.transform.position = new Vector3(15f, 18f, -9f);
            cam.transform.rotation = Quaternion.Euler(70f, 10f, 0f);
            cam.fieldOfView = 40f;
            // SaveCamera stores the current position, rotation and field of view as preset 0.
            // Jumping to preset 4 and back proves the saved view, not the first one, is restored.
            bm.SaveCamera();
            bm.ChangeCamera(4);
            Assert.Equal(new Vector3(1135.49f, 3.48f, 14.95f), cam.transform.position);
            bm.ChangeCamera(0);
            Assert.Equal(new Vector3(15f, 18f, -9f), cam.transform.position);
            // Rotation is compared by angle, since equal rotations can differ in quaternion
            // components.
            Assert.True(Quaternion.Angle(Quaternion.Euler(70f, 10f, 0f), cam.transform.rotation) < 0.01f);
            // The saved field of view of 40 returns, while the near and far planes read 3.24 and
            // 10000, values the test never set.
            Assert.Equal(new[] { 40f, 3.24f, 10000f }, new[] { cam.fieldOfView, cam.nearClipPlane, cam.farClipPlane });
            Player.Reset();
        }

        [Fact]
        public void RecruitWithNothingLeftToShowFinishesAtOnce()
        {
            Player.Reset();
            WindListener wind = new WindListener();
            Mina.Event.clearFiredEvents();
            Mina.Event.registerOut("onWindEventToLua", wind, "onWindEventToLua");
            AppFacade.Instance.AddManager<ObjectPoolManager>("ObjectPoolManager");
            recruitCameraCtorl recruit = new GameObject("RecruitCamera").AddComponent<recruitCameraCtorl>();
            recruit.wayPoints = new[] { new GameObject("recruit01").transform, new GameObject("recruit02").transform };
            using (LuaState lua = NewLua())
            {
                // Called with these arguments there is nothing left to move through.
                // WND_EVENT_RECRUIT_FINISH must still be posted, and no iTween component added.
                lua.DoString("UnityEngine.GameObject.Find('RecruitCamera'):GetComponent('recruitCameraCtorl'):DoiTweenMoveTo(-1, 0, '')");
            }
            // The finish event stays queued after the Lua state is disposed and is only delivered
            // here.
            Mina.Event.processOutEvents();
            Assert.Equal("WND_EVENT_RECRUIT_FINISH", Assert.Single(wind.got).Key);
            Assert.Null(recruit.GetComponent<iTween>());
            Mina.Event.deregisterOut(wind);
            Player.Reset();
        }

        /// <summary>Feeds the Input stand-in a recorded event list, as the player's --input does; times count from Player.Reset.</summary>
        static void Replay(string json)
        {
            // LoadReplay takes a file path and is non-public and static, hence the temp file and
            // reflection. The file is deleted right after, so the events must already be read
            // during the call.
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, json);
            typeof(Input).GetMethod("LoadReplay", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { file });
            System.IO.File.Delete(file);
        }

        /// <summary>Runs the Lua drag as a coroutine, one touch move per frame.</summary>
        static void Drag(LuaState lua, float x0, float dx, int moves)
        {
            // The first resume sends the press and stops at the first yield. Each loop pass runs a
            // frame, then resumes for one move, and the last resume also sends the release. With
            // 960, 20, 3 the moves go to 980, 1000 and 1020, and the release lands at 1020.
            lua.DoString("co = coroutine.create(drag); coroutine.resume(co, " + x0 + ", " + dx + ", " + moves + ")");
            for (int i = 0; i < moves; i++)
            {
                Player.RunFrames(1);
                // assert raises if the Lua drag errors or the coroutine has already finished.
                lua.DoString("assert(coroutine.resume(co))");
            }
        }
    }
}
