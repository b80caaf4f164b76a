/*
 * Drives the SLG world map and its helpers the way the running game would, through Unity and Lua,
 * then checks loaded terrains, loaded objects, clicks, camera pans and small map behaviours.
 * WorldMap builds the scene that most tests need: the object manager and a downward orthographic
 * camera carrying the area check and the touch controller. Each test then advances time with
 * Player.RunFrames or Player.RunUntil and reads the scene back by object paths or through a fresh
 * LuaState from NewLua. Lua scripts find scene objects by their names through GameObject.Find, so
 * those names matter. Taps and drags are fed in as recorded touch JSON through Replay, and every
 * test ends with Player.Reset.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LitJson;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The SLG world map (map 3) on the made-up world in Assets/Resources/TerrainData/Slg: 2x2 blocks of
    // 40x40 from the origin, a Ground grid of 8x6.
    [Collection("Mina")]
    public partial class SlgTests
    {
        /// <summary>
        /// Registers the C# bindings and only then starts the state, so the scripts below can use
        /// SlgCamAreaCheckBehaviour or Vector3.New as globals. Each test disposes its state with
        /// using.
        /// </summary>
        static LuaState NewLua()
        {
            var lua = new LuaState();
            LuaBinder.Bind(lua);
            lua.Start();
            return lua;
        }

        /// <summary>
        /// Map 3 as its scene would stand: "GameManager" with the SlgObjectManager, and the
        /// world camera (orthographic, looking straight down from 50 up) carrying the area check, whose blocks go under
        /// "SlgArea", and the touch controller.
        /// </summary>
        static SlgCamAreaCheckBehaviour WorldMap(Vector3 camPos, out SlgTouchController touch)
        {
            // Resetting the player and clearing fired events keeps an earlier test's objects and
            // events out of this map.
            Player.Reset();
            Mina.Event.clearFiredEvents();
            // Registers the object manager under its manager name. The Lua prefixes later reach it
            // on the GameManager object, so this has to happen before any script runs.
            AppFacade.Instance.AddManager<SlgObjectManager>(ManagerName.SlgObjManager);
            GameObject go = new GameObject("SlgCamera");
            // The camera object stays inactive while its components are added and configured. That
            // way the behaviours' start-up code already sees the position, the rotation, the
            // orthographic camera and the area parent, and SetActive(true) at the end starts them.
            go.SetActive(false);
            go.transform.position = camPos;
            // Euler(90, 0, 0) turns the camera's forward axis straight down, so screen x follows
            // world x and screen up follows world +z.
            go.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
            go.AddComponent<Camera>().orthographic = true;
            SlgCamAreaCheckBehaviour area = go.AddComponent<SlgCamAreaCheckBehaviour>();
            touch = go.AddComponent<SlgTouchController>();
            // Loaded blocks are parented here, and that is what Terrains and the 'SlgArea/...'
            // paths in the tests read.
            area.areaParentTrans = new GameObject("SlgArea").transform;
            go.SetActive(true);
            return area;
        }

        /// <summary>
        /// Lua prefixes that set a global to the scene's manager or touch controller. Each test
        /// appends its own script after the trailing space.
        /// </summary>
        const string FindMgr = "mgr = UnityEngine.GameObject.Find('GameManager'):GetComponent('SlgObjectManager') ";
        const string FindTouch = "touch = UnityEngine.GameObject.Find('SlgCamera'):GetComponent('SlgTouchController') ";

        /// <summary>Corners of the loaded terrains, sorted.</summary>
        static string Terrains(SlgCamAreaCheckBehaviour area)
        {
            // Formats each terrain's corner as "x,z" and sorts the strings, so the result does not
            // depend on load order or child order. For example, the two bottom blocks give "0,0
            // 40,0", and an empty area gives "".
            return string.Join(" ", area.areaParentTrans.GetComponentsInChildren<Terrain>()
                .Select(t => t.transform.position.x + "," + t.transform.position.z).OrderBy(s => s));
        }

        [Fact]
        public void MovingTheCameraLoadsAndUnloadsOneBlockAFrame()
        {
            SlgTouchController touch;
            // The view (±5 x ±8.9, widened by a cell) holds the centres of the bottom row only.
            SlgCamAreaCheckBehaviour area = WorldMap(new Vector3(20f, 50f, -20f), out touch);
            // Nothing is loaded before the first frame. After it one block appears, and after the
            // next frame the second, because loading proceeds one block per frame.
            Assert.Equal("", Terrains(area));
            Player.RunFrames(1);
            Assert.Equal("0,0", Terrains(area));
            Player.RunFrames(1);
            Assert.Equal("0,0 40,0", Terrains(area));
            // The zone's bLoadNow tree came with the block, its rock a frame later.
            Assert.NotNull(GameObject.Find("SlgArea/zone_0_0/tree_1_1"));
            Player.RunFrames(1);
            Assert.NotNull(GameObject.Find("SlgArea/zone_0_0/rock_1_1"));

            // Panning to the top row: one block loads and one unloads each frame.
            touch.SetCameraPosition(new Vector3(20f, 50f, 100f));
            // The swap is one block in and one block out per frame: first 0,40 replaces 0,0, then
            // 40,40 replaces 40,0.
            Player.RunFrames(1);
            Assert.Equal("0,40 40,0", Terrains(area));
            Player.RunFrames(1);
            Assert.Equal("0,40 40,40", Terrains(area));
            // Unloading a block also removes its zone object, tree and rock included.
            Assert.Null(GameObject.Find("SlgArea/zone_0_0"));
            Terrain left = area.areaParentTrans.GetComponentsInChildren<Terrain>().Single(t => t.transform.position.x == 0f);
            Terrain right = area.areaParentTrans.GetComponentsInChildren<Terrain>().Single(t => t.transform.position.x == 40f);
            // The two loaded blocks of the top row are linked to each other as terrain neighbours
            // in both directions.
            Assert.Same(right, left.rightNeighbor);
            Assert.Same(left, right.leftNeighbor);
            Player.Reset();
        }

        [Fact]
        public void LuaCentringTheCameraSwapsAllBlocksAtOnce()
        {
            SlgTouchController touch;
            SlgCamAreaCheckBehaviour area = WorldMap(new Vector3(20f, 50f, -20f), out touch);
            // Two frames load the bottom row, as in the previous test.
            Player.RunFrames(2);
            Assert.Equal("0,0 40,0", Terrains(area));
            using (LuaState lua = NewLua())
            {
                // SetNewCenterPoint takes a ground point. The camera keeps its height of 50
                // instead of taking the given y of 7, and moves to sit over z 100 because it looks
                // straight down.
                lua.DoString(FindTouch + "touch:SetNewCenterPoint(Vector3.New(20, 7, 100))");
            }
            Assert.Equal(50f, area.transform.position.y, 4);
            Assert.Equal(100f, area.transform.position.z, 3);
            // Both queues were drained in the call; the old terrains go at the end of the frame.
            Player.RunFrames(1);
            Assert.Equal("0,40 40,40", Terrains(area));
            Player.Reset();
        }

        /// <summary>
        /// Shows that the visible block set changes only when the area is marked dirty, not when
        /// the camera transform is set directly.
        /// </summary>
        [Fact]
        public void TheAreaIsRecomputedOnlyWhenMarkedDirty()
        {
            SlgTouchController touch;
            SlgCamAreaCheckBehaviour area = WorldMap(new Vector3(20f, 50f, -20f), out touch);
            touch.SetCameraPosition(new Vector3(20f, 50f, 100f));
            // Three frames give room for a row swap's two loads and two unloads.
            Player.RunFrames(3);
            Assert.Equal("0,40 40,40", Terrains(area));
            // Moving the camera behind the controller's back changes nothing until someone marks the area dirty.
            area.transform.position = new Vector3(20f, 50f, -20f);
            Player.RunFrames(3);
            Assert.Equal("0,40 40,40", Terrains(area));
            // Setting IsDirty makes the next frames recompute from the camera's current transform,
            // which brings the bottom row back.
            area.IsDirty = true;
            Player.RunFrames(3);
            Assert.Equal("0,0 40,0", Terrains(area));
            Player.Reset();
        }

        [Fact]
        public void GroundCellTypeAnswersFromTheGroundFile()
        {
            SlgTouchController touch;
            WorldMap(new Vector3(20f, 50f, -20f), out touch);
            // Cells are addressed (x, y) over the 8x6 grid. Outside it nothing throws: x 8, one
            // past the last column, reads 0, while x -1 reads -1.
            Assert.Equal(1, SlgCamAreaCheckBehaviour.GetGroundCellType(0, 0));
            Assert.Equal(1, SlgCamAreaCheckBehaviour.GetGroundCellType(7, 3));
            Assert.Equal(0, SlgCamAreaCheckBehaviour.GetGroundCellType(2, 3));
            Assert.Equal(0, SlgCamAreaCheckBehaviour.GetGroundCellType(8, 3));
            Assert.Equal(-1, SlgCamAreaCheckBehaviour.GetGroundCellType(-1, 3));
            using (LuaState lua = NewLua())
                Assert.Equal(2.0, lua.DoString("return SlgCamAreaCheckBehaviour.GetGroundCellType(3, 2)")[0]);
            Player.Reset();
        }

        [Fact]
        public void ObjectsLoadThroughTheManagerWithTheirLuaCallbackNearTheCentreOnly()
        {
            SlgTouchController touch;
            WorldMap(new Vector3(20f, 50f, -20f), out touch);
            SlgObjectManager mgr = LuaHelper.GetSlgObjectManager();
            using (LuaState lua = NewLua())
            {
                // Each CreateObjectAsync call takes a prefab path, a key that is handed back to
                // the callback, and a map position. onLoad records the load order and keeps each
                // object by its key.
                lua.DoString(FindMgr + @"
                    loaded, objs = {}, {}
                    local function onLoad(go, key) loaded[#loaded + 1] = key; objs[key] = go end
                    mgr:CreateObjectAsync('TerrainData/Slg/Prefabs/City', 'city_3_4', 3, 4, onLoad)
                    mgr:CreateObjectAsync('TerrainData/Slg/Prefabs/City', 'city_20_20', 20, 20, onLoad)");
                // After two frames only the city near the centre has loaded; city_20_20 still
                // waits.
                Player.RunFrames(2);
                Assert.Equal("city_3_4", lua.DoString("return table.concat(loaded, ',')")[0]);
                GameObject city = (GameObject)lua.DoString("return objs.city_3_4")[0];
                Assert.Equal("City(Clone)", city.name);

                // The far one waits until the centre comes within 7 of it (checked at most once a second).
                lua.DoString("mgr:SetCenterVec(18, 18)");
                // RunUntil gives up after 5 s of play. With the centre at (18, 18) the far city at
                // (20, 20) is about 2.83 away, inside the range of 7, so it loads at the next
                // check.
                Assert.True(Player.RunUntil(() => (double)lua.DoString("return #loaded")[0] == 2, 5f));
                Assert.Equal("city_3_4,city_20_20", lua.DoString("return table.concat(loaded, ',')")[0]);
            }
            Player.Reset();
        }

        /// <summary>
        /// Builds a two-event recording for one finger: Began at 0.1 s and Ended at 0.2 s on the
        /// same screen point, which makes a tap with no movement. InvariantCulture keeps a '.'
        /// decimal point in the JSON on any locale, and doubled braces are literal braces for
        /// string.Format.
        /// </summary>
        static string TapJson(Vector3 screen)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "[{{\"time\": 0.1, \"type\": \"touch\", \"phase\": \"Began\", \"fingerId\": 0, \"x\": {0}, \"y\": {1}}}," +
                " {{\"time\": 0.2, \"type\": \"touch\", \"phase\": \"Ended\", \"fingerId\": 0, \"x\": {0}, \"y\": {1}}}]", screen.x, screen.y);
        }

        /// <summary>
        /// JsonData holds a number as int, long or double depending on how it was written; this
        /// reads whichever it holds as a double so it can be compared.
        /// </summary>
        static double Num(JsonData d) { return d.IsDouble ? (double)d : d.IsInt ? (int)d : (long)d; }

        [Fact]
        public void ATapOnTheMapReachesLuaAsSlgClickEvent()
        {
            SlgTouchController touch;
            SlgCamAreaCheckBehaviour area = WorldMap(new Vector3(20f, 50f, 20f), out touch);
            GameObject hill = new GameObject("Hill");
            hill.transform.position = new Vector3(22f, 0f, 18f);
            hill.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
            // The hill's 2-unit box spans x 21..23, y -1..1 and z 17..19. (22.5, 1, 18.5) lies on
            // its top face, so a ray from this screen point hits the collider.
            Vector3 screen = area.GetComponent<Camera>().WorldToScreenPoint(new Vector3(22.5f, 1f, 18.5f));
            // The scene's GameManager: clientMinaApp hands "onWindEventToLua" to the Lua function set on it.
            clientMinaApp app = GameObject.Find("GameManager").AddComponent<clientMinaApp>();
            // Lets the new component go through a frame before Lua looks it up.
            Player.RunFrames(1);
            using (LuaState lua = NewLua())
            {
                // The callback keeps every event id in got and the last payload in last. The
                // payload arrives as JsonData.
                lua.DoString("app = UnityEngine.GameObject.Find('GameManager'):GetComponent('clientMinaApp') got = {}; app:SetWindEventCall(function(id, data) got[#got + 1] = id; last = data end)");
                Replay(TapJson(screen));
                // Ten frames at 1/30 s, about 0.33 s, run past the recording's 0.2 s end.
                Player.RunFrames(10);
                Assert.Equal(SlgTouchController.ON_SLG_CLICK_EVENT, lua.DoString("return table.concat(got, ',')")[0]);
                JsonData info = (JsonData)lua.DoString("return last")[0];
                // collisionWorldPos is the position of the collider's object (x 22), while
                // touchPoint is where the ray hit (x 22.5, on the box top at y 1).
                Assert.Equal("Hill", (string)info["collisionName"]);
                Assert.Equal(22.0, Num(info["collisionWorldPos"]["x"]), 3);
                Assert.Equal(22.5, Num(info["touchPoint"]["x"]), 3);
                Assert.Equal(1.0, Num(info["touchPoint"]["y"]), 3);
                // Clears the Lua callback before the state it points into is disposed.
                app.RemoveWindEventCall();
            }
            Player.Reset();
        }

        [Fact]
        public void ATapOnABuildingCallsItsOwnLuaClickFunctionInstead()
        {
            SlgTouchController touch;
            SlgCamAreaCheckBehaviour area = WorldMap(new Vector3(20f, 50f, 20f), out touch);
            using (LuaState lua = NewLua())
            {
                // CreateObject loads the prefab at once. BindCollision2GO gives the city a 4-unit
                // box raised 2 units, so the box spans y 0..4, and a Lua click function. The tap
                // point at y 4 lies on its top once the city sits at (16, 0, 24).
                lua.DoString(FindMgr + @"
                    clicked = {}
                    city = mgr:CreateObject('TerrainData/Slg/Prefabs/City')
                    mgr:BindCollision2GO(city, Vector3.New(4, 4, 4), Vector3.New(0, 2, 0), function(b) clicked[#clicked + 1] = b end)");
                GameObject city = (GameObject)lua["city"];
                city.transform.position = new Vector3(16f, 0f, 24f);
                // Listens on the outgoing onWindEventToLua event: a tap on the building must reach
                // only the building's own function, so this listener must stay empty.
                var wind = new CityTests.WindListener();
                Mina.Event.registerOut("onWindEventToLua", wind, "onWindEventToLua");
                try
                {
                    Replay(TapJson(area.GetComponent<Camera>().WorldToScreenPoint(new Vector3(16.5f, 4f, 24.5f))));
                    Player.RunFrames(10);
                    // Outgoing events wait in a queue, so they are flushed before checking that
                    // none arrived.
                    Mina.Event.processOutEvents();
                    // The Lua function receives the building's SlgCollisionBehaviour, and only
                    // once.
                    Assert.Same(city.GetComponent<SlgCollisionBehaviour>(), lua.DoString("return clicked[1]")[0]);
                    Assert.Equal(1.0, lua.DoString("return #clicked")[0]);
                    Assert.Empty(wind.got);
                }
                finally
                {
                    // Deregistering in finally removes the listener even when an assertion above
                    // fails.
                    Mina.Event.deregisterOut(wind);
                }
            }
            Player.Reset();
        }

        [Fact]
        public void ADragPansTheCameraUpToTheVisibleBoundsTellingLua()
        {
            SlgTouchController touch;
            SlgCamAreaCheckBehaviour area = WorldMap(new Vector3(20f, 50f, -20f), out touch);
            // Tilt the camera so the ground has a forward direction to drag along; it looks at (20, 0, 0).
            area.transform.rotation = Quaternion.Euler(60f, 0f, 0f);
            // Looking 60° down from height 50, the ground centre lies 50 / tan 60° ≈ 28.87 ahead.
            // A z of about -28.87 therefore puts the view centre on (20, 0, 0).
            area.transform.position = new Vector3(20f, 50f, -50f / Mathf.Tan(60f * Mathf.Deg2Rad));
            Player.RunFrames(1);
            using (LuaState lua = NewLua())
            {
                // The size listener answers SetCameraSize at once with 8. SetVisibleVec bounds the
                // ground centre, and here the drag stops at z 6.
                lua.DoString(FindTouch + @"
                    moves, sizes = 0, {}
                    touch:SetCameraListener(function(t) moves = moves + 1 end, function(t, size) sizes[#sizes + 1] = size end)
                    touch:SetCameraSize(20, 2, 8)
                    touch:SetVisibleVec(Vector2.New(0, -10), Vector2.New(80, 6))");
                Assert.Equal(8.0, lua.DoString("return sizes[1]")[0]);
                // The centre point is where the view meets the ground, (20, 0, 0) before the drag.
                Assert.Equal(20f, touch.GetCenterPoint().x, 3);
                Assert.Equal(0f, touch.GetCenterPoint().z, 3);

                // A finger sliding 720 px down the screen drags the map down: the camera goes forward, up the
                // map, until its ground centre reaches the bound.
                double t0 = Time.unscaledTime + 0.05;
                var events = new List<string>();
                // Fourteen events 1/30 s apart: Began at y 900, then twelve Moved steps of 60 px
                // down to y 180, then Ended at y 180, because i is capped at 12. That makes 720 px
                // in all.
                for (int i = 0; i <= 13; i++)
                    events.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "{{\"time\": {0}, \"type\": \"touch\", \"phase\": \"{1}\", \"fingerId\": 0, \"x\": 960, \"y\": {2}}}",
                        t0 + i / 30.0, i == 0 ? "Began" : i == 13 ? "Ended" : "Moved", 900 - 60 * System.Math.Min(i, 12)));
                Replay("[" + string.Join(",", events) + "]");
                // Sixty frames, two seconds, run well past the recording's 13/30 s.
                Player.RunFrames(60);
                Vector3 center = touch.GetCenterPoint();
                // x stays at 20 because the finger moved only vertically. z stops at the bound of
                // 6 instead of following the whole 720 px.
                Assert.Equal(20f, center.x, 3);
                Assert.Equal(6f, center.z, 3);
                Assert.True((double)lua["moves"] > 1);
                // Clears the Lua camera listeners before the state is disposed.
                touch.RemoveCameraCall();
            }
            Player.Reset();
        }

        [Fact]
        public void AnObjectTaskRemovedBeforeItLoadsNeverLoads()
        {
            SlgTouchController touch;
            WorldMap(new Vector3(20f, 50f, -20f), out touch);
            using (LuaState lua = NewLua())
            {
                // Moving the centre to (30, 30) after the removals means 'far' would now be near;
                // if it still stays unloaded, the removal is what held it back.
                lua.DoString(FindMgr + @"
                    loaded = {}
                    function onLoad(go, key) loaded[#loaded + 1] = key end
                    mgr:CreateObjectAsync('TerrainData/Slg/Prefabs/City', 'a', 1, 1, onLoad)
                    mgr:CreateObjectAsync('TerrainData/Slg/Prefabs/City', 'b', 2, 2, onLoad)
                    mgr:CreateObjectAsync('TerrainData/Slg/Prefabs/City', 'far', 30, 30, onLoad)
                    mgr:RemoveLoadTaskByKey('b')
                    mgr:RemoveLoadTaskByKey('far')
                    mgr:SetCenterVec(30, 30)");
                // 'a' loads at once; 'b' was queued behind it (skipped when its turn comes), 'far' only registered.
                Player.RunUntil(() => false, 1.5f);
                Assert.Equal("a", lua.DoString("return table.concat(loaded, ',')")[0]);
                // A removed key can be asked for again.
                lua.DoString("mgr:CreateObjectAsync('TerrainData/Slg/Prefabs/City', 'far', 30, 30, onLoad)");
                // The new request for 'far' loads within two frames because the centre already
                // sits on it.
                Player.RunFrames(2);
                Assert.Equal("a,far", lua.DoString("return table.concat(loaded, ',')")[0]);
            }
            Player.Reset();
        }

        [Fact]
        public void HiddenCellsStayHiddenForObjectsThatComeLater()
        {
            SlgTouchController touch;
            SlgCamAreaCheckBehaviour area = WorldMap(new Vector3(20f, 50f, -20f), out touch);
            GameObject before = new GameObject("before");
            // Cells are keyed "x|z". HideObjInPosition(3.7, -0.2) lands in cell 3|-1, so each
            // coordinate is floored, not truncated toward zero.
            area.InsertIsoObject("3|-1", before);
            using (LuaState lua = NewLua())
            {
                lua.DoString("area = UnityEngine.GameObject.Find('SlgCamera'):GetComponent('SlgCamAreaCheckBehaviour') area:HideObjInPosition(3.7, -0.2)");
            }
            Assert.False(before.activeSelf);
            GameObject after = new GameObject("after");
            // The hidden cell is remembered: an object inserted there later starts inactive, while
            // the next cell, 3|0, is untouched.
            area.InsertIsoObject("3|-1", after);
            Assert.False(after.activeSelf);
            GameObject elsewhere = new GameObject("elsewhere");
            area.InsertIsoObject("3|0", elsewhere);
            Assert.True(elsewhere.activeSelf);
            Player.Reset();
        }

        [Fact]
        public void AMarchingTroopArrivesAndCallsItsArriveCallbackOnce()
        {
            SlgTouchController touch;
            WorldMap(new Vector3(20f, 50f, -20f), out touch);
            using (LuaState lua = NewLua())
            {
                // After BindAttackModelScript the troop has a SlgSoldierMoveBehaviour for Lua to
                // drive.
                lua.DoString(FindMgr + "troop = mgr:CreateObject('TerrainData/Slg/Prefabs/Troop'); mgr:BindAttackModelScript(troop)");
                GameObject troop = (GameObject)lua["troop"];
                lua.DoString(@"
                    mover = troop:GetComponent('SlgSoldierMoveBehaviour')
                    arrived, moves = 0, 0
                    mover:SetMoveCall(function(m) moves = moves + 1 end)
                    mover:SetArriveCall(function(m) arrived = arrived + 1 end)
                    mover:InitTargetAndSpeed(Vector3.New(6, 0, 8), 25)");
                Assert.True(Player.RunUntil(() => (double)lua["arrived"] == 1, 5f));
                // The troop ends exactly on the target, with no overshoot in its local position.
                Assert.Equal(new Vector3(6f, 0f, 8f), troop.transform.localPosition);
                // Five more frames confirm that the arrive callback does not fire again once the
                // troop stops.
                Player.RunFrames(5);
                Assert.Equal(1.0, lua["arrived"]);
                Assert.True((double)lua["moves"] >= 1);
                // Destroys the troop and runs a frame while the Lua state that holds its callbacks
                // still exists.
                Object.Destroy(troop);
                Player.RunFrames(1);
            }
            Player.Reset();
        }

        [Fact]
        public void AZonePrefabIndexPastTheListIsIgnored()
        {
            SlgTouchController touch;
            SlgCamAreaCheckBehaviour area = WorldMap(new Vector3(20f, 50f, -20f), out touch);
            Player.RunFrames(3);
            // Takes block [0, 0] of the private two-dimensional blocks array by reflection, after
            // three frames have loaded it with both its prefabs.
            object block = ((System.Array)typeof(SlgCamAreaCheckBehaviour).GetField("blocks", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(area)).GetValue(0, 0);
            MethodInfo load = block.GetType().GetMethod("LoadObjectByIndex");
            // Zone 1_1 holds two prefabs: index 2 is one past the end.
            load.Invoke(block, new object[] { 2 });
            // The zone still has two children: the out-of-range index neither adds an object nor
            // throws through Invoke.
            Assert.Equal(2, GameObject.Find("SlgArea/zone_0_0").transform.childCount);
            Player.Reset();
        }

        [Fact]
        public void AnAttackAnimationEventHangsItsEffectOnTheTroop()
        {
            Player.Reset();
            GameObject troop = new GameObject("Troop");
            // Any object carrying a SlgObjectManager can call BindAttackModelScript, which adds
            // the SlgAtkEffectBehaviour read next.
            new GameObject("RecycleRoot").AddComponent<SlgObjectManager>().BindAttackModelScript(troop);
            SlgAtkEffectBehaviour atk = troop.GetComponent<SlgAtkEffectBehaviour>();
            troop.transform.position = new Vector3(5f, 0f, 5f);
            // Calls the animation-event handler directly, passing the effect's resource path as
            // its string parameter.
            atk.OnTriggerSlgEvent(new AnimationEvent { functionName = "OnTriggerSlgEvent", stringParameter = "TerrainData/Slg/Prefabs/Effect" });
            Transform effect = troop.transform.Find("Effect(Clone)");
            Assert.NotNull(effect);
            // The effect is created as a child of the troop, at the troop's own position.
            Assert.Equal(new Vector3(5f, 0f, 5f), effect.position);
            Player.Reset();
        }

        [Fact]
        public void LuaChangesAMapSpriteByPathAndAMissingOneKeepsIt()
        {
            Player.Reset();
            GameObject flag = new GameObject("Flag");
            SpriteRenderer sr = flag.AddComponent<SpriteRenderer>();
            SlgSpriteBehaviour sb = flag.AddComponent<SlgSpriteBehaviour>();
            using (LuaState lua = NewLua())
            {
                // ChangeSprite loads a sprite by resource path. A path with nothing behind it
                // leaves the current sprite in place.
                lua.DoString("sb = UnityEngine.GameObject.Find('Flag'):GetComponent('SlgSpriteBehaviour') sb:ChangeSprite('TerrainData/Slg/Sprites/Flag')");
                Assert.Equal("Flag", sr.sprite.name);
                lua.DoString("sb:ChangeSprite('TerrainData/Slg/Sprites/None')");
                Assert.Equal("Flag", sr.sprite.name);
            }
            Player.Reset();
        }

        [Fact]
        public void AFadingSpriteBlinksBetweenOpaqueAndClear()
        {
            Player.Reset();
            GameObject go = new GameObject("Mark");
            go.SetActive(false);
            SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
            // A material with no shader but a white colour gives an alpha that starts at 1 for the
            // behaviour to read and write.
            sr.material = new Material((Shader)null) { color = Color.white };
            SlgSpriteFadeCtrl fade = go.AddComponent<SlgSpriteFadeCtrl>();
            fade.fadeTime = 0.5f;
            go.SetActive(true);
            // 1/30 s frames: alpha starts at 1, falls to 0 over 0.5 s, then rises again.
            Player.RunFrames(10);
            // The 0.5 s fade spans 15 frames of 1/30 s, so alpha moves by 1/15 per frame. After
            // ten frames it stands at 6/15, and eight frames later it has passed 0 and is back at
            // 1/15 on the way up.
            Assert.Equal(1f - 9f / 15f, sr.material.color.a, 3);
            Player.RunFrames(8);
            Assert.Equal(1f / 15f, sr.material.color.a, 3);
            // OnReset puts alpha straight back at 1, wherever the blink was.
            fade.OnReset();
            Assert.Equal(1f, sr.material.color.a);
            Player.Reset();
        }

        [Fact]
        public void APathLineStretchesFromItsStartTowardItsEnd()
        {
            Player.Reset();
            GameObject go = new GameObject("Line");
            go.AddComponent<MeshRenderer>().material = new Material((Shader)null);
            MoveLine line = go.AddComponent<MoveLine>();
            // From (2, 0, 1) to (2, 0, 11) the line runs 10 units along +z.
            line.SetLine(new Vector3(2f, 0f, 1f), new Vector3(2f, 0f, 11f));
            // Length 10, doubled: z scale 0.05 * 20, texture tiled 20 times, turned 90 about x and 0 about y.
            Assert.Equal(1f, go.transform.localScale.z, 4);
            // The width, 0.05 on x, does not depend on the length.
            Assert.Equal(0.05f, go.transform.localScale.x, 4);
            Assert.Equal(new Vector2(1f, 20f), go.GetComponent<Renderer>().material.mainTextureScale);
            Assert.Equal(0f, go.transform.eulerAngles.y, 3);
            Assert.Equal(90f, go.transform.eulerAngles.x, 1);
            // SetLine leaves a NavMeshAgent on the line object.
            Assert.NotNull(go.GetComponent<UnityEngine.AI.NavMeshAgent>());
            Player.Reset();
        }

        /// <summary>Feeds the Input stand-in a recorded event list, as the player's --input does; times count from Player.Reset.</summary>
        static void Replay(string json)
        {
            // Writes the JSON to a temporary file because LoadReplay takes a file path. It then
            // calls the private static method by reflection and deletes the file, so LoadReplay
            // has to read the file during the call.
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, json);
            typeof(Input).GetMethod("LoadReplay", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { file });
            System.IO.File.Delete(file);
        }
    }
}
