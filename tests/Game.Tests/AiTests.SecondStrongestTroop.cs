using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class AiTests
    {
        /// <summary>
        /// A player's unit whose skill aims at the enemy's second strongest troop (DesType.Enemy_SecondATK_Troop):
        /// its AI (HeroAI.CanUseSkillId_Opposite) finds the troop of the highest attack, then the highest but that
        /// one (BattleToolkits.Demanded_Troop_Max_Atk with the first as the troop to leave out, and no troop list),
        /// and takes a unit of it as its target.
        /// </summary>
        [Fact]
        public void InTheBattleASkillAimedAtTheSecondStrongestEnemyTroopTargetsAUnitOfThatTroop()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                BattleManager bm = Fight(lua, keep, 320);
                Player.RunFrames(1);
                CUnit unit = Units(bm, 1).First(u => u.AI != null && u.Skill_Unit_List() != null && u.Skill_Unit_List().Count > 0);
                int sid = unit.Skill_Unit_List().Keys.First();
                unit.Skill_Unit_List()[sid]._destinationType = (int)DesType.Enemy_SecondATK_Troop;
                CTroop[] foes = bm.TroopObjDic.Values.Where(t => t.Camp == 2).OrderByDescending(t => t.TroopsData_Record.AttackValue).ToArray();
                Assert.True(foes[0].TroopsData_Record.AttackValue > foes[1].TroopsData_Record.AttackValue);

                Assert.True(unit.AI.CanUseSkillId_Opposite(sid));
                Assert.Same(foes[1], unit.CurTargetUnit.GetAttributeManager().GetTroop());
            });
        }
    }
}
