using System.Reflection;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The main city (map 4): camera drag, building taps and zoom.
    [Collection("Mina")]
    public class CityTests
    {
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
            GameObject city = new GameObject("MainCity");
            GameObject go = new GameObject("Main Camera");
            go.tag = "MainCamera";
            go.transform.SetParent(city.transform);
            go.transform.position = position;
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
                lua["ctrl"] = ctrl;
                lua.DoString(@"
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
                Player.RunFrames(60);
                Vector3 p = cam.transform.position;
                Assert.True(p.x < 20f && p.x > ctrl.borderRight, "x " + p.x);
                Assert.Equal(20f, p.y, 4);
                Assert.Equal(-5f, p.z, 4);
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
            Replay("[{\"time\": 0, \"type\": \"mouse\", \"x\": 960, \"y\": 540}]");
            Player.RunFrames(1);
            try
            {
                using (LuaState lua = NewLua())
                {
                    lua["ctrl"] = ctrl;
                    lua.DoString(@"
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

                    panel.name = "Panel_Touch";
                    Drag(lua, 960, 20, 3);
                    Player.RunFrames(30);
                    Assert.True(cam.transform.position.x < 20f);
                    Assert.Equal("begin,begin,move", lua.DoString("return table.concat(calls, ',')")[0]);
                }
            }
            finally
            {
                panel.RemoveFromParent();
            }
        }

        /// <summary>Feeds the Input stand-in a recorded event list, as the player's --input does; times count from Player.Reset.</summary>
        static void Replay(string json)
        {
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, json);
            typeof(Input).GetMethod("LoadReplay", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { file });
            System.IO.File.Delete(file);
        }

        /// <summary>Runs the Lua drag as a coroutine, one touch move per frame.</summary>
        static void Drag(LuaState lua, float x0, float dx, int moves)
        {
            lua.DoString("co = coroutine.create(drag); coroutine.resume(co, " + x0 + ", " + dx + ", " + moves + ")");
            for (int i = 0; i < moves; i++)
            {
                Player.RunFrames(1);
                lua.DoString("assert(coroutine.resume(co))");
            }
        }
    }
}
