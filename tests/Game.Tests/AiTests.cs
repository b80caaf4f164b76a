using BehaviorDesigner.Runtime;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Behaviour trees and movement of the battle units: HeroBehaviorManager's trees (Assets/Resources/BehaviorTreeAssets)
    // on a unit, ticked by hand as the battle does after StartFight.
    public class AiTests
    {
        // A unit in play, with the given trees attached by HeroBehaviorManager; the scene holds the BattleRoot the tasks look up.
        static CUnit NewUnit(HeroBehaviorManager mgr, params string[] trees)
        {
            GameObject env = new GameObject("EnvironmentRoot");
            new GameObject("BattleRoot").transform.SetParent(env.transform, false);
            CUnit unit = new GameObject("hero").AddComponent<CDragonKnight>();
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
        public void WhenTheCharmIsOverTheUnitDropsTheCharmersTargetAndAttacksAgain()
        {
            Player.Reset();
            HeroBehaviorManager mgr = new HeroBehaviorManager();
            CUnit unit = NewUnit(mgr, "HeroAIAttack", "HeroAICharm");
            CUnit charmer = new GameObject("charmer").AddComponent<CDragonKnight>();
            unit.GetAttributeManager().SetCharmStatus(true);
            unit.CurTargetUnit = charmer;
            unit.ChangeBehaviorTree(BehaviorTreeType.Charm);

            mgr.Tick();                                   // charmed: the charm path keeps running
            Assert.True(Enabled(unit, BehaviorTreeType.Charm));
            Assert.Same(charmer, unit.CurTargetUnit);

            unit.GetAttributeManager().SetCharmStatus(false);
            mgr.Tick();
            Assert.Null(unit.CurTargetUnit);
            Assert.True(Enabled(unit, BehaviorTreeType.Attack));
            Assert.False(Enabled(unit, BehaviorTreeType.Charm));
            Player.Reset();
        }
    }
}
