/*
 * Compares the client's app info with a remote server's, decides between an app update and a
 * resource update, and downloads the changed asset bundles on worker threads. BeginDownload must
 * run first: it fetches the remote app info over HTTP and, when only the total asset hash differs,
 * fetches the remote asset info, builds _updates and _waits, and drops local entries the server no
 * longer lists. StartUpdateRes then spreads _updates over DownloadThread instances.
 * SetDownloadResult records each bundle's outcome under a lock and rewrites the local asset info
 * file. GetProgress and IsDownloadComplete count entries in _downloadList, and WriteToLocal stores
 * the remote total hash only after a run with no errors and nothing deferred.
 */
using LuaFramework;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Torrenex;
using UnityEngine;

using Debug = UnityEngine.Debug;


namespace ResManager
{
    /// <summary>
    /// 游戏下载管理类
    /// </summary>
    internal class ResDownloader
    {
        /// <summary>
        /// 更新方式
        /// </summary>
        public enum UpdateMode
        {
            /// <summary>
            /// None means the app version and total asset hash both match, or AppConst.UpdateMode
            /// is off so nothing was checked.
            /// </summary>
            None = 0,
            UpdateApp,      //客户端更新
            UpdateRes       //资源文件更新
        }

        /// <summary>
        /// 更新检查的回调函数
        /// </summary>
        /// <param name="updateMode"></param>
        /// <param name="exceptionMsg"></param>
        public delegate void UpdateCheckCall(UpdateMode updateMode, string exceptionMsg);


        #region public


