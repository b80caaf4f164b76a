/*
 * Runs the startup resource-update flow and reports progress through the loading manager.
 * StartGame first asks the game server for addresses over HTTP and then checks for updates;
 * DownloadByStep unloads resources and goes straight to the check. The downloader's answer chooses
 * between finishing at once, opening the app update URL, or downloading resources. During a
 * download Update polls progress until it is complete and then calls DownloadEnd. The
 * _downloadType chosen at entry decides whether finishing starts the app or hands control to Lua.
 * Each failure path offers a retry that re-enters the flow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using LuaFramework;
using ResManager;
using Torrenex;
using FairyGUI;

namespace ResManager
{
    public partial class DownloadView:MonoBehaviour
    {

        /// <summary>
        /// 开始游戏
        /// </summary>
        public void StartGame()
        {
            // Recording GameUpdate makes a finished check or download start the app through
            // AppFacade.
            _downloadType = DownloadType.GameUpdate;
            InitDownloadView();
            HttpServerAddress();
        }

        /// <summary>
        /// Unloads loaded resources first and skips the server-address request. The type recorded
        /// here decides what OnDownloadOkEvent does at the end.
        /// </summary>
        public void DownloadByStep()
        {
            ResourceLoad.UnloadAllResource();
            _downloadType = DownloadType.GameDownloadByStep;
            InitDownloadView();
            StartCheckUpdate();
        }

        public void InitDownloadView()
        {
            updateLoadingManager.OnInit();
            updateLoadingManager.StartUpdateLoading();
        }

        /// <summary>
        /// 请求服务器地址
        /// </summary>
        public void HttpServerAddress()
        {
			UrlManager url = InstanceManager.Url;
			// The response callback is queued through Loom, so OnResponseEvent and the UI calls it
			// leads to run on Unity's main thread.
			HTTPRequest request = new HTTPRequest(url.GetGameUrl(), "POST", 5000, response =>
            {
                InstanceManager.Loom.QueueOnMainThread(() =>
				{
					OnResponseEvent(response);
                });
            });
			request.AddPostData("action","9");
			request.AddPostData("game_key",url.GetGameKey());
            request.Start();

			updateLoadingManager.UpdateLoadingProgress(0, TipCenter.Instance.GetTipStr("request_account_server"));
        }

        /// <summary>
        /// 服务器地址返回结果回调
        /// </summary>
        /// <param name="response"></param>
        private void OnResponseEvent(HTTPResponse response)
        {
			// strError stays null only on success. Failures are a non-200 status, an empty body
			// (reported as the text null), JSON that fails to parse, or a nonzero code field.
			string strError = null;
            if (response.StatusCode != 200)
            {
				strError = string.Format(TipCenter.Instance.GetTipStr("connect_update_server_fail"),response.Error);
            }
            else
            {
                string strResult = response.GetResponseText();
                if (string.IsNullOrEmpty(strResult))
                {
					strError = "null";
                }
                else
                {
                    JsonData data = null;
                    try
                    {
                        data = JsonMapper.ToObject(strResult);
                    }
                    catch (JsonException e)
                    {
                        strError = string.Format(TipCenter.Instance.GetTipStr("connect_update_server_fail"), e.Message);
                    }
                    // After a parse failure data is null, so nCode is 0 and the error set in the
                    // catch block is kept.
                    int nCode = data != null ? LuaFramework.Util.GetJsonValue<int>(data, "code") : 0;
                    if (data != null && nCode != 0)
                    {
						strError = string.Format(TipCenter.Instance.GetTipStr("server_error"),nCode);
                    }
                    else if (data != null)
                    {
						InstanceManager.Url.ParseServerJson(data);
                    }
                }
            }

			// Any error offers a retry that repeats the whole request; success stores the parsed
			// server data and moves on to the update check.
			if(!string.IsNullOrEmpty(strError))
			{
				updateLoadingManager.ShowTipWnd(strError,TipCenter.Instance.GetTipStr("retry"),()=>
                {
	                    HttpServerAddress();
				});
			}
			else
			{
				StartCheckUpdate();
			}
        }

        /// <summary>
        /// 更新前检查
        /// </summary>
        public void StartCheckUpdate()
        {
			// Clears bAutoRetry so that each check starts with one automatic retry available.
			bAutoRetry = false;
			DoingCheckUpdate();
		}

		public void DoingCheckUpdate()
		{
			// Clearing IsVersionUpdate stops Update from polling download progress while the check
			// runs.
			IsVersionUpdate = false;
			updateLoadingManager.UpdateLoadingProgress(0, TipCenter.Instance.GetTipStr("check_update"));

			// bAutoRetry is passed into the URL choice, so the automatic retry requests a URL
			// chosen with the flag set.
			string strUrl = InstanceManager.Url.GetUpdateUrl(bAutoRetry);
			down.BeginDownload(strUrl,(ResDownloader.UpdateMode updateMode,string errorMsg)=>
			{
                if (string.IsNullOrEmpty(errorMsg))
                {
                    switch (updateMode)
                    {
                        // None means no update is needed, so a success analytics record is sent
                        // and the finishing coroutine runs.
                        case ResDownloader.UpdateMode.None:
                            {
                                GameAnalysis analysis = SDKCenter.GetGameAnalysis();
                                analysis.SetOtherInfo("AnalysisParamCommitType", "AnalysisTypeGameResCompareSuccess");
                                analysis.Commit();

                                StartCoroutine(OnDownloadOkEvent());
                            }
                            break;
                        // UpdateApp opens the forced-update URL, after a confirmation view when
                        // the server settings ask for one.
                        case ResDownloader.UpdateMode.UpdateApp:
                            if(InstanceManager.Url.GetIsShowUpdateView())
                            {
                                updateLoadingManager.ShowUpdateTipView(TipCenter.Instance.GetTipStr("download_app_tips"), OnDownloadAppEvent);
                            }
                            else
                            {
                                OnDownloadAppEvent();
                            }
                            break;
                        case ResDownloader.UpdateMode.UpdateRes:
                            if(InstanceManager.Url.GetIsShowUpdateView())
                            {
                                // The size is shown in megabytes after scaling by 0.8: 10,485,760
                                // bytes gives 8.00.
                                float fTotal = down.GetTotalUpdateSize() * 0.8f / (1024f * 1024f);
                                string strContent = string.Format(TipCenter.Instance.GetTipStr("update_content"), down.GetUpdateNotice(), fTotal.ToString("0.00"));
                                updateLoadingManager.ShowUpdateTipView(strContent, () =>
                                {
                                    updateLoadingManager.HideUpdateTipView();
                                    // Setting IsVersionUpdate hands progress reporting to Update
                                    // until the downloader reports completion.
                                    IsVersionUpdate = true;
                                    down.StartUpdateRes();
                                });
                            }
                            else
                            {
                                updateLoadingManager.HideUpdateTipView();
                                IsVersionUpdate = true;
                                down.StartUpdateRes();
                            }
                            break;
                    }
                }
                else
                {
					GameAnalysis analysis=SDKCenter.GetGameAnalysis();
					analysis.SetOtherInfo("AnalysisParamResCompareError",errorMsg);
					analysis.SetOtherInfo("AnalysisParamCommitType","AnalysisTypeGameResCompareError");
					analysis.Commit();

                    // The first failure retries at once with bAutoRetry set. A second failure
                    // shows a retry dialog that restarts from StartCheckUpdate with the flag
                    // cleared.
                    if(bAutoRetry)
                    {
						updateLoadingManager.ShowTipWnd(string.Format(TipCenter.Instance.GetTipStr("connect_update_server_fail"),errorMsg),TipCenter.Instance.GetTipStr("retry"),()=>
						{
                            StartCheckUpdate();
                        });
					}
					else
					{
						bAutoRetry = true;
						DoingCheckUpdate();
					}
				}
			});
		}

        void OnDownloadAppEvent()
        {
			Application.OpenURL(InstanceManager.Url.GetForceUpdateUrl());
        }
        IEnumerator OnDownloadOkEvent()
        {
            // Shows 100 percent and waits 0.1 seconds. It then either starts the app or, for a
            // step download, shows a confirmation whose button calls the Lua handler.
            updateLoadingManager.UpdateLoadingProgress(100, TipCenter.Instance.GetTipStr("update_ok"));
            yield return new WaitForSeconds(0.1f);
            switch (_downloadType)
            {
                case DownloadType.GameUpdate:
                    AppFacade.Instance.StartUp();
                    break;
                case DownloadType.GameDownloadByStep:
                    updateLoadingManager.ShowTipWnd(TipCenter.Instance.GetTipStr("download_success_tips"), TipCenter.Instance.GetTipStr("sure"), () =>
                    {
                        LuaFramework.Util.CallMethod("HandlerDownloadByStep", "EndDownloadByStep");
                    });
                    break;
            }
        }

        /// <summary>
        /// Runs when Update sees the download complete. It calls WriteToLocal on the downloader,
        /// rebuilds the loading view after releasing resources and reloads tips. It then reports
        /// either an error with a retry or success followed by the finishing coroutine.
        /// </summary>
        public void DownloadEnd()
        {
            down.WriteToLocal();
            updateLoadingManager.OnDestroy();
            ResourceLoad.UnloadAllResource();
            InitDownloadView();

			TipCenter.Instance.InitTips();
			GameAnalysis analysis=SDKCenter.GetGameAnalysis();
			if(down.IsDownloadError())
			{ 
				analysis.SetOtherInfo("AnalysisParamResDownloadError","download_file_error");
				analysis.SetOtherInfo("AnalysisParamCommitType","AnalysisTypeGameResDownloadError");
				analysis.Commit();

				updateLoadingManager.ShowTipWnd(TipCenter.Instance.GetTipStr("download_file_error"),TipCenter.Instance.GetTipStr("retry"),()=>
                {
                    StartCheckUpdate();
                });
            }
			else
			{
				analysis.SetOtherInfo("AnalysisParamCommitType","AnalysisTypeGameResDownloadSuccess");
				analysis.Commit();

                Debug.Log("download success ");
                StartCoroutine(OnDownloadOkEvent());
			}
		}

        /// <summary>
        /// Disposes the downloader, tears down the loading manager and then nulls it.
        /// </summary>
        void OnDestroy()
        {
            down.Dispose();
            if (updateLoadingManager != null)
            {
                updateLoadingManager.OnDestroy();
                updateLoadingManager = null;
            }
        }

        void Update()
        {
            if (IsVersionUpdate)
            {
                if (!down.IsDownloadComplete())
                {
                    int nProgress = down.GetProgress();
                    updateLoadingManager.UpdateLoadingProgress(nProgress, null);
                }
                else
                {
                    // The flag is cleared before DownloadEnd, so completion is handled in one
                    // frame only.
                    IsVersionUpdate = false;
                    DownloadEnd();
                }
            }
        }
    }
}
