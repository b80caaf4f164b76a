using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // What the units do on their models' animation events.
    public partial class UnitsTests
    {
        // Tower defence (monster formation 606: 603's field without its raiders): a raider that reaches the keep falls,
        // and its Dead clip's event (SetProjectileEx, on the raider prefab) sends a wisp (CProjectile_ex, from the pool the loading made from that
        // event) to its camp's obelisk, which flashes its hit effect when the wisp arrives.
        [Fact]
        public void AFallenRaidersDeadClipSendsItsWispToTheObelisk()
        {
            BuildingModel<CBaseBuilding>("Building/keep");
            BuildingModel<CEnergyTower>("Building/obelisk", "HitEffect");
            BuildingModel<CMosterPoint>("Building/den");
            BattleManager bm = EnterBattle(out LuaManager lm,
                "function GlobalFunc.GetCorpsOppData() return { monsterId = 606, btype = 1, battleType = 9, isAi = 0, specialBattleID = 0 } end");
            // The raiders' pool as BattleResourcesManager.CalculateWarriorRes makes it: the model's clips are read for
            // the objects their events name, and those get their pools.
            GameObject model = null;
            BattlePrefabManager.Instance.CreateBattleUnitObjPool("raider_CFootman", "Prefabs/Unit/raider", 1, 100, ref model, 2);
            BattlePrefabManager.Instance.CreateOtherAnimationEventsPrefab();
            ModelPool("swordsman", "Prefabs/Unit/swordsman", 20);                         // for the den's Swordsmen
            Deploy(bm, 100000, 1, 305, "CFootman", 1, 12);                                // a defender far off
            CUnit raider = Deploy(bm, 200000, 2, 307, "CFootman", 1, 1).UnitsMap.Values.First();
            CBuilding obelisk = bm.battleLogic.m_BuildingManager.GetBuildingDic().Values.OfType<CEnergyTower>().Single();
            GameObject flash = obelisk.transform.Find("HitEffect").gameObject;
            flash.SetActive(false);                                                       // hidden, as on the model
            Fight(bm);

            Debug.unityLogger.logEnabled = System.Environment.GetEnvironmentVariable("UNITS_LOG") != null;
            Assert.True(Player.RunUntil(() => flash.activeSelf, 8f), "raider dead " + raider.UnitIsDead());
            Debug.unityLogger.logEnabled = true;
            Player.RunFrames(40);
            CProjectile_ex wisp = BattlePrefabManager.Instance.m_TrajectoryExDic["wisp"].Single();   // back in its pool a second later
            Assert.Same(raider, wisp.m_sender);
            lm.Close();
            Player.Reset();
        }
    
        // The battle's CG (map 1's cg_gate, pooled by PreLoadBattleGCPrefab): BattleManager.PlayCG shows it and pauses the
        // fight; its clip's events hand their Lua to LuaManager and, at the clip's end, send the CG back.
        [Fact]
        public void TheBattleCGRunsItsClipEventsAndSendsItselfBack()
        {
            BattleManager bm = EnterBattle(out LuaManager lm);
            BattleCGManager.Instance.m_ConfigManager = bm.m_ConfigManager;                // (the singleton outlives earlier tests' managers)
            BattleCGManager.Instance.InitData(1);                                         // as OnloadingCopyData does for formation 601's map
            BattlePrefabManager.Instance.PreLoadBattleGCPrefab();
            Assert.True(bm.PlayCG());
            GameObject cg = BattleCGManager.Instance.mCGPrefabObj;
            Assert.True(cg.activeSelf);
            Assert.True(bm.Pause);

            Player.RunFrames(66);
            Assert.Equal(true, lm.lua.DoString("return BattleCGOver")[0]);
            Assert.True(cg == null || !cg.activeInHierarchy);
            lm.Close();
            Player.Reset();
        }
    }
}
