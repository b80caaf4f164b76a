// Stand-in for UnityEngine.AssetBundle and its requests: a bundle file is a zip of its assets by their paths.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_loaded = new List<AssetBundle>();

        string m_file;
        readonly Dictionary<string, byte[]> m_entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> m_assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        AssetBundle() { }

        /// <summary>Reads the bundle (a zip). Null, with an error logged, if the file is missing or not a bundle,
        /// or if the same file is already loaded.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            string full;
            try { full = Path.GetFullPath(path); } catch (Exception) { full = path; }
            foreach (AssetBundle b in s_loaded)
                if (b.m_file == full)
                {
                    Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                    return null;
                }
            if (!File.Exists(full))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            AssetBundle bundle = new AssetBundle { m_file = full };
            bundle.name = Path.GetFileName(full);
            try
            {
                // Every entry is read into memory at load; Unity reads asset data from the file
                // only when it is asked for.
                using (ZipArchive zip = ZipFile.OpenRead(full))
                    foreach (ZipArchiveEntry e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/")) continue;
                        using (Stream s = e.Open())
                        using (MemoryStream ms = new MemoryStream())
                        {
                            s.CopyTo(ms);
                            bundle.m_entries[e.FullName.Replace('\\', '/')] = ms.ToArray();
                        }
                    }
            }
            catch (InvalidDataException)
            {
                Debug.LogError("Failed to read data for the AssetBundle '" + path + "'.");
                return null;
            }
            s_loaded.Add(bundle);
            return bundle;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            AssetBundleCreateRequest req = new AssetBundleCreateRequest(path);
            req.Begin();
            return req;
        }

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (AssetBundle b in s_loaded.ToArray()) b.Unload(unloadAllObjects);
        }

        /// <summary>Entry names, lower case, as Unity lists them.</summary>
        public string[] GetAllAssetNames()
        {
            List<string> names = new List<string>();
            foreach (string k in m_entries.Keys) names.Add(k.ToLowerInvariant());
            return names.ToArray();
        }

        public bool Contains(string name) { return Resolve(name, typeof(Object)) != null; }

        /// <summary>The entry a name means: its full path, or its file name with or without extension (ignoring case);
        /// among several, the one that best fits the asked type.</summary>
        string Resolve(string name, Type type)
        {
            if (string.IsNullOrEmpty(name)) return null;
            name = name.Replace('\\', '/');
            if (m_entries.ContainsKey(name)) return FindKey(name);
            string best = null;
            int bestFit = 0;
            foreach (string k in m_entries.Keys)
            {
                string file = Path.GetFileName(k);
                if (!string.Equals(file, name, StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(Path.GetFileNameWithoutExtension(k), name, StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(k.Substring(0, k.Length - Path.GetExtension(k).Length), name, StringComparison.OrdinalIgnoreCase)) continue;
                int fit = AssetFiles.Fit(k, type);
                if (fit > bestFit) { best = k; bestFit = fit; }
            }
            return best;
        }

        string FindKey(string name)
        {
            foreach (string k in m_entries.Keys) if (string.Equals(k, name, StringComparison.OrdinalIgnoreCase)) return k;
            return null;
        }

        Object Get(string key, Type type)
        {
            if (key == null || AssetFiles.Fit(key, type) == 0) return null;
            if (m_assets.TryGetValue(key, out Object o) && o != null && type.IsInstanceOfType(o)) return o;
            o = AssetFiles.Create(key, () => m_entries[key], type);
            m_assets[key] = o;
            return o;
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }

        public Object LoadAsset(string name, Type type)
        {
            if (m_destroyed) return null;
            return Get(Resolve(name, type), type);
        }

        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return LoadAssetAsync(name, typeof(T)); }

        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            AssetBundleRequest req = new AssetBundleRequest(() => { Object o = LoadAsset(name, type); return o != null ? new[] { o } : new Object[0]; });
            req.Begin();
            return req;
        }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }

        public T[] LoadAllAssets<T>() where T : Object
        {
            Object[] all = LoadAllAssets(typeof(T));
            T[] result = new T[all.Length];
            for (int i = 0; i < all.Length; i++) result[i] = (T)all[i];
            return result;
        }

        public Object[] LoadAllAssets(Type type)
        {
            List<Object> list = new List<Object>();
            if (m_destroyed) return list.ToArray();
            foreach (string k in new List<string>(m_entries.Keys))
            {
                Object o = Get(k, type);
                if (o != null) list.Add(o);
            }
            return list.ToArray();
        }

        public AssetBundleRequest LoadAllAssetsAsync<T>() where T : Object { return LoadAllAssetsAsync(typeof(T)); }

        public AssetBundleRequest LoadAllAssetsAsync(Type type)
        {
            AssetBundleRequest req = new AssetBundleRequest(() => LoadAllAssets(type));
            req.Begin();
            return req;
        }

        /// <summary>Frees the bundle; with true, the assets loaded from it are destroyed too.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in m_assets.Values) if (o != null) DestroyImmediate(o);
            m_assets.Clear();
            m_entries.Clear();
            s_loaded.Remove(this);
            OnDestroyInternal();
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        readonly string m_path;
        AssetBundle m_bundle;

        internal AssetBundleCreateRequest(string path) { m_path = path; }

        public AssetBundle assetBundle { get { return m_bundle; } }

        internal override bool Tick()
        {
            // The bundle loads synchronously on the first tick, blocking that frame; Unity loads
            // it off the main thread.
            m_bundle = AssetBundle.LoadFromFile(m_path);
            Complete();
            return true;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object[] m_result;
        public Object asset { get { return m_result != null && m_result.Length > 0 ? m_result[0] : null; } }
    }

    public class AssetBundleRequest : ResourceRequest
    {
        readonly Func<Object[]> m_load;

        internal AssetBundleRequest(Func<Object[]> load) { m_load = load; }

        internal override bool Tick()
        {
            // The assets load synchronously on the first tick, blocking that frame; Unity loads
            // them in the background.
            m_result = m_load();
            Complete();
            return true;
        }
    }
}
