/*
 * Tests MinaClient against a bare TcpListener that plays the server's side of the framing. Each
 * frame is a 4-byte payload length, a byte at index 4 that is 0 in both directions here, a gzip
 * flag at index 5, and then UTF-8 JSON, compressed when the flag is 1. The client's connect status
 * and server messages arrive as out-events. They reach Listener only when Pump drains the out
 * queue on the test thread, so every check of a Listener waits through Pump first.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LitJson;
using Xunit;

namespace Game.Tests
{
    [Collection("Mina")]
    public partial class NetworkTests
    {
        /// <summary>
        /// Keeps the arguments of the two out-events it is registered for, in arrival order; each
        /// server message is stored as (eventid, retcode, result).
        /// </summary>
        public class Listener
        {
            public readonly List<bool> status = new List<bool>();
            public readonly List<object[]> msgs = new List<object[]>();
            public void onConnectStatus(bool ok) { status.Add(ok); }
            public void onEventBackFromServer(int eventid, int retcode, object result) { msgs.Add(new object[] { eventid, retcode, result }); }
        }

        /// <summary>
        /// Drains the out-event queue every 5 ms for up to 5 seconds, then asserts done once more,
        /// so a timeout fails here with "timed out" rather than at a later index into an empty
        /// list.
        /// </summary>
        static void Pump(Func<bool> done)
        {
            var end = DateTime.UtcNow.AddSeconds(5);
            while (!done() && DateTime.UtcNow < end)
            {
                Mina.Event.processOutEvents();
                Thread.Sleep(5);
            }
            Assert.True(done(), "timed out");
        }

        /// <summary>
        /// Builds a frame as the server sends it. For example, "{}" unzipped gives 8 bytes: 02 00
        /// 00 00, then 0, then flag 0, then '{' '}'. Byte 4 stays 0 because new arrays are zeroed.
        /// </summary>
        static byte[] Frame(string json, bool gzip)
        {
            byte[] payload = Encoding.UTF8.GetBytes(json);
            if (gzip)
            {
                var ms = new MemoryStream();
                // leaveOpen is true so ms can still be read after the GZipStream is disposed; the
                // disposal writes the gzip trailer before ToArray copies the bytes.
                using (var gz = new GZipStream(ms, CompressionLevel.Fastest, true)) gz.Write(payload, 0, payload.Length);
                payload = ms.ToArray();
            }
            var frame = new byte[6 + payload.Length];
            BitConverter.GetBytes(payload.Length).CopyTo(frame, 0);   // little-endian length
            frame[5] = (byte)(gzip ? 1 : 0);
            payload.CopyTo(frame, 6);
            return frame;
        }

        /// <summary>
        /// Reads one frame the client sent and asserts both flag bytes are 0, so requests are
        /// expected uncompressed; it then parses exactly the length-prefixed payload as JSON.
        /// </summary>
        static JsonData ReadFrame(NetworkStream s)
        {
            byte[] head = ReadExactly(s, 6);
            Assert.Equal(0, head[4]);
            Assert.Equal(0, head[5]);
            int len = BitConverter.ToInt32(head, 0);
            return JsonMapper.ToObject(Encoding.UTF8.GetString(ReadExactly(s, len)));
        }

        static byte[] ReadExactly(NetworkStream s, int n)
        {
            var b = new byte[n];
            int got = 0;
            // NetworkStream.Read may return fewer bytes than asked, so the loop keeps reading; a
            // return of 0 means the peer closed and ends the read with EndOfStreamException.
            while (got < n) { int r = s.Read(b, got, n - got); if (r <= 0) throw new EndOfStreamException(); got += r; }
            return b;
        }

        [Fact]
        public void TalksToAServerSpeakingTheFraming()
        {
            // Port 0 lets the OS choose a free port, which is then read back from LocalEndpoint.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            var l = new Listener();
            var client = new Mina.MinaClient();
            try
            {
                Mina.Event.registerOut("onConnectStatus", l, "onConnectStatus");
                Mina.Event.registerOut("onEventBackFromServer", l, "onEventBackFromServer");

                client.ConnectServer("127.0.0.1", port);
                using var peer = server.AcceptTcpClient();
                peer.ReceiveTimeout = 5000;
                var s = peer.GetStream();
                Pump(() => l.status.Count == 1);
                Assert.True(l.status[0]);
                Assert.True(client.IsConnecting());

                // Arguments after the event id are name/value pairs that go into "p"; the double
                // 2.6 is expected to arrive as 3.
                client.SendClientCall(101, "name", "abc", "n", 5, "d", 2.6);
                client.SendClientCall(102, "f", 1.5f);          // float: rejected, nothing sent
                client.SendClientCall(103, "b", true);          // bool: rejected
                client.SendClientCall(104);                     // no args: no "p"
                using var lua = new LuaInterface.LuaState();
                lua.Start();
                lua.DoString("t = {4, 'x', 1.6, {k = 2}}");
                client.SendClientCall(105, "list", lua.GetTable("t"));

                // Only three frames are expected, for 101, 104 and 105. "c" counts calls: 101 gets
                // 1, the rejected 102 and 103 use 2 and 3, so 104 gets 4.
                JsonData req = ReadFrame(s);
                Assert.Equal(101, (int)req["e"]);
                Assert.Equal(1, (int)req["c"]);
                Assert.Equal("abc", (string)req["p"]["name"]);
                Assert.Equal(5, (int)req["p"]["n"]);
                Assert.Equal(3, (int)req["p"]["d"]);            // doubles go as rounded ints
                req = ReadFrame(s);
                Assert.Equal(104, (int)req["e"]);
                Assert.Equal(4, (int)req["c"]);                 // rejected calls used up their call ids
                Assert.False(req.Keys.Contains("p"));
                req = ReadFrame(s);
                // Inside a Lua table, 1.6 is expected to be sent as 2 and the nested table as a
                // JSON object.
                Assert.Equal("[4,\"x\",2,{\"k\":2}]", req["p"]["list"].ToJson());

                // A reply and a gzip push in one write, the push split over two writes.
                byte[] reply = Frame("{\"e\":101,\"r\":1,\"p\":{\"x\":7}}", false);
                byte[] push = Frame("{\"e\":3,\"r\":1,\"p\":{\"role\":{\"name\":\"n1\"}}}", true);
                // both holds the whole reply plus the push's first 10 bytes, which are its 6-byte
                // header and 4 payload bytes. The client has to keep that partial frame until the
                // rest arrives after the 50 ms pause.
                var both = new byte[reply.Length + 10];
                reply.CopyTo(both, 0);
                Array.Copy(push, 0, both, reply.Length, 10);
                s.Write(both, 0, both.Length);
                s.Flush();
                Thread.Sleep(50);
                s.Write(push, 10, push.Length - 10);

                // The reply must come first, then the push, decompressed and parsed into JsonData.
                Pump(() => l.msgs.Count == 2);
                Assert.Equal(101, l.msgs[0][0]);
                Assert.Equal(1, l.msgs[0][1]);
                Assert.Equal(7, (int)((JsonData)l.msgs[0][2])["x"]);
                Assert.Equal(3, l.msgs[1][0]);
                Assert.Equal("n1", (string)((JsonData)l.msgs[1][2])["role"]["name"]);

                peer.Close();                                   // server gone: (-1, 1, ...)
                // After the peer closes, the third message is expected as event -1 with retcode 1,
                // and the client no longer reports itself as connecting.
                Pump(() => l.msgs.Count == 3);
                Assert.Equal(-1, l.msgs[2][0]);
                Assert.Equal(1, l.msgs[2][1]);
                Assert.False(client.IsConnecting());
            }
            finally
            {
                // The client is destroyed and the listener stopped even if an assertion fails, so
                // the next test starts without a live connection.
                client.destroy();
                server.Stop();
            }
        }

        [Fact]
        public void ARefusedConnectionReportsFalse()
        {
            // The port was just free; once probe stops, nothing listens on it, so connecting is
            // refused.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();                                       // nothing listens there now
            var l = new Listener();
            var client = new Mina.MinaClient();
            try
            {
                Mina.Event.registerOut("onConnectStatus", l, "onConnectStatus");
                client.ConnectServer("127.0.0.1", port);
                Pump(() => l.status.Count == 1);
                Assert.False(l.status[0]);
                Assert.False(client.IsConnecting());
                // Sending while not connected must not throw; no further check is made on it.
                client.SendClientCall(101, "n", 1);             // not connected: dropped quietly
            }
            finally
            {
                client.destroy();
            }
        }
    }
}
