using System.Collections.Generic;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // A unit's common-attack addition (the stronger blow its common skill adds every so many attacks).
    public partial class UnitsTests
    {
        // A CWolfKing whose common skill adds a blow (1099, action "Skill_1") after every two attacks, a Flame Lord
        // 4 m before it: its AI picks the addition for the third attack, and the Wolf King casts it (plays its action,
        // takes it as its current skill) instead of dropping the attack. (The duel rows list no additions, so the
        // addition is set by hand.)
        [Fact]
        public void AWolfKingsAttackThatPicksItsCommonAdditionCastsIt()
        {
            BattleManager bm = EnterBattle(out LuaManager lm);
            CUnit wolf = Deploy(bm, 100000, 1, 305, "CWolfKing", 1, 1).UnitsMap.Values.Single();
            Deploy(bm, 100001, 2, 306, "CFootman", 1, 1);
            wolf.GetInitiativenessManager().m_commonSkill_addition = new BattleSequenceSkillInfo { _sid = 1099,
                _utype = (int)SkillsType.Initiative_Addition, _conditionType = 1, _atkFrequency = 2, _actionName = "Skill_1",
                _battleSkillInfoVec = new List<BattleSkillInfo>(wolf.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec) };
            Fight(bm);

            Debug.unityLogger.logEnabled = Logs;
            bool cast = BattleTests.RunFramesUntil(() => wolf.GetInitiativenessManager().GetSkillIDCur() == 1099, 150);
            Debug.unityLogger.logEnabled = true;
            Assert.True(cast, "action " + wolf.GetStatusManager().GetActionName());
            Assert.Equal("Skill_1", wolf.GetStatusManager().GetActionName());
            lm.Close();
            Player.Reset();
        }
    }
}
