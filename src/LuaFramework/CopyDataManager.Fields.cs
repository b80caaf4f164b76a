/*
 * Declares CopyDataManager's state: references to the config, item, Lua, level and status
 * managers, two float coordinates, target info, and public lookup tables keyed by int ids or by
 * TriggerType then id. None of these fields has an initializer, so every dictionary and reference
 * here is null until something assigns it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CopyDataManager
    {
        public static string strManagerNameChain;//副本场景管理节点路径

        private RoleCopyData m_copyData;//副本进度
        private ConfigManager m_ConfigManager;
        private ItemDataManager m_ItemManager;
        private LuaManager luaManager;
        private LevelManager m_levelManager;
        private StatusManager m_StatusManager;

        private bool copyMainCameraBindState;
        private float m_currentX;
        private float m_currentZ;
        private TargetInfo m_targetInfo;

        public int ArrowIndex;
        public Dictionary<int, ArrowTargetInfo> DicArrowTarget;
        public Dictionary<int, Dictionary<int, CopyMonsterObj>> AdvCopyDic;
        /// <summary>
        /// Two-level lookup: the TriggerType selects an inner dictionary, whose int keys select the
        /// entry; both levels must exist before a read succeeds.
        /// </summary>
        public Dictionary<TriggerType, Dictionary<int, ItemBase>> ItemGotCopyDic;
        public Dictionary<TriggerType, Dictionary<int, GameObject>> MapItemDic;
        public Dictionary<int, GameObject> EffectDic;
        public Dictionary<int, CopyRandomObj> RandomGotCopyDic;
        public Dictionary<int, GameObject> MapMonsterDic;
        public Dictionary<int, int> MapRandomRoleDic;
        public JailInfo JailInfo;
        public ClearInfo ClearInfo;
        public Dictionary<int, CopyMapMonstarConfig> ClearCreateLsit;
        public Dictionary<int, int> cacheKillMonsterList;
        public Dictionary<int, GameObject> m_passdoors;
        public int KillMonsterId;
        public Dictionary<int, int> NodeIdDic;
        public Dictionary<int, DutyData> Server_DutyData;
        public Dictionary<int, ConditionData> Server_ConditionData;
        /// <summary>
        /// Private, unlike the public Server_DutyData and Server_ConditionData tables beside it.
        /// </summary>
        private Dictionary<int, BaseDuty> FinishDutyData;
        public Dictionary<int, ModelChangeInfo> ModelData;
    }
}
