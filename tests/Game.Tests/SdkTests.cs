using System.Collections.Generic;
using Torrenex;
using Xunit;

namespace Game.Tests
{
    public class SdkTests
    {
        [Fact]
        public void SdkHelperDictionaryRoundTrip()
        {
            var data = new Dictionary<string, string> { { "server", "s1" }, { "role", "" }, { "名字", "值" } };
            var back = SDKHelper.ParseDictionary(SDKHelper.ToDictionary(data));
            Assert.Equal(data, back);
        }
    }
}
