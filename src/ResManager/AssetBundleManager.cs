/*
 * Maps resource names to the asset bundles holding them, and loads, preloads and unloads those
 * bundles. InitConfig builds three lookup tables once from the local asset info JSON: resource to
 * bundle and path, bundle to its AssetInfo, and directory to resource names. Loaded bundles are
 * cached in m_loadDic. Callers hold them through ABListener bindings, Retain/ReleaseAB pairs or
 * preload tasks polled by a timer. A second timer disposes queued bundles that IsUnused reports
 * free.
 */
using System.IO;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using FairyGUI;
using LuaFramework;

namespace ResManager
{
    public class AssetBundleManager
    {
        private class FileItem
        {
            public string path;
            public string assetBundleName;
        }

        /// <summary>
        /// Holds one Preload call's callback and its bundles, with a bundle listed once per
        /// resource that used it.
        /// </summary>
        private class LoadAsyncTask
        {
            public System.Action doneCall;
            public List<AssetBundleInfo> requestList = new List<AssetBundleInfo>();
        }

        /// <summary>
        /// 获取本地保存的文件信息
        /// </summary>
        /// <returns></returns>
        internal static AssetTotalInfo GetLocalAssetInfo()
        {
            // A missing file yields an empty AssetTotalInfo, so InitConfig builds empty tables.
            byte[] json = FileUtils.Instance.GetDataFromFile(PathConst.ASSET_INFO_FILE_NAME);
            if (json == null)
            {
                return new AssetTotalInfo();
            }
            string str = System.Text.Encoding.UTF8.GetString(json);
            AssetTotalInfo info = JsonUtility.FromJson<AssetTotalInfo>(str);

            return info;
        }

        /// <summary>
        /// Keyed by bundle name; it also limits which names LoadAssetBundleInfo accepts.
        /// </summary>
        private static Dictionary<string, AssetInfo> m_assetInfoDic = null;
        /// <summary>
        /// Null until InitConfig runs and again after ResetAll. The loaders, ReleaseAB and Preload
        /// read it without calling InitConfig, so FindFullName, GetAllFileInDir or
        /// GetFguiAssetBundle must run first.
        /// </summary>
        private static Dictionary<string, FileItem> m_fileDic = null;
        private static Dictionary<string, List<string>> m_dirDic = null;
        /// <summary>
        /// Every info created so far, dependencies included; entries leave only through
        /// OnCheckUnusedEvent or ResetAll.
        /// </summary>
        private static Dictionary<string, AssetBundleInfo> m_loadDic = new Dictionary<string, AssetBundleInfo>();

        /// <summary>
        /// Lowercase search templates in which "?" stands for the requested name, tried in list
        /// order.
        /// </summary>
        private static List<string> fullPaths = new List<string>();
        /// <summary>
        /// Duplicates are rejected after lowercasing; front puts the template ahead of all others
        /// in the search.
        /// </summary>
        public static bool AddFullPath(string path, bool front = false)
        {
            path = path.ToLower();
            int pos = fullPaths.IndexOf(path);
            if (pos >= 0)
            {
                return false;
            }
            if (front)
            {
                fullPaths.Insert(0, path);
            }
            else
            {
                fullPaths.Add(path);
            }
            return true;
        }

