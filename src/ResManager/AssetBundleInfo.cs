/*
 * Tracks one asset bundle: it opens the bundle file synchronously or asynchronously, queues asset
 * preload requests and counts its holders. While asynchronous creation runs, asset names wait in a
 * list until IsPreloadBundle sees it finish and turns them into load requests. IsPreloadDone is
 * polled to drive that progress for the bundle and its dependencies. IsUnused tells the owner when
 * the bundle may be disposed.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ResManager
{
    public partial class AssetBundleInfo
    {
        /// <summary>
        /// Counts load calls per file path across all instances; GetFguiAssetBundle in the manager
        /// adds to it too.
        /// </summary>
        public static Dictionary<string, int> TestUse = new Dictionary<string, int>();
        /// <summary>
        /// Raised by Retain, including once per dependent bundle through AddDepencey, and lowered
        /// by Release; it and m_useCount must both be zero for IsUnused.
        /// </summary>
        private int m_refCount;
        private int m_useCount;
        private AssetBundle m_assetBundle;
        private Dictionary<string, Object> m_loaded;

        public string abName;
        /// <summary>
        /// Pending requests are cleared only by IsPreloadDone, so a preloaded bundle counts as in
        /// use until that has returned true.
        /// </summary>
        public bool IsUnused
        {
            get { return m_requestList.Count == 0 && m_useCount == 0 && m_refCount == 0 && null == m_bundleCreateRequest; }
        }
        private float m_usedTime;
        private List<AssetBundleInfo> m_depABInfoList;

        private AssetBundleCreateRequest m_bundleCreateRequest;
        private List<string> m_waitPreloadList;
        private List<AssetBundleRequest> m_requestList;


        public AssetBundleInfo(string assetBundleName)
        {
            m_loaded = new Dictionary<string, Object>();
            m_depABInfoList = new List<AssetBundleInfo>();
            m_waitPreloadList = new List<string>();
            m_requestList = new List<AssetBundleRequest>();
            abName = assetBundleName;
        }

        /// <summary>
        /// bPreload true starts a creation that IsPreloadBundle completes later; false blocks until
        /// the bundle is open.
        /// </summary>
        public void LoadBundle(string abPath, bool bPreload)
        {
            if (TestUse.ContainsKey(abPath))
            {
                TestUse[abPath] += 1;
            }
            else
            {
                TestUse.Add(abPath, 1);
            }

            if (bPreload)
            {
                m_bundleCreateRequest = AssetBundle.LoadFromFileAsync(abPath);
            }
            else
            {
                m_assetBundle = AssetBundle.LoadFromFile(abPath);
            }
        }

        public void AddUse()
        {
            m_useCount += 1;
        }
        public void SubUse()
        {
            m_useCount -= 1;
        }

        public void Retain()
        {
            m_refCount += 1;
        }

        public void Release()
        {
            m_refCount -= 1;
        }

        private void UpdateUsedTime()
        {
            m_usedTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Names already in m_loaded are skipped; during creation the name waits in
        /// m_waitPreloadList; with no bundle at all only a warning is logged.
        /// </summary>
        public void Preload<T>(string assetName) where  T:Object
        {
            if (m_loaded.ContainsKey(assetName))
            {
                return;
            }
            if (m_bundleCreateRequest != null)
            {
                m_waitPreloadList.Add(assetName);
            }
            else
            {
                if (null == m_assetBundle)
                {
                    Debug.LogWarning("尚未加载assetbundle");
                    return;
                }

                AssetBundleRequest ar = m_assetBundle.LoadAssetAsync<T>(assetName);
                m_requestList.Add(ar);
            }
            
        }
        public void PreloadAll<T>() where T: Object
        {
            // While creation is still running, nothing is requested and nothing is queued for
            // later.
            if (m_bundleCreateRequest != null)
            {
                //禁止加载全部资源售后加载
            }
            else
            {
                if (null == m_assetBundle)
                {
                    Debug.LogWarning("尚未加载assetbundle");
                    return;
                }
                AssetBundleRequest ar = m_assetBundle.LoadAllAssetsAsync<T>();
                m_requestList.Add(ar);
            }
        }

        /// <summary>
        /// Returns true only while creation is running. The request is cleared before the replay,
        /// so each Preload call takes the request branch instead of queueing into the list being
        /// walked.
        /// </summary>
        public bool IsPreloadBundle()
        {
            if (m_bundleCreateRequest == null)
            {
                return false;
            }
            if (m_bundleCreateRequest.isDone)
            {
                m_assetBundle = m_bundleCreateRequest.assetBundle;
                m_bundleCreateRequest = null;
                for (int i=0; i<m_waitPreloadList.Count; i++)
                {
                    Preload<Object>(m_waitPreloadList[i]);
                }
                m_waitPreloadList.Clear();
                return false;
            }
            return true;
        }

        public bool IsPreloadDone()
        {
            // Polling dependencies first also completes their creation; any still running makes
            // this return false.
            for (int i=0; i< m_depABInfoList.Count; i++)
            {
                if(m_depABInfoList[i].IsPreloadBundle())
                {
                    return false;
                }
            }
            if(IsPreloadBundle())
            {
                return false;
            }
            for (int i = 0; i < m_requestList.Count; i++)
            {
                if (!m_requestList[i].isDone)
                {
                    return false;
                }
            }
            m_requestList.Clear();
            return true;
        }

        public void AddDepencey(AssetBundleInfo depInfo)
        {
            if (depInfo != null)
            {
                m_depABInfoList.Add(depInfo);
                depInfo.Retain();
            }
        }

        /// <summary>
        /// Unload(true) also destroys objects loaded from the bundle; each dependency gets one
        /// Release to match the Retain from AddDepencey.
        /// </summary>
        public void Dispose()
        {
            if (null != m_assetBundle)
             {
                 m_assetBundle.Unload(true);
                 m_assetBundle = null;
             }

            for (int i =0; i<m_depABInfoList.Count; i++)
            {
                AssetBundleInfo abInfo = m_depABInfoList[i];
                abInfo.Release();
            } 
            m_depABInfoList.Clear();
        }
    }
}
