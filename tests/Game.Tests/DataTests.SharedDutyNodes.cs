using LuaFramework;
using Xunit;

namespace Game.Tests
{
    public partial class DataTests
    {
        /// <summary>
        /// Duty 504 begins at node 13 like duty 501, ends at node 11 like duty 502, and its condition is "reach node 12"
        /// like those of 501 and 503: each of these nodes lists every duty that names it.
        /// </summary>
        [Fact]
        public void ANodeNamedByTwoDutiesListsBoth()
        {
            LuaManager lm = StartLua();
            ConfigManager cfg = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            cfg.Init();
            Assert.Equal(new[] { 501, 504 }, cfg.GetBaseDutyInNode(13).Keys);
            Assert.Equal(new[] { 502, 504 }, cfg.GetBaseDutyInNode(11).Keys);
            Assert.Equal(new[] { 501, 503, 504 }, cfg.GetBaseDutyInNode(12).Keys);
            Stop(lm);
        }
    }
}
