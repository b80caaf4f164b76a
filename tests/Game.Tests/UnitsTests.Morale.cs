using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // A troop's timed morale changes (CTroop.UpdateMoraleValue, as a morale buff sends them).
    public partial class UnitsTests
    {
        // A one-unit troop's morale buff (key "cheer", +5 to the base) applies at once and runs out a second later;
        // the same buff sent again then applies again.
        [Fact]
        public void AMoraleBuffThatRanOutAppliesAgainWhenSentAgain()
        {
            BattleManager bm = EnterBattle(out LuaManager lm,
                "function GlobalFunc.GetCorpsOppData() return { monsterId = 607, btype = 1, battleType = 1, isAi = 0, specialBattleID = 0 } end");
            CTroop troop = Deploy(bm, 100000, 1, 305, "CFootman", 1, 12);
            Fight(bm);
            troop.UpdateMoraleValue("cheer", 5, 0f, 0, 0);
            Assert.Equal(5, troop.m_Morale);
            Player.RunFrames(45);                                                          // 1.5 s: run out
            troop.UpdateMoraleValue("cheer", 5, 0f, 0, 0);
            Assert.Equal(10, troop.m_Morale);
            lm.Close();
            Player.Reset();
        }
    }
}
