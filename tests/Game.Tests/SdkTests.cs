/*
 * Drives the Torrenex SDK classes over the native scxcore library, both from C# and from Lua. Two
 * test-only native exports set a named setting and the result of the next purchase, and each test
 * clears what it set in finally. Callbacks arrive through Runloop, which the player's frames
 * drive. StartHost makes a fresh Runloop, and Await runs frames for up to 5 seconds. The
 * collection turns off parallel runs so tests do not share Runloop or native state while running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using LuaInterface;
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

        /// <summary>
        /// As the purchase test further down shows, this answer applies to one StartPurchase only;
        /// the next one gets the default unpaid result again.
        /// </summary>
        [DllImport("scxcore", CallingConvention = CallingConvention.Cdecl)]
        static extern void ScxTestSetNextPurchaseResult(int code, string error);

        /// <summary>A fresh host with a live Runloop, as at the game's start (an earlier test's reset may
        /// have destroyed the previous one, which stops Runloop for good within a process).</summary>
        static void StartHost()
        {
            Player.Reset();
            // Sets the private static s_isDestroy back to false so Instance() can create a Runloop
            // again after an earlier Reset destroyed it.
            typeof(Runloop).GetField("s_isDestroy", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            Runloop.Instance();
        }

        static bool Await(Func<bool> done) { return Player.RunUntil(done, 5f); }

        [Fact]
        public void DeviceReportsNoObbAndTheConfiguredAppVersion()
        {
            // Setting the value to null in finally clears it for later tests.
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

        /// <summary>The game's Lua state, as the start makes it: LuaManager binds the Wraps and
        /// DelegateFactory's conversions of Lua functions.</summary>
        static LuaState NewLua()
        {
            LuaFramework.LuaManager lm = AppFacade.Instance.AddManager<LuaFramework.LuaManager>(LuaFramework.ManagerName.Lua);
            lm.InitStart();
            return lm.lua;
        }

        /// <summary>
        /// Closes the Lua state in finally so each NewLua call starts from a fresh state.
        /// </summary>
        static void CloseLua() { AppFacade.Instance.GetManager<LuaFramework.LuaManager>(LuaFramework.ManagerName.Lua).Close(); }

        [Fact]
        public void ScriptSignsInAsTheConfiguredLocalAccountAndSignsOut()
        {
            StartHost();
            ScxTestSetSetting("account.id", "tester-7");
            ScxTestSetSetting("account.name", "Tester");
            LuaState lua = NewLua();
            try
            {
                lua.DoString(@"
                    account = Torrenex.SDKCenter.GetAccount()
                    calls, gotError, out = 0, 'unset', -1
                    account.DidLoginFinishedCallback = function(e) calls = calls + 1; gotError = e end
                    account.DidLogoutFinishedCallback = function(from) out = from end
                    account:Login()");
                // Lua numbers come back as double, hence 0.0 and 1.0. The login callback has not
                // run yet, since it is delivered only when frames run.
                Assert.Equal(0.0, lua.DoString("return calls")[0]);      // reported later, through the run loop
                Assert.True(Await(() => 1.0.Equals(lua.DoString("return calls")[0])));
                // A signed-in account has the configured id and name and a non-empty session id.
                object[] r = lua.DoString("return calls, gotError == nil, account:Id(), account:Name(), account:SessionId() ~= ''");
                Assert.Equal(new object[] { 1.0, true, "tester-7", "Tester", true }, r);

                lua.DoString("account:Logout()");
                // out starts at -1, so the wait ends only when the logout callback has passed 0.
                Assert.True(Await(() => 0.0.Equals(lua.DoString("return out")[0])));
                // After logout the account id reads as empty.
                Assert.Equal("", lua.DoString("return account:Id()")[0]);
            }
            finally { CloseLua(); ScxTestSetSetting("account.id", null); ScxTestSetSetting("account.name", null); }
        }

        [Fact]
        public void ScriptSignInWithoutAConfiguredAccountGetsAnSdkError()
        {
            StartHost();
            // An empty account id means no account to sign in. Login then fails with an SDK-domain
            // error, and binding, with nobody signed in, fails the same way.
            ScxTestSetSetting("account.id", "");
            LuaState lua = NewLua();
            try
            {
                lua.DoString(@"
                    account = Torrenex.SDKCenter.GetAccount()
                    account.DidLoginFinishedCallback = function(e) login = { e.Domain, e.Code, e.Description } end
                    account.DidBindingFinishedCallback = function(e) bind = e.Domain end
                    account:Login()
                    account:BindingAccount()   -- nothing signed in to bind");
                Assert.True(Await(() => true.Equals(lua.DoString("return login ~= nil and bind ~= nil")[0])));
                object[] r = lua.DoString("return login[1], login[2] ~= 0, login[3] ~= '', bind, account:Id()");
                // The enum values are cast to double because that is how the Lua numbers come
                // back.
                Assert.Equal(new object[] { (double)ErrorDomain.SDK, true, true, (double)ErrorDomain.SDK, "" }, r);
            }
            finally { CloseLua(); ScxTestSetSetting("account.id", null); }
        }

        [Fact]
        public void ScriptPurchasesFinishUnpaidWithThePurchaseError()
        {
            StartHost();
            LuaState lua = NewLua();
            try
            {
                lua.DoString(@"
                    got = {}
                    local purchase = Torrenex.SDKCenter.GetPurchase()
                    purchase.DidPurchaseFinishedCallback = function(e)
                        got[#got + 1] = e and (e.Domain .. ' ' .. e.Code .. ' ' .. tostring(e.Description ~= '')) or 'paid'
                    end
                    purchase.DidPurchaseCancelCallback = function() got[#got + 1] = 'cancel' end
                    for _, id in ipairs({ 'gem_60', 'gem_300' }) do
                        purchase:SetOtherInfo('productId', id)
                        purchase:StartPurchase()
                    end");
                // Both purchases of the loop must finish through the purchase-finished callback,
                // not the cancel callback.
                Assert.True(Await(() => 2.0.Equals(lua.DoString("return #got")[0])));
                // Built to match the Lua format of domain, code and whether the description is
                // non-empty.
                string unpaid = ErrorDomain.SDK + " " + ErrorHttpCode.SDKPurchaseFailed + " true";
                Assert.Equal(new object[] { unpaid, unpaid }, lua.DoString("return got[1], got[2]"));
            }
            finally { CloseLua(); }
        }

        [Fact]
        public void PurchaseReadsAnEmptyErrorAsPaidAndCancelGoesToTheCancelHandler()
        {
            StartHost();
            Purchase purchase = SDKCenter.GetPurchase();
            var got = new List<string>();
            purchase.DidPurchaseFinishedCallback = e => got.Add(e == null ? "paid" : "unpaid");
            purchase.DidPurchaseCancelCallback = () => got.Add("cancel");
            // The result sequence runs as follows. An empty error string is expected to reach the
            // callback as a null error, which means paid. A null error means the player cancelled.
            // The third call falls back to the default unpaid answer.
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
            // Only a successful code records the room and member id, so a failed join leaves
            // joined null and the wait times out.
            voice.DidJoinRoomCallback = (code, room, id) => { if (voice.IsCompleteSuccess(code)) { joined = room; member = id; } };
            // The join returns status 0 at once, and the room is reported later through the
            // callback.
            Assert.Equal(0, voice.JoinTeamRoom("team-1", 1000));
            Assert.True(Await(() => joined != null));
            Assert.Equal("team-1", joined);
            Assert.NotEqual(-1, member);
            // A file name made from a fresh GUID does not exist, so the upload must return a
            // non-zero status.
            Assert.NotEqual(0, voice.UploadRecordedFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), 1000));
        }

        [Fact]
        public void SyncParamsAndOtherInfoAreStoredNatively()
        {
            Account account = SDKCenter.GetAccount();
            // The native store is shared, so the test clears it first. Setting serverId twice
            // keeps the last value, and other-info stays separate from the sync params.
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
            // A missing key reads as an empty string, not null.
            Assert.Equal("", account.GetSyncParam("roleId"));
        }

        [Fact]
        public void AnalyticsCommitReportsTheValuesSetSincePrepare()
        {
            // A unique log name per run keeps earlier runs' lines out of the comparison.
            string log = Path.Combine(Path.GetTempPath(), "scxcore-analytics-" + Guid.NewGuid().ToString("N") + ".log");
            ScxTestSetSetting("analytics.log", log);
            try
            {
                GameAnalysis analysis = SDKCenter.GetGameAnalysis();
                // A value set before Prepare must not appear in either committed line, so Prepare
                // starts a fresh set.
                analysis.SetOtherInfo("stale", "x");
                analysis.Prepare();
                analysis.SetOtherInfo(GAOtherInfo.LoginType, GALoginType.Login);
                // Each Commit appends one line with the values set since Prepare. The second line
                // therefore still holds the login type and adds the commit type.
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
            // Includes an empty value and non-ASCII key and value to check that both survive the
            // round trip.
            var data = new Dictionary<string, string> { { "server", "s1" }, { "role", "" }, { "名字", "值" } };
            var back = SDKHelper.ParseDictionary(SDKHelper.ToDictionary(data));
            Assert.Equal(data, back);
        }
    }
}
