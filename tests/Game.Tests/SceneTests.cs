/*
 * Tests Mina.Event's two queues, in and out. A fire call only queues the call. The matching
 * process call delivers it on the thread that calls it, exactly once, and neither queue carries
 * the other's events. Deregistering also drops calls already queued for that listener. A throwing
 * listener does not stop the rest of the batch, and registering a method name that does not exist
 * returns false. Further tests check that MinaMain drains the out queue each frame, and that
 * LoginManager and SocketCommand call the Lua globals that StartLua defines.
 */
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    // Mina.Event is process-wide; tests touching it share one collection so they do not run at once.
    [Collection("Mina")]
    public partial class SceneTests
    {
        /// <summary>
        /// Records each call as text, together with the managed id of the calling thread, so tests
        /// can check where delivery happened; onBoom always throws.
        /// </summary>
        public class Listener
        {
            public readonly List<string> got = new List<string>();
            public int thread;
            public void onStep(int mapId, int step) { got.Add(mapId + ":" + step); thread = Thread.CurrentThread.ManagedThreadId; }
            public void onStatus(bool ok) { got.Add("status:" + ok); thread = Thread.CurrentThread.ManagedThreadId; }
            public void onBoom() { throw new System.InvalidOperationException("boom"); }
        }

        [Fact]
        public void FireOutFromAnotherThreadIsDeliveredOnProcessOutEvents()
        {
            var l = new Listener();
            Mina.Event.registerOut("scene.test.status", l, "onStatus");
            var t = new Thread(() => Mina.Event.fireOut("scene.test.status", new object[] { true }));
            t.Start(); t.Join();

            // The worker thread has already joined, so an empty list proves fireOut only queued
            // the call.
            Assert.Empty(l.got);                      // queued, not called on the socket thread
            Mina.Event.processInEvents();             // the other side's queue does not carry it
            Assert.Empty(l.got);
            Mina.Event.processOutEvents();
            Assert.Equal(new[] { "status:True" }, l.got);
            // Delivery ran on the test thread, the one that called processOutEvents, not on the
            // worker that fired.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, l.thread);
            Mina.Event.processOutEvents();            // delivered once
            Assert.Single(l.got);
        }

        [Fact]
        public void MinaMainRunsOutEventsEachFrame()
        {
            UnityEngine.Player.Reset();
            new UnityEngine.GameObject("GameManager").AddComponent<Mina.MinaMain>();
            var l = new Listener();
            Mina.Event.registerOut("scene.test.frame", l, "onStatus");
            var t = new Thread(() => Mina.Event.fireOut("scene.test.frame", false));
            t.Start(); t.Join();
            // One frame is enough: MinaMain's frame update drains the out queue filled by the
            // worker.
            UnityEngine.Player.RunFrames(1);
            Assert.Equal(new[] { "status:False" }, l.got);
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, l.thread);
            UnityEngine.Player.Reset();
        }

        /// <summary>
        /// Resets the player, creates a GameManager that survives scene loads, starts the Lua
        /// manager and runs chunk to define the globals the tested code calls. Callers reset the
        /// player when done.
        /// </summary>
        static LuaFramework.LuaManager StartLua(string chunk)
        {
            UnityEngine.Player.Reset();
            UnityEngine.Object.DontDestroyOnLoad(new UnityEngine.GameObject("GameManager"));
            var luaMgr = AppFacade.Instance.AddManager<LuaFramework.LuaManager>(LuaFramework.ManagerName.Lua);
            luaMgr.lua.Start();
            luaMgr.DoString(chunk);
            return luaMgr;
        }

        [Fact]
        public void LoginManagerHandsTheLoginUiToLua()
        {
            var luaMgr = StartLua("GlobalFunc = {LoadingLoginUI = function() shown = (shown or 0) + 1 end}");
            // Only adding the LoginManager is expected to call GlobalFunc.LoadingLoginUI, exactly
            // once, since the counter starts from nil.
            AppFacade.Instance.AddManager<LuaFramework.LoginManager>("LoginManager");
            // Convert.ToInt64 makes the check independent of which numeric type the Lua value
            // comes back as.
            Assert.Equal(1L, System.Convert.ToInt64(luaMgr.lua["shown"]));
            UnityEngine.Player.Reset();
        }

        [Fact]
        public void SocketCommandPassesTheMessageToLua()
        {
            var luaMgr = StartLua("Network = {OnSocket = function(id, buf) got = id; gotBuf = buf ~= nil end}");
            var buffer = new LuaFramework.ByteBuffer();
            // The message's body pairs id 102 with the buffer; Network.OnSocket is expected to
            // receive both, the buffer as non-nil.
            new SocketCommand().Execute(new Message("DispatchMessage", new KeyValuePair<int, LuaFramework.ByteBuffer>(102, buffer)));
            Assert.Equal(102L, System.Convert.ToInt64(luaMgr.lua["got"]));
            Assert.Equal(true, luaMgr.lua["gotBuf"]);
            UnityEngine.Player.Reset();
        }

        [Fact]
        public void DeregisterStopsDeliveryAndDropsQueuedCalls()
        {
            var a = new Listener();
            var b = new Listener();
            Mina.Event.registerIn("scene.test.step", a, "onStep");
            Mina.Event.registerIn("scene.test.step", b, "onStep");
            Mina.Event.fireIn("scene.test.step", 3, 0);
            Mina.Event.deregisterIn("scene.test.step", a, "onStep");   // queued call for a is dropped too
            Mina.Event.processInEvents();
            Assert.Empty(a.got);
            Assert.Equal(new[] { "3:0" }, b.got);

            // Deregistering by object alone removes all of b's registrations, so the second fire
            // reaches nobody.
            Mina.Event.deregisterIn(b);
            Mina.Event.fireIn("scene.test.step", 3, 1);
            Mina.Event.processInEvents();
            Assert.Single(b.got);
        }

        [Fact]
        public void AThrowingListenerDoesNotStopTheOthers()
        {
            var bad = new Listener();
            var good = new Listener();
            Mina.Event.registerIn("scene.test.boom", bad, "onBoom");
            Mina.Event.registerIn("scene.test.boom2", good, "onStep");
            // The two events have different names, yet both sit in one in-queue batch; bad's
            // exception must not prevent good's call.
            Mina.Event.fireIn("scene.test.boom");
            Mina.Event.fireIn("scene.test.boom2", 4, 1);
            Mina.Event.processInEvents();
            Assert.Equal(new[] { "4:1" }, good.got);
            Mina.Event.deregisterIn(bad);
            Mina.Event.deregisterIn(good);
        }

        [Fact]
        public void RegisteringAMissingMethodIsRefused()
        {
            var l = new Listener();
            // An unknown method name is refused at registration, so the following fire has nothing
            // to queue.
            Assert.False(Mina.Event.registerIn("scene.test.none", l, "noSuchMethod"));
            Mina.Event.fireIn("scene.test.none");
            Mina.Event.processInEvents();             // nothing queued, nothing thrown
        }
    }
}
