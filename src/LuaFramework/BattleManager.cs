/*
 * Drives a battle scene from loading to teardown: it finds the battlefield objects, runs a
 * frame-by-frame loading queue, places troops, sets up weapons and god skills, starts the fight
 * and releases everything when destroyed. Start registers onSceneInitFinish and onLoadingStep by
 * name. onSceneInitFinish fills m_BattleLoadingOptionDic with one entry per loading step.
 * onLoadingStep then starts BattleLoading, which handles at most one ready step per pass and
 * reports progress until the dictionary is empty. Troop creation always ends in Attend_A_War,
 * which adds a CTroop component to the battlefield object, registers it in _troopObjDic by tid and
 * adds its max HP to the side totals. Most work is delegated to singleton managers such as
 * BattleResourcesManager, BattlePrefabManager and BattlefieldLogic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class BattleManager : MonoBehaviour
    {

        #region Properties
        /// <summary>
        /// Returns the same dictionary instance that InitTroopOnWar creates and ShutOut clears and
        /// sets to null. Before the first troop setup and after shutdown it is null, and most
        /// lookups below then return false, null or 0.
        /// </summary>
        public Dictionary<uint, CTroop> TroopObjDic
        {
            get
            {
                return _troopObjDic;
            }
        }

        /// <summary>
        /// 部队总生命值
        /// </summary>
        public int TroopTotalHp
        {
            // Holds the running sum of CtroopMaxHp for camp-1 troops added through Attend_A_War.
            // InitTroopOnWar and ShutOut reset it to zero; the setter overwrites the total
            // outright.
            set
            {
                m_troopTotalHp = value;
            }
            get
            {
                return m_troopTotalHp;
            }
        }

        /// <summary>
        /// 部队总生命值
        /// </summary>
        public int TroopOpTotalHp
        {
            // Despite sharing the summary text above, this holds the running max-HP total for
            // camp-2 troops, filled by Attend_A_War and reset together with TroopTotalHp.
            set
            {
                m_troopOpTotalHp = value;
            }
            get
            {
                return m_troopOpTotalHp;
            }
        }

        /// <summary>
        /// 战斗暂停
        /// </summary>
        public bool Pause
        {
            // Only stores the flag; SetPause is the path that also forwards the pause to
            // battleLogic.
            set
            {
                _iPause = value;
            }
            get
            {
                return _iPause;
            }
        }
        /// <summary>
        /// 战斗游戏结束
        /// </summary>
        public bool IsGameOver
        {
            // Reset to false in Awake and set to true by the SetGameOver coroutine once its delay
            // has passed.
            set
            {
                _isGameOver = value;
            }
            get
            {
                return _isGameOver;
            }
        }
        #endregion


        #region 生命周期
        /** 
        * \fn void Awake()
        * \brief 生命周期
        */
        void Awake()
        {
            // The order matters here: the scene references found next must exist before
            // InitBaseData adds the logic component and looks up the god effect point.
            _isGameOver = false;

            //初始化战斗技能管理器
            m_BattleSkillsManager = BattleSkillsManager.Instance;

            //找一些数据绑定
            battleRoot = GameObject.Find("BattleRoot");
            // Each lookup assumes the named child exists. A missing child makes the .gameObject
            // access throw, and every later step depends on these references.
            battleField = battleRoot.transform.Find("battlefield").gameObject;
            embattleObject = battleField.transform.Find("embattle").gameObject;
            embattleObject_2 = battleField.transform.Find("embattle_2").gameObject;
            ambushManager = battleField.transform.Find("ambushManager").gameObject;

            // LevelManager and ConfigManager are created or fetched through AddManager, but
            // CorpsDataManager is only fetched, so it must already be registered when this runs.
            m_levelManager = AppFacade.Instance.AddManager<LevelManager>("LevelManager");
            m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            m_corpsDataManager = AppFacade.Instance.GetManager<CorpsDataManager>("CorpsDataManager");

            // The skills manager gets the config manager before any skill data is loaded, and the
            // CG manager keeps this instance for later calls back into it.
            BattleSkillsManager.Instance.SetConfigManagerInstance(m_ConfigManager);
            BattleCGManager.Instance.SetBattleManager(this);

            // Needs battleField and battleRoot from the lookups above, because it adds
            // BattlefieldLogic to battleField and finds GodEffectPoint under battleRoot.
            InitBaseData();

            // Stays null until LoadResGodSkillExt loads the god transform prefab during the
            // EInitGodAndWeaponToPool step.
            m_Light_God = null;
            UnityEngine.Debug.Log("------------战斗管理器获取战斗根节点-------------------");
        }

        /// <summary>
        /// Called through the event registered in Start once the static scene has loaded. It resets
        /// the loading state so that each load starts with a full step list and zero progress.
        /// </summary>
        public void onSceneInitFinish(int mapID)
        {
            Debug.Log("------------战斗静态场景加载完成-------------------");

            initConfigs(null);
            m_CurLoadingProgressValue = 0;
            // Rebuilds the step queue before the first progress report, so the Count check in
            // SetLoadingProgress sees the full list and does not jump straight to 100.
            InitLoadingOptionList();
            // Reuses the unit-transform lookup if it already exists, so a reload starts with it
            // empty instead of holding units from an earlier battle.
            if (mAllUnitTransDic == null)
            {
                mAllUnitTransDic = new Dictionary<Transform, CUnit>();
            }
            else
            {
                mAllUnitTransDic.Clear();
            }

            if (SoundController.Instance != null)
            {
                SoundController.Instance.SetBattleFightReady(true);
                SoundController.Instance.BGMPlay("battleBGM", SoundController.eResType.BGM);
                SoundController.Instance.InitBattleSoundData();
            }

            // The first progress report passes step 1. The loading steps that follow report step
            // 2, and the last report is switched to step 3 inside SetLoadingProgress.
            SetLoadingProgress(1);
        }

        /// <summary>
        /// Fills the loading queue with one false entry per enum value, starting at EInitEnemyData
        /// and counting up by one while the integer value stays below 20. BattleLoading later
        /// removes entries as they are handled and reads the bool as a ready flag for pooling
        /// steps.
        /// </summary>
        void InitLoadingOptionList()
        {
            if (m_BattleLoadingOptionDic == null)
            {
                m_BattleLoadingOptionDic = new Dictionary<ELOADINGTYPE, bool>();
            }
            m_BattleLoadingOptionDic.Clear();

            ELOADINGTYPE et = ELOADINGTYPE.EInitEnemyData;
            //默认都等于false
            while ((int)et < 20)
            {
                m_BattleLoadingOptionDic.Add(et, false);
                et = (ELOADINGTYPE)(++et);
            }
        }

        /// <summary>
        /// Loads the god-skill prefabs for the given hero config id. The cut-in and skill effect go
        /// under godEffectPoint, and the transform effect goes under the main camera. All three are
        /// left inactive for later activation through the getters. Nothing loads if the config
        /// lookup fails or godEffectPoint is missing.
        /// </summary>
        void LoadResGodSkillExt(int godId)
        {
            var cId = m_ConfigManager.getBaseHeroInfoById(godId);
            if (cId != null)
            {
                if (null != godEffectPoint)
                {
                    // Each prefab is taken from the pool under a config resource name. A null
                    // result skips only that object, so the others can still load.
                    godSkillCutInObject = BattlePrefabManager.Instance.GetGodPrefabFromPool(cId.resourse1Perfabs, 1);
                    if (godSkillCutInObject != null)
                    {
                        godSkillCutInObject.name = cId.resourse1Perfabs;
                        godSkillCutInObject.transform.parent = godEffectPoint.transform;
                        godSkillCutInObject.transform.localPosition = Vector3.zero;
                        godSkillCutInObject.SetActive(false);
                    }

                    godSkillObject = BattlePrefabManager.Instance.GetGodPrefabFromPool(cId.resourse2Perfabs, 1);
                    if (godSkillObject != null)
                    {
                        godSkillObject.name = cId.resourse2Perfabs;
                        godSkillObject.transform.parent = godEffectPoint.transform;
                        godSkillObject.transform.localPosition = Vector3.zero;
                        godSkillObject.SetActive(false);
                        // m_godSkillId is recorded only when the main skill object loads, so
                        // GetGodSkillId keeps its earlier value if that prefab is missing.
                        m_godSkillId = godId;
                    }

                    //神技能变身prefab
                    GameObject light_godObj = null;
                    // The transform effect sits under Camera.main with zero local position and
                    // rotation, so it follows the camera. This needs a camera tagged MainCamera in
                    // the scene.
                    light_godObj = BattlePrefabManager.Instance.GetGodPrefabFromPool(cId.resourse3Perfabs, 1);
                    if (light_godObj != null)
                    {
                        light_godObj.transform.parent = Camera.main.transform;
                        light_godObj.transform.localPosition = Vector3.zero;
                        light_godObj.transform.localRotation = Quaternion.identity;
                        light_godObj.SetActive(false);

                        m_Light_God = light_godObj;
                    }
                }
            }


        }

        /// <summary>
        /// Getters for the god-skill objects set by LoadResGodSkillExt. They return null or the
        /// previous id until that step has run.
        /// </summary>
        public GameObject GetLight_God()
        {
            return m_Light_God;
        }

        void ReleaseResGodSkillExt(int godId)
        {

        }

        /// <summary>
        /// 载入战斗技能所需资源
        /// </summary>
        public void LoadResGodSkill(int godId)
        {
        }

        /// <summary>
        /// 释放战斗技能所需资源
        /// </summary>
        public void ReleaseResGodSkill(int godId)
        {
        }

        public GameObject GetGodSkillObject()
        {
            return godSkillObject;
        }

        public GameObject GetGodSkillCutInObject()
        {
            return godSkillCutInObject;
        }

        public int GetGodSkillId()
        {
            return m_godSkillId;
        }

        public GameObject GetGodEffectPoint()
        {
            return godEffectPoint;
        }

        /// <summary>
        /// Reacts to loading-step events for map 1 only. Step 1 starts the loading queue, step 2
        /// only keeps the flags in the loading state, and step 3 ends loading, asks Lua to show the
        /// battle UI and closes the loading screen. These step values match those
        /// SetLoadingProgress passes to SetToProgress.
        /// </summary>
        public void onLoadingStep(int mapID, int step)
        {
            // Battle进入只需要加载一个场景，其他情况根据mapID判断
            if (mapID == 1)
            {
                if (step == 1)
                {
                    m_LoadingStart = true;
                    m_LoadingEnd = false;
                    // Starts the self-restarting BattleLoading chain. A second step-1 event while
                    // the queue is still non-empty would run a second chain over the same
                    // dictionary.
                    StartCoroutine(BattleLoading());
                }
                else if (step == 2)
                {
                    m_LoadingStart = true;
                    m_LoadingEnd = false;
                }
                else if (step == 3)
                {
                    m_LoadingStart = false;
                    m_LoadingEnd = true;
                    // The battle UI is shown only at step 3, when SetLoadingProgress reached 100
                    // or emptied the queue, so it never appears before all steps have run.
                    m_levelManager.DoLuaString("GlobalFunc:ShowBattleUi(0)");
                    m_levelManager.UnDoLoading();

                    if (SoundController.Instance != null)
                    {
                        SoundController.Instance.SetBattleFightReady(true);
                    }
                }
            }
        }

        /** 
         * \fn void Start()
         * \brief 生命周期
         */
        void Start()
        {
            print("BattleManager::start()");
            // Both callbacks are registered by method name, so renaming onSceneInitFinish or
            // onLoadingStep breaks the link silently. ShutOut deregisters the same names.
            Mina.Event.registerIn("onSceneInitFinish", this, "onSceneInitFinish");
            Mina.Event.registerIn("onLoadingStep", this, "onLoadingStep");
            Debug.Log("----------------战斗管理器---注册回调函数---------------");
        }


        /// <summary>
        /// Works the loading queue as a polling state machine. It waits one frame, then scans the
        /// remaining steps in enumeration order and handles the first one whose preconditions hold.
        /// That step is removed and progress is reported, and then a fresh copy of this coroutine
        /// is started. A pass that handles nothing still restarts, so blocked steps are checked
        /// again every frame. The chain ends once a pass finds the dictionary empty.
        /// </summary>
        IEnumerator BattleLoading()
        {
            // Spreads the work so that at most one step runs per frame, which keeps the loading
            // screen responsive.
            yield return null;

            if (m_BattleLoadingOptionDic != null && m_BattleLoadingOptionDic.Count > 0)
            {
                // Each pass scans from the start, so a step that was blocked earlier is retried
                // before later steps.
                Dictionary<ELOADINGTYPE, bool>.Enumerator em = m_BattleLoadingOptionDic.GetEnumerator();
                while (em.MoveNext())
                {
                    bool isHandle = false;
                    var optionPair = em.Current;
                    switch (optionPair.Key)
                    {
                        // Sets m_modeOfOperation to 1, which later selects the embattle data key
                        // in Attend_Custom_War and the weapon setup in InitWeaponAndGod. It also
                        // passes the pooling key on to the self preload.
                        case ELOADINGTYPE.EPreLoadSelfData:
                            {
                                isHandle = true;
                                m_modeOfOperation = 1;
                                BattlePrefabManager.Instance.PreLoadBattleUIEffect();
                                BattleWarriorManager.Instance.ClearSelfWarriorNameDic();
                                BattleResourcesManager.Instance.OnLoadingEmbattleData(ref BattleResourcesManager.Instance.m_selfDoBattleData, "embattlelimitData");
                                BattleResourcesManager.Instance.OnLoadingMyCorpsData();
                                BattleResourcesManager.Instance.OnLoadingDoBattleReliefTroopsData();
                                // The preload receives the queue and the EInitSelfUnitObjToPool
                                // key. That key's bool must become true before the matching
                                // pooling case below will run.
                                BattlePrefabManager.Instance.PreLoadSelfBattleRes(m_BattleLoadingOptionDic, ELOADINGTYPE.EInitSelfUnitObjToPool, true);
                            }
                            break;
                        case ELOADINGTYPE.EInitEnemyData:
                            {
                                isHandle = true;
                                InitEnemyData();
                                // Enemy data is read first so that the enemy preload knows which
                                // resources to fetch. The pooling step is keyed to
                                // EInitEnemyUnitObjToPool.
                                BattlePrefabManager.Instance.PreLoadEnemyBattleRes(m_BattleLoadingOptionDic, ELOADINGTYPE.EInitEnemyUnitObjToPool, true);
                            }
                            break;
                        case ELOADINGTYPE.EInitSelfUnitObjToPool:
                            {
                                // Pooling runs only after its preload step has been removed from
                                // the queue and its ready flag is true. Until then this case
                                // leaves isHandle false and waits for a later pass.
                                if (!m_BattleLoadingOptionDic.ContainsKey(ELOADINGTYPE.EPreLoadSelfData) && optionPair.Value)
                                {
                                    BattlePrefabManager.Instance.CreateUnitPrefabToObjPool(1);
                                    isHandle = true;
                                }
                            }
                            break;
                        case ELOADINGTYPE.EInitSelfSkillsObjToPool:
                            {
                                if (!m_BattleLoadingOptionDic.ContainsKey(ELOADINGTYPE.EPreLoadSelfSkillsAB) && optionPair.Value)
                                {
                                    BattlePrefabManager.Instance.CreateSkillsPrefabToObjPool(1);
                                    isHandle = true;
                                }
                            }
                            break;
                        case ELOADINGTYPE.EInitEnemySkllsObjToPool:
                            {
                                if (!m_BattleLoadingOptionDic.ContainsKey(ELOADINGTYPE.EPreLoadEnemySkillsAB) && optionPair.Value)
                                {
                                    BattlePrefabManager.Instance.CreateSkillsPrefabToObjPool(2);
                                    isHandle = true;
                                }
                            }
                            break;
                        case ELOADINGTYPE.EInitEnemyUnitObjToPool:
                            {
                                if (!m_BattleLoadingOptionDic.ContainsKey(ELOADINGTYPE.EInitEnemyData) && optionPair.Value)
                                {
                                    BattlePrefabManager.Instance.CreateUnitPrefabToObjPool(2);
                                    isHandle = true;
                                }
                                break;
                            }


                        // Troops are placed only when both unit pools are filled and the
                        // navigation mesh has finished baking. Otherwise this step is retried
                        // every frame.
                        case ELOADINGTYPE.EInitTroopOnWar:
                            {
                                if (!m_BattleLoadingOptionDic.ContainsKey(ELOADINGTYPE.EInitEnemyUnitObjToPool)
                                        && !m_BattleLoadingOptionDic.ContainsKey(ELOADINGTYPE.EInitSelfUnitObjToPool)
                                        && BattleMapManager.Instance.NavMeshIsBakeFinish())
                                {
                                    InitTroopOnWar();
                                    isHandle = true;
                                }
                                break;
                            }

                        case ELOADINGTYPE.EInitBattleBuilding:
                            {
                                InitBattleBuilding();
                                isHandle = true;
                                break;
                            }

                        case ELOADINGTYPE.EInitWeaponAndGod:
                            {
                                InitWeaponAndGod();
                                // Weapon and god data must be decided here first, because the
                                // preload reads which resources to fetch from them.
                                // EInitGodAndWeaponToPool then waits on its flag.
                                BattlePrefabManager.Instance.PreaLoadWeaponAndGodRes(m_BattleLoadingOptionDic, ELOADINGTYPE.EInitGodAndWeaponToPool, true);
                                isHandle = true;
                                break;
                            }

                        // Scene objects and ambush data load only after both unit pools have been
                        // filled.
                        case ELOADINGTYPE.EInitScenceObj:
                            {
                                if (!m_BattleLoadingOptionDic.ContainsKey(ELOADINGTYPE.EInitEnemyUnitObjToPool)
                                        && !m_BattleLoadingOptionDic.ContainsKey(ELOADINGTYPE.EInitSelfUnitObjToPool))
                                {
                                    InitScenceObj();
                                    isHandle = true;
                                }
                                break;
                            }
                        case ELOADINGTYPE.EInitBattleUI:
                            {
                                // The UI step runs only when it is the last key left. fightReady
                                // and the Lua UI load therefore see every other step finished,
                                // including logical data and buildings.
                                if (m_BattleLoadingOptionDic.Count == 1)
                                {
                                    fightReady(
                                        BattleResourcesManager.Instance.AmbushDic,
                                        myWeaponData,
                                        otherWeaponData,
                                        null,
                                        null,
                                        BattleResourcesManager.Instance.GetLordStruct(Camp.Self),
                                        BattleResourcesManager.Instance.GetLordStruct(Camp.Enemy)
                                        );
                                    InitBattleUI();
                                    isHandle = true;
                                }
                                break;
                            }

                        case ELOADINGTYPE.EInitLogicalData:
                            {

                                InitLogicalData();
                                isHandle = true;
                                break;
                            }

                        case ELOADINGTYPE.EInitGodAndWeaponToPool:
                            {
                                if (!m_BattleLoadingOptionDic.ContainsKey(ELOADINGTYPE.EInitWeaponAndGod) && optionPair.Value)
                                {
                                    BattlePrefabManager.Instance.CreateWeaponAndGodPrefabToPoll();
                                    // The god-skill prefabs are loaded only after the weapon and
                                    // god pools exist. They use m_CurGodId as set by
                                    // InitWeaponAndGod.
                                    LoadResGodSkillExt(BattleResourcesManager.Instance.m_CurGodId);
                                    isHandle = true;
                                }
                                break;
                            }

                        case ELOADINGTYPE.EInitCorpsExtData:
                            {
                                BattleResourcesManager.Instance.OnLoadingAwaitReliefTroopsData();
                                // Loads the data for reserve troops and starts the preload of
                                // their extra resources, keyed to EInitCorpsExtObjToPool.
                                BattlePrefabManager.Instance.PreloadCorpsDataExtRes(m_BattleLoadingOptionDic, ELOADINGTYPE.EInitCorpsExtObjToPool, true);
                                isHandle = true;
                                break;
                            }

                        case ELOADINGTYPE.EInitCorpsExtObjToPool:
                            {
                                if (!m_BattleLoadingOptionDic.ContainsKey(ELOADINGTYPE.EInitCorpsExtData) && optionPair.Value)
                                {
                                    BattlePrefabManager.Instance.CreateCorpsDataExtPrefabToPoll();
                                    isHandle = true;
                                }
                                break;
                            }

                        // A marker step with no work; removing it only advances the progress bar.
                        case ELOADINGTYPE.ELoadBattleResABFinish:
                            {
                                isHandle = true;
                                break;
                            }
                        case ELOADINGTYPE.EInitBattleTalkData:
                            {
                                // The talk manager needs enemy data loaded first. It is created as
                                // a child of this object, and its talk id is set only when an NPC
                                // group is known.
                                if (!m_BattleLoadingOptionDic.ContainsKey(ELOADINGTYPE.EInitEnemyData))
                                {
                                    GameObject battleTalkMgrObject = new GameObject("battleTalkManagerObj");
                                    battleTalkMgrObject.transform.parent = gameObject.transform;

                                    BattleTalkManager btm = battleTalkMgrObject.AddComponent<BattleTalkManager>();

                                    if (BattleResourcesManager.Instance.mCurNpcGroupInfo != null)
                                    {
                                        btm.InitCurBattleTlakInfo(BattleResourcesManager.Instance.mCurNpcGroupInfo.battleTalkId);
                                    }
                                    isHandle = true;
                                }
                                break;
                            }
                        case ELOADINGTYPE.ELoadOtherPrefabObj:
                            {
                                BattlePrefabManager.Instance.LoadOhterPrefabObj();
                                isHandle = true;
                                break;
                            }

                        case ELOADINGTYPE.EPreLoadSelfSkillsAB:
                            {
                                BattlePrefabManager.Instance.PreLoadSelfSkillsRes(m_BattleLoadingOptionDic, ELOADINGTYPE.EInitSelfSkillsObjToPool);
                                isHandle = true;
                                break;
                            }
                        case ELOADINGTYPE.EPreLoadEnemySkillsAB:
                            {
                                BattlePrefabManager.Instance.PreLoadEnemySkillsRes(m_BattleLoadingOptionDic, ELOADINGTYPE.EInitEnemySkllsObjToPool);
                                isHandle = true;
                                break;
                            }
                    }

                    // The break right after Remove stops the enumeration at once, so the
                    // enumerator is never advanced after the dictionary has changed. This also
                    // limits each pass to one step.
                    if (isHandle)
                    {
                        //去除已经处理过的键
                        m_BattleLoadingOptionDic.Remove(optionPair.Key);

                        //每处理完一个
                        SetLoadingProgress();
                        break;
                    }
                }

                //启动下一轮操作
                StartCoroutine(BattleLoading());
            }
        }

        /** 
        * \fn void InitTroopOnWar()
        * \brief 设置战斗双方部队信息
        */
        void InitTroopOnWar()
        {
            // Builds fresh troop and square-info dictionaries and zeroes both HP totals. It then
            // fills square info for both camps and spawns every troop through initField.
            m_unitSquareInfoDic = new Dictionary<uint, UnitSquareInfo>();
            _troopObjDic = new Dictionary<uint, CTroop>();

            m_troopTotalHp = 0;
            m_troopOpTotalHp = 0;

            // InitArmy adds the enemy squares first and then the own ones. initField then spawns
            // all of them and empties the dictionary.
            InitArmy(ref m_unitSquareInfoDic);
            initField(ref m_unitSquareInfoDic);
        }
        /** 
         * \brief 加载阵型更新信息
         */
        private void InitEnemyData()
        {
            // Binds the two embattle grid objects before the copy and monster tables are read, so
            // positions can be resolved against them.
            BattleResourcesManager.Instance.OnLoadingEmbattleObject(embattleObject, embattleObject_2);
            BattleResourcesManager.Instance.OnloadingCopyData();
            //由于怪物的数据是通过copylevelGroup拿到。因此需要等copy相关表加载完毕后，再加载怪物表
            BattleResourcesManager.Instance.OnLoadMonsterPointCorpsData();
            // Runs after the monster data is loaded, so the battle resources are built from
            // complete copy and monster data.
            BattleResourcesManager.Instance.initBattleRes();
        }
        /** 
         * \fn void InitBaseData()
         * \brief 初始化战斗基础数据
         */
        void InitBaseData()
        {
            //battleLogic
            battleLogic = battleField.AddComponent<BattlefieldLogic>();
            // BattlefieldLogic lives on battleField and holds a reference back here. fightReady,
            // fightStart and the troop methods go through it.
            battleLogic.SetBattleManager(this);
            // Assumes a GodEffectPoint child under BattleRoot; LoadResGodSkillExt skips loading
            // when this reference is null.
            godEffectPoint = battleRoot.transform.Find("GodEffectPoint").gameObject;

            //如果战斗地图模型是个prefab
            BattleMapManager.Instance.SetAttached(battleField.transform.Find("terrain").gameObject);

            //战斗场景部队动作计时管理器
            BattleReliefTroopsManager.Instance.SetBattleManager(this);
        }
        /** 
         * \brief 初始化战斗数据
         */
        void InitScenceObj()
        {
            // Reads ambush markers under the ambushManager object and builds the own corps list
            // before the terrain is updated from the current battle map.
            BattleResourcesManager.Instance.OnLoadingAmbushData(ambushManager);
            BattleResourcesManager.Instance.InitMyCorpsDataList();
            //地图更新
            BattleMapManager.Instance.UpdateTerrains(BattleResourcesManager.Instance.m_BattleMap);
            SoundController.Instance.LoadAudioResource("Audio/BattleAudio/Common");
        }

        void InitLogicalData()
        {
            // Sets the privilege buffs, then the class counter table, then the level factor, all
            // on battleLogic.
            UpdateBattlePrivilegeBuff();
            UpdateProfessionalRestraintDic();
            UpdateLvDespicable();
        }

        /** 
        * \fn void InitBattleUI()
        * \brief 战斗UI
        * \remarks 
        */
        void InitBattleUI()
        {
            // Asks Lua to load the battle UI. This runs as the last loading step, after
            // fightReady.
            m_levelManager.DoLuaString("GlobalFunc:LoadingBattleUi(0)");
        }

        /** 
        * \fn void InitBattleBuilding()
        * \brief 
        * \remarks 初始化建筑
        */
        void InitBattleBuilding()
        {
            // Buildings are set up only when battleLogic exists. Otherwise the step is still
            // marked handled and buildings are skipped.
            if (battleLogic != null)
            {
                battleLogic.OnInitBuildingData(BattleResourcesManager.Instance.m_BuildingsData, this);
            }
        }

        /// <summary>
        /// 设置加载信息进度
        /// </summary>
        /// <param name="step">所属步骤</param>
        void SetLoadingProgress(int step = 2)
        {
            // Each report adds 100/21 ≈ 4.76 to the progress. With the first report from
            // onSceneInitFinish plus 20 handled steps, 21 reports reach 100.
            const float hundredvalue = 100.0f;
            float progressIncrement = hundredvalue / (float)(21);
            m_CurLoadingProgressValue += progressIncrement;

            // An empty queue forces exactly 100. This covers a float sum that ends just under 100,
            // or a count of steps that does not match 21.
            if (m_BattleLoadingOptionDic != null && m_BattleLoadingOptionDic.Count <= 0)
            {
                m_CurLoadingProgressValue = 100;
            }

            //将加载完成提到100处理
            if (m_CurLoadingProgressValue >= 100)
            {
                // Any report at or above 100 goes out as step 3, which onLoadingStep treats as
                // loading finished. Example: the 21st report gives 21 × 4.76 ≈ 100 and switches to
                // step 3.
                step = 3;
            }

            m_levelManager.SetToProgress(m_CurLoadingProgressValue, 0.01f, step);
        }

        /** 
        * \fn void OnDestroy()
        * \brief 生命周期OnDestroy
        */
        void OnDestroy()
        {
            // ShutOut deregisters events and releases troops, managers and battle logic. The
            // unit-transform map is then cleared and dropped.
            Debug.Log("---------------战斗管理器-----注销回调函数---------------");
            ShutOut();

            if (mAllUnitTransDic != null)
            {
                mAllUnitTransDic.Clear();
                mAllUnitTransDic = null;
            }
        }
        #endregion

        #region MethodList

        #region extern
        //方法001
        /** 
        * \fn Dictionary<string, uint> GetEmbattleTableDic
        * \brief 获取阵型配置
        * \remarks 方法001
        */
        public Dictionary<string, uint> GetEmbattleTableDic()
        {
            // The embattle accessors below pass straight through to BattleResourcesManager and add
            // no checks of their own.
            return BattleResourcesManager.Instance.EmbattleTable;
        }

        //方法002
        /** 
        * \fn List<CorpsData> GetCorpsOppDataList
        * \brief 获取防守方军团信息（精灵转魔石需要改成getter属性，添加该方法只是为了做个区分）
        * \remarks 方法002
        */
        public List<CorpsData> GetCorpsOppDataList()
        {
            return BattleResourcesManager.Instance.CorpsOppDataList;
        }

        //方法002
        /** 
        * \fn List<CorpsData> GetCorpsOwerDataList
        * \brief 获取玩家军团信息（CorpsOwerDataList这个名字有点怪，后控制精灵转魔石，让玩家属性取值也使用getter了）
        * \remarks 方法002
        */
        public List<CorpsData> GetCorpsOwerDataList()
        {
            return BattleResourcesManager.Instance.CorpsDataList;
        }

        //方法003
        /** 
        * \fn void SetEmbattleTable
        * \brief 设置阵型配置
        * \remarks 方法003
        */
        public void SetEmbattleTable(string key, uint tid)
        {
            BattleResourcesManager.Instance.SetEmbattleTable(key, tid);
        }

        //方法004
        /** 
        * \fn uint GetEmbattleTable
        * \brief 获取阵型配置
        * \remarks 方法004
        */
        public uint GetEmbattleTable(string key)
        {
            uint tid = BattleResourcesManager.Instance.GetEmbattleTable(key);
            return tid;
        }

        //方法101
        /** 
        * \fn string GetEmbattleKey
        * \brief 获取阵型key
        * \remarks 方法101
        */
        public string GetEmbattleKey(int tid)
        {
            string key = BattleResourcesManager.Instance.GetEmbattleKey(tid);
            return key;
        }

        //方法102
        /** 
        * \fn int GetEmbattlePlaceID
        * \brief 获取阵型ID
        * \remarks 方法102
        */
        public int GetEmbattlePlaceID(int tid)
        {
            // Turns a slot key into its number by removing the "embattleFrame_" prefix and parsing
            // the rest. Example: "embattleFrame_05" becomes 5. A key that is null, or whose
            // remainder is not an integer, throws.
            string key = BattleResourcesManager.Instance.GetEmbattleKey(tid);
            int placeID = 0;
            string tmp = "embattleFrame_";
            string tmp_string1 = key.Replace(tmp, string.Empty);
            placeID = int.Parse(tmp_string1);
            return placeID;
        }

        //方法005
        /** 
        * \fn bool SetEmbattleTableEffect
        * \brief 设置阵型配置高亮显示
        * \remarks 方法005
        */
        public bool SetEmbattleTableEffect(string embattleFramName)
        {
            // Always returns true, whatever the result of the highlight call.
            BattleResourcesManager.Instance.SetEmbattleTableEffect(embattleFramName);
            return true;
        }

        //方法006
        /** 
        * \fn Vector3 GetEmptyEmbattleTablePosition
        * \brief 获取空阵型位置
        * \remarks 方法006
        */
        public Vector3 GetEmptyEmbattleTablePosition()
        {
            Vector3 pos = BattleResourcesManager.Instance.GetEmptyEmbattleTablePosition();
            return pos;
        }

        //方法007
        /** 
        * \fn string GetEmptyEmbattleTableString
        * \brief 获取空阵型名称
        * \remarks 方法007
        */
        public string GetEmptyEmbattleTableString()
        {
            string name = BattleResourcesManager.Instance.GetEmptyEmbattleTableString();
            return name;
        }

        //方法008
        /** 
        * \fn bool UpdateEmbattleTableStatus
        * \brief 全部阵型刷新状态
        * \remarks 方法008
        */
        public bool UpdateEmbattleTableStatus(int status)
        {
            bool iView = BattleResourcesManager.Instance.UpdateEmbattleTableStatus(status);
            return iView;
        }

        //方法009
        /** 
        * \fn bool SetEmbattleTableStatus
        * \brief 设置阵型状态
        * \remarks 方法009
        */
        public bool SetEmbattleTableStatus(int nIndex, bool iSelect)
        {
            bool iView = BattleResourcesManager.Instance.SetEmbattleTableStatus(nIndex, iSelect);
            return iView;
        }

        //方法0010
        /** 
        * \fn bool SetEmbattleTableStatus_Upate
        * \brief 设置阵型状态、设置UI状态、刷新、使能
        * \remarks 方法0010
        */
        public bool SetEmbattleTableStatus_Upate(string embattleFramName, bool iSelect, bool enable)
        {
            bool iView = BattleResourcesManager.Instance.SetEmbattleTableStatus_Upate(embattleFramName, iSelect, enable);
            return iView;
        }

        //方法009
        /** 
        * \fn bool SetEmbattleTableStatus
        * \brief 设置阵型状态
        * \remarks 方法009
        */
        public bool SetEmbattleTableStatus(string embattleFramName, bool iSelect)
        {
            bool iView = BattleResourcesManager.Instance.SetEmbattleTableStatus(embattleFramName, iSelect);
            return iView;
        }

        //方法011
        /** 
        * \fn Vector3 GetEmbattlePosition
        * \brief 获取阵型位置坐标。
        * \remarks 方法011
        * 1-9，正9宫格坐标
        */
        public Vector3 GetEmbattlePosition(int camp, int placeID)
        {
            Vector3 newEmbattlePosition = BattleResourcesManager.Instance.GetEmbattlePosition(camp, placeID);
            return newEmbattlePosition;
        }

        //方法012
        /** 
        * \fn Vector3 GetEmbattlePosition
        * \brief 获取阵型位置坐标。
        * \remarks 方法012
        * 1-9，正9宫格坐标
        */
        public Vector3 GetEmbattlePosition(int camp, string embattleFramName)
        {
            Vector3 newEmbattlePosition = BattleResourcesManager.Instance.GetEmbattlePosition(camp, embattleFramName);
            return newEmbattlePosition;
        }
        /** 
        * \fn GameObject GetFGuiGameObject
        * \brief 脚底下的圆盘
        * \remarks 方法013
        */
        public GameObject GetFGuiGameObject(string name)
        {
            return BattlePrefabManager.Instance.GetBattleUIEffectObject(name);
        }

        /** 
        * \fn GameObject GetGodPrefabObject
        * \brief 创建神prefab
        * \remarks 方法014
        */
        public GameObject GetGodPrefabObject(string name)
        {
            return BattlePrefabManager.Instance.GetGodPrefabFromPool(name, 1);
        }


        #endregion

        #region 核心方法
        //增加一个故宫内没有部队时调用袭击敌人
        //0.选择地点 1.更新加载部队 2.加载成功ui
        //创建一支部队的隊形
        /** 
        * \fn void WereInFormations
        * \brief 创建一支部队
        * \remarks 
        *@_cid兼容部队，@_tid辅助部队唯一身份，x,y,z:部队中心位置，_camp阵营
        */
        public CTroop WereInFormations(int _cid, uint _tid, float x, float y, float z, int _camp, bool operate)
        {
            // Creates a troop for the first own corps that matches both tid and cid, is enabled
            // and is not yet in battle, and places it at the given point. It returns null if no
            // corps matches. DoBattle is not set here; SetForcesPosition does that when the
            // placement is confirmed.
            CTroop ctroop = null;
            for (int i = 0; i < GetCorpsOwerDataList().Count; i++)
            {
                CorpsData nCorpsData = GetCorpsOwerDataList()[i];
                if (nCorpsData.Tid == _tid && nCorpsData.BaseId == _cid && !nCorpsData.DoBattle && nCorpsData.Enable)
                {
                    BaseCorpsInfo nBaseCorpsInfo = m_ConfigManager.getBaseCorpsConfigId(nCorpsData.BaseId);
                    // The base config is copied before level and formation data are written into
                    // it, so the shared config entry stays unchanged.
                    BaseCorpsInfo nTmpBaseCorpsInfo = new BaseCorpsInfo(nBaseCorpsInfo);
                    m_corpsDataManager.UpdateBaseCorpsInfo(ref nTmpBaseCorpsInfo, nCorpsData);
                    BattleResourcesManager.Instance.UpdateBaseCorpsFormation(ref nCorpsData, ref nTmpBaseCorpsInfo, 1);
                    //部队数据
                    UnitSquareInfo unitSquareInfo = new UnitSquareInfo();
                    BattleWarriorManager.Instance.ParseBaseCorpsInfo(nTmpBaseCorpsInfo, ref unitSquareInfo);
                    unitSquareInfo._corpsid = nCorpsData.CorpsId;
                    unitSquareInfo._tid = nCorpsData.Tid;
                    unitSquareInfo._placePosition.x = x;
                    unitSquareInfo._placePosition.y = y;
                    unitSquareInfo._placePosition.z = z;
                    unitSquareInfo._camp = _camp;
                    unitSquareInfo._cid = _cid;
                    BattleWarriorManager.Instance.ParseUnitInfo(ref unitSquareInfo, _camp, nCorpsData.CorpsId, nCorpsData, 0);
                    BattleResourcesManager.Instance.UpdateUnitSquareInfo_Hp(ref unitSquareInfo, ref nCorpsData, 1);
                    // Created as a regular troop, not a support troop. _WereInFormations makes the
                    // next SetForcesPosition(true) attach battle logic once.
                    ctroop = Attend_A_War(ref unitSquareInfo, false);
                    ctroop._WereInFormations = true;
                    break;
                }
            }
            return ctroop;
        }

        /// <summary>
        /// 更新部队方位,在部队未进入战场是调用。
        /// </summary>
        /// <param name="troop">对象</param>
        /// <param name="x">x坐标</param>
        /// <param name="y">y坐标</param>
        /// <param name="z">z坐标</param>
        public Vector3 UpdateForcesPosition(CTroop troop, float x, float y, float z)
        {

            // Returns Vector3.zero both for a null troop and for one with no units left. Callers
            // cannot tell these cases from a real position at the origin.
            if (troop == null) { return Vector3.zero; }
            //如果剩余数量为0，不能上阵
            if (troop.UnitCount <= 0)
            {
                return Vector3.zero;
            }
            // The troop is oriented with its camp's embattle rotation, so enemy troops face along
            // embattle_2 when that object exists.
            Vector3 newPosition = troop.HandleOnPlacePostion(x, y, z, GetEmbattleRotation((Camp)troop.Camp));
            return newPosition;
        }

        //设置部队布阵状态，在部队还未进入战场时调用
        //1.设置部队阵型（部队录入战场阵型）2.对部队隊形表加了锁，这个时候删除部队，需要对锁解除。
        /// <summary>
        /// 设置部队布阵位置状态，在部队还未进入战场时调用
        /// </summary>
        /// <param name="nTroop"> 部队</param>
        /// <param name="iSure">  判断是删除还是确定添加数据</param>
        /// <returns>  </returns>
        /// <remarks>  </remarks>
        /// 1.设置部队阵型（部队录入战场阵型）2.对部队隊形表加了锁，这个时候删除部队，需要对锁解除。
        public bool SetForcesPosition(CTroop nTroop, bool iSure)
        {
            // Confirms a troop's placement when iSure is true, or removes it when false. It
            // returns true only if a matching corps entry had its DoBattle flag changed.
            bool iView = false;

            if (iSure)
            {
                if (nTroop == null) { iView = false; return iView; }
                for (int i = 0; i < GetCorpsOwerDataList().Count; i++)
                {
                    // Only the first own corps with this tid that is not yet in battle is marked,
                    // so a second confirm of the same troop returns false.
                    if (GetCorpsOwerDataList()[i].Tid == nTroop.Tid && !GetCorpsOwerDataList()[i].DoBattle)
                    {
                        GetCorpsOwerDataList()[i].DoBattle = true;
                        iView = true;
                        break;
                    }
                }

                // Troops that were reset, or that did not come from WereInFormations, only go back
                // to fight idle. A troop newly placed through WereInFormations gets its battle
                // logic attached once and then has its flag cleared.
                if (nTroop._resetPosition || !nTroop._WereInFormations)
                {
                    nTroop._resetPosition = false;
                    nTroop.SetFightIdle();
                }
                else
                {
                    nTroop._WereInFormations = false;
                    battleLogic.Attend_A_War_Logic(ref nTroop, false, (SceneName)m_modeOfOperation);
                    nTroop.SetFightIdle();

                    //再次刷新技能状态（以防重复调动刷新失败）
                    battleLogic.CommonSkillsLogic.OnUpdateUnitSkill_By_Mobilization(false);
                }
                // The slot number comes from the embattle key registered for this tid and is
                // written to every unit of the troop.
                int nPlaceID = GetEmbattlePlaceID((int)nTroop.Tid);
                foreach (KeyValuePair<uint, CUnit> pair in nTroop.UnitsMap)
                {
                    pair.Value.GetAttributeManager().SetPlaceID(nPlaceID);
                }
            }
            else
            {
                if (nTroop == null) { iView = false; return iView; }

                // Skill trees are torn down per unit using that unit's leader value, before the
                // troop is withdrawn.
                foreach (KeyValuePair<uint, CUnit> pair in nTroop.UnitsMap)
                {
                    int leader = pair.Value.GetAttributeManager().GetLeader();
                    pair.Value.GetInitiativenessManager().UnInitCommonSkillTree(leader);
                    pair.Value.GetInitiativenessManager().UnInitSkillTree(leader);
                    pair.Value.GetPassivenessManager().UnInitPassivitySkillTree(leader);
                }

                // Clears DoBattle on the first matching corps that is in battle, so
                // WereInFormations can pick that corps again.
                for (int i = 0; i < GetCorpsOwerDataList().Count; i++)
                {
                    if (GetCorpsOwerDataList()[i].Tid == nTroop.Tid && GetCorpsOwerDataList()[i].DoBattle)
                    {
                        GetCorpsOwerDataList()[i].DoBattle = false;
                        iView = true;
                        break;
                    }
                }
                // Withdraw_A_War removes all units, destroys the CTroop component and drops the
                // tid from TroopObjDic. The tid must be present there.
                Withdraw_A_War(nTroop.Tid, (SceneName)m_modeOfOperation);

                battleLogic.m_BattlefieldReports.UnInitTroopsData(ref nTroop);
                foreach (KeyValuePair<uint, CUnit> pair in nTroop.UnitsMap)
                {
                    CUnit pCUnit = pair.Value;
                    pCUnit.uninit();
                }
                //再次刷新技能状态（以防重复调动刷新失败）
                battleLogic.CommonSkillsLogic.OnUpdateUnitSkill_By_Mobilization(false);
            }
            return iView;
        }

        //重设部队布阵状态，在部队还未进入战场时调用
        //1.设置部队全部区域阵型（部队录入战场阵型）
        /// <summary>
        /// 重设部队布阵状态，在部队还未进入战场时调用
        /// </summary>
        /// <param name="troop"> 部队</param>
        /// <remarks>  </remarks>
        /// 1.ReSet部队布阵阵型（部队录入战场阵型）
        public bool ReSetForcesPosition(CTroop troop)
        {
            // Puts the troop back to idle and sets _resetPosition, so the next
            // SetForcesPosition(true) only sets fight idle and does not attach battle logic a
            // second time.
            if (troop == null) { return false; }
            troop.SetIdle();
            troop._resetPosition = true;
            return true;
        }

        //上传队伍战斗
        //1.从程序与界面返回的rid 从这里往下传
        public bool Attend_Custom_War(int camp)
        {
            // Reloads embattle data from "embattlelimitData" when m_modeOfOperation is 0,
            // otherwise from "embattleData". The camp argument is not used. Troops are created
            // later through a delayed invoke.
            if (battleField == null) { return false; }
            if (TroopObjDic == null) { return false; }

            if (m_modeOfOperation == 0)
            {
                BattleResourcesManager.Instance.OnLoadingEmbattleData(ref BattleResourcesManager.Instance.m_doBattleData, "embattlelimitData");
            }
            else
            {
                BattleResourcesManager.Instance.OnLoadingEmbattleData(ref BattleResourcesManager.Instance.m_doBattleData, "embattleData");
            }

            BattleResourcesManager.Instance.InitEmbattleTable();
            // Attend_Custom_War_IE runs once after 0.1 s, and does its work only if m_NeedRemove
            // exists and is empty at that moment.
            Invoke("Attend_Custom_War_IE", 0.1f);
            return true;
        }

        /** 
        * \fn void Withdraw_All_War / 移除全部部队
        * \brief 
        * \remarks 
        */
        public bool Withdraw_All_War(int camp)
        {
            // Withdraws every troop of the given camp and returns false if there are none. The tid
            // list is gathered first because each withdraw removes entries from TroopObjDic, and
            // TroopObjDic cannot be changed while it is being enumerated.
            if (battleField == null) { return false; }
            if (TroopObjDic == null) { return false; }
            if (TroopObjDic.Count <= 0) { return false; }
            if (m_NeedRemove == null)
            {
                m_NeedRemove = new Dictionary<uint, int>();
            }
            // m_NeedRemove is also the pending set that Withdraw_A_War_Callback shrinks.
            // Attend_Custom_War_IE waits until it is empty.
            m_NeedRemove.Clear();
            Dictionary<uint, CTroop>.Enumerator em = TroopObjDic.GetEnumerator();
            while (em.MoveNext())
            {
                CTroop ctroop = em.Current.Value;
                if (ctroop.Camp == camp)
                {
                    m_NeedRemove.Add(ctroop.Tid, ctroop.CorpsID);
                }
            }

            Dictionary<uint, int>.Enumerator em_need = m_NeedRemove.GetEnumerator();
            while (em_need.MoveNext())
            {
                uint _tid = em_need.Current.Key;
                // Each entry goes through the full removal path in SetForcesPosition(false),
                // including skill teardown and the DoBattle reset.
                SetForcesPosition(TroopObjDic[_tid], false);
            }
            return true;
        }

        /** 
         * \fn bool fightReady(Dictionary<string, CAmbush> nAmbushDic, List<WeaponData> myWeaponData, List<WeaponData> otherWeaponData, GodData myGodData, GodData otherGodData, LordStruct myLord, LordStruct otherLord)
         * \brief 开战前的准备
         * \remarks 
         */
        private bool fightReady(Dictionary<string, CAmbush> nAmbushDic, List<WeaponData> myWeaponData, List<WeaponData> otherWeaponData, GodData myGodData, GodData otherGodData, LordStruct myLord, LordStruct otherLord)
        {
            // Passes ambushes, weapons, gods and lords to battleLogic. Returns false without it.
            if (battleLogic == null) { return false; }
            battleLogic.ReadyFight(this, nAmbushDic, myWeaponData, otherWeaponData, myGodData, otherGodData, myLord, otherLord);
            return true;
        }

        /** 
         * \fn bool fightStart()
         * \brief 开战
         * \remarks 
         */
        public bool fightStart()
        {
            // Uses Unity's object check, so a destroyed battlefield also returns false. Every
            // troop gets its privilege buffs before the fight begins.
            if (battleField)
            {
                bool isLeftTroop = false;
                bool isRightTroop = false;
                Dictionary<uint, CTroop>.Enumerator em = TroopObjDic.GetEnumerator();
                while (em.MoveNext())
                {
                    CTroop ctroop = em.Current.Value;
                    if (ctroop.Camp == 1)
                    {
                        isLeftTroop = true;
                    }
                    else if (ctroop.Camp == 2)
                    {
                        isRightTroop = true;
                    }
                    em.Current.Value.InitUnitPrivilegeBuff();
                }
                //禁用战斗前的布阵
                if (embattleObject)
                {
                    // Hides both placement grids so that no more placement happens once the fight
                    // is running.
                    embattleObject.SetActive(false);
                }
                if (embattleObject_2)
                {
                    embattleObject_2.SetActive(false);
                }
                // Artifact placement is applied before StartFight begins the fight.
                GetBattlefieldLodgic().Artifact_Embattle();
                //开战

                //转场变镜
                GetBattlefieldLodgic().StartFight();
            }
            else
            {
                return false;
            }
            return true;
        }

        //逻辑管理器，抽离战场内部所有逻辑，为100000部队准备
        /** 
        * \fn BattlefieldLogic GetBattlefieldLodgic
        * \brief 逻辑管理器，抽离战场内部所有逻辑，为100000部队准备
        * \remarks 
        */
        public BattlefieldLogic GetBattlefieldLodgic()
        {
            return battleLogic;
        }

        //战斗中时，抽离出检测胜负条件
        /** 
        * \fn bool Fighting()
        * \brief 战斗中时，抽离出检测胜负条件
        * \remarks 
        */
        public bool Fighting()
        {
            return true;
        }

        /** 
        * \fn void SetPause
        * \brief 设置暂停
        * \remarks 战斗内部设置游戏暂停，主要是业务逻辑需要
        */
        public void SetPause(bool iPause)
        {
            // Stores the flag and also pauses or resumes battleLogic when it exists.
            Pause = iPause;

            if (battleLogic)
            {
                battleLogic.SetPause(iPause);
            }
        }

        /** 
        * \fn bool GetIsGameOver
        * \brief 获取游戏是否结束
        * \remarks 
        */
        public bool GetIsGameOver()
        {
            return IsGameOver;
        }

        /** 
        * \fn bool FindTroop
        * \brief 获取部队列表
        * \remarks 
        */
        public bool FindTroop(ref Dictionary<uint, CTroop> _campObjDic, int camp)
        {
            // Merges troops of the given camp into the caller's dictionary without clearing it
            // first. Existing tids are overwritten. Returns false if the battlefield or troop
            // dictionary is missing or empty, and leaves the caller's dictionary unchanged in that
            // case.
            if (battleField == null)
            {
                return false;
            }
            if (TroopObjDic == null)
            {
                return false;
            }
            if (TroopObjDic.Count <= 0)
            {
                return false;
            }

            Dictionary<uint, CTroop>.Enumerator em = TroopObjDic.GetEnumerator();
            while (em.MoveNext())
            {
                CTroop ctroop = em.Current.Value;
                if (ctroop.Camp == camp)
                {
                    if (!_campObjDic.ContainsKey(ctroop.Tid))
                    {
                        _campObjDic.Add(ctroop.Tid, ctroop);
                    }
                    else
                    {
                        _campObjDic[ctroop.Tid] = ctroop;
                    }
                }
            }
            return true;
        }

        /** 
        * \fn CTroop FindTroop
        * \brief 获取部队
        * \remarks 
        */
        public CTroop FindTroop(uint tid)
        {
            // Returns null when the battlefield is missing, no troops exist, or the tid is not
            // registered.
            if (battleField == null)
            {
                return null;
            }
            if (TroopObjDic == null)
            {
                return null;
            }
            if (TroopObjDic.Count <= 0)
            {
                return null;
            }

            if (TroopObjDic.ContainsKey(tid))
            {
                return TroopObjDic[tid];
            }
            return null;
        }
        /** 
        * \fn int GetCardID
        * \brief 获取带兵人帅ID
        * \remarks 
        */
        public int GetCardID(uint tid)
        {
            // Returns the troop's Cid, or 0 when the troop is not found for any of the reasons
            // checked above.
            if (battleField == null)
            {
                return 0;
            }
            if (TroopObjDic == null)
            {
                return 0;
            }
            if (TroopObjDic.Count <= 0)
            {
                return 0;
            }
            if (TroopObjDic.ContainsKey(tid))
            {
                return TroopObjDic[tid].Cid;
            }
            return 0;
        }

        public int GetCorpsID(uint tid)
        {
            // Prefers the corps id of the placed troop. If the tid is not on the field, it
            // searches the own corps list. When TroopObjDic is empty, it returns 0 before that
            // search is reached.
            int corpsID = 0;
            if (battleField == null)
            {
                return 0;
            }
            if (TroopObjDic == null)
            {
                return 0;
            }
            if (TroopObjDic.Count <= 0)
            {
                return 0;
            }
            if (TroopObjDic.ContainsKey(tid))
            {
                corpsID = TroopObjDic[tid].CorpsID;
            }
            //如果还没获取到数据就需要遍历列表来获取数据
            else if (GetCorpsOwerDataList() != null && GetCorpsOwerDataList().Count > 0)
            {
                for (int i = 0; i < GetCorpsOwerDataList().Count; i++)
                {
                    if (GetCorpsOwerDataList()[i].Tid == tid)
                    {
                        corpsID = GetCorpsOwerDataList()[i].CorpsId;
                        break;
                    }
                }
            }
            return corpsID;
        }

        /** 
         * \fn void SetBeginTime()
         * \brief 设置战斗开始的时间
         * \remarks 
         */
        public void SetBeginTime()
        {
            // Wall-clock time, so pauses and Unity's timeScale do not affect the value that
            // GetIntervalTime measures.
            sysTime = System.DateTime.Now;
        }

        /** 
         * \fn float GetIntervalTime()
         * \brief 获取战斗的用时
         * \remarks 
         */
        public float GetIntervalTime()
        {
            // Seconds since SetBeginTime as a float. Example: a start 90.5 s earlier gives 90.5.
            float fIntervalTime = 0;
            DateTime after = System.DateTime.Now;
            TimeSpan ts1 = after - sysTime;
            fIntervalTime = (float)ts1.TotalSeconds;
            return fIntervalTime;
        }


        //上传队伍战斗
        //2.上阵真正加载就写在这里，这个方法需要后期加进协成
        private void Attend_Custom_War_IE()
        {
            // Proceeds only once every removal queued by Withdraw_All_War has been confirmed
            // through Withdraw_A_War_Callback. It then spawns the saved lineup and notifies Lua.
            if (m_NeedRemove != null && m_NeedRemove.Count <= 0)
            {
                //进入场景，降阵型加入到部队管理器中
                Attend_War_Sure(ref BattleResourcesManager.Instance.m_embattleDataList, ref m_unitSquareInfoDic);
                // Clears any remaining scheduled call of this method once the lineup has been
                // placed.
                CancelInvoke("Attend_Custom_War_IE");
                Mina.Event.fireOut("onWindEventToLua", "DelayeList", new object());
            }
        }

        /** 
        * \fn void Attend_War_Sure / 队伍上阵
        * \brief 
        * \remarks 
        */
        private bool Attend_War_Sure(ref List<int> n_embattleDataList, ref Dictionary<uint, UnitSquareInfo> nUnitSquareInfoDic)
        {
            // Turns the saved lineup into troops. Slot index i holds a corps id, where values of 0
            // or less mean an empty slot. The first enabled own corps with that id is built as a
            // camp-1 square at slot i + 1.
            for (int i = 0; i < n_embattleDataList.Count; i++)
            {
                int _crop_Id = n_embattleDataList[i];
                if (_crop_Id > 0)
                {
                    for (int j = 0; j < GetCorpsOwerDataList().Count; j++)
                    {
                        CorpsData nCorpsData = GetCorpsOwerDataList()[j];
                        if (_crop_Id == nCorpsData.CorpsId && nCorpsData.Enable)
                        {
                            nCorpsData.DoBattle = true;
                            BaseCorpsInfo nBaseCorpsInfo = m_ConfigManager.getBaseCorpsConfigId(nCorpsData.BaseId);
                            BaseCorpsInfo nTmpBaseCorpsInfo = new BaseCorpsInfo(nBaseCorpsInfo);
                            //先写入基础数据再根据等级去写入加上的属性
                            m_corpsDataManager.UpdateBaseCorpsInfo(ref nTmpBaseCorpsInfo, nCorpsData);
                            BattleResourcesManager.Instance.UpdateBaseCorpsFormation(ref nCorpsData, ref nTmpBaseCorpsInfo, 1);
                            //部队数据
                            UnitSquareInfo unitSquareInfo = new UnitSquareInfo();
                            BattleWarriorManager.Instance.ParseBaseCorpsInfo(nTmpBaseCorpsInfo, ref unitSquareInfo);
                            unitSquareInfo._corpsid = nCorpsData.CorpsId;
                            unitSquareInfo._tid = nCorpsData.Tid;
                            // Position starts at zero because Attend_A_War replaces it with the
                            // slot position whenever _placeID is above 0.
                            unitSquareInfo._placePosition = Vector3.zero;
                            // Slots are 1-based. Example: a corps at list index 2 goes to slot 3,
                            // key "embattleFrame_03".
                            unitSquareInfo._placeID = i + 1;
                            unitSquareInfo._camp = 1;
                            unitSquareInfo._cid = nCorpsData.BaseId;
                            BattleWarriorManager.Instance.ParseUnitInfo(ref unitSquareInfo, 1, nCorpsData.CorpsId, nCorpsData, 0);
                            BattleResourcesManager.Instance.UpdateUnitSquareInfo_Hp(ref unitSquareInfo, ref nCorpsData, 1);
                            // Add throws if two entries in the lineup resolve to corps with the
                            // same tid.
                            nUnitSquareInfoDic.Add(unitSquareInfo._tid, unitSquareInfo);
                            break;
                        }
                    }
                }
            }
            // initField spawns the troops and clears the dictionary. Battle logic is then attached
            // to every camp-1 troop on the field, not only the new ones.
            initField(ref nUnitSquareInfoDic);
            //加载部队战斗逻辑（此传参为bool类型，作用为判断是刚刚加载出的部队还是已存在的部队）
            Dictionary<uint, CTroop>.Enumerator enumerater = TroopObjDic.GetEnumerator();
            while (enumerater.MoveNext())
            {
                CTroop ctroop = enumerater.Current.Value;
                if (ctroop.Camp == 1)
                {
                    battleLogic.Attend_A_War_Logic(ref ctroop, false, (SceneName)m_modeOfOperation);
                    UnityEngine.Debug.Log("-------------------战场对象逻辑加载只加载我方--------_resetPosition:" + ctroop.Tid);
                }
            }

            //再次刷新技能状态（以防重复调动刷新失败）
            battleLogic.CommonSkillsLogic.OnUpdateUnitSkill_By_Mobilization(false);
            return true;
        }

        /// <summary>
        /// The enemy camp is filled before the own camp. Both write into the same dictionary keyed
        /// by tid.
        /// </summary>
        private void InitArmy(ref Dictionary<uint, UnitSquareInfo> nUnitSquareInfoDic)
        {
            BattleResourcesManager.Instance.SetCorpDate(Camp.Enemy, ref nUnitSquareInfoDic);
            BattleResourcesManager.Instance.SetCorpDate(Camp.Self, ref nUnitSquareInfoDic);
        }

        /// <summary>
        /// Decides which weapon skills each side uses and which god skill applies. Normal battles
        /// in mode 1 read the skills from Lua. Battle type 11 in mode 1 uses the special battle
        /// config. Any other mode leaves the weapon lists unchanged.
        /// </summary>
        private void InitWeaponAndGod()
        {
            LordStruct leftLord = BattleResourcesManager.Instance.GetLordStruct(Camp.Self);
            LordStruct rightLord = BattleResourcesManager.Instance.GetLordStruct(Camp.Enemy);
            GodData rightGodData = null;
            GodData leftGodData = null;

            if (m_modeOfOperation == 1
                && BattleResourcesManager.Instance.BattleType != 11)
            {
                myWeaponData = BattleResourcesManager.Instance.GetListWeaponData(Camp.Self);
                otherWeaponData = BattleResourcesManager.Instance.GetListWeaponData(Camp.Enemy);
                //神技能 
                Dictionary<int, GodData> rightGodDic = BattleResourcesManager.Instance.GetGodData(Camp.Self);

                WeaponDataManager weaponDataMgr = AppFacade.Instance.GetManager<WeaponDataManager>("WeaponDataManager");
                // The combo list is a reused field, cleared here and filled by reference in the
                // lookups below.
                if (m_ComboDataList == null)
                {
                    m_ComboDataList = new List<WeaponComboData>();
                }
                else
                {
                    m_ComboDataList.Clear();
                }
                //先更新当前的部队的战斗技能信息
                AppFacade.Instance.GetManager<LuaManager>("LuaManager").DoString("GlobalFunc:UpdateSequenceSkillsData()");
                //从lua中找到用的战斗技能信息
                object[] temps = Util.CallMethod("GlobalFunc", "GetSequenceSkillsData");

                //更新当前使用的武器数据
                BattleResourcesManager.Instance.m_SelfUseWeaponID.Clear();
                BattleResourcesManager.Instance.m_EnemyUseWeaponID.Clear();

                //武器技能新机制
                for (int i = 0; i < temps.Length; i++)
                {
                    // In battle type 2 the god id from Lua is ignored. Otherwise the last entry
                    // with a positive god id wins.
                    if (BattleResourcesManager.Instance.BattleType == 2)
                    {
                        //如果是王战，不需要记录神技，在通关手记界面有显示，防止多次重复选用，大兵无法撞击
                    }
                    else
                    {
                        int godId = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(temps[i], "god");//神技
                        if (godId > 0)
                        {
                            BattleResourcesManager.Instance.m_CurGodId = godId;
                        }
                    }

                    // Each Lua entry's "skillsData" must have at least four values; the combo
                    // lookup below reads indexes 0 to 3 and parses each one as an integer.
                    object[] weaponDataInfo = BattleSkillsManager.Instance.GetSkillinfo_Common_Table(temps[i], "skillsData");//武器技
                    for (int j = 0; j < weaponDataInfo.Length; j++)
                    {
                        // Values are converted via ToString and int.Parse, so a value that is not
                        // numeric throws. Only positive ids are recorded.
                        int skillId = int.Parse(weaponDataInfo[j].ToString());
                        if (skillId > 0)
                        {
                            BattleResourcesManager.Instance.m_SelfUseWeaponID.Add(skillId);
                        }
                    }

                    //获取组合ID
                    weaponDataMgr.getWeaponComboBySkillId(ref m_ComboDataList,
                        int.Parse(weaponDataInfo[0].ToString()),
                        int.Parse(weaponDataInfo[1].ToString()),
                        int.Parse(weaponDataInfo[2].ToString()),
                        int.Parse(weaponDataInfo[3].ToString()));

                    // Combo skills with a positive id are added to the own weapon list next to the
                    // single weapons.
                    for (int j = 0; j < m_ComboDataList.Count; j++)
                    {
                        WeaponComboData comboData = m_ComboDataList[j];
                        BaseWeaponComboInfo comboInfo = comboData.ComboInfo;
                        if (comboInfo.comboskill > 0)
                        {
                            BattleResourcesManager.Instance.m_SelfUseWeaponID.Add(comboInfo.comboskill);
                        }
                    }
                }

                //处理敌方武器读取逻辑
                List<WeaponComboData> _comboDataList = new List<WeaponComboData>();
                // The enemy side always passes four slots to the combo lookup. Slots without an
                // unlocked weapon stay 0.
                List<int> temp_otherWeaponData = new List<int>();
                for (int i = 0; i < 4; ++i)
                {
                    temp_otherWeaponData.Add(0);
                }
                if (otherWeaponData != null)
                {
                    for (int i = 0; i < otherWeaponData.Count; ++i)
                    {
                        WeaponData _data = otherWeaponData[i];
                        int _skillId = _data.SkillId;
                        // Enemy weapon i fills slot i, so otherWeaponData may hold at most four
                        // entries. Example: weapons [A unlocked, B locked, C unlocked] give slots
                        // [A, 0, C, 0].
                        if (_data.unLocked)
                        {
                            temp_otherWeaponData[i] = _skillId;

                            //记录到管理器
                            BattleResourcesManager.Instance.m_EnemyUseWeaponID.Add(_skillId);
                        }
                    }
                }
                weaponDataMgr.getWeaponComboBySkillId(ref _comboDataList,
                    temp_otherWeaponData[0],
                    temp_otherWeaponData[1],
                    temp_otherWeaponData[2],
                    temp_otherWeaponData[3]);

                if (_comboDataList != null)
                {
                    for (int i = 0; i < _comboDataList.Count; i++)
                    {
                        WeaponComboData comboData = _comboDataList[i];
                        BaseWeaponComboInfo comboInfo = comboData.ComboInfo;
                        if (comboInfo.comboskill > 0)
                        {
                            BattleResourcesManager.Instance.m_EnemyUseWeaponID.Add(comboInfo.comboskill);
                        }
                    }
                }

                temp_otherWeaponData = null;
                _comboDataList = null;
            }
            else if (m_modeOfOperation == 1)
            {
                // Special battle branch: the own weapons come from the special battle config, and
                // the enemy lists stay empty.
                BattleResourcesManager.Instance.m_SelfUseWeaponID.Clear();
                BattleResourcesManager.Instance.m_EnemyUseWeaponID.Clear();

                //如果是特殊战场，添加进己方的武器列表
                WeaponDataManager weaponDataMgr = AppFacade.Instance.GetManager<WeaponDataManager>("WeaponDataManager");
                if (m_ComboDataList == null)
                {
                    m_ComboDataList = new List<WeaponComboData>();
                }
                else
                {
                    m_ComboDataList.Clear();
                }
                //先更新当前的部队的战斗技能信息
                AppFacade.Instance.GetManager<LuaManager>("LuaManager").DoString("GlobalFunc:UpdateSequenceSkillsData()");
                //从lua中找到用的战斗技能信息
                object[] temps = Util.CallMethod("GlobalFunc", "GetSequenceSkillsData");

                List<int> tmpIntSkills = new List<int>();
                Dictionary<int, SpecialBattlesData> specialBattleDic = m_ConfigManager.GetSpecialBattleData();
                // The indexer requires SpecialBattleID to be a key of the config dictionary. The
                // null checks do not cover a missing key.
                if (specialBattleDic != null
                    && specialBattleDic[BattleResourcesManager.Instance.SpecialBattleID] != null
                    && specialBattleDic[BattleResourcesManager.Instance.SpecialBattleID].specialBattlesWeaponDataInfoList != null
                    && specialBattleDic[BattleResourcesManager.Instance.SpecialBattleID].specialBattlesWeaponDataInfoList.Count > 0)
                {
                    foreach (var specialBattleDataInfo in specialBattleDic[BattleResourcesManager.Instance.SpecialBattleID].specialBattlesWeaponDataInfoList)
                    {
                        int skill_id = specialBattleDataInfo.weaponid;
                        tmpIntSkills.Add(skill_id);

                        BattleResourcesManager.Instance.m_SelfUseWeaponID.Add(skill_id);
                    }
                }

                List<int> temp_otherWeaponData = new List<int>();
                for (int i = 0; i < 4; ++i)
                {
                    temp_otherWeaponData.Add(0);
                }
                // Each positive id gets its skill resources set up and is added to myWeaponData as
                // a level-1 unlocked weapon. The first four ids also fill the combo slots.
                for (int i = 0; i < tmpIntSkills.Count; ++i)
                {
                    int _skillId = tmpIntSkills[i];
                    if (_skillId > 0)
                    {
                        BattleSkillsManager.Instance.initBattleSkillsResData(_skillId,
                           true,
                           90000000,
                           1,
                           null);
                        WeaponData data = new WeaponData();
                        data.advLv = 1;
                        data.Lv = 1;
                        data.SkillId = _skillId;
                        data.unLocked = true;

                        if (myWeaponData == null)
                        {
                            myWeaponData = new List<WeaponData>();
                        }
                        myWeaponData.Add(data);

                        // Ids beyond the fourth are still added as weapons but take no part in the
                        // combo lookup.
                        if (i < temp_otherWeaponData.Count)
                        {
                            temp_otherWeaponData[i] = _skillId;
                        }
                    }
                }

                weaponDataMgr.getWeaponComboBySkillId(ref m_ComboDataList,
                        temp_otherWeaponData[0],
                        temp_otherWeaponData[1],
                        temp_otherWeaponData[2],
                        temp_otherWeaponData[3]);

                for (int i = 0; i < m_ComboDataList.Count; i++)
                {
                    WeaponComboData comboData = m_ComboDataList[i];
                    BaseWeaponComboInfo comboInfo = comboData.ComboInfo;
                    if (comboInfo.comboskill > 0)
                    {
                        BattleResourcesManager.Instance.m_SelfUseWeaponID.Add(comboInfo.comboskill);
                    }
                }

                {
                    // The special battle sets a fixed god id; the positive check always passes, so
                    // m_CurGodId is always replaced here.
                    int godId = 9999;
                    if (godId > 0)
                    {
                        BattleResourcesManager.Instance.m_CurGodId = godId;
                    }
                }

                temp_otherWeaponData = null;
            }
        }

        private void GetWeaponDataByConfig()
        {

        }

        #endregion

        #region 方法集
        /// <summary>
        /// 申明并绑定专业克制的buff参数
        /// </summary>
        public void UpdateProfessionalRestraintDic()
        {
            // Registers the class counter table as a loop over types 5→1→2→3→5, all with the value
            // 50. The list below repeats each pair reversed with 35 for the countered side.
            if (battleLogic == null)
            {
                return;
            }
            //克制
            battleLogic.UpdateProfessionalRestraintDic(5, 1, 50);
            battleLogic.UpdateProfessionalRestraintDic(1, 2, 50);
            battleLogic.UpdateProfessionalRestraintDic(2, 3, 50);
            battleLogic.UpdateProfessionalRestraintDic(3, 5, 50);

            //被克制
            battleLogic.UpdateProfessionalBeRestraintDic(1, 5, 35);
            battleLogic.UpdateProfessionalBeRestraintDic(2, 1, 35);
            battleLogic.UpdateProfessionalBeRestraintDic(3, 2, 35);
            battleLogic.UpdateProfessionalBeRestraintDic(5, 3, 35);
        }
        /// <summary>
        /// 更新等级对最终伤害计算的影响
        /// </summary>
        private void UpdateLvDespicable()
        {
            if (battleLogic == null)
            {
                return;
            }
            // Both levels start at -1, so the level factor is set only when GetBothLv returns two
            // positive levels. lvDespicableCamp stays 0 and is only logged.
            int myLv = -1;
            int otherLv = -1;
            float otherLv_incrementPercent = 0;
            int lvDespicableCamp = 0;

            BattleResourcesManager.Instance.GetBothLv(ref myLv, ref otherLv);
            if (myLv > 0 && otherLv > 0)
            {
                battleLogic.UpdateDespicable(myLv, otherLv, 1);
            }
            UnityEngine.Debug.Log("myLV = " + myLv + ",enemyLv = " + otherLv + ",lvDespicableCamp = " + lvDespicableCamp);
        }

        /// <summary>
        /// 更新最终伤害计算逻辑中，鄙视值的战力因子
        /// </summary>
        public void UpdatePowerDespicable(int selfPower, int enemyPower)
        {
            // Uses the same UpdateDespicable call as the level factor, with mode 2 for power.
            // There is no null check on battleLogic here.
            battleLogic.UpdateDespicable(selfPower, enemyPower, 2);
        }

        public void UpdateBattlePrivilegeBuff()
        {
            // Reads the privilege values from Lua and passes them to BattlePrivilegeBuffManager. A
            // null result leaves the buffs unchanged.
            object[] result = Util.CallMethod("HandleBattleData", "GetBattleBenefitInfo");
            if (result != null)
            {
                // Only the first return value is used, as a table keyed by strings. Some entries
                // are forced negative with -Abs and some positive with Abs, so the Lua sign does
                // not matter for them. Example: "502" as 5 or -5 both become -5.
                LuaInterface.LuaTable privilegeTable = (LuaInterface.LuaTable)result[0];

                //武器伤害加成
                BattlePrivilegeBuffManager.Instance.InitData(BattlePrivilegeBuffType.EArtifactHarmAdd,
                    Util.GetLuaTableValue<float>(privilegeTable, "501"), 1);
                //武器伤害减免
                BattlePrivilegeBuffManager.Instance.InitData(BattlePrivilegeBuffType.EArtifactHarmReduce,
                    Util.GetLuaTableValue<float>(privilegeTable, "507"), 1);
                //神技伤害加成
                BattlePrivilegeBuffManager.Instance.InitData(BattlePrivilegeBuffType.EGodSkillHarmAdd,
                    Util.GetLuaTableValue<float>(privilegeTable, "508"), 1);
                //人族部队增加效果
                BattlePrivilegeBuffManager.Instance.InitData(BattlePrivilegeBuffType.EHumanCorpsBuff,
                    Util.GetLuaTableValue<float>(privilegeTable, "509"), 1);
                //神珍自身CD增加效果
                BattlePrivilegeBuffManager.Instance.InitData(BattlePrivilegeBuffType.EGodCD,
                    Util.GetLuaTableValue<float>(privilegeTable, "503"), 1);
                //法宝预计CD增加效果
                BattlePrivilegeBuffManager.Instance.InitData(BattlePrivilegeBuffType.EArtifactStartCD,
                    -Mathf.Abs(Util.GetLuaTableValue<float>(privilegeTable, "502")), 1);
                //鬼族降低效果
                BattlePrivilegeBuffManager.Instance.InitData(BattlePrivilegeBuffType.EHellCorpsBuff,
                    -Mathf.Abs(Util.GetLuaTableValue<float>(privilegeTable, "510")), 1);
                //自身士气的增加
                BattlePrivilegeBuffManager.Instance.InitData(BattlePrivilegeBuffType.ESelfMoraleAdd,
                    Mathf.Abs(Util.GetLuaTableValue<float>(privilegeTable, "512")), 1);
                //对方士气的减少
                BattlePrivilegeBuffManager.Instance.InitData(BattlePrivilegeBuffType.EEnemyMoraleReduce,
                    Mathf.Abs(Util.GetLuaTableValue<float>(privilegeTable, "513")), 1);
                //背后偷袭加成
                BattlePrivilegeBuffManager.Instance.InitData(BattlePrivilegeBuffType.ESuddenStrikeExt,
                    -Mathf.Abs(Util.GetLuaTableValue<float>(privilegeTable, "514")), 1);
            }
        }

        #endregion

        #endregion

        #region 业务变量
        /** 
        * \fn void SetGameOver
        * \brief 战斗结束
        */
        IEnumerator SetGameOver(float delay, bool isOver)
        {
            // Waits the given delay through the cached yield helper before marking the game over.
            // The isOver argument is not read.
            yield return Yielders.GetWaitForSeconds(delay);

            _isGameOver = true;
        }
        #endregion

        #region 辅助方法
        /** 
         * \fn void initConfigs(GameObject goal)
         * \brief 加载布阵表
         * 
         * \return 
         */
        void initConfigs(GameObject goal)
        {
            // Loads the formation config that initField and Attend_A_War use through
            // CFormation.Instance. The goal argument is ignored.
            CFormation.Instance.initConfig("EmbattleConfig");
        }
        /** 
         * \fn Quaternion GetEmbattleRotation(Camp nCamp)
         * \brief 获取布阵方向 
         * 
         * \return 
         */
        Quaternion GetEmbattleRotation(Camp nCamp)
        {
            // Returns the world rotation of the placement grid. The enemy uses embattle_2 when
            // that object exists and falls back to the own grid otherwise.
            Quaternion quaternion = embattleObject.transform.rotation;
            if (nCamp == Camp.Enemy && embattleObject_2 != null)
            {
                quaternion = embattleObject_2.transform.rotation;
            }

            return quaternion;
        }
        /** 
         * \fn void initField(ref Dictionary<uint, UnitSquareInfo> nUnitSquareInfoDic)
         * \brief 根据配置表的初始化战斗 
         * 
         * \return 
         */
        void initField(ref Dictionary<uint, UnitSquareInfo> nUnitSquareInfoDic)
        {
            // Spawns every square in the dictionary. It first totals _footmanCount per side,
            // counting camp 1 as own and every other camp as the opponent, for
            // BattleSkillsManager.
            int number = 0;
            int opnumber = 0;
            //获取战斗单位
            Dictionary<uint, UnitSquareInfo>.Enumerator em = nUnitSquareInfoDic.GetEnumerator();
            while (em.MoveNext())
            {
                UnitSquareInfo unitSquareInfo = em.Current.Value;
                if (unitSquareInfo._camp == 1)
                {
                    number += unitSquareInfo._footmanCount;
                }
                else
                {
                    opnumber += unitSquareInfo._footmanCount;
                }
            }

            // Always 0, so the counts passed on are just the footman sums.
            int nArmyCount = 0;
            // 设置我方敌方的兵数
            BattleSkillsManager.Instance.SetArmyCount(number + nArmyCount, opnumber + nArmyCount);
            em = nUnitSquareInfoDic.GetEnumerator();
            while (em.MoveNext())
            {
                UnitSquareInfo unitSquareInfo = em.Current.Value;
                // Read before Attend_A_War, because that method sets its ref argument to null.
                int placeID = unitSquareInfo._placeID;

                CTroop ctroop = Attend_A_War(ref unitSquareInfo);

                // Own troops are recorded in the embattle table under a two-digit key. Example:
                // slot 7 gives "embattleFrame_07" and slot 12 gives "embattleFrame_12".
                string key = string.Format("embattleFrame_{0:00}", placeID);
                if (ctroop.Camp == 1)
                {
                    SetEmbattleTable(key, ctroop.Tid);
                }
            }

            // Emptied so the same dictionary can be refilled by a later setup.
            nUnitSquareInfoDic.Clear();
        }
        /// <summary>
        /// 增加一个动态的兵团,拥有激活的buff
        /// </summary>
        /// <returns></returns>
        public CTroop AddNewTroop(int nCropID, Vector3 targetPositon, Quaternion quaternion, int nCamp)
        {
            //生成兵团数据
            int nCorpsid = nCropID;
            // Builds a throw-away corps record for a summoned troop at level 1 and star 1, with a
            // normalized formation. No level formation or HP update from BattleResourcesManager is
            // applied to it.
            CorpsData cdata = new CorpsData();
            cdata.BaseId = nCorpsid;
            // Takes the next summon tid from the building manager and advances it by 50, so
            // consecutive summons get different tids. Example: 1000, then 1050.
            cdata.Tid = (uint)GetBattlefieldLodgic().m_BuildingManager.m_BuildSummonTid;
            GetBattlefieldLodgic().m_BuildingManager.m_BuildSummonTid += 50;
            cdata.DoBattle = true;
            cdata.PlaceID = 0;
            cdata.Star = 1;
            cdata.Lv = 1;
            cdata.baseMonsterFormationData = new BaseMonsterFormationData();
            cdata.baseMonsterFormationData.Normalize();
            BaseCorpsInfo nBaseCorpsInfo = m_ConfigManager.getBaseCorpsConfigId(cdata.BaseId);
            BaseCorpsInfo nTmpBaseCorpsInfo = new BaseCorpsInfo(nBaseCorpsInfo);
            UnitInfo commander = null;
            m_corpsDataManager.UpdateBaseCorpsInfo(ref nTmpBaseCorpsInfo, cdata);

            //部队数据
            UnitSquareInfo unitSquareInfo = new UnitSquareInfo();
            BattleWarriorManager.Instance.ParseBaseCorpsInfo(nTmpBaseCorpsInfo, ref unitSquareInfo);
            unitSquareInfo._corpsid = cdata.CorpsId;
            unitSquareInfo._tid = cdata.Tid;
            // PlaceID stays 0, so Attend_A_War keeps this target position instead of taking a slot
            // position.
            unitSquareInfo._placePosition = targetPositon;
            unitSquareInfo._placeID = cdata.PlaceID;
            int tmpCamp = nCamp;
            unitSquareInfo._camp = tmpCamp;
            unitSquareInfo._cid = cdata.BaseId;
            BattleWarriorManager.Instance.ParseUnitInfo(ref unitSquareInfo, tmpCamp, cdata.CorpsId, cdata, 0);

            // Spawned as a support troop and treated as new by the logic attach. Skills are
            // refreshed for this troop only.
            CTroop newCTroop = Attend_A_War(ref unitSquareInfo, true);
            //加载部队战斗逻辑（此传参为bool类型，作用为判断是刚刚加载出的部队还是已存在的部队
            GetBattlefieldLodgic().Attend_A_War_Logic(ref newCTroop, true, SceneName.Battle);
            GetBattlefieldLodgic().CommonSkillsLogic.OnUpdateUnitSkill_By_Mobilization(ref newCTroop, true);

            Quaternion eRotation = Quaternion.identity;
            eRotation = quaternion;

            // Copies the battlefield's current skip setting so the new troop matches troops
            // already fighting.
            bool bSkill = GetBattlefieldLodgic().GetSkip();
            newCTroop.SetSkip(bSkill);
            //老的士兵移动仅仅做了部队的旋转，单位个体的计算并未做旋转。
            GetBattlefieldLodgic().Attend_A_War_Logic_Start(ref newCTroop, true, eRotation, true);

            //删除已经使用的数据
            cdata.baseMonsterFormationData = null;
            // Drops the temporary corps record; the troop keeps what it needs from the parsed
            // square info.
            cdata = null;

            return newCTroop;
        }

        /// <summary>
        /// 增加一支部队
        /// </summary>
        public void AddOneNewTroop(CorpsData nCorpsData, int nCamp)
        {
            // Spawns a reserve troop from existing corps data during the fight. Unlike AddNewTroop
            // it keeps the corps tid and slot, and it marks DoBattle on the passed record.
            if (nCorpsData == null)
                return;

            nCorpsData.DoBattle = true;
            BaseCorpsInfo nBaseCorpsInfo = m_ConfigManager.getBaseCorpsConfigId(nCorpsData.BaseId);
            BaseCorpsInfo nTmpBaseCorpsInfo = new BaseCorpsInfo(nBaseCorpsInfo);

            m_corpsDataManager.UpdateBaseCorpsInfo(ref nTmpBaseCorpsInfo, nCorpsData);
            //部队数据
            UnitSquareInfo unitSquareInfo = new UnitSquareInfo();
            BattleWarriorManager.Instance.ParseBaseCorpsInfo(nTmpBaseCorpsInfo, ref unitSquareInfo);

            // The aura path is copied only when non-empty; otherwise the one parsed from the base
            // config stays.
            if (nCorpsData.AuraPath != null && !nCorpsData.AuraPath.Equals(string.Empty))
            {
                unitSquareInfo._auraPath = nCorpsData.AuraPath;
            }

            unitSquareInfo._corpsid = nCorpsData.CorpsId;
            unitSquareInfo._tid = nCorpsData.Tid;
            unitSquareInfo._placeID = nCorpsData.PlaceID;
            int tmpCamp = nCamp;
            unitSquareInfo._camp = tmpCamp;
            unitSquareInfo._cid = nCorpsData.BaseId;

            // The start rotation is the camp grid yaw plus the slot's own yaw, the same rule
            // Attend_A_War uses.
            Quaternion quaternion = GetEmbattleRotation((Camp)tmpCamp);
            Vector3 angle = quaternion.eulerAngles;
            angle.y = angle.y + BattleResourcesManager.Instance.GetEmbattleRotation(unitSquareInfo._camp,
                unitSquareInfo._placeID).eulerAngles.y;
            quaternion.eulerAngles = angle;

            BattleWarriorManager.Instance.ParseUnitInfo(ref unitSquareInfo, tmpCamp, nCorpsData.CorpsId, nCorpsData, 0);

            // Spawned as a support troop, but the logic attach treats it as an existing troop and
            // the start call passes false as its last flag, unlike AddNewTroop.
            CTroop newCTroop = Attend_A_War(ref unitSquareInfo, true);
            //加载部队战斗逻辑（此传参为bool类型，作用为判断是刚刚加载出的部队还是已存在的部队
            GetBattlefieldLodgic().Attend_A_War_Logic(ref newCTroop, false, SceneName.Battle);

            GetBattlefieldLodgic().CommonSkillsLogic.OnUpdateUnitSkill_By_Mobilization(ref newCTroop, true);

            bool bSkill = GetBattlefieldLodgic().GetSkip();
            newCTroop.SetSkip(bSkill);

            //老的士兵移动仅仅做了部队的旋转，单位个体的计算并未做旋转。
            GetBattlefieldLodgic().Attend_A_War_Logic_Start(ref newCTroop, true, quaternion, false);
        }

        /** 
         * \fn CTroop Attend_A_War(ref UnitSquareInfo unitSquareInfo, bool nSupportTroop)
         * \brief 上阵战斗
         * \return 
         */
        public CTroop Attend_A_War(ref UnitSquareInfo unitSquareInfo, bool nSupportTroop = false)
        {

            // Creates and registers one troop from square info and returns it. It returns null if
            // the battlefield or troop dictionary is missing, for example after ShutOut.
            if (battleField == null) { return null; }
            if (TroopObjDic == null) { return null; }
            // Every troop is a CTroop component on the single battlefield GameObject, so
            // Withdraw_A_War destroys the component, not a GameObject.
            CTroop ctroop = battleField.AddComponent<CTroop>();

            //阵营
            ctroop.Camp = unitSquareInfo._camp;
            //状态机布局
            ctroop.init(ref unitSquareInfo, unitSquareInfo._footmanCount, this, BattleResourcesManager.Instance.GetLordStruct((Camp)ctroop.Camp), nSupportTroop);

            // A positive slot id overrides any given position with that slot's position for the
            // camp. Slot 0 keeps the caller's position.
            if (unitSquareInfo._placeID > 0)
            {
                unitSquareInfo._placePosition = GetEmbattlePosition(ctroop.Camp, unitSquareInfo._placeID);
            }

            //根据布阵机制控制朝向
            Quaternion quaternion = GetEmbattleRotation((Camp)ctroop.Camp);
            Vector3 angle = quaternion.eulerAngles;
            // Adds the slot's yaw to the camp grid yaw. Example: a grid yaw of 180 and a slot yaw
            // of 15 give 195.
            angle.y = angle.y + BattleResourcesManager.Instance.GetEmbattleRotation(unitSquareInfo._camp, unitSquareInfo._placeID).eulerAngles.y;
            quaternion.eulerAngles = angle;

            //模型更换为英雄模型，引用表中模型更换接口
            ctroop.initFormation(unitSquareInfo._eid, 0, unitSquareInfo._placePosition, CFormation.Instance, quaternion);

            //添加到对象数组
            if (!TroopObjDic.ContainsKey(unitSquareInfo._tid))
            {
                // A second troop with an existing tid is still created and returned but is not
                // stored here.
                TroopObjDic.Add(unitSquareInfo._tid, ctroop);
            }
            // Sets the caller's variable to null through the ref parameter, so callers read any
            // fields they need before this call.
            unitSquareInfo = null;

            //通过是否是敌我部队做血量预估
            if (ctroop.Camp == 1)
            {
                // Only camps 1 and 2 count towards the HP totals. Support troops count too.
                m_troopTotalHp += ctroop.TroopsData_Record.CtroopMaxHp;
            }
            else if (ctroop.Camp == 2)
            {
                m_troopOpTotalHp += ctroop.TroopsData_Record.CtroopMaxHp;
            }
            return ctroop;
        }

        /** 
        * \fn bool Withdraw_A_War / 部队退场
        * \brief 
        * \remarks 
        */
        public bool Withdraw_A_War(uint _tid, SceneName nSceneName)
        {
            // The indexer requires the tid to be registered; an unknown tid throws.
            if (battleField == null) { return false; }
            if (TroopObjDic == null) { return false; }
            if (battleLogic == null) { return false; }
            CTroop ctroop = TroopObjDic[_tid];
            ctroop.RemoveAllUnit(nSceneName);
            // Units are removed before the component is destroyed, then the tid is dropped so
            // lookups no longer find it.
            Destroy(ctroop);

            TroopObjDic.Remove(_tid);
            return true;
        }

        public bool Withdraw_A_War_Callback(uint _tid, int _corpsID)
        {
            // Clears one pending removal. When the set becomes empty, Attend_Custom_War_IE may
            // place the new lineup.
            if (m_NeedRemove != null && m_NeedRemove.Count > 0 && m_NeedRemove.ContainsKey(_tid))
            {
                m_NeedRemove.Remove(_tid);
            }
            return true;
        }

        #endregion

        /// <summary>
        /// 战斗回收
        /// </summary>
        /// <returns></returns>
        public bool ShutOut()
        {
            // Deregisters the callbacks that Start registered, then clears shared managers and
            // troop state. OnDestroy calls it, so it runs once per scene exit.
            Mina.Event.deregisterIn("onSceneInitFinish", this, "onSceneInitFinish");
            Mina.Event.deregisterIn("onLoadingStep", this, "onLoadingStep");
            m_NeedRemove = null;
            BattleWarriorManager.Instance.WarriorName_Clean();
            BattleResourcesManager.Instance.ClearData();

            //释放引用
            if (_troopObjDic != null)
            {
                // After this, TroopObjDic is null, so the lookup methods above return false, null
                // or 0 and Attend_A_War returns null.
                _troopObjDic.Clear();
                _troopObjDic = null;
            }
            m_troopTotalHp = 0;
            m_troopOpTotalHp = 0;


            //清理战斗技能
            ReleaseResGodSkillExt(GetGodSkillId());
            BattleSkillsManager.Instance.DestroyBattleRes();

            // Destroys the BattlefieldLogic component added in InitBaseData and clears the battle
            // map.
            Destroy(battleLogic);
            BattleMapManager.Instance.ClearMap();
            return true;
        }

        /** 
         * \fn bool BattleGameOver()
         * \brief 战斗结束
         *  
         * \return 
         */
        public bool BattleGameOver()
        {
            //关闭背景音效
            if (SoundController.Instance != null)
            {
                // Stops the sound first, then returns own units and shared prefabs to their pools.
                // The troop components themselves stay registered.
                SoundController.Instance.GameOverStop();
            }

            //先设置部队相关
            ReturnSelfUnitObjectToPool(0);
            //释放前正常复位公用prefab
            BattlePrefabManager.Instance.ReturnPrefab();
            return true;
        }


        /**
         * \fn bool PlayCG()
         * \brief 播放CG
         *
         * \return 成败
         */
        public bool PlayCG()
        {
            // 播放默认cg
            if (BattleCGManager.Instance.PlayBattleCG(0, false, transform))
            {
                // Reports whether the default CG started, played under this object's transform.
                return true;
            }
            return false;
        }

        /** 
        * \fn void ReturnSelfUnitObjectToPool
        * \brief 回收对象
        * \remarks 
        */
        private void ReturnSelfUnitObjectToPool(float delay)
        {
            // Only camp-1 troops give their units back here. The delay argument is not read.
            Dictionary<uint, CTroop>.Enumerator enumerater = TroopObjDic.GetEnumerator();
            while (enumerater.MoveNext())
            {
                CTroop ctroop = enumerater.Current.Value;
                if (ctroop.Camp == 1)
                {
                    ctroop.RemoveAllUnit(SceneName.Battle);
                }
            }
            // Unpauses so the end-of-battle flow is not left frozen, then marks the fight as over
            // on battleLogic when it exists.
            SetPause(false);

            if (battleLogic)
            {
                battleLogic.IsOverFight = true;
            }
        }

    }
}
