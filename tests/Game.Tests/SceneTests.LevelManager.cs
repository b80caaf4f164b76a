/*
 * Runs LevelManager.LoadLevel against a small Lua environment: utils.GetTextById,
 * SceneManager.EndLoadingHandler and onLoaded. StepHandler acts as the map's handlers. It receives
 * the in-events onSceneInitFinish and onLoadingStep, records them and drives the loading bar from
 * them. The test expects, in this order, the init event and steps 0 and 1, a bar at 100 or more,
 * the scene with build index 3 active, and Lua's EndLoadingHandler called after onLoaded.
 */
using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    public partial class SceneTests
    {
        /// <summary>
        /// Records each in-event as a string so the order can be compared; lm must be set before
        /// any step arrives.
        /// </summary>
        public class StepHandler
        {
            public readonly List<string> got = new List<string>();
            public LevelManager lm;
            public void onSceneInitFinish(int mapId) { got.Add("init:" + mapId); }
            // Drives the bar as the map handlers do: step 0 → to 100, step 1 → end of loading.
            public void onLoadingStep(int mapId, int step)
            {
                got.Add("step:" + mapId + ":" + step);
                // Step 0 starts the bar toward 100; any other step ends the loading through
                // UnDoLoading.
                if (step == 0) lm.SetToProgress(100f, 0.2f, 1);
                else lm.UnDoLoading();
            }
        }

        [Fact]
        public void LoadLevelLoadsTheSceneDrivesTheBarAndEndsInLua()
        {
            UnityEngine.Player.Reset();
            var gm = new UnityEngine.GameObject("GameManager");
            // Keeps the GameManager object alive across the load of scene 3.
            UnityEngine.Object.DontDestroyOnLoad(gm);
            var luaMgr = AppFacade.Instance.AddManager<LuaFramework.LuaManager>(LuaFramework.ManagerName.Lua);
            luaMgr.lua.Start();
            luaMgr.DoString("utils = {GetTextById = function(id) return 'text' .. id end} " +
                            "SceneManager = {EndLoadingHandler = function(self) ended = loaded end} " +
                            "function onLoaded() loaded = true end");
            // The loading UI package is added before LoadLevel, whose loading screen reads the
            // "pb_new" bar from it.
            FairyGUI.UIPackage.AddPackage("UI/Loading/Loading");
            var lm = AppFacade.Instance.AddManager<LevelManager>("LevelManager");
            var h = new StepHandler { lm = lm };
            Mina.Event.registerIn("onSceneInitFinish", h, "onSceneInitFinish");
            Mina.Event.registerIn("onLoadingStep", h, "onLoadingStep");
            try
            {
                lm.LoadLevel(3, luaMgr.lua.GetFunction("onLoaded"), true);
                FairyGUI.GComponent ui = lm.preLoadLoadingUiObj();
                FairyGUI.GProgressBar bar = ui.GetChild("pb_new").asProgress;
                // GetTextById returns 'text' .. id, so "text5198" shows the bar's title was filled
                // through Lua with text id 5198.
                Assert.Equal("text5198", bar.asCom.GetChild("title_Value").asTextField.text);

                // EndLoadingHandler copies loaded into ended, so ended is true only if onLoaded
                // ran before the loading ended.
                Assert.True(UnityEngine.Player.RunUntil(() => true.Equals(luaMgr.lua["ended"]), 5));
                Assert.Equal(new[] { "init:3", "step:3:0", "step:3:1" }, h.got);
                Assert.True(bar.value >= 100);
                Assert.Equal(3, UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
                Assert.Equal(true, luaMgr.lua["loaded"]);
                // The loading UI is expected to have no parent once UnDoLoadingHandler runs.
                lm.UnDoLoadingHandler();                              // Lua's last word: the loading UI goes
                Assert.Null(ui.parent);
            }
            finally
            {
                // The in-event registrations are process-wide, so h is removed before other tests
                // fire the same names.
                Mina.Event.deregisterIn(h);
                UnityEngine.Player.Reset();
            }
        }
    }
}
