using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace LuaFramework {
    public partial class UrlManager {
        /// <summary>
        /// Addresses and flags from the account server's reply, by key.
        /// </summary>
        private Dictionary<string, string> m_serverUrlDic;
        /// <summary>
        /// gameconfig.json: account server URL, source and game key.
        /// </summary>
        private ServerConfig m_serverConfig;
    }
}
