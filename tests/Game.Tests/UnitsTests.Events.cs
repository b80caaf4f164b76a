using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // What the units do on their models' animation events.
    public partial class UnitsTests
    {
        // Tower defence (monster formation 622: 603's field with one raider): the raider that reaches the keep falls, and
        // its Dead clip's event (SetProjectileEx, on the raider prefab) sends a wisp (CProjectile_ex) to its camp's obelisk,
        // which flashes its hit effect when the wisp arrives. The wisp's pool is the loading's: CalculateWarriorRes read the
        // clips of the formation's models for the objects their events name.
        [Fact]
        public void AFallenRaidersDeadClipSendsItsWispToTheObelisk()
        {
            BattleManager bm = EnterBattle(out LuaManager lm,
                "function GlobalFunc.GetCorpsOppData() return { monsterId = 622, btype = 1, battleType = 9, isAi = 0, specialBattleID = 0 } end");
            Assert.NotNull(BattlePrefabManager.Instance.objectPoolManager.GetPool("wisp"));
            CUnit raider = bm.TroopObjDic.Values.Single().UnitsMap.Values.Single();
            CBuilding obelisk = bm.battleLogic.m_BuildingManager.GetBuildingDic().Values.OfType<CEnergyTower>().Single();
            GameObject flash = obelisk.transform.Find("HitEffect").gameObject;
            Assert.False(flash.activeSelf);                                               // hidden on the model
            Fight(bm);

            Debug.unityLogger.logEnabled = Logs;
            Assert.True(Player.RunUntil(() => flash.activeSelf, 8f), "raider dead " + raider.UnitIsDead());
            Debug.unityLogger.logEnabled = true;
            Player.RunFrames(40);
            CProjectile_ex wisp = BattlePrefabManager.Instance.m_TrajectoryExDic["wisp"].Single();   // back in its pool a second later
            Assert.Same(raider, wisp.m_sender);
            lm.Close();
            Player.Reset();
        }
    
        // The battle's CG (map 1's cg_gate): Lua pools it (BattlePrefabManager.PreLoadBattleGCPrefab) and plays it
        // (BattleManager.PlayCG), which shows it and pauses the fight; its clip's events hand their Lua to LuaManager and,
        // at the clip's end, send the CG back; Lua resumes the fight.
        [Fact]
        public void TheBattleCGRunsItsClipEventsAndSendsItselfBack()
        {
            BattleManager bm = EnterBattle(out LuaManager lm);
            BattleCGManager.Instance.m_ConfigManager = bm.m_ConfigManager;                // (the singleton outlives earlier tests' managers)
            BattleCGManager.Instance.InitData(1);                                         // as OnloadingCopyData does for formation 601's map
            Assert.Equal(true, lm.lua.DoString(@"local root = UnityEngine.GameObject.Find('EnvironmentRoot/BattleRoot')
                LuaFramework.BattlePrefabManager.Instance:PreLoadBattleGCPrefab()
                return root:GetComponent('BattleManager'):PlayCG()")[0]);
            GameObject cg = BattleCGManager.Instance.mCGPrefabObj;
            Assert.True(cg.activeSelf);
            Assert.True(bm.Pause);
            Assert.True(bm.battleLogic.Pause);

            Player.RunFrames(66);
            Assert.Equal(true, lm.lua.DoString("return BattleCGOver")[0]);
            Assert.True(cg == null || !cg.activeInHierarchy);
            lm.DoString("UnityEngine.GameObject.Find('EnvironmentRoot/BattleRoot/battlefield'):GetComponent('BattlefieldLogic'):SetPause(false)");
            Assert.False(bm.battleLogic.Pause);
            lm.Close();
            Player.Reset();
        }
    }
}
