// Stand-in for UnityEngine.Resources and TextAsset: assets are the files under Assets/Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_bytes;

        public TextAsset() : this("") { }
        public TextAsset(string text) { m_bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(string name, byte[] bytes) { this.name = name; m_bytes = bytes; }

        public byte[] bytes { get { return m_bytes; } }

        /// <summary>UTF-8 text, without a byte-order mark.</summary>
        public string text
        {
            get
            {
                int skip = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_bytes, skip, m_bytes.Length - skip);
            }
        }

        public override string ToString() { return text; }
    }

    /// <summary>Turns an asset file into the Object a load asks for (shared by Resources and AssetBundle).</summary>
    internal static class AssetFiles
    {
        static readonly HashSet<string> TextExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { ".json", ".txt", ".bytes", ".lua", ".xml", ".csv", ".html", ".htm", ".yaml", ".fnt" };

        internal static bool IsText(string file) { return TextExtensions.Contains(Path.GetExtension(file)); }

        /// <summary>How well a file fits the requested type: 2 best, 1 usable, 0 not at all.</summary>
        internal static int Fit(string file, Type type)
        {
            string ext = Path.GetExtension(file);
            if (IsText(file)) return type.IsAssignableFrom(typeof(TextAsset)) ? 2 : 0;
            // A prefab file matches only when GameObject or one of its base types is asked for.
            // Asking for a component type therefore finds no file and gives null, whereas Unity's
            // Resources.Load returns that component from the prefab's root.
            if (ext.Equals(".prefab", StringComparison.OrdinalIgnoreCase)) return type.IsAssignableFrom(typeof(GameObject)) ? 2 : 0;
            if (type.IsAssignableFrom(typeof(GameObject))) return 1;
            return CanCreate(type) ? 1 : 0;
        }

        static bool CanCreate(Type type)
        {
            return typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type != typeof(Object)
                && !typeof(Component).IsAssignableFrom(type) && type.GetConstructors(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Length > 0;
        }

        /// <summary>A text file gives a TextAsset, a prefab (or any other file asked for as a GameObject) a blank GameObject
        /// asset, and other files an empty object of the asked type.</summary>
        internal static Object Create(string file, Func<byte[]> read, Type type)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            if (IsText(file)) return new TextAsset(name, read());
            if (type.IsAssignableFrom(typeof(GameObject))) return PrefabFile.Build(name, file.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase) ? read() : null);
            // Image, audio and other non-text, non-prefab files give a fresh object of the asked
            // type. It carries only its name, plus an audio clip's length, and none of the file's
            // content, whereas Unity imports the asset's data.
            Object o = (Object)GameObject.CreateEngineObject(type);
            o.name = name;
            if (o is AudioClip clip) clip.length = AudioClip.LengthOf(read());
            return o;
        }

        internal static GameObject BlankPrefab(string name) { return new GameObject(name, false); }
    }

    public sealed class Resources
    {
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>(StringComparer.Ordinal);

        static string Root { get { return Path.Combine(Application.dataPath, "Resources"); } }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        /// <summary>Assets/Resources/&lt;path&gt;.* (names match ignoring case). A folder-less name with no file,
        /// asked for as a GameObject, gives a blank GameObject; anything else missing gives null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            path = path.Replace('\\', '/').Trim('/');
            string file = FindFile(path, systemTypeInstance);
            string key = file ?? "blank:" + path;
            if (s_cache.TryGetValue(key, out Object cached) && cached != null && systemTypeInstance.IsInstanceOfType(cached)) return cached;
            Object asset = null;
            if (file != null) asset = AssetFiles.Create(file, () => File.ReadAllBytes(file), systemTypeInstance);
            else if (path.IndexOf('/') < 0 && systemTypeInstance.IsAssignableFrom(typeof(GameObject))) asset = AssetFiles.BlankPrefab(path);
            if (asset != null) s_cache[key] = asset;
            return asset;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<T> list = new List<T>();
            string dir = FindDirectory(Root, (path ?? "").Replace('\\', '/').Trim('/'));
            if (dir == null) return list.ToArray();
            foreach (string f in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
            {
                if (f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase) || AssetFiles.Fit(f, typeof(T)) == 0) continue;
                string rel = Path.GetRelativePath(Root, f).Replace('\\', '/');
                rel = rel.Substring(0, rel.Length - Path.GetExtension(rel).Length);
                T asset = Load(rel, typeof(T)) as T;
                if (asset != null) list.Add(asset);
            }
            return list.ToArray();
        }

        static string FindFile(string path, Type type)
        {
            int slash = path.LastIndexOf('/');
            string dir = FindDirectory(Root, slash < 0 ? "" : path.Substring(0, slash));
            if (dir == null) return null;
            string name = path.Substring(slash + 1);
            string best = null;
            int bestFit = 0;
            foreach (string f in Directory.GetFiles(dir))
            {
                if (f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase)) continue;
                if (!string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase)) continue;
                int fit = AssetFiles.Fit(f, type);
                if (fit > bestFit) { best = f; bestFit = fit; }
            }
            return best;
        }

        static string FindDirectory(string root, string rel)
        {
            string dir = root;
            if (!Directory.Exists(dir)) return null;
            foreach (string part in rel.Split('/'))
            {
                if (part.Length == 0) continue;
                string next = null;
                foreach (string d in Directory.GetDirectories(dir))
                    if (string.Equals(Path.GetFileName(d), part, StringComparison.OrdinalIgnoreCase)) { next = d; break; }
                if (next == null) return null;
                dir = next;
            }
            return dir;
        }
    }
}
