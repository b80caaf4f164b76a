using System.Linq;
using BehaviorDesigner.Runtime;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Behaviour trees and movement of the battle units: HeroBehaviorManager's trees (Assets/Resources/BehaviorTreeAssets)
    // on a unit, ticked by hand as the battle does after StartFight.
    public partial class AiTests
    {
        // A unit on its model (which carries the Animator the unit plays).
        static CUnit Model(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<Animator>();
            return go.AddComponent<CDragonKnight>();
        }

        // A unit in play, with the given trees attached by HeroBehaviorManager; the scene holds the BattleRoot the tasks look up.
        static CUnit NewUnit(HeroBehaviorManager mgr, params string[] trees)
        {
            GameObject env = new GameObject("EnvironmentRoot");
            new GameObject("BattleRoot").transform.SetParent(env.transform, false);
            CUnit unit = Model("hero");
            unit.m_BehaviorTreeReady = false;
            unit.GetAttributeManager().SetHp(100, 100);
            unit.GetAttributeManager().SetActivate(true);
            UnitInfo info = new UnitInfo();                       // only the common attack: no skill of its own
            info._skillTreeDic = new System.Collections.Generic.Dictionary<int, int> { { 0, 0 } };
            info._skillInfoExtDic = new System.Collections.Generic.Dictionary<int, int>();
            unit.GetInitiativenessManager().InitSkillTree(info, 0);
            foreach (string t in trees) unit.AddBehaviorTreeStrToList("BehaviorTreeAssets/" + t);
            Assert.True(mgr.AddBehaviorTree(unit));
            mgr.SetUpdateManual();
            return unit;
        }

        static bool Enabled(CUnit unit, BehaviorTreeType type)
        {
            return BehaviorManager.instance.IsBehaviorEnabled(unit.ArrayBehaviorTree[(int)type]);
        }

        // The battle of BattleTests with the player's army made of the given corps (in place of 301/302), placed
        // back from the enemy (formation 601: footmen and archers) and the fight started.
        static BattleManager Fight(LuaManager lua, System.Func<BattleManager, BattleManager> keep, int corps, float x = 0f, float z = -30f)
        {
            lua.DoString("function GlobalFunc.GetEmbattleData() return { other = 0, embattlelimitData = { " + corps + " }, embattleData = { " + corps + " } } end");
            BattleManager bm = keep(BattleTests.LoadBattle(lua, new[] { corps }));
            Assert.True(bm.Attend_Custom_War(1));
            Player.RunFrames(30);
            foreach (CTroop troop in bm.TroopObjDic.Values)
                if (troop.Camp == 1) troop.HandleOnPlacePostion(x, 0f, z, Quaternion.identity);
            Assert.True(bm.fightStart());
            return bm;
        }

        static System.Collections.Generic.IEnumerable<CUnit> Units(BattleManager bm, int camp)
        {
            return bm.TroopObjDic.Values.Where(t => t.Camp == camp).SelectMany(t => t.UnitsMap.Values);
        }

        /// <summary>Runs frames one by one until the condition holds, at most maxFrames.</summary>
        // The first of the player's units whose tree `type` is on within maxFrames.
        static CUnit FirstIn(BattleManager bm, BehaviorTreeType type, int maxFrames)
        {
            CUnit unit = null;
            Assert.True(Until(() => (unit = Units(bm, 1).FirstOrDefault(u => Enabled(u, type))) != null, maxFrames));
            return unit;
        }

        static bool Until(System.Func<bool> condition, int maxFrames)
        {
            for (int i = 0; i < maxFrames && !condition(); i++) Player.RunFrames(1);
            return condition();
        }

        static int Hp(CUnit unit)
        {
            return unit.GetAttributeManager().GetCurHp();
        }

        [Fact]
        public void SkillTreeWithNoSkillToUseHandsBackToTheAttackTree()
        {
            Player.Reset();
            HeroBehaviorManager mgr = new HeroBehaviorManager();
            CUnit unit = NewUnit(mgr, "HeroAIAttack", "HeroAISkill", "NoSuchTree");
            Assert.Null(unit.ArrayBehaviorTree[(int)BehaviorTreeType.Charm]);

            unit.ChangeBehaviorTree(BehaviorTreeType.Skill);
            Assert.True(Enabled(unit, BehaviorTreeType.Skill));
            Assert.False(Enabled(unit, BehaviorTreeType.Attack));

            mgr.Tick();
            Assert.False(Enabled(unit, BehaviorTreeType.Skill));
            Assert.True(Enabled(unit, BehaviorTreeType.Attack));
            Player.Reset();
        }

        [Fact]
        public void PathFindingWalksTheUnitToItsTargetAndStopsInAttackRange()
        {
            Player.Reset();
            HeroBehaviorManager mgr = new HeroBehaviorManager();
            CUnit unit = NewUnit(mgr);
            CUnit target = Model("enemy");
            target.GetAttributeManager().SetHp(100, 100);
            target.GetAttributeManager().SetActivate(true);
            target.GetAttributeManager().SetCamp(2);
            target.transform.position = new Vector3(0f, 0f, 20f);
            AttributeManager attr = unit.GetAttributeManager();
            attr.SetCamp(1);
            attr.SetAttackDistance(2f);
            attr.SetSpeed_Update(5f);
            unit.AI = HeroAIFactory.Inst.CreateAI(unit, "CDragonKnight");
            unit.CurTargetUnit = target;

            UnitAiFindPath path = unit.ProviderMgr.Get<UnitAiFindPath>();
            path.CloseAIFindPath();
            Assert.True(path.OpenAIFindPath(MoveType.Normal_Move));
            Player.RunFrames(30);
            float walked = unit.transform.position.z;
            Assert.True(walked > 1f, "walked " + walked);
            Player.RunFrames(150);                        // 2 + 0 + 0: attack distance plus both radii
            float left = Vector3.Distance(unit.transform.position, target.transform.position);
            Assert.True(left <= 2f && left > 1.5f, "left " + left);
            Player.Reset();
        }

        [Fact]
        public void DisablingAllTreesStopsEveryUnitsTree()
        {
            Player.Reset();
            HeroBehaviorManager mgr = new HeroBehaviorManager();
            CUnit a = NewUnit(mgr, "HeroAIAttack");
            CUnit b = NewUnit(mgr, "HeroAIAttack", "HeroAISkill");
            a.StartDefaultBehaviorTree(BehaviorTreeType.Attack);
            b.ChangeBehaviorTree(BehaviorTreeType.Skill);
            Assert.Equal(2, BehaviorManager.instance.BehaviorTrees.Count);

            mgr.DisableAllBehaviorTree();
            Assert.Empty(BehaviorManager.instance.BehaviorTrees);
            Assert.False(Enabled(a, BehaviorTreeType.Attack));
            Assert.False(Enabled(b, BehaviorTreeType.Skill));
            Player.Reset();
        }

        [Fact]
        public void RemovingAUnitsTreesDisablesAndClearsTheirSlots()
        {
            Player.Reset();
            HeroBehaviorManager mgr = new HeroBehaviorManager();
            CUnit unit = NewUnit(mgr, "HeroAIAttack", "HeroAICharm");
            unit.StartDefaultBehaviorTree(BehaviorTreeType.Attack);
            BehaviorTree attack = unit.ArrayBehaviorTree[(int)BehaviorTreeType.Attack];

            Assert.True(mgr.RemoveBehaviorTree(unit));
            Assert.False(BehaviorManager.instance.IsBehaviorEnabled(attack));
            Assert.All(unit.ArrayBehaviorTree, Assert.Null);
            Player.RunFrames(1);                              // the components go at the end of the frame
            Assert.Empty(unit.GetComponents<BehaviorTree>());
            Player.Reset();
        }

        [Fact]
        public void EveryTreeTheManagerLoadsTakesItsSlotAndCanBeSwitchedTo()
        {
            Player.Reset();
            HeroBehaviorManager mgr = new HeroBehaviorManager();
            CUnit unit = NewUnit(mgr, "HeroAIAttack", "HeroAISkill", "HeroSwordman", "HeroDragonKnight", "HeroAIJumpSkill",
                "HeroAISuddenStrike", "HeroAICharm", "HeroAITDMode", "HeroAIChannelSkill", "HeroAIRaidSkill");
            BattleSequenceSkillInfo jump = new BattleSequenceSkillInfo();    // the skill the skill trees are entered with
            jump._moveType = (int)MoveType.Skill_Jump;
            jump._actionTime_2 = 0.5f;
            unit.GetInitiativenessManager().GetSkillsMap().Add(7, jump);
            unit.CurSkillId = 7;
            for (int t = 0; t < (int)BehaviorTreeType.Length; t++)
            {
                unit.ChangeBehaviorTree((BehaviorTreeType)t);     // builds the tree's tasks from its asset
                for (int other = 0; other < (int)BehaviorTreeType.Length; other++)
                    Assert.Equal(other == t, Enabled(unit, (BehaviorTreeType)other));
            }
            Player.Reset();
        }

        /// <summary>
        /// The battle of BattleTests, the player's two troops placed back from the enemy (CTroop.HandleOnPlacePostion,
        /// as when a troop is dragged on the field): after fightStart BattlefieldLogic ticks the units' Attack trees
        /// (BehaviorManager on Manual), and a footman at the back finds an enemy (HeroFindTarget), walks to it on its
        /// path (HeroFindPathTarget) and strikes it (HeroAttackTarget) until it loses hp.
        /// </summary>
        [Fact]
        public void InTheBattleTheAttackTreeFindsAnEnemyWalksToItAndStrikesIt()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                BattleManager bm = keep(BattleTests.LoadBattle(lua, new[] { 301, 302 }));
                Assert.True(bm.Attend_Custom_War(1));
                Player.RunFrames(30);
                float x = -6f;
                foreach (CTroop troop in bm.TroopObjDic.Values)
                    if (troop.Camp == 1) { troop.HandleOnPlacePostion(x, 0f, -25f, Quaternion.identity); x += 12f; }
                CUnit footman = bm.TroopObjDic.Values.Where(t => t.Camp == 1).SelectMany(t => t.UnitsMap.Values)
                    .OfType<CFootman>().OrderBy(u => u.transform.position.z).First();
                Vector3 start = footman.transform.position;

                Assert.True(bm.fightStart());
                Assert.Equal(UpdateIntervalType.Manual, BehaviorManager.instance.UpdateInterval);
                Assert.True(Enabled(footman, BehaviorTreeType.Attack));
                UnitAiFindPath path = footman.ProviderMgr.Get<UnitAiFindPath>();
                bool walkedOnPath = false;
                for (int f = 0; f < 900 && footman.GetAttributeManager().GetAttackCount() == 0; f++)
                {
                    Player.RunFrames(1);
                    walkedOnPath |= path.GetIsOpenAIFind();
                }
                Assert.True(footman.GetAttributeManager().GetAttackCount() > 0);
                Assert.True(walkedOnPath);
                CUnit target = footman.CurTargetUnit;
                Assert.Equal(2, target.GetAttributeManager().GetCamp());
                Assert.True(Vector3.Distance(start, footman.transform.position) > 10f);
                Assert.True(Vector3.Distance(footman.transform.position, target.transform.position) <= 3.5f);
                Assert.False(path.GetIsOpenAIFind());                 // in range the path is closed

                int hp = target.GetAttributeManager().GetCurHp();
                Assert.True(BattleTests.RunFramesUntil(() => target.GetAttributeManager().GetCurHp() < hp, 300));
            });
        }

        /// <summary>
        /// Leapers (corps 310: CTiger with skill 1010, a Skill_Jump onto an enemy within 10): once the leap is ready
        /// and an enemy in reach, the Attack tree hands over to the Skill tree (HeroCanUseSkill, HeroChangeTreeToSkill),
        /// which picks the jump tree from the skill's move type (HeroIsSkillChangeType, HeroChangeTreeToSkillType);
        /// that casts the skill (HeroUseSkill), leaps onto the chosen enemy in the skill's 0.5 s (HeroJumpToTarget),
        /// lands the leap's extra hit on it (UseSkill_Unit_Callback) and goes back to the Attack tree.
        /// </summary>
        [Fact]
        public void InTheBattleALeaperLeapsOntoTheEnemyItsSkillChoseAndStrikesIt()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                BattleManager bm = Fight(lua, keep, 310);
                CUnit leaper = FirstIn(bm, BehaviorTreeType.SkillJump, 600);
                Assert.Equal(1010, leaper.CurSkillId);
                CUnit target = leaper.CurTargetUnit;
                Assert.Equal(2, target.GetAttributeManager().GetCamp());
                Vector3 from = leaper.transform.position;
                int hp = Hp(target);
                Assert.True(Vector3.Distance(from, target.transform.position) > 5f);

                Assert.True(Until(() =>
                {
                    if (leaper.GetStatusManager().GetActionName() == "Skill") hp = Hp(target);   // in the air
                    return Enabled(leaper, BehaviorTreeType.Attack);
                }, 60));
                Assert.True(Vector3.Distance(from, leaper.transform.position) > 5f);
                Assert.True(Vector3.Distance(leaper.transform.position, target.transform.position) < 1f);
                Assert.True(Until(() => hp - Hp(target) >= 20, 2));          // the landing (atk 30), more than a blow (12)
            });
        }

        /// <summary>
        /// Strikers (corps 311: CTiger with skill 1011, a SuddenStrike at an enemy within 4 with no action of its own),
        /// placed before the enemy archers: the Skill tree picks the sudden-strike tree from the move type, which casts
        /// it (the dash's hit lands on the enemy the skill chose) and runs the striker straight ahead on its path
        /// (HeroFindSuddenStrikePath) until it runs into a unit; an enemy run into takes the dash's extra hit
        /// (SuddenStrikeCallbackSuccess), and the striker goes through the end action back to fight-idle and attacks.
        /// </summary>
        [Fact]
        public void InTheBattleAStrikerDashesIntoAnEnemyAndRamsIt()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                BattleManager bm = Fight(lua, keep, 311, -0.5f, -1f);
                Assert.True(Until(() => Units(bm, 1).Any(u => Enabled(u, BehaviorTreeType.SuddenStrike)), 300));
                CUnit striker = null, rammed = null;
                int hp = 0;
                Assert.True(Until(() =>
                {
                    foreach (CUnit s in Units(bm, 1).Where(u => u.GetStatusManager().GetActionName() == "Skill_2_End"))
                    {
                        CUnit near = Units(bm, 1).Concat(Units(bm, 2)).Where(u => u != s && !u.UnitIsDead())
                            .OrderBy(u => Vector3.Distance(u.transform.position, s.transform.position)).First();
                        if (near.GetAttributeManager().GetCamp() == 2) { striker = s; rammed = near; hp = Hp(near); return true; }
                    }
                    return false;
                }, 120));
                Assert.Equal(1011, striker.CurSkillId);
                Assert.True(Enabled(striker, BehaviorTreeType.Attack));
                Assert.True(Vector3.Distance(striker.transform.position, rammed.transform.position) < 1.2f);   // both radii + 0.1 ahead
                Assert.True(Until(() => hp - Hp(rammed) >= 20, 2));          // the ram (atk 30), more than a blow (12)
                Assert.True(Until(() => striker.GetStatusManager().GetActionName() != "Skill_2_End", 15));
                Assert.False(striker.iActionSkilling);
            });
        }

        /// <summary>
        /// Outriders (corps 312: CFootman with skill 1012, a Skill_Raid at an enemy within 12): the raid tree casts it
        /// and runs the outrider in its skill action on its path at the enemy the skill chose (HeroRaidFindPathTarget)
        /// until it is in reach, then hands back to the Attack tree, which strikes that enemy once the raid's hold ends.
        /// </summary>
        [Fact]
        public void InTheBattleAnOutriderRunsAtTheEnemyItsRaidChoseAndStrikesIt()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                BattleManager bm = Fight(lua, keep, 312);
                CUnit rider = FirstIn(bm, BehaviorTreeType.SkillRaid, 300);
                Assert.Equal(1012, rider.CurSkillId);
                CUnit target = rider.CurTargetUnit;
                Assert.Equal(2, target.GetAttributeManager().GetCamp());
                Vector3 from = rider.transform.position;
                int hp = Hp(target);
                Assert.True(Vector3.Distance(from, target.transform.position) > 5f);

                Assert.True(Until(() => Enabled(rider, BehaviorTreeType.Attack), 90));
                Assert.True(Vector3.Distance(from, rider.transform.position) > 3f);
                Assert.True(Vector3.Distance(rider.transform.position, target.transform.position) <= 3.1f);  // attack distance 2 + both radii
                Assert.True(Until(() => Hp(target) < hp, 90));
                Assert.Same(target, rider.CurTargetUnit);
            });
        }

        /// <summary>
        /// Lancers (corps 314: CDragonKnight with skill 1014, a Skill_Assault at an enemy within 10): the Skill tree picks
        /// the dragon-knight tree, which casts the charge (its hit lands on the enemy the skill chose) and charges the
        /// lancer in its skill action at that enemy (HeroFindPathTargetDragonKnight) until they touch; the charge's end
        /// (UseSkill_Unit_Callback) lands its extra hit on the enemy and hands back to the Attack tree.
        /// </summary>
        [Fact]
        public void InTheBattleALancerChargesTheEnemyItsSkillChoseAndHitsIt()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                BattleManager bm = Fight(lua, keep, 314, 0f, -20f);
                CUnit lancer = FirstIn(bm, BehaviorTreeType.SkillDragonKnight, 300);
                Assert.Equal(1014, lancer.CurSkillId);
                CUnit target = lancer.CurTargetUnit;
                Assert.Equal(2, target.GetAttributeManager().GetCamp());
                Vector3 from = lancer.transform.position;
                Assert.True(Vector3.Distance(from, target.transform.position) > 5f);

                int hp = Hp(target);
                Assert.True(Until(() =>
                {
                    if (lancer.GetStatusManager().GetActionName() == "Skill") hp = Hp(target);   // charging
                    return Enabled(lancer, BehaviorTreeType.Attack);
                }, 90));
                Assert.True(Vector3.Distance(from, lancer.transform.position) > 3f);
                Assert.True(Vector3.Distance(lancer.transform.position, target.transform.position) <= 1.2f);   // both radii + 0.2
                Assert.True(Until(() => hp - Hp(target) >= 20, 2));          // the impact (atk 30), more than a lance or a blow (12)
            });
        }

        /// <summary>
        /// Stunners (corps 315: CFootman with skill 1015, a stun without a move type): with an enemy in reach the Attack
        /// tree hands over to the Skill tree, which casts the stun (HeroUseSkill) and holds while the skill's action
        /// plays (HeroIsSkillAction), then goes back to the Attack tree. The stunned enemy (SAttribute.Faint) is
        /// unmovable: its Attack tree takes the stop branch (HeroIsUnmovable, HeroStop) every tick, so it stays where
        /// it is until the stun wears off, and then fights again.
        /// </summary>
        [Fact]
        public void InTheBattleAStunnersSkillHoldsItsTreeAndTheStunnedEnemyStopsUntilTheStunEnds()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                BattleManager bm = Fight(lua, keep, 315, 0f, -20f);
                CUnit stunner = FirstIn(bm, BehaviorTreeType.Skill, 300);
                CUnit target = stunner.CurTargetUnit;
                Assert.Equal(2, target.GetAttributeManager().GetCamp());
                Assert.True(Until(() => target.Unmovable(), 5));
                Vector3 at = target.transform.position;
                bool stayed = true;
                int held = 0;
                Assert.True(Until(() =>
                {
                    stayed &= Vector3.Distance(at, target.transform.position) < 0.01f;
                    held++;
                    return Enabled(stunner, BehaviorTreeType.Attack);
                }, 60));
                Assert.True(held >= 20, "held " + held);                         // the skill's 0.3 + 0.6 s
                Assert.False(stunner.GetStatusManager().isInSequenceSkill());
                Assert.True(Until(() =>
                {
                    stayed &= Vector3.Distance(at, target.transform.position) < 0.01f;
                    return !target.Unmovable();
                }, 90));
                Assert.True(stayed);
                Assert.True(Until(() => target.GetAttributeManager().GetAttackCount() > 0
                    || Vector3.Distance(at, target.transform.position) > 0.1f, 60));
            });
        }
    
        /// <summary>
        /// Blademasters (corps 313: skill 1013, a Skill_Move whirl of reach 4): the Skill tree picks the sword tree,
        /// which holds the unit on its path until the enemy its skill chose is in the skill's reach
        /// (HeroFindPathTargetSword), casts the whirl there (its hit 108001 harms) and hands back to the Attack tree.
        /// </summary>
        [Fact]
        public void InTheBattleABlademasterWhirlsAtTheEnemyItsSkillChoseOnceInReach()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                BattleManager bm = Fight(lua, keep, 313, 0f, -20f);
                CUnit sword = FirstIn(bm, BehaviorTreeType.SkillSword, 300);
                Assert.Equal(1013, sword.CurSkillId);
                CUnit target = sword.CurTargetUnit;
                Assert.Equal(2, target.GetAttributeManager().GetCamp());
                int hp = Hp(target);

                Assert.True(Until(() => Enabled(sword, BehaviorTreeType.Attack), 120));
                Assert.True(sword.AI.IsInSkillDistance(1013));
                Assert.True(sword.GetStatusManager().isInSequenceSkill());
                Assert.True(Until(() => Hp(target) < hp, 30));
                Assert.True(hp - Hp(target) >= 20, "took " + (hp - Hp(target)));   // the whirl (atk 30), not a slash (12)
            });
        }
}
}
