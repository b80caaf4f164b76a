/*
 * Keeps the client's app info (version, total asset hash, resource level, language) and provides
 * static helpers for resource paths, search paths and loading. InitResourceLoad is the start-up
 * order: CheckUnusedUpdate clears the update folder when the packaged app version differs from the
 * saved one, InitSearchPaths registers the update, OBB and packaged folders, and CurLang is
 * restored from the saved app info. GetLocalAppInfo caches the parsed app info in a static field,
 * and SaveLocalAppInfo writes it through a temp file. Callers drop the cache when a save fails.
 * Loaders use AssetBundleManager when AppConst.UseAssetBundle is set and Unity's Resources
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LuaFramework;
using Torrenex;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace ResManager
{
    /// <summary>
    /// 更新信息
    /// </summary>
    public class AppInfo
    {
        public string appVersion;           //app版本号
        public string assetTotalHash;       //总的hash信息
        public int curLevel;                //当前资源解析等级
        public LanguageType curLanguage;    //当前语言
        public string updateNotice;

        /// <summary>
        /// Defaults when nothing is read: version "1.0", level 0, Chinese and an empty notice.
        /// assetTotalHash stays null.
        /// </summary>
        public AppInfo()
        {
            appVersion = "1.0";
            curLevel = 0;
            curLanguage = LanguageType.Zh_cn;
            updateNotice = string.Empty;
        }

        /// <summary>
        /// Copies every field except updateNotice, which keeps its current value.
        /// </summary>
        public void CopyFrom(AppInfo copyInfo)
        {
            appVersion = copyInfo.appVersion;
            assetTotalHash = copyInfo.assetTotalHash;
            curLevel = copyInfo.curLevel;
            curLanguage = copyInfo.curLanguage;
        }
    }


    /// <summary>
    /// 资源管理
    /// </summary>
    public partial class ResourceLoad
    {
        /// <summary>
        /// Map an asset's instance ID to its name and to a count. UnloadResource decrements the
        /// count and removes both entries when it reaches zero.
        /// </summary>
        private static Dictionary<int, string> m_refrencePathDic = new Dictionary<int, string>();
        private static Dictionary<int, int> m_refrenceCountDic = new Dictionary<int, int>();
        private static string m_fileMarkForLang = string.Empty;
        private static LanguageType m_curLang;


        #region Get
        public static LanguageType CurLang
        {
            get { return m_curLang; }
            // Sets the mark returned by GetLanguageMark, which is empty for unlisted languages.
            // The language is saved to the app info only when it differs, so assigning the same
            // value again does not touch the disk.
            set
            {
                m_curLang = value;

                switch (m_curLang)
                {
                    case LanguageType.Zh_cn:
                        {
                            m_fileMarkForLang = "zh_cn";
                            break;
                        }
                    case LanguageType.En:
                        {
                            m_fileMarkForLang = "en";
                            break;
                        }
                    default:
                        {
                            m_fileMarkForLang = string.Empty;
                            break;
                        }
                }

                AppInfo temp = GetLocalAppInfo();
                if (temp.curLanguage != m_curLang)
                {
                    temp.curLanguage = m_curLang;
                    SaveLocalAppInfo(temp);
                }
            }
        }

        /// <summary>
        /// 多语言前缀
        /// </summary>
        /// <returns></returns>
        public static string GetLanguageMark()
        {
            return m_fileMarkForLang;
        }

        /// <summary>
        /// 获得包内资源路径(streaming下路径)
        /// </summary>
        /// <returns></returns>
        public static string GetPackageResPath()
        {
            return Path.Combine(Util.AppContentPath(), "res");
        }

        /// <summary>
        /// 获得OBB路径
        /// </summary>
        /// <returns></returns>
        public static string GetObbResPath()
        {
            // Returns null when the device reports no OBB path, and InitSearchPaths then turns OBB
            // use off.
            string obbPath = SDKCenter.GetDevice().GetObbPath();

            if (string.IsNullOrEmpty(obbPath))
            {
                return null;
            }

            return Path.Combine(obbPath, "res");
        }

        /// <summary>
        /// 获得热更新目录
        /// </summary>
        /// <returns></returns>
        public static string GetUpdateResPath()
        {
            return Path.Combine(Util.DataPath, "update");
        }


        /// <summary>
        /// 初始化资源信息
        /// PS ： 资源基础信息
        /// </summary>
        public static void InitSearchPaths()
        {
            //注意 启动会遍历所有Path 所以Path 别放太多了
            AssetBundleManager.AddFullPath(PathConst.AB_DIR_WITH_ASSETS + "/?", false);
            AssetBundleManager.AddFullPath(PathConst.AB_DIR_WITH_ATLAS + "/?", false);
            AssetBundleManager.AddFullPath(PathConst.AB_DIR_WITH_ASSETS + "/" + PathConst.LUA_GAME_FOR_AB_DIR + "/?", false);
            AssetBundleManager.AddFullPath(PathConst.AB_DIR_WITH_ASSETS + "/" + PathConst.LUA_CORE_FOR_AB_DIR + "/?", false);

            // The update folder is registered before the OBB and packaged folders.
            FileUtils.Instance.AddSearchPath(GetUpdateResPath(), true);

            string obbPath = GetObbResPath();
            if (!string.IsNullOrEmpty(obbPath))
            {
                Debug.Log("obbPath " + obbPath);
                FileUtils.Instance.AddSearchPath(obbPath, false);
                FileUtils.Instance.IsUseObb = true;
            }
            else
            {
                FileUtils.Instance.IsUseObb = false;
            }

            // The packaged res folder is added only in asset bundle mode, while the app content
            // root is added last in every case.
            if (AppConst.UseAssetBundle)
            {
                FileUtils.Instance.AddSearchPath(GetPackageResPath(), false);
            }
            FileUtils.Instance.AddSearchPath(Util.AppContentPath(), false);
        }

        /// <summary>
        /// 每次启动时都会调用
        /// PS : 每次启动时都会调用
        /// </summary>
        public static void CheckUnusedUpdate()
        {
            //包体内的
            string localFilePath = Path.Combine(GetPackageResPath(), PathConst.APP_INFO_FILE_NAME);
            //暂时用简单的文本解析
            byte[] localByteArray = FileUtils.Instance.GetDataFromFile(localFilePath);
            // Without a packaged app info file there is nothing to compare against, so the update
            // folder is left untouched.
            if (localByteArray == null)
            {
                return;
            }
            AppInfo localApp = JsonUtility.FromJson<AppInfo>(UTF8Encoding.UTF8.GetString(localByteArray));

            string updateDir = GetUpdateResPath();
            //比较版本号
            //updatePath/app_info.json
            string updateFilePath = Path.Combine(updateDir, PathConst.APP_INFO_FILE_NAME);
            byte[] updateByteArray = FileUtils.Instance.GetDataFromFile(updateFilePath);

            if (updateByteArray != null)
            {
                AppInfo updateApp = JsonUtility.FromJson<AppInfo>(UTF8Encoding.UTF8.GetString(updateByteArray));
                // Equal versions mean the update folder belongs to this build and is kept. A
                // different or missing saved version wipes it.
                if (localApp.appVersion == updateApp.appVersion)
                {
                    //相同版本就不删除
                    return;
                }
            }

            Debug.Log("删除更新目录");
            //重命名删除目录
            if (Directory.Exists(updateDir))
            {
                // The folder is renamed to a unique name before clearing, so the update path is
                // free at once for a new folder.
                string tempDir = updateDir + Guid.NewGuid();
                Directory.Move(updateDir, tempDir);
                FileUtils.Instance.ClearFolder(tempDir);
                Debug.Log("tempDir " + tempDir);
            }
            //保存app_info.json

            SaveLocalAppInfo(localApp);
        }

        /// <summary>
        /// Stale update content is removed before the search paths that include the update folder
        /// are registered. CurLang is assigned last, from the saved app info, and its setter may
        /// save it back.
        /// </summary>
        public static void InitResourceLoad()
        {
            //1清空更新目录
            CheckUnusedUpdate();
            InitSearchPaths();

            AppInfo appInfo = GetLocalAppInfo();
            CurLang = appInfo.curLanguage;
        }


        private static AppInfo _localAppInfo;

        /// <summary>
        /// 获得本地游戏App信息
        /// </summary>
        /// <returns></returns>
        public static AppInfo GetLocalAppInfo()
        {
            // Loaded once and cached until ClearLocalAppInfo. With no app info file, a default is
            // built with curLevel 10 instead of the constructor's 0.
            if (_localAppInfo == null)
            {
                byte[] localByteArray = FileUtils.Instance.GetDataFromFile(PathConst.APP_INFO_FILE_NAME);
                if (localByteArray == null)
                {
                    _localAppInfo = new AppInfo();
                    _localAppInfo.curLevel = 10;
                }
                else
                {
                    //暂时用简单的json解析
                    string localJson = System.Text.Encoding.UTF8.GetString(localByteArray);
                    _localAppInfo = JsonUtility.FromJson<AppInfo>(localJson);
                }
            }
            return _localAppInfo;
        }

        /// <summary>
        /// 清空当前游戏App信息
        /// </summary>
        public static void ClearLocalAppInfo()
        {
            // Dropping the cache makes the next GetLocalAppInfo read the file again, discarding
            // changes that failed to save.
            _localAppInfo = null;
        }

        /// <summary>
        /// 保存本地游戏app信息
        /// </summary>
        /// <returns></returns>
        public static bool SaveLocalAppInfo(AppInfo appInfo)
        {
            try
            {
                // Same temp-file swap as the asset info: write to a GUID path, move any existing
                // file aside and delete it, then move the temp file in. Any exception returns
                // false.
                string saveInfoPath = GetUpdateResPath() + "/" + PathConst.APP_INFO_FILE_NAME;
                string tempSaveInfoPath = saveInfoPath + Guid.NewGuid();
                SaveJson(appInfo, tempSaveInfoPath);

                FileInfo tempFile = new FileInfo(tempSaveInfoPath);
                if (tempFile.Exists)
                {
                    FileInfo sameFile = new FileInfo(saveInfoPath);
                    if (sameFile.Exists)
                    {
                        sameFile.MoveTo(saveInfoPath + Guid.NewGuid());
                        sameFile.Delete();
                    }

                    tempFile.MoveTo(saveInfoPath);
                }

                return true;
            }
            catch (Exception e)
            {
                Debug.LogWarning("save config error " + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 游戏是否已经达到基础级别
        /// </summary>
        /// <returns></returns>
        public static bool CheckIsInBasicLevel()
        {
            // Levels 0 and 1 count as basic. The default of 10 used when no app info file exists
            // does not.
            return GetResourceLevel() <= 1;
        }

        /// <summary>
        /// 获得资源等级
        /// </summary>
        /// <returns></returns>
        public static int GetResourceLevel()
        {
            AppInfo localInfo = GetLocalAppInfo();
            return localInfo.curLevel;
        }

        /// <summary>
        /// 升级游戏资源等级
        /// </summary>
        /// <returns></returns>
        public static bool UpdateResourceLevel(int newLv)
        {
            AppInfo localInfo = GetLocalAppInfo();

            // The level is set on the cached object before saving. On a failed save the cache is
            // dropped so the unsaved level does not stay in memory.
            localInfo.curLevel = newLv;

            if (SaveLocalAppInfo(localInfo))
            {
                return true;
            }

            ClearLocalAppInfo();
            return false;
        }

        /// <summary>
        /// 保存Json
        /// </summary>
        /// <param name="obj">保存对象</param>
        /// <param name="path">本地路径</param>
        public static void SaveJson(object obj, string path)
        {
            // JsonUtility serializes the object's serializable fields, and the text is stored as
            // UTF-8.
            string jsonStr = JsonUtility.ToJson(obj);
            byte[] jsonBytes = System.Text.Encoding.UTF8.GetBytes(jsonStr);
            SaveFile(jsonBytes, path);
        }


        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="data">写入字节</param>
        /// <param name="path">本地路径</param>
        public static void SaveFile(byte[] data, string path)
        {
            FileInfo file = new FileInfo(path);
            // Creates missing parent folders so a save into a new update folder does not fail.
            if (!file.Directory.Exists)
            {
                Directory.CreateDirectory(file.Directory.FullName);
            }
            // FileMode.Create truncates an existing file, so the file holds exactly the given
            // bytes.
            FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write);
            stream.Write(data, 0, data.Length);
            stream.Flush();
            stream.Close();
            stream.Dispose();
        }
        //只有下载的时候用于创建目录
        internal static void MakePath()
        {
            string updatePath = GetUpdateResPath();
            if (!Directory.Exists(updatePath))
            {
                Directory.CreateDirectory(updatePath);
            }
        }
        #endregion

        #region 资源接口
        //一个目录下所有资源
        public static T[] LoadAllAssetInDir<T>(string dirName) where T : UnityEngine.Object
        {
            // In bundle mode each file AssetBundleManager lists for the directory is loaded in
            // turn, keeping that list's order.
            if (AppConst.UseAssetBundle)
            {
                List<T> assetIns = new List<T>();
                //读取目录下所有assetbundle

                List<string> listFileName = AssetBundleManager.GetAllFileInDir(dirName);
                for (int i = 0; i < listFileName.Count; i++)
                {
                    assetIns.Add(LoadResource<T>(listFileName[i]));
                }
                return assetIns.ToArray();
            }
            else
            {
                return Resources.LoadAll<T>(dirName);
            }
        }

        //预设卸载之前一定要先把所有的child卸载掉，否则材质球不会被卸载掉
        public static GameObject LoadPrefab(string name)
        {
            // A name with no bundle match returns null. Any exception is logged and also returns
            // null, including Instantiate failing when Resources finds no prefab.
            try
            {
                if (AppConst.UseAssetBundle)
                {
                    string fullPath = AssetBundleManager.FindFullName(name);
                    if (fullPath == null)
                    {
                        return null;
                    }
                    return AssetBundleManager.LoadGameObject(fullPath);
                }
                else
                {
                    return GameObject.Instantiate(Resources.Load<GameObject>(name));
                }
            }
            catch
            {
                Debug.LogError("LoadPrefab error ! name = " + name + "，资源不存在或者有问题，地下城的找王先生，其他的找美术");
                return null;
            }

        }

        public static Material LoadMaterial(string name)
        {
            return LoadResource<Material>(name);
        }


        public static void UnloadResource(UnityEngine.Object asset)
        {
            if (null == asset)
            {
                return;
            }

            if (AppConst.UseAssetBundle)
            {
                // Only assets tracked by instance ID are released. Each call releases one bundle
                // reference and lowers the count by one, so an asset counted twice needs two calls
                // before its entries are removed. Untracked assets and names with no bundle match
                // are ignored.
                int instanceId = asset.GetInstanceID();
                if (m_refrenceCountDic.ContainsKey(instanceId))
                {
                    var fullName = AssetBundleManager.FindFullName(m_refrencePathDic[instanceId]);
                    if (fullName == null)
                    {
                        return;
                    }

                    AssetBundleManager.ReleaseAB(fullName);

                    m_refrenceCountDic[instanceId] = m_refrenceCountDic[instanceId] - 1;
                    if (m_refrenceCountDic[instanceId] == 0)
                    {
                        m_refrenceCountDic.Remove(instanceId);
                        m_refrencePathDic.Remove(instanceId);
                    }
                }

            }
        }


        public static TextAsset LoadTextAsset(string name, bool bAfterRemove = true)
        {
            if (AppConst.UseAssetBundle)
            {
                string fullName = AssetBundleManager.FindFullName(name);
                if (fullName == null)
                {
                    return null;
                }

                TextAsset textRes = AssetBundleManager.LoadAssetAndRetainAB<TextAsset>(fullName);
                if (null == textRes)
                {
                    return null;
                }

                // With bAfterRemove true, the bundle is released right after the text is loaded.
                // With false, it stays retained.
                if (bAfterRemove)
                {
                    AssetBundleManager.ReleaseAB(fullName);
                }

                return textRes;
            }

            return Resources.Load<TextAsset>(name);
        }

        public static T LoadResourceWithBinding<T>(GameObject bindObj, string name) where T : UnityEngine.Object
        {
            if (AppConst.UseAssetBundle)
            {
                string fullName = AssetBundleManager.FindFullName(name);
                if (fullName == null)
                {
                    return null;
                }
                return AssetBundleManager.LoadAssetWithBinding<T>(bindObj, fullName);
            }

            return Resources.Load<T>(name);
        }

        /// <summary>
        /// Always returns null outside asset bundle mode.
        /// </summary>
        public static Sprite LoadSpriteAtlasForFgui(string name)
        {
            if (AppConst.UseAssetBundle)
            {
                return LoadResource<Sprite>(name);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Wraps the Lua function in an Action that calls it through BeginPCall, PCall and
        /// EndPCall. A null function makes completion a no-op.
        /// </summary>
        public static void PreloadResource(List<string> nameList, bool bAllInAB, LuaInterface.LuaFunction doneCall)
        {
            PreloadResource(nameList, bAllInAB, () =>
            {
                if (null != doneCall)
                {
                    doneCall.BeginPCall();
                    doneCall.PCall();
                    doneCall.EndPCall();
                }
            });
        }

        /// <summary>
        /// Names with no bundle match are dropped without notice before preloading. Outside bundle
        /// mode the callback runs at once, on the caller's thread.
        /// </summary>
        public static void PreloadResource(List<string> nameList, bool bAllInAB, Action doneCall)
        {
            if (AppConst.UseAssetBundle)
            {
                List<string> modifyNameList = new List<string>();
                for (int i = 0; i < nameList.Count; i++)
                {
                    string fullName = AssetBundleManager.FindFullName(nameList[i]);
                    if (fullName == null)
                    {
                        continue;
                    }

                    modifyNameList.Add(fullName);
                }

                AssetBundleManager.Preload(modifyNameList, bAllInAB, doneCall);
            }
            else
            {
                if (null != doneCall)
                {
                    doneCall();
                }
            }
        }

        public static bool CheckExistResource(string name)
        {
            if (AppConst.UseAssetBundle)
            {
                string fullName = AssetBundleManager.FindFullName(name);
                if (fullName == null)
                {
                    return false;
                }
                return AssetBundleManager.IsExistResource(fullName);
            }
            // Outside bundle mode, existence is tested by loading the asset itself.
            return null != Resources.Load(name);
        }

        public static void CheckAllAssetBundle()
        {
            AssetBundleManager.CheckAllUnused();
        }

        /// <summary>
        /// Resets bundles first when in bundle mode, then clears the file, UI package and object
        /// pool caches.
        /// </summary>
        public static void UnloadAllResource()
        {
            if (AppConst.UseAssetBundle)
            {
                AssetBundleManager.ResetAll();
            }
            //下面几个个基础管理，用了缓存

            FileUtils.Instance.PurgeCachedEntries();
            FairyGUI.UIPackage.RemoveAllPackages();

            //清缓存
            ExUIPackage.ClearAllData();
            AppFacade.Instance.AddManager<ObjectPoolManager>("ObjectPoolManager").DestroyAllObject();
            AppFacade.Instance.AddManager<ObjectLimitManager>("ObjectLimitManager").DestoryAll();
        }

        public static void ShowAssetBundleLoadCount()
        {
        }
        #endregion

    }
}
