/*
 * Boots the app. On Awake it keeps the screen awake, turns Unity logging off and caps the frame
 * rate at 30. It sets FairyGUI's design size to 1920x1080 and starts resource loading, the
 * main-thread callback loop, and the URL and tips managers. Last, it adds a DownloadView and calls
 * StartGame.
 */
using UnityEngine;
using FairyGUI;
using ResManager;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace LuaFramework {
    public class Main : MonoBehaviour {

        void Awake() {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            Debug.unityLogger.logEnabled = false;
            Application.targetFrameRate = 30;

            ResManager.AssetBundleInfo.TestUse.Clear();
            Debug.Log("Framework version is 190706");

            // HTTPS requests through ServicePointManager accept a server certificate only when no
            // SSL policy errors are reported.
            ServicePointManager.ServerCertificateValidationCallback = (o, certificate, chain, errors)=>
            {
                return errors == SslPolicyErrors.None;
            };

            // FairyGUI的设计适配
            GRoot.inst.SetContentScaleFactor(1920, 1080);
             
            // 加载资源LoadBase等内置功能
            ResourceLoad.InitResourceLoad();
            ExUIPackage.ClearAllData();

            // 开启RunLoop转换为主线程回调的管道
            Runloop.Instance();

            // 创建用于主线程处理的LoomManager
            LoomManager loomManager = InstanceManager.Loom;

            // 启动Url替换管理类
            InstanceManager.Url.OnInitUrl();

            // 初始化全局内建弹窗和提示信息管理类
            TipCenter.Instance.InitTips();

            // StartGame runs last, after every manager above has been set up.
            DownloadView reqView = gameObject.AddComponent<DownloadView>();

            reqView.StartGame();
        }

        static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }
    }
}
