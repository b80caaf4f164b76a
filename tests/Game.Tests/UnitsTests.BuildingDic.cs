using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class UnitsTests
    {
        // Tower defence on map 2 (monster formation 603): the battlefield's BuildingDic, as a battle script reads it from
        // Lua, holds the keep, the den and the obelisk the loading built.
        [Fact]
        public void TheBattlefieldsBuildingDicHoldsTheBuildingsOfTheMap()
        {
            BattleManager bm = EnterBattle(out LuaManager lm,
                "function GlobalFunc.GetCorpsOppData() return { monsterId = 603, btype = 1, battleType = 9, isAi = 0, specialBattleID = 0 } end");
            object[] read = lm.lua.DoString("local b = UnityEngine.GameObject.Find('EnvironmentRoot/BattleRoot/battlefield'):GetComponent('BattlefieldLogic').BuildingDic "
                + "return b ~= nil");
            Assert.Equal(new object[] { true }, read);
            Assert.Equal(bm.battleLogic.m_BuildingManager.GetBuildingDic().Values, bm.battleLogic.BuildingDic.Values);
            Assert.Equal(3, bm.battleLogic.BuildingDic.Count);
            lm.Close();
            Player.Reset();
        }
    }
}
