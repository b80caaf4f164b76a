using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// 据点等级配置
    /// </summary>
    public class CopyNodeConfig
    {
        /// <summary>
        /// 配置
        /// </summary>
        public int id;

        /// <summary>
        /// 副本ID
        /// </summary>
        public int copyId;

        /// <summary>
        /// 据点Id
        /// </summary>
        public int nodeId;

        /// <summary>
        /// 地块ID
        /// </summary>
        public int groupId;

        /// <summary>
        /// 模块类型(对应MapData)
        /// </summary>
        public int type;

        /// <summary>
        /// 触发类型
        /// </summary>
        public int trigger;

        /// <summary>
        /// 据点名称
        /// </summary>
        public string name;

        /// <summary>
        /// 描述
        /// </summary>
        public string description;

        /// <summary>
        /// 出场位置(残留-废弃)
        /// </summary>
        public Vector3 positon;

        /// <summary>
        /// 缩放
        /// </summary>
        public Vector3 scale;

        /// <summary>
        /// 是否随机
        /// </summary>
        public int isRandom;

        /// <summary>
        /// 需要角色等级
        /// </summary>
        public int needRoleLevel;

        /// <summary>
        /// 通关条件能量
        /// </summary>
        public int needEnergy;

        /// <summary>
        /// 前置据点
        /// </summary>
        public int preNodeId;

        /// <summary>
        /// 通关条件道具
        /// </summary>
        public int itemId;

        /// <summary>
        /// 怪物
        /// </summary>
        public int mosterId;

        /// <summary>
        /// 通关升星后据点天赋ID
        /// </summary>
        public int gifts;


        /// <summary>
        /// 缩放值
        /// </summary>
        public float scaleFloat;

        /// <summary>
        /// 充值
        /// </summary>
        public int refresh;

        /// <summary>
        /// 模型路径
        /// </summary>
        public string modelPath;

        /// <summary>
        /// 出生语音
        /// </summary>
        public int speakType;

        /// <summary>
        /// 朝向
        /// </summary>
        public int rotationY;

        /// <summary>
        /// 消失类型
        /// </summary>
        public int isDestroy;

        /// <summary>
        /// 参数1
        /// </summary>
        public int nodeParam1;
        /// <summary>
        /// 参数2
        /// </summary>
        public int nodeParam2;
        /// <summary>
        /// 参数3
        /// </summary>
        public int nodeParam3;

        /// <summary>
        /// 是否为BOSS
        /// </summary>
        public int isBoss;

        /// <summary>
        /// 刷新类型
        /// </summary>
        public int refreshNode;
        /// <summary>
        /// 刷新次数
        /// </summary>
        public int maxRefreshTimes;

        /// <summary>
        /// 刷新时间开始
        /// </summary>
        public int startTime;
        /// <summary>
        /// 刷新时间结束
        /// </summary>
        public int endTime;
        /// <summary>
        /// 监狱参数
        /// </summary>
        public string nodeParams;
        /// <summary>
        /// 初始击破所需次数
        /// </summary>
        public int initKillTimes;
        /// <summary>
        /// 扫荡节点
        /// </summary>
        public int sweepNode;
    }
    /// <summary>
    /// 地图据点档基础表(对应Map1) 
    /// </summary>
    public class CopyMapMonstarConfig
    {
        /// <summary>
        /// 副本ID
        /// </summary>
        public int nCopyId;
        /// <summary>
        /// 据点ID
        /// </summary>
        public int nNodeId;
        /// <summary>
        /// 索引ID
        /// </summary>
        public int nIndex;
        /// <summary>
        /// NPC = 1
        /// 据点 = 2
        /// </summary>
        public int nNpcId;
        /// <summary>
        /// 理论上应该和 npcId 一样
        /// </summary>
        public int nType;

        /// <summary>
        /// 据点名
        /// </summary>
        public string sName;
        /// <summary>
        /// 描述
        /// </summary>
        public string sDes;

        /// <summary>
        /// 触发类型
        /// </summary>
        public int nTrigger;
        /// <summary>
        /// 触发显示 /占位
        /// </summary>
        public int nShowType;
        /// <summary>
        /// Initialized to a zero vector so a row without position data yields the origin rather
        /// than requiring a null check; the same holds for the other Vector3 fields given
        /// initializers.
        /// </summary>
        public Vector3 vecPostion = new Vector3();
        /// <summary>
        /// 缩放
        /// </summary>
        public Vector3 vecScale = new Vector3();
        /// <summary>
        /// 是否随机
        /// </summary>
        public int israndom;
        /// <summary>
        /// 能量消耗
        /// </summary>
        public int nEnergyNeeds;
        /// <summary>
        /// 前置怪物ID
        /// </summary>
        public int nPreMonsters;
        /// <summary>
        /// 礼物
        /// </summary>
        public int nGifts;

        /// <summary>
        /// 前置据点
        /// </summary>
        public int nPreNodeId;

        /// <summary>
        /// 缩放
        /// </summary>
        public float fScale;

        /// <summary>
        /// UI模型？
        /// </summary>
        public string uiModel;

        /// <summary>
        /// UI缩放
        /// </summary>
        public float uiScale;
        /// <summary>
        /// UI坐标
        /// </summary>
        public Vector3 vecUiPostion = new Vector3();

        /// <summary>
        /// 刷新
        /// </summary>
        public int nRefresh;

        /// <summary>
        /// 主模型ID
        /// </summary>
        public string sModel;
        /// <summary>
        /// 战争模型
        /// </summary>
        public string sModel_1;
        /// <summary>
        /// 未指定模型？
        /// </summary>
        public string sModel_2;

        /// <summary>
        /// 出生语音
        /// </summary>
        public int speakType;

        /// <summary>
        /// 朝向
        /// </summary>
        public int sRotationY;

        /// <summary>
        /// 是否BOSS
        /// </summary>
        public int isBoss;

        /// <summary>
        /// 监狱?
        /// </summary>
        public int isJail;

        /// <summary>
        /// 监狱ID
        /// </summary>
        public int jailNodeId;

        /// <summary>
        /// 拜访任务中隐藏据点
        /// </summary>
        public int hideToAcceptDuty;

        /// <summary>
        /// 据点模型光环资源
        /// </summary>
        public string HaloPath;

        /// <summary>
        /// 据点模型特效资源
        /// </summary>
        public string effectPath;

        /// <summary>
        /// 据点模型战雾特效资源
        /// </summary>
        public string fogEffect;

        /// <summary>
        /// 资源类型
        /// </summary>
        public int resourceType;

        /// <summary>
        /// 模型类型
        /// </summary>
        public int nModelType;

        /// <summary>
        /// 动作
        /// 攻城：0
        /// 占领：1
        /// 默认：2
        /// 攻城活动：3
        /// </summary>
        public int startAction;

        /// <summary>
        /// 2018-08-06  未知值-由策划添加
        /// </summary>
        public int nShowStatus;

        /// <summary>
        /// 前置据点
        /// </summary>
        public List<int> nPreNodeIds = new List<int>();
    }
    /// <summary>
    /// Flat row of the random-node table; field names follow the table's column names, so renaming
    /// a field breaks loading by name.
    /// </summary>
    public class BaseDnfRdmNodeCfg
    {
        /// <summary>
        /// Row id; the other columns map to the table by name.
        /// </summary>
        public int id;
        public int nodeId;
        public int groupId;
        public int copyId;
        /// <summary>
        /// Kept as a single int id here while other node tables split the same data across
        /// differently named fields such as mosterId and nPreMonsters.
        /// </summary>
        public int monsters;
        public int itemid;
        public int showtype;
        public int trigger;
        public string name;
        public string description;
        public float scale;
        public int rotate;
        public int isRandom;
        public int preNodeId;
        public int killEnergy;
        public int killGift;
        /// <summary>
        /// Coordinates kept as raw text and split into values later; X and Y lists are separate
        /// strings and are expected to pair up position by position.
        /// </summary>
        public string posXs;
        public string posYs;
        public int nodeType;
        public int nodeParam1;
        public int nodeParam2;
        public int nodeParam3;
        public int isBoss;
        public int refreshNode;
        public int maxRefreshTimes;
        public int startTime;
        public int endTime;
        public string modelPath;
        public int modelType;
        public int isDestroy;
        public int speaktype;
        public string nodeParams;
        public int initKillTimes;
        public int sweepNode;
        public int speakIndex;
        public int themeTaskType;
        public string halfBodyIcon;
        public int repeatOccupy;

        /// <summary>
        /// Same presentation columns as the node configs above, and all default to 0 or null when
        /// unset.
        /// </summary>
        public int hideToAcceptDuty;
        public string HaloPath;
        public string effectPath;
        public string fogEffect;
        public int resourceType;

        /// <summary>
        /// Resource path for the reward effect, null when unset.
        /// </summary>
        public string rewardEffect;
        public int startAction;

        /// <summary>
        /// 2018-08-06  未知值-由策划添加
        /// </summary>
        public int nShowStatus;
    }
    /// <summary>
    /// 监狱配置
    /// </summary>
    public class CopyJailConfig
    {
        /// <summary>
        /// 监狱ID
        /// </summary>
        public int id;
        /// <summary>
        /// 礼物
        /// </summary>
        public int giftId;
        /// <summary>
        /// 持续时间
        /// </summary>
        public int duration;
        /// <summary>
        /// 体力消耗
        /// </summary>
        public int energyCost;
        /// <summary>
        /// 监狱涉及的据点
        /// </summary>
        public List<int> listNodeId;
    }
    /// <summary>
    /// 清剿
    /// </summary>
    public class CopyClearConfig
    {
        /// <summary>
        /// 清剿ID
        /// </summary>
        public int id;
        /// <summary>
        /// 礼物配置ID
        /// </summary>
        public int giftId;
        /// <summary>
        /// 持续时间
        /// </summary>
        public int duration;
        /// <summary>
        /// 消耗的耐力值
        /// </summary>
        public int energyCost;
        /// <summary>
        /// 该清剿任务涉及的据点
        /// </summary>
        public List<int> listNodeId;
    }
    /// <summary>
    /// 副本 和NPC
    /// </summary>
    public class CopyDialogNpcConfig
    {
        /// <summary>
        /// npc id
        /// </summary>
        public int id;
    }
    /// <summary>
    /// 副本 和NPC
    /// </summary>
    public class CopyDialogMonsterConfig
    {
        /// <summary>
        /// 剧情ID
        /// </summary>
        public int id;
    }
    /// <summary>
    /// 草原任务
    /// </summary>
    public class CopyGrasslandTaskConfig
    {
        /// <summary>
        /// id
        /// </summary>
        public int id;
    }
    /// <summary>
    /// 运河谷地任务
    /// </summary>
    public class CopyHillTaskConfig
    {
        /// <summary>
        /// id
        /// </summary>
        public int id;
    }
    /// <summary>
    /// 熔岩地带任务
    /// </summary>
    public class CopyLavaTaskConfig
    {
        /// <summary>
        /// id
        /// </summary>
        public int id;
    }
    /// <summary>
    /// 深湿森林任务
    /// </summary>
    public class CopyForestTaskConfig
    {
        /// <summary>
        /// id
        /// </summary>
        public int id;
    }
    /// <summary>
    /// 据点道具档基础表(对应Map2)
    /// </summary>
    public class CopyMapItemConfig
    {
        /// <summary>
        /// 副本ID
        /// </summary>
        public int nCopyId;
        /// <summary>
        /// 据点ID
        /// </summary>
        public int nNodeId;
        /// <summary>
        /// 索引ID
        /// </summary>
        public int nIndex;
        /// <summary>
        /// 地图配置的ID，通过这个ID去取其他的表
        /// </summary>
        public int nDefId;
        /// <summary>
        /// 类似怪物的类型
        /// </summary>
        public int nType;

        /// <summary>
        /// 名字
        /// </summary>
        public string sName;
        /// <summary>
        /// 描述
        /// </summary>
        public string sDes;

        /// <summary>
        /// 坐标X，Z
        /// </summary>
        public string sPostion;

        /// <summary>
        /// 模型
        /// </summary>
        public string sModel;
        /// <summary>
        /// 领取模型
        /// </summary>
        public string sModel_1;
        /// <summary>
        /// 占领模型
        /// </summary>
        public string sModel_2;



        /// <summary>
        /// 触发类型
        /// </summary>
        public int nTrigger;
        /// <summary>
        /// 触发类型
        /// </summary>
        public int nShowType;
        /// <summary>
        /// 道具ID
        /// </summary>
        public int nItemid;

        /// <summary>
        /// 缩放
        /// </summary>
        public Vector3 vecScale = new Vector3();

        /// <summary>
        /// 坐标
        /// </summary>
        public Vector3 vecPostion = new Vector3();
        /// <summary>
        /// Item rows carry the same destroy, start-action and random columns as monster rows, under
        /// lowercase names, and all default to 0.
        /// </summary>
        public int isdestroy;
        public int startAction;


        public int israndom;

        /// <summary>
        /// 前置据点
        /// </summary>
        public int nPreNodeId;
        /// <summary>
        /// MapNodeFill 需求使用的
        /// </summary>
        public List<int> nPreNodeIds = new List<int>();
        /// <summary>
        /// 模型类型 如 据点类型
        /// </summary>
        public int nModelType;

        /// <summary>
        /// 矿洞主题任务
        /// </summary>
        public int nthemeTaskType;
        /// <summary>
        /// Defaults to 180 rather than 0, so an item row that never sets this column still gets a
        /// half-turn about X; code that builds a rotation from these three fields relies on the
        /// default being present.
        /// </summary>
        public int sRotationX = 180;
        /// <summary>
        /// Defaults to -180, pairing with the 180 default on X; a row that leaves both unset starts
        /// from this preset rather than from identity.
        /// </summary>
        public int sRotationZ = -180;
        /// <summary>
        /// Unlike the X and Z rotations this has no initializer, so it is 0 unless the table
        /// supplies a value.
        /// </summary>
        public int sRotationY;

        /// <summary>
        /// 拜访任务中隐藏据点
        /// </summary>
        public int hideToAcceptDuty;

        /// <summary>
        /// 据点模型光环资源
        /// </summary>
        public string HaloPath;

        /// <summary>
        /// 据点模型特效资源
        /// </summary>
        public string effectPath;

        /// <summary>
        /// 据点模型战雾特效资源
        /// </summary>
        public string fogEffect;

        /// <summary>
        /// 是否Boss
        /// </summary>
        public int isBoss;

        /// <summary>
        /// Defaults to 0 when the row leaves it unset.
        /// </summary>
        public int resourceType;
        /// <summary>
        /// 2018-08-06  未知值-由策划添加
        /// </summary>
        public int nShowStatus;
    }

    /// <summary>
    /// 随机据点属性表
    /// </summary>
    public class RandomNodeItemConfig
    {
        /// <summary>
        /// 配置ID
        /// </summary>
        public int id;
        /// <summary>
        /// 道具ID
        /// </summary>
        public int itemId;
        /// <summary>
        /// 名称
        /// </summary>
        public string name;
        /// <summary>
        /// 怪物表ID
        /// </summary>
        public int monsterid;
        /// <summary>
        /// 前置据点
        /// </summary>
        public int preNodeId;
        /// <summary>
        /// 消耗的能量值
        /// </summary>
        public int killEnergy;
        /// <summary>
        /// 礼物奖励表ID
        /// </summary>
        public int killGift;
        /// <summary>
        /// 出现地点(X坐标表)
        /// </summary>
        public string posXs;
        /// <summary>
        /// 出现地点(Y坐标表)
        /// </summary>
        public string posYs;

        /// <summary>
        /// 据点类型
        /// </summary>
        public int nodeType;
        /// <summary>
        /// Three generic parameters whose meaning depends on nodeType; all are 0 when unset.
        /// </summary>
        public int nodeParam1;
        public int nodeParam2;
        public int nodeParam3;
        public int isBoss;
        //不做任何刷新
        // 0  nothing
        //完成时刷新 1
        //每周循环刷新 2
        //每天循环刷新 3
        //完成时刷新2次 4
        public int refreshNode;
        /// <summary>
        /// Used together with refreshNode; a 0 here allows no refreshes.
        /// </summary>
        public int maxRefreshTimes;

        /// <summary>
        /// 前置据点
        /// </summary>
        public List<int> nPreNodeIds = new List<int>();
    }
    /// <summary>
    /// 总配置
    /// </summary>
    public class CopyConfig
    {
        /// <summary>
        /// Copy id this bundle of per-copy tables belongs to; the dictionaries below all start
        /// empty, never null.
        /// </summary>
        public int nId;
        /// <summary>
        /// Keyed dictionaries reject duplicate keys on Add, so two rows with the same key in one
        /// table make loading throw unless the loader uses the indexer, in which case the later row
        /// wins.
        /// </summary>
        public Dictionary<int, CopyMapMonstarConfig> MonsDic = new Dictionary<int, CopyMapMonstarConfig>();
        public Dictionary<int, CopyMapItemConfig> ItemDic = new Dictionary<int, CopyMapItemConfig>();
        public Dictionary<int, CopyJailConfig> JailDic = new Dictionary<int, CopyJailConfig>();
        public Dictionary<int, CopyGrasslandTaskConfig> GrasslandTaskDic = new Dictionary<int, CopyGrasslandTaskConfig>();
        /// <summary>
        /// 运河谷地)
        /// </summary>
        public Dictionary<int, CopyHillTaskConfig> HillTaskDic = new Dictionary<int, CopyHillTaskConfig>();
        /// <summary>
        /// 熔岩地带(熔岩地带配置_Lava)
        /// </summary>
        public Dictionary<int, CopyLavaTaskConfig> LavaTaskDic = new Dictionary<int, CopyLavaTaskConfig>();
        /// <summary>
        /// 深湿森林)
        /// </summary>
        public Dictionary<int, CopyForestTaskConfig> ForestTaskDic = new Dictionary<int, CopyForestTaskConfig>();
        /// <summary>
        /// 对话 NPC Map4.csv
        /// </summary>
        public Dictionary<int, CopyDialogNpcConfig> DialogNpcDic = new Dictionary<int, CopyDialogNpcConfig>();
        /// <summary>
        /// 对话 怪物 Map4.csv
        /// </summary>
        public Dictionary<int, CopyDialogMonsterConfig> DialogMonsterDic = new Dictionary<int, CopyDialogMonsterConfig>();
    }


    /// <summary>
    /// 电梯武器进度配置
    /// </summary>
    public class BaseWeaponInfo
    {
        /// <summary>
        /// Table key for this weapon row.
        /// </summary>
        public int nId;
        /// 名字
        public string sName;
        public string sDes;

        /// 基本配置
        public int nSkill;

        //  齿轮内径模型 部件
        public int nPart1;
        //  凸轮模型 部件
        public int nPart2;
        //  导轨舞蹈 模型
        public int nPart3;
        //  齿轮外径模型 部件
        public int nPart4;
        //  机壳背模型 部件
        public int nPart5;
        //  阻尼器模型 部件
        public int nPart6;
    }

    /// <summary>
    /// 武魂进化接下去可以进化的武魂
    /// </summary>
    public class BaseWeaponComboInfo
    {
        /// <summary>
        /// Table key; the four weapon, skill and list triples below are read in parallel by index.
        /// </summary>
        public int id;
        ///< 武魂1的ID
        public int weapon1;
        ///< 自己的技能ID
        public int skill1;
        ///< 武魂1要满足的技能
        public int list1;

        ///< 武魂1的ID
        public int weapon2;
        ///< 自己的技能ID
        public int skill2;
        ///< 武魂1要满足的技能
        public int list2;

        ///< 武魂1的ID
        public int weapon3;
        ///< 自己的技能ID
        public int skill3;
        ///< 武魂1要满足的技能
        public int list3;

        ///< 武魂1的ID
        public int weapon4;
        ///< 自己的技能ID
        public int skill4;
        ///< 武魂1要满足的技能
        public int list4;

        /// <summary>
        /// Number of times the combination can apply.
        /// </summary>
        public int times;
        //进化技能（实际技能）
        public int comboskill;
    }

    /// <summary>
    /// 英雄基础静态表
    /// </summary>
    public class BaseHeroInfo
    {
        /// <summary>
        /// Table key for the hero row.
        /// </summary>
        public int nId;
        /// <summary>
        /// 英雄技能ID
        /// </summary>
        public int skill;
        /// <summary>
        /// 英雄被动技能ID
        /// </summary>
        public int passiveSkill;
        /// <summary>
        /// 情通技能ID
        /// </summary>
        public int bSkill;
        /// <summary>
        /// 模型编号
        /// </summary>
        public string model;
        /// <summary>
        /// 机器人模型编号
        /// </summary>
        public string robotModel;
        /// <summary>
        /// 替换部件1
        /// </summary>
        public string resourse1;
        /// <summary>
        /// 替换部件2
        /// </summary>
        public string resourse2;
        /// <summary>
        /// 替换部件3
        /// </summary>
        public string resourse3;
        /// <summary>
        /// 替换部件1预设
        /// </summary>
        public string resourse1Perfabs;
        /// <summary>
        /// 替换部件2预设
        /// </summary>
        public string resourse2Perfabs;
        /// <summary>
        /// 替换部件3预设
        /// </summary>
        public string resourse3Perfabs;
    }

    /// <summary>
    /// 英雄技能
    /// </summary>
    public class BaseHeroSkill
    {
        /// <summary>
        /// Table key for the hero skill row.
        /// </summary>
        public int nId;
        /// <summary>
        /// 英雄技能种类。。。什么都没，没查到其他配置表用到这个字段，没见到有什么特别作用,参考效果ID是 效果类型
        /// </summary>
        public int type;
        /// <summary>
        /// 英雄技能效果ID,参考BaseEffect
        /// </summary>
        public int benefit;
        /// <summary>
        /// 英雄技能CDT
        /// </summary>
        public int cdt;
        /// <summary>
        /// 影响战斗方式？
        /// </summary>
        public int affectBattle;
    }
    /// <summary>
    /// 战斗胜利 -- 条件 撤离 （已无效果）
    /// </summary>
    public class BattleEndingCondition
    {
        /// <summary>
        /// 条件ID
        /// </summary>
        public int conditionID;
        /// <summary>
        /// 击杀数
        /// 单位数量
        /// </summary>
        public int kills;
        /// <summary>
        /// 战斗时间
        /// </summary>
        public float fightingTime;
        /// <summary>
        /// 特殊目标
        /// </summary>
        public int specialType;
        /// <summary>
        /// 目标百分比
        /// </summary>
        public float percent;
        /// <summary>
        /// 条件类型
        /// 1 击杀数/单位数量
        /// 2 战斗时间
        /// 3 特殊目标
        /// 4 目标百分比
        /// </summary>
        public int ntype;
        /// <summary>
        /// 阵营
        /// </summary>
        public int nCamp;
    }
    /// <summary>
    /// 战斗 胜利条件
    /// </summary>
    public class BattleVictoryCondition
    {
        /// <summary>
        /// Key that the victory condition is looked up by.
        /// </summary>
        public int conditionID;
        /// <summary>
        /// No initializer; null until assigned, and each entry carries its own camp so one
        /// condition can hold different goals per camp.
        /// </summary>
        public List<BattleVictoryConditionInfo> mVictoryConditionInfoList;
        /// <summary>
        /// 特殊目标
        /// </summary>
        public int specialTarget;
        /// <summary>
        /// 完成度百分比
        /// </summary>
        public float percent;
        /// <summary>
        /// 战斗时间
        /// </summary>
        public float fightingTime;
    }
    /// <summary>
    /// 战斗 胜利条件信息
    /// </summary>
    public class BattleVictoryConditionInfo
    {
        /// <summary>
        /// 阵营
        /// </summary>
        public int camp;
        /// <summary>
        /// 条件类型列表  可以多种条件同时满足
        /// </summary>
        public List<int> conditionTypeList;
        /// <summary>
        /// 特殊目标  对应camp的阵营
        /// </summary>
        public int specialTarget;
        /// <summary>
        /// 完成度百分比  对应camp的阵营
        /// </summary>
        public float percent;
    }
    /// <summary>
    /// 部队布阵点
    /// </summary>
    public class MilitaryDeployment_Kid
    {
        /// <summary>
        /// x位置
        /// </summary>
        public float x;
        /// <summary>
        /// y位置
        /// </summary>
        public float y;
        /// <summary>
        /// z位置
        /// </summary>
        public float z;
        /// <summary>
        /// x朝向
        /// </summary>
        public float rx;
        /// <summary>
        /// y朝向
        /// </summary>
        public float ry;
        /// <summary>
        /// z朝向
        /// </summary>
        public float rz;
    }
    /// <summary>
    /// 布阵配置
    /// </summary>
    public class MilitaryDeployment
    {
        /// <summary>
        /// 布阵ID
        /// </summary>
        public int embattle_id;
        /// <summary>
        /// No initializer, so this stays null until the loader assigns it; readers must not assume
        /// an empty dictionary.
        /// </summary>
        public Dictionary<int, MilitaryDeployment_Kid> MilitaryDeployment_KidDic;
    }
    /// <summary>
    /// 出怪点信息
    /// </summary>
    public class Ambush_Kid
    {
        /// <summary>
        /// 据点ID
        /// </summary>
        public string key;
        /// <summary>
        /// 据点位置X
        /// </summary>
        public float x;
        /// <summary>
        /// 据点位置Y
        /// </summary>
        public float y;
        /// <summary>
        /// //据点位置Z
        /// </summary>
        public float z;
        /// <summary>
        /// 出生朝向X
        /// </summary>
        public float rx;
        /// <summary>
        /// 出生朝向Y
        /// </summary>
        public float ry;
        /// <summary>
        /// 出生朝向Z
        /// </summary>
        public float rz;

        /// <summary>
        /// 出怪范围
        /// </summary>
        public float radius;
        /// <summary>
        /// 出怪数量
        /// </summary>
        public int rect;
        /// <summary>
        /// 持续刷怪
        /// </summary>
        public int perpetually;
        /// <summary>
        /// 武将Sid
        /// </summary>
        public int sid;
        /// <summary>
        /// 武将等级
        /// </summary>
        public int lev;
        /// <summary>
        /// 武将内部等级
        /// </summary>
        public int inlev;
        /// <summary>
        /// 武将星级
        /// </summary>
        public int starLev;
        /// <summary>
        /// 敌方阵营
        /// </summary>
        public int aCamp;
        /// <summary>
        /// 模型资源路径
        /// </summary>
        public string modeidPath;
        /// <summary>
        /// 死亡后间隔时间
        /// </summary>
        public float intervalTime;
    }
    /// <summary>
    /// 布阵配置
    /// </summary>
    public class Ambush
    {
        /// <summary>
        /// 出怪点ID
        /// </summary>
        public int ambush_id;
        /// <summary>
        /// No initializer, so this is null until set by the loader, unlike the dictionaries in
        /// CopyConfig which start empty.
        /// </summary>
        public Dictionary<int, Ambush_Kid> Ambush_Kid_Dic;
    }
    /// <summary>
    /// 地图建筑物配置
    /// </summary>
    public class BuildingsData
    {
        /// <summary>
        /// 地图ID
        /// </summary>
        public int mapid;
        /// <summary>
        /// No initializer; null until assigned.
        /// </summary>
        public Dictionary<int, BuildingDataInfo> buildingDataInfoDic;
    }
    /// <summary>
    /// 建筑信息
    /// </summary>
    public class BuildingDataInfo
    {
        /// <summary>
        /// 建筑key
        /// </summary>
        public string key;

        /// <summary>
        /// 建筑位置X
        /// </summary>
        public float x;
        /// <summary>
        /// 建筑位置Y
        /// </summary>
        public float y;
        /// <summary>
        /// 建筑位置Z
        /// </summary>
        public float z;
        /// <summary>
        /// 建筑出生朝向X
        /// </summary>
        public float rx;
        /// <summary>
        /// 建筑出生朝向Y
        /// </summary>
        public float ry;
        /// <summary>
        /// 建筑出生朝向Z
        /// </summary>
        public float rz;

        /// <summary>
        /// 建筑刷新序号
        /// </summary>
        public int refreshID;
        /// <summary>
        /// 建筑模型半径
        /// </summary>
        public float radius;

        /// <summary>
        /// 建筑阵营
        /// </summary>
        public int buildingCamp;

        /// <summary>
        /// 建筑模型资源路径
        /// </summary>
        public string modelpath;

        /// <summary>
        /// 建筑类型
        /// </summary>
        public int buildingType;
        /// <summary>
        /// 建筑血量
        /// </summary>
        public int buildingHp;
        /// <summary>
        /// 时间专属地刷新时间间隔
        /// </summary>
        public float specialTime;
    }
    /// <summary>
    /// 刷兵批次配置
    /// </summary>
    public class RefreshMonsterData
    {
        /// <summary>
        /// 刷新批次ID
        /// </summary>
        public int refreshID;
        /// <summary>
        /// 总批次
        /// </summary>
        public int roundCount;
        /// <summary>
        /// No initializer; null until assigned. roundCount is a separate field and is not derived
        /// from this dictionary's Count.
        /// </summary>
        public Dictionary<int, RefreshMonsterDataInfo> refreshMonsterDataInfoDic;
    }
    /// <summary>
    /// 战斗预加载配置
    /// </summary>
    public class BattlePreloadData
    {
        /// <summary>
        /// 模型名称
        /// </summary>
        public string name;
        /// <summary>
        /// 模型资源路径
        /// </summary>
        public string path;
        /// <summary>
        /// 加载数量
        /// </summary>
        public int count;
        /// <summary>
        /// 阵营
        /// </summary>
        public int targetCamp;
        /// <summary>
        /// 是否为部队
        /// </summary>
        public int condtionSkills;
        /// <summary>
        /// 资源类型---1:建筑，2：出怪点，3：怪兵，4：攻城聚兵
        /// </summary>
        public int resType;
        /// <summary>
        /// 计数标识
        /// </summary>
        public int countFlag;
    }
    /// <summary>
    /// 刷兵信息
    /// </summary>
    public class RefreshMonsterDataInfo
    {
        /// <summary>
        /// 出怪点ID
        /// </summary>
        public int corpsID;
        /// <summary>
        /// 刷兵时间
        /// </summary>
        public float refresTime;
        /// <summary>
        /// 全局刷兵标志
        /// </summary>
        public int roundFlag;
    }
    /// <summary>
    /// 神技充能配置
    /// </summary>
    public class GodSkillsChargedData
    {
        /// <summary>
        /// Plain ints with no defaults beyond 0; a zero maximum or zero growth leaves the charge
        /// unable to rise.
        /// </summary>
        public int mEnergyMax;
        public int mEnergyGrow;
        public int mTimeCharged;
        public int mSelfLoseHpCharged;
        public int mEnemyLoseHpCharged;
        public int mSelfTroopDeadCharged;
        public int mEnemyTroopDeadCharged;
    }
    /// <summary>
    /// 割草配置
    /// </summary>
    public class DespicableData
    {
        /// <summary>
        /// 差值下限
        /// </summary>
        public int differenceMinValue;
        /// <summary>
        /// 差值上限
        /// </summary>
        public int differenceMaxValue;
        /// <summary>
        /// 伤害增幅
        /// </summary>
        public float damageAddition;
        /// <summary>
        /// 伤害减免
        /// </summary>
        public float damageReduction;
        /// <summary>
        /// 条件选择
        /// 1:战力
        /// 2：战兵数量
        /// </summary>
        public int condition;
        /// <summary>
        /// 判断阵营
        /// </summary>
        public int conditionCamp;
    }
    /// <summary>
    /// 特殊战役配置
    /// </summary>
    public class SpecialBattlesData
    {
        /// <summary>
        /// Identifier of the special battle that owns the corps and weapon data below.
        /// </summary>
        public int specialID;
        /// <summary>
        /// Maps a key to a list, so several corps entries can share one key; the dictionary is null
        /// until assigned.
        /// </summary>
        public Dictionary<int, List<SpecialBattlesCorpsDataInfo>> specialBattlesCorpsDataInfoDic;
        /// <summary>
        /// No initializer; null until assigned.
        /// </summary>
        public List<SpecialBattlesWeaponDataInfo> specialBattlesWeaponDataInfoList;
    }
    /// <summary>
    /// 战斗CD配置
    /// </summary>
    public class BattleCGData
    {
        /// <summary>
        /// 地图ID
        /// </summary>
        public int mapID;
        /// <summary>
        /// cgPerfab的路径
        /// </summary>
        public string CGPrefabPath;
        /// <summary>
        /// cgPerfab名称
        /// </summary>
        public string CGPrefab;
    }
    /// <summary>
    /// 特殊战役 部队信息
    /// </summary>
    public class SpecialBattlesCorpsDataInfo
    {
        /// <summary>
        /// 阵营
        /// </summary>
        public int camp;
        /// <summary>
        /// 出怪点
        /// </summary>
        public int corpsid;
        /// <summary>
        /// 武将ID
        /// </summary>
        public int tid;
        /// <summary>
        /// 站位ID
        /// </summary>
        public int placeid;
        /// <summary>
        /// cID
        /// </summary>
        public int cid;
        /// <summary>
        /// 技能等级
        /// </summary>
        public int skill1Lv;
        /// <summary>
        /// 技能等级
        /// </summary>
        public int skill2Lv;
        /// <summary>
        /// 技能等级
        /// </summary>
        public int skill3Lv;
        /// <summary>
        /// 技能等级
        /// </summary>
        public int skill4Lv;
        /// <summary>
        /// 技能觉醒等级
        /// </summary>
        public int skill1BreakLv;
        /// <summary>
        /// 技能觉醒等级
        /// </summary>
        public int skill2BreakLv;
        /// <summary>
        /// 技能觉醒等级
        /// </summary>
        public int skill3BreakLv;
        /// <summary>
        /// 技能觉醒等级
        /// </summary>
        public int skill4BreakLv;
    }
    /// <summary>
    /// 特殊战役 武器信息
    /// </summary>
    public class SpecialBattlesWeaponDataInfo
    {
        /// <summary>
        /// 阵营
        /// </summary>
        public int camp;
        /// <summary>
        /// 武器ID
        /// </summary>
        public int weaponid;
    }
    /// <summary>
    /// 地图配置单体静态物件信息
    /// </summary>
    public class BattleMap_Kid
    {
        /// <summary>
        /// Position, rotation and scale are flattened into nine floats, with s* holding the scale;
        /// a zero scale component collapses the object on that axis.
        /// </summary>
        public float x;
        public float y;
        public float z;
        public float rx;
        public float ry;
        public float rz;
        public float sx;
        public float sy;
        public float sz;
        public string name;
    }
    /// <summary>
    /// 地图配置
    /// </summary>
    public class BattleMap
    {
        /// <summary>
        /// 地图编号
        /// </summary>
        public int mapid;
        /// <summary>
        /// All three maps start null and are filled separately, so a map with no surfaces, objects
        /// or box colliders may leave one of them null rather than empty.
        /// </summary>
        public Dictionary<int, BattleMap_Kid> BattleMap_Kid_Surfaces_Dic;
        public Dictionary<int, BattleMap_Kid> BattleMap_Kid_Objects_Dic;
        public Dictionary<int, BattleMap_Kid> BattleMap_Kid_BoxColliders_Dic;
    }
    /// <summary>
    /// 条件表
    /// </summary>
    public class BaseCondition
    {
        /// <summary>
        /// Row of the condition table; type selects how param1 to param3 are read, so the same
        /// param field means different things per type.
        /// </summary>
        public int id;
        public string des;
        public int type;
        public int param1;
        public int param2;
        public int param3;
        public int exid;
        public int giftid;
    }
    /// <summary>
    /// 任务表
    /// </summary>
    public class BaseDuty
    {
        /// <summary>
        /// 任务ID
        /// </summary>
        public int id;
        /// <summary>
        /// 备注，写任务名字
        /// </summary>
        public string beizhu;
        /// <summary>
        /// 名字
        /// </summary>
        public string name;
        /// <summary>
        /// 类型(1海捕令2探宝任务,3限时条件任务,4据点任务)
        /// </summary>
        public int type;
        /// <summary>
        /// 0:不在列表中显示 1:列表显示 2:可接任务列表中显示 3：显示成就 4：验伤后不隐藏5：折纸任务第一排（1）显示   6：折纸任务第二排（2）显示 7：折纸任务第三排（3）显示 8：折纸任务第四排（4）显示   9：折纸任务第五排（5）显示  10：未领取切磋任务奖励
        /// </summary>
        public int ShowType_C;
        /// <summary>
        /// 是否直接显示并完成
        /// </summary>
        public int isAutoStart;
        /// <summary>
        /// 触发条件(约定格式 1:[1234]&2:1 ,id:[;id:[;]])
        /// </summary>
        public string startCondition;
        /// <summary>
        /// 回退体力的（增加体力：1;减少体力：2）
        /// </summary>
        public string startExpress;
        /// <summary>
        /// 自动判断条件是否达成开关
        /// </summary>
        public int startCheckPoint;
        /// <summary>
        /// 前置任务ID
        /// </summary>
        public int preDuty;
        /// <summary>
        /// 是否完成前置任务（1；做完并领取奖励，0：达成条件即可）
        /// </summary>
        public int preDutyEnd;

        /// <summary>
        /// 持续时间（时效性任务）
        /// </summary>
        public int duration;
        /// <summary>
        /// 显示目标类型（0只显示主标题 1都显示主标题和子标题 2勾叉显示  3据点招募进度  4配兵进度 5对话 6任务树 7擂台 8充值送礼包 9摘果实显示1,2,3游戏内据点 10连山成海 11七日礼包购买（继承九，禁止勾叉）12 游戏内据点上限  13 委派 14 充值抢鱼）)
        /// </summary>
        public int CheckType_C;
        /// <summary>
        /// 是否只显示距离较近的一个目标
        /// </summary>
        public int ShowOnlyDis_C;

        /// <summary>
        /// （仅CheckType为9和12时需要配置）任务开始记录的当前据点数量（9类型支持1,2,3游戏内据点）
        /// </summary>
        public int ShowConditionType_C;

        /// <summary>
        /// 任务触发开始节点
        /// </summary>
        public int Begin_Nodes_C;
        /// <summary>
        /// 任务触发结束节点
        /// </summary>
        public int End_Nodes_C;
        /// <summary>
        /// 据点状态节点（完成任务使什么据点状态切换）
        /// </summary>
        public string State_Node_C;
        /// <summary>
        /// 据点任务参与节点ID。格式[5001234;4002345]
        /// </summary>
        public string Partake_Nodes_C;
        /// <summary>
        /// Ordinal values matter: None is explicitly 0 and Move, Effect and Transform follow as 1,
        /// 2 and 3, so table cells holding those integers map to these members; inserting a member
        /// before Transform shifts every later value and silently changes what existing rows mean.
        /// </summary>
        public enum LeaveType
        {
            /// <summary>
            /// 无
            /// </summary>
            None = 0,
            /// <summary>
            /// 移动
            /// </summary>
            Move,
            /// <summary>
            /// 特效
            /// </summary>
            Effect,
            /// <summary>
            /// 变身
            /// </summary>
            Transform
        }
        /// <summary>
        /// 任务离开效果
        /// </summary>
        public BaseDuty.LeaveType LeaveEffect;

        /// <summary>
        /// 任务描述（据点任务，委克曼特用）
        /// </summary>
        public string DutyDesc_C;// ""1:需要本轮最大体力&体力值达到X,key为需要本轮最大体力体力值,value为需要的数量"	"{1:80}"

        /// <summary>
        /// Each numbered condition pairs with the disc of the same number; 0 marks the slot as
        /// unused, so slots need not be filled in order.
        /// </summary>
        public int condition1;// ""触发条件1,0为无触发或未使用(条件类型key)"
        public string disc1;// ""要求,格式:对应条件的描述  ""10001&20:[1234,1234]"	""
        public int condition2;// ""触发条件2,0为无触发或未使用(条件类型key)"
        public string disc2;// ""要求,格式：对应条件的描述"	""
        public int condition3;// ""触发条件3,0为无触发或未使用(条件类型key)"
        public string disc3;// ""要求,格式:对应条件的描述"	""
        public int condition4;// ""触发条件4,0为无触发或未使用(条件类型key)"
        public string disc4;// ""要求,格式:对应条件的描述  "	"20&(1:[123],2[123])|(1:[345],2:[345])&30"
        public int condition5;// ""触发条件5,0为无触发或未使用(条件类型key)"
        public string disc5;// ""要求,格式:对应条件的描述"	""
        public int condition6;// ""触发条件5,0为无触发或未使用(条件类型key)"
        public string disc6;// ""要求,格式:对应条件的描述"	""
        public int condition7;// ""触发条件5,0为无触发或未使用(条件类型key)"
        public string disc7;// ""要求,格式:&(1|&(1|2))&(2|&(1|4))    "	""
        /// <summary>
        /// 运算符表达式。		运算符:		&	并且		|	或者	表达式格式：条件i结束		（1）[条件1之后]结束	（2）[条件1]&[条件2]结束	（3）[(条件1)或者(条件2)]并且(条件3)&...	结束	（4）&(1|&(1|2))&(2|&(1|4))
        /// </summary>
        public string end1Condition;
        /// <summary>
        /// 完成任务条件2表达式，规则同上。0是检测中断条件
        /// </summary>
        public string end2Condition;
        /// <summary>
        /// 完成任务条件3表达式，规则同上。0是检测中断条件
        /// </summary>
        public string end3Condition;
        /// <summary>
        /// 例子：任务完成后另外获得一次抽卡机会，任务达成条件为，该任务下条件1表结束后即可领取,1表示(true/false),必填项
        /// </summary>
        public int end1Gift;
        /// <summary>
        /// Each endN gift pairs with the descriptive text of the same number.
        /// </summary>
        public string end1Desc;
        public int end2Gift;
        public string end2Desc;
        public int end3Gift;
        public string end3Desc;
        /// <summary>
        /// 失败奖励
        /// </summary>
        public int failedGift;
        public string failedDesc;
        /// <summary>
        /// Holds the repeat type as a table int; only the int is stored here.
        /// </summary>
        public int repeatType;   // 重复类型
        public int isAutoFinish; //是否自动完成
        /// <summary>
        /// 自动判断条件是否达成开关
        /// </summary>
        public int finishCheckPoint;
        //下一个任务[符合条件1等玩家有角色后提交任务][1,】
        public string nextDuty;

        /// <summary>
        /// Read into the object like the other columns but the shown code holds no logic for it.
        /// </summary>
        public int isClose;     // 是否关闭由于于开放任务表和不开放任务表公用任务字段，所以该字段没有用，为填写
        public string JumpTo;   //跳转

        /// <summary>
        /// Plain int, so values other than the two listed are not rejected here.
        /// </summary>
        public int copyId;//副本类型  0精英副本 1普通副本
    }

    /// <summary>
    /// 箭头
    /// </summary>
    public class ArrowTargetItem
    {
        /// <summary>
        /// 箭头 坐标
        /// </summary>
        public Vector3 pos;
        /// <summary>
        /// 箭头 节点信息
        /// </summary>
        public int posId;

        /// <summary>
        /// 箭头范围
        /// </summary>
        public float range;

        /// <summary>
        /// 箭头特效
        /// </summary>
        public string fxPathStr;
    }

    /// <summary>
    /// 箭头 事件
    /// </summary>
    public class ArrowTargetInfo
    {
        /// <summary>
        ///是否箭头 
        /// </summary>
        public bool bShowArrow;
        /// <summary>
        /// 事件类型
        /// </summary>
        public int eventId;
        /// <summary>
        /// 游标位置
        /// </summary>
        public int withinIndex;
        /// <summary>
        /// 箭头范围信息
        /// </summary>
        public List<ArrowTargetItem> checkList = new List<ArrowTargetItem>();

    }

    /// <summary>
    /// 箭头 事件 反馈
    /// </summary>
    public class ArrowUpdateInfo
    {
        /// <summary>
        /// 是否范围
        /// </summary>
        public bool bRange;
        /// <summary>
        /// 事件类型
        /// </summary>
        public int eventId;
        /// <summary>
        /// 箭头 节点信息
        /// </summary>
        public int posId;
    }

    /// <summary>
    /// Runtime state for one monster node on a floor; nFloorId ties it to the floor it was placed
    /// on.
    /// </summary>
    public class CopyMonsterObj
    {
        /// <summary>
        /// 类型
        /// </summary>
        public int nType;
        /// <summary>
        /// 触发类型
        /// </summary>
        public int nTrigger;
        /// <summary>
        /// Plain ints with no defaults beyond 0.
        /// </summary>
        public int nMonsterType;
        public int nMonsterGroupId;
        /// <summary>
        /// 星级
        /// </summary>
        public int nStar;
        /// <summary>
        /// 已刷新次数
        /// </summary>
        public int nRemainCount;
        public int nFloorId;
    }
    /// <summary>
    /// Derives from the empty ItemBase, so gift and building runtime objects can be held in one
    /// ItemBase-typed collection; the base adds no members, so all state lives here.
    /// </summary>
    public class CopyGiftObj : ItemBase
    {
        /// <summary>
        /// Floor and node ids locate the gift, and both default to 0.
        /// </summary>
        public int nFloorId;
        public int nodeId;
        /// <summary>
        /// 已刷新的次数
        /// </summary>
        public int nRemainCount;

        /// <summary>
        /// 奖励已抽取过
        /// </summary>
        public bool IsGot = false;
    }
    /// <summary>
    /// Shares the empty ItemBase base with CopyGiftObj; IsOccupy starts false, so a freshly created
    /// building counts as not yet occupied until set.
    /// </summary>
    public class CopyBuildObj : ItemBase
    {
        /// <summary>
        /// Floor and node ids locate the building, and both default to 0.
        /// </summary>
        public int nFloorId;
        public int nodeId;
        /// <summary>
        /// 已刷新的次数
        /// </summary>
        public int nRemainCount;

        /// <summary>
        /// 占据 已刷新过
        /// </summary>
        public bool IsOccupy = false;
    }
    /// <summary>
    /// Runtime record of a random node; PoxX and PoxZ default to 0, so an unplaced node sits at the
    /// origin.
    /// </summary>
    public class CopyRandomObj
    {
        /// <summary>
        /// id, floor and base id identify the random node; Baseid selects its config row.
        /// </summary>
        public int id;
        public int nFloorId;
        public int Baseid;
        public float PoxX = 0;
        public float PoxZ = 0;
        /// <summary>
        /// 造访已刷新过
        /// </summary>
        public bool isBuildVisitted = false;
        /// <summary>
        /// 奖励已抽取过
        /// </summary>
        public bool isGiftGot = false;
        /// <summary>
        /// 怪物已击杀过
        /// </summary>
        public bool isMonsterKilled = false;
        /// <summary>
        /// Null until assigned, so code reading the random node's config from this object must
        /// handle the unset case.
        /// </summary>
        public RandomNodeItemConfig randomNodeItemConfig = null;
        /// <summary>
        /// 是否已领取buff
        /// </summary>
        public bool isGotBuff = false;
    }
    /// <summary>
    /// Flattened node info handed to Lua; fields mirror the node config so the script side can read
    /// them without the config types.
    /// </summary>
    public class MonsterLuaInfo
    {
        /// <summary>
        /// Copy and node ids identify which node the rest of this record describes.
        /// </summary>
        public int nCopyId;
        public int nNodeId;

        /// <summary>
        /// cfg.nType;类型
        /// </summary>
        public int nType;
        /// <summary>
        /// cfg.nTrigger; 触发类型
        /// </summary>
        public int nTrigger;
        /// <summary>
        /// Copied straight from the node config for the Lua side.
        /// </summary>
        public int nShowType;
        public string CopyNodeName;
        public string Des;
        /// <summary>
        /// Held as double rather than float, so values coming from a float source such as Vector3
        /// widen on assignment and values going back need an explicit cast.
        /// </summary>
        public double Posx;
        public double Posz;
        /// <summary>
        /// 剩余刷新次数
        /// </summary>
        public int Remainder;
        /// <summary>
        /// Flags are kept as ints rather than bools to match the table columns.
        /// </summary>
        public int isDestroy;
        public int IsRandom;
        public int RandomId;
        /// <summary>
        /// 前置据点，被废弃，联动关系未使用java 代码未处理
        /// </summary>
        public int PreNodeId;
        /// <summary>
        /// Array with no initializer, so it is null unless filled; unlike PreNodeId this can carry
        /// several prerequisite node ids.
        /// </summary>
        public int[] PreNodeIds;

        /// <summary>
        /// 据点类型（怪物，监狱，等）
        /// </summary>
        public int nMonsterGroupId;

        /// <summary>
        /// Copied speak type for the node's spawn voice.
        /// </summary>
        public int SpeakType;

        /// <summary>
        /// 已刷新的次数
        /// </summary>
        public int nRemainCount;
        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool isMonsterKilled;
    }
    /// <summary>
    /// Reduced form of CopyRandomObj that keeps only ids and the killed and buff flags.
    /// </summary>
    public class RandomCov
    {
        /// <summary>
        /// Same identifying trio as CopyRandomObj.
        /// </summary>
        public int id;
        public int nFloorId;
        public int Baseid;
        /// <summary>
        /// 怪物已击杀过
        /// </summary>
        public bool isMonsterKilled = false;
        /// <summary>
        /// 是否已领取buff
        /// </summary>
        public bool isGotBuff = false;
    }

    /// <summary>
    /// Empty base type with no members; it exists only as a common type for CopyGiftObj and
    /// CopyBuildObj, and adding fields here adds them to both.
    /// </summary>
    public class ItemBase
    {

    }

    /// <summary>
    /// 许愿次数信息类
    /// </summary>
    public class WishTimeClass
    {
        /// <summary>
        /// 据点Id
        /// </summary>
        public int nodeId = 0;
        /// <summary>
        /// 许愿次数
        /// </summary>
        public int wishTimes = 0;
    }
    /// <summary>
    /// 角色副本数据类
    /// </summary>
    public class RoleCopyData
    {
        /// <summary>
        /// 普通当前最大进度
        /// </summary>
        public int m_nNormMaxFloor = 0;
        /// <summary>
        /// 精英当前最大进度
        /// </summary>
        public int m_nAdvMaxFloor = 0;

        /// <summary>
        /// 普通当前进度
        /// </summary>
        public int m_nNormCurrFloor = 0;

        /// <summary>
        /// 精英副本当前进度
        /// </summary>
        public int m_nAdvCurrFloor = 0;

        /// <summary>
        /// 副本ID
        /// </summary>
        public int m_CurrEnterFloor = 0;

        /// <summary>
        /// 击杀怪物
        /// </summary>
        public int m_killCount = 0;

        /// <summary>
        /// 据点点领取
        /// </summary>
        public int m_occupiedCount = 0;

        /// <summary>
        /// 礼物领取
        /// </summary>
        public int m_gotCount = 0;

        /// <summary>
        /// 神像许愿等级
        /// </summary>
        public int m_wishWellLevel = 0;

        /// <summary>
        /// 神像许愿Exp
        /// </summary>
        public int m_wishWellExp = 0;

        /// <summary>
        /// 监狱信息（监狱浏览，监狱据点完成)
        /// </summary>
        public int m_curGuildBossNodeId = 0;

        /// <summary>
        /// 许愿次数
        /// </summary>
        public Dictionary<int, WishTimeClass> m_wishTimes = new Dictionary<int, WishTimeClass>();

        /// <summary>
        /// 公会副本BOSS击杀
        /// </summary>
        public Dictionary<int, int> m_guildBossKilleds = new Dictionary<int, int>();
    }

    /// <summary>
    /// Uses int coordinates, so any position stored here loses its fractional part.
    /// </summary>
    public class TargetInfo
    {
        /// <summary>
        /// 物体名字
        /// </summary>
        public string objName;

        /// <summary>
        /// 物体 坐标
        /// </summary>
        public int x;
        /// <summary>
        /// Paired with x; there is no y field, so only a ground-plane position is stored.
        /// </summary>
        public int z;

        /// <summary>
        /// 层数
        /// </summary>
        public int floor;
    }
    /// <summary>
    /// 监狱数据类
    /// </summary>
    public class JailInfo
    {
        /// <summary>
        /// 层ID
        /// </summary>
        public int floorId = 0;
        /// <summary>
        /// 基础ID，获取CopyJailConfig
        /// </summary>
        public int baseId = 0;
        /// <summary>
        ///监狱开始时间
        /// </summary>
        public int startedTime = 0;
        /// <summary>
        ///监狱是否完成
        /// </summary>
        public int isFinished = 0;
        /// <summary>
        /// 监狱涉及据点列表
        /// </summary>
        public List<int> MapKilledJailNodeList = new List<int>();
    }
    /// <summary>
    /// 清剿数据类
    /// </summary>
    public class ClearInfo
    {
        /// <summary>
        /// 基础ID，获取CopyClearConfig
        /// </summary>
        public int baseId = 0;
        /// <summary> 
        /// 计划开始时间
        /// </summary>
        public int startedTime = 0;
        /// <summary>
        /// 计划是否完成
        /// </summary>
        public int isFinished = 0;
        /// <summary>
        /// 清剿涉及据点列表
        /// </summary>
        public List<int> MapKilledClearNodeList = new List<int> ();
    }

    /// <summary>
    /// 条件数据
    /// </summary>
    public class ConditionData
    {
        /// <summary>
        /// 数据表主键ID
        /// </summary>
        public int id;
        /// <summary>
        /// 配置表ID
        /// </summary>
        public int baseId;
        /// <summary>
        /// 状态 1:达成 0:未达成
        /// </summary>
        public int state;
        /// <summary>
        /// 到期时间 -1代表不存在到期
        /// </summary>
        public int tagTime;
        /// <summary>
        /// 任务目标值
        /// </summary>
        public int target;
        /// <summary>
        /// 是否公会副本任务条件
        /// </summary>
        public bool isGuildTask;
        /// <summary>
        /// 关联的任务ID
        /// </summary>
        public int belongTaskId;

        /// <summary>
        /// 条件数据存储键值
        /// </summary>
        public string keyPrefix = string.Empty;

        /// <summary>
        /// 数据库存储键值
        /// </summary>
        public int key;

        /// <summary>
        /// 角色ID
        /// </summary>
        public int ownerId;

        /// <summary>
        /// 进度
        /// </summary>
        public int progress;

        /// <summary>
        /// 在数组中的索引
        /// </summary>
        public int arrayIndex;

        /// <summary>
        /// Starts as an empty string rather than null, so it can be compared or concatenated
        /// without a null check.
        /// </summary>
        public string dataState = string.Empty;
    }

    /// <summary>
    /// 任务数据
    /// </summary>
    public class DutyData
    {
        /// <summary>
        /// 数据主键ID
        /// </summary>
        public int id;
        /// <summary>
        /// 和BaseDuty中id对应
        /// </summary>
        public int baseId;
        /// <summary>
        /// 任务接收时间
        /// </summary>
        public int startTime;
        /// <summary>
        /// 任务状态 0-进行中 1-完成 2-废弃
        /// </summary>
        public int state;
        /// <summary>
        /// baseduty中BaseCondition1Id
        /// </summary>
        public int baseCondition1Id;
        /// <summary>
        /// Holds the base condition id for slot 2; slots 2 to 7 follow the same pattern as slot 1
        /// above.
        /// </summary>
        public int baseCondition2Id;
        public int baseCondition3Id;
        public int baseCondition4Id;
        public int baseCondition5Id;
        public int baseCondition6Id;
        public int baseCondition7Id;

        /// <summary>
        /// condition_id对应shoulder中Condition.id
        /// </summary>
        public int condition1;
        /// <summary>
        /// Each conditionN is paired with conditionNId; the two must be kept in step slot by slot.
        /// </summary>
        public int condition1Id;
        public int condition2;
        public int condition2Id;
        public int condition3;
        public int condition3Id;
        public int condition4;
        public int condition4Id;
        public int condition5;
        public int condition5Id;
        public int condition6;
        public int condition6Id;
        public int condition7;
        public int condition7Id;

        /// <summary>
        ///任务条件达成状态 1-达成
        /// </summary>
        public int end1Condition;

        /// <summary>
        /// 0代表不做，非0 有奖励id 对应GiftPosy中key
        /// </summary>
        public int end2Condition;

        /// <summary>
        /// 任务三完成条件; 0-任务完成时 4-长城闲聊 5-演武 6-神殿祈祷(和end2Condition配合使用)
        /// </summary>
        public int end3Condition;

        /// <summary>
        /// 任务完成条件; 0-任务完成时 4-长城闲聊 5-演武 6-神殿祈祷
        /// </summary>
        public int failCondition;

        /// <summary>
        /// 刷新时间 
        /// </summary>
        public int lastRefreshTime;

        /// <summary>
        /// 副本ID
        /// </summary>
        public int copyId;//0精英副本 1普通副本

        /// <summary>
        /// 角色ID
        /// </summary>
        public int ownerId;

        /// <summary>
        /// Plain int with no default beyond 0.
        /// </summary>
        public int curChapter;

        /// <summary>
        /// Empty string by default, never null on a new instance.
        /// </summary>
        public string dataState = string.Empty;

        /// <summary>
        /// 在列表中的索引
        /// </summary>
        public int arrayIndex;
    }

    /// <summary>
    /// Links a node id to a value used when changing that node's model.
    /// </summary>
    public class ModelChangeInfo
    {
        /// <summary>
        /// 据点ID
        /// </summary>
        public int nodeId;
        /// <summary>
        /// 主线赛高值
        /// </summary>
        public int saigao;
    }
}
