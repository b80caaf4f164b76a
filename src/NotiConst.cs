/*
 * Constant string identifiers for startup, message dispatch and the update stages: message,
 * extract, download and progress.
 */
using UnityEngine.Assertions;
public class NotiConst {
    public const string START_UP = "StartUp";               //启动
    public const string DISPATCH_MESSAGE = "DispatchMessage";
    public const string UPDATE_MESSAGE = "UpdateMessage";   //更新消息
    public const string UPDATE_EXTRACT = "UpdateExtract";   //更新解压
    public const string UPDATE_DOWNLOAD = "UpdateDownload"; //更新下载
    public const string UPDATE_PROGRESS = "UpdateProgress"; //更新进度
}
