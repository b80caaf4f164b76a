using UnityEngine;

namespace ResManager
{
    public partial class AssetBundleInfo
    {
        /// <summary>
        /// Loads an asset from the bundle by its path, once: later calls return the loaded one.
        /// </summary>
        public T LoadAsset<T>(string assetPath) where T : Object
        {
            UpdateUsedTime();
            Object asset;
            if (m_loaded.TryGetValue(assetPath, out asset))
            {
                return asset as T;
            }
            if (null == m_assetBundle)
            {
                Debug.LogWarning("尚未加载assetbundle");
                return null;
            }
            T loaded = m_assetBundle.LoadAsset<T>(assetPath);
            if (null != loaded)
            {
                m_loaded.Add(assetPath, loaded);
            }
            return loaded;
        }
    }
}
