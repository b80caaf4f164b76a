using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class UnitsTests
    {
        // A Flame Lord (CRagnaros, corps 306) given a skill (1030, made up here) of two missile stages (trajectory 10:
        // both bolts are taken from their pool and held at the weapon when the cast starts, and each stage, 0.1 s and
        // 0.3 s in, lets its own go): both missiles strike the foe, a Conscript 4 m off, before the skill is ready again.
        [Fact]
        public void AFlameLordsSkillLetsGoEveryMissileItHolds()
        {
            BattleManager bm = EnterBattle(out LuaManager lm, @"
                function GlobalFunc.GetCorpsOppData() return { monsterId = 607, btype = 1, battleType = 1, isAi = 0, specialBattleID = 0 } end
                function GlobalFunc.GetEmbattleData() return { other = 0, embattlelimitData = { 306 }, embattleData = { 306 } } end
                SkillsConfig[#SkillsConfig + 1] = { uid = 103001, utype = 1, name = 'Fire missile', atk = 1, harmType = 2, scope = 1, nocuity = 1,
                    impacts = 1, acount = 1, radius = 12, target = 1, trajectory = 10, projectile = 'bolt' }
                SequenceSkillsConfig[#SequenceSkillsConfig + 1] = { sid = 1030, utype = 1, des = 'Missiles', cd = 1000, cdtype = 6, actionName = 'Skill',
                    radius = 12, nocuity = 1, destinationType = 3, actionTime_1 = 0.3, delay_logic = 0.1, intervalTime = 0.2,
                    sequence = { { uid = 103001 }, { uid = 103001 } } }", new[] { 306 });
            CUnit lord = bm.TroopObjDic.Values.Single(t => t.Camp == 1).UnitsMap.Values.Single();
            CUnit foe = bm.TroopObjDic.Values.Single(t => t.Camp == 2).UnitsMap.Values.Single();
            lord.GetInitiativenessManager().AddOneSkill_Unit(1030, 1, lord.GetAttributeManager().GetLeader());   // as a unit is given a skill in battle
            Assert.IsType<CRagnaros>(lord);
            Fight(bm);
            Debug.unityLogger.logEnabled = Logs;
            Assert.True(Player.RunUntil(() => lord.CurSkillId == 1030, 10f));
            int hp = foe.GetAttributeManager().GetCurHp(), hits = 0;
            for (int f = 0; f < 25; f++)
            {
                Player.RunFrames(1);
                if (foe.GetAttributeManager().GetCurHp() < hp) hits++;
                hp = foe.GetAttributeManager().GetCurHp();
            }
            Debug.unityLogger.logEnabled = true;
            Assert.Equal(2, hits);
            lm.Close();
            Player.Reset();
        }
    }
}
