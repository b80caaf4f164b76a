using System.Collections.Generic;

namespace ResManager
{
    public partial class ABListener
    {
        /// <summary>
        /// Bundles the object uses; released when it is destroyed.
        /// </summary>
        private List<AssetBundleInfo> m_useInfoList = new List<AssetBundleInfo>();
    }
}
