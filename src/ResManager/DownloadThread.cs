/*
 * Downloads queued asset bundle files on one background thread and reports each result to the
 * owning ResDownloader. AddTask records each name with its expected size, and Start launches the
 * thread. The thread walks a snapshot of the names, fetches base URL plus name, reads the whole
 * body, checks its length and hands the bytes to the parent to save. Results and saves run on the
 * worker thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.IO;
using System.Net;
using LuaFramework;
using UnityEngine;

namespace ResManager
{
    class DownloadThread
    {
        private ResDownloader _parent;
        private List<string> _tasks;
        private Dictionary<string, long> _sizeDic;
        private HttpWebRequest _httpReq;
        private string _baseUrl;
        private Thread _thread;
        /// <summary>
        /// Volatile so the worker sees Dispose from another thread; checked only between files, so
        /// a running download finishes.
        /// </summary>
        private volatile bool _stopped;
        public DownloadThread(ResDownloader parent)
        {
            _parent = parent;
            _baseUrl = parent.GetBaseUrl();
            _tasks = new List<string>();
            _sizeDic = new Dictionary<string, long>();
        }
        internal void Start()
        {
            _thread = new System.Threading.Thread(ThreadingDownload);
            _thread.IsBackground = true;
            _thread.Start();
        }
        private bool IsThreadEnd()
        {
            return _thread.ThreadState == ThreadState.Stopped;
        }
        public void Dispose()
        {
            _tasks.Clear();
            _sizeDic.Clear();
            _stopped = true;
            _thread = null;
        }
        public void ThreadingDownload()
        {
            // Iterates a copy taken when the thread starts, so tasks must be added before Start.
            foreach (var one in _tasks.ToArray())
            {
                if (_stopped) break;
                string url = _baseUrl + one;
                try
                {
                    HttpWebRequest httpReq = WebRequest.Create(url) as HttpWebRequest;
                    httpReq.ReadWriteTimeout = 10000;
                    httpReq.Timeout = 10000;

                    using (HttpWebResponse httpResponse = httpReq.GetResponse() as HttpWebResponse)
                    {
                        // 206 is accepted alongside 200; continue leaves the using block, so the
                        // response is still disposed.
                        if (httpResponse.StatusCode != HttpStatusCode.OK && httpResponse.StatusCode != HttpStatusCode.PartialContent)
                        {
                            _parent.SetDownloadResult(one, false);
                            UnityEngine.Debug.Log("response is error : httpResponse.StatusCode  " + (int)httpResponse.StatusCode);
                            continue;
                        }
                        Stream streamResponse = httpResponse.GetResponseStream();
                        List<byte> listByte = new List<byte>();
                        byte[] byteTemps = new byte[1024 * 128]; //每128k更新一次
                        int readCount = -1;
                        while (readCount != 0)
                        {
                            readCount = streamResponse.Read(byteTemps, 0, byteTemps.Length);
                            if (readCount != 0)
                            {
                                // For a 300000-byte file the reads return 131072, 131072 and 37856
                                // bytes, then 0 ends the loop.
                                listByte.AddRange(byteTemps.Take(readCount));
                            }


                        }
                        streamResponse.Close();
                        streamResponse.Dispose();

                        //校验数据是否一致
                        if (_sizeDic.ContainsKey(one) && _sizeDic[one] != listByte.Count)
                        {
                            _parent.SetDownloadResult(one, false);
                            UnityEngine.Debug.LogWarning(one + " size is error : down " + listByte.Count + " server is " + _sizeDic[one]);
                            continue;
                        }

                        //write
                        if (!_parent.SaveAssetBundleFile(listByte.ToArray(), one))
                        {
                            _parent.SetDownloadResult(one, false);
                            continue;
                        }

                        _parent.SetDownloadResult(one, true);

                    }
                }
                catch (Exception e)
                {
                    // Any exception, such as a timeout or the WebException GetResponse throws for
                    // error status codes, fails only this file.
                    _parent.SetDownloadResult(one, false);
                    UnityEngine.Debug.LogWarning("download error" + e.ToString() + ",download file " + one + " is error");
                }
            }
        }

        internal void AddTask(AssetInfo assetInfo)
        {
            _tasks.Add(assetInfo.bundleName);
            // Dictionary.Add throws when the same bundle name is queued twice.
            _sizeDic.Add(assetInfo.bundleName, assetInfo.fileSize);
        }
    }

}
