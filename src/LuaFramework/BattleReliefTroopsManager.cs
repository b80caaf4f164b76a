/*
 * Turns relief-troop rows from a Lua data manager into per-camp groups of corps and releases them
 * into the battle as fight time passes. InitReliefTroopsConfig reads and caches the rows for an
 * id. InitReliefTroopsData clears earlier groups and sorts new ones into normal and reverse lists
 * for each camp. UpdateExt polls only the normal lists: a due group without a talk id is spawned
 * at once through m_BattleManager, and a group with a talk id is queued and its id pushed to a Lua
 * callback until AddCorpsByAwaitList spawns it. Every spawned corps takes a Tid from one shared
 * counter that moves up by 50 each time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// One configuration row as read from the Lua table; _monsterId is filled from the row's
    /// formation field.
    /// </summary>
    public class BattleReliefTroopsData
    {
        public int _reliefTroopsId = 0;  //增员id
        public int _monsterId = 0; //怪物组id
        public int _type = 0;      //类型
        public int _time = 0;      //战斗时间
        public int _location = 0;  //位置
        public int _talkId = 0;
        public int _camp = 0;
    }

    /// <summary>
    /// 增兵
    /// </summary>
    public class BattleAwaitIrdersRelierfTroop
    {
        /// <summary>
        /// Compared with curFightTime in CheckAwaitRelierfTroopDic; the group becomes due once
        /// curFightTime is at least this value.
        /// </summary>
        public int _FightTime;
        public int _talkId;
        /// <summary>
        /// Set to true when the group is released, so a later poll never releases it again.
        /// </summary>
        public bool _isFighting;
        /// <summary>
        /// Passed to AddOneNewTroop along with each corps.
        /// </summary>
        public int _camp;

        /// <summary>
        /// Stays null when the monster group has no positive head counts, and such a group is never
        /// released.
        /// </summary>
        public List<CorpsData> _corpsDatas;
    }
    

    /// <summary>
    /// 战场增兵信息
    /// </summary>
    public partial class BattleReliefTroopsManager
    {

        /// <summary>
        /// Called with the group's talk id when a talk group becomes due; replacing it or calling
        /// RemovAddTroopsCallback disposes the previous function.
        /// </summary>
        private LuaFunction mAddTroopsCallback;

        //增兵等待列表
        private List<BattleAwaitIrdersRelierfTroop> mAwaitAddCorpsDataList = new List<BattleAwaitIrdersRelierfTroop>();

        /// <summary>
        /// Read from BattleResourcesManager once, at construction. Neither ClearCorpsDataList nor
        /// InitReliefTroopsData resets it, so Tids keep rising across battles.
        /// </summary>
        private int m_curUseTid = BattleResourcesManager.Instance.ReliefTroop_Tid;

        public BattleReliefTroopsManager()
        {
            Init();
        }
        /// <summary>
        /// Created eagerly, so Init runs when this type is first used and leaves m_BattleManager
        /// null until SetBattleManager is called.
        /// </summary>
        private static readonly BattleReliefTroopsManager _instance = new BattleReliefTroopsManager();

        public static BattleReliefTroopsManager Instance
        {
            get
            {
                return _instance;
            }
        }

        //=========================================新的方案=========================

        //增兵配置表
        private Dictionary<int, List<BattleReliefTroopsData>> mAllBattleReliefTroopsDataDic = new Dictionary<int, List<BattleReliefTroopsData>>();

        //增兵静态数据
        private Dictionary<int, List<BattleReliefTroopsData>> mSelfEmBattleReliefTroopsDataDic = new Dictionary<int, List<BattleReliefTroopsData>>();
        private Dictionary<int, List<BattleReliefTroopsData>> mEnemyEmBattleReliefTroopsDataDic = new Dictionary<int, List<BattleReliefTroopsData>>();

        private Dictionary<int, List<BattleReliefTroopsData>> mSelfBattleReliefTroopsDataDic = new Dictionary<int, List<BattleReliefTroopsData>>();
        private Dictionary<int, List<BattleReliefTroopsData>> mEnemyBattleReliefTroopsDataDic = new Dictionary<int, List<BattleReliefTroopsData>>();

        //等待出现的增兵信息
        private List<BattleAwaitIrdersRelierfTroop> m_SelfBattleAwaitIrdersRelierfTroopData = new List<BattleAwaitIrdersRelierfTroop>();
        /// <summary>
        /// Built by InitReliefTroopsData and polled on every UpdateExt together with the self list.
        /// </summary>
        private List<BattleAwaitIrdersRelierfTroop> m_EnemyBattleAwaitIrdersRelierfTroopData = new List<BattleAwaitIrdersRelierfTroop>();

        /// <summary>
        /// Returns the live list and not a copy, so ClearCorpsDataList also empties whatever a
        /// caller is holding.
        /// </summary>
        public List<BattleAwaitIrdersRelierfTroop> SelfBattleAwaitIrdersRelierfTroopData
        {
            get { return m_SelfBattleAwaitIrdersRelierfTroopData; }
        }

        public List<BattleAwaitIrdersRelierfTroop> EnemyBattleAwaitIrdersRelierfTroopData
        {
            get { return m_EnemyBattleAwaitIrdersRelierfTroopData; }
        }

        //(反向增兵信息)这里主要是敌人增兵，且行动方向与增兵方反向，以实体信息为载体。增兵过来的实体，或绕路，或走小路...................
        private List<BattleAwaitIrdersRelierfTroop> m_SelfEmReliefTroopsCorpsDataList = new List<BattleAwaitIrdersRelierfTroop>();
        /// <summary>
        /// The reverse lists are filled from type 0 rows but UpdateExt never polls them; callers
        /// only reach them through the properties below.
        /// </summary>
        private List<BattleAwaitIrdersRelierfTroop> m_EnemyEmReliefTroopsCorpsDataList = new List<BattleAwaitIrdersRelierfTroop>();

        public List<BattleAwaitIrdersRelierfTroop> SelfEmReliefTroopsCorpsDataList
        {
            get { return m_SelfEmReliefTroopsCorpsDataList; }
        }

        public List<BattleAwaitIrdersRelierfTroop> EnemyEmReliefTroopsCorpsDataList
        {
            get { return m_EnemyEmReliefTroopsCorpsDataList; }
        }

        //========================================================


        ~BattleReliefTroopsManager()
        {
            // Releases the Lua callback when the manager is finalized.
            RemovAddTroopsCallback();
        }

        /// <summary>
        /// Empties the talk queue and looks up the config manager; the battle manager must be
        /// supplied later through SetBattleManager.
        /// </summary>
        void Init()
        {
            m_BattleManager = null; 
            if (mAwaitAddCorpsDataList == null)
            {
                mAwaitAddCorpsDataList = new List<BattleAwaitIrdersRelierfTroop>();
            }
            mAwaitAddCorpsDataList.Clear();
            m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
        }


        /// <summary>
        /// 一定要清空一些引用内容
        /// </summary>
        public void ClearCorpsDataList()
        {
            // Each CorpsData slot is set to null before the inner list is cleared, and then the
            // outer list is cleared, for all four group lists.
            if (m_SelfBattleAwaitIrdersRelierfTroopData != null && m_SelfBattleAwaitIrdersRelierfTroopData.Count > 0)
            {
                for (int i = 0; i < m_SelfBattleAwaitIrdersRelierfTroopData.Count; i++)
                {
                    if (m_SelfBattleAwaitIrdersRelierfTroopData[i]._corpsDatas != null && m_SelfBattleAwaitIrdersRelierfTroopData[i]._corpsDatas.Count > 0)
                    {
                        for (int j = 0; j < m_SelfBattleAwaitIrdersRelierfTroopData[i]._corpsDatas.Count; j++)
                        {
                            m_SelfBattleAwaitIrdersRelierfTroopData[i]._corpsDatas[j] = null;
                        }
                        m_SelfBattleAwaitIrdersRelierfTroopData[i]._corpsDatas.Clear();
                    }
                }
                m_SelfBattleAwaitIrdersRelierfTroopData.Clear();
            }

            if (m_EnemyBattleAwaitIrdersRelierfTroopData != null && m_EnemyBattleAwaitIrdersRelierfTroopData.Count > 0)
            {
                for (int i = 0; i < m_EnemyBattleAwaitIrdersRelierfTroopData.Count; i++)
                {
                    if (m_EnemyBattleAwaitIrdersRelierfTroopData[i]._corpsDatas != null && m_EnemyBattleAwaitIrdersRelierfTroopData[i]._corpsDatas.Count > 0)
                    {
                        for (int j = 0; j < m_EnemyBattleAwaitIrdersRelierfTroopData[i]._corpsDatas.Count; j++)
                        {
                            m_EnemyBattleAwaitIrdersRelierfTroopData[i]._corpsDatas[j] = null;
                        }
                        m_EnemyBattleAwaitIrdersRelierfTroopData[i]._corpsDatas.Clear();
                    }
                }
                m_EnemyBattleAwaitIrdersRelierfTroopData.Clear();
            }

            if (m_SelfEmReliefTroopsCorpsDataList != null && m_SelfEmReliefTroopsCorpsDataList.Count > 0)
            {
                for (int i = 0; i < m_SelfEmReliefTroopsCorpsDataList.Count; i++)
                {
                    if (m_SelfEmReliefTroopsCorpsDataList[i]._corpsDatas != null && m_SelfEmReliefTroopsCorpsDataList[i]._corpsDatas.Count > 0)
                    {
                        for (int j = 0; j < m_SelfEmReliefTroopsCorpsDataList[i]._corpsDatas.Count; j++)
                        {
                            m_SelfEmReliefTroopsCorpsDataList[i]._corpsDatas[j] = null;
                        }
                        m_SelfEmReliefTroopsCorpsDataList[i]._corpsDatas.Clear();
                    }
                }
                m_SelfEmReliefTroopsCorpsDataList.Clear();
            }

            if (m_EnemyEmReliefTroopsCorpsDataList != null && m_EnemyEmReliefTroopsCorpsDataList.Count > 0)
            {
                for (int i = 0; i < m_EnemyEmReliefTroopsCorpsDataList.Count; i++)
                {
                    if (m_EnemyEmReliefTroopsCorpsDataList[i]._corpsDatas != null && m_EnemyEmReliefTroopsCorpsDataList[i]._corpsDatas.Count > 0)
                    {
                        for (int j = 0; j < m_EnemyEmReliefTroopsCorpsDataList[i]._corpsDatas.Count; j++)
                        {
                            m_EnemyEmReliefTroopsCorpsDataList[i]._corpsDatas[j] = null;
                        }
                        m_EnemyEmReliefTroopsCorpsDataList[i]._corpsDatas.Clear();
                    }
                }
                m_EnemyEmReliefTroopsCorpsDataList.Clear();
            }

            // The talk queue holds the same group objects as the normal lists, so their corps were
            // already emptied above; clearing it keeps stale groups from being spawned later.
            if (mAwaitAddCorpsDataList != null)
            {
                mAwaitAddCorpsDataList.Clear();
            }
        }

        //外部轮询
        public void UpdateExt(float curFightTime)
        {
            // Without a battle manager nothing is released. Because times are not stored, every
            // group already past due is released on the first poll after SetBattleManager.
            if (m_BattleManager == null)
            {
                return;
            }

            // The self camp is checked before the enemy camp on every tick, so on the same tick
            // self groups get the lower Tids.
            CheckAwaitRelierfTroopDic(ref m_SelfBattleAwaitIrdersRelierfTroopData, curFightTime);
            CheckAwaitRelierfTroopDic(ref m_EnemyBattleAwaitIrdersRelierfTroopData, curFightTime);
        }

        public void CheckAwaitRelierfTroopDic(ref List<BattleAwaitIrdersRelierfTroop> nAwaitIrdersRelierfTroopData, float curFightTime)
        {
            if (nAwaitIrdersRelierfTroopData != null && nAwaitIrdersRelierfTroopData.Count > 0)
            {
                for (int i = 0; i < nAwaitIrdersRelierfTroopData.Count; i++)
                {
                    // A group is released only when it has corps, has not been released yet, and
                    // is due. For example, with _FightTime 30 it waits at 29.5 and is released at
                    // 30.0.
                    if (nAwaitIrdersRelierfTroopData[i]._corpsDatas != null && nAwaitIrdersRelierfTroopData[i]._corpsDatas.Count > 0
                        && !nAwaitIrdersRelierfTroopData[i]._isFighting && curFightTime >= nAwaitIrdersRelierfTroopData[i]._FightTime)
                    {
                         // A talk group is not spawned here. It joins mAwaitAddCorpsDataList and
                         // the talk id goes to Lua, and the spawn waits for AddCorpsByAwaitList.
                         // If no callback is set the group is still queued.
                         if (nAwaitIrdersRelierfTroopData[i]._talkId > 0)   //添加对话可
                          {
                               mAwaitAddCorpsDataList.Add(nAwaitIrdersRelierfTroopData[i]);
                 
                              if (null != mAddTroopsCallback)
                              {
                                  mAddTroopsCallback.BeginPCall();
                                  mAddTroopsCallback.Push(nAwaitIrdersRelierfTroopData[i]._talkId);
                                  mAddTroopsCallback.PCall();
                                  mAddTroopsCallback.EndPCall();
                              }
                         }
                         else
                         {
                             // A group with no talk id is spawned at once, one AddOneNewTroop call
                             // per corps.
                             for (int j = 0; j < nAwaitIrdersRelierfTroopData[i]._corpsDatas.Count; j++)
                             {
                                 nAwaitIrdersRelierfTroopData[i]._corpsDatas[j].Tid = (uint)m_curUseTid;

                                 // Tids step by 50 for each corps. Starting at 1000, three corps
                                 // get 1000, 1050 and 1100.
                                 m_curUseTid += 50;

                                 m_BattleManager.AddOneNewTroop(nAwaitIrdersRelierfTroopData[i]._corpsDatas[j], nAwaitIrdersRelierfTroopData[i]._camp);
                             }
                         }
                        // Set for both branches, so a queued talk group is not queued a second
                        // time on later ticks.
                        nAwaitIrdersRelierfTroopData[i]._isFighting = true;
                    }
                }
            }
        }

        /// <summary>
        /// 从Lua层添加怪物进来
        /// </summary>
        public void AddCorpsByAwaitList()
        {
            // m_BattleManager is used without a null check, so SetBattleManager must have run.
            // _corpsDatas is never null here because only groups that passed the non-empty check
            // get queued.
            for (int i = 0; i < mAwaitAddCorpsDataList.Count; i++)
            {
                for (int j = 0; j < mAwaitAddCorpsDataList[i]._corpsDatas.Count; j++)
                {
                    mAwaitAddCorpsDataList[i]._corpsDatas[j].Tid = (uint)m_curUseTid;

                    m_curUseTid += 50;

                    m_BattleManager.AddOneNewTroop(mAwaitAddCorpsDataList[i]._corpsDatas[j], mAwaitAddCorpsDataList[i]._camp);
                }
            }

            // Emptied after spawning so the same groups are not added again on the next call.
            mAwaitAddCorpsDataList.Clear();
        }


        /// <summary>
        /// 设置战场管理器
        /// </summary>
        /// <param name="battleManager"></param>
        public void SetBattleManager(BattleManager battleManager)
        {
            m_BattleManager = battleManager;
        }

        //战斗界面初始化了增员数据
        public void InitReliefTroopsData(int reliefTroopsId)
        {
            // Config is loaded or taken from the cache first. The previous battle's groups are
            // then cleared before new ones are built.
            InitReliefTroopsConfig(reliefTroopsId);
            ClearCorpsDataList(); 

            // The id is still missing here when it was 0 or less, or when Lua returned no result.
            if (mAllBattleReliefTroopsDataDic == null || !mAllBattleReliefTroopsDataDic.ContainsKey(reliefTroopsId))//不包含这个键值则返回
            {
                return;
            }

            List<BattleReliefTroopsData> reliefDataList = mAllBattleReliefTroopsDataDic[reliefTroopsId];

            if (reliefDataList == null || reliefDataList.Count <= 0)
            {
                return;
            }

            bool emSelfTmp = false, emEnemyTmp = false;

            for (int i = 0; i < reliefDataList.Count; i++)
            {
                BattleReliefTroopsData reliefTroopsData = reliefDataList[i];
                if (reliefTroopsData != null)
                {
                    // A missing monster group ends the whole build with return. Rows already
                    // processed stay in their lists and the rows after it are skipped.
                    CopyNpcGroupInfo copyNpcGroupInfo = m_ConfigManager.GetCopyNPCGroupInfo(reliefTroopsData._monsterId);

                    if (copyNpcGroupInfo == null)
                    {
                        return;
                    }

                    // Type 0 marks a reverse group; every other type value is a normal group.
                    bool bisEm = ((reliefTroopsData._type == 0) ? true : false);//是否 反向
                    int bPos = reliefTroopsData._camp;

                    //只加一次反向增兵， 否则会不停地往一个位置增加进去
                    if (bisEm && ((bPos == 1 && emSelfTmp == true) || (bPos == 2 && emEnemyTmp == true)))
                    {
                        continue;
                    }

                    BattleAwaitIrdersRelierfTroop tmpCorpsData = new BattleAwaitIrdersRelierfTroop();
                    tmpCorpsData._FightTime = reliefTroopsData._time;
                    tmpCorpsData._talkId = reliefTroopsData._talkId;
                    tmpCorpsData._camp = reliefTroopsData._camp;
                    tmpCorpsData._isFighting = false;

                    // Produces one CorpsData for each monster id whose head count is positive; ids
                    // with zero or negative counts add nothing.
                    foreach (KeyValuePair<int, int> pair in copyNpcGroupInfo.MonsIdDic)
                    {
                        int monsterId = pair.Key;
                        int nHeadCount = pair.Value;

                        if (nHeadCount > 0)
                        {
                            CorpsData corpsData = new CorpsData(nHeadCount, 0, monsterId, copyNpcGroupInfo);

                            if (tmpCorpsData._corpsDatas == null)
                            {
                                tmpCorpsData._corpsDatas = new List<CorpsData>();
                            }

                            tmpCorpsData._corpsDatas.Add(corpsData);
                        }
                    }

                    // Reverse groups go to the Em lists. Camp 1 goes to the self list and any
                    // other camp to the enemy list.
                    if (bisEm)//反向
                    {
                        if (bPos == 1)
                        {
                            if (m_SelfEmReliefTroopsCorpsDataList == null)
                            {
                                m_SelfEmReliefTroopsCorpsDataList = new List<BattleAwaitIrdersRelierfTroop>();
                            }
                            m_SelfEmReliefTroopsCorpsDataList.Add(tmpCorpsData);

                            emSelfTmp = true;
                        }
                        else
                        {
                            if (m_EnemyEmReliefTroopsCorpsDataList == null)
                            {
                                m_EnemyEmReliefTroopsCorpsDataList = new List<BattleAwaitIrdersRelierfTroop>();
                            }
                            m_EnemyEmReliefTroopsCorpsDataList.Add(tmpCorpsData);

                            emEnemyTmp = true;
                        }
                    }
                    else//正常
                    {
                        // Normal groups go to the waiting lists that UpdateExt polls. Camp 1 goes
                        // to the self list and any other camp to the enemy list.
                        if (bPos == 1)
                        {
                            if (m_SelfBattleAwaitIrdersRelierfTroopData == null)
                            {
                                m_SelfBattleAwaitIrdersRelierfTroopData = new List<BattleAwaitIrdersRelierfTroop>();
                            }
                            m_SelfBattleAwaitIrdersRelierfTroopData.Add(tmpCorpsData);
                        }
                        else
                        {
                            if (m_EnemyBattleAwaitIrdersRelierfTroopData == null)
                            {
                                m_EnemyBattleAwaitIrdersRelierfTroopData = new List<BattleAwaitIrdersRelierfTroop>();
                            }
                            m_EnemyBattleAwaitIrdersRelierfTroopData.Add(tmpCorpsData);
                        }
                    }
                }
            }
        }

        public void InitReliefTroopsConfig(int nId)
        {
            // Ids of 0 or less are ignored. An id already cached returns at once, so the Lua data
            // is read only once for each id.
            if (nId <= 0)
            {
                return;
            }

            if (mAllBattleReliefTroopsDataDic.ContainsKey(nId))
            {
                return;
            }

            // The first return value is cast to a LuaTable whose values are expected to be row
            // tables.
            object[] objs = Util.CallMethod("BaseReliefTroopsDataMgr", "GetDataByReliefTroopsId", nId);

            if (objs == null || objs.Length == 0)
            {
                return;
            }

            var reliefDataList = new List<BattleReliefTroopsData>(); 

            if (objs != null && objs.Length > 0)
            {
                LuaTable retTable = (LuaTable)objs[0];

                LuaDictTable itemDictTable = retTable.ToDictTable();
                Hashtable itemHashtable = itemDictTable.ToHashtable();

                // Hashtable enumeration order is not defined, so the row order in the list may
                // differ from the Lua table. That order decides which reverse row is kept for each
                // camp.
                foreach (DictionaryEntry entry in itemHashtable)
                {
                    LuaTable itemDataTable = (LuaTable)entry.Value;

                    int type = Util.GetLuaTableValue<int>(itemDataTable, "type");
                    var reliefTroopsData = new BattleReliefTroopsData();
                    reliefTroopsData._type          = type;
                    reliefTroopsData._reliefTroopsId = Util.GetLuaTableValue<int>(itemDataTable, "reliefTroopsId");
                    reliefTroopsData._monsterId     = Util.GetLuaTableValue<int>(itemDataTable, "formation");
                    reliefTroopsData._time          = Util.GetLuaTableValue<int>(itemDataTable, "time");
                    reliefTroopsData._location      = Util.GetLuaTableValue<int>(itemDataTable, "location");
                    reliefTroopsData._talkId = Util.GetLuaTableValue<int>(itemDataTable, "talkId");
                    reliefTroopsData._camp = Util.GetLuaTableValue<int>(itemDataTable, "camp");

                    reliefDataList.Add(reliefTroopsData);
                }
            }

            // Cached for good, so later calls with this id return at the ContainsKey check above.
            mAllBattleReliefTroopsDataDic.Add(nId, reliefDataList);
        }

        public void SetAddTroopsCallback(LuaFunction nCallback)
        {
            // Any previous callback is ended and disposed before the new one is stored.
            RemovAddTroopsCallback();

            mAddTroopsCallback = nCallback;
        }

        public void RemovAddTroopsCallback()
        {
            if (null != mAddTroopsCallback)
            {
                // EndPCall is called before Dispose, and the field is then set to null so a second
                // removal does nothing.
                mAddTroopsCallback.EndPCall();
                mAddTroopsCallback.Dispose();
                mAddTroopsCallback = null;
            }
        }
    }
}
