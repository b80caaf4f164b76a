// Stand-in for the asset-bundle build: each folder bundles/<bundleName>/ becomes a zip of its files by their paths.
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace StandInServer;

public static class Bundles
{
    static readonly DateTimeOffset FixedTime = new(2000, 1, 1, 0, 0, 0, TimeSpan.Zero);

    /// <summary>Bundle name → zip bytes, plus "assetinfo.json" listing them with size and md5.</summary>
    public static Dictionary<string, byte[]> Build(string bundlesDir)
    {
        var result = new Dictionary<string, byte[]>();
        var list = new JsonArray();
        if (Directory.Exists(bundlesDir))
        {
            foreach (string dir in Directory.GetDirectories(bundlesDir).OrderBy(d => d, StringComparer.Ordinal))
            {
                string name = Path.GetFileName(dir);
                var files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories)
                    .Select(f => Path.GetRelativePath(dir, f).Replace('\\', '/'))
                    .OrderBy(f => f, StringComparer.Ordinal).ToList();
                byte[] zip = Zip(dir, files);
                result[name] = zip;
                var resources = new JsonArray();
                foreach (string f in files)
                    resources.Add(new JsonObject
                    {
                        ["ResourceName"] = Path.ChangeExtension(f, null).ToLowerInvariant(),
                        ["ResourcePath"] = f,
                    });
                list.Add(new JsonObject
                {
                    ["bundleName"] = name,
                    ["hash"] = Convert.ToHexStringLower(MD5.HashData(zip)),
                    ["fileSize"] = zip.Length,
                    ["level"] = 0,
                    ["resources"] = resources,
                    ["depends"] = new JsonArray(),
                });
                Program.Log($"[res] built {name}: {files.Count} assets, {zip.Length} bytes");
            }
        }
        result["assetinfo.json"] = Encoding.UTF8.GetBytes(new JsonObject { ["allAssetBundles"] = list }.ToJsonString());
        return result;
    }

    // Fixed entry order and times, so the same files give the same bytes and hash at every start.
    static byte[] Zip(string dir, List<string> files)
    {
        var ms = new MemoryStream();
        using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, leaveOpen: true))
            foreach (string f in files)
            {
                var entry = zip.CreateEntry(f, CompressionLevel.Optimal);
                entry.LastWriteTime = FixedTime;
                using var s = entry.Open();
                s.Write(File.ReadAllBytes(Path.Combine(dir, f)));
            }
        return ms.ToArray();
    }
}
