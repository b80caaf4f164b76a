using System.Collections.Generic;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class UnitsTests
    {
        // The empty duel field (monster formation 605: no troops of its own, the duel slot layout).
        const string DuelField = "function GlobalFunc.GetCorpsOppData() return { monsterId = 605, btype = 1, battleType = 1, isAi = 0, specialBattleID = 0 } end";

        static bool Logs => System.Environment.GetEnvironmentVariable("UNITS_LOG") != null;

        // The battle Lua names (which battle this is) loaded by its own loading steps up to ready (BattleTests.LoadBattle:
        // the login's managers, the scene with its slot markers, onSceneInitFinish and onLoadingStep): the troop
        // table holds what InitTroopOnWar deployed, the player having no corps of its own.
        static BattleManager EnterBattle(out LuaManager lm, string battle = DuelField)
        {
            lm = BattleTests.StartHost();
            lm.DoString(battle);
            Debug.unityLogger.logEnabled = Logs;
            BattleManager bm = BattleTests.LoadBattle(lm, new int[0]);
            Debug.unityLogger.logEnabled = true;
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
            if (model.GetComponent<ShaderColorController>() == null)
            {
                if (model.GetComponent<Animator>() == null) model.AddComponent<Animator>();
                ShaderColorController colors = model.AddComponent<ShaderColorController>();   // with its timings, as set on the prefab
                colors.mChangeTimes = Enumerable.Repeat(0.1f, 10).ToArray();
                colors.mStayTimes = Enumerable.Repeat(0.1f, 10).ToArray();
                colors.mRevertTimes = Enumerable.Repeat(0.1f, 10).ToArray();
                foreach (string bone in Bones) Bone(model.transform, bone);
                Bone(model.transform, "Bip/Bone_WeaponRight_01/Bone_WeaponRight_02/FX_20024_WP").gameObject.AddComponent<ParticleSystem>();
            }
            BattlePrefabManager.Instance.objectPoolManager.CreatePool(pool, count, 100, path);
        }

        // A troop of corps `cid`: `count` of its soldiers, run by the unit class `script`, deployed at embattle slot
        // `slot` of its camp and given its battle logic, as the player's deployment (Attend_War_Sure) does.
        static CTroop Deploy(BattleManager bm, uint tid, int camp, int cid, string script, int count, int slot)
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
            square._placeID = slot;
            square._units = new UnitInfo[count];
            for (int i = 0; i < count; i++)
            {
                UnitInfo u = new UnitInfo(row);
                u._scriptName = script;
                u._modeName = mode;
                u._stanceMarker = 1;
                square._units[i] = u;
            }
            CTroop troop = bm.Attend_A_War(ref square);
            bm.battleLogic.Attend_A_War_Logic(ref troop, false, SceneName.Battle);
            return troop;
        }

        static void Fight(BattleManager bm)
        {
            bm.battleLogic.CommonSkillsLogic.OnUpdateUnitSkill_By_Mobilization(false);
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

        // One troop of each kind (camp 1, a soldier of corps `cid`) faces one Conscript (camp 2, 20 hit points) on the
        // duel field, the foe's slot 4 m in front of its own, the pairs 20 m apart (twelve slots a side: twelve duels a
        // battle). The battle runs to its end: the field's victory condition (3) gives camp 1 the win once camp 2 has no
        // unit left, and each foe's killer on record (its Foe_Unit) is the kind's unit, whose troop's harm the reports hold.
        static void Duels(string[] kinds, int cid, int frames, System.Action<BattleManager> prepare = null, string battle = DuelField)
        {
            for (int from = 0; from < kinds.Length; from += 12)
            {
                BattleManager bm = EnterBattle(out LuaManager lm, battle);
                prepare?.Invoke(bm);
                Dictionary<string, CUnit> foes = new Dictionary<string, CUnit>();
                Dictionary<string, CUnit> mine = new Dictionary<string, CUnit>();
                for (int i = 0; i < 12 && from + i < kinds.Length; i++)
                {
                    string kind = kinds[from + i];
                    mine.Add(kind, Deploy(bm, (uint)(100000 + i * 10), 1, cid, kind, 1, i + 1).UnitsMap.Values.First());
                    foes.Add(kind, Deploy(bm, (uint)(200000 + i * 10), 2, 308, "CFootman", 1, i + 1).UnitsMap.Values.First());
                }
                Fight(bm);
                BattlefieldLogic logic = bm.battleLogic;
                Debug.unityLogger.logEnabled = Logs;
                BattleTests.RunFramesUntil(() => logic.OverFight, frames);
                Player.RunFrames(10);                                                      // BattleOver's reports (0.1 s)
                Debug.unityLogger.logEnabled = true;
                string[] idle = foes.Where(f => !f.Value.UnitIsDead() || f.Value.m_Foe_Unit._uid != mine[f.Key].GetAttributeManager().GetUID())
                    .Select(f => f.Key).ToArray();
                Assert.True(idle.Length == 0, "foes not killed by: " + string.Join(", ", idle));
                Assert.True(logic.OverFight);
                Assert.Equal(1, logic.FightResult);
                string[] silent = mine.Where(m => logic.m_BattlefieldReports.GetHarmValue_Troop(m.Value.GetAttributeManager().GetTID()) >= 0)
                    .Select(m => m.Key).ToArray();
                Assert.True(silent.Length == 0, "no harm reported for: " + string.Join(", ", silent));
                lm.Close();
                Player.Reset();
            }
        }

        // Close combat: each kind walks to its foe and its own attack code strikes it down.
        [Fact]
        public void MeleeKindsCloseInAndKillTheirFoes()
        {
            Duels(new[] { "CFootman", "CPanda", "CGoldenSwordman", "CPaviseSpearmen", "CGriffin", "CWerewolf", "CDragonKnight",
                "CTauren", "CKomodo", "CMagicLion", "CHellfire", "CSpirit", "CTiger", "CPitFiend", "COrc", "CDwarf", "CWolfKing",
                "CApes", "CFrenzyOrc", "CBehemoth", "CBalckDragon", "CHellEvilSpirit", "CPyroar", "CCerberus", "CUnicorn", "CTreant", "CNocturne" }, 305, 300);
        }

        // Shooters: each kind's own shot code sends the common skill's projectile ("bolt"), whose hits kill the foe.
        [Fact]
        public void RangedKindsShootProjectilesThatKillTheirFoes()
        {
            Duels(new[] { "CHackbuteer", "CPsykeeper", "CFireMage", "CRavenMage", "CTroll", "CRaccoon", "CCentaurShooter",
                "CSuccubus", "Cyclops", "CElvenArcher", "CThreeEyeDemon", "CNaturesProphet", "CElvesQueen", "CSummonArchon" }, 304, 300,
                bm => ProjectilePool("bolt", "Projectile/bolt"));
        }

        // Kinds bound to their place (CRagnaros, CSoulKing bind themselves at init) fight as defenders in tower
        // defence (battle type 9), whose tree (HeroAITDMode) has no path finding; their common skill holds a close
        // blow and a bolt, and the foe close by gets the blow.
        [Fact]
        public void BoundKindsStrikeFromTheirPlaceInTowerDefence()
        {
            Duels(new[] { "CRagnaros", "CSoulKing" }, 306, 300, bm => ProjectilePool("bolt", "Projectile/bolt"),
                "function GlobalFunc.GetCorpsOppData() return { monsterId = 605, btype = 1, battleType = 9, isAi = 0, specialBattleID = 0 } end");
        }

        // A summoner's common hit (impacts Summon) calls up an energy ball: BattleSkillsLogic takes a "summon" from the
        // pool (its prefab carries CSummon), and the summon casts its own hit (Spark, 40) on the foe, which kills it.
        [Fact]
        public void ASummonersEnergyBallCastsItsSkillOnTheFoe()
        {
            Duels(new[] { "CFootman" }, 309, 300, bm =>
            {
                // The summoners as the player's corps: the loading reads their model's preload rows (step EPreLoadSelfData)
                // and makes those pools (EInitSelfSkillsObjToPool), "summon" among them.
                CorpsData summoners = new CorpsData { BaseId = 309 };
                BattleResourcesManager.Instance.CorpsDataList.Add(summoners);
                BattlePrefabManager.Instance.PreLoadSelfBattleRes();
                BattlePrefabManager.Instance.CreateSkillsPrefabToObjPool(1);
                BattleResourcesManager.Instance.CorpsDataList.Remove(summoners);          // (the list outlives the test)
            });
        }

        // A building prefab: its script, and the children the script looks up.
        static void BuildingModel<T>(string path, params string[] children) where T : Component
        {
            GameObject model = Resources.Load<GameObject>(path);
            foreach (string c in children) Bone(model.transform, c);
            if (model.GetComponent<T>() == null) model.AddComponent<T>();
        }

        // Tower defence on map 2 (monster formation 603, battle type 9): the den sends its troop, the obelisk wears
        // down, the formation's raiders (SimpleAI, deployed by the loading) run into the defenders' keep one hit point each, and with the keep down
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
            Assert.Equal(307, bm.TroopObjDic.Values.Single().Cid);                         // the raiders
            Deploy(bm, 100000, 1, 305, "CFootman", 1, 12);                                  // a defender far off
            Fight(bm);
            int troops = bm.TroopObjDic.Count;
            Debug.unityLogger.logEnabled = Logs;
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

        // The enemy's snare (ambush 2 of monster formation 604, before the player's first slot) springs once when a unit
        // of the other camp stands in its circle: its sequence skill strikes the nearest unit, and the one-shot trap is spent.
        [Fact]
        public void AnAmbushSpringsOnAUnitInItsCircle()
        {
            BuildingModel<CAmbush>("Ambush/snare");
            BattleManager bm = EnterBattle(out LuaManager lm,
                "function GlobalFunc.GetCorpsOppData() return { monsterId = 604, btype = 1, battleType = 1, isAi = 0, specialBattleID = 0 } end");
            CAmbush snare = BattleResourcesManager.Instance.m_AmbushDic.Values.Single();
            CUnit walker = Deploy(bm, 100000, 1, 305, "CFootman", 1, 1).UnitsMap.Values.First();   // 2 m from the snare; its foes, the formation's, far off
            Fight(bm);
            Assert.False(snare.IsDestroy());
            Vector3 snareAt = snare.transform.position;
            int hp = walker.GetAttributeManager().GetCurHp();

            Debug.unityLogger.logEnabled = Logs;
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