        /// <summary>
        /// 记录下载结果
        /// </summary>
        /// <param name="name"></param>
        /// <param name="bSuccess"></param>
        public void SetDownloadResult(string name, bool bSuccess)
        {

            // Locking _downloadList makes concurrent callers take turns, so updates to _local, the
            // three name lists and the info file rewrite never interleave.
            lock (_downloadList)
            {
                if (bSuccess)
                {
                    try
                    {
                        //记录成功下载
                        IEnumerable<AssetInfo> temps = _local.allAssetBundles.Where(l => l.bundleName == name);
                        // No local entry with this name means the bundle is new, so the first
                        // matching remote entry is appended; otherwise the first local match takes
                        // the remote depends, resources and hash. ElementAt(0) throws when the
                        // remote list lacks the name, which lands in the catch below.
                        if (temps.Count() == 0)
                        {
                            //新增资源
                            IEnumerable<AssetInfo> ps = _remote.allAssetBundles.Where(l => l.bundleName == name);
                            _local.allAssetBundles.Add(ps.ElementAt<AssetInfo>(0));
                        }
                        else
                        {
                            //复制资源信息
                            IEnumerable<AssetInfo> ps = _remote.allAssetBundles.Where(l => l.bundleName == name);
                            AssetInfo top = temps.ElementAt(0);
                            AssetInfo remote = ps.ElementAt(0);
                            top.depends = remote.depends;
                            top.resources = remote.resources;
                            top.hash = remote.hash;
                        }

                        //保存最新的info json文件
                        string jsoninfo_path = _localUpdatePath + "/" + PathConst.ASSET_INFO_FILE_NAME;

                        // The JSON goes to a GUID-suffixed temp path first, so the real file is
                        // replaced only once a complete copy exists.
                        string temp_info_path = jsoninfo_path + Guid.NewGuid();
                        ResourceLoad.SaveJson(_local, temp_info_path);

                        FileInfo tempFile = new FileInfo(temp_info_path);
                        if (tempFile.Exists)
                        {
                            FileInfo sameFile = new FileInfo(jsoninfo_path);
                            if (sameFile.Exists)
                            {
                                // The old file is moved to a unique name before deleting because
                                // FileInfo.MoveTo throws when the destination already exists, and
                                // the temp file needs that path.
                                sameFile.MoveTo(jsoninfo_path + Guid.NewGuid());
                                sameFile.Delete();
                            }

                            tempFile.MoveTo(jsoninfo_path);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure while merging or saving counts as a failed bundle: the name
                        // goes to _downloadSaveList and the error flag is set below.
                        Debug.LogWarning("record error " + e.ToString() + ", save file is error : " + name);

                        //暂时不处理
                        bSuccess = false;
                        _downloadSaveList.Add(name);
                    }

                }
                else
                {
                    // A failed download is kept in _downloadFailList and also sets the error flag
                    // below.
                    _downloadFailList.Add(name);
                }

                //下载失败
                if (!bSuccess)
                {
                    _isDownError = true;
                }
                // Every reported name, success or failure, lands in _downloadList, so progress and
                // completion count finished attempts, not successes.
                _downloadList.Add(name);
            }
        }


        /// <summary>
        /// 获得资源服务器地址
        /// </summary>
        /// <returns></returns>
        public string GetBaseUrl()
        {
            return _resBaseUrl;
        }

        /// <summary>
        /// 是否下载错误
        /// </summary>
        /// <returns></returns>
        public bool IsDownloadError()
        {
            return _isDownError;
        }

        /// <summary>
        /// 获得进度
        /// </summary>
        /// <returns></returns>
        public int GetProgress()
        {
            // Needs a non-empty _updates. Integer percentage: with 3 of 8 bundles finished,
            // 3*100/8 = 37.
            return _downloadList.Count * 100 / _updates.Count;
        }


        /// <summary>
        /// 开始比对资源服务器
        /// </summary>
        /// <param name="updateUrl"></param>
        /// <param name="exceptionCall"></param>
        public void BeginDownload(string updateUrl, UpdateCheckCall exceptionCall)
        {
            // Clears all per-run state and disposes threads from any earlier run, so BeginDownload
            // can be called again for a fresh check.
            _isDownError = false;
            _updates.Clear();
            _waits.Clear();
            _downloadList.Clear();
            _downloadFailList.Clear();
            _downloadSaveList.Clear();
            _totalUpdateSize = 0;
            DisposeThread();

            _resBaseUrl = updateUrl;
            _localUpdatePath = ResourceLoad.GetUpdateResPath();

            UpdateMode updateResult = UpdateMode.None;
            try
            {
                // With AppConst.UpdateMode off nothing is fetched, and the callback receives None.
                if (AppConst.UpdateMode)
                {
                    // Reports the start of the comparison and the app info URL to analytics before
                    // any network request.
                    GameAnalysis gameAnalysis = SDKCenter.GetGameAnalysis();
                    gameAnalysis.SetOtherInfo("AnalysisParamResCompareUrl", _resBaseUrl + PathConst.APP_INFO_FILE_NAME);
                    gameAnalysis.SetOtherInfo("AnalysisParamCommitType", "AnalysisTypeGameResCompareBegin");
                    gameAnalysis.Commit();

                    AppInfo localApp = ResourceLoad.GetLocalAppInfo();
                    //暂时用简单的文本解析 http
                    string remoteAppJson = SimpleHttp(_resBaseUrl + PathConst.APP_INFO_FILE_NAME);
                    _remoteAppInfo = JsonUtility.FromJson<AppInfo>(remoteAppJson);
                    // A different appVersion asks for a full app update and skips the asset
                    // comparison. The total hash is only checked when the versions are equal.
                    if (_remoteAppInfo.appVersion != localApp.appVersion)
                    {
                        updateResult = UpdateMode.UpdateApp;
                    }
                    else
                    {
                        //优先判断资源是否正确
                        if (_remoteAppInfo.assetTotalHash != localApp.assetTotalHash)
                        {
                            //资源有问题 再下载资源文件
                            updateResult = UpdateMode.UpdateRes; //本地资源已经更新了

                            //本游戏只有一个远端 asset_info文件
                            string remoteInfoJson = SimpleHttp(_resBaseUrl + PathConst.ASSET_INFO_FILE_NAME);
                            _remote = JsonUtility.FromJson<AssetTotalInfo>(remoteInfoJson);
                            _local = AssetBundleManager.GetLocalAssetInfo();

                            //找到那些bundle比较旧
                            Dictionary<string, string> localHashDic = new Dictionary<string, string>();
                            Dictionary<string, int> delHashDic = new Dictionary<string, int>();

                            // localHashDic maps each local bundle name to its hash, and delHashDic
                            // maps it to its list index. Dictionary.Add throws on a duplicate
                            // name, which ends the check through the catch.
                            for (int i = 0; i < _local.allAssetBundles.Count; i++)
                            {
                                AssetInfo first = _local.allAssetBundles[i];
                                localHashDic.Add(first.bundleName, first.hash);

                                //假定需要删除文件 没有任何版本属性
                                delHashDic.Add(first.bundleName, i);
                            }

                            // Removing each remote name from delHashDic leaves only local bundles
                            // the server no longer lists. A bundle whose hash matches is skipped.
                            // Otherwise, with curLevel 1, a bundle of level 2 goes to _waits,
                            // while a level 1 bundle goes to _updates and its fileSize is added to
                            // the total.
                            foreach (AssetInfo compareAssetInfo in _remote.allAssetBundles)
                            {
                                //远端不删除
                                delHashDic.Remove(compareAssetInfo.bundleName);

                                //Hash一致
                                if (localHashDic.ContainsKey(compareAssetInfo.bundleName)
                                    && localHashDic[compareAssetInfo.bundleName] == compareAssetInfo.hash)
                                {
                                    //无需更新  
                                    continue;
                                }

                                {
                                    //大于配置的等级就不更新
                                    if (compareAssetInfo.level > localApp.curLevel)
                                    {
                                        _waits.Add(compareAssetInfo);
                                        continue;
                                    }
                                }

                                _totalUpdateSize += compareAssetInfo.fileSize;
                                _updates.Add(compareAssetInfo);
                            }

                            // Indices are sorted and removed from highest to lowest so that
                            // earlier removals do not shift later ones: with stale indices 1 and
                            // 4, index 4 goes first, then 1.
                            List<int> delSort = new List<int>();
                            foreach (var delHash in delHashDic)
                            {
                                delSort.Add(delHash.Value);
                            }
                            delSort.Sort();

                            for (int i = delSort.Count - 1; i >= 0; i--)
                            {
                                _local.allAssetBundles.RemoveAt(delSort[i]);
                            }
                        }
                        else
                        {
                            //资源也都正确
                        }
                    }
                }

                //通知回哪种更新
                exceptionCall(updateResult, null);
            }
            catch (Exception e)
            {
                // The callback still fires, with whatever mode was chosen before the failure plus
                // a message, so callers must check exceptionMsg and not only the mode.
                exceptionCall(updateResult, "exception" + e.Message);

                Debug.Log("exception " + e.Message);
            }
        }
        


        /// <summary>
        /// 获得有必要更新的大小
        /// </summary>
        /// <returns></returns>
        public long GetTotalUpdateSize()
        {
            return _totalUpdateSize;
        }

        /// <summary>
        /// 获得有必要通知
        /// </summary>
        /// <returns></returns>
        public string GetUpdateNotice()
        {
            // Returns the literal "update" when no remote app info has been fetched yet, for
            // example when update mode is off.
            if (_remoteAppInfo != null)
            {
                return _remoteAppInfo.updateNotice;
            }

            return "update";
        }


        /// <summary>
        /// 开始更新
        /// </summary>
        public void StartUpdateRes()
        {
            // Reports the download start and base URL to analytics before any bundle is requested.
            GameAnalysis gameAnalysis = SDKCenter.GetGameAnalysis();
            gameAnalysis.SetOtherInfo("AnalysisParamResDownloadUrl", _resBaseUrl);
            gameAnalysis.SetOtherInfo("AnalysisParamCommitType", "AnalysisTypeGameResDownloadBegin");
            gameAnalysis.Commit();

            // Makes sure the update folder exists before threads write into it.
            ResourceLoad.MakePath();

            //分割线程下载 
            int threadConut = 2;  //线程数量


            // threadSize is the number of bundles per thread, at least 1, and a new thread starts
            // whenever i is a multiple of it. With 5 bundles, threadSize = 5/2 = 2, giving threads
            // for indices 0-1, 2-3 and 4, so there can be one more thread than threadConut.
            int threadSize = Math.Max(1, _updates.Count / threadConut);  //线程大小
            // Raises the per-host connection limit used by HttpWebRequest so parallel requests are
            // not held back by the lower default.
            ServicePointManager.DefaultConnectionLimit = 32;

            DownloadThread thread = null;
            for (int i = 0; i < _updates.Count; i++)
            {
                //分配平均任务
                if (i % threadSize == 0)
                {
                    thread = new DownloadThread(this);
                    _threadList.Add(thread);
                }

                thread.AddTask(_updates[i]);
            }

            // Threads start only after every task has been assigned, so each one begins with its
            // full share.
            for (int i = 0; i < _threadList.Count; i++)
            {
                _threadList[i].Start();
            }
        }
        #endregion

        #region Http Download
        /// <summary>
        /// Blocking GET with 10-second timeouts. It reads the whole body in 1 KB chunks and decodes
        /// it as UTF-8; HTTP or network errors throw from GetResponse and reach the caller.
        /// </summary>
        private string SimpleHttp(string url)
        {
            var webRequest = WebRequest.Create(url) as HttpWebRequest;
            webRequest.ReadWriteTimeout = 10000;
            webRequest.Timeout = 10000;

            List<byte> buffer = new List<byte>();
            using (WebResponse response = webRequest.GetResponse())
            {
                Stream stream = response.GetResponseStream();

                byte[] smallBuffer = new byte[1024];

                // read starts at -1 so the loop runs at least once, and a zero-length read ends it
                // at the end of the stream.
                int read = -1;
                while (read != 0)
                {
                    read = stream.Read(smallBuffer, 0, smallBuffer.Length);
                    if (read != 0)
                    {
                        buffer.AddRange(smallBuffer.Take(read));
                    }
                }
                stream.Close();

            }

            string json = System.Text.Encoding.UTF8.GetString(buffer.ToArray());
            return json;
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="data">写入字节</param>
        /// <param name="assetBundleName">bundle名称</param>
        public bool SaveAssetBundleFile(byte[] data, string assetBundleName)
        {
            string targetPath = _localUpdatePath + "/" + assetBundleName;

            //用临时文件
            string tempPath = targetPath + Guid.NewGuid();

            bool bResult = false;
            try
            {
                // Names that resolve outside the update folder, such as ones climbing up with
                // "..", are refused before anything is written.
                if (!IsInsideFolder(_localUpdatePath, targetPath))
                {
                    Debug.LogWarning("save file fail  invalid bundle name : " + assetBundleName);
                    return false;
                }

                //保存临时bundle文件
                ResourceLoad.SaveFile(data, tempPath);

                //更新bundle临时文件
                FileInfo tempFile = new FileInfo(tempPath);
                if (tempFile.Exists)
                {
                    FileInfo sameFile = new FileInfo(targetPath);
                    if (sameFile.Exists)
                    {
                        //同样文件就先备份不要了
                        sameFile.MoveTo(targetPath + Guid.NewGuid());
                        sameFile.Delete();
                    }
                    // bResult becomes true only after the temp file has been moved onto the
                    // target. A missing temp file or any exception returns false.
                    tempFile.MoveTo(targetPath);

                    bResult = true;
                }
            }
            catch (Exception e)
            {
                Debug.LogWarning("save file fail  message : " + e.Message);
            }
            return bResult;
        }

        private static bool IsInsideFolder(string baseDir, string path)
        {
            // The root gets exactly one trailing separator, so a sibling folder such as update2
            // next to update, or the base folder itself, does not count as inside.
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.Ordinal);
        }

        #endregion

        /// <summary>
        /// Saves the remote total hash only when no bundle failed and none was deferred to _waits.
        /// Because BeginDownload compares this saved hash, skipping the save means the next check
        /// runs the comparison again. Requires _remoteAppInfo to be set by BeginDownload.
        /// </summary>
        internal void WriteToLocal()
        {
            if (_isDownError)
            {
                return;
            }
            if (_waits.Count != 0)
            {
                //还有需要等级之后才下载 不能记录
                return;
            }

            AppInfo localApp = ResourceLoad.GetLocalAppInfo();
            if (localApp.assetTotalHash != _remoteAppInfo.assetTotalHash)
            {
                //需要记录目前下载好的资源
                localApp.assetTotalHash = _remoteAppInfo.assetTotalHash;
                // On a failed save the cached app info is dropped so it is reread from disk, and
                // the run is marked as failed.
                if (!ResourceLoad.SaveLocalAppInfo(localApp))
                {
                    ResourceLoad.ClearLocalAppInfo();
                    _isDownError = true;
                }
            }
        }

        /// <summary>
        /// Compares finished attempts, successful or not, with the planned count, so an empty
        /// _updates counts as complete at once.
        /// </summary>
        internal bool IsDownloadComplete()
        {
            return _downloadList.Count == _updates.Count;
        }

        /// <summary>
        /// Disposes every thread and empties the list, so a later StartUpdateRes starts with no
        /// leftover threads.
        /// </summary>
        internal void DisposeThread()
        {
            for (int i = 0; i < _threadList.Count; i++)
            {
                _threadList[i].Dispose();
            }
            _threadList.Clear();
        }

        internal void Dispose()
        {
            DisposeThread();
        }

        internal bool isDownloadError;
        private bool _isDownError;
        private AssetTotalInfo _remote;
        private AssetTotalInfo _local;

        private AppInfo _remoteAppInfo;
        private string _resBaseUrl;
        private string _localUpdatePath;

        private long _totalUpdateSize;

        /// <summary>
        /// 成功下载的列表
        /// </summary>
        private List<string> _downloadList = new List<string>();

        /// <summary>
        /// 失败下载的列表
        /// </summary>
        private List<string> _downloadFailList = new List<string>();

        /// <summary>
        /// 失败保存的列表(false)
        /// </summary>
        private List<string> _downloadSaveList = new List<string>();

        private List<DownloadThread> _threadList = new List<DownloadThread>();

        /// <summary>
        /// 需要更新的bundle
        /// </summary>
        private List<AssetInfo> _updates = new List<AssetInfo>();

        /// <summary>
        /// 等级之后才能检查的bundle
        /// </summary>
        private List<AssetInfo> _waits = new List<AssetInfo>();




    }
}
