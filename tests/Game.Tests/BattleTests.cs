using System.IO;
using System.Linq;
using LuaFramework;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    public partial class BattleTests
    {
        static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform);
            return go;
        }

        /// <summary>Runs frames (no sleeping) until the condition holds, at most maxFrames.</summary>
        internal static bool RunFramesUntil(System.Func<bool> condition, int maxFrames)
        {
            for (int i = 0; i < maxFrames && !condition(); i += 10) Player.RunFrames(10);
            return condition();
        }

        internal static int CampHp(BattleManager bm, int camp)
        {
            int hp = 0;
            foreach (CTroop troop in bm.TroopObjDic.Values)
                if (troop.Camp == camp)
                    foreach (CUnit unit in troop.UnitsMap.Values) hp += unit.GetAttributeManager().GetCurHp();
            return hp;
        }

        /// <summary>
        /// The client after a login (Lua, the managers, the config tables) and the player's corps; a Lua script
        /// loads the battle, map 1, through the LevelManager (enemy formation 601 from GlobalFunc.GetCorpsOppData),
        /// whose loading steps drive the BattleManager up to ready and the loading's end (Lua's callback).
        /// ownCorps come in a corps push (200) as the server's; null keeps those the login pushed.
        /// </summary>
        internal static BattleManager LoadBattle(LuaManager lua, int[] ownCorps)
        {
            ConfigManager config = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            CorpsDataManager corps = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            // The battle's resource singleton keeps the managers of the login it first met; this
            // test's login made new ones.
            BattleResourcesManager res = BattleResourcesManager.Instance;
            res.m_ConfigManager = config;
            res.m_corpsDataManager = corps;
            res.m_RoleDataManager = AppFacade.Instance.AddManager<RoleDataManager>("RoleDataManager");
            res.m_WeaponDataManager = AppFacade.Instance.AddManager<WeaponDataManager>("WeaponDataManager");
            res.m_GodsDataManager = AppFacade.Instance.AddManager<GodsDataManager>("GodsDataManager");
            BattleReliefTroopsManager.Instance.m_ConfigManager = config;
            if (ownCorps != null)
                DataTests.Push(200, "{\"corps\":[" + string.Join(",", ownCorps.Select(id =>
                    "{\"id\":" + id + ",\"tid\":" + id + ",\"baseCorpsId\":" + id + ",\"lv\":3,\"star\":1,\"quality\":1,\"enable\":true}")) + "]}");
            config.Init();

            SceneManager.sceneLoaded += BuildBattleScene;
            lua.DoString(@"local level = UnityEngine.GameObject.Find('GameManager'):GetComponent('LevelManager')
                ExUIPackage.LoadPackage('加载界面')
                level:LoadLevel(1, function()
                    battleLoaded = true
                    level:UnDoLoadingHandler()
                    ExUIPackage.UnloadPackage('加载界面')
                end, true)");
            Assert.True(RunFramesUntil(() => true.Equals(lua.lua["battleLoaded"]), 3000));
            BattleManager bm = GameObject.Find("EnvironmentRoot/BattleRoot").GetComponent<BattleManager>();
            Assert.True(bm.GetBattlefieldLodgic().ReadyFight_Bool);
            return bm;
        }

        /// <summary>Scene 1 as it would stand, woken as it loads: EnvironmentRoot/BattleRoot (BattlefieldEnter) with
        /// the battlefield, its slot markers, terrain and spheres, and the Main Camera.</summary>
        static void BuildBattleScene(Scene scene, LoadSceneMode mode)
        {
            if (scene.buildIndex != 1) return;
            SceneManager.sceneLoaded -= BuildBattleScene;
            GameObject root = Child(new GameObject("EnvironmentRoot"), "BattleRoot");
            GameObject field = Child(root, "battlefield");
            foreach (string n in new[] { "embattle", "embattle_2", "ambushManager", "hero", "heroOp" }) Child(field, n);
            // The twelve troop slot markers of each side, drawn frames (the loading lays them out by the formation's tdot).
            foreach (string side in new[] { "embattle", "embattle_2" })
                for (int i = 1; i <= 12; i++) Child(field.transform.Find(side).gameObject, string.Format("embattleFrame_{0:00}", i)).AddComponent<MeshRenderer>();
            GameObject terrain = Child(field, "terrain");
            terrain.AddComponent<LocalNavMeshBuilder>();
            foreach (string n in new[] { "terrain01", "terrain02", "terrain03" }) Child(terrain, n);
            foreach (string n in new[] { "Sphere", "Sphere_Link", "Sphere_Op", "Sphere_Link_Op" })
            {
                GameObject s = Child(field, n);
                Child(s, "fazhen");
                Child(s, "FX_xuanqukuan");
            }
            Child(root, "GodEffectPoint");
            GameObject cam = new GameObject("Main Camera");
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            cam.AddComponent<CameraShake>();
            root.AddComponent<BattlefieldEnter>();
        }

        /// <summary>A fresh host: the GameManager with Lua up and the LevelManager, as the login leaves them.</summary>
        internal static LuaManager StartHost()
        {
            Player.Reset();
            Mina.Event.clearFiredEvents();
            // A SoundController destroyed by an earlier test's reset marks the application as quitting.
            typeof(SoundController).GetField("_applicationIsQuitting", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
            Object.DontDestroyOnLoad(new GameObject("GameManager"));
            LuaManager lua = AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
            lua.InitStart();
            AppFacade.Instance.AddManager<LevelManager>("LevelManager");
            return lua;
        }

        /// <summary>Runs a test on a fresh host from the repository root, leaving the battle afterwards.</summary>
        internal static void WithBattleHost(System.Action<LuaManager, System.Func<BattleManager, BattleManager>> test)
        {
            string oldCwd = Directory.GetCurrentDirectory();
            for (var d = new DirectoryInfo(System.AppContext.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Game.csproj"))) { Directory.SetCurrentDirectory(d.FullName); break; }
            BattleManager bm = null;
            try
            {
                LuaManager lua = StartHost();
                Debug.unityLogger.logEnabled = false;
                test(lua, b => bm = b);
            }
            finally
            {
                // Leaving the battle takes its event handlers off Mina.Event.
                if (bm != null) bm.ShutOut();
                Player.Reset();
                Directory.SetCurrentDirectory(oldCwd);
            }
        }

        /// <summary>
        /// After a login from Lua against the server stand-in (clientMinaApp hands its pushes to the managers),
        /// the battle deploys the player's lineup (GlobalFunc.GetEmbattleData: 301, 302) from the corps the
        /// login pushed, the fight starts, and both armies lose hp to the units' own attacks.
        /// </summary>
        [Fact]
        public void ABattleLoadsDeploysAndBothArmiesTakeDamageOnceTheFightStarts()
        {
            WithBattleHost((lua, keep) =>
            {
                using ServerProcess srv = new ServerProcess();
                GameObject.Find("GameManager").AddComponent<clientMinaApp>().initMinaClient();
                CorpsDataManager corps = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
                Player.RunFrames(1);
                lua.DoString("Mina.MinaClient.app:ConnectServer('127.0.0.1', " + srv.TcpPort + ")");
                Assert.True(Player.RunUntil(() => Mina.MinaClient.app.IsConnecting(), 5));
                lua.DoString("Mina.MinaClient.app:SendClientCall(3, 'account', 'u1')");
                Assert.True(Player.RunUntil(() => corps.getDictionaryCorpsDataCount() == 2, 5));

                BattleManager bm = keep(LoadBattle(lua, null));
                // A battle script finds the BattleManager and its BattlefieldLogic in the scene and deploys.
                object[] found = lua.lua.DoString(@"local bm = UnityEngine.GameObject.Find('EnvironmentRoot/BattleRoot'):GetComponent('BattleManager')
                    return bm:Attend_Custom_War(1), UnityEngine.GameObject.Find('EnvironmentRoot/BattleRoot/battlefield'):GetComponent('BattlefieldLogic')");
                Assert.Equal(new object[] { true, bm.GetBattlefieldLodgic() }, found);
                Player.RunFrames(30);
                Assert.Equal(new[] { (301, 4), (302, 2) }, bm.TroopObjDic.Values.Where(t => t.Camp == 1).Select(t => (t.CorpsID, t.TroopLv)).OrderBy(t => t));
                int own = CampHp(bm, 1), enemy = CampHp(bm, 2);
                Assert.True(own > 0 && enemy > 0);
                // Each troop stands at its slot marker (the player's rows from z -8 back, the enemy's from z 8 on), each
                // unit in a slot of its formation, none on another's.
                var placed = bm.TroopObjDic.Values.SelectMany(t => t.UnitsMap.Values.Select(u => (t.Camp, u.transform.position))).ToList();
                Assert.All(placed, u => Assert.True(u.Camp == 1 ? u.position.z < -2 : u.position.z > 2, u.ToString()));
                Assert.Equal(placed.Count, placed.Select(u => u.position).Distinct().Count());

                Assert.True(bm.fightStart());
                Assert.True(RunFramesUntil(() => CampHp(bm, 1) < own && CampHp(bm, 2) < enemy, 3000));
                // A hurt unit's HP bar (the HpSlider panel's bar) shows its hp as a percentage of its max.
                Assert.Contains(System.Linq.Enumerable.SelectMany(bm.TroopObjDic.Values, t => t.UnitsMap.Values), u =>
                    u.GetAttributeManager().GetCurHp() < u.GetAttributeManager().GetMaxHp() && System.Math.Abs(u.GetUIPanelManager().uiHpBar_self.value
                        - u.GetAttributeManager().GetCurHp() * 100.0 / u.GetAttributeManager().GetMaxHp()) < 0.01);
            });
        }

        /// <summary>
        /// The player's footmen alone against formation 601's footmen and archers: the fight runs until
        /// one side has no unit left, BattleOver ends it with the other camp as the winner, and the
        /// reports hold the harm each side dealt.
        /// </summary>
        [Fact]
        public void TheFightEndsWithTheCampThatHasUnitsLeftAndTheReportsHoldTheHarmDealt()
        {
            WithBattleHost((lua, keep) =>
            {
                BattleManager bm = keep(LoadBattle(lua, new[] { 301 }));
                lua.DoString("function GlobalFunc.GetEmbattleData() return { other = 0, embattlelimitData = { 301 }, embattleData = { 301 } } end");
                Assert.True(bm.Attend_Custom_War(1));
                Player.RunFrames(30);
                Assert.True(CampHp(bm, 1) > 0 && CampHp(bm, 2) > 0);
                Assert.True(bm.fightStart());

                BattlefieldLogic logic = bm.GetBattlefieldLodgic();
                Assert.True(RunFramesUntil(() => logic.OverFight, 9000));
                int winner = logic.FightResult, loser = 3 - winner;
                Assert.True(winner == 1 || winner == 2);
                Assert.Equal(0, CampHp(bm, loser));
                Assert.True(CampHp(bm, winner) > 0);
                // Harm is counted as the hp change it caused, so a side that dealt harm has a value below 0.
                Assert.True(logic.m_BattlefieldReports.GetHarmValue(1) < 0);
                Assert.True(logic.m_BattlefieldReports.GetHarmValue(2) < 0);
            });
        }
    }
}
