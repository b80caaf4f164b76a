// Stand-in for the Mina TCP game server: 6-byte little-endian framed JSON requests, replies and pushes.
using System.Buffers.Binary;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;

namespace StandInServer;

/// <summary>
/// Frame: payload length (uint32 little-endian, header not counted), encrypt flag, compress flag (gzip), payload.
/// Request {"e":id,"c":callId,"p":{...}} → reply {"e":id,"r":1,"c":callId,"p":mina/replies.json[id]},
/// or r=0 when no reply is stored. After the login request's reply, mina/pushes.json is sent in order.
/// </summary>
public sealed class MinaServer
{
    const int MaxFrame = 16 << 20;
    readonly Settings _settings;
    readonly TcpListener _listener;
    readonly List<TcpClient> _clients = new();
    int _nextId;

    public MinaServer(Settings settings)
    {
        _settings = settings;
        _listener = new TcpListener(IPAddress.Parse(settings.Host), settings.TcpPort);
    }

    string MinaDir => Path.Combine(_settings.DataDir, "mina");

    public void Start()
    {
        _listener.Start();
        new Thread(AcceptLoop) { IsBackground = true, Name = "tcp" }.Start();
    }

    public void Stop()
    {
        _listener.Stop();
        lock (_clients)
        {
            foreach (var c in _clients) c.Close();
            _clients.Clear();
        }
    }

    void AcceptLoop()
    {
        while (true)
        {
            TcpClient client;
            try { client = _listener.AcceptTcpClient(); }
            catch (Exception) { return; }
            int id = Interlocked.Increment(ref _nextId);
            lock (_clients) _clients.Add(client);
            new Thread(() => Serve(client, id)) { IsBackground = true, Name = "tcp#" + id }.Start();
        }
    }

    void Serve(TcpClient client, int id)
    {
        string tag = $"[tcp #{id}]";
        Program.Log($"{tag} connected from {client.Client.RemoteEndPoint}");
        client.NoDelay = true;
        try
        {
            var stream = client.GetStream();
            var header = new byte[6];
            while (true)
            {
                if (!ReadExactly(stream, header)) break;
                uint len = BinaryPrimitives.ReadUInt32LittleEndian(header);
                if (len > MaxFrame) { Program.Log($"{tag} frame of {len} bytes refused"); break; }
                var payload = new byte[len];
                if (!ReadExactly(stream, payload)) break;
                if (header[5] != 0) payload = Gunzip(payload);
                Handle(stream, tag, Encoding.UTF8.GetString(payload).TrimEnd('\0'));
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        finally
        {
            lock (_clients) _clients.Remove(client);
            client.Close();
            Program.Log($"{tag} disconnected");
        }
    }

    void Handle(NetworkStream stream, string tag, string text)
    {
        JsonObject? msg = null;
        try { msg = JsonNode.Parse(text) as JsonObject; } catch (System.Text.Json.JsonException) { }
        if (msg == null || msg["e"] is not JsonValue ev || !ev.TryGetValue(out int e))
        {
            Program.Log($"{tag} <- bad message: {text}");
            return;
        }
        Program.Log($"{tag} <- {text}");

        JsonNode? stored = Load("replies.json")?[e.ToString()];
        var reply = new JsonObject { ["e"] = e, ["r"] = stored != null ? 1 : 0 };
        if (msg["c"] != null) reply["c"] = msg["c"]!.DeepClone();
        if (stored != null) reply["p"] = stored.DeepClone();
        else Program.Log($"{tag} no reply stored for {e}: r=0");
        Send(stream, tag, reply, false, "reply");

        if (e != _settings.LoginRequest) return;
        if (Load("pushes.json") is not JsonArray pushes) return;
        foreach (var push in pushes.OfType<JsonObject>())
        {
            var frame = new JsonObject { ["e"] = push["e"]!.DeepClone(), ["r"] = 1 };
            if (push["p"] != null) frame["p"] = push["p"]!.DeepClone();
            Send(stream, tag, frame, push["gzip"]?.GetValue<bool>() == true, "push");
        }
    }

    // Read at each use, so the data can be edited while the server runs.
    JsonNode? Load(string file)
    {
        string path = Path.Combine(MinaDir, file);
        try { return File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)) : null; }
        catch (System.Text.Json.JsonException ex) { Program.Log($"[tcp] {path}: {ex.Message}"); return null; }
    }

    static void Send(NetworkStream stream, string tag, JsonObject message, bool gzip, string kind)
    {
        byte[] payload = Encoding.UTF8.GetBytes(message.ToJsonString());
        int plain = payload.Length;
        if (gzip) payload = Gzip(payload);
        var frame = new byte[6 + payload.Length];
        BinaryPrimitives.WriteUInt32LittleEndian(frame, (uint)payload.Length);
        frame[4] = 0;
        frame[5] = (byte)(gzip ? 1 : 0);
        payload.CopyTo(frame, 6);
        lock (stream) stream.Write(frame);
        Program.Log($"{tag} -> {kind} e={message["e"]} r={message["r"]} ({plain} bytes{(gzip ? $", gzip {payload.Length}" : "")})");
    }

    static bool ReadExactly(Stream s, byte[] buffer)
    {
        try { s.ReadExactly(buffer); return true; }
        catch (EndOfStreamException) { return false; }
    }

    static byte[] Gzip(byte[] data)
    {
        var ms = new MemoryStream();
        using (var gz = new GZipStream(ms, CompressionLevel.Optimal, leaveOpen: true)) gz.Write(data);
        return ms.ToArray();
    }

    static byte[] Gunzip(byte[] data)
    {
        using var gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress);
        var ms = new MemoryStream();
        gz.CopyTo(ms);
        return ms.ToArray();
    }
}
