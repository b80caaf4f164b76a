/*
 * Runs the program's real start path in a sandbox and checks each step from outside. The
 * constructor builds a temp app folder whose Resources link to the repo and whose res files are
 * copies, then moves the working directory and PERSISTENT_DATA_PATH into it; Dispose undoes both.
 * Tests that need replies call Serve before Boot, because Boot's account URL and AddressReply are
 * built from _server.BaseUrl. Boot writes gameconfig.json, clears process-wide statics and
 * attaches Main, and the test then steps frames until a window or a StartUp count appears.
 * RecordStartUp.Count shows whether StartUp was reached, and TestServer.Requests shows what the
 * program asked the server for.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using FairyGUI;
using ICSharpCode.SharpZipLib.Zip;
using LuaFramework;
using ResManager;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The start path: Main.Awake → account server (action 9) → update check → download → StartUp.
    /// Each test boots the real Main on a "GameManager" object with its own persistent folder and a
    /// small HTTP server on a free 127.0.0.1 port standing in for the account and update servers.
    /// </summary>
    [Collection("Player")]
    public partial class StartupTests : IDisposable
    {
        /// <summary>Counts StartUp: registered in place of StartUpCommand (whose managers are the next job's).</summary>
        public class RecordStartUp : ControllerCommand
        {
            /// <summary>
            /// Static, so every RecordStartUp instance adds to one total; the constructor sets it
            /// to zero, and a test that boots twice resets it before the second Boot.
            /// </summary>
            public static int Count;
            public override void Execute(IMessage message) { Count++; }
        }

        /// <summary>
        /// Unique per test through a GUID and deleted in Dispose; it holds app, data and, in the
        /// OBB test, main.obb.
        /// </summary>
        readonly string _dir;
        /// <summary>
        /// Becomes the working directory in the constructor; Boot writes gameconfig.json under its
        /// Assets/StreamingAssets.
        /// </summary>
        readonly string _app;
        /// <summary>
        /// data/update under the persistent folder: the tests read downloaded bundles and
        /// appinfo.json here, and WriteAppInfo seeds it.
        /// </summary>
        readonly string _update;
        /// <summary>
        /// Captured before the constructor changes directory and restored in Dispose, so later
        /// tests in the collection start from the same working directory.
        /// </summary>
        readonly string _oldCwd;
        /// <summary>
        /// Stays null in tests that never call Serve, which is why Dispose uses ?. on it.
        /// </summary>
        TestServer _server;

        /// <summary>
        /// The app folder (working directory): Assets/Resources is the repo's, StreamingAssets holds
        /// the repo's packaged res/ files and a gameconfig.json written by Boot. The persistent folder
        /// is another temp folder.
        /// </summary>
        public StartupTests()
        {
            _oldCwd = Directory.GetCurrentDirectory();
            // The "N" format gives 32 hex digits with no hyphens, so each test gets its own folder
            // under the temp path.
            _dir = Path.Combine(Path.GetTempPath(), "startup-" + Guid.NewGuid().ToString("N"));
            _app = Path.Combine(_dir, "app");
            string data = Path.Combine(_dir, "data");
            _update = Path.Combine(data, "update");
            string repoAssets = Path.Combine(RepoRoot(), "Assets");
            Directory.CreateDirectory(Path.Combine(_app, "Assets", "StreamingAssets", "res"));
            // A link rather than a copy, so the repo's Resources appear under the app folder
            // without being duplicated.
            Directory.CreateSymbolicLink(Path.Combine(_app, "Assets", "Resources"), Path.Combine(repoAssets, "Resources"));
            // Only these two files are copied, so the OBB test can delete its copy of appinfo.json
            // without touching the repo.
            foreach (string f in new[] { "appinfo.json", "assetinfo.json" })
                File.Copy(Path.Combine(repoAssets, "StreamingAssets", "res", f), Path.Combine(_app, "Assets", "StreamingAssets", "res", f));
            Directory.SetCurrentDirectory(_app);
            // The persistent folder becomes data, the parent of _update; Dispose clears the
            // variable again.
            Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", data);
            RecordStartUp.Count = 0;
        }

        public void Dispose()
        {
            // Player.Reset runs before the server closes and the temp folder is deleted.
            Player.Reset();
            _server?.Dispose();
            Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", null);
            Directory.SetCurrentDirectory(_oldCwd);
            // A failure to delete is swallowed so that cleanup cannot fail a test that already
            // passed; the folder is then left in the temp path.
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        // ---------------------------------------------------------------- tests

        [Fact]
        public void FromThePlayerStartLuaTalksToTheGameServerUntilItStops()
        {
            // Only the two tests that boot with startUp: true link LuaFramework into the app
            // folder.
            Directory.CreateSymbolicLink(Path.Combine(_app, "Assets", "LuaFramework"), Path.Combine(RepoRoot(), "Assets", "LuaFramework"));
            // Disposed early on purpose at the end of the test; the finally block covers the case
            // where an assert fails first.
            var srv = new ServerProcess();
            try
            {
                // startUp: true registers the real StartUpCommand and adds clientMinaApp, so
                // StartUp runs all the way into Lua.
                Boot(srv.BaseUrl + "account", startUp: true);
                // Start → account server → update → StartUp → Lua Main → scene 3 and Lua's end handler.
                Assert.True(Player.RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 3, 20));
                LuaManager lm = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
                NetMessageEvent login = null;
                // Listens for event id 3, the same id the script below sends with SendClientCall,
                // and keeps the last event it receives.
                EventManager.Instance.AddListener<NetMessageEvent>(3, e => login = e);
                // What a login script finds: the app object and the address the account server gave.
                lm.DoString(@"got = {}
                    local gm = UnityEngine.GameObject.Find('GameManager')
                    app, url = gm:GetComponent('clientMinaApp'), gm:GetComponent('UrlManager')
                    local req = Mina.MinaClient.CreateHTTPRequest(url:GetAccountUrl(), 'POST', function(r) reply = r:GetResponseText() end)
                    req:AddPostData('action', '9')
                    req:Start()
                    app:SetConnectStateCall(function(ok) connected = ok end)
                    app:SetNetPacketCall(function(e, r, p)
                        got[#got + 1] = e .. ':' .. r
                        if e == 3 then name = require('cjson').decode(p:ToJson()).role.name end
                    end)
                    Mina.MinaClient.app:ConnectServer(url:GetServerData('gameHost'), tonumber(url:GetServerData('gamePort')))");
                // Waits for two things: the Lua connect callback reporting true and the HTTP reply
                // arriving. true.Equals copes with the Lua value being null or a boxed bool.
                Assert.True(Player.RunUntil(() => true.Equals(lm.lua["connected"]) && lm.lua["reply"] != null, 5));
                Assert.Contains("\"gamePort\":\"", (string)lm.lua["reply"]);     // the form's action 9 reached the server

                // Sends call 3 with "account" and "u1"; each reply the packet callback receives is
                // appended to got as "event:retcode".
                lm.DoString("Mina.MinaClient.app:SendClientCall(3, 'account', 'u1')");
                // Got returns entries such as "3:1" and "400:1"; here the test waits for event 400
                // with retcode 1.
                Assert.True(Player.RunUntil(() => Got(lm).Contains("400:1"), 5));   // the bag push, stored gzipped
                // The login reply arrives before anything else.
                Assert.Equal("3:1", Got(lm)[0]);
                Assert.Equal(1, login.m_Retcode);
                Assert.True(((LitJson.JsonData)login.m_Obj).Keys.Contains("role"));
                Assert.Equal("Commander", lm.lua["name"]);                       // the reply's field, read in Lua

                // After stopping the server process, srv is set to null so the finally block does
                // not dispose it a second time.
                srv.Dispose();
                srv = null;
                // An entry with event -1 shows that the packet callback learned the connection had
                // ended.
                Assert.True(Player.RunUntil(() => Got(lm).Contains("-1:1"), 5));
            }
            finally
            {
                // Does something only when the test failed before the early Dispose ran.
                srv?.Dispose();
            }
        }

        [Fact]
        public void AfterTheStartLuaEndsTheDownloadViewAndATapReachesTheMap()
        {
            Directory.CreateSymbolicLink(Path.Combine(_app, "Assets", "LuaFramework"), Path.Combine(RepoRoot(), "Assets", "LuaFramework"));
            using (var srv = new ServerProcess())
            {
                Boot(srv.BaseUrl + "account", startUp: true);
                // Scene 3 is where the start Lua ends up; the camera and hill below are added to
                // it.
                Assert.True(Player.RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 3, 20));
                // Map 3's world camera over a hill, as the scene would stand.
                GameObject cam = new GameObject("SlgCamera");
                // Fifty units above (20, 20), turned 90° about X so it looks straight down; it is
                // orthographic, so the screen centre maps onto the hill below it.
                cam.transform.position = new Vector3(20f, 50f, 20f);
                cam.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
                cam.AddComponent<Camera>().orthographic = true;
                cam.AddComponent<SlgTouchController>();
                // A default BoxCollider is one unit on each side; centring it at (20, 0, 20) puts
                // it under the camera's centre ray.
                new GameObject("Hill").AddComponent<BoxCollider>().center = new Vector3(20f, 0f, 20f);
                LuaManager lm = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
                // Collects every id passed to the wind event callback into got, so the asserts can
                // read them as one comma-joined string.
                lm.DoString(@"got = {}
                    UnityEngine.GameObject.Find('GameManager'):GetComponent('clientMinaApp'):SetWindEventCall(function(id) got[#got + 1] = id end)");

                Tap();
                // An empty string means no wind event reached Lua.
                Assert.Equal("", lm.lua.DoString("return table.concat(got, ',')")[0]);   // the update window takes it
                // Destroying DownloadView should make the update window go away, as the next
                // assert checks, so the next tap can reach the map.
                lm.DoString("UnityEngine.Object.Destroy(UnityEngine.GameObject.Find('GameManager'):GetComponent('DownloadView'))");
                // Unity finishes a Destroy at the end of the frame, so one frame is needed before
                // checking the window.
                Player.RunFrames(1);
                Assert.Null(Showing("更新版本界面"));
                Tap();
                // The second tap reaches SlgTouchController, which reports ON_SLG_CLICK_EVENT to
                // Lua.
                Assert.Equal(SlgTouchController.ON_SLG_CLICK_EVENT, lm.lua.DoString("return table.concat(got, ',')")[0]);
            }
        }

        /// <summary>A touch at the screen's centre, down and up over the next frames.</summary>
        static void Tap()
        {
            // A replay file with a touch Began and Ended at (960, 540), 0.05 s and 0.1 s after the
            // current unscaled time.
            string file = Path.GetTempFileName();
            // InvariantCulture makes the float times use a dot on every locale; a comma decimal
            // would break the JSON.
            File.WriteAllText(file, string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "[{{\"time\": {0}, \"type\": \"touch\", \"phase\": \"Began\", \"x\": 960, \"y\": 540}}, {{\"time\": {1}, \"type\": \"touch\", \"phase\": \"Ended\", \"x\": 960, \"y\": 540}}]",
                Time.unscaledTime + 0.05f, Time.unscaledTime + 0.1f));
            // LoadReplay is a non-public static on Input, so it is reached through reflection.
            typeof(Input).GetMethod("LoadReplay", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { file });
            File.Delete(file);
            // Runs frames so that both replayed events get played.
            Player.RunFrames(10);
        }

        static List<string> Got(LuaManager lm)
        {
            // Joins got with spaces and then splits it again; an empty table gives a list holding
            // one empty string.
            return ((string)lm.lua.DoString("return table.concat(got, ' ')")[0]).Split(' ').ToList();
        }

        [Fact]
        public void BootReadsLocalInfoAndTipsAndShowsRetryWhenAccountServerIsDown()
        {
            // FreePort hands back a port that has just been released, so nothing is listening
            // there and the account POST cannot connect.
            int closedPort = FreePort();
            Boot("http://127.0.0.1:" + closedPort + "/account");

            // Packaged appinfo (StreamingAssets/res) copied into the update folder, which is searched first.
            string saved = Path.Combine(_update, "appinfo.json");
            // Checked right after Boot with no frames run, so the copy is already made while Main
            // is being added.
            Assert.True(File.Exists(saved));
            // GetFullPath on both sides, so relative and absolute forms of the same path compare
            // equal.
            Assert.Equal(Path.GetFullPath(saved), Path.GetFullPath(FileUtils.Instance.FullPathForFilename("appinfo.json")));
            AppInfo info = ResourceLoad.GetLocalAppInfo();
            // These values come from the repo's packaged appinfo.json, which was copied in the
            // constructor.
            Assert.Equal("1.0.0", info.appVersion);
            Assert.Equal("base", info.assetTotalHash);
            Assert.Equal(10, info.curLevel);
            Assert.Equal("zh_cn", ResourceLoad.GetLanguageMark());
            Assert.Equal("重试", TipCenter.Instance.GetTipStr("retry"));
            // An unknown tip key gives an empty string, not null.
            Assert.Equal("", TipCenter.Instance.GetTipStr("no_such_tip"));

            // The account server is down: the retry window shows the tip from TipsConfig.
            Assert.True(Player.RunUntil(() => TipWindow() != null, 10));
            Assert.StartsWith("连接更新服务器失败：", TipText(TipWindow()));
            // The retry button's title is the same tip string that GetTipStr("retry") returned
            // above.
            Assert.Equal("重试", TipWindow().GetChild("Btn_Sure").asButton.title);
            Assert.Equal(0, RecordStartUp.Count);
        }

        /// <summary>
        /// A native setter; this file uses it only to set and then clear device.obbPath.
        /// </summary>
        [DllImport("scxcore", CallingConvention = CallingConvention.Cdecl)]
        static extern void ScxTestSetSetting(string key, string value);

        [Fact]
        public void WithAnObbTheStartReadsItsFilesFromTheObbAfterTheUpdateFolder()
        {
            // An OBB install: the packaged appinfo is in the OBB, with its own language, beside a file no folder holds.
            File.Delete(Path.Combine(_app, "Assets", "StreamingAssets", "res", "appinfo.json"));
            // The OBB sits in _dir, outside the app folder, and its entries use the res/ layout of
            // StreamingAssets.
            string obb = Path.Combine(_dir, "main.obb");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(obb)))
                foreach (var (name, text) in new[] { ("res/appinfo.json", "{\"appVersion\":\"1.0.0\",\"curLanguage\":2}"), ("res/obb.txt", "in the obb") })
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    zip.Write(Encoding.UTF8.GetBytes(text));
                }
            // Cleared in the finally block, together with ResetStatics, so the FileUtils and
            // ObbReader built for this OBB are not carried into later tests.
            ScxTestSetSetting("device.obbPath", obb);
            try
            {
                Boot("http://127.0.0.1:" + FreePort() + "/account");
                // The OBB's appinfo has curLanguage 2, which gives En; the repo's copy gives
                // zh_cn, as the test above shows.
                Assert.Equal(LanguageType.En, ResourceLoad.CurLang);
                Assert.Equal("in the obb", Encoding.UTF8.GetString(FileUtils.Instance.GetDataFromFile("obb.txt")));
                // The path is the OBB file's path followed by "/res/obb.txt".
                Assert.Equal(obb + "/res/obb.txt", FileUtils.Instance.FullPathForFilename("obb.txt"));
                // A file found in no location gives null data and an empty path.
                Assert.Null(FileUtils.Instance.GetDataFromFile("nowhere.txt"));
                Assert.Equal("", FileUtils.Instance.FullPathForFilename("nowhere.txt"));

                // The update folder, searched first, wins over the OBB.
                Directory.CreateDirectory(_update);
                File.WriteAllText(Path.Combine(_update, "obb.txt"), "updated");
                // Cached lookups are dropped so that the next read searches again; the file
                // written to the update folder is then found first.
                FileUtils.Instance.PurgeCachedEntries();
                Assert.Equal("updated", Encoding.UTF8.GetString(FileUtils.Instance.GetDataFromFile("obb.txt")));
            }
            finally
            {
                ScxTestSetSetting("device.obbPath", null);
                // Resets statics as well, because FileUtils and ObbReader were built while the OBB
                // setting was active.
                ResetStatics();
            }
        }

        [Fact]
        public void AccountServerErrorsShowRetryAndRetryAsksAgain()
        {
            // The first call answers HTTP 500, the second answers 200 with code 3, and the third
            // answers with the real addresses. Each click on the retry button leads to one more
            // call.
            Serve();
            int calls = 0;
            _server.Account = form =>
            {
                calls++;
                if (calls == 1) return (500, "oops");
                if (calls == 2) return (200, "{\"code\":3}");
                return (200, AddressReply());
            };
            // The installed hash h2 equals the server's, so once the addresses arrive only
            // appinfo.json is fetched.
            Boot(_server.BaseUrl + "account", installedHash: "h2");

            Assert.True(Player.RunUntil(() => TipWindow() != null, 10));
            Assert.StartsWith("连接更新服务器失败：", TipText(TipWindow()));
            Click(TipWindow());
            Assert.True(Player.RunUntil(() => TipWindow() != null, 10));
            Assert.Equal("服务器错误（3）", TipText(TipWindow()));
            Assert.Equal(0, RecordStartUp.Count);

            Click(TipWindow());
            Assert.True(Player.RunUntil(() => RecordStartUp.Count == 1, 10));
            // Distinct collapses the three identical POSTs; action=9 and game_key come from the
            // form that Boot's gameconfig.json drives.
            Assert.Equal(new[] { "POST /account action=9&game_key=101_101_1_1" }, _server.Requests.Where(r => r.StartsWith("POST")).Distinct());
            Assert.Equal(3, calls);
            // Both URLs come from the third reply's updateUrl and force_update_url.
            Assert.Equal(_server.BaseUrl + "res/", InstanceManager.Url.GetUpdateUrl(false));
            Assert.Equal(_server.BaseUrl + "force", InstanceManager.Url.GetForceUpdateUrl());
            // Same app version and hash as the installed one: nothing more is fetched.
            Assert.Equal(new[] { "GET /res/appinfo.json" }, _server.Requests.Where(r => r.StartsWith("GET")));
        }

        [Fact]
        public void NewAppVersionAsksToDownloadTheAppAndGoesNoFurther()
        {
            // The server offers 2.0.0 against the packaged 1.0.0, with updateinfo "1" in the
            // address reply.
            Serve(appVersion: "2.0.0", updateInfo: "1");
            var log = new List<string>();
            Application.LogCallback onLog = (msg, stack, type) => { lock (log) log.Add(msg); };
            Boot(_server.BaseUrl + "account");
            Debug.unityLogger.logEnabled = true;   // Main.Awake turned logging off; the opened URL is logged
            // Subscribed after Boot, so only messages logged after logging is switched back on are
            // collected.
            Application.logMessageReceived += onLog;
            try
            {
                Assert.True(Player.RunUntil(() => Showing("更新确认界面") != null, 10));
                GComponent confirm = Showing("更新确认界面").contentPane;
                Assert.Equal("发现新版本，请下载最新客户端", TipText(confirm));
                Click(confirm);
                Player.RunFrames(5);
                // The list is read under the same lock that the log callback takes.
                lock (log) Assert.Contains("Application.OpenURL: " + _server.BaseUrl + "force", log);
            }
            finally { Application.logMessageReceived -= onLog; }
            Assert.Equal(0, RecordStartUp.Count);
            // Nothing beyond appinfo.json is requested: no asset list and no bundles.
            Assert.DoesNotContain(_server.Requests, r => r.Contains("assetinfo.json") || r.Contains(".unity3d"));
        }

        [Fact]
        public void UpdateCheckFetchesChangedBundlesUpToTheLocalLevel()
        {
            // The three bundles are at levels 0, 10 and 11. The local curLevel is 10, so config
            // (level 0) and ui_update (level 10) are fetched and later (level 11) is not.
            Serve();
            _server.Files["/res/assetinfo.json"] = Encoding.UTF8.GetBytes(AssetInfo(
                ("config.unity3d", "c2", Bundle1, 0), ("ui_update.unity3d", "u2", Bundle2, 10), ("later.unity3d", "l2", Bundle1, 11)));
            // later.unity3d is present on the server, so its absence below comes from the level
            // rule and not from a 404.
            _server.Files["/res/later.unity3d"] = Bundle1;
            Boot(_server.BaseUrl + "account");

            Assert.True(Player.RunUntil(() => RecordStartUp.Count == 1, 10));
            Assert.True(File.Exists(Path.Combine(_update, "config.unity3d")));
            Assert.True(File.Exists(Path.Combine(_update, "ui_update.unity3d")));
            Assert.False(File.Exists(Path.Combine(_update, "later.unity3d")));
            Assert.DoesNotContain("GET /res/later.unity3d", _server.Requests);
            // A bundle left for a higher level keeps the new hash from being recorded.
            Assert.Contains("\"assetTotalHash\":\"base\"", File.ReadAllText(Path.Combine(_update, "appinfo.json")));
        }

        [Fact]
        public void FailedCheckRetriesOnceOnTheSecondUrlThenAsks()
        {
            // Neither a/ nor b/ holds any files, so both appinfo requests get a 404 with an empty
            // body.
            Serve(updateUrl: "a/", updateUrl2: "b/");
            Boot(_server.BaseUrl + "account");

            Assert.True(Player.RunUntil(() => TipWindow() != null, 10));
            // One try on each URL, in order, and then the program stops and asks.
            Assert.Equal(new[] { "GET /a/appinfo.json", "GET /b/appinfo.json" }, _server.Requests.Where(r => r.StartsWith("GET")));
            Assert.StartsWith("连接更新服务器失败：exception", TipText(TipWindow()));
            Assert.Equal(0, RecordStartUp.Count);

            // The first URL comes back; the retry checks again without asking for the addresses.
            _server.Files["/a/appinfo.json"] = _server.Files["/res/appinfo.json"];
            _server.Files["/a/assetinfo.json"] = _server.Files["/res/assetinfo.json"];
            _server.Files["/a/config.unity3d"] = Bundle1;
            _server.Files["/a/ui_update.unity3d"] = Bundle2;
            Click(TipWindow());
            Assert.True(Player.RunUntil(() => RecordStartUp.Count == 1, 10));
            // Still only the original POST: the retry reuses the addresses it already has.
            Assert.Single(_server.Requests, r => r.StartsWith("POST"));
            Assert.Equal(Bundle1, File.ReadAllBytes(Path.Combine(_update, "config.unity3d")));
        }

        [Fact]
        public void DownloadWritesBundlesAndInfoThenASecondStartFindsNothing()
        {
            // No installed hash is given, so the packaged "base" differs from the server's h2 and
            // both bundles are downloaded.
            Serve();
            Boot(_server.BaseUrl + "account");

            Assert.True(Player.RunUntil(() => RecordStartUp.Count == 1, 10));
            Assert.Equal(Bundle1, File.ReadAllBytes(Path.Combine(_update, "config.unity3d")));
            Assert.Equal(Bundle2, File.ReadAllBytes(Path.Combine(_update, "ui_update.unity3d")));
            string assetInfo = File.ReadAllText(Path.Combine(_update, "assetinfo.json"));
            Assert.Contains("\"bundleName\":\"config.unity3d\"", assetInfo);
            Assert.Contains("\"bundleName\":\"ui_update.unity3d\"", assetInfo);
            // h2 is written only after both bundles are saved.
            Assert.Contains("\"assetTotalHash\":\"h2\"", File.ReadAllText(Path.Combine(_update, "appinfo.json")));
            Assert.Equal("更新完成", ProgressText());

            // Second start with the same folder: the hashes match, nothing is downloaded.
            _server.Requests.Clear();
            RecordStartUp.Count = 0;
            Boot(_server.BaseUrl + "account");
            Assert.True(Player.RunUntil(() => RecordStartUp.Count == 1, 10));
            // The second start makes one POST and one GET, because appinfo.json in the update
            // folder now holds h2.
            Assert.Equal(new[] { "POST /account action=9&game_key=101_101_1_1", "GET /res/appinfo.json" }, _server.Requests);
        }

        [Fact]
        public void BundleOfTheWrongSizeIsNotSavedAndTheRetryDownloadsItAgain()
        {
            Serve();
            // One byte short of the fileSize that assetinfo.json declares, so the size check
            // rejects it.
            _server.Files["/res/ui_update.unity3d"] = Bundle2.Take(Bundle2.Length - 1).ToArray();
            Boot(_server.BaseUrl + "account");

            Assert.True(Player.RunUntil(() => TipWindow() != null, 10));
            Assert.Equal("资源下载失败，请重试", TipText(TipWindow()));
            // The bundle with the right size is kept, and the hash stays "base" because the set is
            // not complete.
            Assert.False(File.Exists(Path.Combine(_update, "ui_update.unity3d")));
            Assert.True(File.Exists(Path.Combine(_update, "config.unity3d")));
            Assert.Contains("\"assetTotalHash\":\"base\"", File.ReadAllText(Path.Combine(_update, "appinfo.json")));
            Assert.Equal(0, RecordStartUp.Count);

            // The retry checks again (ending the earlier download threads) and fetches only the missing one.
            _server.Files["/res/ui_update.unity3d"] = Bundle2;
            // Cleared so that the assert below sees only the retry's requests.
            _server.Requests.Clear();
            Click(TipWindow());
            Assert.True(Player.RunUntil(() => RecordStartUp.Count == 1, 10));
            Assert.Equal(Bundle2, File.ReadAllBytes(Path.Combine(_update, "ui_update.unity3d")));
            // config.unity3d was saved on the first try, so the retry does not fetch it again.
            Assert.DoesNotContain("GET /res/config.unity3d", _server.Requests);
        }

        [Fact]
        public void FailingToSaveTheNewHashIsADownloadError()
        {
            // updateinfo "1" makes the program show the confirm window before downloading.
            Serve(updateInfo: "1");
            Boot(_server.BaseUrl + "account");

            Assert.True(Player.RunUntil(() => Showing("更新确认界面") != null, 10));
            GComponent confirm = Showing("更新确认界面").contentPane;
            // The two bundles are 16 and 25 bytes, far below 0.005 MB, so the size shown rounds to
            // 0.00.
            Assert.Equal("new things\n本次更新大小约 0.00 MB", TipText(confirm));
            // appinfo.json can no longer be replaced.
            File.Delete(Path.Combine(_update, "appinfo.json"));
            // A directory at the file's path makes writing appinfo.json there fail.
            Directory.CreateDirectory(Path.Combine(_update, "appinfo.json"));
            Click(confirm);

            Assert.True(Player.RunUntil(() => TipWindow() != null, 10));
            Assert.Equal("资源下载失败，请重试", TipText(TipWindow()));
            // Runs a few more frames to confirm that StartUp is still not reached after the error.
            Player.RunFrames(5);
            Assert.Equal(0, RecordStartUp.Count);
        }

        [Fact]
        public void DownloadByStepChecksAgainWithoutAskingForAddresses()
        {
            Serve();
            // The installed hash already matches, so the first start fetches no bundles.
            Boot(_server.BaseUrl + "account", installedHash: "h2");
            Assert.True(Player.RunUntil(() => RecordStartUp.Count == 1, 10));

            // New resources on the server; a step scene's DownloadByStepManager starts the check.
            _server.Files["/res/appinfo.json"] = Encoding.UTF8.GetBytes("{\"appVersion\":\"1.0.0\",\"assetTotalHash\":\"h3\",\"curLevel\":0,\"curLanguage\":1}");
            _server.Requests.Clear();
            // The type is looked up by name in Main's assembly and added to a new object, which
            // starts the check.
            new GameObject("DownloadByStep").AddComponent(typeof(Main).Assembly.GetType("ResManager.DownloadByStepManager"));

            Assert.True(Player.RunUntil(() => TipWindow() != null, 10));
            Assert.Equal("资源下载完成", TipText(TipWindow()));
            // No POST: the check uses the addresses from the first start.
            Assert.DoesNotContain(_server.Requests, r => r.StartsWith("POST"));
            Assert.Contains("GET /res/config.unity3d", _server.Requests);
            Assert.Contains("\"assetTotalHash\":\"h3\"", File.ReadAllText(Path.Combine(_update, "appinfo.json")));
            // Still 1: the step download does not run StartUp again.
            Assert.Equal(1, RecordStartUp.Count);
        }

        // ---------------------------------------------------------------- harness

        /// <summary>
        /// Boots Main (a new "GameManager" object) with the packaged gameconfig.json pointing at
        /// accountUrl. installedHash: an earlier run of this app version left appinfo.json with this
        /// hash in the update folder.
        /// </summary>
        void Boot(string accountUrl, string installedHash = null, bool startUp = false)
        {
            // gameKey 101_101_1_1 here is the game_key that shows up in the account POST form.
            File.WriteAllText(Path.Combine(_app, "Assets", "StreamingAssets", "gameconfig.json"),
                "{\"gameUrl\":\"" + accountUrl + "\",\"source\":\"0\",\"gameKey\":\"101_101_1_1\"}");
            if (installedHash != null)
                WriteAppInfo(installedHash);
            // Drops the cached FileUtils, ObbReader and local appinfo, so this boot builds them
            // again against the current folders and settings.
            ResetStatics();
            Player.Reset();
            // StartUp runs its command once and drops it: each boot has it as a fresh start would.
            AppFacade.Instance.RegisterCommand(NotiConst.START_UP, startUp ? typeof(StartUpCommand) : typeof(RecordStartUp));
            GameObject gm = new GameObject("GameManager");
            // AddComponent runs Main.Awake at once, which is why tests can check its effects right
            // after Boot returns.
            gm.AddComponent<Main>();
            if (startUp)
                gm.AddComponent<clientMinaApp>();                       // the start scene as the player builds it

        }

        /// <summary>
        /// Their byte lengths become fileSize in AssetInfo, so the download size check compares
        /// against these exact lengths.
        /// </summary>
        static readonly byte[] Bundle1 = Encoding.ASCII.GetBytes("PK-config-bundle");
        static readonly byte[] Bundle2 = Encoding.ASCII.GetBytes("PK-ui-update-bundle-bytes");

        /// <summary>
        /// The test server: the account endpoint answers with AddressReply, /res/ holds app version
        /// 1.0.0 with hash h2 and two changed bundles (levels 0 and 10).
        /// </summary>
        void Serve(string appVersion = "1.0.0", string updateInfo = "0", string updateUrl = "res/", string updateUrl2 = "res/")
        {
            // A new server on each call; Dispose closes the last one stored in _server.
            _server = new TestServer();
            _server.Account = form => (200, AddressReply(updateInfo, updateUrl, updateUrl2));
            // The server's hash h2 differs from the packaged "base", so by default the check finds
            // changed resources.
            _server.Files["/res/appinfo.json"] = Encoding.UTF8.GetBytes(
                "{\"appVersion\":\"" + appVersion + "\",\"assetTotalHash\":\"h2\",\"curLevel\":0,\"curLanguage\":1,\"updateNotice\":\"new things\"}");
            // Two bundles, at levels 0 and 10, both within the packaged curLevel of 10.
            _server.Files["/res/assetinfo.json"] = Encoding.UTF8.GetBytes(AssetInfo(("config.unity3d", "c2", Bundle1, 0), ("ui_update.unity3d", "u2", Bundle2, 10)));
            _server.Files["/res/config.unity3d"] = Bundle1;
            _server.Files["/res/ui_update.unity3d"] = Bundle2;
        }

        /// <summary>
        /// Built from _server.BaseUrl, so _server must already be set; code 0 marks a reply that
        /// carries addresses.
        /// </summary>
        string AddressReply(string updateInfo = "0", string updateUrl = "res/", string updateUrl2 = "res/")
        {
            return "{\"code\":0,\"updateUrl\":\"" + _server.BaseUrl + updateUrl + "\",\"updateUrl2\":\"" + _server.BaseUrl + updateUrl2
                + "\",\"force_update_url\":\"" + _server.BaseUrl + "force\",\"updateinfo\":\"" + updateInfo + "\"}";
        }

        /// <summary>
        /// Builds assetinfo.json with no escaping, so names and hashes must not contain quotes;
        /// fileSize is the byte count, and resources and depends are always empty.
        /// </summary>
        static string AssetInfo(params (string name, string hash, byte[] bytes, int level)[] bundles)
        {
            return "{\"allAssetBundles\":[" + string.Join(",", bundles.Select(b =>
                "{\"bundleName\":\"" + b.name + "\",\"hash\":\"" + b.hash + "\",\"fileSize\":" + b.bytes.Length + ",\"level\":" + b.level
                + ",\"resources\":[],\"depends\":[]}")) + "]}";
        }

        /// <summary>
        /// Calls the button's click handlers directly, with no input events.
        /// </summary>
        static void Click(GComponent pane) { pane.GetChild("Btn_Sure").asButton.onClick.Call(); }

        /// <summary>
        /// Reads the progress bar's title text; the update window must be showing, or the chain of
        /// calls throws.
        /// </summary>
        static string ProgressText()
        {
            return Showing("更新版本界面").contentPane.GetChild("pb").asCom.GetChild("title_Value").asTextField.text;
        }

        /// <summary>
        /// curLevel 10 matches the packaged level, so level rules work the same as without an
        /// installed file.
        /// </summary>
        void WriteAppInfo(string hash)
        {
            Directory.CreateDirectory(_update);
            File.WriteAllText(Path.Combine(_update, "appinfo.json"),
                "{\"appVersion\":\"1.0.0\",\"assetTotalHash\":\"" + hash + "\",\"curLevel\":10,\"curLanguage\":1,\"updateNotice\":\"\"}");
        }

        /// <summary>Process-wide state the program keeps for its lifetime, dropped between tests.</summary>
        static void ResetStatics()
        {
            // Clears the private static fields through reflection, so cached instances are not
            // reused across tests.
            typeof(FileUtils).GetField("s_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(ObbReader).GetField("s_obbReader", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            ResourceLoad.ClearLocalAppInfo();
        }

        static Window Showing(string title)
        {
            // Returns the first showing Window among GRoot's children whose content pane's package
            // item has this name, or null if there is none.
            for (int i = 0; i < GRoot.inst.numChildren; i++)
            {
                Window w = GRoot.inst.GetChildAt(i) as Window;
                if (w != null && w.isShowing && w.contentPane != null && w.contentPane.packageItem != null && w.contentPane.packageItem.name == title)
                    return w;
            }
            return null;
        }

        /// <summary>
        /// Null while no tip window is showing; TipText would throw on null, so tests wait for a
        /// non-null value first.
        /// </summary>
        static GComponent TipWindow() { return Showing("更新提示界面")?.contentPane; }
        static string TipText(GComponent pane) { return pane.GetChild("Txt_Tip").asTextField.text; }

        static int FreePort()
        {
            // Port 0 lets the system pick a free port; stopping the listener hands it back for the
            // caller to use.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static string RepoRoot()
        {
            // Walks up from the test binaries to the first folder that holds Game.csproj.
            for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Game.csproj"))) return d.FullName;
            throw new DirectoryNotFoundException("Game.csproj not found above " + AppContext.BaseDirectory);
        }

        /// <summary>
        /// The account endpoint (/account, form-urlencoded POST, answered by Account) and files by
        /// path (404 when absent) on a free 127.0.0.1 port.
        /// </summary>
        sealed class TestServer : IDisposable
        {
            readonly HttpListener _listener = new HttpListener();
            public readonly string BaseUrl;
            public readonly List<string> Requests = new List<string>();
            /// <summary>
            /// Must be set before any /account request arrives; Serve sets a default and tests may
            /// replace it.
            /// </summary>
            public Func<Dictionary<string, string>, (int status, string body)> Account;
            /// <summary>
            /// Keys are absolute URL paths with a leading slash, such as "/res/appinfo.json".
            /// </summary>
            public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

            public TestServer()
            {
                BaseUrl = "http://127.0.0.1:" + FreePort() + "/";
                _listener.Prefixes.Add(BaseUrl);
                _listener.Start();
                // A background thread, so it does not keep the test process alive.
                new Thread(Loop) { IsBackground = true }.Start();
            }

            void Loop()
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext ctx;
                    // Dispose closes the listener, which makes GetContext throw and ends the loop.
                    try { ctx = _listener.GetContext(); } catch { return; }
                    var form = new Dictionary<string, string>();
                    if (ctx.Request.HasEntityBody)
                    {
                        // Parses a form-urlencoded body: "action=9&game_key=101_101_1_1" gives
                        // action → 9 and game_key → 101_101_1_1.
                        string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                        foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
                        {
                            string[] kv = pair.Split('=');
                            form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
                        }
                    }
                    string path = ctx.Request.Url.AbsolutePath;
                    // Logs "METHOD /path", followed by the form joined with & when there is one,
                    // under a lock because the tests read Requests from their own thread.
                    lock (Requests) Requests.Add(ctx.Request.HttpMethod + " " + path + (form.Count > 0 ? " " + string.Join("&", form.Select(p => p.Key + "=" + p.Value)) : ""));
                    int status = 404;
                    byte[] bytes = new byte[0];
                    // /account is answered by the Account delegate; any other path is served from
                    // Files, and a missing path gets a 404 with an empty body.
                    if (path == "/account")
                    {
                        var reply = Account(form);
                        status = reply.status;
                        bytes = Encoding.UTF8.GetBytes(reply.body);
                    }
                    else
                    {
                        lock (Files)
                            if (Files.TryGetValue(path, out byte[] file)) { status = 200; bytes = file; }
                    }
                    ctx.Response.StatusCode = status;
                    // The content length is set before the body is written.
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            }

            public void Dispose() { _listener.Close(); }
        }
    }
}
