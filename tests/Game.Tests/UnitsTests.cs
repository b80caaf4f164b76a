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

        // The battle Lua names (which battle this is, the player's lineup) loaded by its own loading steps up to ready
        // (BattleTests.LoadBattle: the login's managers, the player's corps `own`, the scene with its slot markers,
        // Lua's LevelManager.LoadLevel(1)): the troop table holds what InitTroopOnWar deployed.
        static BattleManager EnterBattle(out LuaManager lm, string battle = DuelField, int[] own = null)
        {
            lm = BattleTests.StartHost();
            lm.DoString(battle);
            Debug.unityLogger.logEnabled = Logs;
            BattleManager bm = BattleTests.LoadBattle(lm, own ?? new int[0]);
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

        // The kinds' corps (from `firstCorps` on, one soldier each, Data/DuelTables.lua) as the player's lineup, twelve a
        // battle, each facing one Conscript (20 hit points) of monster formation 606 + n (n Conscripts) on the duel field,
        // the foe's slot 4 m in front of its own, the pairs 20 m apart; the loading deploys both. The battle runs to its
        // end: victory condition 3 gives camp 1 the win once camp 2 has no unit left, each foe's killer on record (its
        // Foe_Unit) is of the kind's troop in the slot before it, and the reports hold harm by each kind's troop.
        static void Duels(string[] kinds, int firstCorps, int battleType = 1)
        {
            for (int from = 0; from < kinds.Length; from += 12)
            {
                int n = System.Math.Min(12, kinds.Length - from);
                string lineup = string.Join(", ", Enumerable.Range(firstCorps + from, n));
                BattleManager bm = EnterBattle(out LuaManager lm, "function GlobalFunc.GetCorpsOppData() return { monsterId = " + (606 + n)
                    + ", btype = 1, battleType = " + battleType + ", isAi = 0, specialBattleID = 0 } end\n"
                    + "function GlobalFunc.GetEmbattleData() return { other = 0, embattlelimitData = { " + lineup + " }, embattleData = { " + lineup + " } } end",
                    Enumerable.Range(firstCorps + from, n).ToArray());
                Dictionary<int, CUnit>[] camps = { null, new Dictionary<int, CUnit>(), new Dictionary<int, CUnit>() };
                foreach (CTroop t in bm.TroopObjDic.Values)
                    foreach (CUnit u in t.UnitsMap.Values) camps[t.Camp][u.GetAttributeManager().GetPlaceID()] = u;   // a troop's units share its slot
                Assert.Equal(kinds.Skip(from).Take(n), Enumerable.Range(1, n).Select(slot => camps[1][slot].GetType().Name));
                Assert.Equal(n, camps[2].Count);
                Fight(bm);
                BattlefieldLogic logic = bm.battleLogic;
                Debug.unityLogger.logEnabled = Logs;
                BattleTests.RunFramesUntil(() => logic.OverFight, 300);
                Player.RunFrames(10);                                                      // BattleOver's reports (0.1 s)
                Debug.unityLogger.logEnabled = true;
                string[] idle = Enumerable.Range(1, n).Where(slot => !camps[2][slot].UnitIsDead()
                    || camps[2][slot].m_Foe_Unit._tid != camps[1][slot].GetAttributeManager().GetTID()).Select(slot => kinds[from + slot - 1]).ToArray();
                Assert.True(idle.Length == 0, "foes not killed by: " + string.Join(", ", idle));
                Assert.True(logic.OverFight);
                Assert.Equal(1, logic.FightResult);
                string[] silent = camps[1].Values.Where(u => logic.m_BattlefieldReports.GetHarmValue_Troop(u.GetAttributeManager().GetTID()) >= 0)
                    .Select(u => u.GetType().Name).ToArray();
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
                "CApes", "CFrenzyOrc", "CBehemoth", "CBalckDragon", "CHellEvilSpirit", "CPyroar", "CCerberus", "CUnicorn", "CTreant", "CNocturne" }, 330);
        }

        // Shooters: each kind's own shot code sends the common skill's projectile ("bolt", pooled by the loading from
        // their model's preload row), whose hits kill the foe; so do the shipped Crossbowmen (corps 304, model
        // crossbowman), the only bolt shooters in their battle.
        [Fact]
        public void RangedKindsShootProjectilesThatKillTheirFoes()
        {
            Duels(new[] { "CHackbuteer", "CPsykeeper", "CFireMage", "CRavenMage", "CTroll", "CRaccoon", "CCentaurShooter",
                "CSuccubus", "Cyclops", "CElvenArcher", "CThreeEyeDemon", "CNaturesProphet", "CElvesQueen", "CSummonArchon" }, 357);
            Duels(new[] { "CElvenArcher" }, 304);
        }

        // Kinds bound to their place (CRagnaros, CSoulKing bind themselves at init) fight as defenders in tower
        // defence (battle type 9), whose tree (HeroAITDMode) has no path finding; their common skill holds a close
        // blow and a bolt, and the foe close by gets the blow. The CRagnaros is the Flame Lords' own row (corps 306,
        // soldier 406, its model Prefabs/Unit/flamelord).
        [Fact]
        public void BoundKindsStrikeFromTheirPlaceInTowerDefence()
        {
            Duels(new[] { "CRagnaros" }, 306, 9);
            Duels(new[] { "CSoulKing" }, 372, 9);
        }

        // A summoner's common hit (impacts Summon) calls up an energy ball: BattleSkillsLogic takes a "summon" from the
        // pool the loading made from the summoners' model's preload row (its prefab carries CSummon), and the summon
        // casts its own hit (Spark, 40) on the foe, which kills it.
        [Fact]
        public void ASummonersEnergyBallCastsItsSkillOnTheFoe()
        {
            Duels(new[] { "CFootman" }, 373);
        }

        // Tower defence on map 2 (monster formation 603, battle type 9): the den sends its troop, the obelisk wears
        // down, the formation's raiders (SimpleAI, deployed by the loading) run into the defenders' keep one hit point each, and with the keep down
        // BuildingIsAllDead gives camp 2 the victory its condition (EBuildAllDead) names.
        [Fact]
        public void RaidersBringDownTheKeepAndTheBuildingConditionEndsTheBattle()
        {
            BattleManager bm = EnterBattle(out LuaManager lm,
                "function GlobalFunc.GetCorpsOppData() return { monsterId = 603, btype = 1, battleType = 9, isAi = 0, specialBattleID = 0 } end");
            BuildingManager buildings = bm.battleLogic.m_BuildingManager;
            Dictionary<int, CBuilding> dic = buildings.GetBuildingDic();
            Assert.Equal(3, dic.Count);
            CBuilding keep = dic.Values.OfType<CBaseBuilding>().Single();
            CBuilding obelisk = dic.Values.OfType<CEnergyTower>().Single();
            CBuilding den = dic.Values.OfType<CMosterPoint>().Single();
            Assert.False(buildings.BuildingIsAllDead(1));

            Assert.Equal(307, bm.TroopObjDic.Values.Single().Cid);                         // the raiders
            Deploy(bm, 100000, 1, 305, "CFootman", 1, 12);                                  // a defender far off
            // What a battle screen reads from Lua: camp 2's buildings' hp (obelisk 3, den 1), all and left.
            string campHp = "local b = UnityEngine.GameObject.Find('EnvironmentRoot/BattleRoot/battlefield'):GetComponent('BattlefieldLogic').m_BuildingManager "
                + "return b:GetAllBuildingMaxHp(2), b:GetAllBuildingCurHp(2)";
            Assert.Equal(new object[] { 4.0, 4.0 }, lm.lua.DoString(campHp));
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
            Assert.Equal(new object[] { 4.0, (double)(obelisk.GetCurHp() + den.GetCurHp()) }, lm.lua.DoString(campHp));
            Assert.Equal(troops + 1, bm.TroopObjDic.Count);                               // the den's troop
            lm.Close();
            Player.Reset();
        }

        // The enemy's snare (ambush 2 of monster formation 604, before the player's first slot) springs once when a unit
        // of the other camp stands in its circle: its sequence skill strikes the nearest unit, and the one-shot trap is spent.
        [Fact]
        public void AnAmbushSpringsOnAUnitInItsCircle()
        {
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
