using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class BattleTests
    {
        /// <summary>
        /// The HpSlider panel on an enemy soldier: hidden until a slash (isShowHpBar, isShowNum) strikes it,
        /// then shown with its hp as a percentage of its max, the bar dropping with the next hits, and the
        /// losses in the number slots.
        /// </summary>
        [Fact]
        public void ASoldiersHpBarShowsWhenStruckAndDropsWithItsHp()
        {
            WithBattleHost((lua, keep) =>
            {
                BattleManager bm = keep(LoadBattle(lua, new[] { 301 }));
                Assert.True(bm.Attend_Custom_War(1));
                Player.RunFrames(30);
                CUnit[] soldiers = bm.TroopObjDic.Values.Where(t => t.Camp == 2).SelectMany(t => t.UnitsMap.Values)
                    .Where(u => u.GetAttributeManager().GetLeader() == 0).ToArray();
                Assert.NotEmpty(soldiers);
                Assert.All(soldiers, u => Assert.False(u.GetUIPanelManager().uiHp_Group.visible));
                Assert.True(bm.fightStart());

                System.Func<CUnit, bool> hurt = u => u.GetAttributeManager().GetCurHp() > 0 && u.GetAttributeManager().GetCurHp() < u.GetAttributeManager().GetMaxHp();
                Assert.True(RunFramesUntil(() => soldiers.Any(hurt), 3000));
                CUnit unit = soldiers.First(hurt);
                UIPanelManager panel = unit.GetUIPanelManager();
                AttributeManager attr = unit.GetAttributeManager();
                System.Func<double> percent = () => attr.GetCurHp() * 100f / attr.GetMaxHp();
                Player.RunFrames(1);
                Assert.True(panel.uiHp_Group.visible);
                Assert.True(panel.uiPanel.gameObject.activeSelf);
                Assert.Equal(percent(), panel.uiHpBar_other.value, 2);
                // The numbers shown (one slot a hit) add up to the hp lost.
                var shown = new[] { (panel.uiLossHpCom_1, panel.uiLossHpText_1), (panel.uiLossHpCom_2, panel.uiLossHpText_2), (panel.uiLossHpCom_3, panel.uiLossHpText_3) };
                Assert.True(panel.uiLossHpCom_1.visible);
                Assert.Equal(attr.GetCurHp() - attr.GetMaxHp(), shown.Where(s => s.Item1.visible).Sum(s => int.Parse(s.Item2.text)));

                double first = panel.uiHpBar_other.value;
                int hp = attr.GetCurHp();
                Assert.True(RunFramesUntil(() => attr.GetCurHp() < hp, 3000));
                Player.RunFrames(1);
                Assert.True(panel.uiHpBar_other.value < first);
                Assert.Equal(percent(), panel.uiHpBar_other.value, 2);
            });
        }
    }
}
