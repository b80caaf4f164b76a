using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Torrenex;
using Xunit;

namespace Game.Tests
{
    public class SdkTests
    {
        // Test-only exports of the scxcore stand-in: a setting as if read from the settings file, and the
        // answer to the next purchase.
        [DllImport("scxcore", CallingConvention = CallingConvention.Cdecl)]
        static extern void ScxTestSetSetting(string key, string value);

        [Fact]
        public void DeviceReportsNoObbAndTheConfiguredAppVersion()
        {
            ScxTestSetSetting("app.version", "2.3.4");
            try
            {
                Device device = new Device();
                Assert.Equal("", device.GetObbPath());
                Assert.Equal("2.3.4", device.GetAppVersion());
                Assert.False(device.HasNotchInScreen());
                Assert.Equal(DeviceType.Android, device.GetDeviceType());
            }
            finally { ScxTestSetSetting("app.version", null); }
        }

        [Fact]
        public void AnalyticsCommitReportsTheValuesSetSincePrepare()
        {
            string log = Path.Combine(Path.GetTempPath(), "scxcore-analytics-" + System.Guid.NewGuid().ToString("N") + ".log");
            ScxTestSetSetting("analytics.log", log);
            try
            {
                GameAnalysis analysis = new GameAnalysis();
                analysis.SetOtherInfo("stale", "x");
                analysis.Prepare();
                analysis.SetOtherInfo(GAOtherInfo.LoginType, GALoginType.Login);
                analysis.Commit();
                analysis.SetOtherInfo("AnalysisParamCommitType", "AnalysisTypeGameResCompareSuccess");
                analysis.Commit();
                Assert.Equal(GALoginType.Login, analysis.GetOtherInfo(GAOtherInfo.LoginType));
                Assert.Equal(new[] { "analysisType=login", "analysisType=login&AnalysisParamCommitType=AnalysisTypeGameResCompareSuccess" },
                    File.ReadAllLines(log));
            }
            finally { ScxTestSetSetting("analytics.log", null); File.Delete(log); }
        }

        [Fact]
        public void SdkHelperDictionaryRoundTrip()
        {
            var data = new Dictionary<string, string> { { "server", "s1" }, { "role", "" }, { "名字", "值" } };
            var back = SDKHelper.ParseDictionary(SDKHelper.ToDictionary(data));
            Assert.Equal(data, back);
        }
    }
}
