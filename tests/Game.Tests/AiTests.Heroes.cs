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
                Assert.True(Vector3.Distance(thrall.transform.position, charmer.transform.position) <= 7f);   // skill radius 6 plus both radii
                Vector3 from = thrall.transform.position;
                int attacks = thrall.GetAttributeManager().GetAttackCount();

                bool struck = false;                                       // while charmed it never strikes
                Assert.True(Until(() => { bool charmed = thrall.GetAttributeManager().GetCharmStatus(); struck |= charmed && thrall.GetAttributeManager().GetAttackCount() != attacks; return !charmed; }, 60));   // 1.5 s
                Assert.False(struck);
                Assert.True(Vector3.Dot(thrall.transform.position - from, charmer.transform.position - from) > 0f);
                Assert.Null(thrall.CharmTargetUnit);
                // The tick the charm runs out, the Charm tree ends: HeroClearTarget drops the charmer and
                // HeroChangeTreeToAttack hands over to the Attack tree, which picks its target afresh.
                Assert.True(Enabled(thrall, BehaviorTreeType.Attack));
                Assert.False(Enabled(thrall, BehaviorTreeType.Charm));
                Assert.True(Until(() => thrall.GetAttributeManager().GetAttackCount() > attacks, 300));
            });
        }

        /// <summary>
        /// Footmen whose hero wields an artifact (formation 621: weapon1 is the super skill 90001020). The loading gives
        /// the enemy hero (CHero, camp 2) that skill (BattlefieldLogic.Artifact_Hero); its own AI (CHeroAI, always on
        /// for camp 2) queues it once its cooldown is over, aims it at the player's troop with the most hp
        /// (SelectTargetObject_Manual) and casts it (UseSkill_Hero): the thunder strikes up to 4 of the player's
        /// units around that point, and the cooldown starts again.
        /// </summary>
        [Fact]
        public void InTheBattleTheEnemyHerosAIAimsItsArtifactSkillAtTheStrongestTroopAndCastsIt()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                lua.DoString("function GlobalFunc.GetCorpsOppData() return { monsterId = 621, btype = 1, battleType = 1, isAi = 0, specialBattleID = 0 } end");
                BattleManager bm = Fight(lua, keep, 301);
                CHero hero = bm.GetBattlefieldLodgic().GetHeroScript(2);
                Assert.Equal(new[] { 90001020 }, hero.SkillTree);
                int[] hp = Units(bm, 1).Select(Hp).ToArray();
                int cd = hero.Get_Hero_CD_Time_Cur(90001020);
                Assert.True(cd > 0);                                       // an artifact starts on its cooldown
                bool cast = false;                                         // cast: the cooldown starts again
                for (int f = 0; f < 150 && !cast; f++) { Player.RunFrames(1); int was = cd; cd = hero.Get_Hero_CD_Time_Cur(90001020); cast = cd > was; }
                Assert.True(cast);

                Vector3 aim = bm.GetBattlefieldLodgic().GetGoal(2).transform.position;
                Assert.True(Until(() => Units(bm, 1).Any(u => Hp(u) < 120), 10));
                CUnit[] own = Units(bm, 1).ToArray();
                CUnit[] struck = own.Where((u, k) => Hp(u) < hp[k]).ToArray();
                Assert.InRange(struck.Length, 2, 4);
                Assert.All(struck, u => Assert.True(Vector3.Distance(u.transform.position, aim) <= 4.5f));
                Assert.All(Units(bm, 2), u => Assert.Equal(0, u.GetAttributeManager().GetAttackCount()));   // no footman has struck yet
            });
        }

        /// <summary>
        /// The player's own hero (camp 1): its artifacts are the player's weapons as the login leaves them (push 150;
        /// weapon 103 carries the skill 90001030), which the loading gives the hero (BattlefieldLogic.Artifact_Hero)
        /// switched off, and GlobalFunc.GetSequenceSkillsData's skillsData switches on (Artifact_Embattle). Its AI
        /// (CHeroAI) acts only with auto-skill on (BattlefieldLogic.SetAutoSkill, the battle UI's switch): then it casts
        /// the artifact at the enemy troop with the most hp once the cooldown is over, as the enemy hero does.
        /// </summary>
        [Fact]
        public void InTheBattleTheOwnHerosAIWithAutoSkillOnCastsTheArtifactSwitchedOnByItsSequenceSkills()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
                AppFacade.Instance.AddManager<WeaponDataManager>("WeaponDataManager");
                DataTests.Push(150, "{\"weapons\":[{\"id\":1,\"ownerId\":20001,\"baseWeaponId\":101,\"part1\":11,\"star\":1,\"unLocked\":true,\"lv\":2,\"advLv\":0,\"power\":700},"
                    + "{\"id\":3,\"ownerId\":20001,\"baseWeaponId\":103,\"star\":0,\"unLocked\":true,\"lv\":1,\"advLv\":0,\"power\":300}],\"weaponParts\":[]}");
                lua.DoString("function GlobalFunc.GetSequenceSkillsData() return { god = 0, skillsData = { 90001030, 0, 0, 0 } } end");
                lua.DoString("function GlobalFunc.GetCorpsOppData() return { monsterId = 620, btype = 1, battleType = 1, isAi = 0, specialBattleID = 0 } end");
                BattleManager bm = Fight(lua, keep, 301);
                CHero hero = bm.GetBattlefieldLodgic().GetHeroScript(1);
                Assert.Equal(new[] { 90001030 }, hero.SkillTree);        // weapon 101 (3001) stays switched off
                int[] hp = Units(bm, 2).Select(Hp).ToArray();
                int cd = hero.Get_Hero_CD_Time_Cur(90001030);
                Assert.True(cd > 0);
                Assert.True(Until(() => hero.Get_Hero_CD_Time_Cur(90001030) == 0, 150));
                Player.RunFrames(20);                                      // auto-skill off: the hero waits
                Assert.Equal(0, hero.Get_Hero_CD_Time_Cur(90001030));
                Assert.Equal(hp, Units(bm, 2).Select(Hp).ToArray());

                bm.GetBattlefieldLodgic().SetAutoSkill(true);
                CUnit[] foes = Units(bm, 2).ToArray();
                bool cast = false;                                         // its AI places every 2 s; cast: the cooldown starts again
                for (int f = 0; f < 150 && !cast; f++) { hp = foes.Select(Hp).ToArray(); Player.RunFrames(1); cast = hero.Get_Hero_CD_Time_Cur(90001030) > 0; }
                Assert.True(cast);
                Vector3 aim = bm.GetBattlefieldLodgic().GetGoal(1).transform.position;
                Assert.True(Until(() => foes.Where((u, k) => Hp(u) < hp[k]).Any(), 10));
                CUnit[] struck = foes.Where((u, k) => Hp(u) < hp[k]).ToArray();
                Assert.InRange(struck.Length, 2, 4);
                Assert.All(struck, u => Assert.True(Vector3.Distance(u.transform.position, aim) <= 4.5f));
            });
        }

        /// <summary>
        /// Channelers (corps 322: skill 1021 of move type ChannelSkill, a 40-atk hit on a foe within 6). Once the skill
        /// is ready and a foe in reach, the Attack tree hands over to the Skill tree, which picks the channel tree from
        /// the move type (HeroIsSkillChangeType, HeroChangeTreeToSkillType); that casts the skill (HeroUseSkill) and
        /// stays in place while the skill's action plays (HeroIsSkillAction, Running), the foe struck by the hit, then
        /// goes back to the Attack tree.
        /// </summary>
        [Fact]
        public void InTheBattleAChannelerStandsWhileItChannelsItsSkillOnAFoeThenAttacksAgain()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                BattleManager bm = Fight(lua, keep, 322);
                CUnit channeler = FirstIn(bm, BehaviorTreeType.ChannelSkill, 600);
                Assert.Equal(1021, channeler.CurSkillId);
                Assert.True(channeler.GetStatusManager().isInSequenceSkill());
                CUnit foe = channeler.CurTargetUnit;
                Assert.Equal(2, foe.GetAttributeManager().GetCamp());
                Assert.True(Vector3.Distance(channeler.transform.position, foe.transform.position) <= 7f);   // 6 plus both radii
                int hp = Hp(foe);
                Vector3 at = channeler.transform.position;

                Assert.True(Until(() => Hp(foe) <= hp - 30, 10));
                Assert.True(Enabled(channeler, BehaviorTreeType.ChannelSkill));
                Assert.True(Until(() => Enabled(channeler, BehaviorTreeType.Attack), 30));
                Assert.False(channeler.GetStatusManager().isInSequenceSkill());
                Assert.True(Vector3.Distance(at, channeler.transform.position) < 0.01f);
            });
        }

        /// <summary>
        /// Vaulters (corps 323: CTiger with skill 1022, a Skill_Jump aimed at the centre of its own troop, a point and
        /// no unit). The Attack tree hands over to the Skill tree and that to the jump tree as for the leapers, but
        /// there HeroUseSkill finds no unit to leap on and fails; the tree's other branch reports the skill as not
        /// cast (HeroSkillCallback, CTiger.UseSkill_Unit_Callback) and goes back to the Attack tree: the vaulter has
        /// not moved and its skill has not started its cooldown.
        /// </summary>
        [Fact]
        public void InTheBattleALeapWithNoUnitToLeapOnIsCalledOffAndTheUnitGoesBackToTheAttackTree()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                BattleManager bm = Fight(lua, keep, 323);
                CUnit vaulter = FirstIn(bm, BehaviorTreeType.SkillJump, 600);
                Assert.Equal(1022, vaulter.CurSkillId);
                Assert.Null(vaulter.CurTargetUnit);
                Vector3 at = vaulter.transform.position;

                Assert.True(Until(() => !Enabled(vaulter, BehaviorTreeType.SkillJump), 3));
                Assert.True(Enabled(vaulter, BehaviorTreeType.Attack));
                Assert.False(vaulter.iActionSkilling);
                Assert.Equal(0, vaulter.Get_Unit_CD_Time_Cur(1022));
                Assert.True(Vector3.Distance(at, vaulter.transform.position) < 0.01f);
            });
        }
    }
}
