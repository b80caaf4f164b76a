using Xunit;

namespace Game.Tests
{
    public partial class BattleTests
    {
        /// <summary>
        /// A battle script asks BattleSkillsManager.CalculateNum how many effects a skill of length rect needs: as many
        /// pieces of length minRect as cover it, one more for a remainder.
        /// </summary>
        [Fact]
        public void ASkillLongerThanItsPieceNeedsAsManyEffectsAsPiecesCoverIt()
        {
            WithBattleHost((lua, keep) =>
            {
                object[] nums = lua.lua.DoString(@"local skills = LuaFramework.BattleSkillsManager.Instance
                    return skills:CalculateNum(0, 0, 6, 3), skills:CalculateNum(0, 0, 12, 4), skills:CalculateNum(0, 0, 7, 3)");
                Assert.Equal(new object[] { 2.0, 3.0, 3.0 }, nums);
            });
        }
    }
}
