/*
 * Turns the game's static configuration, held in Lua data managers and Lua tables, into typed C#
 * objects stored in dictionaries for gameplay and battle code to look up. There are two loading
 * styles over one set of caches. Init, which must run after Awake has fetched the LuaManager,
 * eagerly walks whole tables such as copy-map nodes, jails, clearing, duties, battle maps,
 * buildings and conditions, and hands skill tables to BattleSkillsManager and
 * BattleWarriorManager. The get...ById style methods instead call a Lua manager's get-by-id
 * function on the first request and cache the parsed row. When Lua returns nothing they return
 * null without caching. Most fields are read with int.Parse or float.Parse on each Lua value's
 * ToString, so a missing field throws a NullReferenceException and a non-numeric one throws a
 * FormatException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using LuaInterface;
using LuaFramework;

namespace LuaFramework
{

    public partial class ConfigManager : Manager
    {
        /// <summary>
        /// Allocates every cache before any loader or getter runs, so TryGetValue, ContainsKey and
        /// Add can be used on them without null checks. The eagerly filled tables stay empty until
        /// Init runs. Id-keyed caches such as baseDataDic, m_BaseWeaponInfo, m_BaseHeroInfo,
        /// m_BaseHeroSkill, m_CopyNpcGroupDic and LevelUpExpDic grow only as their getters are
        /// asked for ids.
        /// </summary>
        public ConfigManager()
        {
            baseDataDic = new Dictionary<int, BaseDataInfo>();//物键ID表
            BaseDnfRdmNodeCfgDic = new Dictionary<int, BaseDnfRdmNodeCfg>();//节点Id表
            CopyDic = new Dictionary<int, CopyConfig>();//副本数据
            ClearDic = new Dictionary<int, CopyClearConfig>();//清剿节点数据
            RandomItemDic = new Dictionary<int, RandomNodeItemConfig>();
            m_basecorpsInfoDataDic = new Dictionary<int, BaseCorpsInfo>();//部队配置表
            // Two-level cache for getLevelUpExp: the outer key is the type passed in, the inner
            // key is the level, and the value is the experience Lua returned, or 0 when Lua
            // returned nothing.
            LevelUpExpDic = new Dictionary<int, Dictionary<int, int>>();
            m_CopyNpcGroupDic = new Dictionary<int, CopyNpcGroupInfo>();//部队数据
            m_BaseWeaponInfo = new Dictionary<int, BaseWeaponInfo>();//武器
            m_BaseWeaponComboInfo = new Dictionary<int, BaseWeaponComboInfo>();//武器连击
            m_BaseHeroInfo = new Dictionary<int, BaseHeroInfo>();//武将
            m_BaseHeroSkill = new Dictionary<int, BaseHeroSkill>();//战法
            // Keyed by monster kind, then by a 1-based line index assigned in initSpeakContent,
            // then by language. Only Chinese and English entries are ever added.
            SpeakContentDic = new Dictionary<MonsterType, Dictionary<int, Dictionary<SystemLanguage, string>>>();//喊话内容
            m_BattleEndingConditionDic = new Dictionary<int, BattleEndingCondition>();//结束条件
            m_BattleVictoryConditionDic = new Dictionary<int, BattleVictoryCondition>();//胜利条件
            m_MilitaryDeploymentDic = new Dictionary<int, MilitaryDeployment>();//主军队伍队列配置
            m_AmbushDic = new Dictionary<int, Ambush>();//信息埋伏配置
            m_BattleMapDic = new Dictionary<int, BattleMap>();//关卡地图信息
            m_BuildingDataDic = new Dictionary<int, BuildingsData>();//关卡建筑信息
            m_SpecialBattleDataDic = new Dictionary<int, SpecialBattlesData>();
            m_BattleCGDataDic = new Dictionary<int, BattleCGData>();
            // Outer key is the id taken from the BattleDespicableData table keys. The inner key is
            // the 0-based position of a band within that id's power table.
            m_AllBattlePowDespicableDic = new Dictionary<int, Dictionary<int, DespicableData>>();
            // Same shape as the power table above, but filled from each entry's
            // levelDespicableTable.
            m_AllBattleLvDespicableDic = new Dictionary<int, Dictionary<int, DespicableData>>();
            m_RefreshMonsterDataDic = new Dictionary<int, RefreshMonsterData>();
            // Keyed by the string key of each BattlePreloadData entry. Each value is the list of
            // resources to preload for it.
            m_BattlePrealoadDataDic = new Dictionary<string, List<BattlePreloadData>>();
            m_BattleResPathDic = new Dictionary<string, string>();
            m_GodSkillsChargedDataDic = new Dictionary<int, GodSkillsChargedData>();

            m_BaseCondition = new Dictionary<int, BaseCondition>();//条件
            m_BaseDuty = new Dictionary<int, BaseDuty>();//任务
            // Maps a node id to the duties that involve it, keyed by duty id. One duty can sit
            // under several node ids: its begin node, its end node and the node named by its first
            // condition.
            m_NodeDuty = new Dictionary<int, Dictionary<int, BaseDuty>>(); ;//所有包含关键节点的任务
        }
        /// <summary>
        /// Caches the LuaManager in a field because initSpeakContent and the CopyMap loaders read
        /// their tables through luaManager rather than through AppFacade. Init therefore has to run
        /// after Awake, or initSpeakContent would dereference a null field.
        /// </summary>
        private void Awake()
        {
            luaManager = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
        }

        private void OnDestroy() {}

        /// <summary>
        /// Runs every eager loader in a fixed sequence and marks the GameObject to survive scene
        /// loads, so the caches outlive the scene that created them. initBaseDuty calls
        /// GetBaseCondition, so after Init every duty's condition1 row is already cached in
        /// m_BaseCondition. Several loaders use unchecked Add without clearing first, for example
        /// initEndingConditionConfig and the random-node part of initCopyNodeConfig. A second Init
        /// on the same instance would throw as soon as one of them re-adds a key. Only the
        /// special-battle, CG, despicable, god-skill and preload loaders clear their dictionaries
        /// before filling them.
        /// </summary>
        public void Init()
        {
            DontDestroyOnLoad(gameObject);
            // The copy-map loaders each find or create the CopyConfig for a copy id before adding
            // to it. The order of these four calls therefore does not decide which of them creates
            // a copy's entry.
            initCopyNodeConfig();
            initCopyJailConfig();
            initCopyClearConfig();
            initBaseDuty();

            initEndingConditionConfig("EndingCondition");
            initBattleVictoryCondition("AllVictoryConditions");//胜利条件
            initMilitaryDeploymentConfig("BaseTdot");//主军队伍队列配置
            initAmbushConfig("Ambush");//信息埋伏配置
            initBattleMapConfig("Terrains");//关卡地图信息
            initBuildingsConfig();//建筑配置
            initRefreshMonsterDataConfig();//增援部队配置
            initSpecialBattleConfig();//武将战部队配置
            initBattleCGDConfig();//战前cg配置
            initBattleDespicableConfig();//鄙视关系配置
            initGodSkillsChargedData();//神阶技充能配置
            initBattlePrealoadDadaConfig();//dragon预加载配置
            // Skill, sequence and passive tables are passed to BattleSkillsManager by table name,
            // and BattleWarriorManager loads its own configs. This class keeps none of that data.
            BattleSkillsManager.Instance.initConfig("SkillsConfigExt");
            BattleSkillsManager.Instance.initConfig("SkillsConfig");
            BattleSkillsManager.Instance.initConfig("SkillsConfigExt_1");
            BattleSkillsManager.Instance.initSequenceSkills("SequenceSkillsConfig");
            BattleSkillsManager.Instance.initSequenceSkills("MoraleConfig");
            BattleSkillsManager.Instance.initPassiveConditions("PassiveConditions");
            BattleSkillsManager.Instance.initPassiveResults("PassiveResults");
            BattleSkillsManager.Instance.initSequencePassiveSkills("PassiveSkillsConfig");
            BattleWarriorManager.Instance.InitConfigs();
            initBaseWeaponComboInfo();//武器连击
            initSpeakContent("SpeakContent");
        }

        //道具
        public BaseDnfRdmNodeCfg getBaseDnfRdmNodeCfgDicById(int id)
        {
            // Id 0 is treated as "no node" and returns null without calling into Lua.
            if (id == 0)
            {
                return null;
            }
            BaseDnfRdmNodeCfg copyMapItemInfo;
            // Lazy cache: a hit returns the stored object. A miss asks
            // BaseDnfRdmNodeCfgDataMgr.FunGetById for the row, parses it and stores it, so each id
            // costs one Lua call at most once it succeeds.
            if (!BaseDnfRdmNodeCfgDic.TryGetValue(id, out copyMapItemInfo))
            {
                object[] objs = Util.CallMethod("BaseDnfRdmNodeCfgDataMgr", "FunGetById", id);
                // An empty result or a nil first value returns null and stores nothing, so a later
                // call for the same id asks Lua again.
                if (objs == null || objs.Length == 0)
                {
                    return null;
                }
                LuaTable _table = (LuaTable)objs[0];
                if (null == _table)
                {
                    return null;
                }

                // Each field goes through int.Parse or float.Parse on the value's string form, so
                // every numeric column must hold an integral, parseable value. For example, a
                // stored 3 parses, while 3.5 would make int.Parse throw. float.Parse uses the
                // current culture here.
                copyMapItemInfo = new BaseDnfRdmNodeCfg();
                copyMapItemInfo.id = int.Parse(_table["id"].ToString());
                copyMapItemInfo.nodeId = int.Parse(_table["nodeId"].ToString());
                copyMapItemInfo.groupId = int.Parse(_table["groupId"].ToString());
                copyMapItemInfo.copyId = int.Parse(_table["copyId"].ToString());
                copyMapItemInfo.monsters = int.Parse(_table["monsters"].ToString());
                copyMapItemInfo.itemid = int.Parse(_table["itemid"].ToString());
                copyMapItemInfo.showtype = int.Parse(_table["showtype"].ToString());
                copyMapItemInfo.trigger = int.Parse(_table["trigger"].ToString());
                copyMapItemInfo.name = _table["name"].ToString();
                copyMapItemInfo.description = _table["description"].ToString();
                copyMapItemInfo.scale = float.Parse(_table["scale"].ToString());
                copyMapItemInfo.rotate = int.Parse(_table["rotate"].ToString());
                copyMapItemInfo.isRandom = int.Parse(_table["isRandom"].ToString());
                copyMapItemInfo.preNodeId = int.Parse(_table["preNodeId"].ToString());
                copyMapItemInfo.killEnergy = int.Parse(_table["killEnergy"].ToString());
                copyMapItemInfo.killGift = int.Parse(_table["killGift"].ToString());
                copyMapItemInfo.posXs = _table["posXs"].ToString();
                copyMapItemInfo.posYs = _table["posYs"].ToString();
                copyMapItemInfo.nodeType = int.Parse(_table["nodeType"].ToString());
                copyMapItemInfo.nodeParam1 = int.Parse(_table["nodeParam1"].ToString());
                copyMapItemInfo.nodeParam2 = int.Parse(_table["nodeParam2"].ToString());
                copyMapItemInfo.nodeParam3 = int.Parse(_table["nodeParam3"].ToString());
                copyMapItemInfo.isBoss = int.Parse(_table["isBoss"].ToString());
                copyMapItemInfo.refreshNode = int.Parse(_table["refreshNode"].ToString());
                copyMapItemInfo.maxRefreshTimes = int.Parse(_table["maxRefreshTimes"].ToString());
                copyMapItemInfo.startTime = int.Parse(_table["startTime"].ToString());
                copyMapItemInfo.endTime = int.Parse(_table["endTime"].ToString());
                copyMapItemInfo.modelPath = _table["modelPath"].ToString();
                copyMapItemInfo.modelType = int.Parse(_table["modelType"].ToString());
                copyMapItemInfo.isDestroy = int.Parse(_table["isDestroy"].ToString());
                copyMapItemInfo.speaktype = int.Parse(_table["speaktype"].ToString());
                copyMapItemInfo.nodeParams = _table["nodeParams"].ToString();
                copyMapItemInfo.initKillTimes = int.Parse(_table["initKillTimes"].ToString());
                copyMapItemInfo.sweepNode = int.Parse(_table["sweepNode"].ToString());
                copyMapItemInfo.speakIndex = int.Parse(_table["speakIndex"].ToString());
                copyMapItemInfo.themeTaskType = int.Parse(_table["themeTaskType"].ToString());
                copyMapItemInfo.halfBodyIcon = _table["halfBodyIcon"].ToString();
                copyMapItemInfo.repeatOccupy = int.Parse(_table["repeatOccupy"].ToString());
                copyMapItemInfo.hideToAcceptDuty = int.Parse(_table["hideToAcceptDuty"].ToString());
                copyMapItemInfo.effectPath = _table["effectPath"].ToString();
                copyMapItemInfo.fogEffect = _table["fogEffect"].ToString();
                copyMapItemInfo.resourceType = int.Parse(_table["resourceType"].ToString());
                copyMapItemInfo.rewardEffect = _table["rewardEffect"].ToString();
                copyMapItemInfo.startAction = int.Parse(_table["startAction"].ToString());
                // The Lua column haloHide is stored in nShowStatus. The initCopyNodeConfig
                // branches use the same mapping.
                copyMapItemInfo.nShowStatus = int.Parse(_table["haloHide"].ToString());
                // The entry is stored under the id read from the row, not under the requested id.
                // A later call hits the cache only when the two match, and Add throws if a
                // different requested id returns a row whose id is already cached.
                BaseDnfRdmNodeCfgDic.Add(copyMapItemInfo.id, copyMapItemInfo);
            }
            return copyMapItemInfo;
        }
        //物键
        public BaseDataInfo getBaseDataConfigByDefId(int nDefId)
        {
            if (nDefId == 0)
            {
                // Zero is used as "no item" and short-circuits before any Lua call.
                return null;
            }
            BaseDataInfo BaseDataInfo;
            // Same lazy pattern as the node lookup, backed by BaseOutfitDataMgr. A failed lookup
            // is not cached.
            if (!baseDataDic.TryGetValue(nDefId, out BaseDataInfo))
            {
                object[] objs = Util.CallMethod("BaseOutfitDataMgr", "FunGetById", nDefId);
                if (objs == null || objs.Length == 0)
                {
                    return null;
                }
                LuaTable _table = (LuaTable)objs[0];
                if (null == _table)
                {
                    return null;
                }

                BaseDataInfo = new BaseDataInfo();
                BaseDataInfo.nDefId = int.Parse(_table["id"].ToString());
                BaseDataInfo.sName = _table["name"].ToString();
                BaseDataInfo.nType = int.Parse(_table["type"].ToString());
                BaseDataInfo.sDes = _table["des"].ToString();
                BaseDataInfo.nQuality = int.Parse(_table["qualityLv"].ToString());
                BaseDataInfo.nIsGroup = int.Parse(_table["isGroup"].ToString());
                BaseDataInfo.nSellPrice = int.Parse(_table["sellPrice"].ToString());
                BaseDataInfo.nCanUse = int.Parse(_table["canUse"].ToString());
                BaseDataInfo.nAutoUse = int.Parse(_table["autoUse"].ToString());
                BaseDataInfo.nNeedLevel = int.Parse(_table["usedNeedLevel"].ToString());

                // An item carries up to three effect slots. A slot is kept only when both its type
                // and its value are non-zero. For example, effectType1=3 with effectValue1=50 and
                // effectType2=0 gives dicEffect {3: 50}. Two slots with the same non-zero type
                // make dicEffect.Add throw.
                int type = int.Parse(_table["effectType1"].ToString());
                int value = int.Parse(_table["effectValue1"].ToString());
                if (type != 0 && value != 0)
                {
                    BaseDataInfo.dicEffect.Add(type, value);
                }

                type = int.Parse(_table["effectType2"].ToString());
                value = int.Parse(_table["effectValue2"].ToString());
                if (type != 0 && value != 0)
                {
                    BaseDataInfo.dicEffect.Add(type, value);
                }

                type = int.Parse(_table["effectType3"].ToString());
                value = int.Parse(_table["effectValue3"].ToString());
                if (type != 0 && value != 0)
                {
                    BaseDataInfo.dicEffect.Add(type, value);
                }

                BaseDataInfo.sIcon = _table["sIcon"].ToString();
                BaseDataInfo.bIcon = _table["bIcon"].ToString();
                // The Lua column gIcon is stored in sModel.
                BaseDataInfo.sModel = _table["gIcon"].ToString();
                BaseDataInfo.modelPath = _table["modelPath"].ToString();
                BaseDataInfo.sJumpWnd = _table["jump"].ToString();
                BaseDataInfo.sSource = _table["source"].ToString();
                BaseDataInfo.nSafetyItemId = int.Parse(_table["securityResources"].ToString());
                // Stored under the requested nDefId, so the cache key always matches what callers
                // pass, whatever id the row itself reports.
                baseDataDic.Add(nDefId, BaseDataInfo);
            }
            return BaseDataInfo;
        }

        /// <summary>
        /// Returns the node-id list of one jail within one copy, as built by initCopyJailConfig. It
        /// returns null when the copy id is unknown. For a known copy, jailId must exist in its
        /// JailDic, because dic[jailId] uses the dictionary indexer, which throws
        /// KeyNotFoundException for an absent key rather than yielding null. The list returned is
        /// the stored one, so changes made by a caller are seen by later callers.
        /// </summary>
        public List<int> GetJailMonsters(int copyId, int jailId)
        {
            if (CopyDic.ContainsKey(copyId))
            {
                Dictionary<int, CopyJailConfig> dic = CopyDic[copyId].JailDic;
                if (dic != null && dic[jailId] != null)
                {
                    return dic[jailId].listNodeId;
                }
            }
            return null;
        }
        /// <summary>
        /// Looks up a clearing entry filled by initCopyClearConfig and hands back its stored
        /// node-id list. An unknown clearId returns null.
        /// </summary>
        public List<int> GetClearMonsters(int clearId)
        {
            if (ClearDic.ContainsKey(clearId))
            {
                CopyClearConfig ret = ClearDic[clearId];
                if (ret != null)
                {
                    return ret.listNodeId;
                }
            }
            return null;
        }
        /// <summary>
        /// Looks up a grassland theme entry in the copy's GrasslandTaskDic. initCopyNodeConfig keys
        /// that dictionary by node-row id, so the value passed must equal such a row id. If the
        /// copy exists but the key does not, an error is logged and null returned. If the copy is
        /// unknown, null is returned silently.
        /// </summary>
        public CopyGrasslandTaskConfig GetGrasslandTaskIdMonsters(int copyId, int themeTaskType)
        {
            if (CopyDic.ContainsKey(copyId))
            {
                Dictionary<int, CopyGrasslandTaskConfig> dic = CopyDic[copyId].GrasslandTaskDic;
                if (dic != null)
                {
                    if (dic.ContainsKey(themeTaskType))
                        return dic[themeTaskType];
                    else
                        Debug.LogError("C# GrasslandTaskDic themeTaskType=" + themeTaskType + "Not Find!");
                }
            }
            return null;
        }
        /// <summary>
        /// Same lookup and logging as the grassland variant, against HillTaskDic.
        /// </summary>
        public CopyHillTaskConfig GetHillTaskIdMonsters(int copyId, int themeTaskType)
        {
            if (CopyDic.ContainsKey(copyId))
            {
                Dictionary<int, CopyHillTaskConfig> dic = CopyDic[copyId].HillTaskDic;
                if (dic != null)
                {
                    if (dic.ContainsKey(themeTaskType))
                        return dic[themeTaskType];
                    else
                        Debug.LogError("C# HillTaskDic themeTaskType=" + themeTaskType + "Not Find!");
                }
            }
            return null;
        }
        /// <summary>
        /// Same lookup and logging as the grassland variant, against LavaTaskDic.
        /// </summary>
        public CopyLavaTaskConfig GetLavaTaskIdMonsters(int copyId, int themeTaskType)
        {
            if (CopyDic.ContainsKey(copyId))
            {
                Dictionary<int, CopyLavaTaskConfig> dic = CopyDic[copyId].LavaTaskDic;
                if (dic != null)
                {
                    if (dic.ContainsKey(themeTaskType))
                        return dic[themeTaskType];
                    else
                        Debug.LogError("C# LavaTaskDic themeTaskType=" + themeTaskType + "Not Find!");
                }
            }
            return null;
        }
        /// <summary>
        /// Same lookup and logging as the grassland variant, against ForestTaskDic.
        /// </summary>
        public CopyForestTaskConfig GetForestTaskIdMonsters(int copyId, int themeTaskType)
        {
            if (CopyDic.ContainsKey(copyId))
            {
                Dictionary<int, CopyForestTaskConfig> dic = CopyDic[copyId].ForestTaskDic;
                if (dic != null)
                {
                    if (dic.ContainsKey(themeTaskType))
                        return dic[themeTaskType];
                    else
                        Debug.LogError("C# ForestTaskDic themeTaskType=" + themeTaskType + "Not Find!");
                }
            }
            return null;
        }
        /// <summary>
        /// Entries exist only for rows whose nodeType is NPC_TALK. For a known copy, dic[DialogNpc]
        /// throws KeyNotFoundException when the id was not registered, so callers must pass a
        /// dialog NPC node id from that copy.
        /// </summary>
        public CopyDialogNpcConfig GetDialogNpc(int copyId, int DialogNpc)
        {
            if (CopyDic.ContainsKey(copyId))
            {
                Dictionary<int, CopyDialogNpcConfig> dic = CopyDic[copyId].DialogNpcDic;
                if (dic != null)
                {
                    return dic[DialogNpc];
                }
            }
            return null;
        }
        /// <summary>
        /// Counterpart for MONSTER_TALK rows. The indexer likewise throws for an id not registered
        /// under the copy.
        /// </summary>
        public CopyDialogMonsterConfig GetDialogMonster(int copyId, int DialogMonster)
        {
            if (CopyDic.ContainsKey(copyId))
            {
                Dictionary<int, CopyDialogMonsterConfig> dic = CopyDic[copyId].DialogMonsterDic;
                if (dic != null)
                {
                    return dic[DialogMonster];
                }
            }
            return null;
        }

        //条件
        public BaseCondition GetBaseCondition(int nConditionId)
        {
            // Unlike the other lazy getters there is no id-0 guard: any id, 0 included, goes to
            // BaseConditionDataMgr.FunGetById. A miss is logged and returns null without caching,
            // so repeated requests for a missing id call Lua and log each time.
            BaseCondition copyMapMonsterInfo;
            if (!m_BaseCondition.TryGetValue(nConditionId, out copyMapMonsterInfo))
            {
                object[] objs = Util.CallMethod("BaseConditionDataMgr", "FunGetById", nConditionId);
                if (objs == null || objs.Length == 0)
                {
                    Debug.LogError("C# GetBaseCondition() BaseCondition.lua id=" + nConditionId + "Not Find!");
                    return null;
                }
                LuaTable _table = (LuaTable)objs[0];
                if (null == _table)
                {
                    Debug.LogError("C# GetBaseCondition() BaseCondition.lua id=" + nConditionId + "Not Find!");
                    return null;
                }

                copyMapMonsterInfo = new BaseCondition();
                // Every column except des must be an integer string. The values are parsed into
                // locals first and only then copied to the new object.
                string des = _table["des"].ToString();
                int type = int.Parse(_table["type"].ToString());
                int param1 = int.Parse(_table["param1"].ToString());
                int param2 = int.Parse(_table["param2"].ToString());
                int param3 = int.Parse(_table["param3"].ToString());
                int exid = int.Parse(_table["exid"].ToString());
                int giftId = int.Parse(_table["giftId"].ToString());

                copyMapMonsterInfo.des = des;
                copyMapMonsterInfo.type = type;
                copyMapMonsterInfo.param1 = param1;
                copyMapMonsterInfo.param2 = param2;
                copyMapMonsterInfo.param3 = param3;
                copyMapMonsterInfo.exid = exid;
                copyMapMonsterInfo.giftid = giftId;

                // initBaseDuty also reaches this cache through GetBaseCondition, so by the end of
                // Init it holds every condition1 referenced by a duty.
                m_BaseCondition.Add(nConditionId, copyMapMonsterInfo);
            }
            return copyMapMonsterInfo;
        }
        //任务
        public BaseDuty GetBaseDuty(int nDutyId)
        {
            // Answers only from duties preloaded by initBaseDuty and never falls back to Lua. An
            // id not loaded there logs an error and returns null.
            if(m_BaseDuty != null)
            {
                if (m_BaseDuty.ContainsKey(nDutyId))
                {
                    return m_BaseDuty[nDutyId];
                }
                else
                {
                    Debug.LogError("C# GetBaseDuty() BaseDuty.lua id=" + nDutyId + "Not Find!");
                }
            }
            return null;
        }
        //对应关键节点的任务
        public Dictionary<int, BaseDuty> GetBaseDutyInNode(int nNodeId)
        {
            // Returns the stored map from duty id to duty for one node, or null when no duty
            // begins, ends or has a node-type condition at that node.
            if (m_NodeDuty != null && m_NodeDuty.ContainsKey(nNodeId))
            {
                return m_NodeDuty[nNodeId];
            }
            return null;
        }
        /// <summary>
        /// Hands out the whole node-to-duty map itself, so callers that modify it change what
        /// GetBaseDutyInNode returns afterwards.
        /// </summary>
        public Dictionary<int, Dictionary<int, BaseDuty>> GetBaseDutyAll()
        {
            if (m_NodeDuty != null)
            {
                return m_NodeDuty;
            }
            return null;
        }
        //清剿
        private void initCopyClearConfig()
        {
            // The row count comes from FungetLength, which returns a table whose count field is
            // read under the key "lenght". Each row is then fetched by FunGetByIndex with a
            // 1-based index, hence i + 1 below.
            object[] objs = Util.CallMethod("BaseDnfClearDataMgr", "FungetLength");
            LuaTable _objs = (LuaTable)objs[0];
            int length = Util.GetLuaTableValue<int>(_objs, "lenght");
            for (int i = 0; i < length; ++i)
            {
                object[] _objsInfo = Util.CallMethod("BaseDnfClearDataMgr", "FunGetByIndex", i + 1);
                LuaTable _table = (LuaTable)_objsInfo[0];
                int id = int.Parse(_table["id"].ToString());
                // A repeated clearing id keeps the first row and ignores later ones.
                if (!ClearDic.ContainsKey(id))
                {
                    CopyClearConfig clearConfig = new CopyClearConfig();
                    clearConfig.id = id;
                    string nodeIds = _table["nodeIds"].ToString();
                    // nodeIds is a comma list in which empty pieces are skipped. For example,
                    // "101,102," splits into "101", "102" and "" and yields the list [101, 102].
                    // Any non-empty piece that is not an integer makes int.Parse throw.
                    string[] itemArray = nodeIds.Split(',');
                    if (clearConfig.listNodeId == null)
                    {
                        clearConfig.listNodeId = new List<int>();
                    }
                    foreach (string node in itemArray)
                    {
                        if (node != string.Empty)
                        {
                            clearConfig.listNodeId.Add(int.Parse(node));
                        }
                    }
                    clearConfig.giftId = int.Parse(_table["giftId"].ToString());
                    clearConfig.duration = int.Parse(_table["duration"].ToString());
                    ClearDic.Add(id, clearConfig);
                }
            }
        }
        //监狱
        private void initCopyJailConfig()
        {
            // Groups jail rows by copyId into that copy's JailDic, creating the CopyConfig the
            // first time the copy is seen. Rows are read through the same FungetLength and
            // FunGetByIndex protocol as the clearing loader.
            object[] objs = Util.CallMethod("BaseDnfJailDataMgr", "FungetLength");
            LuaTable _objs = (LuaTable)objs[0];
            int length = Util.GetLuaTableValue<int>(_objs, "lenght");
            for (int i = 0; i < length; ++i)
            {
                object[] _objsInfo = Util.CallMethod("BaseDnfJailDataMgr", "FunGetByIndex", i + 1);
                LuaTable _table = (LuaTable)_objsInfo[0];

                Dictionary<int, CopyJailConfig> dicJail = null;
                CopyConfig copyConfig = null;

                int copyNodeId = int.Parse(_table["copyId"].ToString());
                int id = int.Parse(_table["id"].ToString());
                if (CopyDic.ContainsKey(copyNodeId))
                {
                    copyConfig = CopyDic[copyNodeId];
                    dicJail = copyConfig.JailDic;
                }
                else
                {
                    copyConfig = new CopyConfig();
                    dicJail = copyConfig.JailDic;
                    CopyDic.Add(copyNodeId, copyConfig);
                }
                // Within one copy a repeated jail id keeps the first row. The node list is parsed
                // with the same empty-piece skipping as clearing entries.
                if (!dicJail.ContainsKey(id))
                {
                    CopyJailConfig copyNodeConfig = new CopyJailConfig();
                    copyNodeConfig.id = id;
                    string nodeIds = _table["nodeIds"].ToString();
                    string[] itemArray = nodeIds.Split(',');
                    if (copyNodeConfig.listNodeId == null)
                    {
                        copyNodeConfig.listNodeId = new List<int>();
                    }
                    foreach (string node in itemArray)
                    {
                        if (node != string.Empty)
                        {
                            copyNodeConfig.listNodeId.Add(int.Parse(node));
                        }
                    }
                    copyNodeConfig.giftId = int.Parse(_table["giftId"].ToString());
                    copyNodeConfig.energyCost = int.Parse(_table["energyCost"].ToString());
                    copyNodeConfig.duration = int.Parse(_table["duration"].ToString());
                    dicJail.Add(id, copyNodeConfig);
                }
            }
        }
        //任务
        private void initBaseDuty()
        {
            // Builds every duty from BaseDutyDataMgr and at the same time indexes them by the
            // nodes they touch in m_NodeDuty. Rows are read by 1-based index, and a repeated duty
            // id keeps the first row.
            object[] objs = Util.CallMethod("BaseDutyDataMgr", "FungetLength");
            LuaTable _objs = (LuaTable)objs[0];
            int length = Util.GetLuaTableValue<int>(_objs, "lenght");
            for (int i = 0; i < length; ++i)
            {
                object[] _objsInfo = Util.CallMethod("BaseDutyDataMgr", "FunGetByIndex", i + 1);
                LuaTable _table = (LuaTable)_objsInfo[0];

                int id = int.Parse(_table["id"].ToString());

                if (!m_BaseDuty.ContainsKey(id))
                {
                    BaseDuty baseDuty = new BaseDuty();
                    baseDuty.id = id;
                    baseDuty.name = _table["name"].ToString();
                    baseDuty.beizhu = _table["beizhu"].ToString();
                    baseDuty.type = int.Parse(_table["type"].ToString());
                    baseDuty.ShowType_C = int.Parse(_table["ShowType_C"].ToString());
                    baseDuty.isAutoStart = int.Parse(_table["isAutoStart"].ToString());
                    baseDuty.startCondition = _table["startCondition"].ToString();
                    baseDuty.startExpress = _table["startExpress"].ToString();
                    baseDuty.startCheckPoint = int.Parse(_table["startCheckPoint"].ToString());
                    baseDuty.preDuty = int.Parse(_table["preDuty"].ToString());
                    baseDuty.preDutyEnd = int.Parse(_table["preDutyEnd"].ToString());
                    baseDuty.duration = int.Parse(_table["duration"].ToString());
                    baseDuty.CheckType_C = int.Parse(_table["CheckType_C"].ToString());
                    baseDuty.ShowOnlyDis_C = int.Parse(_table["ShowOnlyDis_C"].ToString());
                    baseDuty.ShowConditionType_C = int.Parse(_table["ShowConditionType_C"].ToString());
                    baseDuty.Begin_Nodes_C = int.Parse(_table["Begin_Nodes_C"].ToString());
                    baseDuty.End_Nodes_C = int.Parse(_table["End_Nodes_C"].ToString());
                    baseDuty.State_Node_C = _table["State_Node_C"].ToString();
                    baseDuty.Partake_Nodes_C = _table["Partake_Nodes_C"].ToString();
                    // The integer is cast straight to BaseDuty.LeaveType. A C# enum cast accepts
                    // any integer, so a value with no named member is stored as is.
                    baseDuty.LeaveEffect = (BaseDuty.LeaveType)int.Parse(_table["leaveEffect"].ToString());
                    baseDuty.DutyDesc_C = _table["DutyDesc_C"].ToString();
                    baseDuty.condition1 = int.Parse(_table["condition1"].ToString());
                    baseDuty.disc1 = _table["disc1"].ToString();
                    baseDuty.condition2 = int.Parse(_table["condition2"].ToString());
                    baseDuty.disc2 = _table["disc2"].ToString();
                    baseDuty.condition3 = int.Parse(_table["condition3"].ToString());
                    baseDuty.disc3 = _table["disc3"].ToString();
                    baseDuty.condition4 = int.Parse(_table["condition4"].ToString());
                    baseDuty.disc4 = _table["disc4"].ToString();
                    baseDuty.condition5 = int.Parse(_table["condition5"].ToString());
                    baseDuty.disc5 = _table["disc5"].ToString();
                    baseDuty.condition6 = int.Parse(_table["condition6"].ToString());
                    baseDuty.disc6 = _table["disc6"].ToString();
                    baseDuty.condition7 = int.Parse(_table["condition7"].ToString());
                    baseDuty.disc7 = _table["disc7"].ToString();
                    baseDuty.end1Condition = _table["end1Condition"].ToString();
                    baseDuty.end2Condition = _table["end2Condition"].ToString();
                    baseDuty.end3Condition = _table["end3Condition"].ToString();
                    baseDuty.end1Gift = int.Parse(_table["end1Gift"].ToString());
                    baseDuty.end1Desc = _table["end1Desc"].ToString();
                    baseDuty.end2Gift = int.Parse(_table["end2Gift"].ToString());
                    baseDuty.end2Desc = _table["end2Desc"].ToString();
                    baseDuty.end3Gift = int.Parse(_table["end3Gift"].ToString());
                    baseDuty.end3Desc = _table["end3Desc"].ToString();
                    baseDuty.failedGift = int.Parse(_table["failedGift"].ToString());
                    baseDuty.failedDesc = _table["failedDesc"].ToString();
                    baseDuty.repeatType = int.Parse(_table["repeatType"].ToString());
                    baseDuty.isAutoFinish = int.Parse(_table["isAutoFinish"].ToString());
                    baseDuty.finishCheckPoint = int.Parse(_table["finishCheckPoint"].ToString());
                    baseDuty.nextDuty = _table["nextDuty"].ToString();
                    baseDuty.isClose = int.Parse(_table["isClose"].ToString());
                    baseDuty.JumpTo = _table["JumpTo"].ToString();
                    baseDuty.copyId = int.Parse(_table["copyId"].ToString());
                    
                    // The duty is registered before its node links are built, so it is in
                    // m_BaseDuty even if a later step of this iteration throws.
                    m_BaseDuty.Add(id, baseDuty);

                    Dictionary<int, BaseDuty> dict;
                    //任务起始各节点
                    if (baseDuty.Begin_Nodes_C != 0 && !m_NodeDuty.ContainsKey(baseDuty.Begin_Nodes_C))
                    {
                        dict = new Dictionary<int, BaseDuty>();
                        dict.Add(id, baseDuty);
                        m_NodeDuty.Add(baseDuty.Begin_Nodes_C, dict);
                    }
                    else if (baseDuty.Begin_Nodes_C != 0)
                    {
                        // Assigning through the indexer overwrites rather than adds, so a duty
                        // whose begin and end node are the same is simply set twice under that
                        // node and never makes Add throw.
                        m_NodeDuty[baseDuty.Begin_Nodes_C][id] = baseDuty;
                    }
                    Dictionary<int, BaseDuty> dictEnd;
                    //任务结束的节点
                    if (baseDuty.End_Nodes_C != 0 && !m_NodeDuty.ContainsKey(baseDuty.End_Nodes_C))
                    {
                        dictEnd = new Dictionary<int, BaseDuty>();
                        dictEnd.Add(id, baseDuty);
                        m_NodeDuty.Add(baseDuty.End_Nodes_C, dictEnd);
                    }
                    else if (baseDuty.End_Nodes_C != 0)
                    {
                        m_NodeDuty[baseDuty.End_Nodes_C][id] = baseDuty;
                    }

                    //通关任务条件1可能包含的节点
                    BaseCondition baseContidion = GetBaseCondition(baseDuty.condition1);
                    if (baseContidion != null)
                    {
                        // Only for these four condition types is param2 treated as a node id.
                        // There is no zero filter here, unlike the begin and end links, so a
                        // param2 of 0 files the duty under key 0.
                        if (baseContidion.type == 4 ||
                            baseContidion.type == 14 ||
                            baseContidion.type == 15 ||
                            baseContidion.type == 18)
                        {
                            int nNodeId = baseContidion.param2;
                            if (!m_NodeDuty.ContainsKey(nNodeId))
                            {
                                Dictionary<int, BaseDuty> dict1;
                                dict1 = new Dictionary<int, BaseDuty>();
                                dict1.Add(id, baseDuty);
                                m_NodeDuty.Add(nNodeId, dict1);
                            }
                            else
                            {
                                m_NodeDuty[nNodeId][id] = baseDuty;
                            }
                        }
                    }

                }
            }
        }
        //n节点配置
        private void initCopyNodeConfig()
        {
            // Walks every node row of BaseDnfRdmNodeCfgDataMgr and distributes it among up to
            // three independent targets: a theme-task entry chosen by themeTaskType, a map item or
            // monster entry chosen by nodeType, and a random-node entry when isRandom is 1. One
            // row can therefore appear in several dictionaries at once.
            object[] objs = Util.CallMethod("BaseDnfRdmNodeCfgDataMgr", "FungetLength");
            LuaTable _objs = (LuaTable)objs[0];
            int length = Util.GetLuaTableValue<int>(_objs, "lenght");
            for (int i = 0; i < length; ++i)
            {
                object[] _objsInfo = Util.CallMethod("BaseDnfRdmNodeCfgDataMgr", "FunGetByIndex", i + 1);
                LuaTable _table = (LuaTable)_objsInfo[0];
                int copyNodeId = int.Parse(_table["copyId"].ToString());
                int nodeId = int.Parse(_table["nodeId"].ToString());
                int id = int.Parse(_table["id"].ToString());
                int nodeType = int.Parse(_table["nodeType"].ToString());
                int isRandom = int.Parse(_table["isRandom"].ToString());//是否随机节点
                int nthemeTaskType = int.Parse(_table["themeTaskType"].ToString());
                // A theme type that matches none of the four cases adds nothing here, and the row
                // still continues to the nodeType switch.
                switch(nthemeTaskType)
                {
                    case (int)RandomNodeThemeType.RANDOMGRASSLAND:
                        {
                            Dictionary<int, CopyGrasslandTaskConfig> dicTask = null;
                            CopyConfig copyConfig = null;

                            if (CopyDic.ContainsKey(copyNodeId))
                            {
                                copyConfig = CopyDic[copyNodeId];
                                dicTask = copyConfig.GrasslandTaskDic;
                            }
                            else
                            {
                                copyConfig = new CopyConfig();
                                dicTask = copyConfig.GrasslandTaskDic;
                                CopyDic.Add(copyNodeId, copyConfig);
                            }
                            // Theme entries only record the row id. A new object is built on every
                            // row but is stored only when its id is absent from the copy's
                            // dictionary.
                            CopyGrasslandTaskConfig grasslandTaskConfig = new CopyGrasslandTaskConfig();
                            if (!dicTask.ContainsKey(id))
                            {
                                grasslandTaskConfig.id = id;
                                dicTask.Add(id, grasslandTaskConfig);
                            }
                        }
                        break;
                    case (int)RandomNodeThemeType.RANDOMHILL:
                        {
                            Dictionary<int, CopyHillTaskConfig> dicTask = null;
                            CopyConfig copyConfig = null;

                            if (CopyDic.ContainsKey(copyNodeId))
                            {
                                copyConfig = CopyDic[copyNodeId];
                                dicTask = copyConfig.HillTaskDic;
                            }
                            else
                            {
                                copyConfig = new CopyConfig();
                                dicTask = copyConfig.HillTaskDic;
                                CopyDic.Add(copyNodeId, copyConfig);
                            }
                            CopyHillTaskConfig hillTaskConfig = new CopyHillTaskConfig();
                            if (!dicTask.ContainsKey(id))
                            {
                                hillTaskConfig.id = id;
                                dicTask.Add(id, hillTaskConfig);
                            }
                        }
                        break;
                    case (int)RandomNodeThemeType.RANDOMLAVA:
                        {
                            Dictionary<int, CopyLavaTaskConfig> dicTask = null;
                            CopyConfig copyConfig = null;

                            if (CopyDic.ContainsKey(copyNodeId))
                            {
                                copyConfig = CopyDic[copyNodeId];
                                dicTask = copyConfig.LavaTaskDic;
                            }
                            else
                            {
                                copyConfig = new CopyConfig();
                                dicTask = copyConfig.LavaTaskDic;
                                CopyDic.Add(copyNodeId, copyConfig);
                            }
                            CopyLavaTaskConfig lavaTaskConfig = new CopyLavaTaskConfig();
                            if (!dicTask.ContainsKey(id))
                            {
                                lavaTaskConfig.id = id;
                                dicTask.Add(id, lavaTaskConfig);
                            }
                        }
                        break;
                    case (int)RandomNodeThemeType.RANDOMFOREST:
                        {
                            Dictionary<int, CopyForestTaskConfig> dicTask = null;
                            CopyConfig copyConfig = null;

                            if (CopyDic.ContainsKey(copyNodeId))
                            {
                                copyConfig = CopyDic[copyNodeId];
                                dicTask = copyConfig.ForestTaskDic;
                            }
                            else
                            {
                                copyConfig = new CopyConfig();
                                dicTask = copyConfig.ForestTaskDic;
                                CopyDic.Add(copyNodeId, copyConfig);
                            }
                            CopyForestTaskConfig forestTaskConfig = new CopyForestTaskConfig();
                            if (!dicTask.ContainsKey(id))
                            {
                                forestTaskConfig.id = id;
                                dicTask.Add(id, forestTaskConfig);
                            }
                        }
                        break;
                }
                // All the listed node kinds share one branch and are stored as CopyMapItemConfig
                // in the copy's ItemDic. MONSTER rows go to MonsDic instead. Any other nodeType
                // adds nothing in this switch.
                switch (nodeType)
                {
                    case (int)CopyMapNodeType.REGIMENT:                                 //部队节点
                    case (int)CopyMapNodeType.JAIL:                                     //监狱节点
                    case (int)CopyMapNodeType.TRIGGER_CASTLE:                           //城门城墙部队
                    case (int)CopyMapNodeType.GUN:                                      //箭塔
                    case (int)CopyMapNodeType.ITEM:                                     //开宝箱节点
                    case (int)CopyMapNodeType.TRIGGER_REGIMENT:                         //触发点部队
                    case (int)CopyMapNodeType.NPC:                                      //NPC部队
                    case (int)CopyMapNodeType.BGNPC:                                    //背景行走NPC
                    case (int)CopyMapNodeType.ITEMJALL:                                 //宝箱囚笼
                    case (int)CopyMapNodeType.ITEM_RESOURCES:                           //资源点
                    case (int)CopyMapNodeType.BGNPC_TRIGGER:                            //背景走动NPC触发点
                    case (int)CopyMapNodeType.NPC_TRIGGER:                              //剧情NPC触发点
                    case (int)CopyMapNodeType.NPC_TALK:                                 //NPC对话
                    case (int)CopyMapNodeType.MONSTER_TALK:
                        {
                            Dictionary<int, CopyMapItemConfig> dic = null;
                            Dictionary<int, CopyDialogNpcConfig> dicDialogNpc = null;
                            Dictionary<int,CopyDialogMonsterConfig> dicDialogMonster = null;
                            CopyConfig copyConfig = null; 
                            if (CopyDic.ContainsKey(copyNodeId))
                            {
                                copyConfig = CopyDic[copyNodeId];
                                dic = copyConfig.ItemDic;
                                dicDialogNpc = copyConfig.DialogNpcDic;
                                dicDialogMonster = copyConfig.DialogMonsterDic;
                            }
                            else
                            {
                                copyConfig = new CopyConfig();
                                dic = copyConfig.ItemDic;
                                dicDialogNpc = copyConfig.DialogNpcDic;
                                dicDialogMonster = copyConfig.DialogMonsterDic;
                                CopyDic.Add(copyNodeId, copyConfig);
                            }
                            // A repeated row id within one copy keeps the first row's item data.
                            // The dialog registration below still runs for the repeat.
                            if (!dic.ContainsKey(id))
                            {
                                CopyMapItemConfig copyMapItem = new CopyMapItemConfig();
                                copyMapItem.nCopyId = copyNodeId;
                                copyMapItem.nIndex = id;//id
                                copyMapItem.nDefId = int.Parse(_table["monsters"].ToString());//monsterId
                                copyMapItem.sName = _table["name"].ToString();//name
                                copyMapItem.nModelType = int.Parse(_table["modelType"].ToString());//modelType
                                copyMapItem.nType = nodeType;//type
                                copyMapItem.israndom = isRandom;//random
                                copyMapItem.nTrigger = int.Parse(_table["trigger"].ToString());//trigger
                                copyMapItem.sRotationY = int.Parse(_table["rotate"].ToString());//angle
                                copyMapItem.nthemeTaskType = nthemeTaskType;//themeTaskType
                                copyMapItem.hideToAcceptDuty = int.Parse(_table["hideToAcceptDuty"].ToString());
                                copyMapItem.isBoss = int.Parse(_table["isBoss"].ToString());//isBoss
                                copyMapItem.effectPath = _table["effectPath"].ToString();//effectPath
                                copyMapItem.fogEffect = _table["fogEffect"].ToString();//fogEffect
                                copyMapItem.resourceType = int.Parse(_table["resourceType"].ToString());//resourceType
                                copyMapItem.nShowStatus = int.Parse(_table["haloHide"].ToString());//haloHide
                                // A nil showtype column falls back to 0. The other columns read
                                // here get no such fallback.
                                if (_table["showtype"] != null)
                                {
                                    copyMapItem.nShowType = int.Parse(_table["showtype"].ToString());
                                }
                                else
                                {
                                    copyMapItem.nShowType = 0;
                                }
                                copyMapItem.sDes = _table["description"].ToString();
                                copyMapItem.nItemid = int.Parse(_table["itemid"].ToString());
                                copyMapItem.sModel = _table["modelPath"].ToString();
                                copyMapItem.sModel_1 = _table["changeModelPath1"].ToString();
                                copyMapItem.sModel_2 = _table["changeModelPath2"].ToString();
                                // Map coordinates put posXs on x and posYs on z, with y fixed at
                                // 0. For example, posXs "12.5" and posYs "30" give (12.5, 0, 30),
                                // parsed with the current culture.
                                copyMapItem.vecPostion.x = float.Parse(_table["posXs"].ToString());
                                copyMapItem.vecPostion.y = 0;
                                copyMapItem.vecPostion.z = float.Parse(_table["posYs"].ToString());
                                copyMapItem.nPreNodeId = 0;
                                // preNodeId is a comma list in which zeros are dropped. For
                                // example, "0" gives an empty list and "3,0,5" gives [3, 5]. An
                                // empty piece such as the one after a trailing comma throws,
                                // because every piece goes through int.Parse.
                                string[] preNodeIds = _table["preNodeId"].ToString().Split(',');
                                for (int k = 0; k < preNodeIds.Length; k++)
                                {
                                    if (int.Parse(preNodeIds[k]) != 0)
                                    {
                                        copyMapItem.nPreNodeIds.Add(int.Parse(preNodeIds[k]));
                                    }
                                }
                                // A single scale value is applied uniformly to all three axes.
                                float scale = float.Parse(_table["scale"].ToString());
                                copyMapItem.vecScale = new Vector3(scale, scale, scale);
                                copyMapItem.isdestroy = int.Parse(_table["isDestroy"].ToString());
                                copyMapItem.startAction = int.Parse(_table["startAction"].ToString());//动作表
                                dic.Add(id, copyMapItem);
                            }

                            // Dialog nodes get an extra id-only entry in the copy's dialog
                            // dictionaries, in addition to their ItemDic entry. This is what
                            // GetDialogNpc and GetDialogMonster later index into.
                            if (nodeType == (int)CopyMapNodeType.NPC_TALK)
                            {
                                if (!dicDialogNpc.ContainsKey(id))
                                {
                                    CopyDialogNpcConfig copyDialogNpcInfo = new CopyDialogNpcConfig();
                                    copyDialogNpcInfo.id = id;
                                    dicDialogNpc.Add(id, copyDialogNpcInfo);
                                }
                            }
                            else if (nodeType == (int)CopyMapNodeType.MONSTER_TALK)
                            {
                                if (!dicDialogMonster.ContainsKey(id))
                                {
                                    CopyDialogMonsterConfig copyDialogMonsterInfo = new CopyDialogMonsterConfig();
                                    copyDialogMonsterInfo.id = id;
                                    dicDialogMonster.Add(id, copyDialogMonsterInfo);
                                }
                            }
                        }
                        break;
                    case (int)CopyMapNodeType.MONSTER:                                  //世界BOSS（小怪）
                        {
                            Dictionary<int, CopyMapMonstarConfig> dic = null;
                            CopyConfig copyConfig = null;
                            if (CopyDic.ContainsKey(copyNodeId))
                            {
                                copyConfig = CopyDic[copyNodeId];
                                dic = copyConfig.MonsDic;
                            }
                            else
                            {
                                copyConfig = new CopyConfig();
                                dic = copyConfig.MonsDic;
                                CopyDic.Add(copyNodeId, copyConfig);
                            }
                            if (!dic.ContainsKey(id))
                            {
                                CopyMapMonstarConfig copyMapMonster = new CopyMapMonstarConfig();
                                copyMapMonster.nCopyId = copyNodeId;
                                copyMapMonster.nIndex = id;//id
                                copyMapMonster.nNpcId = int.Parse(_table["monsters"].ToString());//monsters
                                copyMapMonster.sName = _table["name"].ToString();//name
                                copyMapMonster.nType = nodeType;//type
                                copyMapMonster.israndom = int.Parse(_table["isRandom"].ToString());//random
                                copyMapMonster.nRefresh = int.Parse(_table["refreshNode"].ToString());//refresh
                                copyMapMonster.speakType = int.Parse(_table["speaktype"].ToString());
                                copyMapMonster.nTrigger = int.Parse(_table["trigger"].ToString());//trigger
                                copyMapMonster.sDes = _table["description"].ToString();//des
                                // Only non-random monsters take their position from the row. A
                                // random one keeps the default vecPostion of a new
                                // CopyMapMonstarConfig.
                                if (copyMapMonster.israndom == 0)
                                {
                                    copyMapMonster.vecPostion.x = float.Parse(_table["posXs"].ToString());
                                    copyMapMonster.vecPostion.y = 0;
                                    copyMapMonster.vecPostion.z = float.Parse(_table["posYs"].ToString());
                                }
                                copyMapMonster.isBoss = int.Parse(_table["isBoss"].ToString());//isBoss
                                if (_table["showtype"] != null)
                                {
                                    copyMapMonster.nShowType = int.Parse(_table["showtype"].ToString());
                                }
                                else
                                {
                                    copyMapMonster.nShowType = 0;
                                }
                                copyMapMonster.nEnergyNeeds = int.Parse(_table["killEnergy"].ToString());//killEnergy
                                // nPreMonsters parses the whole preNodeId string as one integer. A
                                // MONSTER row whose preNodeId holds a comma list therefore throws
                                // here, before the list form below is built.
                                copyMapMonster.nPreMonsters = int.Parse(_table["preNodeId"].ToString());//preNodeId
                                copyMapMonster.nGifts = int.Parse(_table["killGift"].ToString());//killGift
                                copyMapMonster.sModel = _table["modelPath"].ToString();
                                copyMapMonster.sModel_1 = _table["changeModelPath1"].ToString();
                                copyMapMonster.sModel_2 = _table["changeModelPath2"].ToString();
                                copyMapMonster.hideToAcceptDuty = int.Parse(_table["hideToAcceptDuty"].ToString());
                                copyMapMonster.effectPath = _table["effectPath"].ToString();//effectPath
                                copyMapMonster.fogEffect = _table["fogEffect"].ToString();//fogEffect
                                copyMapMonster.resourceType = int.Parse(_table["resourceType"].ToString());//resourceType
                                copyMapMonster.nShowStatus = int.Parse(_table["haloHide"].ToString());//haloHide
                                copyMapMonster.nPreNodeId = 0;
                                string[] preNodeIds = _table["preNodeId"].ToString().Split(',');
                                for (int k = 0; k < preNodeIds.Length; k++)
                                {
                                    if (int.Parse(preNodeIds[k]) != 0)
                                    {
                                        copyMapMonster.nPreNodeIds.Add(int.Parse(preNodeIds[k]));
                                    }
                                }
                                float scale = float.Parse(_table["scale"].ToString());
                                copyMapMonster.vecScale = new Vector3(scale, scale, scale);
                                copyMapMonster.fScale = scale;
                                copyMapMonster.sRotationY = int.Parse(_table["rotate"].ToString());
                                copyMapMonster.nModelType = int.Parse(_table["modelType"].ToString());
                                // When nodeParam1 equals Config_JailType.REINFORCEMENTS, the
                                // monster is marked with that value and nodeParam2 is kept as the
                                // linked jail node id. Otherwise isJail and jailNodeId stay at
                                // their defaults.
                                int nodeParam1 = int.Parse(_table["nodeParam1"].ToString());
                                if (nodeParam1 == (int)Config_JailType.REINFORCEMENTS)
                                {
                                    copyMapMonster.isJail = (int)Config_JailType.REINFORCEMENTS;
                                    copyMapMonster.jailNodeId = int.Parse(_table["nodeParam2"].ToString());
                                }
                                copyMapMonster.startAction = int.Parse(_table["startAction"].ToString());//动作表
                                dic.Add(id, copyMapMonster);
                            }
                        }
                        break;
                }
                //随机节点配置
                if (isRandom == 1)
                {
                    RandomNodeItemConfig copyMapItem = new RandomNodeItemConfig();
                    copyMapItem.id = int.Parse(_table["id"].ToString());
                    copyMapItem.itemId = int.Parse(_table["itemid"].ToString());
                    copyMapItem.name = _table["name"].ToString();
                    copyMapItem.monsterid = int.Parse(_table["monsters"].ToString());
                    copyMapItem.preNodeId = 0;
                    string[] preNodeIds = _table["preNodeId"].ToString().Split(',');
                    for (int k = 0; k < preNodeIds.Length; k++)
                    {
                        if (int.Parse(preNodeIds[k]) != 0)
                        {
                            copyMapItem.nPreNodeIds.Add(int.Parse(preNodeIds[k]));
                        }
                    }
                    copyMapItem.killEnergy = int.Parse(_table["killEnergy"].ToString());
                    copyMapItem.killGift = int.Parse(_table["killGift"].ToString());
                    copyMapItem.nodeType = int.Parse(_table["nodeType"].ToString());
                    copyMapItem.nodeParam1 = int.Parse(_table["nodeParam1"].ToString());
                    copyMapItem.nodeParam2 = int.Parse(_table["nodeParam2"].ToString());
                    copyMapItem.nodeParam3 = int.Parse(_table["nodeParam3"].ToString());
                    copyMapItem.isBoss = int.Parse(_table["isBoss"].ToString());
                    copyMapItem.refreshNode = int.Parse(_table["refreshNode"].ToString());
                    copyMapItem.maxRefreshTimes = int.Parse(_table["maxRefreshTimes"].ToString());
                    RandomItemDic.Add(copyMapItem.id, copyMapItem);
                }
            }
        }

        //地图物键配置
        private void initMapCopyItemConfig()
        {
            // Loads items from the global Lua table CopyMapItemConfig, whose columns differ from
            // the node data manager's (copyid, index, monsterId, postion and so on). Entries are
            // visited in Hashtable order, and when the same copy and index appear more than once,
            // whichever is seen first is kept.
            LuaDictTable tb = luaManager.GetLuaTable("CopyMapItemConfig").ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable pTabie = (LuaTable)de.Value;

                int copyNodeId = int.Parse(pTabie["copyid"].ToString());
                int nodeId = int.Parse(pTabie["nodeid"].ToString());
                int id = int.Parse(pTabie["index"].ToString());
                Dictionary<int, CopyMapItemConfig> dic = null;
                CopyConfig copyConfig = null;
                if (CopyDic.ContainsKey(copyNodeId))
                {
                    copyConfig = CopyDic[copyNodeId];
                    dic = copyConfig.ItemDic;
                }
                else
                {
                    copyConfig = new CopyConfig();
                    dic = copyConfig.ItemDic;
                    CopyDic.Add(copyNodeId, copyConfig);
                }
                if (!dic.ContainsKey(id))
                {
                    CopyMapItemConfig copyMapItem = new CopyMapItemConfig();
                    copyMapItem.nCopyId = copyNodeId;
                    copyMapItem.nIndex = id;//id
                    copyMapItem.nDefId = int.Parse(pTabie["monsterId"].ToString());//monsterId
                    copyMapItem.sName = pTabie["name"].ToString();//name
                    copyMapItem.nType = int.Parse(pTabie["type"].ToString());//type
                    copyMapItem.israndom = int.Parse(pTabie["random"].ToString());//random
                    copyMapItem.nTrigger = int.Parse(pTabie["trigger"].ToString());//trigger
                    copyMapItem.sDes = pTabie["des"].ToString();//des
                    copyMapItem.nItemid = int.Parse(pTabie["itemid"].ToString());
                    copyMapItem.sModel = pTabie["model"].ToString();
                    //向量
                    string postion = pTabie["postion"].ToString();
                    // A position of "0" means none and leaves vecPostion at its default. Otherwise
                    // it is "x,z" parsed with the invariant culture. For example, "12.5,30" gives
                    // (12.5, 0, 30), and a single value only logs an error.
                    if (postion != "0")
                    {
                        char[] c = new char[] { ',' };
                        string[] sz = postion.Split(c, StringSplitOptions.RemoveEmptyEntries);
                        if (sz.Length >= 2)
                        {
                            copyMapItem.vecPostion.x = float.Parse(sz[0], CultureInfo.InvariantCulture);
                            copyMapItem.vecPostion.y = 0f;
                            copyMapItem.vecPostion.z = float.Parse(sz[1], CultureInfo.InvariantCulture);
                        }
                        else
                            Debug.LogError("What happen");
                    }
                    float scale = float.Parse(pTabie["scale"].ToString());
                    copyMapItem.vecScale = new Vector3(scale, scale, scale);
                    copyMapItem.isdestroy = int.Parse(pTabie["isdestroy"].ToString());
                    dic.Add(id, copyMapItem);
                }
            }
        }
        //地图怪物配置
        private void initMapCopyNpcConfig()
        {
            // Loads monsters from the global Lua table CopyMapNpcConfig into the copies' MonsDic.
            // The node id column serves as the dictionary key.
            LuaDictTable tb = luaManager.GetLuaTable("CopyMapNpcConfig").ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;
                LuaDictTable tb1 = _table.ToDictTable();
                Hashtable hash1 = tb1.ToHashtable();
                int copyNodeId = int.Parse(_table["copyid"].ToString());
                int nodeId = int.Parse(_table["nodeid"].ToString());
                int id = int.Parse(_table["nodeid"].ToString());
                Dictionary<int, CopyMapMonstarConfig> dic = null;
                CopyConfig copyConfig = null;
                if (CopyDic.ContainsKey(copyNodeId))
                {
                    copyConfig = CopyDic[copyNodeId];
                    dic = copyConfig.MonsDic;
                }
                else
                {
                    copyConfig = new CopyConfig();
                    dic = copyConfig.MonsDic;
                    CopyDic.Add(copyNodeId, copyConfig);
                }
                if (!dic.ContainsKey(id))
                {
                    CopyMapMonstarConfig copyMapMonster = new CopyMapMonstarConfig();
                    copyMapMonster.nCopyId = copyNodeId;
                    copyMapMonster.nIndex = id;//nodeId
                    copyMapMonster.nNpcId = int.Parse(_table["monsters"].ToString());//monsters
                    copyMapMonster.sName = _table["name"].ToString();//name
                    copyMapMonster.nType = int.Parse(_table["type"].ToString());//type
                    copyMapMonster.israndom = int.Parse(_table["random"].ToString());//random
                    copyMapMonster.nRefresh = int.Parse(_table["refresh"].ToString());//refresh
                    copyMapMonster.speakType = int.Parse(_table["speaktype"].ToString());
                    copyMapMonster.nTrigger = int.Parse(_table["trigger"].ToString());//trigger
                    copyMapMonster.sDes = _table["des"].ToString();//des
                    //向量
                    string postion = _table["postion"].ToString();
                    // The same "0" means none rule applies, but there is no length check, so a
                    // non-zero position must contain two comma-separated numbers or the sz[1]
                    // access throws.
                    if (postion != "0")
                    {
                        char[] c = new char[] { ',' };
                        string[] sz = postion.Split(c, StringSplitOptions.RemoveEmptyEntries);
                        copyMapMonster.vecPostion.x = float.Parse(sz[0], CultureInfo.InvariantCulture);
                        copyMapMonster.vecPostion.y = 0f;
                        copyMapMonster.vecPostion.z = float.Parse(sz[1], CultureInfo.InvariantCulture);
                    }
                    copyMapMonster.nEnergyNeeds = int.Parse(_table["energyNeeds"].ToString());//energyNeeds
                    copyMapMonster.nPreMonsters = int.Parse(_table["preMonsters"].ToString());//preMonsters
                    copyMapMonster.nGifts = int.Parse(_table["gifts"].ToString());//gifts
                    copyMapMonster.sModel = _table["model"].ToString();//model
                    float scale = float.Parse(_table["scale"].ToString());
                    copyMapMonster.vecScale = new Vector3(scale, scale, scale);
                    copyMapMonster.uiModel = _table["uiModel"].ToString();//uiModel
                    copyMapMonster.uiScale = float.Parse(_table["uiScale"].ToString());//uiScale
                    copyMapMonster.sRotationY = int.Parse(_table["angle"].ToString());//angle
                    string uiPostion = _table["uiPostion"].ToString();

                    dic.Add(id, copyMapMonster);
                }
            }
        }

        //副本数据
        public Dictionary<int, CopyConfig> getCopyConfig()
        {
            // Returns the dictionary object itself, keyed by copy id, so caller changes affect
            // every later lookup.
            return CopyDic;
        }

        //副本数据
        public CopyConfig GetCopyConfigDataByFloor(int nFloor)
        {
            // The floor number is used directly as the copy id key under which the loaders grouped
            // their rows.
            if (CopyDic.ContainsKey(nFloor))
            {
                return CopyDic[nFloor];
            }
            return null;
        }
        /// <summary>
        /// Finds a monster by the row id it was stored under in the copy's MonsDic. An unknown copy
        /// or node returns null.
        /// </summary>
        public CopyMapMonstarConfig GetCopyMapMonstarConfig(int nFloor, int Nodeid)
        {
            CopyConfig config = GetCopyConfigDataByFloor(nFloor);
            if (config != null && config.MonsDic.ContainsKey(Nodeid))
            {
                return config.MonsDic[Nodeid];
            }
            return null;
        }
        /// <summary>
        /// Scans the copy's monsters in order and returns the first whose nNpcId matches. When
        /// several nodes share a monster id, which one comes back depends on the dictionary's
        /// enumeration order.
        /// </summary>
        public CopyMapMonstarConfig GetCopyMapMonstarConfigByMonsterId(int nFloor, int MonsterId)
        {
            CopyConfig config = GetCopyConfigDataByFloor(nFloor);
            if (config != null)
            {
                foreach (KeyValuePair<int, CopyMapMonstarConfig> paris in config.MonsDic)
                {
                    if(paris.Value.nNpcId == MonsterId)
                    {
                        return paris.Value;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Only rows loaded with isRandom equal to 1 are present. Any other id returns null.
        /// </summary>
        public RandomNodeItemConfig GetDnfRdmNodeItem(int id)
        {
            if (RandomItemDic.ContainsKey(id))
            {
                return RandomItemDic[id];
            }
            return null;
        }

        //结束条件
        private void initEndingConditionConfig(string luaTable)
        {
            // This loader and the ones after it fetch LuaManager from AppFacade themselves instead
            // of using the luaManager field.
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            LuaDictTable tb = lua.GetLuaTable(luaTable).ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;
                int conditionID = Util.GetLuaTableValue<int>(_table, "conditionID");
                int kills = Util.GetLuaTableValue<int>(_table, "kills");
                float fightingTime = Util.GetLuaTableValue<float>(_table, "fightingTime");
                int specialType = Util.GetLuaTableValue<int>(_table, "specialType");
                float percent = Util.GetLuaTableValue<float>(_table, "percent");
                int ntype = Util.GetLuaTableValue<int>(_table, "ntype");
                int camp = Util.GetLuaTableValue<int>(_table, "camp");

                BattleEndingCondition pEndingCondition = new BattleEndingCondition();
                pEndingCondition.conditionID = conditionID;
                pEndingCondition.kills = kills;
                pEndingCondition.fightingTime = fightingTime;
                pEndingCondition.specialType = specialType;
                pEndingCondition.percent = percent;
                pEndingCondition.ntype = ntype;
                pEndingCondition.nCamp = camp;
                // Keyed by conditionID, so two table entries with the same conditionID make Add
                // throw.
                m_BattleEndingConditionDic.Add(conditionID, pEndingCondition);
            }
        }
        //胜利条件
        private void initBattleVictoryCondition(string luaTable)
        {
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            LuaDictTable tb = lua.GetLuaTable(luaTable).ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;
                BattleVictoryCondition pData = new BattleVictoryCondition();
                pData.conditionID = Util.GetLuaTableValue<int>(_table, "conditionID");
                pData.fightingTime = Util.GetLuaTableValue<float>(_table, "fightingTime");
                pData.specialTarget = Util.GetLuaTableValue<int>(_table, "specialTarget");
                pData.percent = Util.GetLuaTableValue<float>(_table, "percent");
                pData.mVictoryConditionInfoList = new List<BattleVictoryConditionInfo>();
                // victoryConditionTable is an array of {camp, conditionTypes} tables, where
                // conditionTypes is an array of integers. For example, {camp = 1, conditionTypes =
                // {2, 5}} yields one info with camp 1 and list [2, 5]. A missing or empty array
                // leaves the list empty, but the condition is still registered.
                object[] obj = Util.GetLuaTableValue<object[]>(_table, "victoryConditionTable");
                if (obj != null && obj.Length > 0)
                {
                    for (int i = 0; i < obj.Length; i++)
                    {
                        BattleVictoryConditionInfo pConditionInfo = new BattleVictoryConditionInfo();
                        pConditionInfo.camp = Util.GetLuaTableValue<int>((LuaTable)obj[i], "camp");
                        pConditionInfo.conditionTypeList = new List<int>();
                        object[] objconditionTypes = Util.GetLuaTableValue<object[]>((LuaTable)obj[i], "conditionTypes");
                        if (objconditionTypes != null && objconditionTypes.Length > 0)
                        {
                            for (int j = 0; j < objconditionTypes.Length; j++)
                            {
                                int i_value = int.Parse(objconditionTypes[j].ToString());
                                pConditionInfo.conditionTypeList.Add(i_value);
                            }
                        }
                        pData.mVictoryConditionInfoList.Add(pConditionInfo);
                    }
                }
                m_BattleVictoryConditionDic.Add(pData.conditionID, pData);
            }
        }
        //主军队伍队列配置
        private void initMilitaryDeploymentConfig(string luaTable)
        {
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            LuaDictTable tb = lua.GetLuaTable(luaTable).ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;
                int embattle_id = Util.GetLuaTableValue<int>(_table, "embattle_id");

                object[] obj = Util.GetLuaTableValue<object[]>(_table, "embattle");
                // Only entries with a non-empty embattle array are registered, so
                // GetMilitaryDeploymentInfo returns null for an id whose formation list is empty.
                if (obj != null && obj.Length > 0)
                {
                    MilitaryDeployment pSet = new MilitaryDeployment();
                    pSet.embattle_id = embattle_id;
                    pSet.MilitaryDeployment_KidDic = new Dictionary<int, MilitaryDeployment_Kid>();
                    for (int i = 0; i < obj.Length; i++)
                    {
                        MilitaryDeployment_Kid pKid = new MilitaryDeployment_Kid();
                        pKid.x = Util.GetLuaTableValue<float>((LuaTable)obj[i], "x");
                        pKid.y = Util.GetLuaTableValue<float>((LuaTable)obj[i], "y");
                        pKid.z = Util.GetLuaTableValue<float>((LuaTable)obj[i], "z");
                        pKid.rx = Util.GetLuaTableValue<float>((LuaTable)obj[i], "rx");
                        pKid.ry = Util.GetLuaTableValue<float>((LuaTable)obj[i], "ry");
                        pKid.rz = Util.GetLuaTableValue<float>((LuaTable)obj[i], "rz");
                        // Slots are keyed from 1 in array order. A three-entry embattle gives keys
                        // 1, 2 and 3.
                        pSet.MilitaryDeployment_KidDic.Add(i + 1, pKid);
                    }
                    m_MilitaryDeploymentDic.Add(embattle_id, pSet);
                }
            }
        }
        /// <summary>
        /// Copies position, rotation, scale and name from one Lua table into a BattleMap_Kid.
        /// Passing it by ref makes the writes land in the caller's variable even if BattleMap_Kid
        /// is a value type.
        /// </summary>
        private void analysisBattleMapConfig(object TableObject, ref BattleMap_Kid nBattleMap_Kid)
        {
            nBattleMap_Kid.x = Util.GetLuaTableValue<float>((LuaTable)TableObject, "x");
            nBattleMap_Kid.y = Util.GetLuaTableValue<float>((LuaTable)TableObject, "y");
            nBattleMap_Kid.z = Util.GetLuaTableValue<float>((LuaTable)TableObject, "z");
            nBattleMap_Kid.rx = Util.GetLuaTableValue<float>((LuaTable)TableObject, "rx");
            nBattleMap_Kid.ry = Util.GetLuaTableValue<float>((LuaTable)TableObject, "ry");
            nBattleMap_Kid.rz = Util.GetLuaTableValue<float>((LuaTable)TableObject, "rz");
            nBattleMap_Kid.sx = Util.GetLuaTableValue<float>((LuaTable)TableObject, "sx");
            nBattleMap_Kid.sy = Util.GetLuaTableValue<float>((LuaTable)TableObject, "sy");
            nBattleMap_Kid.sz = Util.GetLuaTableValue<float>((LuaTable)TableObject, "sz");
            nBattleMap_Kid.name = Util.GetLuaTableValue<string>((LuaTable)TableObject, "name");
        }
        //关卡地图信息
        private void initBattleMapConfig(string luaTable)
        {
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            LuaDictTable tb = lua.GetLuaTable(luaTable).ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;
                int mapid = Util.GetLuaTableValue<int>(_table, "mapid");
                BattleMap battleMap = new BattleMap();
                battleMap.mapid = mapid;
                // terrain01 fills the surfaces dictionary, and the map is registered in
                // m_BattleMapDic only when terrain01 has entries. A map with an empty terrain01 is
                // never findable by GetBattleMapInfo, whatever its other arrays hold.
                object[] obj1 = Util.GetLuaTableValue<object[]>(_table, "terrain01");
                if (obj1 != null && obj1.Length > 0)
                {
                    battleMap.BattleMap_Kid_Surfaces_Dic = new Dictionary<int, BattleMap_Kid>();
                    for (int i = 0; i < obj1.Length; i++)
                    {
                        BattleMap_Kid nMap_Kid = new BattleMap_Kid();
                        analysisBattleMapConfig(obj1[i], ref nMap_Kid);
                        battleMap.BattleMap_Kid_Surfaces_Dic.Add(i + 1, nMap_Kid);
                    }
                    m_BattleMapDic.Add(mapid, battleMap);
                }
                // terrain03 goes to the objects dictionary and terrain02, below, to the box
                // colliders. Each is keyed from 1 and is created only when its array is non-empty.
                object[] obj3 = Util.GetLuaTableValue<object[]>(_table, "terrain03");
                if (obj3 != null && obj3.Length > 0)
                {
                    battleMap.BattleMap_Kid_Objects_Dic = new Dictionary<int, BattleMap_Kid>();
                    for (int j = 0; j < obj3.Length; j++)
                    {
                        BattleMap_Kid nMap_Kid = new BattleMap_Kid();
                        analysisBattleMapConfig(obj3[j], ref nMap_Kid);
                        battleMap.BattleMap_Kid_Objects_Dic.Add(j + 1, nMap_Kid);
                    }
                }
                object[] obj2 = Util.GetLuaTableValue<object[]>(_table, "terrain02");
                if (obj2 != null && obj2.Length > 0)
                {
                    battleMap.BattleMap_Kid_BoxColliders_Dic = new Dictionary<int, BattleMap_Kid>();
                    for (int k = 0; k < obj2.Length; k++)
                    {
                        BattleMap_Kid nMap_Kid = new BattleMap_Kid();
                        analysisBattleMapConfig(obj2[k], ref nMap_Kid);
                        battleMap.BattleMap_Kid_BoxColliders_Dic.Add(k + 1, nMap_Kid);
                    }
                }
            }
        }
        //信息埋伏配置
        private void initAmbushConfig(string luaTable)
        {
            // Ambush entries mirror the deployment loader: an entry is registered only when its
            // AmbushTable is non-empty, and its slots are keyed from 1.
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            LuaDictTable tb = lua.GetLuaTable(luaTable).ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;
                int ambush_id = Util.GetLuaTableValue<int>(_table, "ambush_id");

                object[] obj = Util.GetLuaTableValue<object[]>(_table, "AmbushTable");
                if (obj != null && obj.Length > 0)
                {
                    Ambush pSet = new Ambush();
                    pSet.ambush_id = ambush_id;
                    pSet.Ambush_Kid_Dic = new Dictionary<int, Ambush_Kid>();
                    for (int i = 0; i < obj.Length; i++)
                    {
                        Ambush_Kid pKid = new Ambush_Kid();
                        pKid.x = Util.GetLuaTableValue<float>((LuaTable)obj[i], "x");
                        pKid.y = Util.GetLuaTableValue<float>((LuaTable)obj[i], "y");
                        pKid.z = Util.GetLuaTableValue<float>((LuaTable)obj[i], "z");
                        pKid.rx = Util.GetLuaTableValue<float>((LuaTable)obj[i], "rx");
                        pKid.ry = Util.GetLuaTableValue<float>((LuaTable)obj[i], "ry");
                        pKid.rz = Util.GetLuaTableValue<float>((LuaTable)obj[i], "rz");
                        pKid.radius = Util.GetLuaTableValue<int>((LuaTable)obj[i], "radius");
                        pKid.rect = Util.GetLuaTableValue<int>((LuaTable)obj[i], "rect");
                        pKid.perpetually = Util.GetLuaTableValue<int>((LuaTable)obj[i], "perpetually");
                        pKid.intervalTime = Util.GetLuaTableValue<float>((LuaTable)obj[i], "intervalTime");
                        pKid.sid = Util.GetLuaTableValue<int>((LuaTable)obj[i], "sid");
                        pKid.lev = Util.GetLuaTableValue<int>((LuaTable)obj[i], "lev");
                        pKid.inlev = Util.GetLuaTableValue<int>((LuaTable)obj[i], "inlev");
                        // starLev is always set to 0 and is never read from the table.
                        pKid.starLev = 0;
                        pKid.aCamp = Util.GetLuaTableValue<int>((LuaTable)obj[i], "aCamp");
                        pKid.modeidPath = Util.GetLuaTableValue<string>((LuaTable)obj[i], "modeidPath");
                        pSet.Ambush_Kid_Dic.Add(i + 1, pKid);
                    }
                    m_AmbushDic.Add(ambush_id, pSet);
                }
            }
        }

        //武将战部队配置
        private void initSpecialBattleConfig()
        {
            // Clears first, so this loader can rebuild its data without hitting duplicate keys
            // from an earlier run.
            m_SpecialBattleDataDic.Clear();
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            LuaDictTable tb = lua.GetLuaTable("SpecialBattlesData").ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;
                int specialID = Util.GetLuaTableValue<int>(_table, "specialID");

                SpecialBattlesData pSpecialBattlesData = new SpecialBattlesData();
                pSpecialBattlesData.specialID = specialID;

                object[] corpsData = Util.GetLuaTableValue<object[]>(_table, "CorpsData");
                List<SpecialBattlesCorpsDataInfo> pDefaultCampList = new List<SpecialBattlesCorpsDataInfo>();
                List<SpecialBattlesCorpsDataInfo> pEnemyCampList = new List<SpecialBattlesCorpsDataInfo>();
                if (corpsData != null && corpsData.Length > 0)
                {
                    for (int i = 0; i < corpsData.Length; i++)
                    {
                        SpecialBattlesCorpsDataInfo SpecialBattlesCorpsDataInfo = new SpecialBattlesCorpsDataInfo();
                        SpecialBattlesCorpsDataInfo.corpsid = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "corpsid");
                        SpecialBattlesCorpsDataInfo.camp = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "camp");
                        SpecialBattlesCorpsDataInfo.placeid = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "placeid");
                        SpecialBattlesCorpsDataInfo.tid = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "tid");
                        SpecialBattlesCorpsDataInfo.cid = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "cid");
                        SpecialBattlesCorpsDataInfo.skill1Lv = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "skill1Lv");
                        SpecialBattlesCorpsDataInfo.skill2Lv = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "skill2Lv");
                        SpecialBattlesCorpsDataInfo.skill3Lv = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "skill3Lv");
                        SpecialBattlesCorpsDataInfo.skill4Lv = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "skill4Lv");
                        SpecialBattlesCorpsDataInfo.skill1BreakLv = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "skill1BreakLv");
                        SpecialBattlesCorpsDataInfo.skill2BreakLv = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "skill2BreakLv");
                        SpecialBattlesCorpsDataInfo.skill3BreakLv = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "skill3BreakLv");
                        SpecialBattlesCorpsDataInfo.skill4BreakLv = Util.GetLuaTableValue<int>((LuaTable)corpsData[i], "skill4BreakLv");
                        // Corps entries are split by camp. Only DEFAULTCAMP and ENEMYCAMP are
                        // kept, and an entry with any other camp value is dropped.
                        if (SpecialBattlesCorpsDataInfo.camp == (int)Config_BattleCamp.DEFAULTCAMP)
                        {
                            pDefaultCampList.Add(SpecialBattlesCorpsDataInfo);
                        }
                        else if (SpecialBattlesCorpsDataInfo.camp == (int)Config_BattleCamp.ENEMYCAMP)
                        {
                            pEnemyCampList.Add(SpecialBattlesCorpsDataInfo);
                        }
                    }
                }
                if (pSpecialBattlesData.specialBattlesCorpsDataInfoDic == null)
                {
                    pSpecialBattlesData.specialBattlesCorpsDataInfoDic = new Dictionary<int, List<SpecialBattlesCorpsDataInfo>>();
                }
                // Both camp keys are added every time, even when a list is empty, so readers can
                // index either camp without a ContainsKey check.
                pSpecialBattlesData.specialBattlesCorpsDataInfoDic.Add((int)Config_BattleCamp.DEFAULTCAMP, pDefaultCampList);
                pSpecialBattlesData.specialBattlesCorpsDataInfoDic.Add((int)Config_BattleCamp.ENEMYCAMP, pEnemyCampList);

                object[] weaponData = Util.GetLuaTableValue<object[]>(_table, "WeaponData");

                if (weaponData != null && weaponData.Length > 0)
                {
                    for (int i = 0; i < weaponData.Length; i++)
                    {
                        SpecialBattlesWeaponDataInfo SpecialBattlesWeaponDataInfo = new SpecialBattlesWeaponDataInfo();
                        SpecialBattlesWeaponDataInfo.weaponid = Util.GetLuaTableValue<int>((LuaTable)weaponData[i], "weaponid");
                        SpecialBattlesWeaponDataInfo.camp = Util.GetLuaTableValue<int>((LuaTable)weaponData[i], "camp");
                        // The weapon list is created only on the first weapon entry. When
                        // WeaponData is empty the field keeps whatever SpecialBattlesData gave it
                        // initially.
                        if (pSpecialBattlesData.specialBattlesWeaponDataInfoList == null)
                        {
                            pSpecialBattlesData.specialBattlesWeaponDataInfoList = new List<SpecialBattlesWeaponDataInfo>();
                        }
                        pSpecialBattlesData.specialBattlesWeaponDataInfoList.Add(SpecialBattlesWeaponDataInfo);
                    }
                }

                // Keyed by specialID, and Add throws if two entries share one.
                m_SpecialBattleDataDic.Add(specialID, pSpecialBattlesData);
            }
        }
        //战前cg配置
        private void initBattleCGDConfig()
        {
            m_BattleCGDataDic.Clear();
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            LuaDictTable tb = lua.GetLuaTable("BattleCGDatas").ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;

                BattleCGData pBattleCGData = new BattleCGData();
                pBattleCGData.mapID = Util.GetLuaTableValue<int>(_table, "mapid");
                pBattleCGData.CGPrefab = Util.GetLuaTableValue<string>(_table, "CGPrefab");
                pBattleCGData.CGPrefabPath = Util.GetLuaTableValue<string>(_table, "CGPrefabPath");
                // A later entry for the same map id replaces the earlier one. Hashtable
                // enumeration order is unspecified, so which one survives is not determined by the
                // Lua file order.
                if (!m_BattleCGDataDic.ContainsKey(pBattleCGData.mapID))
                {
                    m_BattleCGDataDic.Add(pBattleCGData.mapID, pBattleCGData);
                }
                else
                {
                    m_BattleCGDataDic[pBattleCGData.mapID] = pBattleCGData;
                }
            }
        }
        //驻防鄙视系统配置（在此代码，但从主军填数据）
        private void initBattleDespicableConfig()
        {
            // Both band tables are emptied and refilled on every call. The null checks only matter
            // if the fields were reset elsewhere.
            if (m_AllBattleLvDespicableDic == null)
            {
                m_AllBattleLvDespicableDic = new Dictionary<int, Dictionary<int, DespicableData>>();
            }
            if (m_AllBattlePowDespicableDic == null)
            {
                m_AllBattlePowDespicableDic = new Dictionary<int, Dictionary<int, DespicableData>>();
            }
            m_AllBattleLvDespicableDic.Clear();
            m_AllBattlePowDespicableDic.Clear();
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            LuaDictTable tb = lua.GetLuaTable("BattleDespicableData").ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;
                // The id is the Lua table key, not a column, so every key must be integer-like
                // text, for example 5 or "5", or int.Parse throws.
                int masID = int.Parse(de.Key.ToString());;

                object[] LvDespicableTable = Util.GetLuaTableValue<object[]>(_table, "levelDespicableTable");
                if (LvDespicableTable != null && LvDespicableTable.Length > 0)
                {
                    // An inner map already present for this id is reused. Its band indices restart
                    // at 0, so a second entry resolving to the same id would make Add throw on
                    // index 0.
                    Dictionary<int, DespicableData> mCampListDataDic;
                    if (m_AllBattleLvDespicableDic.ContainsKey(masID))
                    {
                        mCampListDataDic = m_AllBattleLvDespicableDic[masID];
                    }
                    else
                    {
                        mCampListDataDic = new Dictionary<int, DespicableData>();
                    }

                    for (int i = 0; i < LvDespicableTable.Length; i++)
                    {
                        DespicableData mCampListDataPart = new DespicableData();
                        mCampListDataPart.differenceMinValue = Util.GetLuaTableValue<int>((LuaTable)LvDespicableTable[i], "LvDifferenceMin");
                        mCampListDataPart.differenceMaxValue = Util.GetLuaTableValue<int>((LuaTable)LvDespicableTable[i], "LvDifferenceMax");
                        mCampListDataPart.damageAddition = Util.GetLuaTableValue<float>((LuaTable)LvDespicableTable[i], "damageAddition");
                        mCampListDataPart.damageReduction = Util.GetLuaTableValue<float>((LuaTable)LvDespicableTable[i], "damageReduction");
                        mCampListDataPart.condition = Util.GetLuaTableValue<int>((LuaTable)LvDespicableTable[i], "condition");
                        mCampListDataPart.conditionCamp = Util.GetLuaTableValue<int>((LuaTable)LvDespicableTable[i], "conditionCamp");
                        // Level bands are keyed 0, 1, 2 and so on in array order, and carry the
                        // level-difference range read from LvDifferenceMin and LvDifferenceMax.
                        mCampListDataDic.Add(i, mCampListDataPart);
                    }
                    if (m_AllBattleLvDespicableDic.ContainsKey(masID))
                    {
                        m_AllBattleLvDespicableDic[masID] = mCampListDataDic;
                    }
                    else
                    {
                        m_AllBattleLvDespicableDic.Add(masID, mCampListDataDic);
                    }
                }
                object[] PowDespicableTable = Util.GetLuaTableValue<object[]>(_table, "powerDespicableTable");

                if (PowDespicableTable != null && PowDespicableTable.Length > 0)
                {
                    
                    Dictionary<int, DespicableData> mCampListDataDic;
                    if (m_AllBattlePowDespicableDic.ContainsKey(masID))
                    {
                        mCampListDataDic = m_AllBattlePowDespicableDic[masID];
                    }
                    else
                    {
                        mCampListDataDic = new Dictionary<int, DespicableData>();
                    }

                    for (int i = 0; i < PowDespicableTable.Length; i++)
                    {
                        DespicableData mCampListDataPart = new DespicableData();
                        // Power bands reuse the same DespicableData fields: the PowRatioMin and
                        // PowRatioMax columns fill differenceMinValue and differenceMaxValue.
                        mCampListDataPart.differenceMinValue = Util.GetLuaTableValue<int>((LuaTable)PowDespicableTable[i], "PowRatioMin");
                        mCampListDataPart.differenceMaxValue = Util.GetLuaTableValue<int>((LuaTable)PowDespicableTable[i], "PowRatioMax");
                        mCampListDataPart.damageAddition = Util.GetLuaTableValue<float>((LuaTable)PowDespicableTable[i], "damageAddition");
                        mCampListDataPart.damageReduction = Util.GetLuaTableValue<float>((LuaTable)PowDespicableTable[i], "damageReduction");
                        mCampListDataPart.condition = Util.GetLuaTableValue<int>((LuaTable)PowDespicableTable[i], "condition");
                        mCampListDataPart.conditionCamp = Util.GetLuaTableValue<int>((LuaTable)PowDespicableTable[i], "conditionCamp");
                        mCampListDataDic.Add(i, mCampListDataPart);
                    }
                    if (m_AllBattlePowDespicableDic.ContainsKey(masID))
                    {
                        m_AllBattlePowDespicableDic[masID] = mCampListDataDic;
                    }
                    else
                    {
                        m_AllBattlePowDespicableDic.Add(masID, mCampListDataDic);
                    }
                }
            }
        }
        //神阶技充能配置
        private void initGodSkillsChargedData()
        {
            if (m_GodSkillsChargedDataDic == null)
            {
                m_GodSkillsChargedDataDic = new Dictionary<int, GodSkillsChargedData>();
            }
            m_GodSkillsChargedDataDic.Clear();
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            LuaDictTable tb = lua.GetLuaTable("GodSkillsChargedData").ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;
                GodSkillsChargedData pData = new GodSkillsChargedData();
                // The map id comes from the MapId column. An entry with MapId 0 acts as the
                // fallback used by GetGodSkillsChargedData, and a repeated MapId makes Add throw.
                int mapid = Util.GetLuaTableValue<int>(_table, "MapId");

                pData.mEnergyMax = Util.GetLuaTableValue<int>(_table, "EnergyMax");
                pData.mEnergyGrow = Util.GetLuaTableValue<int>(_table, "EnergyGrow");
                pData.mTimeCharged = Util.GetLuaTableValue<int>(_table, "TimeCharged");
                pData.mSelfLoseHpCharged = Util.GetLuaTableValue<int>(_table, "SelfLoseHpCharged");
                pData.mEnemyLoseHpCharged = Util.GetLuaTableValue<int>(_table, "EnemyLoseHpCharged");
                pData.mSelfTroopDeadCharged = Util.GetLuaTableValue<int>(_table, "SelfTroopDeadCharged");
                pData.mEnemyTroopDeadCharged = Util.GetLuaTableValue<int>(_table, "EnemyTroopDeadCharged");
                m_GodSkillsChargedDataDic.Add(mapid, pData);
            }
        }
        //关卡建筑信息
        private void initBuildingsConfig()
        {
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            LuaDictTable tb = lua.GetLuaTable("Buildings").ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;
                int mapid = Util.GetLuaTableValue<int>(_table, "mapid");
                object[] obj = Util.GetLuaTableValue<object[]>(_table, "buildingTable");
                // Buildings are registered per map only when buildingTable is non-empty. Unlike
                // deployments and ambushes, they are keyed from 0 in array order.
                if (obj != null && obj.Length > 0)
                {
                    BuildingsData bData = new BuildingsData();
                    bData.mapid = mapid;
                    bData.buildingDataInfoDic = new Dictionary<int, BuildingDataInfo>();
                    for (int i = 0; i < obj.Length; i++)
                    {
                        BuildingDataInfo pBuildingDataInfo = new BuildingDataInfo();
                        pBuildingDataInfo.x = Util.GetLuaTableValue<float>((LuaTable)obj[i], "x");
                        pBuildingDataInfo.y = Util.GetLuaTableValue<float>((LuaTable)obj[i], "y");
                        pBuildingDataInfo.z = Util.GetLuaTableValue<float>((LuaTable)obj[i], "z");
                        pBuildingDataInfo.rx = Util.GetLuaTableValue<float>((LuaTable)obj[i], "rx");
                        pBuildingDataInfo.ry = Util.GetLuaTableValue<float>((LuaTable)obj[i], "ry");
                        pBuildingDataInfo.rz = Util.GetLuaTableValue<float>((LuaTable)obj[i], "rz");
                        pBuildingDataInfo.refreshID = Util.GetLuaTableValue<int>((LuaTable)obj[i], "refreshID");
                        // The Lua column camp becomes buildingCamp, and hp below becomes
                        // buildingHp.
                        pBuildingDataInfo.buildingCamp = Util.GetLuaTableValue<int>((LuaTable)obj[i], "camp");
                        
                        pBuildingDataInfo.modelpath = Util.GetLuaTableValue<string>((LuaTable)obj[i], "modelPath");
                        pBuildingDataInfo.buildingType = Util.GetLuaTableValue<int>((LuaTable)obj[i], "buildingType");
                        pBuildingDataInfo.buildingHp = Util.GetLuaTableValue<int>((LuaTable)obj[i], "hp");
                        pBuildingDataInfo.radius = Util.GetLuaTableValue<float>((LuaTable)obj[i], "radius");
                        pBuildingDataInfo.specialTime = Util.GetLuaTableValue<float>((LuaTable)obj[i], "specialTime");
                        bData.buildingDataInfoDic.Add(i, pBuildingDataInfo);
                    }
                    m_BuildingDataDic.Add(mapid, bData);
                }
            }
        }
        //预加载数据
        private void initBattlePrealoadDadaConfig()
        {
            if (m_BattlePrealoadDataDic == null)
            {
                m_BattlePrealoadDataDic = new Dictionary<string, List<BattlePreloadData>>();
            }
            m_BattlePrealoadDataDic.Clear();
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            LuaDictTable tb = lua.GetLuaTable("BattlePreloadData").ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;
                // The outer keys are cast to string, so a numeric key in BattlePreloadData would
                // throw InvalidCastException here.
                string perfabsResourcesName = (string)de.Key;

                LuaDictTable tb1 = _table.ToDictTable();
                List<BattlePreloadData> pList = new List<BattlePreloadData>();
                Hashtable hash1 = tb1.ToHashtable();
                // The list is built by enumerating a Hashtable, whose order is unspecified, so
                // pList need not follow the order of the Lua table.
                foreach (DictionaryEntry de1 in hash1)
                {
                    BattlePreloadData pData = new BattlePreloadData();

                    LuaTable _table1 = (LuaTable)de1.Value;
                    string resourcesName = Util.GetLuaTableValue<string>(_table1, "name");
                    string resourcesPath = Util.GetLuaTableValue<string>(_table1, "path");
                    int resourcesPreLoadCount = Util.GetLuaTableValue<int>(_table1, "count");

                    pData.name = resourcesName;
                    pData.path = resourcesPath;
                    pData.count = resourcesPreLoadCount;
                    pData.targetCamp = Util.GetLuaTableValue<int>(_table1, "targetCamp");
                    pData.condtionSkills = Util.GetLuaTableValue<int>(_table1, "condtionSkills");
                    pData.resType = Util.GetLuaTableValue<int>(_table1, "resType");
                    pData.countFlag = Util.GetLuaTableValue<int>(_table1, "countFlag");
                    pList.Add(pData);
                }
                // If a key is already present, the first list is kept. After the Clear above, this
                // only happens when the table itself yields the same key twice.
                if (!m_BattlePrealoadDataDic.ContainsKey(perfabsResourcesName))
                {
                    m_BattlePrealoadDataDic.Add(perfabsResourcesName, pList);
                }
            }
        }
        //增援部队配置
        private void initRefreshMonsterDataConfig()
        {
            LuaManager lua = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            LuaDictTable tb = lua.GetLuaTable("RefreshMonsterData").ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable _table = (LuaTable)de.Value;
                // Entries are registered by refreshID only when RefresDataTable is non-empty.
                // Their waves are keyed from 0 in array order, and a repeated refreshID makes Add
                // throw.
                int refresID = Util.GetLuaTableValue<int>(_table, "refreshID");
                int roundCount = Util.GetLuaTableValue<int>(_table, "roundCount");
                object[] obj = Util.GetLuaTableValue<object[]>(_table, "RefresDataTable");
                if (obj != null && obj.Length > 0)
                {
                    RefreshMonsterData pRefreshMonsterData = new RefreshMonsterData();
                    pRefreshMonsterData.refreshID = refresID;
                    pRefreshMonsterData.roundCount = roundCount;
                    pRefreshMonsterData.refreshMonsterDataInfoDic = new Dictionary<int, RefreshMonsterDataInfo>();
                    for (int i = 0; i < obj.Length; i++)
                    {
                        RefreshMonsterDataInfo pRefreshMonsterDataInfo = new RefreshMonsterDataInfo();
                        // The corps id is read from the column spelled "coprsID", exactly as
                        // written in the Lua table.
                        pRefreshMonsterDataInfo.corpsID = Util.GetLuaTableValue<int>((LuaTable)obj[i], "coprsID");
                        pRefreshMonsterDataInfo.refresTime = Util.GetLuaTableValue<float>((LuaTable)obj[i], "refresTime");
                        pRefreshMonsterDataInfo.roundFlag = Util.GetLuaTableValue<int>((LuaTable)obj[i], "roundFlag");
                        pRefreshMonsterData.refreshMonsterDataInfoDic.Add(i, pRefreshMonsterDataInfo);
                    }
                    m_RefreshMonsterDataDic.Add(refresID, pRefreshMonsterData);
                }
            }
        }

        //结束条件
        public BattleEndingCondition GetBattleEndingConditionInfo(int GroupId)
        {
            // The battle getters below all answer from tables filled by Init and return null for
            // an unknown id, except GetGodSkillsChargedData, which falls back.
            if (m_BattleEndingConditionDic.ContainsKey(GroupId))
            {
                return m_BattleEndingConditionDic[GroupId];
            }
            return null;
        }
        //胜利条件
        public BattleVictoryCondition GetBattleVictoryCondition(int conditionID)
        {
            if (m_BattleVictoryConditionDic.ContainsKey(conditionID))
            {
                return m_BattleVictoryConditionDic[conditionID];
            }
            return null;
        }
        //主军队伍队列配置
        public MilitaryDeployment GetMilitaryDeploymentInfo(int GroupId)
        {
            if (m_MilitaryDeploymentDic.ContainsKey(GroupId))
            {
                return m_MilitaryDeploymentDic[GroupId];
            }
            return null;
        }
        //信息埋伏配置
        public Ambush GetAmbushInfo(int GroupId)
        {
            if (m_AmbushDic.ContainsKey(GroupId))
            {
                return m_AmbushDic[GroupId];
            }
            return null;
        }
        //关卡建筑信息
        public BuildingsData GetBuildingsData(int mapID)
        {
            if (m_BuildingDataDic.ContainsKey(mapID))
            {
                return m_BuildingDataDic[mapID];
            }
            return null;
        }
        //武将战部队配置
        public Dictionary<int, SpecialBattlesData> GetSpecialBattleData()
        {
            // Returns the stored dictionary itself, keyed by specialID, with per-camp corps lists
            // under DEFAULTCAMP and ENEMYCAMP.
            return m_SpecialBattleDataDic;
        }

        //战前cg配置
        public Dictionary<int, BattleCGData> GetCGBattleDataDic()
        {
            return m_BattleCGDataDic;
        }
        //驻防鄙视系统配置
        public Dictionary<int, DespicableData> GetBattlePowDespicableDic(int id)
        {
            // Returns one id's power bands keyed 0 upward, or null when that id had no power
            // table.
            if (m_AllBattlePowDespicableDic.ContainsKey(id))
            {
                return m_AllBattlePowDespicableDic[id];
            }
            return null;
        }
        /// <summary>
        /// Same for the level bands. An id can have one kind of band table without the other.
        /// </summary>
        public Dictionary<int, DespicableData> GetBattleLvDespicableDic(int id)
        {
            if (m_AllBattleLvDespicableDic.ContainsKey(id))
            {
                return m_AllBattleLvDespicableDic[id];
            }
            return null;
        }
        //神阶技充能配置
        public GodSkillsChargedData GetGodSkillsChargedData(int mapID)
        {
            // Falls back in three steps: the map's own entry, then the entry stored under map id
            // 0, then a fresh default object. For example, with rows for 0 and 7 only, map 7 gets
            // its own row and map 12 gets row 0.
            if (m_GodSkillsChargedDataDic.ContainsKey(mapID))
            {
                return m_GodSkillsChargedDataDic[mapID];
            }
            if (m_GodSkillsChargedDataDic.ContainsKey(0))
            {
                return m_GodSkillsChargedDataDic[0];
            }
            // The default object is created on each call and is not cached, so callers never share
            // it.
            return new GodSkillsChargedData();
        }
        //增援部队配置
        public RefreshMonsterData GetRefreshMonsterData(int refreshID)
        {
            if (m_RefreshMonsterDataDic.ContainsKey(refreshID))
            {
                return m_RefreshMonsterDataDic[refreshID];
            }
            return null;
        }
        //预加载数据
        public Dictionary<string, List<BattlePreloadData>> GetBattlePrealoadDataDic()
        {
            return m_BattlePrealoadDataDic;
        }
        //资源路径
        public Dictionary<string, string> GetBattleResPathDic()
        {
            // Returned as is. Nothing in this class adds entries, so its contents depend on
            // callers that write into the returned dictionary.
            return m_BattleResPathDic;
        }
        //关卡地图信息
        public BattleMap GetBattleMapInfo(int GroupId)
        {
            if (m_BattleMapDic.ContainsKey(GroupId))
            {
                return m_BattleMapDic[GroupId];
            }
            return null;
        }

        /// <summary>
        /// Lazy cache for getBaseWeaponInfoById, keyed by the requested id.
        /// </summary>
        public Dictionary<int, BaseWeaponInfo> m_BaseWeaponInfo;

        //主厅武器
        public BaseWeaponInfo getBaseWeaponInfoById(int nId)
        {
            // Weapon id 0 means none and returns null without a Lua call. Other ids load once from
            // BaseWeaponDataMgr and are cached, and a Lua miss is not cached.
            if (nId == 0)
            {
                return null;
            }
            BaseWeaponInfo ret;
            if (!m_BaseWeaponInfo.TryGetValue(nId, out ret))
            {
                object[] objs = Util.CallMethod("BaseWeaponDataMgr", "FunGetById", nId);
                if (objs == null || objs.Length == 0)
                {
                    return null;
                }
                LuaTable _table = (LuaTable)objs[0];
                if (null == _table)
                {
                    return null;
                }

                ret = new BaseWeaponInfo();
                ret.nId = int.Parse(_table["id"].ToString());
                ret.sName = _table["name"].ToString();
                ret.sDes = _table["des"].ToString();
                ret.nSkill = int.Parse(_table["skill"].ToString());
                // The six part columns are stored as separate fields, in column order.
                ret.nPart1 = int.Parse(_table["part1"].ToString());
                ret.nPart2 = int.Parse(_table["part2"].ToString());
                ret.nPart3 = int.Parse(_table["part3"].ToString());
                ret.nPart4 = int.Parse(_table["part4"].ToString());
                ret.nPart5 = int.Parse(_table["part5"].ToString());
                ret.nPart6 = int.Parse(_table["part6"].ToString());
                m_BaseWeaponInfo.Add(nId, ret);
            }
            return ret;
        }

        /// <summary>
        /// Filled eagerly by initBaseWeaponComboInfo during Init and exposed through
        /// getBaseWeaponComboInfo.
        /// </summary>
        public Dictionary<int, BaseWeaponComboInfo> m_BaseWeaponComboInfo;

        //武器连击
        private void initBaseWeaponComboInfo()
        {
            // Reads every combo row by 1-based index using the same length protocol as the copy
            // loaders.
            object[] objs = Util.CallMethod("WeaponComboDataMgr", "FungetLength");
            LuaTable _objs = (LuaTable)objs[0];
            int length = Util.GetLuaTableValue<int>(_objs, "lenght");
            for (int i = 0; i < length; ++i)
            {
                object[] _objsInfo = Util.CallMethod("WeaponComboDataMgr", "FunGetByIndex", i + 1);
                LuaTable _table = (LuaTable)_objsInfo[0];

                BaseWeaponComboInfo info = new BaseWeaponComboInfo();
                info.id = int.Parse(_table["id"].ToString());
                info.weapon1 = int.Parse(_table["weapon1"].ToString());
                info.skill1 = int.Parse(_table["skill1"].ToString());
                info.list1 = int.Parse(_table["list1"].ToString());
                info.weapon2 = int.Parse(_table["weapon2"].ToString());
                info.skill2 = int.Parse(_table["skill2"].ToString());
                info.list2 = int.Parse(_table["list2"].ToString());
                info.weapon3 = int.Parse(_table["weapon3"].ToString());
                info.skill3 = int.Parse(_table["skill3"].ToString());
                info.list3 = int.Parse(_table["list3"].ToString());
                info.weapon4 = int.Parse(_table["weapon4"].ToString());
                info.skill4 = int.Parse(_table["skill4"].ToString());
                info.list4 = int.Parse(_table["list4"].ToString());
                info.times = int.Parse(_table["times"].ToString());
                info.comboskill = int.Parse(_table["comboskill"].ToString());
                // Keyed by the row's id with an unchecked Add, so a repeated id throws and stops
                // the rest of Init.
                m_BaseWeaponComboInfo.Add(info.id, info);
            }
        }

        public Dictionary<int, BaseWeaponComboInfo> getBaseWeaponComboInfo()
        {
            return m_BaseWeaponComboInfo;
        }

        /// <summary>
        /// Lazy cache of corps rows, keyed by requested id. getBaseCorpsConfig exposes it as is, so
        /// it holds only the ids fetched so far.
        /// </summary>
        public Dictionary<int, BaseCorpsInfo> m_basecorpsInfoDataDic;

        public BaseCorpsInfo getBaseCorpsConfigId(int nDefId) 
        {
            // Id 0 returns null without asking Lua. Other ids load once from BaseCorpsDataMgr, and
            // a miss is not cached.
            if (nDefId == 0)
            {
                return null;
            }
            BaseCorpsInfo pBaseCorpsInfo;
            if (!m_basecorpsInfoDataDic.TryGetValue(nDefId, out pBaseCorpsInfo))
            {
                object[] objs = Util.CallMethod("BaseCorpsDataMgr", "FunGetById", nDefId);
                if (objs == null || objs.Length == 0)
                {
                    return null;
                }
                LuaTable pTable = (LuaTable)objs[0];
                if (null == pTable)
                {
                    return null;
                }

                pBaseCorpsInfo = new BaseCorpsInfo();
                // Unlike most getters here, fields are read through Util.GetLuaTableValue rather
                // than string parsing.
                pBaseCorpsInfo._bid = Util.GetLuaTableValue<int>(pTable, "id"); ;
                pBaseCorpsInfo._name = Util.GetLuaTableValue<string>(pTable, "name"); ;
                pBaseCorpsInfo._lev = Util.GetLuaTableValue<int>(pTable, "lev"); ;
                pBaseCorpsInfo._star = Util.GetLuaTableValue<int>(pTable, "star");
                pBaseCorpsInfo._des = Util.GetLuaTableValue<string>(pTable, "des"); ;
                pBaseCorpsInfo._race = Util.GetLuaTableValue<int>(pTable, "race"); ;
                pBaseCorpsInfo._type = Util.GetLuaTableValue<int>(pTable, "type"); ;
                pBaseCorpsInfo._soldier1 = Util.GetLuaTableValue<int>(pTable, "soldier1");
                pBaseCorpsInfo._soldier2 = Util.GetLuaTableValue<int>(pTable, "soldier2");
                pBaseCorpsInfo._soldier3 = Util.GetLuaTableValue<int>(pTable, "soldier3");
                pBaseCorpsInfo._soldier4 = Util.GetLuaTableValue<int>(pTable, "soldier4");
                pBaseCorpsInfo._soldier5 = Util.GetLuaTableValue<int>(pTable, "soldier5");
                pBaseCorpsInfo._summonSoldier = Util.GetLuaTableValue<int>(pTable, "summonSoldier");
                pBaseCorpsInfo._value1 = Util.GetLuaTableValue<int>(pTable, "value1");
                pBaseCorpsInfo._value2 = Util.GetLuaTableValue<int>(pTable, "value2");
                pBaseCorpsInfo._value3 = Util.GetLuaTableValue<int>(pTable, "value3");
                pBaseCorpsInfo._value4 = Util.GetLuaTableValue<int>(pTable, "value4");
                pBaseCorpsInfo._value5 = Util.GetLuaTableValue<int>(pTable, "value5");
                pBaseCorpsInfo._summonSoldierNum = Util.GetLuaTableValue<int>(pTable, "summonSoldierNum");
                pBaseCorpsInfo._formation = Util.GetLuaTableValue<int>(pTable, "formation");
                pBaseCorpsInfo._patchId = Util.GetLuaTableValue<int>(pTable, "patchId"); ;
                pBaseCorpsInfo._patchvalue = Util.GetLuaTableValue<int>(pTable, "patchvalue"); ;
                pBaseCorpsInfo._sIcon = Util.GetLuaTableValue<string>(pTable, "sIcon");
                pBaseCorpsInfo._bIcon = Util.GetLuaTableValue<string>(pTable, "bIcon");
                pBaseCorpsInfo._picture = Util.GetLuaTableValue<string>(pTable, "picture");
                // Convert.ToBoolean turns a non-zero number into true and null into false, so a
                // missing super column reads as false.
                pBaseCorpsInfo._issuper = Convert.ToBoolean(pTable["super"]);//是否超进化
                int visible = Util.GetLuaTableValue<int>(pTable, "visible");
                // visible is inverted: a value of 0 makes the corps enabled, and any other value
                // disables it.
                pBaseCorpsInfo.enable = visible == 0 ? true : false;
                m_basecorpsInfoDataDic.Add(nDefId, pBaseCorpsInfo);
            }
            return pBaseCorpsInfo;
        }
        public Dictionary<int, BaseCorpsInfo> getBaseCorpsConfig()
        {
            return m_basecorpsInfoDataDic;
        }

        /// <summary>
        /// Two-level lazy cache: the type's inner map is created on first use, and each level is
        /// asked of BaseLevelExpDataMgr.FunGetNeedExp once. For example, getLevelUpExp(1, 10) calls
        /// Lua the first time and stores the result, and every later call returns the stored
        /// number. An empty Lua result is stored as 0 too, so a missing level is never asked again
        /// and keeps reading 0.
        /// </summary>
        public int getLevelUpExp(int nType, int nLevel)
        {
            Dictionary<int, int> dic;
            if (!LevelUpExpDic.TryGetValue(nType, out dic))
            {
                dic = new Dictionary<int, int>();
                LevelUpExpDic.Add(nType, dic);
            }
            int renturnValue;
            if (!dic.TryGetValue(nLevel, out renturnValue))
            {
                renturnValue = 0;
                object[] obj = Util.CallMethod("BaseLevelExpDataMgr", "FunGetNeedExp", nType, nLevel);
                if (obj != null && obj.Length > 0)
                {
                    // Convert.ToInt32 rounds a fractional Lua number to the nearest integer, with
                    // halves going to the even neighbour, rather than truncating it.
                    renturnValue = Convert.ToInt32(obj[0]);
                }
                dic.Add(nLevel, renturnValue);
            }
            return renturnValue;
        }

        private Dictionary<int, CopyNpcGroupInfo> m_CopyNpcGroupDic;
        /// <summary>
        /// Group 0 means none and returns null. Other groups load once from
        /// BaseMonsterFormationDataMgr, are cached under the requested id, and a miss is not
        /// cached.
        /// </summary>
        public CopyNpcGroupInfo GetCopyNPCGroupInfo(int groupId)
        {
            if (groupId == 0)
            {
                return null;
            }
            CopyNpcGroupInfo info;
            if (!m_CopyNpcGroupDic.TryGetValue(groupId, out info))
            {
                object[] objs = Util.CallMethod("BaseMonsterFormationDataMgr", "FuncGetById", groupId);
                if (objs == null || objs.Length == 0)
                {
                    return null;
                }
                LuaTable _table = (LuaTable)objs[0];
                if (null == _table)
                {
                    return null;
                }

                info = new CopyNpcGroupInfo();
                info._groupid = Util.GetLuaTableValue<int>(_table, "id");
                // A formation has twelve slots, keyed 1 to 12, matching the monster1 to monster12
                // and info1 to info12 columns. Every slot is read even when its monster id is 0.
                for (int i = 0; i < 12; i++)
                {
                    int key = i + 1;
                    int monsterid = Util.GetLuaTableValue<int>(_table, "monster" + key);
                    info.MonsIdDic.Add(key, monsterid);

                    // Each info column must hold at least three integers separated by '|', namely
                    // level, star and quality. For example, "30|2|4" gives level 30, star 2 and
                    // quality 4. Fewer pieces throw on the array index, and extra pieces are
                    // ignored.
                    string[] array = Util.GetLuaTableValue<string>(_table, "info" + key).Split('|');
                    info.LvDic.Add(key, int.Parse(array[0]));
                    info.StarDic.Add(key, int.Parse(array[1]));
                    info.QualityDic.Add(key, int.Parse(array[2]));
                }

                // auraEffectInfo is an optional comma list of effect paths, trimmed at both ends
                // before splitting. When it is null or empty, auraPaths keeps its default.
                string infoAuraEffect = Util.GetLuaTableValue<string>(_table, "auraEffectInfo");
                if (infoAuraEffect != null && infoAuraEffect != string.Empty)
                {
                    info.auraPaths = infoAuraEffect.Trim().Split(',');
                }

                info.bossPos = Util.GetLuaTableValue<int>(_table, "bossPos");
                info.bosshp = Util.GetLuaTableValue<int>(_table, "bosshp");
                info.atkParam = Util.GetLuaTableValue<float>(_table, "atkParam");
                info.defParam = Util.GetLuaTableValue<float>(_table, "defParam");
                info.mdefParam = Util.GetLuaTableValue<float>(_table, "mdefParam");
                info.hpParam = Util.GetLuaTableValue<float>(_table, "hpParam");
                info.bossparam = Util.GetLuaTableValue<float>(_table, "bossparam");
                info.atkBossParam = Util.GetLuaTableValue<float>(_table, "atkBossParam");
                info.defBossParam = Util.GetLuaTableValue<float>(_table, "defBossParam");
                // The column mdefBossParam is stored in mdefBossMdefParam, and conditions below is
                // stored in condition.
                info.mdefBossMdefParam = Util.GetLuaTableValue<float>(_table, "mdefBossParam");
                info.skillLv = Util.GetLuaTableValue<int>(_table, "skillLv");
                info.skillLock = Util.GetLuaTableValue<int>(_table, "skillLock");
                info.skillIntensive = Util.GetLuaTableValue<int>(_table, "skillIntensive");
                info.weapon1 = Util.GetLuaTableValue<int>(_table, "weapon1");
                info.weapon1Lv = Util.GetLuaTableValue<int>(_table, "weapon1Lv");
                info.weapon2 = Util.GetLuaTableValue<int>(_table, "weapon2");
                info.weapon2Lv = Util.GetLuaTableValue<int>(_table, "weapon2Lv");
                info.weapon3 = Util.GetLuaTableValue<int>(_table, "weapon3");
                info.weapon3Lv = Util.GetLuaTableValue<int>(_table, "weapon3Lv");
                info.weapon4 = Util.GetLuaTableValue<int>(_table, "weapon4");
                info.weapon4Lv = Util.GetLuaTableValue<int>(_table, "weapon4Lv");
                info.battleLv = Util.GetLuaTableValue<int>(_table, "battleLv");
                info.tdot = Util.GetLuaTableValue<int>(_table, "tdot");
                info.ambush = Util.GetLuaTableValue<int>(_table, "ambush");
                info.mapid = Util.GetLuaTableValue<int>(_table, "mapid");
                info.condition = Util.GetLuaTableValue<int>(_table, "conditions");
                info.intelligence = Util.GetLuaTableValue<float>(_table, "intelligence");
                info.knowledge = Util.GetLuaTableValue<float>(_table, "knowledge");
                info.reliefTroops = Util.GetLuaTableValue<int>(_table, "reliefTroops");
                info.despicableId = Util.GetLuaTableValue<int>(_table, "despise");
                info.battleTalkId = Util.GetLuaTableValue<int>(_table, "battleTalkId");
                info.roleLv = Util.GetLuaTableValue<int>(_table, "roleLv");
                m_CopyNpcGroupDic.Add(groupId, info);
            }
            return info;
        }

        public Dictionary<int, BaseHeroInfo> m_BaseHeroInfo;

        //主厅武将
        public BaseHeroInfo getBaseHeroInfoById(int nId)
        {
            // There is no id-0 guard here: every uncached id is sent to BaseHeroDataMgr, and only
            // a non-empty result is cached.
            BaseHeroInfo ret;
            if (!m_BaseHeroInfo.TryGetValue(nId, out ret))
            {
                object[] objs = Util.CallMethod("BaseHeroDataMgr", "FunGetById", nId);
                if (objs == null || objs.Length == 0)
                {
                    return null;
                }
                LuaTable _table = (LuaTable)objs[0];
                if (null == _table)
                {
                    return null;
                }

                ret = new BaseHeroInfo();
                ret.nId = Util.GetLuaTableValue<int>(_table, "id");
                ret.skill = Util.GetLuaTableValue<int>(_table, "skill");
                ret.passiveSkill = Util.GetLuaTableValue<int>(_table, "passiveSkill");
                ret.resourse1 = Util.GetLuaTableValue<string>(_table, "resourse1");
                ret.resourse2 = Util.GetLuaTableValue<string>(_table, "resourse2");
                ret.resourse3 = Util.GetLuaTableValue<string>(_table, "resourse3");
                ret.resourse1Perfabs = Util.GetLuaTableValue<string>(_table, "resourse1Perfabs");
                ret.resourse2Perfabs = Util.GetLuaTableValue<string>(_table, "resourse2Perfabs");
                ret.resourse3Perfabs = Util.GetLuaTableValue<string>(_table, "resourse3Perfabs");
                ret.bSkill = Util.GetLuaTableValue<int>(_table, "bSkill");
                ret.model = Util.GetLuaTableValue<string>(_table, "model");
                ret.robotModel = Util.GetLuaTableValue<string>(_table, "robotmodel");
                m_BaseHeroInfo.Add(nId, ret);
            }
            return ret;
        }


        //主厅战法
        public Dictionary<int, BaseHeroSkill> m_BaseHeroSkill;

        //交战喊话
        public Dictionary<MonsterType, Dictionary<int, Dictionary<SystemLanguage, string>>> SpeakContentDic;

        //喊话内容
        private void initSpeakContent(string tableName)
        {
            // Each top-level entry of the table is an array of lines, each holding a talk table
            // with CH and EN strings. The lines are numbered from 1 in array order and stored
            // under the monster kind named by the entry's key.
            LuaDictTable tb = luaManager.GetLuaTable(tableName).ToDictTable();
            Hashtable hash = tb.ToHashtable();
            foreach (DictionaryEntry de in hash)
            {
                LuaTable pTabie = (LuaTable)de.Value;
                int index = 0;
                Dictionary<int, Dictionary<SystemLanguage, string>> Dic = new Dictionary<int, Dictionary<SystemLanguage, string>>();
                // Enumerating ToArray keeps the Lua array order, so index 1 is the first line of
                // the entry.
                foreach (LuaTable nTable in pTabie.ToArray())
                {
                    index++;
                    Dictionary<SystemLanguage, string> nDic = new Dictionary<SystemLanguage, string>();
                    LuaDictTable tb1 = nTable.ToDictTable();
                    LuaTable pLuaTable = (LuaTable)tb1["talk"];
                    string CHContent = pLuaTable["CH"].ToString();
                    string ENContent = pLuaTable["EN"].ToString();
                    nDic.Add(SystemLanguage.Chinese, CHContent);
                    nDic.Add(SystemLanguage.English, ENContent);
                    Dic.Add(index, nDic);
                }
                // Only the keys Ordinary, Elite and Boss are used. Entries under any other key are
                // parsed and then discarded.
                if (de.Key.ToString() == "Ordinary")
                {
                    SpeakContentDic.Add(MonsterType.Ordinary, Dic);
                }
                else if (de.Key.ToString() == "Elite")
                {
                    SpeakContentDic.Add(MonsterType.Elite, Dic);
                }
                else if (de.Key.ToString() == "Boss")
                {
                    SpeakContentDic.Add(MonsterType.Boss, Dic);
                }
            }
        }

        /// <summary>
        /// Returns the stored line map for one monster kind, keyed from 1, or null when that kind
        /// had no entry.
        /// </summary>
        public Dictionary<int, Dictionary<SystemLanguage, string>> GetSpeakContent(MonsterType type)
        {
            if (SpeakContentDic.ContainsKey(type))
            {
                return SpeakContentDic[type];
            }
            return null;
        }

        /// <summary>
        /// An unknown monster kind returns null. For a known kind, the indexers throw
        /// KeyNotFoundException unless randomindex is between 1 and that kind's line count and the
        /// language is Chinese or English.
        /// </summary>
        public string GetSpeakContent(MonsterType type, int randomindex, SystemLanguage lanageindex)
        {
            if (SpeakContentDic.ContainsKey(type))
            {
                return SpeakContentDic[type][randomindex][lanageindex];
            }
            return null;
        }


        /// <summary>
        /// Loads a skill row from BaseHeroSkillDataMgr on first request and caches it under the
        /// requested id. A Lua miss returns null and is not cached, and there is no id-0 guard.
        /// </summary>
        public BaseHeroSkill getBaseHeroSkillById(int nId)
        {
            BaseHeroSkill ret;
            if (!m_BaseHeroSkill.TryGetValue(nId, out ret))
            {
                object[] objs = Util.CallMethod("BaseHeroSkillDataMgr", "FunGetById", nId);
                if (objs == null || objs.Length == 0)
                {
                    return null;
                }
                LuaTable _table = (LuaTable)objs[0];
                if (null == _table)
                {
                    return null;
                }

                ret = new BaseHeroSkill();
                ret.nId = int.Parse(_table["id"].ToString());
                ret.type = int.Parse(_table["type"].ToString());
                ret.benefit = int.Parse(_table["benefit"].ToString());
                ret.cdt = int.Parse(_table["cdt"].ToString());
                ret.affectBattle = int.Parse(_table["affectBattle"].ToString());
                m_BaseHeroSkill.Add(nId, ret);
            }
            return ret;
        }

    }
}