        public static string FindFullName(string fileName)
        {
            InitConfig();
            // An empty name gives null; the "assets/" check is case-sensitive and returns such
            // names unchanged, without lookup.
            if (fileName == string.Empty)
            {
                return null;
            }
            if (fileName.StartsWith("assets/"))
            {
                return fileName;
            }
            // For "UI\Main" and a template "game/?", the candidate is "game/ui/main", which must
            // be a key of m_fileDic.
            fileName = PathNormalize(fileName);
            string file = null;

            for (int i = 0; i < fullPaths.Count; i++)
            {
                file = fullPaths[i].Replace("?", fileName);
                if (IsExistResource(file))
                {
                    return file;
                }
            }
         
            return null;
        }
        static string PathNormalize(string path)
        {
            path = path.ToLower();
            return path.Replace('\\', '/');
        }
        private static void InitConfig()
        {
            // Runs once; ResetAll nulls m_fileDic so the next call rebuilds all three tables.
            if (m_fileDic != null)
            {
                return;
            }

            m_fileDic = new Dictionary<string, FileItem>();
            m_assetInfoDic = new Dictionary<string, AssetInfo>();
            m_dirDic = new Dictionary<string, List<string>>();

            AssetTotalInfo totalInfo = GetLocalAssetInfo();
            List<AssetInfo> assetList = totalInfo.allAssetBundles;
            foreach (var one in assetList)
            {
                foreach (var oneRes in one.resources)
                {
                    FileItem fi = new FileItem();
                    fi.assetBundleName = one.bundleName;
                    fi.path = oneRes.ResourcePath;
                    string filename = oneRes.ResourceName;
                    // Lua resources are keyed without their extension, so "init.lua" is found as
                    // "init".
                    if (filename.EndsWith(".lua"))
                    {
                        filename = filename.Substring(0, filename.Length - 4);
                    }

                    // On a repeated name the first entry is kept, but the name is still added to
                    // its directory list.
                    if (m_fileDic.ContainsKey(filename))
                    {
                        Debug.Log("repeat filename " + filename);
                    }
                    else
                        m_fileDic.Add(filename, fi);

                    //dir
                    string dir = Path.GetDirectoryName(fi.path).Replace('\\', '/');
                    List<string> files = null;
                    if (!m_dirDic.TryGetValue(dir, out files))
                    {
                        files = new List<string>();
                        m_dirDic.Add(dir, files);
                    }
                    files.Add(filename);
                }
                // Dictionary.Add throws if two entries share a bundle name.
                m_assetInfoDic.Add(one.bundleName, one);
            }
        }
        
        /// <summary>
        /// When FileUtils resolves no path, null is returned and nothing is cached, so a later call
        /// tries again.
        /// </summary>
        private static AssetBundleInfo CreateAssetBundleInfo(string abName, bool bPreload)
        {
            AssetBundleInfo ret = null;
            if (!m_loadDic.TryGetValue(abName, out ret))
            {
                string filePath = FileUtils.Instance.FullPathForFilename(abName);
                if (string.IsNullOrEmpty(filePath))
                {
                    return null;
                }

                ret = new AssetBundleInfo(abName);
                ret.LoadBundle(filePath, bPreload);

                m_loadDic.Add(abName, ret);
            }
            return ret;
        }

        private static AssetBundleInfo LoadAssetBundleInfo(string abName, bool bPreload)
        {
            if (!m_assetInfoDic.ContainsKey(abName))
            {
                return null;
            }

            AssetBundleInfo ret = null;
            // Dependencies are attached only when the info is first created; a cached info is
            // returned as is.
            if (!m_loadDic.TryGetValue(abName, out ret))
            {
                ret = CreateAssetBundleInfo(abName, bPreload);
                if (ret == null)
                {
                    return null;
                }

                AssetInfo assetInfo = m_assetInfoDic[abName];
                for (int i =0; i< assetInfo.depends.Count; ++i)
                {
                    // Dependencies come from CreateAssetBundleInfo, so their own depends lists are
                    // not walked here; an unresolved one is null and AddDepencey skips it.
                    AssetBundleInfo depInfo = CreateAssetBundleInfo(assetInfo.depends[i], bPreload);
                    ret.AddDepencey(depInfo);
                }
            }
            return ret;
        }

        /// <summary>
        /// Reuses an existing ABListener, so several bundles can be attached to one GameObject.
        /// </summary>
        private static void BindGameObject(GameObject go, AssetBundleInfo abInfo)
        {
            ABListener listener = go.GetComponent<ABListener>();
            if (null == listener)
            {
                listener = go.AddComponent<ABListener>();
            }
            listener.AddListener(abInfo);
        }

        /// <summary>
        /// Binds the bundle to the instantiated clone rather than the prefab; a failed step returns
        /// null, but a bundle opened on the way stays cached.
        /// </summary>
        public static GameObject LoadGameObject(string resName)
        {
            FileItem item;
            m_fileDic.TryGetValue(resName, out item);
            if (item == null)
            {
                return null;
            }
            AssetBundleInfo abInfo = LoadAssetBundleInfo(item.assetBundleName, false);
            if (abInfo == null)
            {
                return null;
            }
            GameObject prefabGO = abInfo.LoadAsset<GameObject>(item.path);
            if (null == prefabGO)
            {
                return null;
            }
            GameObject retGo = GameObject.Instantiate(prefabGO) as GameObject;
            BindGameObject(retGo, abInfo);
            return retGo;
        }

