using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class BattleTests
    {
        /// <summary>
        /// Formation 630 names relief set 630 (Data/ReliefTables.lua): formation 631's Relief footmen (corps 390, slot 3)
        /// join camp 2 at fight time 2 s. They are not on the field before, arrive then at camp 2's slot 3 marker
        /// (BattleReliefTroopsManager.UpdateExt → BattleManager.AddOneNewTroop → Attend_A_War(…, true)) and fight.
        /// </summary>
        [Fact]
        public void AnEnemyReliefTroopArrivesAtItsFightTimeAtItsSlotAndFights()
        {
            WithBattleHost((lua, keep) =>
            {
                lua.DoString("function GlobalFunc.GetCorpsOppData() return { monsterId = 630, btype = 1, battleType = 1, isAi = 0, specialBattleID = 0 } end");
                lua.DoString("function GlobalFunc.GetEmbattleData() return { other = 0, embattlelimitData = { 301 }, embattleData = { 301 } } end");
                BattleManager bm = keep(LoadBattle(lua, new[] { 301 }));
                Assert.True(bm.Attend_Custom_War(1));
                Player.RunFrames(30);
                Assert.True(bm.fightStart());
                BattlefieldReports reports = bm.GetBattlefieldLodgic().m_BattlefieldReports;
                System.Func<CTroop> relief = () => bm.TroopObjDic.Values.FirstOrDefault(t => t.Camp == 2 && t._cid == 390);

                Assert.True(RunFramesUntil(() => reports.GetTotalTime() >= 1.8f, 3000));
                Assert.Null(relief());
                // Frame by frame: it comes in the fixed step that takes the fight time to 2 s.
                float before = 0f;
                for (int i = 0; i < 600 && relief() == null; i++) { before = reports.GetTotalTime(); Player.RunFrames(1); }
                Assert.NotNull(relief());
                Assert.True(before < 2f && reports.GetTotalTime() >= 2f, before + " " + reports.GetTotalTime());
                CTroop troop = relief();
                // Its units stand around camp 2's slot 3 marker: the marker nearest their centre.
                Vector3 centre = troop.UnitsMap.Values.Aggregate(Vector3.zero, (c, u) => c + u.transform.position) / troop.UnitsMap.Count;
                Assert.Equal(3, Enumerable.Range(1, 12).OrderBy(k => Vector3.Distance(centre, bm.GetEmbattlePosition(2, k))).First());
                Assert.True(Vector3.Distance(centre, bm.GetEmbattlePosition(2, 3)) < 6f, centre.ToString());

                uint tid = bm.TroopObjDic.First(p => p.Value == troop).Key;
                Assert.True(RunFramesUntil(() => reports.GetHarmValue_Troop(tid) < 0, 3000));
            });
        }
    }
}
