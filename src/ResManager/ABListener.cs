/*
 * Ties asset bundle use counts to this GameObject's lifetime: AddListener increments a bundle's
 * count and records it, and OnDestroy decrements each recorded entry and asks AssetBundleManager
 * to check that bundle.
 */
using UnityEngine;

namespace ResManager
{
    public partial class ABListener : MonoBehaviour
    {
        public void AddListener(AssetBundleInfo abInfo)
        {
            abInfo.AddUse();
            m_useInfoList.Add(abInfo);
        }

        void OnDestroy()
        {
            // Adding a bundle twice records it twice, so each increment is matched by one
            // decrement here.
            for(int i = 0; i < m_useInfoList.Count;i++)
            {
                AssetBundleInfo abInfo = m_useInfoList[i];
                abInfo.SubUse();
                ResManager.AssetBundleManager.CheckAssetBundleInfo(abInfo.abName);
            }
            m_useInfoList.Clear();
        }
    }
} 
