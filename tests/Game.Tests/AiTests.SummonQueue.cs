using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class AiTests
    {
        /// <summary>
        /// The enemy hero's artifact skill of formation 621 (90001020, aimed by its AI: selectType 0) made a summon skill
        /// (utypeMini 1). Once its cooldown is over, the hero's AI (CHeroAI) moves it from the standby queue to the summon
        /// queue, and on its next placing casts it from there: the cooldown starts again, and once that is over the skill
        /// is cast a second time.
        /// </summary>
        [Fact]
        public void InTheBattleTheEnemyHerosAICastsASummonSkillFromItsSummonQueueEachTimeItIsReady()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                lua.DoString("function GlobalFunc.GetCorpsOppData() return { monsterId = 621, btype = 1, battleType = 1, isAi = 0, specialBattleID = 0 } end");
                BattleManager bm = Fight(lua, keep, 301);
                CHero hero = bm.GetBattlefieldLodgic().GetHeroScript(2);
                hero._skillsMap[90001020]._utypeMini = 1;
                Assert.Equal(0, hero._skillsMap[90001020]._selectType);
                for (int cast = 0; cast < 2; cast++)
                {
                    int cd = hero.Get_Hero_CD_Time_Cur(90001020);
                    bool restarted = false;                               // cast: the cooldown starts again
                    for (int f = 0; f < 200 && !restarted; f++) { Player.RunFrames(1); int was = cd; cd = hero.Get_Hero_CD_Time_Cur(90001020); restarted = cd > was; }
                    Assert.True(restarted);
                }
            });
        }
    }
}
