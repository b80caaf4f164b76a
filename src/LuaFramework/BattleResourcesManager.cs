/*
 * Keeps, in one shared instance, the data a battle is built from: both sides' corps lists, the
 * lineup slots, the map, ambush, building and refresh-monster config, the enemy's weapons and lord
 * stats, and the per-BaseId counts that size the unit pools. Most data comes from script tables
 * fetched through Util.CallMethod and from ConfigManager. OnloadingCopyData sets BattleType, fills
 * the remaining-troop reports for type 4, loads the enemy group and map, and counts enemy BaseIds,
 * while OnLoadingEmbattleData and OnLoadingMyCorpsData build the own side. initBattleRes turns
 * both count tables into unit pools, and SetCorpDate turns the corps lists into UnitSquareInfo
 * entries keyed by tid. A second group of methods paints the twelve lineup frames with one of five
 * cached materials and tracks which tid sits on which frame, and ClearData resets most of this
 * state between battles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{

    public partial class BattleResourcesManager
    {
        /// <summary>
        /// Set when the type is initialised, no later than the first read of Instance, so the
        /// constructor below runs at that moment: it looks up managers through AppFacade and loads
        /// and instantiates the frame materials and the grey texture.
        /// </summary>
        private static readonly BattleResourcesManager _instance = new BattleResourcesManager();

        /// <summary>
        /// Base values for tids. A corps at list index i gets base + i * 100, so own index 2 gets
        /// 100200 and enemy index 1 gets 200100. Distinct bases keep the two sides apart in the
        /// tid-keyed dictionary that SetCorpDate fills.
        /// </summary>
        public int Own_Tid;
        public int Other_Tid;
        public int Sum_Tid;
        public int Monster_Tid;
        public int ReliefTroop_Tid;
        /// <summary>
        /// Test switch. When it is true, SetCorpDate builds one fixed unit per side from config ids
        /// 1000 and 1001 instead of real corps, and the own-side loaders add those ids to the count
        /// tables.
        /// </summary>
        public bool iTest;
        /// <summary>
        /// Enemy weapons, rebuilt by OnUpdateWeaponData and returned by GetListWeaponData for the
        /// enemy camp. ClearData sets it to null, and OnUpdateWeaponData recreates it.
        /// </summary>
        private List<WeaponData> m_otherWeaponDate;
        /// <summary>
        /// Enemy lord stats, read by GetLordStruct and GetBothLv. It is null after ClearData until
        /// the next enemy load sets it or GetLordStruct creates an empty one.
        /// </summary>
        private RoleData m_otherRoleData;
        public List<int> m_SelfUseWeaponID;
        public List<int> m_EnemyUseWeaponID;
        public int m_CurGodId;
        /// <summary>
        /// Enemy NPC group config, looked up by monster id in OnloadingCopyData. When it is null,
        /// relief-troop setup and the boss music are skipped.
        /// </summary>
        public CopyNpcGroupInfo mCurNpcGroupInfo;
        /// <summary>
        /// Enemy BaseId mapped to the number of corps with that BaseId. CalculateWarriorRes calls
        /// WarriorName_Load that many times for the enemy camp.
        /// </summary>
        public Dictionary<int, int> m_doBattleData;
        /// <summary>
        /// Own-side BaseId mapped to a count, filled by OnLoadingMyCorpsData,
        /// OnLoadingDoBattleReliefTroopsData and OnLoadingMyCorpsDataSpecialBattle. It is used the
        /// same way for the self camp.
        /// </summary>
        public Dictionary<int, int> m_selfDoBattleData;
        /// <summary>
        /// Own corps for the battle, in lineup order. SetCorpDate reads it for the self camp.
        /// </summary>
        private List<CorpsData> m_corpsDataList;
        /// <summary>
        /// Enemy corps built by OnUpdateCorpsOppDataList. Only entries with both DoBattle and
        /// Enable set become units in SetCorpDate.
        /// </summary>
        private List<CorpsData> m_corpsOppDataList;
        private List<CorpsData> m_MonsterCorpsDataList;
        private List<CorpsData> mCorpsDataExtList;
        /// <summary>
        /// Ambush config chosen by id in OnLoadingMapData. OnLoadingAmbushData does nothing while
        /// it is null.
        /// </summary>
        private Ambush m_Ambush;
        /// <summary>
        /// Taken from the NPC group, then overridden with 100 on the AI opponent path and with 101
        /// for battle type 4.
        /// </summary>
        private int m_DespicableId;
        public BuildingsData m_BuildingsData;
        public Dictionary<int, RefreshMonsterData> m_RefreshMonsterDataDic;
        public Dictionary<int, SpecialBattlesData> m_SpecialBattleDataDic;
        public BattleMap m_BattleMap;
        public BattleEndingCondition m_BattleEndingCondition;
        public BattleVictoryCondition m_BattleVictoryCondition;
        /// <summary>
        /// Corps ids per lineup slot, in slot order. A value of 0 or less marks an empty slot, and
        /// slot index i becomes place id i + 1.
        /// </summary>
        public List<int> m_embattleDataList;
        private int mServerRandomNum;
        /// <summary>
        /// Frame name that the embattle lookups return when there is no frame. The loops here build
        /// names from indexes 1 to 12, so they never produce it.
        /// </summary>
        private string EmbattleFrame_Null;
        /// <summary>
        /// Status mapped to the material copied onto a frame's renderer. The inline comments mark 0
        /// as not selected, 1 as selected, 2 as occupied and 3 as available for placement. Status 4
        /// is used when SetEmbattleTableStatus_Upate is called with enable set. Any other status
        /// throws KeyNotFoundException in SetEmbattleTableSprite.
        /// </summary>
        private Dictionary<int, Material> m_EmbattleFrameStatusDic;
        /// <summary>
        /// Frame name mapped to its selected flag. UpdateEmbattleTableStatus() reads it to choose
        /// every frame's colour.
        /// </summary>
        private Dictionary<string, bool> m_embattleTableStatus;
        /// <summary>
        /// Frame name mapped to the status last painted with ienable true. A temporary highlight
        /// can then be undone by repainting the remembered status.
        /// </summary>
        private Dictionary<string, int> m_embattleTableInt;
        /// <summary>
        /// Frame name mapped to the tid of the unit on that frame, or 0 when the frame is empty.
        /// </summary>
        private Dictionary<string, uint> m_embattleTable;
        /// <summary>
        /// Selects the per-mode paths. The inline comments mark 4 as the tower mode. Type 8 uses
        /// guild boss parsing for enemies, type 11 takes own corps from special battle config, and
        /// types 2 and 4 can take the AI opponent path.
        /// </summary>
        private int m_battleType;
        private int m_specialBattleID;
        /// <summary>
        /// Remaining-troop reports for camp 1 (own) and camp 2 (enemy), used only in battle type 4.
        /// There they disable destroyed corps and adjust formation and hp. Own reports match corps
        /// by CorpsId, and enemy reports match by BaseId.
        /// </summary>
        public List<Report_Troop> m_remaining_troopList_1;
        public List<Report_Troop> m_remaining_troopList_2;

        /// <summary>
        /// Creates every collection so later methods can call Clear and Add without null checks,
        /// and caches manager references. ConfigManager and RoleDataManager go through AddManager,
        /// the others through GetManager.
        /// </summary>
        private BattleResourcesManager()
        {
            Own_Tid = 100000;
            Other_Tid = 200000;
            Sum_Tid = 300000;
            Monster_Tid = 400000;
            ReliefTroop_Tid = 500000;
            m_EmbattleFrame_Effect_Object = null;
            EmbattleFrame_Null = "embattleFrame_00";

            m_doBattleData = new Dictionary<int, int>();
            m_selfDoBattleData = new Dictionary<int, int>();

            m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            m_corpsDataManager = AppFacade.Instance.GetManager<CorpsDataManager>("CorpsDataManager");
            m_WeaponDataManager = AppFacade.Instance.GetManager<WeaponDataManager>("WeaponDataManager");
            m_GodsDataManager = AppFacade.Instance.GetManager<GodsDataManager>("GodsDataManager");
            m_RoleDataManager = AppFacade.Instance.AddManager<RoleDataManager>("RoleDataManager");

            m_corpsOppDataList = new List<CorpsData>();
            m_corpsDataList = new List<CorpsData>();
            m_MonsterCorpsDataList = new List<CorpsData>();
            mCorpsDataExtList = new List<CorpsData>();

            m_embattleDataList = new List<int>();
            m_AmbushDic = new Dictionary<string, CAmbush>();
            m_BuildingsData = new BuildingsData();
            m_RefreshMonsterDataDic = new Dictionary<int, RefreshMonsterData>();
            m_SpecialBattleDataDic = new Dictionary<int, SpecialBattlesData>();

            m_embattleTableStatus = new Dictionary<string, bool>();
            m_embattleTable = new Dictionary<string, uint>();
            m_embattleTableInt = new Dictionary<string, int>();

            m_EmbattleFrameStatusDic = new Dictionary<int, Material>();
            // Keys 0 to 4 here must match the status numbers passed to SetEmbattleTableSprite by
            // the painting methods.
            m_EmbattleFrameStatusDic.Add(0,GameObject.Instantiate(ResManager.ResourceLoad.LoadResource<Material>("Textures/embattleFrame_0")));
            m_EmbattleFrameStatusDic.Add(1,GameObject.Instantiate(ResManager.ResourceLoad.LoadResource<Material>("Textures/embattleFrame_1")));
            m_EmbattleFrameStatusDic.Add(2,GameObject.Instantiate(ResManager.ResourceLoad.LoadResource<Material>("Textures/embattleFrame_2")));
            m_EmbattleFrameStatusDic.Add(3,GameObject.Instantiate(ResManager.ResourceLoad.LoadResource<Material>("Textures/embattleFrame_3")));
            m_EmbattleFrameStatusDic.Add(4,GameObject.Instantiate(ResManager.ResourceLoad.LoadResource<Material>("Textures/embattleFrame_4")));
            m_Grey = GameObject.Instantiate(ResManager.ResourceLoad.LoadResource<Texture2D>("Textures/Noir"));

            m_otherWeaponDate = new List<WeaponData>();
            m_otherRoleData = new RoleData();

            Own_Tid = 100000;
            Other_Tid = 200000;
            Sum_Tid = 300000;
            m_BattleEndingCondition = new BattleEndingCondition();
            m_BattleVictoryCondition = new BattleVictoryCondition();

            m_remaining_troopList_1 = new List<Report_Troop>();
            m_remaining_troopList_2  = new List<Report_Troop>();
            m_SelfUseWeaponID = new List<int>();
            m_EnemyUseWeaponID = new List<int>();
            m_CurGodId = 0;
            mServerRandomNum=0;
        }

        public static BattleResourcesManager Instance
        {
            get
            {
                return _instance;
            }
        }

        ~BattleResourcesManager()
        {
        }

        public List<CorpsData> CorpsDataList
        {
            get { return m_corpsDataList; }
        }

        public List<CorpsData> CorpsOppDataList
        {
            get { return m_corpsOppDataList; }
        }

        // 怪物
        public List<CorpsData> MonsterCorpsDataList
        {
            get { return m_MonsterCorpsDataList; }
        }
        // 援军部队数据
        public List<CorpsData> CorpsDataExtList
        {
            get { return mCorpsDataExtList; }
        }

        public Dictionary<string, CAmbush> AmbushDic
        {
            get { return m_AmbushDic; }
        }

        public int DespicableId
        {
            get { return m_DespicableId; }
        }

        public List<int> EmbattleDataList
        {
            get { return m_embattleDataList; }
        }

        public int ServerRandomNum
        {
            get { return mServerRandomNum; }
            set { mServerRandomNum = value; }
        }

        public Dictionary<string, uint> EmbattleTable
        {
            get { return m_embattleTable; }
        }

        public int BattleType
        {
            get { return m_battleType; }
            set { m_battleType = value; }
        }

        public int SpecialBattleID
        {
            get { return m_specialBattleID; }
            set { m_specialBattleID = value; }
        }

        /// <summary>
        /// Resets per-battle state so the next load starts empty. Several Add calls elsewhere throw
        /// on keys left from an earlier battle, such as the refresh-monster entries and the test
        /// ids, so this must run between battles. The map, buildings, enemy weapons and enemy role
        /// data become null rather than empty.
        /// </summary>
        public void ClearData()
        {
            m_BattleMap = null;
            m_doBattleData.Clear();
            m_selfDoBattleData.Clear();

            for (int i = 0; i < m_corpsOppDataList.Count; i++)
            {
                m_corpsOppDataList[i] = null;
            }
            m_corpsOppDataList.Clear();

            for (int j = 0; j < m_corpsDataList.Count; j++)
            {
                m_corpsDataList[j] = null;
            }
            m_corpsDataList.Clear();

            for (int i = 0; i < m_MonsterCorpsDataList.Count; i++)
            {
                m_MonsterCorpsDataList[i] = null;
            }
            m_MonsterCorpsDataList.Clear();

            for (int i = 0; i < mCorpsDataExtList.Count; i++)
            {
                mCorpsDataExtList[i] = null;
            }
            mCorpsDataExtList.Clear();

            // Destroys each CAmbush that OnLoadingAmbushData registered, then empties the map so
            // the same sid/index keys can be added next battle.
            foreach (var item in Instance.m_AmbushDic)
            {
                GameObject.DestroyObject(item.Value);
            }
            Instance.m_AmbushDic.Clear();
            Instance.m_Ambush = null;

            Instance.m_embattleDataList.Clear();
            m_embattleTableStatus.Clear();
            m_embattleTableInt.Clear();

            // Stays null until OnLoadingMapData loads it again from config.
            Instance.m_BuildingsData = null;

            // The loop writes null under integer keys 0 to Count - 1. Clear then empties the
            // dictionary, and OnLoadingMapData refills it with Add.
            if (Instance.m_RefreshMonsterDataDic != null)
            {
                for (int i = 0; i < Instance.m_RefreshMonsterDataDic.Count; i++)
                {
                    Instance.m_RefreshMonsterDataDic[i] = null;
                }
                Instance.m_RefreshMonsterDataDic.Clear();
            }

            // The enemy weapon list and role data are dropped entirely. OnUpdateWeaponData
            // recreates the list, and GetLordStruct creates an empty RoleData if it is read first.
            if (Instance.m_otherWeaponDate != null)
            {
                Instance.m_otherWeaponDate.Clear();
                Instance.m_otherWeaponDate = null;
            }
            if (Instance.m_otherRoleData != null)
            {
               Instance.m_otherRoleData = null;
            }
            if (Instance.m_SpecialBattleDataDic != null)
            {
                for (var i = 0; i < Instance.m_SpecialBattleDataDic.Count; i++)
                {
                    Instance.m_SpecialBattleDataDic[i] = null;
                }
                Instance.m_SpecialBattleDataDic.Clear();
            }
            // Also empties both remaining-troop lists, so tower hp and destruction data do not
            // carry into the next load. OnloadingCopyData fetches them again for type 4.
            OnRemaining_TroopClear();
            m_CurGodId = 0;
            mCurNpcGroupInfo = null;
        }

        /// <summary>
        /// For each report whose soldier list has entries, clears that list and sets it to null;
        /// reports with an empty list keep it. The outer list is then emptied. Both camps get the
        /// same treatment.
        /// </summary>
        public void OnRemaining_TroopClear()
        {
            for (int i = 0; i < m_remaining_troopList_1.Count; i++)
            {
                Report_Troop remaining_troops = m_remaining_troopList_1[i];
                if (remaining_troops.soldierList != null && remaining_troops.soldierList.Count > 0)
                {
                    for (int j = 0; j < remaining_troops.soldierList.Count; j++)
                    {
                        Report_Unit unit = remaining_troops.soldierList[j];
                        unit = null;
                    }
                    remaining_troops.soldierList.Clear();
                    remaining_troops.soldierList = null;
                }
                remaining_troops = null;
            }
            m_remaining_troopList_1.Clear();

            for (int i = 0; i < m_remaining_troopList_2.Count; i++)
            {
                Report_Troop remaining_troops = m_remaining_troopList_2[i];
                if (remaining_troops.soldierList != null && remaining_troops.soldierList.Count > 0)
                {
                    for (int j = 0; j < remaining_troops.soldierList.Count; j++)
                    {
                        Report_Unit unit = remaining_troops.soldierList[j];
                        unit = null;
                    }
                    remaining_troops.soldierList.Clear();
                    remaining_troops.soldierList = null;
                }
                remaining_troops = null;
            }
            m_remaining_troopList_2.Clear();
        }

        /// <summary>
        /// Camp 1 goes to the own list. Every other value, not only 2, goes to the enemy list.
        /// </summary>
        public void OnRemaining_Troop_Add(Report_Troop nReport_Troop,int nCamp)
        {
            if (nCamp == 1)
            {
                m_remaining_troopList_1.Add(nReport_Troop);
            }
            else
            {
                m_remaining_troopList_2.Add(nReport_Troop);
            }
        }

        /// <summary>
        /// Must run before OnLoadingMapData and the frame methods. Those place and look up frames
        /// under these objects, and they skip their work or return defaults while the objects are
        /// null. myObject holds the own frames and oppObject the enemy frames.
        /// </summary>
        public void OnLoadingEmbattleObject(GameObject myObject, GameObject oppObject)
        {
            embattleObject = myObject;
            embattleObject_2 = oppObject;
        }

        /// <summary>
        /// Copies one script table for a troop into the report. The integer flags become true for
        /// any nonzero value. A destroyed troop gets a null soldier list. A surviving troop gets
        /// one Report_Unit per entry, with its camp, model id and ratio.
        /// </summary>
        void OnUpdateWin_MagicBattleData(ref Report_Troop nReport_Troop_Remaining,object remaining_troops)
        {
            nReport_Troop_Remaining._tid = (uint)BattleSkillsManager.Instance.GetSkillInfo_Common_Int(remaining_troops, "_tid");
            nReport_Troop_Remaining._camp = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(remaining_troops, "_camp");
            nReport_Troop_Remaining._corpsid = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(remaining_troops, "_corpsid");
            nReport_Troop_Remaining._cid = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(remaining_troops, "_cid");
            nReport_Troop_Remaining._cidStatus = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(remaining_troops, "_cidStatus") == 0 ? false : true;
            nReport_Troop_Remaining._destruction = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(remaining_troops, "_destruction") == 0 ? false : true;
            nReport_Troop_Remaining._destructionStatus = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(remaining_troops, "_destructionStatus") == 0 ? false : true;
            if (nReport_Troop_Remaining._destruction)
            {
                nReport_Troop_Remaining.soldierList = null;
            }
            else
            {
                var soldierList = BattleSkillsManager.Instance.GetSkillinfo_Common_Table(remaining_troops, "soldierList");
                nReport_Troop_Remaining.soldierList = new List<Report_Unit>();
                for (var soldierList_Index = 0; soldierList_Index < soldierList.Length; soldierList_Index++)
                {
                    Report_Unit nReport_Soldier = new Report_Unit();
                    nReport_Soldier._camp = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(soldierList[soldierList_Index], "_camp");
                    nReport_Soldier._modeid = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(soldierList[soldierList_Index], "_modeid");
                    nReport_Soldier._ratio = BattleSkillsManager.Instance.GetSkillInfo_Common_Float(soldierList[soldierList_Index], "_ratio");
                    nReport_Troop_Remaining.soldierList.Add(nReport_Soldier);
                }
            }
        }

        /// <summary>
        /// Refreshes the remaining-troop reports for battle type 4 only; other types return with
        /// the lists untouched. Entries from the first result's selfDetail go to camp 1, and
        /// entries from targetDetail go to camp 2. The lists are cleared first, so a null or empty
        /// result leaves both empty.
        /// </summary>
        void OnUpdateWin_MagicBattleData(int nBattleType)
        {
            if (nBattleType != 4)//魔藏塔
            {
                return;
            }
            // 清空
            OnRemaining_TroopClear();
            var objs = Util.CallMethod("MagicTowerDataMgr", "GetMagicBattleInfo");
            if (objs == null || objs.Length <= 0)
                return;
            var selfDetail = BattleSkillsManager.Instance.GetSkillinfo_Common_Table(objs[0], "selfDetail");
            if (selfDetail != null && selfDetail.Length > 0)
            {
                for (int i = 0; i < selfDetail.Length; i++)
                {
                    Report_Troop nReport_Troop = new Report_Troop();
                    OnUpdateWin_MagicBattleData(ref nReport_Troop, selfDetail[i]);
                    // 洗入数据
                    OnRemaining_Troop_Add(nReport_Troop, 1);
                }
            }

            var targetDetail = BattleSkillsManager.Instance.GetSkillinfo_Common_Table(objs[0], "targetDetail");
            if (targetDetail != null && targetDetail.Length > 0)
            {
                for (int i = 0; i < targetDetail.Length; i++)
                {
                    Report_Troop nReport_Troop = new Report_Troop();
                    OnUpdateWin_MagicBattleData(ref nReport_Troop, targetDetail[i]);
                    // 洗入数据
                    OnRemaining_Troop_Add(nReport_Troop, 2);
                }
            }
        }

        /// <summary>
        /// Builds the enemy side from the NPC group after loading map data. It takes one of three
        /// paths: an AI opponent built from player-style lineup data (types 2 and 4 with isAi 1),
        /// tower corps built from '#'-separated strings (type 4), or corps built from the group's
        /// place-to-id map. Each path also sets the enemy weapons and role data. Corps are appended
        /// to the passed list, which is not cleared here.
        /// </summary>
        void OnUpdateCorpsOppDataList(ref List<CorpsData> nCorpsOppDataList,CopyNpcGroupInfo nCopyNpcGroupInfo,int nBattleType,int isAi)
        {
            if (nCopyNpcGroupInfo == null)
            {
                return;
            }

            // 地图相关
            OnLoadingMapData(nCopyNpcGroupInfo.mapid, nCopyNpcGroupInfo.tdot, nCopyNpcGroupInfo.ambush, nCopyNpcGroupInfo.condition);
            // This is the group's value. The AI and tower paths below replace it.
            m_DespicableId = nCopyNpcGroupInfo.despicableId;
            BattleCGManager.Instance.InitData(nCopyNpcGroupInfo.mapid);
            if (nBattleType == 2 || nBattleType == 4)
            {
                if (isAi == 1)
                {
                    m_DespicableId = 100;
                    List<WeaponData> mWeaponData = new List<WeaponData>();
                    RoleData mRoleData = new RoleData();
                    // Reads the lineup rows from script. A null result returns before any corps,
                    // weapon or role data is set, which leaves the enemy side empty.
                    var battleDataTable = Util.CallMethod("GlobalFunc", "GetPvpEmbattleData");
                    if (battleDataTable == null)
                    {
                        Debug.Log("find not battleDataTable data ");
                        return;
                    }
                    var mCorpsDataManager = AppFacade.Instance.GetManager<CorpsDataManager>("CorpsDataManager");
                    int CorpsId = 0;
                    int BaseId = 0;
                    int PlaceID = 0;
                    int Star = 0;
                    int Lv = 0;
                    // Each row adds corps, weapons and role stats. The first row with no pvpData
                    // ends the whole loop, so later rows are ignored.
                    for (int j = 0; j < battleDataTable.Length; j++)
                    {
                        var pvpData = BattleSkillsManager.Instance.GetSkillinfo_Common_Table(battleDataTable[j], "pvpData");
                        if (pvpData == null || pvpData.Length <= 0)
                        {
                            break;
                        }
                        for (int i = 0; i < pvpData.Length; i++)
                        {
                            CorpsId = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(pvpData[i], "CorpsId");
                            BaseId = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(pvpData[i], "BaseId");
                            PlaceID = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(pvpData[i], "PlaceID");
                            Star = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(pvpData[i], "Star");
                            Lv = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(pvpData[i], "Lv");

                            CorpsData nCorpsData = new CorpsData();
                            nCorpsData.CorpsId = CorpsId;
                            nCorpsData.BaseId = BaseId;
                            // i counts within this row's pvpData, so the first corps of a row gets
                            // 200000 and the next gets 200100.
                            nCorpsData.Tid = (uint)(Other_Tid + (i * 100));
                            nCorpsData.DoBattle = true;
                            nCorpsData.Enable = true;
                            nCorpsData.Loadeded = true;
                            nCorpsData.PlaceID = PlaceID;
                            nCorpsData.Star = Star;
                            nCorpsData.Lv = Lv;
                            nCorpsData.baseMonsterFormationData = new BaseMonsterFormationData();

                            // Skill levels come from the corps manager's enemy record for this
                            // CorpsId when one exists. Otherwise the new corps keeps its defaults.
                            var oppCorpsData = mCorpsDataManager.getEnemyCorpsDataById(CorpsId);
                            if (oppCorpsData != null)
                            {
                                mCorpsDataManager.SetCorpsSkillsLv(ref nCorpsData, oppCorpsData);
                            }
                            nCorpsOppDataList.Add(nCorpsData);
                        }

                        var pvpWeaponData = BattleSkillsManager.Instance.GetSkillinfo_Common_Table(battleDataTable[j], "pvpWeaponData");
                        int weaponSkillId = 0;
                        int CurLv = 0;
                        int AdvLv = 0;
                        int CurStar = 0;
                        // Weapons from all rows collect into one list. Only the first four reach
                        // OnloadingCopyData_Server.
                        for (int i = 0; i < pvpWeaponData.Length; i++)
                        {
                            weaponSkillId = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(pvpWeaponData[i], "weaponSkillId");
                            CurLv = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(pvpWeaponData[i], "Lv");
                            AdvLv = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(pvpWeaponData[i], "AdvLv");
                            CurStar = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(pvpWeaponData[i], "Star");
                            var nWeaponData = new WeaponData();
                            nWeaponData.SkillId = weaponSkillId;
                            nWeaponData.Lv = CurLv;
                            nWeaponData.advLv = AdvLv;
                            nWeaponData.Star = CurStar;
                            mWeaponData.Add(nWeaponData);
                        }
                        var pvpTargetRoleData = BattleSkillsManager.Instance.GetSkillinfo_Common_Table(battleDataTable[j], "pvpTargetRoleData");
                        for (int i = 0; i < pvpTargetRoleData.Length; i++)
                        {
                            // The local names differ from the keys they read, but each RoleData
                            // field still gets the key of its own name: Strong from strong,
                            // Intelligence from intelligence, Knowledge from knowledge and
                            // Leadership from leadership. Each row overwrites the previous one, so
                            // the last row's stats stand.
                            var roleData = BattleSkillsManager.Instance.GetSkillInfo_Common_Float(pvpTargetRoleData[i], "strong");
                            var leadership = BattleSkillsManager.Instance.GetSkillInfo_Common_Float(pvpTargetRoleData[i], "intelligence");
                            var Intelligence = BattleSkillsManager.Instance.GetSkillInfo_Common_Float(pvpTargetRoleData[i], "knowledge");
                            var Knowledge = BattleSkillsManager.Instance.GetSkillInfo_Common_Float(pvpTargetRoleData[i], "leadership");
                            var RoleLv = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(pvpTargetRoleData[i], "level");
                            mRoleData.Strong = roleData;
                            mRoleData.Intelligence = leadership;
                            mRoleData.Knowledge = Intelligence;
                            mRoleData.Leadership = Knowledge;
                            mRoleData.Level = RoleLv;
                        }

                    }
                    // Pads the list to four entries with SkillId 0 so the four indexed reads below
                    // stay in range. With two weapons, two blanks are added, and
                    // OnUpdateWeaponData later skips them because their id is not above 0. With
                    // more than four weapons wCount is negative, and nothing is added.
                    var wCount = 4 - mWeaponData.Count;
                    for (int i = 0; i < wCount; i++)
                    {
                        WeaponData nWeaponData = new WeaponData();
                        nWeaponData.SkillId = 0;
                        nWeaponData.Lv = 0;
                        nWeaponData.advLv = 0;
                        nWeaponData.Star = 0;
                        mWeaponData.Add(nWeaponData);
                    }
                    // Each weapon's three levels are packed into one int by ConverWeaponInfo and
                    // unpacked again inside OnUpdateWeaponData. The NPC group's weapon level
                    // fields take the same unpacking route.
                    OnloadingCopyData_Server(mWeaponData[0].SkillId, ConverWeaponInfo(mWeaponData[0].Lv, mWeaponData[0].advLv, mWeaponData[0].Star),
                                      mWeaponData[1].SkillId, ConverWeaponInfo(mWeaponData[1].Lv, mWeaponData[1].advLv, mWeaponData[1].Star),
                                      mWeaponData[2].SkillId, ConverWeaponInfo(mWeaponData[2].Lv, mWeaponData[2].advLv, mWeaponData[2].Star),
                                      mWeaponData[3].SkillId, ConverWeaponInfo(mWeaponData[3].Lv, mWeaponData[3].advLv, mWeaponData[3].Star), mRoleData);
                    mWeaponData.Clear();
                    mWeaponData = null;
                    // Returns without building NPC group or tower corps, so the AI opponent
                    // replaces them.
                    return;
                }
              
            }
            // Tower opponents. Three '#'-separated strings give parallel lists, and entry j of
            // each describes one corps. For example, baseIdStr "301#302" with slotStr "4#7" gives
            // base 301 at place 4 with tid 200000 and base 302 at place 7 with tid 200100. The
            // count comes from idStr, so the other two strings need at least as many parts. A
            // non-numeric part makes int.Parse throw.
            if (nBattleType == 4)//魔藏塔
            {
                m_DespicableId = 101;//魔塔玩法怪物id
                var objs = Util.CallMethod("GlobalFunc", "GetMagicBattleInfo");
                var idStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(objs[0],"idStr");
                var baseIdStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(objs[0], "baseIdStr");
                var slotStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(objs[0], "slotStr");
                string[] idInfos = idStr.Split('#');
                string[] baseIdInfos = baseIdStr.Split('#');
                string[] slotInfos = slotStr.Split('#');
                int i = 0;
                for (int j = 0; j < idInfos.Length; j++)
                {
                    int baseid = int.Parse(baseIdInfos[j]);
                    int placeId = int.Parse(slotInfos[j]);
                    CorpsData nCorpsData = new CorpsData(baseid, (uint)(Other_Tid + (i * 100)), placeId, nCopyNpcGroupInfo);
                    // Level, star and quality are overridden per place id when the group's
                    // dictionaries hold that place. Otherwise the constructor's values stay.
                    if (nCopyNpcGroupInfo.LvDic != null && nCopyNpcGroupInfo.LvDic.ContainsKey(placeId))
                    {
                        nCorpsData.Lv = nCopyNpcGroupInfo.LvDic[placeId];
                    }
                    if (nCopyNpcGroupInfo.StarDic != null && nCopyNpcGroupInfo.StarDic.ContainsKey(placeId))
                    {
                        nCorpsData.Star = nCopyNpcGroupInfo.StarDic[placeId];
                    }
                    if (nCopyNpcGroupInfo.QualityDic != null && nCopyNpcGroupInfo.QualityDic.ContainsKey(placeId))
                    {
                        nCorpsData.Quality = nCopyNpcGroupInfo.QualityDic[placeId];
                    }
                    // Copies the group's formation and weapon settings into this corps and
                    // rebuilds the enemy weapon list. SetSkillsLv then applies the group's skill
                    // lock and skill level to the corps.
                    OnloadingCopyData(ref nCorpsData.baseMonsterFormationData, nCopyNpcGroupInfo);
                    nCorpsData.SetSkillsLv(nCorpsData.baseMonsterFormationData.skillLock, nCorpsData.baseMonsterFormationData.skillLv);
                    nCorpsOppDataList.Add(nCorpsData);
                    i++;
                }

                // Only intelligence, knowledge and level come from the group. Strong and
                // Leadership keep the defaults of a new RoleData, and GetLordStruct reports them
                // that way for the enemy.
                if (nCopyNpcGroupInfo != null)
                {
                    var mRoleData = new RoleData();
                    mRoleData.Intelligence = nCopyNpcGroupInfo.intelligence;
                    mRoleData.Knowledge = nCopyNpcGroupInfo.knowledge;
                    mRoleData.Level = nCopyNpcGroupInfo.roleLv;
                    OnUpdateOtherData(mRoleData);
                }
            }
            else
            {
                int j = 0;
                // MonsIdDic maps place to corps id, and ids of 0 or less are empty places. j
                // advances only for real corps, so tids stay packed: {1:501, 2:0, 3:502} gives tid
                // 200000 at place 1 and tid 200100 at place 3.
                foreach (var item in nCopyNpcGroupInfo.MonsIdDic)
                {
                    int CorpsPos = item.Key;//位置
                    int corpsId = item.Value;//部队id
                    if (corpsId > 0)
                    {
                        CorpsData nCorpsData = new CorpsData(corpsId, (uint)(Other_Tid + (j * 100)), CorpsPos, nCopyNpcGroupInfo);
                        if (nCopyNpcGroupInfo.LvDic != null && nCopyNpcGroupInfo.LvDic.ContainsKey(item.Key))
                        {
                            nCorpsData.Lv = nCopyNpcGroupInfo.LvDic[item.Key];
                        }
                        if (nCopyNpcGroupInfo.StarDic != null && nCopyNpcGroupInfo.StarDic.ContainsKey(item.Key))
                        {
                            nCorpsData.Star = nCopyNpcGroupInfo.StarDic[item.Key];
                        }
                        if (nCopyNpcGroupInfo.QualityDic != null && nCopyNpcGroupInfo.QualityDic.ContainsKey(item.Key))
                        {
                            nCorpsData.Quality = nCopyNpcGroupInfo.QualityDic[item.Key];
                        }
                        OnloadingCopyData(ref nCorpsData.baseMonsterFormationData, nCopyNpcGroupInfo);
                        nCorpsData.SetSkillsLv(nCorpsData.baseMonsterFormationData.skillLock, nCorpsData.baseMonsterFormationData.skillLv);
                        nCorpsOppDataList.Add(nCorpsData);
                        j++;
                    }
                }

                if (nCopyNpcGroupInfo != null)
                {
                    var mRoleData = new RoleData();
                    mRoleData.Intelligence = nCopyNpcGroupInfo.intelligence;
                    mRoleData.Knowledge = nCopyNpcGroupInfo.knowledge;
                    mRoleData.Level = nCopyNpcGroupInfo.roleLv;
                    OnUpdateOtherData(mRoleData);
                }
            }
        }

        /// <summary>
        /// Entry point for loading the enemy side, and the order of steps matters. BattleType must
        /// be set before OnUpdateWin_MagicBattleData and UpdateCorpsData, because both check it.
        /// The remaining-troop reports must be filled before UpdateCorpsData uses them to disable
        /// destroyed enemy corps. Only the first row of the script result is read.
        /// </summary>
        public void OnloadingCopyData()
        {
            // A null result logs and returns, leaving BattleType and the enemy lists unchanged.
            var battleDataTable = Util.CallMethod("GlobalFunc", "GetCorpsOppData");
            if (battleDataTable == null)
            {
                Debug.Log("find not battleDataTable data ");
                return;
            }
            int monsterId = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(battleDataTable[0], "monsterId");
            int btype = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(battleDataTable[0], "btype");
            int nBattleType = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(battleDataTable[0], "battleType");
            int isAi = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(battleDataTable[0], "isAi");

            var specialBattleID = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(battleDataTable[0], "specialBattleID");
            SpecialBattleID = specialBattleID;
            BattleType = nBattleType;
            // 洗入洗入
            OnUpdateWin_MagicBattleData(BattleType);

            Debug.Log("-----------------cur MonsterID = " + monsterId);
            // The group may be null. OnUpdateCorpsOppDataList then returns at once, and the enemy
            // list stays empty.
            mCurNpcGroupInfo = m_ConfigManager.GetCopyNPCGroupInfo(monsterId);
            OnUpdateCorpsOppDataList(ref m_corpsOppDataList, mCurNpcGroupInfo, nBattleType, isAi);
            // 刷新数据
            UpdateCorpsData(2);
            // A per-BaseId count of the enemy lineup for prefab pooling (CalculateWarriorRes), as the own one keeps.
            m_doBattleData.Clear();
            for (int i = 0; i < m_corpsOppDataList.Count; i++)
            {
                int BaseId = m_corpsOppDataList[i].BaseId;
                if (!m_doBattleData.ContainsKey(BaseId))
                {
                    m_doBattleData.Add(BaseId, 1);
                }
                else
                {
                    m_doBattleData[BaseId]++;
                }
            }
            // Relief troops are set up from the group's list only when a group was found.
            if (mCurNpcGroupInfo != null)
                BattleReliefTroopsManager.Instance.InitReliefTroopsData(mCurNpcGroupInfo.reliefTroops);
            // A nonzero boss hp in the group switches the background music to the boss track.
            if (mCurNpcGroupInfo != null
                && mCurNpcGroupInfo.bosshp != 0
                && SoundController.Instance != null)
            {
                SoundController.Instance.BGMPlay("battleBossBgm", SoundController.eResType.BGM);
            }
        }
        
        /// <summary>
        /// Rebuilds the enemy weapon list from four weapon ids and their packed level values. Ids
        /// of 0 or less are skipped, so the list holds zero to four entries in weapon order, and
        /// each added weapon is marked unlocked. For a value of 2003025, ConverWeaponInfo gives Lv
        /// 25, advLv 3 and Star 2.
        /// </summary>
        void OnUpdateWeaponData(int weapon1, int weapon2, int weapon3, int weapon4,
            int value1,int value2,int value3,int value4)
        {
            if (m_otherWeaponDate == null)
            {
                m_otherWeaponDate = new List<WeaponData>();
            }
            // Cleared before each rebuild, so the last call wins. The NPC group and tower paths
            // call this once per enemy corps, each time with the same group values.
            Instance.m_otherWeaponDate.Clear();
            if (weapon1 > 0)
            {
                WeaponData nWeaponData = new WeaponData();
                nWeaponData.SkillId = weapon1;
                int intensifyLev = 0, evolutionLev = 0, Lev = 0;
                // 解析
                ConverWeaponInfo(value1, out Lev, out intensifyLev, out evolutionLev);

                nWeaponData.Lv = Lev;
                nWeaponData.advLv = intensifyLev;
                nWeaponData.Star = evolutionLev;
                nWeaponData.unLocked = true;
                Instance.m_otherWeaponDate.Add(nWeaponData);
            }
            if (weapon2 > 0)
            {
                WeaponData nWeaponData = new WeaponData();
                nWeaponData.SkillId = weapon2;
                int intensifyLev = 0, evolutionLev = 0, Lev = 0;
                // 解析
                ConverWeaponInfo(value2, out Lev, out intensifyLev, out evolutionLev);

                nWeaponData.Lv = Lev;
                nWeaponData.advLv = intensifyLev;
                nWeaponData.Star = evolutionLev;
                nWeaponData.unLocked = true;
                Instance.m_otherWeaponDate.Add(nWeaponData);
            }
            if (weapon3 > 0)
            {
                WeaponData nWeaponData = new WeaponData();
                nWeaponData.SkillId = weapon3;
                int intensifyLev = 0, evolutionLev = 0, Lev = 0;
                // 解析
                ConverWeaponInfo(value3, out Lev, out intensifyLev, out evolutionLev);

                nWeaponData.Lv = Lev;
                nWeaponData.advLv = intensifyLev;
                nWeaponData.Star = evolutionLev;
                nWeaponData.unLocked = true;
                Instance.m_otherWeaponDate.Add(nWeaponData);
            }
            if (weapon4 > 0)
            {
                WeaponData nWeaponData = new WeaponData();
                nWeaponData.SkillId = weapon4;
                int intensifyLev = 0, evolutionLev = 0, Lev = 0;
                // 解析
                ConverWeaponInfo(value4, out Lev, out intensifyLev, out evolutionLev);

                nWeaponData.Lv = Lev;
                nWeaponData.advLv = intensifyLev;
                nWeaponData.Star = evolutionLev;
                nWeaponData.unLocked = true;
                Instance.m_otherWeaponDate.Add(nWeaponData);
            }
        }

        /// <summary>
        /// Replaces the enemy role data rather than merging into it.
        /// </summary>
        void OnUpdateOtherData(RoleData otherRoleData)
        {
            Instance.m_otherRoleData = otherRoleData;
        }

        /// <summary>
        /// Splits a packed value into three base-1000 parts: lev from the lowest three digits,
        /// intensifyLev from the next three, and evolutionLev from the rest. 2003025 gives 25, 3
        /// and 2. Values below 1000 give zero for the upper two parts, and negative values give
        /// zero for all three.
        /// </summary>
        void ConverWeaponInfo(int value,out int lev, out int intensifyLev, out int evolutionLev)
        {
            int bit = 1000;
            lev = value <= 0 ? 0 : value % bit;
            intensifyLev = value < bit ? 0 : value / bit % bit;
            evolutionLev = value < bit * bit ? 0 : value / (bit * bit) % bit;
        }

        /// <summary>
        /// Reverse of the splitter above: lev + intensifyLev * 1000 + evolutionLev * 1000000, so
        /// (25, 3, 2) gives 2003025. A part of 1000 or more spills into the next part, and
        /// evolution levels above 2147 overflow int.
        /// </summary>
        int ConverWeaponInfo(int lev, int intensifyLev, int evolutionLev)
        {
            int lsValue = 0;
            int bit = 1000;
            lsValue = lev + intensifyLev * bit + evolutionLev * bit * bit;
            return lsValue;
        }

        /// <summary>
        /// Applies an AI opponent's weapons and role data in one step. The two calls write
        /// different fields, so their order does not change the result.
        /// </summary>
        void OnloadingCopyData_Server(int weapon1, int value1,int weapon2, int value2,
            int weapon3, int value3, int weapon4, int value4, RoleData otherRoleData)
        {
            //解析数据
            OnUpdateWeaponData(weapon1, weapon2, weapon3, weapon4, value1, value2, value3, value4);
            OnUpdateOtherData(otherRoleData);
        }

        /// <summary>
        /// Copies the group's boss, scaling, skill, stat and weapon settings into a corps'
        /// formation data. bossTroopid is the corps id at the group's boss position, or 0 when
        /// MonsIdDic has no entry for that position. It ends by rebuilding the enemy weapon list
        /// from the same four weapons.
        /// </summary>
        void OnloadingCopyData(ref BaseMonsterFormationData baseMonsterFormationData, CopyNpcGroupInfo nCopyNpcGroupInfo)
        {
            baseMonsterFormationData.bossPos = nCopyNpcGroupInfo.bossPos;
            //将bosspos里boss部队的id取出来
            if (nCopyNpcGroupInfo.MonsIdDic.ContainsKey(nCopyNpcGroupInfo.bossPos))
            {
                baseMonsterFormationData.bossTroopid = nCopyNpcGroupInfo.MonsIdDic[nCopyNpcGroupInfo.bossPos];
            }
            else
            {
                baseMonsterFormationData.bossTroopid = 0;
            }
            baseMonsterFormationData.bosshp = nCopyNpcGroupInfo.bosshp;
            baseMonsterFormationData.atkParam = nCopyNpcGroupInfo.atkParam;
            baseMonsterFormationData.defParam = nCopyNpcGroupInfo.defParam;
            baseMonsterFormationData.mdefParam = nCopyNpcGroupInfo.mdefParam;
            baseMonsterFormationData.hpParam = nCopyNpcGroupInfo.hpParam;

            baseMonsterFormationData.bossparam = nCopyNpcGroupInfo.bossparam;
            baseMonsterFormationData.atkBossParam = nCopyNpcGroupInfo.atkBossParam;
            baseMonsterFormationData.defBossParam = nCopyNpcGroupInfo.defBossParam;
            baseMonsterFormationData.mdefBossMdefParam = nCopyNpcGroupInfo.mdefBossMdefParam;
            baseMonsterFormationData.skillLock = nCopyNpcGroupInfo.skillLock;
            baseMonsterFormationData.skillLv = nCopyNpcGroupInfo.skillLv;
            baseMonsterFormationData.skillIntensive = nCopyNpcGroupInfo.skillIntensive;
            baseMonsterFormationData.knowledge = nCopyNpcGroupInfo.knowledge;
            baseMonsterFormationData.intelligence = nCopyNpcGroupInfo.intelligence;
            baseMonsterFormationData.weapon1 = nCopyNpcGroupInfo.weapon1;
            baseMonsterFormationData.weapon1Lv = nCopyNpcGroupInfo.weapon1Lv;
            baseMonsterFormationData.weapon2 = nCopyNpcGroupInfo.weapon2;
            baseMonsterFormationData.weapon2Lv = nCopyNpcGroupInfo.weapon2Lv;
            baseMonsterFormationData.weapon3 = nCopyNpcGroupInfo.weapon3;
            baseMonsterFormationData.weapon3Lv = nCopyNpcGroupInfo.weapon3Lv;
            baseMonsterFormationData.weapon4 = nCopyNpcGroupInfo.weapon4;
            baseMonsterFormationData.weapon4Lv = nCopyNpcGroupInfo.weapon4Lv;
            baseMonsterFormationData.battleLv = nCopyNpcGroupInfo.battleLv;
            baseMonsterFormationData.linkSkillLv = nCopyNpcGroupInfo.linkSkillLv;
            OnUpdateWeaponData(baseMonsterFormationData.weapon1, baseMonsterFormationData.weapon2, baseMonsterFormationData.weapon3,
                           baseMonsterFormationData.weapon4,baseMonsterFormationData.weapon1Lv, baseMonsterFormationData.weapon2Lv, baseMonsterFormationData.weapon3Lv,
                            baseMonsterFormationData.weapon4Lv);
        }

        /// <summary>
        /// Places both sides' frames from the deployment config and loads map-linked config. A tdot
        /// or mapid of 0 or less falls back to 1. Deployment entries 1 to 12 place the enemy
        /// frames, and entries 13 to 24 place the own frames. The refresh-monster table is filled
        /// with Add, so it must be empty first (see ClearData), or a repeated refresh id throws.
        /// </summary>
        void OnLoadingMapData(int mapid, int tdot, int ambush, int condition)
        {
            tdot = tdot > 0 ? tdot : 1;
            int embattleCount = 12;
            var embattleData = m_ConfigManager.GetMilitaryDeploymentInfo(tdot);
            if (embattleObject_2 != null)
            {
                // Frame i + 1 takes entry i + 1, read without a ContainsKey check, so every enemy
                // frame that exists needs its entry.
                for (int i = 0; i < embattleCount; i++)
                {
                    string frame = string.Format("embattleFrame_{0:00}", i + 1);
                    Transform embattleFrame = embattleObject_2.transform.Find(frame);
                    if (embattleFrame)
                    {
                        var embattleData0 = embattleData.MilitaryDeployment_KidDic[i + 1];
                        embattleFrame.localPosition = new Vector3(embattleData0.x, embattleData0.y, embattleData0.z);
                        embattleFrame.localRotation = Quaternion.Euler(embattleData0.rx, embattleData0.ry, embattleData0.rz);
                    }
                }
            }
            int embattleCount2 = 12;
            if (embattleObject != null)
            {
                // i runs from 12 to 23. Entry i + 1 (13 to 24) goes to own frame i + 1 - 12, so
                // entry 13 places embattleFrame_01. Missing entries are skipped.
                for (int i = embattleCount2; i < embattleCount + embattleCount2; i++)
                {
                    string frame = string.Format("embattleFrame_{0:00}", i + 1 - embattleCount);
                    Transform embattleFrame = embattleObject.transform.Find(frame);
                    if (embattleFrame)
                    {
                        if (!embattleData.MilitaryDeployment_KidDic.ContainsKey(i + 1))
                        {
                            continue;
                        }
                        var embattleData0 = embattleData.MilitaryDeployment_KidDic[i + 1];
                        embattleFrame.localPosition = new Vector3(embattleData0.x, embattleData0.y, embattleData0.z);
                        embattleFrame.localRotation = Quaternion.Euler(embattleData0.rx, embattleData0.ry, embattleData0.rz);
                    }
                }
            }
            mapid = mapid > 0 ? mapid : 1;
            m_Ambush = m_ConfigManager.GetAmbushInfo(ambush);
            m_BuildingsData = m_ConfigManager.GetBuildingsData(mapid);
            if (m_BuildingsData != null && m_BuildingsData.buildingDataInfoDic != null)
            {
                // Entries are read under integer keys 0 to Count - 1. Each building's refresh id
                // is looked up and stored when config exists for it.
                for (int i = 0; i < m_BuildingsData.buildingDataInfoDic.Count; i++)
                {
                    var nRefreshMonsterData = m_ConfigManager.GetRefreshMonsterData(m_BuildingsData.buildingDataInfoDic[i].refreshID);
                    if (nRefreshMonsterData != null && Instance.m_RefreshMonsterDataDic != null)
                    {
                        Instance.m_RefreshMonsterDataDic.Add(m_BuildingsData.buildingDataInfoDic[i].refreshID, nRefreshMonsterData);
                    }
                }
            }
            m_BattleMap = m_ConfigManager.GetBattleMapInfo(mapid);
            m_BattleVictoryCondition = m_ConfigManager.GetBattleVictoryCondition(condition);
        }

        /// <summary>
        /// Flattens the lineup from script. For every row, each value in the column named
        /// embattleDataString is parsed as an int and appended in order. With a single row of [12,
        /// 0, 37], corps 12 goes to slot 1, slot 2 stays empty and corps 37 goes to slot 3. A null
        /// script result or a non-numeric value throws.
        /// </summary>
        public void OnLoadingEmbattleData(ref Dictionary<int, int> n_doBattleData, string embattleDataString)
        {
            m_embattleDataList.Clear();
            var battleDataTable = Util.CallMethod("GlobalFunc", "GetEmbattleData");
            for (int i = 0; i < battleDataTable.Length; i++)
            {
                int isOther = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(battleDataTable[i], "other");
                var nSkillinfo_Common_Table = BattleSkillsManager.Instance.GetSkillinfo_Common_Table(battleDataTable[i], embattleDataString);
                foreach (var item in nSkillinfo_Common_Table)
                {
                    int corpsId = int.Parse(item.ToString());
                    m_embattleDataList.Add(corpsId);
                }
            }
        }

        /// <summary>
        /// Checks only that the list for the camp has entries. Any camp other than Self is treated
        /// as the enemy.
        /// </summary>
        public bool ExistCorpsData(Camp nCamp)
        {
            if (nCamp == Camp.Self)
            {
                if (CorpsDataList == null || CorpsDataList.Count <= 0)
                {
                    return false;
                }
            }
            else
            {
                if (CorpsOppDataList == null || CorpsOppDataList.Count <= 0)
                {
                    return false;
                }
            }
            return true;
        }

        public bool GetCorpsDataTest()
        {
            return iTest;
        }

        /// <summary>
        /// Turns one camp's corps into UnitSquareInfo entries keyed by tid. With no corps it
        /// returns false, except in battle type 11, where it continues and may add nothing. Own
        /// corps used here are marked DoBattle. Adding a tid that is already in the passed
        /// dictionary throws, so tids must be unique within it.
        /// </summary>
        public bool SetCorpDate(Camp nCamp, ref Dictionary<uint, UnitSquareInfo> nUnitSquareInfoDic)
        {
            if (!ExistCorpsData(nCamp))
            {
                if (BattleResourcesManager.Instance.BattleType != 11)
                {
                    Debug.Log("----------无可上阵卡牌-------------" + (int)nCamp);
                    return false;
                }
            }
            // 设置数据
            if (nCamp == Camp.Self)
            {
                // 设置测试相关的数据
                if (Instance.iTest)
                {
                    // Own test unit: config 1000 at tid 10000, place 1 and camp 1, parsed with no
                    // corps data.
                    BaseCorpsInfo mBaseCorpsInfo = m_ConfigManager.getBaseCorpsConfigId(1000);
                    var info = new BaseCorpsInfo(mBaseCorpsInfo);
                    var nUnitSquareInfo = new UnitSquareInfo();
                    BattleWarriorManager.Instance.ParseBaseCorpsInfo(info, ref nUnitSquareInfo);
                    nUnitSquareInfo._corpsid = 0;
                    nUnitSquareInfo._tid = 10000;
                    nUnitSquareInfo._placePosition = Vector3.zero;
                    nUnitSquareInfo._placeID = 1;
                    nUnitSquareInfo._camp = 1;
                    nUnitSquareInfo._cid = 1000;
                    BattleWarriorManager.Instance.ParseUnitInfo(ref nUnitSquareInfo, 0, 0, null, 0);
                    nUnitSquareInfoDic.Add(nUnitSquareInfo._tid, nUnitSquareInfo);
                }
                else
                {
                    // Type 11 takes every enabled corps with its own place id and ignores the
                    // lineup slots.
                    if (BattleResourcesManager.Instance.BattleType == 11)
                    {
                        for (int i = 0; i < Instance.CorpsDataList.Count; i++)
                        {
                            var nCorpsData = Instance.CorpsDataList[i];
                            if (nCorpsData.Enable)
                            {
                                nCorpsData.DoBattle = true;
                                // 工具类合并
                                BaseCorpsInfo nBaseCorpsInfo = m_ConfigManager.getBaseCorpsConfigId(nCorpsData.BaseId);
                                var info = new BaseCorpsInfo(nBaseCorpsInfo);
                                m_corpsDataManager.UpdateBaseCorpsInfo(ref info, nCorpsData);
                                // 解析数据
                                var nUnitSquareInfo = new UnitSquareInfo();
                                BattleWarriorManager.Instance.ParseBaseCorpsInfo(info, ref nUnitSquareInfo);
                                nUnitSquareInfo._corpsid = nCorpsData.CorpsId;
                                nUnitSquareInfo._tid = nCorpsData.Tid;
                                nUnitSquareInfo._placePosition = Vector3.zero;
                                nUnitSquareInfo._placeID = nCorpsData.PlaceID;
                                nUnitSquareInfo._camp = 1;
                                nUnitSquareInfo._cid = nCorpsData.BaseId;
                                BattleWarriorManager.Instance.ParseUnitInfo(ref nUnitSquareInfo, 1, nCorpsData.CorpsId, nCorpsData, BattleResourcesManager.Instance.BattleType);
                                nUnitSquareInfoDic.Add(nUnitSquareInfo._tid, nUnitSquareInfo);
                            }
                        }
                    }
                    else
                    {
                        // Slot order drives placement: slot i gives place id i + 1. Each slot's id
                        // is matched against the own list, and only the first enabled corps with
                        // that CorpsId is used, so a disabled corps leaves its slot empty.
                        int Count = Instance.EmbattleDataList.Count;
                        for (int i = 0; i < Count; i++)
                        {
                            int corpsID = Instance.EmbattleDataList[i];
                            if (corpsID > 0)
                            {
                                //查找corpsID对应的对象
                                int CorpsCount = Instance.CorpsDataList.Count;
                                for (int j = 0; j < CorpsCount; j++)
                                {
                                    var nCorpsData = Instance.CorpsDataList[j];
                                    if (corpsID == nCorpsData.CorpsId && nCorpsData.Enable) //是否有效 改成enable 不能改成loadeded
                                    {
                                        nCorpsData.DoBattle = true;
                                        // 工具类合并
                                        BaseCorpsInfo nBaseCorpsInfo = m_ConfigManager.getBaseCorpsConfigId(nCorpsData.BaseId);
                                        var info = new BaseCorpsInfo(nBaseCorpsInfo);
                                        m_corpsDataManager.UpdateBaseCorpsInfo(ref info, nCorpsData);
                                        // In type 4 this applies the matching own remaining-troop
                                        // report to the formation. For other types it returns at
                                        // once.
                                        UpdateBaseCorpsFormation(ref nCorpsData, ref info, 1);
                                        // 解析数据
                                        var nUnitSquareInfo = new UnitSquareInfo();
                                        BattleWarriorManager.Instance.ParseBaseCorpsInfo(info, ref nUnitSquareInfo);
                                        nUnitSquareInfo._corpsid = nCorpsData.CorpsId;
                                        nUnitSquareInfo._tid = nCorpsData.Tid;
                                        nUnitSquareInfo._placePosition = Vector3.zero;
                                        nUnitSquareInfo._placeID = (i + 1);
                                        nUnitSquareInfo._camp = 1;
                                        nUnitSquareInfo._cid = nCorpsData.BaseId;
                                        // Type 4 units use the tower parser. Other types use the
                                        // general parser with battle type 0.
                                        if (Instance.BattleType == 4)
                                        {
                                            BattleWarriorManager.Instance.ParseMagicBattleUnitInfo(ref nUnitSquareInfo, 1, nCorpsData.CorpsId, nCorpsData, 0);
                                        }
                                        else
                                        {
                                            BattleWarriorManager.Instance.ParseUnitInfo(ref nUnitSquareInfo, 1, nCorpsData.CorpsId, nCorpsData, 0);
                                        }
                                        // In type 4, applies remaining hp from the own report for
                                        // this CorpsId. Otherwise nothing changes.
                                        UpdateUnitSquareInfo_Hp(ref nUnitSquareInfo, ref nCorpsData, 1);
                                        nUnitSquareInfoDic.Add(nUnitSquareInfo._tid, nUnitSquareInfo);
                                        break;
                                    }
                                }
                            }
                        }
                        // Relief troops from the corps manager join the own side with their stored
                        // place ids.
                        var reliefTroopsCorpsDataList = m_corpsDataManager.getReliefTroopsCorpsDataList();//援军部队数据
                        if (reliefTroopsCorpsDataList != null && reliefTroopsCorpsDataList.Count > 0)
                        {
                            for (int i = 0; i < reliefTroopsCorpsDataList.Count; i++)
                            {
                                var nCorpsData = reliefTroopsCorpsDataList[i];
                                if (nCorpsData.Enable)//是否有效 改成enable 不能改成loadeded
                                {
                                    nCorpsData.DoBattle = true;
                                    // 工具类合并
                                    BaseCorpsInfo nBaseCorpsInfo = m_ConfigManager.getBaseCorpsConfigId(nCorpsData.BaseId);
                                    var info = new BaseCorpsInfo(nBaseCorpsInfo);
                                    m_corpsDataManager.UpdateBaseCorpsInfo(ref info, nCorpsData);
                                    // Camp 2 is passed here, so in type 4 this relief corps is
                                    // matched against the enemy reports by BaseId. The hp call
                                    // below uses camp 1.
                                    UpdateBaseCorpsFormation(ref nCorpsData, ref info, 2);
                                    // 解析数据
                                    var nUnitSquareInfo = new UnitSquareInfo();
                                    BattleWarriorManager.Instance.ParseBaseCorpsInfo(info, ref nUnitSquareInfo);
                                    nUnitSquareInfo._corpsid = nCorpsData.CorpsId;
                                    nUnitSquareInfo._tid = nCorpsData.Tid;
                                    nUnitSquareInfo._placePosition = Vector3.zero;
                                    nUnitSquareInfo._placeID = nCorpsData.PlaceID;
                                    nUnitSquareInfo._camp = 1;
                                    nUnitSquareInfo._cid = nCorpsData.BaseId;
                                    BattleWarriorManager.Instance.ParseUnitInfo(ref nUnitSquareInfo, 1, nCorpsData.CorpsId, nCorpsData, BattleResourcesManager.Instance.BattleType);
                                    UpdateUnitSquareInfo_Hp(ref nUnitSquareInfo, ref nCorpsData, 1);
                                    nUnitSquareInfoDic.Add(nUnitSquareInfo._tid, nUnitSquareInfo);
                                }
                            }

                        }
                    }
                }
            }
            else
            {
                if (Instance.iTest)
                {
                    // Enemy test unit: config 1001 at tid 20000, place 4 and camp 2.
                    BaseCorpsInfo mBaseCorpsInfo = m_ConfigManager.getBaseCorpsConfigId(1001);
                    var info = new BaseCorpsInfo(mBaseCorpsInfo);
                    var nUnitSquareInfo = new UnitSquareInfo();
                    BattleWarriorManager.Instance.ParseBaseCorpsInfo(info, ref nUnitSquareInfo);
                    nUnitSquareInfo._corpsid = 0;
                    nUnitSquareInfo._tid = 20000;
                    nUnitSquareInfo._placePosition = Vector3.zero;
                    nUnitSquareInfo._placeID = 4;
                    nUnitSquareInfo._camp = 2;
                    nUnitSquareInfo._cid = 1001;
                    BattleWarriorManager.Instance.ParseUnitInfo(ref nUnitSquareInfo, 0, 0, null, 0);
                    nUnitSquareInfoDic.Add(nUnitSquareInfo._tid, nUnitSquareInfo);
                }
                else
                {
                    for (int i = 0; i < Instance.CorpsOppDataList.Count; i++)
                    {
                        var nCorpsData = Instance.CorpsOppDataList[i];
                        // Only corps that are both chosen for battle and still enabled are built.
                        // Destroyed tower enemies, which UpdateCorpsData disabled, are therefore
                        // left out.
                        if (nCorpsData.DoBattle && nCorpsData.Enable)
                        {
                            // 工具类合并
                            BaseCorpsInfo nBaseCorpsInfo = m_ConfigManager.getBaseCorpsConfigId(nCorpsData.BaseId);
                            var info = new BaseCorpsInfo(nBaseCorpsInfo);
                            m_corpsDataManager.UpdateBaseCorpsInfo(ref info, nCorpsData);
                            UpdateBaseCorpsFormation(ref nCorpsData, ref info, 2);
                            // 解析数据
                            var nUnitSquareInfo = new UnitSquareInfo();
                            BattleWarriorManager.Instance.ParseBaseCorpsInfo(info, ref nUnitSquareInfo);
                            nUnitSquareInfo._corpsid = nCorpsData.CorpsId;
                            nUnitSquareInfo._tid = nCorpsData.Tid;
                            nUnitSquareInfo._placePosition = Vector3.zero;
                            nUnitSquareInfo._placeID = nCorpsData.PlaceID;
                            nUnitSquareInfo._camp = 2;
                            nUnitSquareInfo._cid = nCorpsData.BaseId;
                            // The aura path is copied only when it is non-empty. Otherwise
                            // whatever ParseBaseCorpsInfo set stays.
                            if (nCorpsData.AuraPath != null && !nCorpsData.AuraPath.Equals(""))
                            {
                                nUnitSquareInfo._auraPath = nCorpsData.AuraPath;
                            }
                            // Battle type picks the parser: 8 uses the guild boss parser, 4 the
                            // tower parser, and any other type the general one. Each receives the
                            // battle type.
                            if (BattleResourcesManager.Instance.BattleType == 8)
                            {
                                BattleWarriorManager.Instance.ParseGuildBossUnitInfo(ref nUnitSquareInfo, 2, nCorpsData.CorpsId, nCorpsData,
                                BattleResourcesManager.Instance.BattleType);
                            }
                            else if (BattleResourcesManager.Instance.BattleType == 4)
                            {
                                BattleWarriorManager.Instance.ParseMagicBattleUnitInfo(ref nUnitSquareInfo, 2, nCorpsData.CorpsId, nCorpsData,
                                BattleResourcesManager.Instance.BattleType);
                            }
                            else
                            {
                                BattleWarriorManager.Instance.ParseUnitInfo(ref nUnitSquareInfo, 2, nCorpsData.CorpsId, nCorpsData,
                                BattleResourcesManager.Instance.BattleType);
                            }
                            UpdateUnitSquareInfo_Hp(ref nUnitSquareInfo, ref nCorpsData, 2);
                            nUnitSquareInfoDic.Add(nUnitSquareInfo._tid, nUnitSquareInfo);
                        }
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// In battle type 4 only, disables corps whose report says the troop was destroyed. Own
        /// corps match reports by CorpsId, and enemy corps match by BaseId. The report's
        /// _destructionStatus flag is used up on a match, so each report disables at most one
        /// corps. With two enemy corps of BaseId 5 and one destroyed report for 5, only the first
        /// corps is disabled.
        /// </summary>
        void UpdateCorpsData(int nCamp)
        {
            if (Instance.BattleType != 4)//魔藏塔
            {
                return;
            }
            if (nCamp == 1)
            {
                for (int i = 0; i < CorpsDataList.Count; i++)
                {
                    var nCorpsData = CorpsDataList[i];
                    for (int j = 0; j < m_remaining_troopList_1.Count; j++)
                    {
                        var nReport_Troop = m_remaining_troopList_1[j];
                        if (nReport_Troop._corpsid == nCorpsData.CorpsId)
                        {
                            if (nReport_Troop._destruction && nReport_Troop._destructionStatus)
                            {
                                nReport_Troop._destructionStatus = false;
                                nCorpsData.Enable = false;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < CorpsOppDataList.Count; i++)
                {
                    var nCorpsData = CorpsOppDataList[i];
                    for (int j = 0; j < m_remaining_troopList_2.Count; j++)
                    {
                        var nReport_Troop = m_remaining_troopList_2[j];
                        if (nReport_Troop._cid == nCorpsData.BaseId)
                        {
                            if (nReport_Troop._destruction && nReport_Troop._destructionStatus)
                            {
                                nReport_Troop._destructionStatus = false;
                                nCorpsData.Enable = false;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the own list. Outside type 11 it looks up each lineup id in the corps manager,
        /// sets the place id from the slot and counts the BaseId. An id missing from that
        /// dictionary throws, and the catch logs the id and skips it. In type 11 it builds corps
        /// from special battle config under camp key 1, with skill lock 6 and the configured tid
        /// and place. In both cases UpdateCorpsData(1) then disables destroyed tower troops.
        /// </summary>
        public void OnLoadingMyCorpsData()
        {
            CorpsDataList.Clear();
            if (BattleResourcesManager.Instance.BattleType != 11)
            {
                if (Instance.m_embattleDataList != null && Instance.m_embattleDataList.Count > 0)
                {
                    // Counts are reset only when the lineup has entries. An empty lineup leaves
                    // the previous counts in place.
                    Instance.m_selfDoBattleData.Clear();
                    for (int i = 0; i < Instance.m_embattleDataList.Count; i++)
                    {
                        int corpsID = Instance.m_embattleDataList[i];
                        if (corpsID > 0)
                        {
                            try
                            {
                                var nCorpsData = m_corpsDataManager.getDictionaryCorpsData()[corpsID];
                                int BaseId = nCorpsData.BaseId;
                                nCorpsData.PlaceID = i + 1;
                                CorpsDataList.Add(nCorpsData);
                                if (!Instance.m_selfDoBattleData.ContainsKey(BaseId))
                                {
                                    Instance.m_selfDoBattleData.Add(BaseId, 1);
                                }
                                else
                                {
                                    Instance.m_selfDoBattleData[BaseId]++;
                                }
                            }
                            catch
                            {
                                Debug.LogError("!!!  错误数据  corpsID = " + corpsID);
                            }
                        }
                    }
                }
            }
            else
            {
                // This local has the same name as the field and hides it, so the field is neither
                // read nor changed here.
                var m_SpecialBattleDataDic = m_ConfigManager.GetSpecialBattleData();
                if (m_SpecialBattleDataDic != null)
                {
                    if (m_SpecialBattleDataDic[SpecialBattleID] != null)
                    {
                        if (m_SpecialBattleDataDic[SpecialBattleID].specialBattlesCorpsDataInfoDic != null)
                        {
                            if (m_SpecialBattleDataDic[SpecialBattleID].specialBattlesCorpsDataInfoDic.ContainsKey(1))
                            {
                                foreach (var item in m_SpecialBattleDataDic[SpecialBattleID].specialBattlesCorpsDataInfoDic[1])
                                {
                                    CorpsData nCorpsData = new CorpsData();
                                    nCorpsData.BaseId = item.corpsid;
                                    nCorpsData.PlaceID = item.placeid;
                                    nCorpsData.CorpsId = 0;
                                    nCorpsData.DoBattle = true;
                                    nCorpsData.Enable = true;
                                    nCorpsData.Tid = (uint)item.tid;
                                    nCorpsData.baseMonsterFormationData = new BaseMonsterFormationData();
                                    nCorpsData.baseMonsterFormationData.Normalize();
                                    nCorpsData.baseMonsterFormationData.skillLock = 6;
                                    nCorpsData.baseMonsterFormationData.skillLv = item.skill1Lv;
                                    nCorpsData.SetSkillsLv(nCorpsData.baseMonsterFormationData.skillLock, nCorpsData.baseMonsterFormationData.skillLv);
                                    CorpsDataList.Add(nCorpsData);
                                }
                            }
                        }
                    }
                }
            }
            // 刷新数据
            UpdateCorpsData(1);
            // In test mode the fixed ids are added with Add, which throws if the tables already
            // hold them. ClearData empties both tables.
            if (Instance.iTest == true)
            {
                Instance.m_selfDoBattleData.Add(1000, 1);
                Instance.m_doBattleData.Add(1001, 1);
            }
        }

        // 加载援军数据
        public void OnLoadingDoBattleReliefTroopsData()
        {
            // Appends every relief corps to the own list and counts its BaseId for pooling,
            // without checking Enable. Calling this twice adds the corps twice.
            var nReliefTroopsCorpsDataList = m_corpsDataManager.getReliefTroopsCorpsDataList();//援军部队数据
            if (nReliefTroopsCorpsDataList != null && nReliefTroopsCorpsDataList.Count > 0)
            {
                for (int i = 0; i < nReliefTroopsCorpsDataList.Count; i++)
                {
                    var nCorpsData = nReliefTroopsCorpsDataList[i];
                    int BaseId = nCorpsData.BaseId;
                    Instance.CorpsDataList.Add(nCorpsData);
                    Debug.Log("援军已上阵的卡牌-----------------------------BaseId:" + BaseId);
                    if (!Instance.m_selfDoBattleData.ContainsKey(BaseId))
                    {
                        Instance.m_selfDoBattleData.Add(BaseId, 1);
                    }
                    else
                    {
                        Instance.m_selfDoBattleData[BaseId]++;
                    }
                }

            }
        }

        //把待命状态的部队数据给CorpsDataExtList
        public void OnLoadingAwaitReliefTroopsData()
        {
            // Both sides' waiting relief corps go into one extension list, own corps first and
            // then enemy corps. Nothing here clears the list; ClearData empties it.
            var nBattleAwaitIrdersRelierfTroops_Self = BattleReliefTroopsManager.Instance.SelfBattleAwaitIrdersRelierfTroopData;
            if (nBattleAwaitIrdersRelierfTroops_Self != null && nBattleAwaitIrdersRelierfTroops_Self.Count > 0)
            {
                for (int i = 0; i < nBattleAwaitIrdersRelierfTroops_Self.Count; i++)
                {
                    if (nBattleAwaitIrdersRelierfTroops_Self[i]._corpsDatas != null && nBattleAwaitIrdersRelierfTroops_Self[i]._corpsDatas.Count > 0)
                    {
                        for (int j = 0; j < nBattleAwaitIrdersRelierfTroops_Self[i]._corpsDatas.Count; j++)
                        {
                            var nCorpsData = nBattleAwaitIrdersRelierfTroops_Self[i]._corpsDatas[j];
                            int BaseId = nCorpsData.BaseId;
                            mCorpsDataExtList.Add(nCorpsData);
                        }
                    }
                }
            }

            var nBattleAwaitIrdersRelierfTroops_Enemy = BattleReliefTroopsManager.Instance.EnemyBattleAwaitIrdersRelierfTroopData;
            if (nBattleAwaitIrdersRelierfTroops_Enemy != null && nBattleAwaitIrdersRelierfTroops_Enemy.Count > 0)
            {
                for (int i = 0; i < nBattleAwaitIrdersRelierfTroops_Enemy.Count; i++)
                {
                    if (nBattleAwaitIrdersRelierfTroops_Enemy[i]._corpsDatas != null && nBattleAwaitIrdersRelierfTroops_Enemy[i]._corpsDatas.Count > 0)
                    {
                        for (int j = 0; j < nBattleAwaitIrdersRelierfTroops_Enemy[i]._corpsDatas.Count; j++)
                        {
                            var nCorpsData = nBattleAwaitIrdersRelierfTroops_Enemy[i]._corpsDatas[j];
                            int BaseId = nCorpsData.BaseId;
                            mCorpsDataExtList.Add(nCorpsData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assigns own tids 100000 + i * 100 in list order, so index 2 gets 100200. It also resets
        /// the flags: DoBattle becomes false until SetCorpDate picks the corps, and Enable becomes
        /// true. UpdateCorpsData runs after the reset so that destroyed tower troops end up
        /// disabled again.
        /// </summary>
        public void InitMyCorpsDataList()
        {
            for (int i = 0; i < CorpsDataList.Count; i++)
            {
                CorpsDataList[i].Tid = (uint)Own_Tid + (uint)i * 100;
                CorpsDataList[i].DoBattle = false;
                CorpsDataList[i].Enable = true;
                CorpsDataList[i].Loadeded = true;
            }
            // 刷新数据
            UpdateCorpsData(1);
        }

        /// <summary>
        /// Counts own BaseIds from special battle config under camp key 1; OnLoadingMyCorpsData's
        /// type 11 branch stores those corpsid values as BaseId. It then resets tids and flags the
        /// same way as InitMyCorpsDataList. The reset replaces the configured tids set when the
        /// list was built, so entry 0 gets 100000 whatever tid the config gave it.
        /// </summary>
        public void OnLoadingMyCorpsDataSpecialBattle()
        {
            var m_SpecialBattleDataDic = m_ConfigManager.GetSpecialBattleData();
            if (m_SpecialBattleDataDic != null)
            {
                if (m_SpecialBattleDataDic[SpecialBattleID] != null)
                {
                    // Counts are cleared only when a config entry exists for SpecialBattleID.
                    Instance.m_selfDoBattleData.Clear();
                    if (m_SpecialBattleDataDic[SpecialBattleID].specialBattlesCorpsDataInfoDic != null)
                    {
                        if (m_SpecialBattleDataDic[SpecialBattleID].specialBattlesCorpsDataInfoDic.ContainsKey(1))
                        {
                            foreach (var item in m_SpecialBattleDataDic[SpecialBattleID].specialBattlesCorpsDataInfoDic[1])
                            {
                                if (!Instance.m_selfDoBattleData.ContainsKey(item.corpsid))
                                {
                                    Instance.m_selfDoBattleData.Add(item.corpsid, 1);
                                }
                                else
                                {
                                    Instance.m_selfDoBattleData[item.corpsid]++;
                                }
                            }
                        }
                    }
                }
            }
            for (int i = 0; i < CorpsDataList.Count; i++)
            {
                CorpsDataList[i].Tid = (uint)Own_Tid + (uint)i * 100;
                CorpsDataList[i].DoBattle = false;
                CorpsDataList[i].Enable = true;
                CorpsDataList[i].Loadeded = true;
            }
            // 刷新数据
            UpdateCorpsData(1);
            if (Instance.iTest == true)
            {
                Instance.m_selfDoBattleData.Add(1000, 1);
                Instance.m_doBattleData.Add(1001, 1);
            }
        }

        /// <summary>
        /// Outside type 11, adds one corps per refresh-monster entry loaded by OnLoadingMapData.
        /// Each corps takes its BaseId from the entry's corps id, sits at place 1 and is marked for
        /// battle. The list is not cleared first, so a second call duplicates the corps until
        /// ClearData runs.
        /// </summary>
        public void OnLoadMonsterPointCorpsData()
        {
            if (BattleResourcesManager.Instance.BattleType != 11)
            {
                if (Instance.m_RefreshMonsterDataDic != null && Instance.m_RefreshMonsterDataDic.Count > 0)
                {
                    foreach (var item in Instance.m_RefreshMonsterDataDic)
                    {
                        if (item.Value.refreshMonsterDataInfoDic != null && item.Value.refreshMonsterDataInfoDic.Count > 0)
                        {
                            foreach (var item_1 in item.Value.refreshMonsterDataInfoDic)
                            {
                                var nInfo = item_1.Value;
                                int BaseId = nInfo.corpsID;
                                CorpsData nCorpsData = new CorpsData();
                                nCorpsData.BaseId = BaseId;
                                nCorpsData.DoBattle = true;
                                nCorpsData.Enable = true;
                                nCorpsData.Loadeded = true;
                                nCorpsData.PlaceID = 1;
                                m_MonsterCorpsDataList.Add(nCorpsData);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Run this after both count tables are filled, because the pools are sized from them.
        /// </summary>
        public void initBattleRes()
        {
            objectPoolManager = AppFacade.Instance.GetManager<ObjectPoolManager>("ObjectPoolManager");
            CalculateWarriorRes(ref m_doBattleData, ref m_selfDoBattleData);
        }

        /// <summary>
        /// Registers each unit by BaseId, once per corps: {5:3} in the enemy table calls
        /// WarriorName_Load three times for config 5 as enemy. It then creates one pool per entry
        /// of BattleWarriorManager's enemy and self name tables, using their _count and _maxCount.
        /// Last, it creates the animation-event prefabs for both sides.
        /// </summary>
        void CalculateWarriorRes(ref Dictionary<int, int> n_doBattleData,ref Dictionary<int, int> nSelfBattleData)
        {
            if (n_doBattleData != null && n_doBattleData.Count > 0)
            {
                foreach (var item in n_doBattleData)
                {
                    int totalCount = item.Value;
                    BaseCorpsInfo info = m_ConfigManager.getBaseCorpsConfigId(item.Key);
                    for (int i = 0; i < totalCount; i++)
                    {
                        BattleWarriorManager.Instance.WarriorName_Load(ref info, true,(int)Camp.Enemy);
                    }
                }
            }
            if (nSelfBattleData != null && nSelfBattleData.Count > 0)
            {
                foreach (var item in nSelfBattleData)
                {
                    int totalCount = item.Value;
                    BaseCorpsInfo info = m_ConfigManager.getBaseCorpsConfigId(item.Key);
                    for (int i = 0; i < totalCount; i++)
                    {
                        BattleWarriorManager.Instance.WarriorName_Load(ref info, true, (int)Camp.Self);
                    }
                }
            }
            foreach (var item in BattleWarriorManager.Instance.WarriorNameDic)
            {
                GameObject prefab = null;
                BattlePrefabManager.Instance.CreateBattleUnitObjPool(item.Key, item.Value._modePath, item.Value._count,
                   item.Value._maxCount,ref prefab, (int)Camp.Enemy);
            }
            foreach (var item in BattleWarriorManager.Instance.SelfWarriorNameDic)
            {
                GameObject prefab = null;
                BattlePrefabManager.Instance.CreateBattleUnitObjPool(item.Key, item.Value._modePath, item.Value._count,
                    item.Value._maxCount,ref prefab, (int)Camp.Self);
            }

            BattlePrefabManager.Instance.CreateSelfAnimationEventsPrefab();
            BattlePrefabManager.Instance.CreateOtherAnimationEventsPrefab();
        }
        /// <summary>
        /// Walks every event of every clip in the prefab's Animator controller, reading each
        /// event's object and string parameter into locals. It returns at once when the Animator
        /// has no controller, and a prefab without an Animator makes the first line throw.
        /// </summary>
        public void PrefabAnimationEventsList(ref GameObject prefab,BattlePrefabResInfo nWarriorsInfo)
        {
            var anim = prefab.transform.GetComponent<Animator>();

            var controller = anim.runtimeAnimatorController;
            if (controller == null)
                return;

            foreach (var _clip in controller.animationClips)
            {
                AnimationEvent[] events = _clip.events;	//获取该动画剪辑上所有的事件函数

                for (int i = 0; i < events.Length; i++)	//遍历所有事件
                {
                    GameObject go = events[i].objectReferenceParameter as GameObject;
                    string stringParameterValue = events[i].stringParameter;
                }
            }

        }

        /************************************地图相关的***************************************/
        public void OnLoadingAmbushData(GameObject ambushManager)
        {
            // Needs the ambush config chosen by OnLoadingMapData and a parent object. Each ambush
            // entry gets the key sid/index, where index counts only prefabs that loaded, so two
            // entries of sid 7 that both load give 7/0 and 7/1. The key is written to the entry
            // even when its prefab fails to load, and skill data is registered for every entry in
            // either case.
            if (m_Ambush == null)
            {
                return;
            }
            if (ambushManager != null)
            {
                if (m_Ambush.Ambush_Kid_Dic != null && m_Ambush.Ambush_Kid_Dic.Count > 0)
                {
                    int Index = 0;
                    foreach (var item in m_Ambush.Ambush_Kid_Dic)
                    {
                        var nAmbush_Kid = item.Value;
                        string mKey = nAmbush_Kid.sid + "/" + Index;
                        nAmbush_Kid.key = mKey;
                        GameObject prefab = ResManager.ResourceLoad.LoadPrefab(nAmbush_Kid.modeidPath);
                        if (prefab)
                        {
                            prefab.transform.parent = ambushManager.transform;
                            prefab.transform.localPosition = new Vector3(nAmbush_Kid.x, nAmbush_Kid.y, nAmbush_Kid.z);
                            prefab.transform.localRotation = Quaternion.Euler(nAmbush_Kid.rx, nAmbush_Kid.ry, nAmbush_Kid.rz);
                            // The prefab must carry a CAmbush component. Add throws on a repeated
                            // key if the dictionary was not cleared since the last load.
                            var nCAmbush = prefab.transform.GetComponent<CAmbush>();
                            nCAmbush.SetData(nAmbush_Kid);
                            m_AmbushDic.Add(mKey, nCAmbush);
                            Index++;
                        }

                        // 添加技能数据
                        BattleSkillsManager.Instance.initBattleSkillsResData(nAmbush_Kid.sid, true, (int)BattleBarrageEmitItemUseType.Ambush_Skill, nAmbush_Kid.aCamp);
                    }
                }
            }
        }

        /************************************排序相关的***************************************/
        public void InitEmbattleTable()
        {
            // Resets the own frames. Frames 01 to 12 each get tid 0 and the unselected state, then
            // all are painted with status 0. SetEmbattleTableStatus returns early while the own
            // object is missing, and in that case only the tid table is filled.
            m_embattleTableStatus.Clear();
            Instance.m_embattleTable.Clear();
            m_embattleTableInt.Clear();
            int embattleCount = 12;
            for (int i = 0; i < embattleCount; i++)
            {
                string FrameName = string.Format("embattleFrame_{0:00}", i + 1);
                SetEmbattleTableStatus(i + 1, false);
                // Add cannot hit a duplicate here, because the table was cleared just above.
                Instance.m_embattleTable.Add(FrameName, 0);
                if (!m_embattleTableInt.ContainsKey(FrameName))
                {
                    m_embattleTableInt.Add(FrameName, 0);
                }
            }
            UpdateEmbattleTableStatus(0);
        }
        /// <summary>
        /// Paints frame nIndex (3 gives embattleFrame_03) as selected (status 1) or not selected
        /// (status 0) and records the flag. It then repaints every frame through
        /// UpdateEmbattleTableStatus, which may overwrite the paint applied here. The flag is
        /// stored even when no such frame exists.
        /// </summary>
        public bool SetEmbattleTableStatus(int nIndex, bool iSelect)
        {
            if (embattleObject == null)
            {
                return false;
            }
            string frame = string.Format("embattleFrame_{0:00}", nIndex);
            Transform embattleFrame = embattleObject.transform.Find(frame);
            if (embattleFrame)
            {
                GameObject embattleObjectKid = embattleFrame.gameObject;
                if (iSelect)
                {
                    // 选中
                    SetEmbattleTableSprite(embattleObjectKid, 1, 1.0f, frame);
                }
                else
                {
                    // 没选中
                    SetEmbattleTableSprite(embattleObjectKid, 0, 0.5f, frame);
                }
            }
            if (!m_embattleTableStatus.ContainsKey(frame))
            {
                m_embattleTableStatus.Add(frame, iSelect);
            }
            else
            {
                m_embattleTableStatus[frame] = iSelect;
            }
            UpdateEmbattleTableStatus();
            return true;
        }

        /// <summary>
        /// Repaints every frame from the selection flags. When any frame other than the null name
        /// is selected, unselected frames show status 3 and selected ones show 1; an unselected
        /// frame that holds a tid shows 2 instead. When none is selected, every frame shows 3. With
        /// frame 03 selected and frame 05 holding tid 100200, 03 shows 1, 05 shows 2 and the rest
        /// show 3.
        /// </summary>
        bool UpdateEmbattleTableStatus()
        {
            if (embattleObject == null)
            {
                return false;
            }
            bool iEnable = false;
            foreach (var item in m_embattleTableStatus)
            {
                if (item.Value == true && !item.Key.Equals(EmbattleFrame_Null))
                {
                    iEnable = true;
                    break;
                }
            }
            if (iEnable)
            {
                foreach (var item in m_embattleTableStatus)
                {
                    if (item.Value == false)
                    {
                        // 可上阵站位效果
                        Transform embattleFrame = embattleObject.transform.Find(item.Key);
                        if (embattleFrame)
                        {
                            GameObject embattleObjectKid = embattleFrame.gameObject;
                            SetEmbattleTableSprite(embattleObjectKid, 3, 1.0f, item.Key);
                        }
                    }
                    else
                    {
                        // 选中
                        Transform embattleFrame = embattleObject.transform.Find(item.Key);
                        if (embattleFrame)
                        {
                            GameObject embattleObjectKid = embattleFrame.gameObject;
                            SetEmbattleTableSprite(embattleObjectKid, 1, 1.0f, item.Key);
                        }
                    }
                    uint tid = GetEmbattleTable(item.Key);
                    if (tid > 0)
                    {
                        if (item.Value == false)
                        {
                            // 被占据
                            Transform embattleFrame = embattleObject.transform.Find(item.Key);
                            if (embattleFrame)
                            {
                                GameObject embattleObjectKid = embattleFrame.gameObject;
                                SetEmbattleTableSprite(embattleObjectKid, 2, 1.0f, item.Key);
                            }

                        }
                    }
                }
            }
            else
            {
                foreach (var item in m_embattleTableStatus)
                {
                    if (!item.Key.Equals(EmbattleFrame_Null))
                    {
                        Transform embattleFrame = embattleObject.transform.Find(item.Key);
                        if (embattleFrame)
                        {
                            GameObject embattleObjectKid = embattleFrame.gameObject;
                            SetEmbattleTableSprite(embattleObjectKid, 3, 0.5f, item.Key);
                        }
                    }
                }
            }
            return true;
        }

        //材质球改变
        public bool UpdateEmbattleTableStatus(int status)
        {
            // Paints every frame in the tid table with one status, ignoring selection and
            // occupancy. InitEmbattleTable uses status 0.
            if (embattleObject == null)
            {
                return false;
            }
            // 对站位格置灰色

            foreach (var item in m_embattleTable)
            {
                if (!item.Key.Equals(EmbattleFrame_Null))
                {
                    Transform embattleFrame = embattleObject.transform.Find(item.Key);
                    if (embattleFrame)
                    {
                        GameObject embattleObjectKid = embattleFrame.gameObject;
                        SetEmbattleTableSprite(embattleObjectKid, status, 0.5f, item.Key);
                    }
                }
            }
            return true;
        }

        //材质球改变
        void SetEmbattleTableSprite(GameObject nmbattleObjectKid, int status, float alpha, string frame,bool ienable = true)
        {
            // Copies the cached material for status onto each material of the frame's
            // MeshRenderer. Unless ienable is false, it then remembers that status for the frame.
            // The frame must have a MeshRenderer, and status must be 0 to 4.
            var nSpriteRenderer = nmbattleObjectKid.GetComponent<MeshRenderer>();
            foreach (var item in nSpriteRenderer.materials)
            {
                item.CopyPropertiesFromMaterial(Instance.m_EmbattleFrameStatusDic[status]);
            }
            if (ienable)
            {
                if (m_embattleTableInt.ContainsKey(frame))
                {
                    m_embattleTableInt[frame] = status;
                }
                else
                {
                    m_embattleTableInt.Add(frame, status);
                }
            }
        }

        /// <summary>
        /// Moves one shared effect object onto the named own frame, loading it on first use. It
        /// resets the object's local transform and replays its particle system. Each call reparents
        /// the same object, so only one frame shows the effect at a time. Returns false when the
        /// own object or the frame is missing.
        /// </summary>
        public bool SetEmbattleTableEffect(string embattleFramName)
        {
            if (embattleObject == null)
            {
                return false;
            }
            Transform embattleFrame = embattleObject.transform.Find(embattleFramName);
            if (!embattleFrame)
            {
                return false;
            }
            if (m_EmbattleFrame_Effect_Object == null)
            {
                m_EmbattleFrame_Effect_Object = ResManager.ResourceLoad.LoadPrefab("Animation/effect/FX_embattle");
            }
            m_EmbattleFrame_Effect_Object.transform.parent = embattleFrame;
            m_EmbattleFrame_Effect_Object.transform.localPosition = Vector3.zero;
            m_EmbattleFrame_Effect_Object.transform.localScale = Vector3.one;
            m_EmbattleFrame_Effect_Object.transform.localRotation = Quaternion.identity;
            var nParticleSystem = m_EmbattleFrame_Effect_Object.transform.GetComponent<ParticleSystem>();
            if (nParticleSystem)
            {
                nParticleSystem.Play();
            }
            return true;
        }

        /// <summary>
        /// Temporarily repaints one own frame without changing the remembered status. With enable
        /// it paints status 4. Otherwise a selected frame gets status 1 and an unselected frame
        /// gets its remembered status back, or 0 if none is stored. The null name is ignored, the
        /// frame must exist under the own object, and every path returns false.
        /// </summary>
        public bool SetEmbattleTableStatus_Upate(string embattleFramName, bool iSelect, bool enable)
        {
            if (embattleObject == null)
            {
                return false;
            }

            if (!EmbattleFrame_Null.Equals(embattleFramName))
            {
                Transform embattleFrame = embattleObject.transform.Find(embattleFramName);
                GameObject embattleObjectKid = embattleFrame.gameObject;
                if (enable == true)
                {
                    SetEmbattleTableSprite(embattleObjectKid, 4, 1.0f, embattleFramName, false);
                }
                else
                {
                    if (iSelect)
                    {
                        // 选中
                        SetEmbattleTableSprite(embattleObjectKid, 1, 1.0f, embattleFramName,false);
                    }
                    else
                    {
                        // 非选中                        
                        if (m_embattleTableInt.ContainsKey(embattleFramName))
                        {
                            var status = m_embattleTableInt[embattleFramName];
                            SetEmbattleTableSprite(embattleObjectKid, status, 0.5f, embattleFramName, false);
                        }
                        else
                        {
                            SetEmbattleTableSprite(embattleObjectKid, 0, 0.5f, embattleFramName,false);
                        }
                    }
                }
                return false;
            }
            return false;
        }



        /// <summary>
        /// Returns the name of the first frame, in the table's enumeration order, whose tid is 0.
        /// It returns the null name when every frame is taken or the own object is missing.
        /// InitEmbattleTable adds frames 01 to 12 in order.
        /// </summary>
        public string GetEmptyEmbattleTableString()
        {
            if (embattleObject == null)
            {
                return EmbattleFrame_Null;
            }
            string embattleframeString = EmbattleFrame_Null;
            foreach (var item in m_embattleTable)
            {
                if (!item.Key.Equals(EmbattleFrame_Null))
                {
                    if (item.Value <= 0)
                    {
                        embattleframeString = item.Key;
                        break;
                    }
                }
            }
            return embattleframeString;
        }

        /// <summary>
        /// Runs the same search as GetEmptyEmbattleTableString and returns that frame's world
        /// position. Returns Vector3.zero when no frame is free or the frame is not found.
        /// </summary>
        public Vector3 GetEmptyEmbattleTablePosition()
        {
            if (embattleObject == null)
            {
                return Vector3.zero;
            }
            Vector3 pos = Vector3.zero;
            foreach (var item in m_embattleTable)
            {
                if (!item.Key.Equals(EmbattleFrame_Null))
                {
                    if (item.Value <= 0)
                    {
                        Transform embattleFrame = embattleObject.transform.Find(item.Key);
                        if (embattleFrame)
                        {
                            pos = embattleFrame.position;
                        }
                        break;
                    }
                }
            }
            return pos;
        }

        /// <summary>
        /// Writing tid 0 marks the frame empty again for the two empty-frame searches.
        /// </summary>
        public void SetEmbattleTable(string key, uint tid)
        {
            if (Instance.m_embattleTable.ContainsKey(key))
            {
                Instance.m_embattleTable[key] = tid;
            }
            else
            {
                Instance.m_embattleTable.Add(key, tid);
            }
        }

        public uint GetEmbattleTable(string key)
        {
            // An unknown name reads as 0, the same as an empty frame.
            if (Instance.m_embattleTable.ContainsKey(key))
            {
                return Instance.m_embattleTable[key];
            }
            return 0;
        }

        /// <summary>
        /// Reverse lookup that returns the first frame holding tid, or the null name. The int is
        /// compared with the uint values by widening both, so a negative tid never matches.
        /// </summary>
        public string GetEmbattleKey(int tid)
        {
            foreach (var item in m_embattleTable)
            {
                if (item.Value == tid)
                {
                    return item.Key;
                }
            }
            return EmbattleFrame_Null;
        }

        /// <summary>
        /// Works like the int overload but takes the frame name directly.
        /// </summary>
        public bool SetEmbattleTableStatus(string embattleFramName, bool iSelect)
        {
            if (embattleObject == null)
            {
                return false;
            }
            Transform embattleFrame = embattleObject.transform.Find(embattleFramName);
            if (embattleFrame)
            {
                GameObject embattleObjectKid = embattleFrame.gameObject;
                if (iSelect)
                {
                    // 选中
                    SetEmbattleTableSprite(embattleObjectKid, 1, 1.0f, embattleFramName);
                }
                else
                {
                    // 没选中
                    SetEmbattleTableSprite(embattleObjectKid, 0, 0.5f, embattleFramName);
                }
            }
            if (!m_embattleTableStatus.ContainsKey(embattleFramName))
            {
                m_embattleTableStatus.Add(embattleFramName, iSelect);
            }
            else
            {
                m_embattleTableStatus[embattleFramName] = iSelect;
            }
            UpdateEmbattleTableStatus();
            return true;
        }

        /// <summary>
        /// Needs both frame objects, even when only one camp is asked for. Camp 1 reads the own
        /// frames and any other camp reads the enemy's; place id 3 maps to embattleFrame_03.
        /// Returns Vector3.zero when an object or the frame is missing.
        /// </summary>
        public Vector3 GetEmbattlePosition(int camp, int placeID)
        {
            if (embattleObject == null)
            {
                return Vector3.zero;
            }
            if (embattleObject_2 == null)
            {
                return Vector3.zero;
            }
            string frame = string.Format("embattleFrame_{0:00}", placeID);
            Transform embattleFrame = camp == 1 ? embattleObject.transform.Find(frame) : embattleObject_2.transform.Find(frame);
            if (embattleFrame)
            {
                return embattleFrame.position;
            }
            return Vector3.zero;
        }

        /// <summary>
        /// Returns the frame's rotation relative to its parent, while the position methods return
        /// world positions. Returns identity when anything is missing.
        /// </summary>
        public Quaternion GetEmbattleRotation(int camp, int placeID)
        {
            if (embattleObject == null)
            {
                return Quaternion.identity;
            }
            if (embattleObject_2 == null)
            {
                return Quaternion.identity;
            }
            string frame = string.Format("embattleFrame_{0:00}", placeID);
            Transform embattleFrame = camp == 1 ? embattleObject.transform.Find(frame) : embattleObject_2.transform.Find(frame);
            if (embattleFrame)
            {
                return embattleFrame.localRotation;
            }
            return Quaternion.identity;
        }

        /// <summary>
        /// Name-based form of the position lookup, with the same camp rule and the same fallbacks.
        /// </summary>
        public Vector3 GetEmbattlePosition(int camp, string embattleFramName)
        {
            if (embattleObject == null)
            {
                return Vector3.zero;
            }
            if (embattleObject_2 == null)
            {
                return Vector3.zero;
            }
            Transform embattleFrame = camp == 1 ? embattleObject.transform.Find(embattleFramName) : embattleObject_2.transform.Find(embattleFramName);
            if (embattleFrame)
            {
                return embattleFrame.position;
            }
            return Vector3.zero;
        }

        /************************************数据逻辑处理相关的逻辑***************************************/

        public List<WeaponData> GetListWeaponData(Camp nCamp)
        {
            // Own weapons come from the weapon manager, which is fetched again if the cached
            // reference is null. Enemy weapons are the list OnUpdateWeaponData built, which is
            // null after ClearData until the next enemy load.
            if (nCamp == Camp.Self)
            {
                if (m_WeaponDataManager == null)
                {
                    m_WeaponDataManager = AppFacade.Instance.GetManager<WeaponDataManager>("WeaponDataManager");
                }
                return m_WeaponDataManager.getListWeaponData();
            }
            else
            {
                return Instance.m_otherWeaponDate;
            }
        }

        /// <summary>
        /// Maps role stats into the lord struct: power from Strong, def from Leadership,
        /// intelligence from Intelligence and mdef from Knowledge. For the enemy side it creates an
        /// empty RoleData when none is loaded, so it never reads null.
        /// </summary>
        public LordStruct GetLordStruct(Camp nCamp)
        {
            LordStruct nLordStruct;
            if (nCamp == Camp.Self)
            {
                if (m_RoleDataManager == null)
                {
                    m_RoleDataManager = AppFacade.Instance.AddManager<RoleDataManager>("RoleDataManager");
                }
                var mRoleData = m_RoleDataManager.getRoleData();
                nLordStruct.m_power = mRoleData.Strong;
                nLordStruct.m_def = mRoleData.Leadership;
                nLordStruct.m_Intelligence = mRoleData.Intelligence;
                nLordStruct.m_mdef = mRoleData.Knowledge;
            }
            else
            {
                if (Instance.m_otherRoleData == null)
                {
                    Instance.m_otherRoleData = new RoleData();
                }
                nLordStruct.m_power = Instance.m_otherRoleData.Strong;
                nLordStruct.m_def = Instance.m_otherRoleData.Leadership;
                nLordStruct.m_Intelligence = Instance.m_otherRoleData.Intelligence;
                nLordStruct.m_mdef = Instance.m_otherRoleData.Knowledge;
            }
            return nLordStruct;
        }

        /// <summary>
        /// Writes each level only when its source exists, otherwise leaving the caller's value.
        /// Unlike GetLordStruct, it does not fetch a missing role manager.
        /// </summary>
        public void GetBothLv(ref int myLv, ref int enemyLv)
        {
            if (m_RoleDataManager != null)
            {
                var mRoleData = m_RoleDataManager.getRoleData();
                if (mRoleData != null)
                {
                    myLv = mRoleData.Level;
                }
            }
            if (Instance.m_otherRoleData != null)
            {
                enemyLv = Instance.m_otherRoleData.Level;
            }
        }

        /// <summary>
        /// For the own side, stamps the manager's MainSkillLv onto every god entry before returning
        /// the dictionary. The enemy side has no god data and gets null.
        /// </summary>
        public Dictionary<int, GodData> GetGodData(Camp nCamp)
        {
            if (nCamp == Camp.Self)
            {
                if (m_GodsDataManager == null)
                {
                    m_GodsDataManager = AppFacade.Instance.GetManager<GodsDataManager>("GodsDataManager");
                }
                var tmpData = m_GodsDataManager.GetGodsData();
                foreach(var item in tmpData)
                {
                    item.Value.MainSkillLv = m_GodsDataManager.MainSkillLv;
                }
                return m_GodsDataManager.GetGodsData();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// In type 4 only, applies remaining hp from the first matching report that was not
        /// destroyed. Own corps match by CorpsId and enemy corps by BaseId. Reports are not used
        /// up, so several enemy corps sharing one BaseId all take hp from the same report.
        /// </summary>
        public void UpdateUnitSquareInfo_Hp(ref UnitSquareInfo unitSquareInfo, ref CorpsData nCorpsData,int nCamp)
        {
            if (Instance.BattleType != 4)//魔藏塔
            {
                return;
            }
            if (nCamp == 1)
            {
                for (int i = 0; i < m_remaining_troopList_1.Count; i++)
                {
                    var nReport_Troop = m_remaining_troopList_1[i];
                    if (nReport_Troop._corpsid == nCorpsData.CorpsId)
                    {
                        if (!nReport_Troop._destruction)
                        {
                            m_corpsDataManager.UpdateUnitSquareInfo_Hp(ref unitSquareInfo, nReport_Troop, Instance.BattleType);
                            break;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_remaining_troopList_2.Count; i++)
                {
                    var nReport_Troop = m_remaining_troopList_2[i];
                    if (nReport_Troop._cid == nCorpsData.BaseId)
                    {
                        if (!nReport_Troop._destruction)
                        {
                            m_corpsDataManager.UpdateUnitSquareInfo_Hp(ref unitSquareInfo, nReport_Troop, Instance.BattleType);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// In type 4 only, applies the formation from a matching report that was not destroyed. On
        /// the enemy side the report's _cidStatus flag must be set and is used up on a match, so
        /// each enemy report shapes at most one corps of its BaseId. Own reports match by CorpsId
        /// and are not used up.
        /// </summary>
        public void UpdateBaseCorpsFormation(ref CorpsData nCorpsData,ref BaseCorpsInfo info,int nCamp)
        {
            if (Instance.BattleType != 4)//魔藏塔
            {
                return;
            }
            if (nCamp == 1)
            {
                for (int i = 0; i < m_remaining_troopList_1.Count; i++)
                {
                    var nReport_Troop = m_remaining_troopList_1[i];
                    if (nReport_Troop._corpsid == nCorpsData.CorpsId)
                    {
                        if (!nReport_Troop._destruction)
                        {
                            m_corpsDataManager.UpdateBaseCorpsFormation(ref info, nReport_Troop, Instance.BattleType);
                            break;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_remaining_troopList_2.Count; i++)
                {
                    var nReport_Troop = m_remaining_troopList_2[i];
                    if (nReport_Troop._cid == nCorpsData.BaseId)
                    {
                        if (nReport_Troop._cidStatus && !nReport_Troop._destruction)
                        {
                            nReport_Troop._cidStatus = false;
                            m_corpsDataManager.UpdateBaseCorpsFormation(ref info, nReport_Troop, Instance.BattleType);
                            break;
                        }
                    }
                }
            }
        }
    }
}
