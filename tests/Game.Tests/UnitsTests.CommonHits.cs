using System;
using System.Collections.Generic;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // How a unit's common attack lands its hits.
    public partial class UnitsTests
    {
        // A CDwarf with the Flame Lords' common skill (corps 306, skill 1006: Cut and Bolt) on the duel field, another
        // Flame Lord (400 hp) 4 m before it: an attack queues one hit per entry and each hit lands its own entry, so
        // three attacks change the foe's hp (EUnitHpChange, as the battle's listeners hear it) six times, not twelve.
        [Fact]
        public void ADwarfsAttackLandsEachEntryOfItsCommonSkillOnce()
        {
            BattleManager bm = EnterBattle(out LuaManager lm);
            CUnit dwarf = Deploy(bm, 100000, 1, 306, "CDwarf", 1, 1).UnitsMap.Values.Single();
            CUnit foe = Deploy(bm, 100001, 2, 306, "CFootman", 1, 1).UnitsMap.Values.Single();
            Assert.Equal(2, dwarf.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec.Count);
            List<int> hps = new List<int>();
            Action<CUnit> heard = u => { if (u == foe) hps.Add(u.GetAttributeManager().GetCurHp()); };
            BattleEventsLister.Instance.RegisterEventsCallback(BattleEventsEnum.EUnitHpChange, heard);
            Fight(bm);

            Debug.unityLogger.logEnabled = Logs;
            Assert.True(BattleTests.RunFramesUntil(() => dwarf.GetAttributeManager().GetAttackCount() == 3, 300));
            Player.RunFrames(10);                                                        // the third attack's hits land
            Debug.unityLogger.logEnabled = true;
            BattleEventsLister.Instance.UnRegisterEventsCallback(BattleEventsEnum.EUnitHpChange, heard);
            Assert.True(hps.Count == 6, "hp " + string.Join(", ", hps));
            Assert.True(hps.Last() > 0);
            lm.Close();
            Player.Reset();
        }
    }
}