        /// <summary>
        /// Like LoadGameObject, but returns the asset itself and binds the bundle to bindObj.
        /// </summary>
        public static T LoadAssetWithBinding<T>(GameObject bindObj, string resName) where T:Object
        {
            FileItem item;
            m_fileDic.TryGetValue(resName, out item);
            if (item == null)
            {
                return null;
            }
            AssetBundleInfo abInfo = LoadAssetBundleInfo(item.assetBundleName, false);
            if (abInfo == null)
            {
                return null;
            }
            T assetObj = abInfo.LoadAsset<T>(item.path);
            if (null == assetObj)
            {
                return null;
            }
            BindGameObject(bindObj, abInfo);
            return assetObj;
        }

        public static T LoadAssetAndRetainAB<T>(string resName) where T : Object
        {
            FileItem item;
            m_fileDic.TryGetValue(resName, out item);
            if (item == null)
            {
                return null;
            }
            AssetBundleInfo abInfo = LoadAssetBundleInfo(item.assetBundleName, false);
            if (abInfo == null)
            {
                return null;
            }
            // Retain comes before the load, so the count rises even when the asset is null; pair
            // each call with ReleaseAB on the same name.
            abInfo.Retain();
            return abInfo.LoadAsset<T>(item.path);
        }

        public static void ReleaseAB(string resName)
        {
            FileItem item;
            m_fileDic.TryGetValue(resName, out item);
            if (item == null)
            {
                return;
            }
            AssetBundleInfo abInfo = LoadAssetBundleInfo(item.assetBundleName, false);
            if (abInfo == null)
            {
                return;
            }
            abInfo.Release();
            // Disposal is only queued; the check timer disposes the bundle later if nothing else
            // holds it.
            CheckAssetBundleInfo(abInfo.abName);
        }

        /// <summary>
        /// Unknown names and unresolved bundles are skipped; an empty or fully skipped list still
        /// invokes doneCall, which must be non-null, on the next tick.
        /// </summary>
        public static void Preload(List<string> resNameList, bool bAllInAB, System.Action doneCall)
        {
            LoadAsyncTask task = new LoadAsyncTask();
            task.doneCall = doneCall;
            for (int i=0; i<resNameList.Count;++i)
            {
                string resName = resNameList[i];
                FileItem item;
                m_fileDic.TryGetValue(resName, out item);
                if (item == null)
                {
                    continue;
                }
                AssetBundleInfo abInfo = LoadAssetBundleInfo(item.assetBundleName, true);
                if (abInfo == null)
                {
                    continue;
                }
                if (bAllInAB)
                {
                    abInfo.PreloadAll<Object>();
                }
                else
                {
                    abInfo.Preload<Object>(item.path);
                }
                // One Retain per listed resource keeps the bundle in use until UpdatePreload
                // releases it as many times.
                abInfo.Retain();
                task.requestList.Add(abInfo);
            }

            m_taskList.Add(task);

            StartPreload();
        }
        private static bool m_bPreloading = false;
        private static List<LoadAsyncTask> m_taskList = new List<LoadAsyncTask>();

        private static void StartPreload()
        {
            if (m_bPreloading)
            {
                return;
            }
            // Polls every 0.1 seconds; with a repeat count of 0 the timer keeps firing until
            // StopPreload removes it.
            Timers.inst.Add(0.1f, 0, UpdatePreload);
            m_bPreloading = true;
        }
        private static void StopPreload()
        {
            Timers.inst.Remove(UpdatePreload);
            m_bPreloading = false;
        }
        private static void UpdatePreload(object param)
        {
            // Walks backwards so RemoveAt(i) does not shift a task not yet checked.
            for (int i=m_taskList.Count-1; i>=0; --i)
            {
                LoadAsyncTask task = m_taskList[i];
                bool bOK = true;
                for (int j=0; j<task.requestList.Count; ++j)
                {
                    // IsPreloadDone also advances each bundle, so polling stops at the first
                    // unfinished one and the rest advance on later ticks.
                    if(!task.requestList[j].IsPreloadDone())
                    {
                        bOK = false;
                        break;
                    }
                }
                if (bOK)
                {
                    for (int j = 0; j < task.requestList.Count; ++j)
                    {
                        // Release only lowers counts; the bundles stay cached until CheckAllUnused
                        // or ReleaseAB queues them.
                        task.requestList[j].Release();
                    }
                    task.doneCall();
                    m_taskList.RemoveAt(i);
                }
            }

            if (m_taskList.Count == 0)
            {
                StopPreload();
            }
        }

