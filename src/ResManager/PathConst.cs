/*
 * Shared constants for bundle resource directories, Lua bundle directories and JSON info files;
 * GetLocalAssetInfo reads ASSET_INFO_FILE_NAME.
 */
using UnityEngine;

namespace ResManager{
    public class PathConst
    {
        public static readonly string AB_RESOURCES_DIR_NAME = "Resources";
        public static readonly string ATLASSPRITE_DIR_NAME = "AtlasSprite";
        //Unity工程中AB资源目录
        public static readonly string AB_DIR_WITH_ASSETS = "Assets/" + AB_RESOURCES_DIR_NAME;
        /// <summary>
        /// Joined with "Assets/" like the line above, this gives "Assets/AtlasSprite"; the other
        /// gives "Assets/Resources".
        /// </summary>
        public static readonly string AB_DIR_WITH_ATLAS = "Assets/" + ATLASSPRITE_DIR_NAME;
        //lua的AB资源
        public static readonly string LUA_GAME_FOR_AB_DIR = "LuaAssetBundle/Game";
        public static readonly string LUA_CORE_FOR_AB_DIR = "LuaAssetBundle/Core";

        //应用程序信息名称
        public static readonly string APP_INFO_FILE_NAME = "appinfo.json";
        //资源打包信息名称
        public static readonly string ASSET_INFO_FILE_NAME = "assetinfo.json";
        public static readonly string GAME_CONFIG_FILE_NAME = "gameconfig.json";

    }

}
