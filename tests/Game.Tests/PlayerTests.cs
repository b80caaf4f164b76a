using Xunit;

namespace Game.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void PlayerStartsAndExits()
        {
            Assert.Equal(0, UnityEngine.Player.Main(new[] { "--seconds", "0" }));
        }
    }
}
