/*
 * Drives the update-check screens: a full-screen progress window, a one-button tip window and an
 * update confirmation window. OnInit must load the UI package before any window is built. Each
 * window is created on first use and reused. OnDestroy closes all three before unloading the
 * package. StartUpdateLoading must run before UpdateLoadingProgress, since it looks up the fields
 * the latter writes.
 */
using UnityEngine;
using FairyGUI;
using LuaFramework;
using Torrenex;

// 负责管理检查资源更新的UI界面和界面刷新显示
namespace ResManager
{
    class UpdateLoadingManager
    {

        #region 成员变量
        // UI面板
        private Window updateWnd;
        // 加载进度条
        private GProgressBar ProgressValue;
        // 加载进度说明
        private GTextField txtTipsValue;
        // 资源版本号
        private GTextField txtResVersion;
        //提示
        private Window tipWnd;
        //确认更新
        private Window updateTipWnd;


        #endregion

        /// <summary>
        /// 初始化
        /// </summary>
        public void OnInit()
        {
            ExUIPackage.LoadPackage("检查更新");
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void OnDestroy()
        {
            // Each window is closed and its field cleared, so a later call builds a fresh window.
            if(null != updateWnd)
            {
                updateWnd.Close();
                updateWnd = null;
            }
            if(null != tipWnd)
            {
                tipWnd.Close();
                tipWnd = null;
            }
            if(null != updateTipWnd)
            {
                updateTipWnd.Close();
                updateTipWnd = null;
            }
            ExUIPackage.UnloadPackage("检查更新");
        }

        /// <summary>
        /// 开始更新, 显示更新进度界面
        /// </summary>
        public void StartUpdateLoading()
        {
            if (null == updateWnd)
            {
                updateWnd = new Window();
                updateWnd.contentPane = UIPackage.CreateObject("检查更新", "更新版本界面").asCom;
                updateWnd.SetPivot(0.5f, 0.5f);
                updateWnd.Center();
                updateWnd.MakeFullScreen();
            }

            // Children are looked up again on every call, even for an existing window.
            txtResVersion = updateWnd.contentPane.GetChild("Txt_ResVersion").asTextField;
            AppInfo appInfo = ResourceLoad.GetLocalAppInfo();
            Device device = SDKCenter.GetDevice();
            // Fills five placeholders: the device's app version and build, a fixed string, then
            // the local app version and total asset hash.
            txtResVersion.text = string.Format(TipCenter.Instance.GetTipStr("version_tip"), device.GetAppVersion(), device.GetAppBuild(), "190706", appInfo.appVersion, appInfo.assetTotalHash);

            ProgressValue = updateWnd.contentPane.GetChild("pb").asProgress;
            ProgressValue.value = 0;
            // With max 100, nStep in UpdateLoadingProgress is read as 0 to 100; 45 fills the bar
            // to 45 percent.
            ProgressValue.max = 100;
            // The tip label is a child of the progress bar component, not of the window.
            txtTipsValue = updateWnd.contentPane.GetChild("pb").asCom.GetChild("title_Value").asTextField;
            updateWnd.Show();
        }

        public void ShowTipWnd(string tipStr, string btnStr, EventCallback0 sureCall)
        {
            if(null == tipWnd)
            {
                tipWnd = new Window();
                tipWnd.contentPane = UIPackage.CreateObject("检查更新", "更新提示界面").asCom;
                tipWnd.SetPivot(0.5f, 0.5f);
                tipWnd.Center();
                tipWnd.MakeFullScreen();
                tipWnd.contentPane.GetChild("Txt_Title").asTextField.text = TipCenter.Instance.GetTipStr("tips");
            }

            tipWnd.contentPane.GetChild("Txt_Tip").asTextField.text = tipStr;
            GButton btn = tipWnd.contentPane.GetChild("Btn_Sure").asButton;
            btn.title = btnStr;

            // Set replaces any earlier handler, so repeated calls don't stack callbacks; the
            // window hides before sureCall runs, so it can show it again.
            btn.onClick.Set(() => 
            {
                OnHideTip();
                sureCall.Invoke();
            });
            tipWnd.Show();

        }

        public void OnHideTip()
        {
            // Requires ShowTipWnd to have created the window first.
            tipWnd.Hide();
        }
        
        /// <summary>
        /// 更新加载进度
        /// </summary>
        /// <param name="nStep"></param>
        /// <param name="sShowText"></param>
        public void UpdateLoadingProgress( int nStep, string sShowText)
        {
            // A null text falls back to the localized "doing_update" tip; an empty string is shown
            // as is.
            if (null != sShowText)
            {
                txtTipsValue.text = sShowText;
            }
            else
                txtTipsValue.text = TipCenter.Instance.GetTipStr("doing_update");
            ProgressValue.value = nStep;
        }

        /// <summary>
        /// 显示更新内容
        /// </summary>
        /// <param name="noticeStr"></param>
        /// <param name="sureCall"></param>
        public void ShowUpdateTipView(string noticeStr, EventCallback0 sureCall)
        {
            if(null == updateTipWnd)
            {
                updateTipWnd = new Window();
                updateTipWnd.contentPane = UIPackage.CreateObject("检查更新", "更新确认界面").asCom;
                updateTipWnd.SetPivot(0.5f, 0.5f);
                updateTipWnd.Center();
                updateTipWnd.MakeFullScreen();
                updateTipWnd.contentPane.GetChild("Txt_Title").asTextField.text = TipCenter.Instance.GetTipStr("update_title");
            }
            updateTipWnd.contentPane.GetChild("Txt_Tip").asTextField.text = noticeStr;
            GButton btn = updateTipWnd.contentPane.GetChild("Btn_Sure").asButton;
            btn.title = TipCenter.Instance.GetTipStr("sure");

            // Unlike ShowTipWnd, the window stays open after the click; HideUpdateTipView closes
            // it.
            btn.onClick.Set(() => {
                sureCall.Invoke();
            });
            updateTipWnd.Show();
        }
        /// <summary>
        /// 隐藏更新内容
        /// /// </summary>
        public void HideUpdateTipView()
        {
            if(null != updateTipWnd)
            {
                updateTipWnd.Hide();
            }
        }

    }

}
