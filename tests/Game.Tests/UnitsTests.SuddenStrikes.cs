using System.Collections.Generic;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // What a unit's sudden strike (a dash skill) plays when the dash ends.
    public partial class UnitsTests
    {
        // A CNocturne with a dash skill (1013) whose entry holds three extra strikes, copies of its common hit made
        // round blows (6 m about the Nocturne): 300 for a strike that lands (ext type 1), 100 for one that fails (2), 50
        // for either (3). A Flame Lord (400 hp) stands 4 m before it. The dash fails as HeroFindSuddenStrikePath fails
        // it (aimed at the Nocturne's own place): the foe takes the 100 and the 50 blows, less its armour, not the 300.
        [Fact]
        public void ANocturnesFailedSuddenStrikePlaysTheFailureAndSharedStrikes()
        {
            BattleManager bm = EnterBattle(out LuaManager lm);
            CUnit nocturne = Deploy(bm, 100000, 1, 305, "CNocturne", 1, 1).UnitsMap.Values.Single();
            CUnit foe = Deploy(bm, 100001, 2, 306, "CFootman", 1, 1).UnitsMap.Values.Single();
            BattleSkillInfo hit = nocturne.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec[0];
            System.Reflection.MethodInfo copy = typeof(object).GetMethod("MemberwiseClone",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            BattleSkillInfo entry = new BattleSkillInfo { _uidExtData = new List<BattleSkillInfo>() };
            foreach (int[] typeAtk in new[] { new[] { 1, 300 }, new[] { 2, 100 }, new[] { 3, 50 } })
            {
                BattleSkillInfo strike = (BattleSkillInfo)copy.Invoke(hit, null);
                strike._uidExtType = typeAtk[0];
                strike._atk = typeAtk[1];
                strike._scope = (int)ScopeType.Part;
                strike._radius = 6;
                entry._uidExtData.Add(strike);
            }
            Fight(bm);
            // The skill is in the unit's map only for the call: the duel's AI would look for its cooldown.
            Dictionary<int, BattleSequenceSkillInfo> skills = nocturne.GetInitiativenessManager().GetSkillsMap();
            skills[1013] = new BattleSequenceSkillInfo { _sid = 1013, _battleSkillInfoVec = new List<BattleSkillInfo> { entry } };
            Assert.True(nocturne.SuddenStrikeCallbackFaile(1013, nocturne, nocturne.transform.position, -1, true));
            skills.Remove(1013);

            Debug.unityLogger.logEnabled = Logs;
            Player.RunFrames(5);
            Debug.unityLogger.logEnabled = true;
            int lost = 400 - foe.GetAttributeManager().GetCurHp();
            Assert.True(lost > 140 && lost <= 150, "lost " + lost);
            lm.Close();
            Player.Reset();
        }
    }
}
