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
        /// The player's footmen, archers, swordsmen and crossbowmen against formation 601's footmen and archers (and
        /// map 1's tower's): the fight runs until one side has no unit left and BattleOver ends it with the other camp,
        /// the player's, as the winner. A Lua script set the server's random number before the fight; after it, the
        /// script reads the reports (BattlefieldLogic.m_BattlefieldReports) and sends the result and its check
        /// string to the server, and walks the unit properties SetWarEnd handed HandleBattleData.
        /// </summary>
        [Fact]
        public void TheFightEndsWithTheCampThatHasUnitsLeftAndTheReportsHoldTheHarmDealt()
        {
            WithBattleHost((lua, keep) =>
            {
                using ServerProcess srv = new ServerProcess();
                GameObject.Find("GameManager").AddComponent<clientMinaApp>().initMinaClient();
                Player.RunFrames(1);
                lua.DoString("Mina.MinaClient.app:ConnectServer('127.0.0.1', " + srv.TcpPort + ")");
                Assert.True(Player.RunUntil(() => Mina.MinaClient.app.IsConnecting(), 5));
                lua.DoString("function GlobalFunc.GetEmbattleData() return { other = 0, embattlelimitData = { 301, 302, 305, 304 }, embattleData = { 301, 302, 305, 304 } } end");
                BattleManager bm = keep(LoadBattle(lua, new[] { 301, 302, 305, 304 }));
                Assert.True(bm.Attend_Custom_War(1));
                Player.RunFrames(30);
                Assert.True(CampHp(bm, 1) > 0 && CampHp(bm, 2) > 0);
                lua.DoString("LuaFramework.BattleResourcesManager.Instance.ServerRandomNum = 4711");
                Assert.True(bm.fightStart());

                BattlefieldLogic logic = bm.GetBattlefieldLodgic();
                var units = new System.Collections.Generic.HashSet<(int camp, uint uid)>();     // every unit that fought
                float start = Time.time;
                Assert.True(RunFramesUntil(() =>
                {
                    foreach (CTroop t in bm.TroopObjDic.Values) foreach (CUnit u in t.UnitsMap.Values) units.Add((t.Camp, u.GetAttributeManager().GetUID()));
                    return logic.OverFight;
                }, 9000));
                float fought = Time.time - start;
                Assert.Equal(1, logic.FightResult);
                Assert.Equal(0, CampHp(bm, 2));
                Assert.True(CampHp(bm, 1) > 0);
                Player.RunFrames(10);                                                      // BattleOver's reports (0.1 s)

                object[] got = lua.lua.DoString(@"local r = UnityEngine.GameObject.Find('EnvironmentRoot/BattleRoot/battlefield'):GetComponent('BattlefieldLogic').m_BattlefieldReports
                    local app = UnityEngine.GameObject.Find('GameManager'):GetComponent('clientMinaApp')
                    app:SetNetPacketCall(function(e, code) if e == 520 then sentResult = code end end)
                    Mina.MinaClient.app:SendClientCall(520, 'items', r:GetResultItems(), 'pwd', r:GetResultPwdStr())   -- 520: made up, no id in the code
                    local function skillHarm(c)   -- walks the camp's skill reports
                      local sum, e = 0, r:GetStatisticalCasualties_Skill(c):GetEnumerator()
                      while e:MoveNext() do sum = sum + e.Current.Value._harmValue end
                      return sum
                    end
                    local troops = {}
                    for c = 1, 2 do
                      local list = r:GetStatisticalCasualties(c)
                      for i = 0, list.Count - 1 do
                        local t, hp = list[i], 0
                        local soldiers = t:getSoldierList()
                        for j = 0, (soldiers and soldiers.Count or 0) - 1 do hp = hp + soldiers[j]._curHp end
                        troops[#troops + 1] = string.format('%d:%d:%d:%s:%s', c, t._tid, t._corpsid, tostring(t._destruction), soldiers and hp or '-')
                      end
                    end
                    local props, d = {}, HandleBattleData.lastSoldierPropertyData
                    local e = d:GetEnumerator()
                    while e:MoveNext() do
                      local p = e.Current.Value
                      props[#props + 1] = string.format('%d:%d:%d', p._camp, e.Current.Key, p._uid)
                    end
                    local skills = r:GetStatisticalCasualties_Skill(1)
                    return r:GetResultItems(), r:GetResultPwdStr(), r:GetTotalTime(),
                      r:GetHarmValue(1) == skillHarm(1) and r:GetHarmValue(1), r:GetHarmValue(2) == skillHarm(2) and r:GetHarmValue(2),
                      r:GetBe_Killed_Num(1) .. ',' .. r:GetBe_Killed_Num(2), table.concat(troops, ' '),
                      skills:ContainsKey(1005) and skills[1005]._useSkillCount, d.Count, table.concat(props, ' '),
                      r:GetHarmValue_Troop(999) + r:GetKilled_Troop(999) + r:GetLifeTime_Troop(999), r:GetStatisticalCasualties(3) == nil");
                string items = (string)got[0], pwd = (string)got[1];
                Assert.Matches(@"^\d+,1$", items);
                // The check string is SetResultPwd's MD5, made with the number Lua set.
                int role = AppFacade.Instance.AddManager<RoleDataManager>("RoleDataManager").getRoleData().RoleId;
                long check = long.Parse(items.Split(',')[0] + "1" + "4711" + role) ^ 90702143304;
                Assert.Equal(System.Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(check.ToString()))).ToLowerInvariant(), pwd);
                Assert.True(System.Math.Abs((double)got[2] - fought) < 0.2, got[2] + " " + fought);
                // Harm is counted as the hp change it caused, so a side that dealt harm has a value below 0; each
                // camp's equals what its skills' reports hold.
                Assert.True((double)got[3] < 0 && (double)got[4] < 0, got[3] + " " + got[4]);
                // Kills by the camp that lost the units: camp 2 all, camp 1 those not standing.
                int standing = bm.TroopObjDic.Values.Sum(t => t.UnitsMap.Count);
                Assert.Equal((units.Count(u => u.camp == 1) - standing) + "," + units.Count(u => u.camp == 2), got[5]);
                // Camp 1's troops with their soldiers' hp left; camp 2's formation troops wiped out, which the
                // report keeps without tid (UpdateStatisticalCasualties leaves it unset) or soldiers.
                Assert.Equal(string.Join(" ", bm.TroopObjDic.Values.OrderBy(t => t.Tid).Select(t => "1:" + t.Tid + ":" + t.CorpsID + ":false:"
                    + t.UnitsMap.Values.Sum(u => u.GetAttributeManager().GetCurHp()))) + " 2:0:0:true:- 2:0:0:true:-", got[6]);
                Assert.True((double)got[7] > 0);                                            // the swordsmen's cut, 1005
                Assert.Equal((double)units.Count, got[8]);
                Assert.Equal(units.OrderBy(u => u.uid).Select(u => u.camp + ":" + u.uid + ":" + u.uid), ((string)got[9]).Split(' ').OrderBy(p => uint.Parse(p.Split(':')[1])));
                Assert.Equal(new object[] { 0.0, true }, got.Skip(10));
                Assert.True(Player.RunUntil(() => lua.lua["sentResult"] != null, 5));      // the server's answer to it
            });
        }
    }
}
