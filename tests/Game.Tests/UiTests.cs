/*
 * Tests for the game's FairyGUI layer: packages loaded by name through ExUIPackage, windows built
 * and driven from Lua through the generated wraps, and the custom loader, 3D holder and list
 * components. Mouse input is scripted by writing a JSON replay to a temp file and handing it to
 * the private Input.LoadReplay, then stepping the player frame by frame; the frame counts assume
 * 30 frames a second, so 30 frames stand for 1 s. Tests that step the player or start a LuaManager
 * call Player.Reset before and after, so shared player, Lua and GRoot state does not leak between
 * tests. A module initializer moves the working directory to the repo root before any test runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using FairyGUI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Runs once when the test assembly loads, before any test, so relative paths such as Assets/
    /// resolve as they do in the player.
    /// </summary>
    static class RepoRootDirectory
    {
        /// <summary>The player runs with the repo root as its working directory (Assets/ is found from there); tests do the same.</summary>
        [ModuleInitializer]
        internal static void Init()
        {
            string dir = System.AppContext.BaseDirectory;
            // Walks up from the test binaries until a directory holds Game.csproj;
            // GetDirectoryName returns null above the root, which ends the loop.
            while (dir != null && !File.Exists(Path.Combine(dir, "Game.csproj")))
                dir = Path.GetDirectoryName(dir);
            // If no Game.csproj is found, the working directory is left as it was.
            if (dir != null)
                Directory.SetCurrentDirectory(dir);
        }
    }

    /// <summary>
    /// Each test loads the packages it needs and unloads or removes them at the end, since
    /// UIPackage holds them in shared static state.
    /// </summary>
    public class UiTests
    {
        /// <summary>
        /// A bare 100-wide component whose only role is its height, so list layout can be checked
        /// by summing heights.
        /// </summary>
        static GComponent Item(float height)
        {
            GComponent item = new GComponent();
            item.SetSize(100, height);
            return item;
        }

        /// <summary>
        /// Builds a package description in memory, using the name as both id and name; items is raw
        /// JSON spliced into the array as-is, so the name and items must already be valid JSON
        /// text.
        /// </summary>
        static void AddTestPackage(string name, string items)
        {
            UIPackage.AddPackage(Encoding.UTF8.GetBytes("{\"id\":\"" + name + "\",\"name\":\"" + name + "\",\"items\":[" + items + "]}"), name, null);
        }

        [Fact]
        public void UpdatePackageLoadsByNameAndItsWindowsHaveTheChildrenTheUpdateCodeReads()
        {
            ExUIPackage.LoadPackage("检查更新");

            GComponent update = UIPackage.CreateObject("检查更新", "更新版本界面").asCom;
            Assert.NotNull(update.GetChild("Txt_ResVersion").asTextField);
            GProgressBar pb = update.GetChild("pb").asProgress;
            Assert.NotNull(pb.asCom.GetChild("title_Value").asTextField);
            // Both tip windows must expose the same title, tip and confirm children.
            foreach (string item in new[] { "更新提示界面", "更新确认界面" })
            {
                GComponent tip = UIPackage.CreateObject("检查更新", item).asCom;
                Assert.NotNull(tip.GetChild("Txt_Title").asTextField);
                Assert.NotNull(tip.GetChild("Txt_Tip").asTextField);
                Assert.NotNull(tip.GetChild("Btn_Sure").asButton);
            }
            ExUIPackage.UnloadPackage("检查更新");
        }

        [Fact]
        public void LuaShowsTheUpdateViewInALuaWindowThroughTheWrapsAndSetsItsVersionText()
        {
            // Reset first so the LuaManager below starts on a fresh player.
            UnityEngine.Player.Reset();
            LuaFramework.LuaManager lm = AppFacade.Instance.AddManager<LuaFramework.LuaManager>(LuaFramework.ManagerName.Lua);
            // InitStart must run before lua.DoString can be used.
            lm.InitStart();

            // The chunk returns three values, and the third reads the text back through
            // wnd.contentPane, so the assertions cover both the Lua side and the C# side.
            object[] r = lm.lua.DoString(@"
                ExUIPackage.LoadPackage('检查更新')
                local view = FairyGUI.UIPackage.CreateObject('检查更新', '更新版本界面')
                view:GetChild('Txt_ResVersion').text = 'v1.2.3'
                wnd = FairyGUI.LuaWindow.New()
                wnd.contentPane = view
                wnd:Show()
                return wnd, view, wnd.contentPane:GetChild('Txt_ResVersion').text");
            LuaWindow wnd = (LuaWindow)r[0];
            GComponent view = (GComponent)r[1];
            Assert.Same(view, wnd.contentPane);
            // Show attaches the window to GRoot.
            Assert.Same(GRoot.inst, wnd.parent);
            Assert.Equal("v1.2.3", view.GetChild("Txt_ResVersion").asTextField.text);
            Assert.Equal("v1.2.3", r[2]);
            // Hide runs from Lua, so isShowing checks the C# object behind the Lua window.
            lm.lua.DoString("wnd:Hide() ExUIPackage.UnloadPackage('检查更新')");
            Assert.False(wnd.isShowing);

            // Close and Reset tear down the Lua state and the manager, so the next test can add
            // its own.
            lm.Close();
            UnityEngine.Player.Reset();
        }

        [Fact]
        public void LuaFunctionOnAWindowButtonsOnClickRunsOnAMouseClickUntilRemoved()
        {
            UnityEngine.Player.Reset();
            LuaFramework.LuaManager lm = AppFacade.Instance.AddManager<LuaFramework.LuaManager>(LuaFramework.ManagerName.Lua);
            lm.InitStart();
            // clicks is a Lua global, so later DoString calls can read it and the handler can be
            // removed by the same function value.
            lm.lua.DoString(@"
                ExUIPackage.LoadPackage('检查更新')
                wnd = FairyGUI.LuaWindow.New()
                wnd.contentPane = FairyGUI.UIPackage.CreateObject('检查更新', '更新提示界面')
                wnd:Show()
                clicks = 0
                function onSure() clicks = clicks + 1 end
                wnd.contentPane:GetChild('Btn_Sure').onClick:Add(onSure)");

            // Two clicks on Btn_Sure (840-1080, 670-750 from the top; screen y up), the second after Lua's Remove.
            string replay = Path.Combine(Path.GetTempPath(), "lua-click-" + Guid.NewGuid() + ".json");
            // Traced with 1080 rows: y 370 is 1080 - 370 = 710 from the top, inside 670-750. Press
            // and release at 0.05/0.1 s form the first click, and 0.3/0.35 s the second.
            File.WriteAllText(replay, "[{\"time\":0,\"type\":\"mouse\",\"x\":960,\"y\":370}," +
                "{\"time\":0.05,\"type\":\"mouse\",\"button\":0,\"down\":true},{\"time\":0.1,\"type\":\"mouse\",\"button\":0,\"down\":false}," +
                "{\"time\":0.3,\"type\":\"mouse\",\"button\":0,\"down\":true},{\"time\":0.35,\"type\":\"mouse\",\"button\":0,\"down\":false}]");
            // LoadReplay is non-public and static, so it is reached by reflection and given the
            // file path.
            typeof(UnityEngine.Input).GetMethod("LoadReplay", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { replay });
            try
            {
                // 6 frames reach 0.2 s, past the first release (0.1 s) and before the second press
                // (0.3 s).
                UnityEngine.Player.RunFrames(6);
                // Lua numbers come back as double, hence 1.0.
                Assert.Equal(1.0, lm.lua.DoString("return clicks")[0]);
                lm.lua.DoString("wnd.contentPane:GetChild('Btn_Sure').onClick:Remove(onSure)");
                // 9 more frames reach 0.5 s, past the second release, which must no longer reach
                // onSure.
                UnityEngine.Player.RunFrames(9);
                Assert.Equal(1.0, lm.lua.DoString("return clicks")[0]);
            }
            finally
            {
                // The replay file is deleted and the window and manager are torn down even when an
                // assertion fails.
                File.Delete(replay);
                lm.lua.DoString("wnd:Hide() ExUIPackage.UnloadPackage('检查更新')");
                lm.Close();
                UnityEngine.Player.Reset();
            }
        }

        [Fact]
        public void TipWindowButtonHidesTheWindowAndRunsTheRetryCallback()
        {
            ExUIPackage.LoadPackage("检查更新");
            // The manager type is looked up by name in ExUIPackage's assembly, and CreateInstance
            // with nonPublic true also accepts a non-public constructor.
            Type type = typeof(ExUIPackage).Assembly.GetType("ResManager.UpdateLoadingManager");
            object manager = Activator.CreateInstance(type, true);
            int retries = 0;
            // The arguments are the tip text, the button title and the callback the button runs;
            // retries counts the calls.
            type.GetMethod("ShowTipWnd").Invoke(manager, new object[] { "cannot reach the server", "retry", (EventCallback0)(() => retries++) });

            // tipWnd is a private instance field, read so the test can check the window ShowTipWnd
            // created.
            Window tipWnd = (Window)type.GetField("tipWnd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
            Assert.True(tipWnd.isShowing);
            Assert.Equal("cannot reach the server", tipWnd.contentPane.GetChild("Txt_Tip").text);
            GButton sure = tipWnd.contentPane.GetChild("Btn_Sure").asButton;
            Assert.Equal("retry", sure.title);

            // Call fires the click listeners directly, with no input replay.
            sure.onClick.Call();
            Assert.Equal(1, retries);
            Assert.False(tipWnd.isShowing);

            // OnDestroy is expected to dispose the window, not only hide it.
            type.GetMethod("OnDestroy").Invoke(manager, null);
            Assert.True(tipWnd.isDisposed);
        }

        [Fact]
        public void PackageIsRemovedOnlyAfterEveryLoadIsUnloadedAndTheCheckTimerRuns()
        {
            UnityEngine.Player.Reset();
            // Two loads need two unloads before the package can go.
            ExUIPackage.LoadPackage("加载界面");
            ExUIPackage.LoadPackage("加载界面");
            ExUIPackage.UnloadPackage("加载界面");
            // 180 frames are 6 s, more than the 5 s check delay, yet one load is still held, so
            // the package stays.
            UnityEngine.Player.RunFrames(6 * 30);
            Assert.NotNull(UIPackage.GetByName("加载界面"));

            ExUIPackage.UnloadPackage("加载界面");
            // 120 frames are 4 s after the last unload, before the check.
            UnityEngine.Player.RunFrames(4 * 30);
            Assert.NotNull(UIPackage.GetByName("加载界面"));   // the check runs 5 s after the unload
            // 60 more frames bring it to 6 s, past the 5 s check, so the package is gone.
            UnityEngine.Player.RunFrames(2 * 30);
            Assert.Null(UIPackage.GetByName("加载界面"));
        }

        [Fact]
        public void ExLoaderSwapsI18nItemsForTheLanguageItemAndLeavesMissingTexturesEmpty()
        {
            ExUIPackage.LoadPackage("Extension");       // sets ExLoader as the loader extension
            // The mark is read at run time, so the test item carries whatever language is current.
            string mark = ResManager.ResourceLoad.GetLanguageMark();
            // Item widths tell which item was loaded: i18n_bg is 10, the language item <mark>_bg
            // is 20 and i18n_only is 30.
            AddTestPackage("ExLoaderTest",
                "{\"id\":\"0\",\"name\":\"i18n_bg\",\"type\":\"image\",\"width\":10,\"height\":10}," +
                "{\"id\":\"1\",\"name\":\"" + mark + "_bg\",\"type\":\"image\",\"width\":20,\"height\":20}," +
                "{\"id\":\"2\",\"name\":\"i18n_only\",\"type\":\"image\",\"width\":30,\"height\":30}," +
                "{\"id\":\"3\",\"name\":\"panel\",\"children\":[{\"name\":\"icon\",\"type\":\"loader\"}]}");
            GLoader loader = UIPackage.CreateObject("ExLoaderTest", "panel").asCom.GetChild("icon").asLoader;
            Assert.IsType<ExLoader>(loader);

            loader.url = "ui://ExLoaderTest/i18n_bg";
            // Width 20, not 10: asking for i18n_bg gave the language item.
            Assert.Equal(20, loader.texture.width);
            loader.url = "ui://ExLoaderTest/i18n_only";     // no language item: the item itself
            Assert.Equal(30, loader.texture.width);
            loader.url = "tex://Icon/none";                 // no sprite atlas for it
            Assert.Null(loader.texture);
            UIPackage.RemovePackage("ExLoaderTest");
        }

        [Fact]
        public void Ex3DHolderPlacesTheModelAtItsPivotAndTurnsItOnAHorizontalDrag()
        {
            UnityEngine.Player.Reset();
            // Sets the content scale against a 1920x1080 design size, and the model scale below is
            // multiplied by it.
            GRoot.inst.SetContentScaleFactor(1920, 1080);
            ExUIPackage.LoadPackage("Extension");
            // IsType both checks the created object is an Ex3DHolder and returns it cast.
            Ex3DHolder holder = Assert.IsType<Ex3DHolder>(UIPackage.CreateObject("Extension", "3D模型UI容器"));
            GRoot.inst.AddChild(holder);
            holder.SetPivot(0.5f, 0.5f);
            UnityEngine.GameObject model = new UnityEngine.GameObject("model");
            // The model is given scale 2 and no rotation.
            holder.SetModel_Perfabs(model, UnityEngine.Vector3.one * 2, UnityEngine.Vector3.zero);

            Assert.Equal(new UnityEngine.Vector3(200, -200, 1000), holder.ModelPosition);   // 400x400 at pivot 0.5, y down
            // The requested scale 2 times the content scale factor.
            Assert.Equal(UnityEngine.Vector3.one * 2 * GRoot.contentScaleFactor, holder.ModelScale);
            // The holder's graph child wraps the model itself through a GoWrapper.
            Assert.Same(model, ((GoWrapper)holder.GetChild("holder").asGraph.nativeObject).wrapTarget);

            // A drag of 50 px to the right over the holder (screen y up: 900 is 180 px from the top).
            string replay = Path.Combine(Path.GetTempPath(), "ex3dholder-drag-" + Guid.NewGuid() + ".json");
            // Trace: move to x 100, press at 0.05 s, move to x 150 at 0.15 s (+50 px horizontal),
            // move to y 850 at 0.25 s (vertical only), release at 0.35 s.
            File.WriteAllText(replay, "[{\"time\":0,\"type\":\"mouse\",\"x\":100,\"y\":900}," +
                "{\"time\":0.05,\"type\":\"mouse\",\"button\":0,\"down\":true}," +
                "{\"time\":0.15,\"type\":\"mouse\",\"x\":150,\"y\":900}," +
                "{\"time\":0.25,\"type\":\"mouse\",\"x\":150,\"y\":850}," +
                "{\"time\":0.35,\"type\":\"mouse\",\"button\":0,\"down\":false}]");
            // Rotation is turned on before the replay loads, so the drag turns the model.
            holder.CanRotation = true;
            typeof(UnityEngine.Input).GetMethod("LoadReplay", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { replay });
            try
            {
                // 6 frames reach 0.2 s, after the horizontal move and before the vertical one.
                UnityEngine.Player.RunFrames(6);
                Assert.Equal(310, model.transform.localEulerAngles.y, 1);   // 50 px right turns it by -50 around y
                // 9 more frames reach 0.5 s, covering the vertical move and the release.
                UnityEngine.Player.RunFrames(9);
                Assert.Equal(310, model.transform.localEulerAngles.y, 1);   // a vertical drag does not turn it
            }
            finally
            {
                File.Delete(replay);
                UnityEngine.Player.Reset();
            }
        }

        [Fact]
        public void LuaShowsAPoolsModelInAWindowsHolderAndStepsThePool()
        {
            UnityEngine.Player.Reset();
            LuaFramework.LuaManager lm = AppFacade.Instance.AddManager<LuaFramework.LuaManager>(LuaFramework.ManagerName.Lua);
            lm.InitStart();
            // The CorpsDataManager is added so Lua can find it on GameManager and build its pools.
            AppFacade.Instance.AddManager<LuaFramework.CorpsDataManager>("CorpsDataManager");
            // A test package whose 800x600 main view holds a 300x500 3D holder from Extension at
            // (100, 50) with pivot 0.5.
            AddTestPackage("ModelWindowTest", "{\"id\":\"0\",\"name\":\"main\",\"width\":800,\"height\":600,\"children\":[{\"name\":\"model\"," +
                "\"src\":\"ui://Extension/3D模型UI容器\",\"x\":100,\"y\":50,\"width\":300,\"height\":500,\"pivotX\":0.5,\"pivotY\":0.5}]}");
            // The chunk builds a limit pool named show from three prefabs, has the holder show
            // that pool's model at scale 2 turned 90 around y, and returns the holder and the
            // pool's current object.
            object[] r = lm.lua.DoString(@"
                ExUIPackage.LoadPackage('Extension')
                wnd = FairyGUI.LuaWindow.New()
                wnd.contentPane = FairyGUI.UIPackage.CreateObject('ModelWindowTest', 'main')
                wnd:Show()
                local corps = UnityEngine.GameObject.Find('GameManager'):GetComponent('CorpsDataManager')
                local names = System.Collections.Generic.List_string.New()
                names:Add('Prefabs/Unit/archer') names:Add('Prefabs/Unit/footman') names:Add('Prefabs/Unit/swordsman')
                corps:CreateLimitPool('show', names)
                local holder = wnd.contentPane:GetChild('model')
                holder:SetModel('show', Vector3.New(2, 2, 2), Vector3.New(0, 90, 0))
                holder.CanRotation = true
                return holder, corps:GetPoolObject('show')");
            Ex3DHolder holder = Assert.IsType<Ex3DHolder>(r[0]);
            UnityEngine.GameObject first = (UnityEngine.GameObject)r[1];
            // Pooled objects are named from their prefab, and the pool starts on its first entry,
            // archer.
            Assert.StartsWith("archer", first.name);
            Assert.Same(first, ((GoWrapper)holder.GetChild("holder").asGraph.nativeObject).wrapTarget);
            Assert.Equal(new UnityEngine.Vector3(150, -250, 1000), first.transform.localPosition);   // 300x500 at pivot 0.5, y down
            Assert.Equal(UnityEngine.Vector3.one * 2 * GRoot.contentScaleFactor, first.transform.localScale);
            Assert.Equal(90, first.transform.localEulerAngles.y, 1);
            Assert.True(holder.CanRotation);

            // Lua evaluates the pair left to right: Next moves to footman and Last goes back to
            // archer; the two unread Nexts reach footman and swordsman, so the returned Next runs
            // past the third entry.
            r = lm.lua.DoString(@"
                local limit = UnityEngine.GameObject.Find('GameManager'):GetComponent('ObjectLimitManager')
                local second, back = limit:NextObjectFromLimit('show'), limit:LastObjectFromLimit('show')
                limit:NextObjectFromLimit('show') limit:NextObjectFromLimit('show')
                return second, back, limit:NextObjectFromLimit('show'), limit:NextObjectFromLimit('none')");
            Assert.StartsWith("footman", ((UnityEngine.GameObject)r[0]).name);
            Assert.Same(first, r[1]);
            Assert.Null(r[2]);      // past the end
            Assert.Null(r[3]);      // no such pool
            lm.lua.DoString("wnd:Hide()");
            UIPackage.RemovePackage("ModelWindowTest");
            lm.Close();
            UnityEngine.Player.Reset();
        }

        [Fact]
        public void LuaFadesAModelOutAfterTheDelayAndIsCalledBackOnce()
        {
            UnityEngine.Player.Reset();
            LuaFramework.LuaManager lm = AppFacade.Instance.AddManager<LuaFramework.LuaManager>(LuaFramework.ManagerName.Lua);
            lm.InitStart();
            // StartFadeOut gets 0.5, 1 and a Lua callback; the timings checked below fit a 0.5 s
            // delay followed by a 1 s fade.
            UnityEngine.GameObject model = (UnityEngine.GameObject)lm.lua.DoString(@"
                local model = ResManager.ResourceLoad.LoadPrefab('Model/Other/FadeOutModel')
                faded = 0
                model:GetComponent('SMRFadeOutBehaviour'):StartFadeOut(0.5, 1, function() faded = faded + 1 end)
                return model")[0];
            // The first material's _TransVal is read at each step of the fade.
            UnityEngine.Material material = model.GetComponent<UnityEngine.SkinnedMeshRenderer>().materials[0];
            // 14 frames at 30 a second are about 0.47 s, still before the fade starts.
            UnityEngine.Player.RunFrames(14);       // 0.47 s
            Assert.Equal(1, material.GetFloat("_TransVal"));
            UnityEngine.Player.RunFrames(16);       // 1 s: half way
            Assert.Equal(0.5, material.GetFloat("_TransVal"), 2);
            UnityEngine.Player.RunFrames(14);       // 1.47 s
            // About 0.03 s of the fade remains, so the value is just above zero.
            Assert.InRange(material.GetFloat("_TransVal"), 0.01f, 0.05f);
            // The callback has not run before the fade ends.
            Assert.Equal(0.0, lm.lua.DoString("return faded")[0]);
            UnityEngine.Player.RunFrames(10);       // over at 1.5 s
            // After the fade ends _TransVal is back at 1 and the callback has run once.
            Assert.Equal(1, material.GetFloat("_TransVal"));
            Assert.Equal(1.0, lm.lua.DoString("return faded")[0]);
            lm.Close();
            UnityEngine.Player.Reset();
        }

        [Fact]
        public void ExListStacksItemsFromBoundTopAndSizesItsBackground()
        {
            // A list 300 wide and 10 high whose background loader starts at the same size.
            UIPackage.AddPackage(Encoding.UTF8.GetBytes(
                "{\"id\":\"exlst001\",\"name\":\"ExListTest\",\"items\":[{\"id\":\"0\",\"name\":\"list\",\"width\":300,\"height\":10," +
                "\"children\":[{\"name\":\"background\",\"type\":\"loader\",\"width\":300,\"height\":10}]}]}"), "ExListTest", null);
            ExList list = (ExList)UIPackage.CreateObject("ExListTest", "list", typeof(ExList));
            // From the assertions below, the bounds are top 10, bottom 5, left 2 and right 3.
            list.SetBound(10, 5, 2, 3);
            // The heights 30 + 40 + 50 sum to 120.
            GComponent a = Item(30), b = Item(40), c = Item(50);
            // Each insert goes below the previous one: a at y 10, b at 40 and c at 80.
            list.Insert(a);
            list.Insert(b);
            list.Insert(c);

            Assert.Equal(10, a.y);
            Assert.Equal(80, c.y);          // boundTop + 30 + 40
            Assert.Equal(2, c.x);           // boundLeft
            GLoader background = list.GetChild("background").asLoader;
            // Background width is 300 + 2 + 3 = 305 and height 10 + 5 + 120 = 135.
            Assert.Equal(300 + 2 + 3, background.width);
            Assert.Equal(10 + 5 + 120, background.height);

            // Clear disposes the items and shrinks the background to the bounds alone, 10 + 5 =
            // 15.
            list.Clear();
            Assert.True(a.isDisposed);
            Assert.Equal(15, background.height);
            UIPackage.RemovePackage("ExListTest");
        }
    }
}