        public static List<string> GetAllFileInDir(string dirName)
        {
            InitConfig();
            // Only lowercases; unlike FindFullName, backslashes are kept.
            dirName = dirName.ToLower();
            string file = null;

            for (int i = 0; i < fullPaths.Count; i++)
            {
                file = fullPaths[i].Replace("?", dirName);
                if (m_dirDic.ContainsKey(file))
                {
                    // Returns the stored list itself, so caller changes alter the table; a miss
                    // gives a new empty list.
                    return m_dirDic[file];
                }
            }
            return new List<string>();
        }

        /// <summary>
        /// The bundle is not cached in m_loadDic, so the caller owns unloading it; ResetAll also
        /// unloads it.
        /// </summary>
        public static AssetBundle GetFguiAssetBundle(string bundleName)
        {
            InitConfig();
            string filePath = FileUtils.Instance.FullPathForFilename(bundleName);
            if (string.IsNullOrEmpty(filePath))
            {
                return null;
            }

            if (AssetBundleInfo.TestUse.ContainsKey(filePath))
            {
                AssetBundleInfo.TestUse[filePath] += 1;
            }
            else
            {
                AssetBundleInfo.TestUse.Add(filePath, 1);
            }

            AssetBundle abInfo = AssetBundle.LoadFromFile(filePath);
            return abInfo;
        }

        public static bool IsExistResource(string resName)
        {
            return m_fileDic.ContainsKey(resName);
        }
        /// <summary>
        /// 检查多有无使用的ab
        /// </summary>
        public static void CheckAllUnused()
        {
            // Only queues names, so Remove on m_loadDic happens later in OnCheckUnusedEvent
            // instead of during this enumeration.
            foreach (var one in m_loadDic)
            {
                if(one.Value.IsUnused)
                {
                    Debug.Log("no use " + one.Key);
                    CheckAssetBundleInfo(one.Key);
                }
            }
        }
        
        public static void ResetAll()
        {
            // Unloads every bundle and destroys loaded objects; cached infos are dropped without
            // Dispose. The tables must already exist.
            AssetBundle.UnloadAllAssetBundles(true);
            
            m_loadDic.Clear();

            m_fileDic.Clear();
            m_fileDic = null;
            
            m_dirDic.Clear();
            m_dirDic = null;

            m_assetInfoDic.Clear();
            m_assetInfoDic = null;
        }

        /// <summary>
        /// Duplicates are allowed; a name already removed is skipped when reached.
        /// </summary>
        static List<string> m_waitCheckList = new List<string>();
        static bool m_bChecking = false;

        public static void CheckAssetBundleInfo(string abName)
        {
            m_waitCheckList.Add(abName);
            if (m_bChecking)
            {
                return;
            }
            // The check runs one second after the first queued name; later names join that run.
            Timers.inst.Add(1, 0, OnCheckUnusedEvent);
            m_bChecking = true;
        }

        private static void StopCheckUnused()
        {
            Timers.inst.Remove(OnCheckUnusedEvent);
            m_bChecking = false;
        }

        private static void OnCheckUnusedEvent(object param)
        {
            // Drains the whole queue in one tick, so the timer stops after a single run.
            while (m_waitCheckList.Count > 0)
            {
                string abName = m_waitCheckList[0];
                m_waitCheckList.RemoveAt(0);
                AssetBundleInfo info;
                if (m_loadDic.TryGetValue(abName, out info))
                {
                    if (info.IsUnused)
                    {
                        // Disposing releases dependencies but does not queue them; they go only
                        // when a later check reaches them.
                        info.Dispose();
                        m_loadDic.Remove(abName);
                        UnityEngine.Debug.LogFormat("check \"{0}\" is unused , and remove it", abName);
                    }
                }
            }

            if (m_waitCheckList.Count == 0)
            {
                StopCheckUnused();
            }
        }

        public static void LogAllLoadAB()
        {
            foreach (KeyValuePair<string, AssetBundleInfo> kv in m_loadDic)
            {
                Debug.Log(kv.Value.abName + " 加载中");
            }

            Debug.Log("总个数 " + m_loadDic.Count);
        }
    }
}
