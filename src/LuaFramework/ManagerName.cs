/*
 * Constant string identifiers for the framework's managers. As const values they are compiled into
 * every caller, so changing a value takes effect only after the code that uses it is rebuilt.
 */
namespace LuaFramework {
    public class ManagerName {
        public const string Lua = "LuaManager";
        public const string Game = "GameManager";
        /// <summary>
        /// The field name differs from its value. Callers using Timer get "TimeManager".
        /// </summary>
        public const string Timer = "TimeManager";
        public const string AlarmClock = "AlarmClock";//闹钟管理器
        public const string DelegateDispose = "DelegateDispose";//委托清理管理器
        public const string Sound = "SoundManager";//声音管理器
        public const string Video = "VideoManager";//视频播放管理器
        public const string Network = "NetworkManager";// 网络管理
        public const string Resource = "ResourceManager";
        public const string Thread = "ThreadManager";
        public const string ObjectPool = "ObjectPoolManager";
		/// <summary>
		/// The value is "ObjectLimitManager", not "ObjectLimitPool".
		/// </summary>
		public const string ObjectLimitPool = "ObjectLimitManager";
        public const string Debug = "DebugManager";
        public const string Config = "ConfigManager";
        /// <summary>
        /// CopyDataManager, CopyMapManager and CopyMap are three separate keys. In particular,
        /// CopyMap is "CopyManager", while CopyMapManager is "CopyMapManager".
        /// </summary>
        public const string CopyDataManager = "CopyDataManager";
        public const string CopyMapManager = "CopyMapManager";
        public const string RoleDataManager = "RoleDataManager";
        public const string ItemDataManager = "ItemDataManager";
        public const string CorpsDataManager = "CorpsDataManager";
        public const string WeaponDataManager = "WeaponDataManager";
        public const string GodsDataManager = "GodsDataManager";
        public const string EventDataManager = "EventDataManager";
        public const string Level = "LevelManager";
        /// <summary>
        /// The value is the shortened "MainCityMgr".
        /// </summary>
        public const string MainCity = "MainCityMgr";
        public const string CopyMap = "CopyManager";
        public const string SlgObjManager = "SlgObjectManager";

        /// <summary>
        /// 多线程管理器
        /// </summary>
        public const string Loom = "Loom";
        public const string Url = "Url";

        /// <summary>
        /// The class holds only constants, so an instance carries no data.
        /// </summary>
        public ManagerName() { }
    }
}
