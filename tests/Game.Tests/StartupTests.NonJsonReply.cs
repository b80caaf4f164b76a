using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class StartupTests
    {
        /// <summary>
        /// An account server answering 200 with a body that is not JSON (a proxy's page) shows the
        /// retry window; the retry then goes on to StartUp.
        /// </summary>
        [Fact]
        public void ANonJsonAccountReplyShowsRetryAndRetryGoesOn()
        {
            Serve();
            int calls = 0;
            _server.Account = form => ++calls == 1 ? (200, "<html>busy</html>") : (200, AddressReply());
            Boot(_server.BaseUrl + "account", installedHash: "h2");

            Assert.True(Player.RunUntil(() => TipWindow() != null, 10));
            Assert.StartsWith("连接更新服务器失败：", TipText(TipWindow()));
            Assert.Equal(0, RecordStartUp.Count);
            Click(TipWindow());
            Assert.True(Player.RunUntil(() => RecordStartUp.Count == 1, 10));
            Assert.Equal(2, calls);
        }
    }
}
