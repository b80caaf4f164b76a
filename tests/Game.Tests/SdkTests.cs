using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Torrenex;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The SDK's callbacks come back through Runloop, which the frame loop drives.
    [CollectionDefinition("SdkCallbacks", DisableParallelization = true)]
    public class SdkCallbacksCollection { }

    [Collection("SdkCallbacks")]
    public class SdkTests
    {
        // Test-only exports of the scxcore stand-in: a setting as if read from its settings file, and the
        // answer to the next purchase (error null: the player cancels).
        [DllImport("scxcore", CallingConvention = CallingConvention.Cdecl)]
        static extern void ScxTestSetSetting(string key, string value);

        [DllImport("scxcore", CallingConvention = CallingConvention.Cdecl)]
        static extern void ScxTestSetNextPurchaseResult(int code, string error);

        /// <summary>A fresh host with a live Runloop, as at the game's start (an earlier test's reset may
        /// have destroyed the previous one, which stops Runloop for good within a process).</summary>
        static void StartHost()
        {
            Player.Reset();
            typeof(Runloop).GetField("s_isDestroy", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Runloop.Instance();
        }

        static bool Await(Func<bool> done) { return Player.RunUntil(done, 5f); }

        [Fact]
        public void DeviceReportsNoObbAndTheConfiguredAppVersion()
        {
            ScxTestSetSetting("app.version", "2.3.4");
            try
            {
                Device device = SDKCenter.GetDevice();
                Assert.Equal("", device.GetObbPath());
                Assert.Equal("2.3.4", device.GetAppVersion());
                Assert.False(device.HasNotchInScreen());
                Assert.Equal(DeviceType.Android, device.GetDeviceType());
            }
            finally { ScxTestSetSetting("app.version", null); }
        }

        [Fact]
        public void SignInFinishesAsTheConfiguredLocalAccountOnTheMainThread()
        {
            StartHost();
            ScxTestSetSetting("account.id", "tester-7");
            ScxTestSetSetting("account.name", "Tester");
            try
            {
                Account account = SDKCenter.GetAccount();
                int calls = 0, thread = -1;
                Error error = new Error();
                account.DidLoginFinishedCallback = e => { calls++; error = e; thread = Thread.CurrentThread.ManagedThreadId; };
                account.Login();
                Assert.Equal(0, calls);                      // reported later, through the run loop
                Assert.True(Await(() => calls > 0));
                Assert.Null(error);
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, thread);
                Assert.Equal("tester-7", account.Id());
                Assert.Equal("Tester", account.Name());
                Assert.NotEqual("", account.SessionId());

                int from = -1;
                account.DidLogoutFinishedCallback = f => from = f;
                account.Logout();
                Assert.True(Await(() => from >= 0));
                Assert.Equal("", account.Id());
            }
            finally { ScxTestSetSetting("account.id", null); ScxTestSetSetting("account.name", null); }
        }

        [Fact]
        public void SignInWithoutAConfiguredAccountReportsAnSdkError()
        {
            StartHost();
            ScxTestSetSetting("account.id", "");
            try
            {
                Account account = SDKCenter.GetAccount();
                Error error = null;
                account.DidLoginFinishedCallback = e => error = e;
                account.Login();
                Assert.True(Await(() => error != null));
                Assert.Equal(ErrorDomain.SDK, error.Domain);
                Assert.NotEqual(0, error.NativeCode);
                Assert.Equal("", account.Id());

                Error bind = null;
                account.DidBindingFinishedCallback = e => bind = e;
                account.BindingAccount();                    // nothing signed in to bind
                Assert.True(Await(() => bind != null));
                Assert.Equal(ErrorDomain.SDK, bind.Domain);
            }
            finally { ScxTestSetSetting("account.id", null); }
        }

        [Fact]
        public void PurchaseFinishesUnpaidAndTheHandlerGetsThePurchaseError()
        {
            StartHost();
            Purchase purchase = SDKCenter.GetPurchase();
            purchase.SetOtherInfo("productId", "gem_60");
            Assert.Equal("gem_60", purchase.GetOtherInfo("productId"));
            bool finished = false;
            Error error = null;
            purchase.DidPurchaseFinishedCallback = e => { finished = true; error = e; };
            purchase.StartPurchase();
            Assert.True(Await(() => finished));
            Assert.NotNull(error);
            Assert.Equal(ErrorDomain.SDK, error.Domain);
            Assert.Equal(ErrorHttpCode.SDKPurchaseFailed, error.Code);
            Assert.NotEqual("", error.Description);
        }

        [Fact]
        public void PurchaseReadsAnEmptyErrorAsPaidAndCancelGoesToTheCancelHandler()
        {
            StartHost();
            Purchase purchase = SDKCenter.GetPurchase();
            var got = new List<string>();
            purchase.DidPurchaseFinishedCallback = e => got.Add(e == null ? "paid" : "unpaid");
            purchase.DidPurchaseCancelCallback = () => got.Add("cancel");
            ScxTestSetNextPurchaseResult(0, "");
            purchase.StartPurchase();
            ScxTestSetNextPurchaseResult(0, null);
            purchase.StartPurchase();
            purchase.StartPurchase();                        // back to the stand-in's answer: unpaid
            Assert.True(Await(() => got.Count == 3));
            Assert.Equal(new[] { "paid", "cancel", "unpaid" }, got);
        }

        [Fact]
        public void VoiceCallsReturnTheirStatusAndReportThroughTheHandlers()
        {
            StartHost();
            GameVoice voice = SDKCenter.GetGameVoice();
            string joined = null;
            int member = -1;
            voice.DidJoinRoomCallback = (code, room, id) => { if (voice.IsCompleteSuccess(code)) { joined = room; member = id; } };
            Assert.Equal(0, voice.JoinTeamRoom("team-1", 1000));
            Assert.True(Await(() => joined != null));
            Assert.Equal("team-1", joined);
            Assert.NotEqual(-1, member);
            Assert.NotEqual(0, voice.UploadRecordedFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), 1000));
        }

        [Fact]
        public void SyncParamsAndOtherInfoAreStoredNatively()
        {
            Account account = SDKCenter.GetAccount();
            account.CleanSyncParam();
            account.SetSyncParam("serverId", "3");
            account.SetSyncParam("roleId", "r1");
            account.SetSyncParam("serverId", "4");
            account.SetOtherInfo("zone", "east");
            Assert.Equal("4", account.GetSyncParam("serverId"));
            Assert.Equal(new Dictionary<string, string> { { "serverId", "4" }, { "roleId", "r1" } }, account.GetAllSyncParam());
            Assert.Equal("east", account.GetOtherInfo("zone"));
            account.CleanSyncParam();
            Assert.Empty(account.GetAllSyncParam());
            Assert.Equal("", account.GetSyncParam("roleId"));
        }

        [Fact]
        public void AnalyticsCommitReportsTheValuesSetSincePrepare()
        {
            string log = Path.Combine(Path.GetTempPath(), "scxcore-analytics-" + Guid.NewGuid().ToString("N") + ".log");
            ScxTestSetSetting("analytics.log", log);
            try
            {
                GameAnalysis analysis = SDKCenter.GetGameAnalysis();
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
