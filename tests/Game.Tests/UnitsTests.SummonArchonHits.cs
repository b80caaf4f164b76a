using System;
using System.Collections.Generic;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // How a summon archon's shots and skills land.
    public partial class UnitsTests
    {
        // The duel kinds' CSummonArchon (corps 370), the player's lineup on the empty duel field, whose common skill
        // (1004) is given here a bolt (atk 10) and a heavy bolt (103101, atk 40, made up here); a Flame Lord
        // (400 hp, its own reach 12, so it stays) 4 m before it, out of the archon's close reach (2 m).
        static BattleManager ArchonDuel(out LuaManager lm, out CUnit archon, out CUnit foe, string more = "")
        {
            BattleManager bm = EnterBattle(out lm, DuelField + @"
                function GlobalFunc.GetEmbattleData() return { other = 0, embattlelimitData = { 370 }, embattleData = { 370 } } end
                SkillsConfig[#SkillsConfig + 1] = { uid = 103101, utype = 1, name = 'True bolt', atk = 10, harmType = 0, scope = 1, nocuity = 1,
                    impacts = 1, acount = 1, radius = 12, target = 1, trajectory = 2, projectile = 'bolt' }
                for _, s in ipairs(SequenceSkillsConfig) do if s.sid == 1004 then s.sequence = { { uid = 100401 }, { uid = 103101 } } end end
                " + more, new[] { 370 });
            archon = bm.TroopObjDic.Values.Single(t => t.Camp == 1).UnitsMap.Values.Single();
            foe = Deploy(bm, 100001, 2, 306, "CFootman", 1, 1).UnitsMap.Values.Single();
            Assert.IsType<CSummonArchon>(archon);
            return bm;
        }

        // Each shot of an attack flies with its own entry: the foe's hp drops (EUnitHpChange, as the battle's
        // listeners hear it) by the bolt's and the heavy bolt's harm in turn, not by the bolt's twice.
        [Fact]
        public void ASummonArchonsAttackShootsEachEntryOfItsCommonSkill()
        {
            BattleManager bm = ArchonDuel(out LuaManager lm, out CUnit archon, out CUnit foe);
            Assert.Equal(2, archon.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec.Count);
            List<int> hps = new List<int> { foe.GetAttributeManager().GetCurHp() };
            Action<CUnit> heard = u => { if (u == foe) hps.Add(u.GetAttributeManager().GetCurHp()); };
            BattleEventsLister.Instance.RegisterEventsCallback(BattleEventsEnum.EUnitHpChange, heard);
            Fight(bm);

            Debug.unityLogger.logEnabled = Logs;
            Assert.True(BattleTests.RunFramesUntil(() => archon.GetAttributeManager().GetAttackCount() == 2, 300));
            Player.RunFrames(30);                                                        // the second attack's shots land
            Debug.unityLogger.logEnabled = true;
            BattleEventsLister.Instance.UnRegisterEventsCallback(BattleEventsEnum.EUnitHpChange, heard);
            int[] drops = hps.Zip(hps.Skip(1), (a, b) => a - b).ToArray();
            Assert.True(drops.Length >= 4 && drops[0] == drops[2] && drops[1] == drops[3] && drops[1] > drops[0],
                "hp " + string.Join(", ", hps));
            lm.Close();
            Player.Reset();
        }

        // A skill of no action of its own (1031, made up here: actionName "null", ready 0.1 s into the fight), cast by
        // the AI before the archon's first attack: the archon is not left casting, so it goes on to attack.
        [Fact]
        public void ASummonArchonsSkillWithoutActionLetsItAttackAfterwards()
        {
            BattleManager bm = ArchonDuel(out LuaManager lm, out CUnit archon, out CUnit foe, @"
                SequenceSkillsConfig[#SequenceSkillsConfig + 1] = { sid = 1031, utype = 1, des = 'Quiet bolt', cd = 100, cdtype = 6,
                    actionName = 'null', radius = 12, nocuity = 1, destinationType = 3, sequence = { { uid = 100401 } } }");
            archon.GetInitiativenessManager().AddOneSkill_Unit(1031, 1, archon.GetAttributeManager().GetLeader());   // as a unit is given a skill in battle
            Fight(bm);
            Debug.unityLogger.logEnabled = Logs;
            Assert.True(BattleTests.RunFramesUntil(() => archon.CurSkillId == 1031, 300));
            Assert.Equal(0, archon.GetAttributeManager().GetAttackCount());
            Assert.True(BattleTests.RunFramesUntil(() => archon.GetAttributeManager().GetAttackCount() > 0, 300));
            Debug.unityLogger.logEnabled = true;
            lm.Close();
            Player.Reset();
        }
    }
}
