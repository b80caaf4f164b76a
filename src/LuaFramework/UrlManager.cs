/*
 * Loads the client's own server settings from the game config file and keeps a second, server-sent
 * table of string settings keyed by name. OnInitUrl fills m_serverConfig, which the game URL, game
 * key and source getters read, so it must run before them. ParseServerJson fills m_serverUrlDic,
 * which the update URL, force-update URL and update-view getters read through GetServerData.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;
using LitJson;

namespace LuaFramework
{
    public partial class UrlManager : Manager
    {
        public UrlManager()
        {
            // The dictionary is created here, so ParseServerJson and GetServerData work even
            // before OnInitUrl has run.
            m_serverUrlDic = new Dictionary<string, string>();
        }

        //初始化游戏的连接地址
        public void OnInitUrl()
        {
            byte[] bytes = FileUtils.Instance.GetDataFromFile(ResManager.PathConst.GAME_CONFIG_FILE_NAME);
            // A missing config file yields a default ServerConfig, so the getters return its
            // default field values instead of dereferencing null.
            if (bytes == null)
            {
                m_serverConfig = new ServerConfig();
            }
            else 
            {
                string jsonStr = Encoding.UTF8.GetString(bytes);
                // JsonUtility fills ServerConfig fields whose names match the JSON keys; keys with
                // no matching field are ignored.
                m_serverConfig = JsonUtility.FromJson<ServerConfig>(jsonStr);
                Debug.Log("jsonStr  " + jsonStr);
            }
        }

        public void ParseServerJson(JsonData jsonData)
        {
            foreach (string key in jsonData.Keys)
            {
                // These three keys are skipped, so they never enter the lookup table.
                if (key.Equals("code") ||
                    key.Equals("action_id") ||
                    key.Equals("log_content"))
                {
                    continue;
                }

                string value = Util.GetJsonValue<string>(jsonData, key);
                // Removing and then adding makes the newest value win, so a repeated key never
                // throws and a later call overrides an earlier one.
                if (m_serverUrlDic.ContainsKey(key))
                {
                    m_serverUrlDic.Remove(key);
                }
                
                m_serverUrlDic.Add(key, value);
            }
        }

        public string GetServerData(string key)
        {
            if (m_serverUrlDic.ContainsKey(key))
            {
                return m_serverUrlDic[key];
            }
            // An unknown key gives an empty string rather than null, so callers can compare the
            // result without a null check.
            return string.Empty;
        }

        //获取游戏的最新版本信息连接地址
        public string GetGameUrl()
        {
            return m_serverConfig.gameUrl;
        }

        // 得顺热更新地址
        public string GetUpdateUrl(bool bSecondUrl)
        {
            // True selects the entry stored under "updateUrl2"; false selects "updateUrl".
            if (bSecondUrl) 
            {
                return GetServerData("updateUrl2");
            }
            return GetServerData("updateUrl");
        }

        // 得到强制升级的链接
        public string GetForceUpdateUrl() 
        {
            return GetServerData("force_update_url");
        }

        //获取游戏的最新版本信息连接地址
        public string GetAccountUrl()
        {
            return m_serverConfig.gameUrl;
        }

        public string GetGameKey()
        {
            return m_serverConfig.gameKey;
        }

        public string GetSource()
        {
            return m_serverConfig.source;
        }

        // 是否显示更新的具体界面
        public bool GetIsShowUpdateView()
        {
            // Only the exact string "1" counts as true; a missing key gives an empty string and so
            // false.
            return GetServerData("updateinfo").Equals("1");
        }
    }
} 
