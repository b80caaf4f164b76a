using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Charm, the heroes' own AI (CHeroAI) and the channel tree in the battle of BattleTests.
    public partial class AiTests
    {
        /// <summary>
        /// Enchantresses (corps 320, skill 1020: a hit whose toAttributes lays SAttribute.Charm for 1.5 s) against
        /// thralls (formation 620: footmen with the charm tree). The struck thrall is charmed through the hit and
        /// BufferManager (AttributeManager.SetCharm): its target is its charmer, it switches to the Charm tree and
        /// walks to the charmer (HeroFindCharmPath) without striking; when the charm runs out it drops that target
        /// (HeroClearTarget), goes back to the Attack tree (which finds a target anew in the same tick) and strikes again.
        /// </summary>
        [Fact]
        public void InTheBattleACharmedFoeWalksToItsCharmerAndWhenTheCharmEndsAttacksAgain()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                lua.DoString("function GlobalFunc.GetCorpsOppData() return { monsterId = 620, btype = 1, battleType = 1, isAi = 0, specialBattleID = 0 } end");
                BattleManager bm = Fight(lua, keep, 320);
                CUnit thrall = null;
                Assert.True(Until(() => (thrall = Units(bm, 2).FirstOrDefault(u => Enabled(u, BehaviorTreeType.Charm))) != null, 600));
                CUnit charmer = thrall.CharmTargetUnit;
                Assert.Equal(1, charmer.GetAttributeManager().GetCamp());
                Assert.Equal(1020, charmer.CurSkillId);
                Assert.Same(charmer, thrall.CurTargetUnit);
                Assert.True(thrall.GetAttributeManager().GetCharmStatus());
                Vector3 from = thrall.transform.position;
                int attacks = thrall.GetAttributeManager().GetAttackCount();

                Assert.True(Until(() => !thrall.GetAttributeManager().GetCharmStatus(), 60));   // 1.5 s
                Assert.True(Vector3.Dot(thrall.transform.position - from, charmer.transform.position - from) > 0f);
                Assert.Equal(attacks, thrall.GetAttributeManager().GetAttackCount());
                Assert.Null(thrall.CharmTargetUnit);
                // The tick the charm runs out, the Charm tree ends: HeroClearTarget drops the charmer and
                // HeroChangeTreeToAttack hands over to the Attack tree, which picks its target afresh.
                Assert.True(Enabled(thrall, BehaviorTreeType.Attack));
                Assert.False(Enabled(thrall, BehaviorTreeType.Charm));
                Assert.True(Until(() => thrall.GetAttributeManager().GetAttackCount() > attacks, 300));
            });
        }
    }
}
