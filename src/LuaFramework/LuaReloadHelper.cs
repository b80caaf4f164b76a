/*
 * Supports hot reloading of Lua scripts by comparing file write times under the project's Lua
 * folder between polls. Init must run first to snapshot every .lua file. ReloadLuaFile then
 * rescans, collects the files whose time changed, makes that scan the new snapshot, and runs each
 * changed file again through the Lua manager. The other entry points hand a full restart or the
 * debug tool to that manager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace LuaFramework
{
    public class LuaReloadHelper
    {

        /// <summary>
        /// 时间字典
        /// </summary>
        static Dictionary<string, DateTime> timeDic = new Dictionary<string, DateTime>();
        /// <summary>
        /// 最后时间字典
        /// </summary>
        static Dictionary<string, DateTime> lastTimeDic = new Dictionary<string, DateTime>();

        /// <summary>
        /// 需要重新加载的lua列表
        /// </summary>
        static List<string> reloadList = new List<string>();
        /// <summary>
        /// lua文件夹路径
        /// </summary>
        static string luaPath;
        // Use this for initialization
        static LuaReloadHelper()
        {

            luaPath = Application.dataPath + "/LuaFramework/Lua/";
        }


        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init()
        {
            LoadTimeDic(timeDic);
            LoadTimeDic(lastTimeDic);
        }

        private static void LoadTimeDic(Dictionary<string, DateTime> dic)
        {
            dic.Clear();
            string[] files = System.IO.Directory.GetFiles(luaPath, "*.lua", SearchOption.AllDirectories);
            for (int i = 0; i < files.Length; i++)
            {
                DateTime time = System.IO.Directory.GetLastWriteTime(files[i]);
                // Dictionary.Add throws on a repeated key; paths from a single GetFiles call are
                // distinct.
                dic.Add(files[i], time);
            }
        }

        private static void GetReloadList()
        {
            LoadTimeDic(lastTimeDic);
            reloadList.Clear();
            foreach (var item in timeDic)
            {
                DateTime lastTime;
                // Only files found in both scans with differing times are listed, so new and
                // deleted files are skipped. The path is made relative with forward slashes, e.g.
                // luaPath + "ui/main.lua" becomes "ui/main.lua".
                if (lastTimeDic.TryGetValue(item.Key, out lastTime) && lastTime != item.Value) reloadList.Add(item.Key.Replace(luaPath, string.Empty).Replace("\\", "/"));
            }
            // The current scan becomes the baseline, so a file is reported once per change and not
            // again on later polls.
            LoadTimeDic(timeDic);
        }

        static string[] GetFileList()
        {
            return System.IO.Directory.GetFiles(luaPath, "*.lua", SearchOption.AllDirectories);
        }


        /// <summary>
        ///  重新加载所有lua 文件
        /// </summary>
        public static void ReloadAllFile()
        {
            LuaManager luaM = AppFacade.Instance.GetManager<LuaManager>("LuaManager");

            luaM.ReStart();
        }


        /// <summary>
        /// 打开luadebug 调试工具
        /// </summary>
        public static void OpenToolFrame()
        {
            LuaManager luaM = AppFacade.Instance.GetManager<LuaManager>("LuaManager");

            luaM.OpenToolInLua();
        }

        /// <summary>
        /// 重新加载需要重新加载的文件列表
        /// </summary>
        public static void ReloadLuaFile()
        {
            GetReloadList();

            LuaManager luaM = AppFacade.Instance.GetManager<LuaManager>("LuaManager");

            foreach (var item in reloadList)
            {
                luaM.DoFile(item);
                Debug.Log("更新文件：" + item);
            }
        }

    }
}
