/*
 * Loads an asset by name from asset bundles when AppConst.UseAssetBundle is set, or from Resources
 * otherwise. Only the bundle path keeps reference data: a count per loaded object's instance ID
 * and the name it was asked for.
 */
using LuaFramework;

namespace ResManager
{
    public partial class ResourceLoad
    {
        /// <summary>
        /// Loads an asset by name. From bundles, the bundle is retained and the asset counted, so
        /// UnloadResource releases it.
        /// </summary>
        public static T LoadResource<T>(string name) where T : UnityEngine.Object
        {
            if (AppConst.UseAssetBundle)
            {
                // A name with no known bundle entry returns null before any bundle is retained or
                // any count is touched.
                string fullName = AssetBundleManager.FindFullName(name);
                if (fullName == null)
                {
                    return null;
                }

                T res = AssetBundleManager.LoadAssetAndRetainAB<T>(fullName);
                if (null == res)
                {
                    // The load has already retained the bundle, so a failed load releases that
                    // retain before returning null.
                    AssetBundleManager.ReleaseAB(fullName);
                    return null;
                }

                // Counts are keyed by instance ID, so two loads of one asset give one entry with
                // count 2. On a first load TryGetValue leaves count at 0.
                int instanceId = res.GetInstanceID();
                int count;
                m_refrenceCountDic.TryGetValue(instanceId, out count);
                m_refrenceCountDic[instanceId] = count + 1;
                m_refrencePathDic[instanceId] = name;
                return res;
            }

            // Nothing is counted on this path.
            return UnityEngine.Resources.Load<T>(name);
        }
    }
}
