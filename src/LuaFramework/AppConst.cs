using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Build switches of the framework.
    /// </summary>
    public class AppConst {
        /// <summary>Check the update server for new app versions and resources at start.</summary>
        public const bool UpdateMode = true;
        /// <summary>Load resources from asset bundles (false: from Resources).</summary>
        public const bool UseAssetBundle = false;
        /// <summary>Read Lua from the framework folder (FrameworkRoot) rather than DataPath/lua.</summary>
        public const bool DebugMode = true;
        /// <summary>Read Lua from bundles.</summary>
        public const bool LuaBundleMode = false;

        public const string AppName = "LuaFramework";

        public static string FrameworkRoot {
            get { return Application.dataPath + "/" + AppName; }
        }
    }
}
