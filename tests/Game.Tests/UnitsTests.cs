using System.Collections.Generic;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class UnitsTests
    {
        // The battle scene as it stands after its loading: Lua and the config tables up, BattlefieldEnter's
        // BattleManager with its BattlefieldLogic, onSceneInitFinish handled.
        static BattleManager EnterBattle(out LuaManager lm, string battle = null)
        {
            Player.Reset();
            lm = AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
            lm.InitStart();
            ConfigManager config = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            config.Init();
            CorpsDataManager corps = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");    // as the login leaves it
            // The battle singletons live for the whole process and took the managers of the run that made them
            // (an earlier test's): in the game those are these.
            BattleResourcesManager.Instance.m_ConfigManager = config;
            BattleResourcesManager.Instance.m_corpsDataManager = corps;
            BattleReliefTroopsManager.Instance.m_ConfigManager = config;
            GameObject cam = new GameObject("Main Camera");
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            GameObject env = new GameObject("EnvironmentRoot");
            GameObject root = new GameObject("BattleRoot");
            root.transform.SetParent(env.transform, false);
            GameObject field = new GameObject("battlefield");
            field.transform.SetParent(root.transform, false);
            foreach (string n in new[] { "embattle", "embattle_2", "ambushManager", "terrain", "hero", "heroOp" })
                new GameObject(n).transform.SetParent(field.transform, false);
            foreach (string n in new[] { "Sphere", "Sphere_Link", "Sphere_Op", "Sphere_Link_Op" })
            {
                GameObject goal = new GameObject(n);
                goal.transform.SetParent(field.transform, false);
                new GameObject("fazhen").transform.SetParent(goal.transform, false);
                new GameObject("FX_xuanqukuan").transform.SetParent(goal.transform, false);
            }
            new GameObject("GodEffectPoint").transform.SetParent(root.transform, false);
            if (battle != null) lm.DoString(battle);                   // which battle Lua says this is
            root.AddComponent<BattlefieldEnter>();
            Player.RunFrames(1);
            Mina.Event.fireIn("onSceneInitFinish", 1);
            Mina.Event.processInEvents();
            BattleManager bm = root.GetComponent<BattleManager>();
            bm.m_modeOfOperation = 1;
            BattleResourcesManager.Instance.OnloadingCopyData();     // the map, its ambush, buildings and victory conditions
            bm.battleLogic.OnInitBuildingData(BattleResourcesManager.Instance.m_BuildingsData, bm);   // loading step EInitBattleBuilding
            // InitTroopOnWar's start: the troop table the deployed troops go in (its armies are the tests' own).
            typeof(BattleManager).GetField("_troopObjDic", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .SetValue(bm, new Dictionary<uint, CTroop>());
            return bm;
        }

        // The bones of a unit model that the unit classes look up.
        static readonly string[] Bones = { "Bip/Copy_Pos/Head_Bind", "Bip/Copy_Pos/Foot_Bind", "Bip/Particle_View/Body_Bind",
            "Bip/Particle_View/FX_20018_Magic", "Head_Bind", "Center" };

        static Transform Bone(Transform t, string path)
        {
            foreach (string n in path.Split('/'))
            {
                Transform c = t.Find(n);
                if (c == null)
                {
                    c = new GameObject(n).transform;
                    c.SetParent(t, false);
                }
                t = c;
            }
            return t;
        }

        // A pool of `count` unit models: the prefab carries the Animator the unit plays, its shader controller
        // and the bones the unit classes look up.
        static void ModelPool(string pool, string path, int count)
        {
            GameObject model = null;
            BattlePrefabManager.Instance.objectPoolManager.CreatePool(pool, 0, 100, path, ref model);
            if (model.GetComponent<Animator>() == null)
            {
                model.AddComponent<Animator>();
                ShaderColorController colors = model.AddComponent<ShaderColorController>();   // with its timings, as set on the prefab
                colors.mChangeTimes = Enumerable.Repeat(0.1f, 10).ToArray();
                colors.mStayTimes = Enumerable.Repeat(0.1f, 10).ToArray();
                colors.mRevertTimes = Enumerable.Repeat(0.1f, 10).ToArray();
                foreach (string bone in Bones) Bone(model.transform, bone);
                Bone(model.transform, "Bip/Bone_WeaponRight_01/Bone_WeaponRight_02/FX_20024_WP").gameObject.AddComponent<ParticleSystem>();
            }
            BattlePrefabManager.Instance.objectPoolManager.CreatePool(pool, count, 100, path);
        }

        // A troop of corps `cid`: `count` of its soldiers, run by the unit class `script`, deployed at `pos`.
        static CTroop Deploy(BattleManager bm, uint tid, int camp, int cid, string script, int count, Vector3 pos)
        {
            BaseCorpsInfo corps = bm.m_ConfigManager.getBaseCorpsConfigId(cid);
            UnitInfo row = BattleWarriorManager.Instance.WarriorDataDic[corps._soldier1];
            string mode = row._modeName + "_" + script;
            string pool = mode + (camp == 1 ? "Self" : "");              // BattlePrefabManager.GetPoolName
            ModelPool(pool, row._path, count);
            UnitSquareInfo square = new UnitSquareInfo();
            square._tid = tid;
            square._cid = cid;
            square._camp = camp;
            square._eid = 1;
            square._footmanCount = count;
            square._placeID = 0;                                         // no embattle slot: the troop stands at pos
            square._placePosition = pos;
            square._units = new UnitInfo[count];
            for (int i = 0; i < count; i++)
            {
                UnitInfo u = new UnitInfo(row);
                u._scriptName = script;
                u._modeName = mode;
                u._stanceMarker = 1;
                square._units[i] = u;
            }
            return bm.Attend_A_War(ref square);
        }

        static void Fight(BattleManager bm)
        {
            bm.battleLogic.ReadyFight(bm, BattleResourcesManager.Instance.m_AmbushDic, new List<WeaponData>(), new List<WeaponData>(), null, null,
                BattleResourcesManager.Instance.GetLordStruct(Camp.Self), BattleResourcesManager.Instance.GetLordStruct(Camp.Enemy));
            Assert.True(bm.fightStart());
        }

        // A model prefab the pool copies for a projectile (its Resources placeholder carries the script).
        static void ProjectilePool(string name, string path)
        {
            GameObject prefab = null;
            BattlePrefabManager.Instance.objectPoolManager.CreatePool(name, 0, 100, path, ref prefab);
            if (prefab.GetComponent<CProjectile>() == null) prefab.AddComponent<CProjectile>();
            BattlePrefabManager.Instance.objectPoolManager.CreatePool(name, 4, 100, path);
        }

        // One troop of each kind (camp 1, a soldier of corps `cid`) faces one Conscript (camp 2, 20 hit points) 4 m in
        // front of it, the pairs 20 m apart; after `frames` frames, the hit points each foe lost, by kind.
        static Dictionary<string, int> Duels(string[] kinds, int cid, int frames, System.Action<BattleManager> prepare = null, string battle = null)
        {
            BattleManager bm = EnterBattle(out LuaManager lm, battle);
            prepare?.Invoke(bm);
            Dictionary<string, CUnit> foes = new Dictionary<string, CUnit>();
            Dictionary<string, CUnit> mine = new Dictionary<string, CUnit>();
            for (int i = 0; i < kinds.Length; i++)
            {
                Vector3 place = new Vector3((i % 5) * 20 - 40 + 11.6f, 0, (i / 5) * 20 - 40 + 13.5f);
                mine.Add(kinds[i], Deploy(bm, (uint)(100000 + i * 10), 1, cid, kinds[i], 1, place).UnitsMap.Values.First());
                CTroop foe = Deploy(bm, (uint)(200000 + i * 10), 2, 308, "CFootman", 1, place + new Vector3(0, 0, 4));
                foes.Add(kinds[i], foe.UnitsMap.Values.First());
            }
            Fight(bm);
            Debug.unityLogger.logEnabled = System.Environment.GetEnvironmentVariable("UNITS_LOG") != null;
            Player.RunFrames(frames);
            Debug.unityLogger.logEnabled = true;
            // Hit points lost, counted when the foe is dead and its killer on record (its Foe_Unit) is the kind's unit.
            Dictionary<string, int> lost = foes.ToDictionary(f => f.Key, f => !f.Value.UnitIsDead() || f.Value.m_Foe_Unit._uid != mine[f.Key].GetAttributeManager().GetUID() ? 0
                : f.Value.GetAttributeManager().GetMaxHp() - f.Value.GetAttributeManager().GetCurHp());
            lm.Close();
            Player.Reset();
            return lost;
        }

        static void AssertAllKilled(Dictionary<string, int> lost)
        {
            string[] idle = lost.Where(l => l.Value <= 0).Select(l => l.Key).ToArray();
            Assert.True(idle.Length == 0, "foes not killed by: " + string.Join(", ", idle));
        }

        // Close combat: each kind walks to its foe and its own attack code strikes it down.
        [Fact]
        public void MeleeKindsCloseInAndKillTheirFoes()
        {
            AssertAllKilled(Duels(new[] { "CFootman", "CPanda", "CGoldenSwordman", "CPaviseSpearmen", "CGriffin", "CWerewolf", "CDragonKnight",
                "CTauren", "CKomodo", "CMagicLion", "CHellfire", "CSpirit", "CTiger", "CPitFiend", "COrc", "CDwarf", "CWolfKing",
                "CApes", "CFrenzyOrc", "CBehemoth", "CBalckDragon", "CHellEvilSpirit", "CPyroar", "CCerberus", "CUnicorn", "CTreant", "CNocturne" }, 305, 120));
        }

        // Shooters: each kind's own shot code sends the common skill's projectile ("bolt"), whose hits kill the foe.
        [Fact]
        public void RangedKindsShootProjectilesThatKillTheirFoes()
        {
            AssertAllKilled(Duels(new[] { "CHackbuteer", "CPsykeeper", "CFireMage", "CRavenMage", "CTroll", "CRaccoon", "CCentaurShooter",
                "CSuccubus", "Cyclops", "CElvenArcher", "CThreeEyeDemon", "CNaturesProphet", "CElvesQueen", "CSummonArchon" }, 304, 120,
                bm => ProjectilePool("bolt", "Projectile/bolt")));
        }

        // Kinds bound to their place (CRagnaros, CSoulKing bind themselves at init) fight as defenders in tower
        // defence (battle type 9), whose tree (HeroAITDMode) has no path finding; their common skill holds a close
        // blow and a bolt, and the foe close by gets the blow.
        [Fact]
        public void BoundKindsStrikeFromTheirPlaceInTowerDefence()
        {
            AssertAllKilled(Duels(new[] { "CRagnaros", "CSoulKing" }, 306, 120, bm => ProjectilePool("bolt", "Projectile/bolt"),
                "function GlobalFunc.GetCorpsOppData() return { monsterId = 603, btype = 1, battleType = 9, isAi = 0, specialBattleID = 0 } end"));
        }

        // A summoner's common hit (impacts Summon) calls up an energy ball: BattleSkillsLogic takes a "summon" from the
        // pool (its prefab carries CSummon), and the summon casts its own hit (Spark, 40) on the foe, which kills it.
        [Fact]
        public void ASummonersEnergyBallCastsItsSkillOnTheFoe()
        {
            Dictionary<string, int> lost = Duels(new[] { "CFootman" }, 309, 120, bm =>
            {
                GameObject prefab = null;
                BattlePrefabManager.Instance.objectPoolManager.CreatePool(ModesName.Summon_Name, 0, 100, ModesName.Summon_Path, ref prefab);
                if (prefab.GetComponent<CSummon>() == null) prefab.AddComponent<CSummon>();
                BattlePrefabManager.Instance.objectPoolManager.CreatePool(ModesName.Summon_Name, 2, 100, ModesName.Summon_Path);
            });
            AssertAllKilled(lost);
        }

        // A building prefab: its script, and the children the script looks up.
        static void BuildingModel<T>(string path, params string[] children) where T : Component
        {
            GameObject model = Resources.Load<GameObject>(path);
            foreach (string c in children) Bone(model.transform, c);
            if (model.GetComponent<T>() == null) model.AddComponent<T>();
        }

        // Tower defence on map 2 (monster formation 603, battle type 9): the den sends its troop, the obelisk wears
        // down, the raiders (SimpleAI) run into the defenders' keep one hit point each, and with the keep down
        // BuildingIsAllDead gives camp 2 the victory its condition (EBuildAllDead) names.
        [Fact]
        public void RaidersBringDownTheKeepAndTheBuildingConditionEndsTheBattle()
        {
            BuildingModel<CBaseBuilding>("Building/keep");
            BuildingModel<CEnergyTower>("Building/obelisk", "HitEffect");
            BuildingModel<CMosterPoint>("Building/den");
            BattleManager bm = EnterBattle(out LuaManager lm,
                "function GlobalFunc.GetCorpsOppData() return { monsterId = 603, btype = 1, battleType = 9, isAi = 0, specialBattleID = 0 } end");
            BuildingManager buildings = bm.battleLogic.m_BuildingManager;
            Dictionary<int, CBuilding> dic = buildings.GetBuildingDic();
            Assert.Equal(3, dic.Count);
            CBuilding keep = dic.Values.OfType<CBaseBuilding>().Single();
            CBuilding obelisk = dic.Values.OfType<CEnergyTower>().Single();
            CBuilding den = dic.Values.OfType<CMosterPoint>().Single();
            Assert.False(buildings.BuildingIsAllDead(1));

            ModelPool("swordsman", "Prefabs/Unit/swordsman", 20);                         // for the den's Swordsmen
            Deploy(bm, 100000, 1, 305, "CFootman", 1, new Vector3(40, 0, 40));          // a defender far off
            CTroop raiders = Deploy(bm, 200000, 2, 307, "CFootman", 2, new Vector3(0, 0, 20));
            Fight(bm);
            int troops = bm.TroopObjDic.Count;
            Debug.unityLogger.logEnabled = System.Environment.GetEnvironmentVariable("UNITS_LOG") != null;
            Assert.True(Player.RunUntil(() => bm.battleLogic.OverFight, 10f), "keep hp " + keep.GetCurHp());
            Debug.unityLogger.logEnabled = true;

            Assert.True(keep.GetCurHp() <= 0);
            Assert.True(buildings.BuildingIsAllDead(1));
            Assert.Equal(2, bm.battleLogic.FightResult);
            Assert.True(obelisk.GetCurHp() < obelisk.GetMaxHp());
            Assert.Equal(0, den.GetCurHp());
            Assert.Equal(troops + 1, bm.TroopObjDic.Count);                               // the den's troop
            lm.Close();
            Player.Reset();
        }

        // The enemy's snare (ambush 2 of monster formation 604) springs once when a unit of the other camp stands in
        // its circle: its sequence skill strikes the nearest unit, and the one-shot trap is spent.
        [Fact]
        public void AnAmbushSpringsOnAUnitInItsCircle()
        {
            BuildingModel<CAmbush>("Ambush/snare");
            BattleManager bm = EnterBattle(out LuaManager lm,
                "function GlobalFunc.GetCorpsOppData() return { monsterId = 604, btype = 1, battleType = 1, isAi = 0, specialBattleID = 0 } end");
            BattleResourcesManager.Instance.OnLoadingAmbushData(bm.battleLogic.transform.Find("ambushManager").gameObject);   // InitScenceObj
            CAmbush snare = BattleResourcesManager.Instance.m_AmbushDic.Values.Single();
            CUnit walker = Deploy(bm, 100000, 1, 305, "CFootman", 1, new Vector3(11.6f, 0, 13.5f)).UnitsMap.Values.First();  // 2 m from the snare
            Deploy(bm, 200000, 2, 305, "CFootman", 1, new Vector3(71.6f, 0, 13.5f));                                          // its foe far off
            Fight(bm);
            Assert.False(snare.IsDestroy());
            Vector3 snareAt = snare.transform.position;
            int hp = walker.GetAttributeManager().GetCurHp();

            Debug.unityLogger.logEnabled = System.Environment.GetEnvironmentVariable("UNITS_LOG") != null;
            Assert.True(Player.RunUntil(() => walker.GetAttributeManager().GetCurHp() < hp, 5f), "walker at " + walker.transform.position);
            Debug.unityLogger.logEnabled = true;
            Assert.True(Vector3.Distance(walker.transform.position, snareAt) <= 6f);
            Assert.True(hp - walker.GetAttributeManager().GetCurHp() > 15, "lost " + (hp - walker.GetAttributeManager().GetCurHp()));   // the snare's 30, more than a sword cut
            Player.RunFrames(10);
            Assert.Empty(bm.battleLogic.m_AmbushManager.AmbushDic);                     // spent: AmbushManager took it away
            Assert.True(snare == null);
            lm.Close();
            Player.Reset();
        }
    }
}
