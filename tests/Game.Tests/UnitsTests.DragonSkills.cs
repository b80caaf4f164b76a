using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // How a black dragon's skill ends.
    public partial class UnitsTests
    {
        // The duel kinds' CBalckDragon (corps 350) given a skill of the plain move type with an action of its own (1034,
        // made up here: actionName "Skill", 0.2 s + 0.2 s, ready 0.1 s into the fight and again 0.1 s after each cast),
        // cast by the AI: once the action is over (0.4 s) the dragon is no longer casting, so the AI casts it again.
        [Fact]
        public void ABlackDragonsSkillWithAnActionEndsWithItsActionSoTheDragonCastsAgain()
        {
            BattleManager bm = ShooterDuel(out LuaManager lm, out CUnit own, out CUnit foe, 350, @"
                SequenceSkillsConfig[#SequenceSkillsConfig + 1] = { sid = 1034, utype = 1, des = 'Loud bolt', cd = 100, cdtype = 6,
                    actionName = 'Skill', actionTime_1 = 0.2, actionTime_2 = 0.2, radius = 12, nocuity = 1, destinationType = 3,
                    sequence = { { uid = 100401 } } }");
            Assert.IsType<CBalckDragon>(own);
            own.GetInitiativenessManager().AddOneSkill_Unit(1034, 1, own.GetAttributeManager().GetLeader());   // as a unit is given a skill in battle
            Fight(bm);
            Debug.unityLogger.logEnabled = Logs;
            Assert.True(BattleTests.RunFramesUntil(() => own.CurSkillId == 1034 && own.iActionSkilling, 300));
            for (int f = 0; f < 30 && own.iActionSkilling; f++) Player.RunFrames(1);
            Assert.False(own.iActionSkilling);
            Assert.True(BattleTests.RunFramesUntil(() => own.iActionSkilling, 30));
            Debug.unityLogger.logEnabled = true;
            lm.Close();
            Player.Reset();
        }
    }
}
