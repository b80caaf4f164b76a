/*
 * Keeps ConfigManager's config tables as Dictionaries keyed by int, except the preload and
 * resource-path tables keyed by string: item base data, nodes, copies and clears, level-up exp,
 * battle conditions, deployment, ambush, maps, buildings, special battles, CG, despicable data,
 * monster refresh, god skill charge, and conditions and duties, plus a LuaManager. Most tables are
 * private; the copy, clear and duty tables are public.
 */
using System.Collections.Generic;

namespace LuaFramework
{
    public partial class ConfigManager
    {
        private LuaManager luaManager;

        private Dictionary<int, BaseDataInfo> baseDataDic;//物键ID表
        private Dictionary<int, BaseDnfRdmNodeCfg> BaseDnfRdmNodeCfgDic;//节点Id表
        public Dictionary<int, CopyConfig> CopyDic;//副本数据
        public Dictionary<int, CopyClearConfig> ClearDic;//清剿节点数据
        private Dictionary<int, RandomNodeItemConfig> RandomItemDic;
        /// <summary>
        /// Two-level table: an outer int key maps to an inner int-to-int dictionary, so a lookup
        /// needs both keys.
        /// </summary>
        private Dictionary<int, Dictionary<int, int>> LevelUpExpDic;

        private Dictionary<int, BattleEndingCondition> m_BattleEndingConditionDic;//结束条件
        private Dictionary<int, BattleVictoryCondition> m_BattleVictoryConditionDic;//胜利条件
        private Dictionary<int, MilitaryDeployment> m_MilitaryDeploymentDic;//主军队伍队列配置
        private Dictionary<int, Ambush> m_AmbushDic;//信息埋伏配置
        private Dictionary<int, BattleMap> m_BattleMapDic;//关卡地图信息
        private Dictionary<int, BuildingsData> m_BuildingDataDic;//关卡建筑信息
        private Dictionary<int, SpecialBattlesData> m_SpecialBattleDataDic;
        private Dictionary<int, BattleCGData> m_BattleCGDataDic;
        /// <summary>
        /// The power and level variants share one shape, DespicableData found under an outer and an
        /// inner int key.
        /// </summary>
        private Dictionary<int, Dictionary<int, DespicableData>> m_AllBattlePowDespicableDic;
        private Dictionary<int, Dictionary<int, DespicableData>> m_AllBattleLvDespicableDic;
        private Dictionary<int, RefreshMonsterData> m_RefreshMonsterDataDic;
        private Dictionary<string, List<BattlePreloadData>> m_BattlePrealoadDataDic;
        private Dictionary<string, string> m_BattleResPathDic;
        private Dictionary<int, GodSkillsChargedData> m_GodSkillsChargedDataDic;

        private Dictionary<int, BaseCondition> m_BaseCondition;//条件
        public Dictionary<int, BaseDuty> m_BaseDuty;//任务
        public Dictionary<int, Dictionary<int, BaseDuty>> m_NodeDuty;//所有包含关键节点的任务
    }
}
