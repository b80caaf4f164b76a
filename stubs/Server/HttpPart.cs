// Stand-in for the account server (action 9: server addresses) and the update file server (/res/).
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Web;

namespace StandInServer;

public sealed class HttpPart
{
    readonly Settings _settings;
    readonly HttpListener _listener = new();
    readonly string _resDir;
    Dictionary<string, byte[]> _built = new();

    public HttpPart(Settings settings)
    {
        _settings = settings;
        _resDir = Path.Combine(settings.DataDir, "res");
        _listener.Prefixes.Add($"http://{settings.Host}:{settings.HttpPort}/");
    }

    string BaseUrl => $"http://{_settings.Host}:{_settings.HttpPort}/";

    public void Start()
    {
        _built = Bundles.Build(Path.Combine(_settings.DataDir, "bundles"));
        _listener.Start();
        new Thread(Loop) { IsBackground = true, Name = "http" }.Start();
    }

    public void Stop()
    {
        try { if (_listener.IsListening) _listener.Stop(); _listener.Close(); } catch (ObjectDisposedException) { }
    }

    void Loop()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = _listener.GetContext(); }
            catch (Exception) { return; }
            ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
        }
    }

    void Handle(HttpListenerContext ctx)
    {
        var req = ctx.Request;
        string path = Uri.UnescapeDataString(req.Url!.AbsolutePath);
        int status;
        byte[] body;
        string type = "application/octet-stream";
        string note = "";
        try
        {
            if (path.StartsWith("/res/"))
            {
                (status, body) = ResFile(path.Substring(5));
                if (path.EndsWith(".json")) type = "application/json; charset=utf-8";
            }
            else if (path == "/account" && req.HttpMethod == "POST")
            {
                NameValueCollection form = ReadForm(req);
                note = $" action={form["action"]} game_key={form["game_key"]}";
                JsonObject reply = Account(form);
                note += $" code={reply["code"]}";
                (status, body, type) = (200, Encoding.UTF8.GetBytes(reply.ToJsonString()), "application/json; charset=utf-8");
            }
            else
            {
                (status, body) = (404, Encoding.UTF8.GetBytes("not found"));
            }
        }
        catch (Exception e)
        {
            (status, body) = (500, Encoding.UTF8.GetBytes(e.Message));
        }
        Program.Log($"[http] {req.HttpMethod} {path}{note} -> {status} ({body.Length} bytes)");
        try
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body);
            ctx.Response.Close();
        }
        catch (Exception e) { Program.Log("[http] write failed: " + e.Message); }
    }

    // Form fields from an application/x-www-form-urlencoded body, plus any in the query string.
    static NameValueCollection ReadForm(HttpListenerRequest req)
    {
        var form = HttpUtility.ParseQueryString(req.Url!.Query);
        if (req.HasEntityBody)
        {
            using var reader = new StreamReader(req.InputStream, req.ContentEncoding ?? Encoding.UTF8);
            form.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
        }
        return form;
    }

    // Every value but code is a string: the client stores them as strings.
    JsonObject Account(NameValueCollection form)
    {
        if (form["action"] != "9")
            return new JsonObject { ["code"] = 1, ["msg"] = "unknown action" };
        return new JsonObject
        {
            ["code"] = 0,
            ["updateUrl"] = BaseUrl + "res/",
            ["updateUrl2"] = BaseUrl + "res/",
            ["force_update_url"] = BaseUrl + "app/",
            ["updateinfo"] = _settings.UpdateInfo,
            ["gameHost"] = _settings.Host,
            ["gamePort"] = _settings.TcpPort.ToString(),
        };
    }

    // Bundles and assetinfo.json built at start, otherwise a file in res/.
    (int, byte[]) ResFile(string name)
    {
        if (_built.TryGetValue(name, out byte[]? built)) return (200, built);
        string root = Path.GetFullPath(_resDir) + Path.DirectorySeparatorChar;
        string full = Path.GetFullPath(Path.Combine(_resDir, name));
        if (!full.StartsWith(root, StringComparison.Ordinal) || !File.Exists(full))
            return (404, Encoding.UTF8.GetBytes("not found"));
        return (200, File.ReadAllBytes(full));
    }
}
