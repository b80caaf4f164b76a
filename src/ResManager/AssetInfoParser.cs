/*
 * Serializable shapes of the asset info JSON read through JsonUtility: a list of bundles, each
 * with resources, dependencies and size.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ResManager
{
    [System.Serializable]
    public class AssetInfo
    {
        public string bundleName;
        public string hash;
        /// <summary>
        /// Expected byte length of the bundle file; DownloadThread compares each download against
        /// it.
        /// </summary>
        public long fileSize;
        public int level;
        public List<AssetResource> resources = new List<AssetResource>();
        public List<string> depends = new List<string>();

    }
    [System.Serializable]
    public class AssetResource
    {
        public string ResourceName;
        public string ResourcePath;
    }
    [System.Serializable]
    public class AssetTotalInfo
    {
        public List<AssetInfo> allAssetBundles = new List<AssetInfo>();
    }

}
