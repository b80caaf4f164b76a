/*
 * Builds a copy map scene as a step machine that runs one loading step per change and then keeps
 * the scene updated on timers. Update runs the current step once, and each step requests the next
 * when it finishes. The order is preloading map and item resources, initialising the map, spawning
 * items (UpdateRes), spawning monsters (UpdateMonster), then InitField and Finish. Spawned objects
 * are filed in dictionaries on the shared CopyDataManager, and UpdateRandomItem and the speech
 * timers read those dictionaries, so the spawn steps must finish first. Progress is reported to
 * LevelManager, and OnDestroy releases the events, timers and UI package taken in Awake.
 */
using FairyGUI;
using System;
using System.Collections;
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;
using DG.Tweening;
using Mina;
using UnityEngine.AI;
using ResManager;
using LitJson;

namespace LuaFramework
{
    public partial class CopyManager : Manager
    {
        public CopyManager()
        {
            // Chance threshold for speech: UpdateMonsterSpeak shows a bubble only when a random
            // value in [0, 1] exceeds it, so 0.3 gives roughly a 70% chance per eligible item each
            // round.
            m_randomIsSpeak = 0.3f;
            // UpdateMonsterSpeak and CloseMonsterSpeak only look at items filed in MapItemDic
            // under these four trigger types.
            List<int> temp = new List<int>();
            temp.Add((int)TriggerType.OTHER);
            temp.Add((int)TriggerType.BREAK);
            temp.Add((int)TriggerType.BUILDDUY);
            temp.Add((int)TriggerType.OWNER);
            NeepSpeakTrigger = temp;
        }

        void Awake()
        {
            // Loaded here and unloaded in OnDestroy under the same name, so the two calls must
            // stay paired.
            ExUIPackage.LoadPackage("副本界面");
            // Every spawned item, monster and effect is parented under this transform.
            copyRootTrans = transform;
            m_levelManager = AppFacade.Instance.AddManager<LevelManager>("LevelManager");
            m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            m_CopyDataManager = AppFacade.Instance.AddManager<CopyDataManager>("CopyDataManager");
            corpsDataManager = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            objectPoolManager = AppFacade.Instance.GetManager<ObjectPoolManager>("ObjectPoolManager");
            // The entry floor selects the config whose item, monster and jail tables every later
            // loading step reads, so these two lines must run before any step does.
            m_nEnterFloor = m_CopyDataManager.getCopyData().m_CurrEnterFloor;
            m_CopyData = m_ConfigManager.GetCopyConfigDataByFloor(m_nEnterFloor);
            Debug.Log("-----------------------------CopyManager----------------------");

            // Handlers are bound by method name, so renaming onSceneInitFinish or onLoadingStep
            // breaks the callbacks without a compile error; OnDestroy deregisters the same pairs.
            Mina.Event.registerIn("onSceneInitFinish", this, "onSceneInitFinish");
            Mina.Event.registerIn("onLoadingStep", this, "onLoadingStep");
            // Six effect paths in a fixed order. PreloadItem preloads them, and
            // SetDutyEffectPreform attaches one hidden instance of each to every spawned item and
            // monster.
            m_EffectList = new List<string>();
            m_EffectList.Add("Animation/effect/" + m_CopyDataManager.ShockEffect_Get(Effect_Shock.blue));
            m_EffectList.Add("Animation/effect/" + m_CopyDataManager.ShockEffect_Get(Effect_Shock.yellow));
            m_EffectList.Add("Animation/effect/" + m_CopyDataManager.ShockEffect_Get(Effect_Shock.gray));
            m_EffectList.Add("Animation/effect/" + m_CopyDataManager.QuestionEffect_Get(Effect_Question.blue));
            m_EffectList.Add("Animation/effect/" + m_CopyDataManager.QuestionEffect_Get(Effect_Question.yellow));
            m_EffectList.Add("Animation/effect/" + m_CopyDataManager.QuestionEffect_Get(Effect_Question.gray));
        }

        /// <summary>
        /// Entry point of the loading chain: only map id 2 starts it, by moving to PreloadCopyMap.
        /// Any other id is ignored.
        /// </summary>
        public void onSceneInitFinish(int mapID)
        {
            if (mapID == 2)
            {
                SetLoadingStep((int)SceneLoadingStep.PreloadCopyMap);
                Debug.Log("-------------------onSceneInitFinish---------------");
            }
        }
        /// <summary>
        /// Switches the step machine. A new step clears m_bInLoading so the next Update runs that
        /// step once. Requesting the step that is already current returns early and leaves the flag
        /// alone, so a running step is never started twice.
        /// </summary>
        public void SetLoadingStep(int loadingStep)
        {
            if (m_loadingStep == loadingStep)
            {
                return;
            }
            m_loadingStep = loadingStep;
            m_bInLoading = false;
        }

        /// <summary>
        /// Runs each step at most once: the flag is set before dispatch and only SetLoadingStep
        /// clears it. Steps that finish later, such as preload callbacks and coroutines, call
        /// SetLoadingStep themselves. When the step matches no case, the flag still blocks further
        /// work until the step changes.
        /// </summary>
        void Update()
        {
            if (m_bInLoading)
            {
                return;
            }
            m_bInLoading = true;
            switch (m_loadingStep)
            {
                case (int)SceneLoadingStep.PreloadCopyMap:
                    {
                        // Progress targets rise through 30, 40, 60, 70, 80, 90 and 100 as the
                        // steps advance.
                        m_levelManager.SetToProgress(30, 0.5f, 1);
                        PreloadCopyMap();
                        break;
                    }
                case (int)SceneLoadingStep.InitCopyMap:
                    {
                        m_levelManager.SetToProgress(40, 0.5f, 1);
                        StartCoroutine(InitCopyMap());
                        break;
                    }
                case (int)SceneLoadingStep.PreloadItem:
                    {
                        m_levelManager.SetToProgress(60, 0.5f, 1);
                        PreloadItem();
                        break;
                    }
                case (int)SceneLoadingStep.UpdateRes:
                    {
                        m_levelManager.SetToProgress(70, 0.5f, 1);
                        StartCoroutine(UpdateRes());
                        break;
                    }
                case (int)SceneLoadingStep.UpdateMonster:
                    {
                        m_levelManager.SetToProgress(80, 0.5f, 1);
                        StartCoroutine(UpdateMonster());
                        break;
                    }
                case (int)SceneLoadingStep.InitField:
                    {
                        // initField depends on the MapMonsterDic and MapItemDic entries filled by
                        // UpdateRes and UpdateMonster, which is why this step comes after both
                        // spawn steps.
                        initField();
                        InitRobotManager();
                        // Requesting Finish here makes the next frame's Update run it. Finish
                        // requests no further step, so the machine idles from then on.
                        SetLoadingStep((int)SceneLoadingStep.Finish);
                        m_levelManager.SetToProgress(90, 0.5f, 1);
                        break;
                    }
                case (int)SceneLoadingStep.Finish:
                    {
                        m_levelManager.SetToProgress(100, 0.2f, 2);
                        MinaClient.app.SendClientCall(660, null);
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles only the UnDoLoading step. If CopyDataManager holds a pending target, the player
        /// is moved there and its trigger fired. Then the copy UI is loaded through Lua and the
        /// loading screen is removed. All other steps are ignored.
        /// </summary>
        public void onLoadingStep(int mapID, int step)
        {
            if (step == (int)SceneLoadingStep.UnDoLoading)
            {
                TargetInfo info = m_CopyDataManager.getTargetInfo();
                if (info != null)
                {
                    m_CopyDataManager.MoveAndTrigger(info.floor, info.x, info.z, info.objName);
                }
                m_levelManager.DoLuaString("GlobalFunc:LoadingCopyUi()");
                m_levelManager.UnDoLoading();
            }
        }

        void OnDestroy()
        {
            // Cancels every Invoke and InvokeRepeating on this component. That stops the 5 s and
            // 10 s timers started in initField and any pending CloseMonsterSpeak.
            CancelInvoke();
            m_CopyDataManager.ReleaseRes();
            Debug.Log("-------------------注销回调函数---------------");
            Mina.Event.deregisterIn("onSceneInitFinish", this, "onSceneInitFinish");
            Mina.Event.deregisterIn("onLoadingStep", this, "onLoadingStep");
            ExUIPackage.UnloadPackage("副本界面");
        }

        // PreloadCopyMap 预加载
        public void PreloadCopyMap()
        {
            // PathCache keeps first-seen order for the loader, while ResCache only tests
            // membership, so each map path is queued once. The fixed paths appended after the
            // loops are not checked against it.
            List<string> PathCache = new List<string>();
            Dictionary<string, bool> ResCache = new Dictionary<string, bool>();
            //获取地图数据
            JsonData tJsonData = CopyMapManager.Current.MapData;
            // Objects and terrains come from the map JSON held by CopyMapManager.Current; each
            // root is read as an array of entries carrying a path field.
            JsonData tpItem = tJsonData[CopyMapManager.strObjectsRoot];
            for (int i = 0; i < tpItem.Count; ++i)
            {
                JsonData tdata = tpItem[i];
                JsonData tobj = tdata["path"];
                // Entries without a path are skipped. The cast to object makes this a plain
                // reference check.
                if ((object)tobj == null)
                    continue;
                string resPath = (string)tobj;
                if (resPath == null)
                    continue;
                if (!ResCache.ContainsKey(resPath))
                {
                    ResCache.Add(resPath, true);
                    PathCache.Add(resPath);
                }
            }

            JsonData terrainItem = tJsonData[CopyMapManager.strTerrainsRoot];
            for (int i = 0; i < terrainItem.Count; ++i)
            {
                JsonData tdata = terrainItem[i];
                JsonData tobj = tdata["path"];
                if ((object)tobj == null)
                    continue;
                string resPath = (string)tobj;
                if (resPath == null)
                    continue;
                if (!ResCache.ContainsKey(resPath))
                {
                    ResCache.Add(resPath, true);
                    PathCache.Add(resPath);
                }
            }
            PathCache.Add(CopyMapManager.clickPath);
            PathCache.Add(CopyMapManager.strRoleLine);
            GodsDataManager godsDataManager = AppFacade.Instance.GetManager<GodsDataManager>("GodsDataManager");
            PathCache.Add(CopyMapManager.Current.GetPlayerPrefabModelAddr(godsDataManager.CurGodId));
            PathCache.Add(PlayerArmy.stepPath);
            PathCache.Add(PlayerArmy.targetPath);
            // The step advances to InitCopyMap only when the loader reports completion, so map
            // initialisation never starts before these assets are available.
            ResourceLoad.PreloadResource(PathCache, false, () =>
            {
                //load 完毕，再加载另一批数据
                SetLoadingStep((int)SceneLoadingStep.InitCopyMap);
            });
        }

        // InitCopyMap 场景地图的相关资源
        public IEnumerator InitCopyMap()
        {
            // Waits for CopyMapManager's own map initialisation to finish before moving on to
            // PreloadItem.
            yield return CopyMapManager.Current.InitCopyMap();
            SetLoadingStep((int)SceneLoadingStep.PreloadItem);
        }

        //预加载 更新资源，怪物
        public void PreloadItem()
        {
            List<string> PathCache = new List<string>();
            Dictionary<string, bool> ResCache = new Dictionary<string, bool>();
            // Gathers unique effect, fog and model paths from every item, and model paths from
            // every monster. "0" marks an absent effect or fog path and is skipped. Model paths
            // have no such check and are always queued once.
            foreach (var data in m_CopyData.ItemDic)
            {
                string effPath = data.Value.effectPath;
                if (!effPath.Equals("0") && !ResCache.ContainsKey(effPath))
                {
                    ResCache.Add(effPath, true);
                    PathCache.Add(effPath);
                }

                string fogEffect = data.Value.fogEffect;
                if (!fogEffect.Equals("0") && !ResCache.ContainsKey(fogEffect))
                {
                    ResCache.Add(fogEffect, true);
                    PathCache.Add(fogEffect);
                }

                string resPath = data.Value.sModel;
                if (!ResCache.ContainsKey(resPath))
                {
                    ResCache.Add(resPath, true);
                    PathCache.Add(resPath);
                }
            }
            foreach (var data in m_CopyData.MonsDic)
            {
                string resPath = data.Value.sModel;
                if (!ResCache.ContainsKey(resPath))
                {
                    ResCache.Add(resPath, true);
                    PathCache.Add(resPath);
                }
            }
            //UI
            PathCache.Add(namePrefPath);
            // Empty entries are left out, matching the check in SetDutyEffectPreform.
            for (int i = 0; i < m_EffectList.Count; i++)
            {
                if (m_EffectList[i] != string.Empty)
                    PathCache.Add(m_EffectList[i]);
            }
            PathCache.Add(StateEffect_Red);
            PathCache.Add(StateEffect_Red2);
            PathCache.Add(StateEffect_Green);
            // UpdateRes instantiates these prefabs, so it is requested only after this batch has
            // loaded.
            ResourceLoad.PreloadResource(PathCache, false, () =>
            {
                SetLoadingStep((int)SceneLoadingStep.UpdateRes);
            });
        }

        /// <summary>
        /// Sets up a CopyRobotManager only on floors at or above RobotLimitFloor whose navmesh
        /// sources include PuppetAreaIndex. An existing component is reused. Its EndPoint becomes
        /// the position of the first boss found in MonsDic, with y replaced by PuppetLineY. With no
        /// boss, EndPoint is left untouched.
        /// </summary>
        public void InitRobotManager()
        {
            if (m_nEnterFloor < CopyRobotManager.RobotLimitFloor)
                return;
            bool isHaveAeasIndexs = false;
            for (int i = 0; i < NavMeshSourceTag.m_AeasIndexsList.Count; i++)
            {
                if (NavMeshSourceTag.m_AeasIndexsList[i] == CopyRobotManager.PuppetAreaIndex)
                {
                    isHaveAeasIndexs = true;
                    break;
                }
            }
            if (!isHaveAeasIndexs)
                return;
            CopyRobotManager robotManager = transform.GetComponent<CopyRobotManager>();
            if (null == robotManager)
            {
                robotManager = gameObject.AddComponent<CopyRobotManager>();
            }

            foreach (var data in m_CopyData.MonsDic)
            {
                var DataInfo = data.Value;
                if (DataInfo.isBoss != 0)
                {
                    Vector3 pos = DataInfo.vecPostion;
                    pos.y = CopyRobotManager.PuppetLineY;
                    robotManager.EndPoint = pos;
                    break;
                }

            }
        }

        /// <summary>
        /// Syncs random nodes once, then starts two timers. UpdateMonster_Clear_CreateMonster runs
        /// at once and every 5 seconds, and UpdateMonsterSpeak runs at once and every 10 seconds.
        /// Both are called by name, so their names must not change.
        /// </summary>
        public void initField()
        {
            UpdateRandomItem();
            //定时更新怪物状态
            InvokeRepeating("UpdateMonster_Clear_CreateMonster", 0, 5.0f);
            InvokeRepeating("UpdateMonsterSpeak", 0, 10.0f);
        }

        //创建对象池
        public void CreateCopyMapItemObjPool(string poolName, string resPath, int initSize, int maxSize)
        {
            // The pool manager takes the sizes before the resource path, the reverse of this
            // method's parameter order.
            objectPoolManager.CreatePool(poolName, initSize, maxSize, resPath);
        }

        //从对象池取一个对象
        public GameObject GetCopyMapItemObjPool(string poolName)
        {
            return objectPoolManager.GetObject(poolName);
        }

        //销毁该对象(放入对象池)
        public void ReturnCopyMapItemObjectToPool(string poolName, GameObject obj)
        {
            objectPoolManager.Release(poolName, obj);
        }

        //销毁该对象池
        public void DestroyCopyMapItemObjectToPool(string poolName)
        {
            objectPoolManager.DestroyObject(poolName, null);
        }

        public bool DestroyCopyMapField()
        {
            return true;
        }

        /// <summary>
        /// Runs every 5 seconds and does nothing while ClearCreateLsit is empty. Otherwise it
        /// destroys the objects of every listed entry, respawns only entries for the current floor,
        /// and empties the list, so later ticks wait for new entries.
        /// </summary>
        public void UpdateMonster_Clear_CreateMonster()
        {
            if (m_CopyDataManager.ClearCreateLsit.Count > 0)
            {
                foreach (var data in m_CopyDataManager.ClearCreateLsit)
                {//先把之前生成的物体删除
                    m_CopyDataManager.DestroyBuildObj(data.Value.nIndex, data.Value.nTrigger);
                }
                //根据配置生成对象放入监听
                foreach (var data in m_CopyDataManager.ClearCreateLsit)
                {
                    // Entries for other floors were still destroyed above, but they are not
                    // rebuilt.
                    if (m_nEnterFloor != data.Value.nCopyId)
                        continue;
                    // The shared obstacle field holds the object being built, as in the other
                    // spawn loops.
                    obstacle = ResourceLoad.LoadPrefab(data.Value.sModel);

                    obstacle.transform.parent = copyRootTrans;
                    obstacle.transform.position = data.Value.vecPostion;
                    SetModelForCopy(obstacle);
                    CopyNpcInfo npcCom = obstacle.GetComponent<CopyNpcInfo>();
                    if (null == npcCom)
                    {
                        npcCom = obstacle.AddComponent<CopyNpcInfo>();
                    }

                    obstacle.transform.localScale = data.Value.vecScale;
                    // The yaw must be set before localRotation is read below, because the name
                    // panel counter-rotates by it.
                    obstacle.transform.localEulerAngles = new Vector3(0, data.Value.sRotationY, 0);

                    if (npcCom)
                    {
                        // The name panel sits at Head_Bind under Bip/Copy_Pos when the model has
                        // one, otherwise 2.4 units up.
                        GameObject fairyObj = ResourceLoad.LoadPrefab(namePrefPath);
                        fairyObj.transform.parent = obstacle.transform;
                        Transform pnlTrans = fairyObj.transform;
                        UIPanel pnl = pnlTrans.GetComponent<UIPanel>();
                        pnl.gameObject.SetActive(true);
                        pnl.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                        Quaternion quat = obstacle.transform.localRotation;
                        Transform faceTrans = obstacle.transform.Find("Bip/Copy_Pos/Head_Bind");

                        if (null == faceTrans)
                        {
                            pnl.gameObject.transform.localPosition = Vector3.up * 2.4f;
                        }
                        else
                        {
                            pnl.gameObject.transform.localPosition = faceTrans.localPosition;
                        }
                        // Local rotation was reset to identity first, so this gives a 45 degree
                        // tilt with the model's yaw cancelled. For a model at yaw 90, the panel
                        // gets local (45, -90, 0), which is (45, 0, 0) relative to the copy root,
                        // so every name faces the same way.
                        pnl.gameObject.transform.Rotate(new Vector3(45, -quat.eulerAngles.y, 0));
                        pnl.ui.GetChild("title").asTextField.text = data.Value.sName;
                        LuaManager luaManager = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
                        pnl.ui.GetController("Ctrl_Color").SetSelectedIndex(2);
                        npcCom.SetType(data.Value);
                        //解决跳过所有副本遗留特效问题
                        foreach (Transform child in obstacle.transform)
                        {
                            // Only direct children named HpSlider(Clone) are hidden; deeper
                            // descendants are not visited.
                            if (child.name == "HpSlider(Clone)")
                            {
                                child.gameObject.SetActive(false);
                            }
                        }
                        // The obstacle copies the capsule collider's shape and enables carving, so
                        // navigation routes around the object. Without a CapsuleCollider, the
                        // added obstacle keeps its defaults.
                        CapsuleCollider boxColl = obstacle.GetComponent<CapsuleCollider>();
                        NavMeshObstacle naviMeshObj = obstacle.GetComponent<NavMeshObstacle>();
                        if (null == naviMeshObj)
                        {
                            naviMeshObj = obstacle.AddComponent<NavMeshObstacle>();
                        }

                        if (naviMeshObj && boxColl)
                        {
                            naviMeshObj.shape = NavMeshObstacleShape.Capsule;
                            naviMeshObj.carving = true;
                            naviMeshObj.radius = boxColl.radius;
                            naviMeshObj.height = boxColl.height;
                            naviMeshObj.center = boxColl.center;
                        }

                        // Keyed by monster group id. When two spawned objects share an id, only
                        // the first is tracked, and later lookups by group id see that one.
                        if (!m_CopyDataManager.MapMonsterDic.ContainsKey(npcCom.tData.nMonsterGroupId))
                        {
                            //增加监听
                            m_CopyDataManager.MapMonsterDic.Add(npcCom.tData.nMonsterGroupId, obstacle);
                        }
                    }

                }
                // Emptying happens after the loops rather than inside them, so the collection does
                // not change while it is being enumerated.
                m_CopyDataManager.ClearCreateLsit_Empty();
            }
        }

        /// <summary>
        /// Prefab for the floating name panel. PreloadItem preloads it, and every spawn loop
        /// instantiates it.
        /// </summary>
        public static string namePrefPath = "Model/Other/Prefab_CopyMonsterName";
        //按照怪物类型取相应的脚下状态特效
        public static string StateEffect_Red = "Model/Monster/yuan_red";
        public static string StateEffect_Red2 = "Animation/effect/FX_Bigmonster";
        public static string StateEffect_Green = "Model/Monster/yuan_green";
        /// <summary>
        /// Chooses the ground ring under an item or monster. nShowStatus 1 means no ring. nType 0
        /// gives red, or the big-monster effect when bossType is 2. nType 2 to 4 and 6 to 14 give
        /// green. Any other type, including 1 and 5, returns empty, which callers treat as no ring.
        /// Examples: (0, 0, 2) gives StateEffect_Red2, and (0, 5, 0) gives empty.
        /// </summary>
        public static string GetBottomStatePath(int nShowStatus, int nType, int bossType)
        {
            if (nShowStatus == 1)
            {
                return string.Empty;
            }
            if (nType == 0)
            {
                if (bossType == 2)
                {
                    return StateEffect_Red2;
                }
                return StateEffect_Red;
            }
            if (nType == 2 || nType == 3 || nType == 4 || nType == 6 || nType == 7 || nType == 8 || nType == 9 || nType == 10 || nType == 11 || nType == 12 || nType == 13 || nType == 14)
                return StateEffect_Green;
            return string.Empty;
        }

        /// <summary>
        /// Switches every CorpConfigBehaviour on the model to the Copy display type; a model
        /// without one is left unchanged.
        /// </summary>
        public void SetModelForCopy(GameObject modelObj)
        {
            CorpConfigBehaviour[] corpConfigs = modelObj.GetComponents<CorpConfigBehaviour>();
            foreach (CorpConfigBehaviour corpConfig in corpConfigs)
            {
                corpConfig.SetShowType(CorpConfigBehaviour.CorpType.Copy);
            }
        }

        /// <summary>
        /// Attaches one inactive instance of each non-empty m_EffectList prefab to the object,
        /// scaled 0.9. getSignPos reads the shared obstacle field rather than this parameter, so
        /// callers assign obstacle to the same object first, as UpdateMonster and UpdateRes do.
        /// With Up = Vector3.up, the fallback position is (0, 2.2, 0).
        /// </summary>
        public void SetDutyEffectPreform(GameObject obstacle, int nType, Vector3 Up)
        {
            for (int i = 0; i < m_EffectList.Count; i++)
            {
                if (m_EffectList[i] != string.Empty)
                {
                    GameObject effectObj = ResourceLoad.LoadPrefab(m_EffectList[i]);
                    effectObj.transform.parent = obstacle.transform;
                    effectObj.transform.localPosition = getSignPos(nType, Up * 2.2f);
                    effectObj.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                    effectObj.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Coroutine that rebuilds all monsters of the floor. It first destroys every monster
        /// object by npc id. It then spawns each one, sets its visibility from jail and clear
        /// timers, kill records and flags, and files it in MapMonsterDic. After every fifth spawned
        /// monster it waits for the end of the frame, and it ends by requesting InitField.
        /// </summary>
        public IEnumerator UpdateMonster()
        {
            int SingleStepCount = 5;
            //刷新怪物
            foreach (var data in m_CopyData.MonsDic)
            {
                m_CopyDataManager.DestroMonsterObj(data.Value.nNpcId);
            }
            foreach (var data in m_CopyData.MonsDic)
            {
                var DataInfo = data.Value;
                bool isActive = true;
                CopyJailConfig jailConf = null;
                // The loop does not break, so a node listed in several jails takes the last one in
                // JailDic order; ClearDic below behaves the same way.
                foreach (var jail in m_CopyData.JailDic.Values)
                {
                    if (jail.listNodeId.Contains(data.Value.nIndex))
                    {
                        jailConf = jail;
                    }
                }
                if (jailConf != null)
                {
                    //当牢笼起开始时间大于0并且没有完成释放掉落
                    if (m_CopyDataManager.JailInfo.startedTime != 0 && m_CopyDataManager.JailInfo.isFinished != 1)
                    {
                        // Current UTC ticks minus a fixed tick offset, divided by 10,000,000 ticks
                        // per second, gives whole seconds comparable with startedTime. A jail
                        // monster shows only when its jail has started, is unfinished, its window
                        // has passed and its node is not killed. Example: startedTime 1000 and
                        // duration 60 hide it at second 1030 but allow it at 1100.
                        if ((jailConf.duration + m_CopyDataManager.JailInfo.startedTime) > (DateTime.Now.ToUniversalTime().Ticks - 621355968000000000L) / 10000000L)//已经开始释放
                        {
                            isActive = false;
                        }
                        if (m_CopyDataManager.JailInfo.MapKilledJailNodeList.Contains(data.Value.nNodeId))
                        {
                            isActive = false;
                        }
                    }
                    else
                    {
                        isActive = false;
                    }
                }
                CopyClearConfig ClearConf = null;
                foreach (var item in m_ConfigManager.ClearDic.Values)
                {
                    if (item.listNodeId.Contains(data.Value.nIndex))
                    {
                        ClearConf = item;
                    }
                }
                // Clear nodes follow the same rule, using ClearInfo and ClearConf.duration.
                if (ClearConf != null)
                {
                    //当牢笼起开始时间大于0并且没有完成释放掉落
                    if (m_CopyDataManager.ClearInfo.startedTime != 0 && m_CopyDataManager.ClearInfo.isFinished != 1)
                    {
                        if ((ClearConf.duration + m_CopyDataManager.ClearInfo.startedTime) > (DateTime.Now.ToUniversalTime().Ticks - 621355968000000000L) / 10000000L)//已经开始释放
                        {
                            isActive = false;
                        }
                        if (m_CopyDataManager.ClearInfo.MapKilledClearNodeList.Contains(data.Value.nNodeId))
                        {
                            isActive = false;
                        }
                    }
                    else
                    {
                        isActive = false;
                    }
                }
                // Only non-jail monsters that do not refresh are checked. One with a star count
                // above zero that is missing from the kill cache is not spawned at all. Such skips
                // also bypass the batching counter below.
                if (jailConf == null)
                {
                    if (data.Value.nRefresh == 0)
                    {
                        CopyMonsterObj advInfo = m_CopyDataManager.getAdvMonsterObj(m_nEnterFloor, data.Value.nNpcId);
                        if (null != advInfo && advInfo.nStar > 0 && !m_CopyDataManager.ckeckKillMonsterCache(data.Value.nNpcId))
                        {
                            //过滤副本起始时天杀死了的怪物
                            continue;
                        }
                    }
                }
                obstacle = ResourceLoad.LoadPrefab(data.Value.sModel);

                obstacle.transform.parent = copyRootTrans;
                obstacle.transform.position = data.Value.vecPostion;
                SetModelForCopy(obstacle);
                //增加Npc标记
                CopyNpcInfo npcCom = obstacle.GetComponent<CopyNpcInfo>();
                if (null == npcCom)
                {
                    npcCom = obstacle.AddComponent<CopyNpcInfo>();
                }

                obstacle.transform.localScale = data.Value.vecScale;
                obstacle.transform.localEulerAngles = new Vector3(0, data.Value.sRotationY, 0);

                if (npcCom)
                {
                    GameObject fairyObj = ResourceLoad.LoadPrefab(namePrefPath);
                    fairyObj.transform.parent = obstacle.transform;
                    Transform pnlTrans = fairyObj.transform;
                    UIPanel pnl = pnlTrans.GetComponent<UIPanel>();
                    pnl.gameObject.SetActive(true);
                    pnl.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                    Quaternion quat = obstacle.transform.localRotation;
                    Transform faceTrans = obstacle.transform.Find("Bip/Copy_Pos/Head_Bind");

                    if (null == faceTrans)
                    {
                        pnl.gameObject.transform.localPosition = Vector3.up * 2.4f;
                    }
                    else
                    {
                        pnl.gameObject.transform.localPosition = faceTrans.localPosition;
                    }
                    pnl.gameObject.transform.Rotate(new Vector3(45, -quat.eulerAngles.y, 0));
                    pnl.ui.GetChild("title").asTextField.text = data.Value.sName;
                    LuaManager luaManager = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
                    bool isBoss = data.Value.isBoss == 0 ? false : true;
                    pnl.ui.GetController("Ctrl_Color").SetSelectedIndex(2);
                    pnl.ui.GetController("Ctrl_ShowTop").SetSelectedIndex(0);
                    //解决跳过所有副本遗留特效问题
                    foreach (Transform child in obstacle.transform)
                    {
                        if (child.name == "HpSlider(Clone)")
                        {
                            child.gameObject.active = false;
                        }
                    }
                }
                //特殊动作
                if (data.Value.startAction != 0)
                {
                    m_CopyDataManager.SetModelStartAction(data.Value.startAction, obstacle);
                }
                // Called after obstacle has been assigned to this monster, which getSignPos relies
                // on.
                SetDutyEffectPreform(obstacle, data.Value.nType, Vector3.up);
                if (npcCom)
                {
                    npcCom.SetType(data.Value);
                    //是否已经杀死
                    int nMonsterGroupId = npcCom.tData.nMonsterGroupId;
                    // Kill state is looked up by copy id and group id and stored on the node data,
                    // even if the object stays visible here.
                    npcCom.tData.isMonsterKilled = m_CopyDataManager.GetMonsterIsKill(npcCom.tData.nCopyId, nMonsterGroupId);
                    //是否随机
                    if (data.Value.israndom != 0)
                    {
                        // The visibility calls below run in order and the last one wins. A random
                        // monster inside a jail or clear area ends up with isActive, a killed
                        // guild boss is always hidden, and hideToAcceptDuty further down hides it
                        // regardless.
                        obstacle.gameObject.SetActive(false);
                    }
                    if (jailConf != null)
                    {
                        obstacle.gameObject.SetActive(isActive);
                    }
                    if (ClearConf != null)
                    {
                        obstacle.gameObject.SetActive(isActive);
                    }
                    if (m_CopyDataManager.getCopyData().m_guildBossKilleds.ContainsKey(nMonsterGroupId))
                    {
                        obstacle.gameObject.SetActive(false);
                    }
                }
                //NPC底座
                CapsuleCollider boxColl = obstacle.GetComponent<CapsuleCollider>();
                // Ring scale prefers CopyObjectBehaviour.footCircleScale, then 0.3 times the
                // collider radius, then 0.3. For example, a radius of 1.5 gives 0.45.
                float nFootCircleScale = 0.3f;
                CopyObjectBehaviour cobInfo = obstacle.GetComponent<CopyObjectBehaviour>();
                if (null != cobInfo)
                {
                    nFootCircleScale = cobInfo.footCircleScale;
                }
                else if (null != boxColl)
                {
                    nFootCircleScale = 0.3f * boxColl.radius;
                }

                if (!data.Value.fogEffect.Equals("0"))
                {
                    // Fog scale is the collider radius divided by 2.53, so a radius of 2.53 gives
                    // 1 and 1.265 gives 0.5. The fog is parented and scaled only when Body_Bind
                    // exists.
                    float rate = boxColl.radius / 2.53f;
                    GameObject fogEffObj = ResourceLoad.LoadPrefab(data.Value.fogEffect);
                    Transform bodyBindTrans = obstacle.transform.Find("Bip/Particle_View/Body_Bind");
                    if (null != bodyBindTrans)
                    {
                        fogEffObj.transform.parent = bodyBindTrans;
                        fogEffObj.transform.localPosition = Vector3.zero;
                        fogEffObj.transform.localScale = new Vector3(rate, rate, rate);
                    }
                }

                // A non-"0" effectPath replaces the ring from GetBottomStatePath. When both are
                // empty, no ring is made.
                string statePath = GetBottomStatePath(data.Value.nShowStatus, data.Value.nType, data.Value.isBoss);
                if (!data.Value.effectPath.Equals("0"))
                {
                    statePath = data.Value.effectPath;
                }
                if (!string.IsNullOrEmpty(statePath))
                {
                    GameObject footCircleObj = ResourceLoad.LoadPrefab(statePath);
                    footCircleObj.transform.parent = obstacle.transform;
                    Vector3 footCirclePos = obstacle.transform.position;
                    Transform footBindTrans = obstacle.transform.Find("Bip/Copy_Pos/Foot_Bind");
                    if (null != footBindTrans)
                    {
                        footCirclePos = footBindTrans.position;
                    }
                    // The ring sits at world height 0.1, under Foot_Bind when present, otherwise
                    // under the model's position.
                    footCirclePos.y = 0.1f;
                    footCircleObj.transform.position = footCirclePos;
                    footCircleObj.transform.localScale = new Vector3(nFootCircleScale, nFootCircleScale, nFootCircleScale);
                }

                // Unlike UpdateRes, this also reshapes an existing NavMeshObstacle to match the
                // capsule.
                NavMeshObstacle nv = obstacle.GetComponent<NavMeshObstacle>();
                if (null == nv)
                {
                    nv = obstacle.AddComponent<NavMeshObstacle>();
                }
                if (nv && boxColl)
                {
                    nv.shape = NavMeshObstacleShape.Capsule;
                    nv.carving = true;
                    nv.radius = boxColl.radius;
                    nv.height = boxColl.height;
                    nv.center = boxColl.center;
                }

                //是否激活
                if (data.Value.hideToAcceptDuty == 1)
                {
                    obstacle.gameObject.SetActive(false);
                }
                if (!m_CopyDataManager.MapMonsterDic.ContainsKey(npcCom.tData.nMonsterGroupId))
                {
                    //增加监听
                    m_CopyDataManager.MapMonsterDic.Add(npcCom.tData.nMonsterGroupId, obstacle);
                }
                // Monsters 1 to 5 spawn in one frame, then one wait follows, then 6 to 10 spawn,
                // and so on.
                SingleStepCount--;
                if(SingleStepCount==0) {
                    SingleStepCount = 5;
                    yield return new WaitForEndOfFrame();
                }
            }
            // Requested after the loop, so InitField runs only once every monster exists.
            SetLoadingStep((int)SceneLoadingStep.InitField);
            yield return null;
        }

        /// <summary>
        /// Returns the position for mark effects. Types 2 to 12 look for Head_Bind directly under
        /// the object; other types look under Bip/Copy_Pos. When found, its local position raised
        /// by 3.5 is used, so Head_Bind at (0, 1.8, 0) gives (0, 5.3, 0). Otherwise defaultPos is
        /// returned unchanged.
        /// </summary>
        Vector3 getSignPos(int nType, Vector3 defaultPos)
        {
            Vector3 pos = defaultPos;
            Transform directTrans = null;
            float increasePoint = 3.5f;
            if (nType == 6 || nType == 2 || nType == 3 || nType == 4 || nType == 5 || nType == 7 || nType == 8 || nType == 9 || nType == 10 || nType == 11 || nType == 12)
            {
                directTrans = obstacle.transform.Find("Head_Bind");
            }
            else
            {
                directTrans = obstacle.transform.Find("Bip/Copy_Pos/Head_Bind");
            }

            if (null != directTrans)
            {
                pos = directTrans.localPosition;
                pos.y += increasePoint;
            }
            return pos;
        }
        /// <summary>
        /// Coroutine that rebuilds every item node of the floor. It destroys the old objects and
        /// clears pass doors and node ids. It then spawns each item still due and sets up its
        /// collider, name panel, ring, fog and navigation obstacle. Each item is filed in
        /// MapItemDic by trigger type and node id. Like UpdateMonster, it yields after every fifth
        /// item, then requests UpdateMonster.
        /// </summary>
        public IEnumerator UpdateRes()
        {
            int SingleStepCount = 5;
            foreach (var data in m_CopyData.ItemDic)
            {
                m_CopyDataManager.DestroyBuildObj(data.Value.nDefId, data.Value.nTrigger);
                m_CopyDataManager.m_passdoors.Clear();
            }
            LuaManager luaManager = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            m_CopyDataManager.NodeIdClear();
            foreach (var data in m_CopyData.ItemDic)
            {
                // A non-destroyable type 1 item already recorded in ItemGotCopyDic under its
                // trigger is not spawned again.
                if (data.Value.isdestroy == 0)
                {
                    if (data.Value.nType == 1)
                    {
                        //牢笼
                        if (m_CopyDataManager.ItemGotCopyDic.ContainsKey((TriggerType)data.Value.nTrigger))
                        {
                            if (m_CopyDataManager.ItemGotCopyDic[(TriggerType)data.Value.nTrigger].ContainsKey(data.Value.nIndex))
                            {
                                continue;
                            }
                        }
                    }
                }

                // A NextCopy door is spawned only when CheckCopyLevelIsPass holds for its copy id.
                if (data.Value.nTrigger == (int)TriggerType.NextCopy)
                {
                   //关卡通关的话自动开门
                    if (!m_CopyDataManager.CheckCopyLevelIsPass(data.Value.nCopyId))
                    {
                        continue;
                    }
                }

                // The effect is placed at the item's position and filed in EffectDic by node
                // index, even if the model load below fails.
                if (!data.Value.effectPath.Equals("0"))
                {
                    GameObject ShockingEffectObj = ResourceLoad.LoadPrefab(data.Value.effectPath);
                    if (null != ShockingEffectObj)
                    {
                        ShockingEffectObj.transform.parent = copyRootTrans;
                        ShockingEffectObj.transform.position = data.Value.vecPostion;
                        m_CopyDataManager.EffectDic.Add(data.Value.nIndex, ShockingEffectObj);
                    }
                }

                obstacle = ResourceLoad.LoadPrefab(data.Value.sModel);
                // A missing model is logged with its index and skipped; the skip also bypasses the
                // batching counter.
                if (obstacle == null)
                {
                    Debug.LogError("data.Value.nIndex = " + data.Value.nIndex);
                    continue;
                }
                obstacle.transform.parent = copyRootTrans;
                CopyNpcInfo npcCom = obstacle.GetComponent<CopyNpcInfo>();
                if (null == npcCom)
                {
                    npcCom = obstacle.AddComponent<CopyNpcInfo>();
                }
                Vector3 sc = data.Value.vecScale;
                obstacle.transform.localScale = sc;
                // Rotation is reset here. Only EndBattle items, humanoids with name panels and
                // humanoid NewBuilding items set a yaw later.
                obstacle.transform.localEulerAngles = Vector3.zero;
                SetModelForCopy(obstacle);
                Vector3 objPos = data.Value.vecPostion;
                // Effect models are raised by 0.25. NoShow models are hidden but still filed
                // below.
                if (data.Value.nModelType == (int)CopyModelType.Effect)
                {
                    objPos.y += 0.25f;
                }
                else if (data.Value.nModelType == (int)CopyModelType.NoShow)
                {
                    obstacle.gameObject.SetActive(false);
                }
                // resourceType 1 items float: each starts at height 1.3, and a linear DOTween
                // moves it to 1.6 over one second and back, looping forever (-1 loops, Yoyo).
                if (data.Value.resourceType == 1)
                {
                    objPos.y = 1.3f;
                    obstacle.transform.position = objPos;
                    obstacle.transform.DOMoveY(1.6f, 1.0f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);            
                }
                else
                {
                    obstacle.transform.position = objPos;
                }

                //设置关卡门
                if (data.Value.nTrigger == (int)TriggerType.NextCopy && data.Value.nType != (int)CopyState.ForceTeleport)
                {                
                    // Pass doors are keyed by trigger type alone. ForceTeleport items are never
                    // filed as doors.
                    m_CopyDataManager.m_passdoors.Add(data.Value.nTrigger, obstacle);
                }
                else if (data.Value.nTrigger == (int)TriggerType.QieCuo && data.Value.nType != (int)CopyState.ForceTeleport)
                {
                    m_CopyDataManager.m_passdoors.Add(data.Value.nTrigger, obstacle);
                }

                //特殊动作
                if (data.Value.startAction != 0)
                {
                    m_CopyDataManager.SetModelStartAction(data.Value.startAction, obstacle);
                }


                if (npcCom)
                {
                    npcCom.SetType(data.Value);
                    //是否已经杀死
                    int nMonsterGroupId = npcCom.tData.nMonsterGroupId;
                    // Unlike UpdateMonster, group id 0 here means no monster, so no kill record is
                    // looked up.
                    if (nMonsterGroupId != 0 && m_CopyDataManager.GetMonsterIsKill(npcCom.tData.nCopyId, nMonsterGroupId))
                    {
                        npcCom.tData.isMonsterKilled = true;
                    }
                    //是否探查过
                    if (m_CopyDataManager.ItemGotCopyDic.ContainsKey((TriggerType)data.Value.nTrigger) && m_CopyDataManager.ItemGotCopyDic[(TriggerType)data.Value.nTrigger].ContainsKey(data.Value.nIndex))
                    {
                        // An explored node counts as occupied, gift taken and buff taken all at
                        // once, and AddOccupyId below records it.
                        npcCom.tData.IsOccupy = true;
                        npcCom.tData.IsGotGift = true;
                        npcCom.tData.IsGotBuff = true;
                    }
                    //是否随机
                    if (data.Value.israndom != 0)
                    {
                        obstacle.gameObject.SetActive(false);
                    }

                    //获取怪物配置信息
                    if (npcCom.tData.nTrigger != (int)TriggerType.NextCopy && npcCom.tData.nTrigger != (int)TriggerType.QieCuo)
                    {
                        // Door items skip the monster config. Other items with a group id load it,
                        // and UpdateMonsterSpeak requires this config before an item can speak.
                        if (nMonsterGroupId != 0)
                        {
                            var monsterDataInfo = m_ConfigManager.GetCopyMapMonstarConfigByMonsterId(npcCom.tData.nCopyId, nMonsterGroupId);
                            npcCom.tData.copyMapMonstarConfig = monsterDataInfo;
                        }
                    }

                    if (npcCom.tData.IsOccupy)
                    {
                        m_CopyDataManager.AddOccupyId(npcCom.tData.nNodeId);
                    }

                }
                CapsuleCollider boxColl = obstacle.GetComponent<CapsuleCollider>();
                // A new collider is sized by item state. The listed interactive states get a large
                // capsule (radius 2.5, height 10, centre 3 up); all others get radius 1.5, height
                // 2, centre 1 up. An existing collider keeps its size.
                if (boxColl == null)
                {
                    boxColl = obstacle.AddComponent<CapsuleCollider>();
                    if (boxColl)
                    {
                        if (data.Value.nType == (int)CopyState.StartBattle || data.Value.nType == (int)CopyState.StartDefend || data.Value.nType == (int)CopyState.Countdown || data.Value.nType == (int)CopyState.Answer || data.Value.nType == (int)CopyState.BeginValour || data.Value.nType == (int)CopyState.EndValour || data.Value.nType == (int)CopyState.StartValour || data.Value.nType == (int)CopyState.EndShijian || data.Value.nType == (int)CopyState.StartShijian || data.Value.nType == (int)CopyState.Touzi)
                        {
                            boxColl.center = new Vector3(0, 3f, 0);
                            boxColl.radius = 2.5f;
                            boxColl.height = 10f;
                        }
                        else
                        {
                            boxColl.center = new Vector3(0, 1f, 0);
                            boxColl.radius = 1.5f;
                            boxColl.height = 2f;
                        }
                    }
                }
                // Effect models centre the collider at the origin, or at the Center child's height
                // when one exists.
                if (data.Value.nModelType == (int)CopyModelType.Effect && boxColl)
                {
                    boxColl.center = new Vector3(0, 0, 0);
                    Transform centerTransform = obstacle.transform.Find("Center");
                    if (centerTransform)
                    {
                        boxColl.center = new Vector3(0, centerTransform.localPosition.y, 0);
                    }
                }

                SetDutyEffectPreform(obstacle, data.Value.nType, Vector3.up);

                // EndBattle items only apply a non-zero sRotationY and get no name panel.
                if (data.Value.nType == (int)CopyState.EndBattle)
                {
                    if (data.Value.sRotationY != 0)
                    {
                        Quaternion quat = obstacle.transform.rotation;
                        Vector3 directQuat = quat.eulerAngles;
                        directQuat.y = data.Value.sRotationY;
                        quat.eulerAngles = directQuat;

                        obstacle.transform.rotation = quat;
                    }
                }
                else if (data.Value.nType == (int)CopyState.StartBattle || data.Value.nType == (int)CopyState.EndValour || data.Value.nType == (int)CopyState.EndShijian || data.Value.nType == (int)CopyState.Touzi || data.Value.nType == (int)CopyState.BeginValour || data.Value.nType == (int)CopyState.GuildPVP || data.Value.nType == (int)CopyState.NodeInspect || data.Value.nType == (int)CopyState.GuildBoss || data.Value.nType == (int)CopyState.SuperValour || data.Value.nType == (int)CopyState.Bounty || data.Value.nType == (int)CopyState.NodeNPC || data.Value.nType == (int)CopyState.NodeEndTrigger)
                {
                    // Name panel for the listed states. Buildings still have yaw 0 from above, so
                    // their panel is only tilted 45 degrees. Humanoids get sRotationY, and their
                    // panel is rotated by its negative. Effect models place the panel 7.5 up with
                    // a -45 degree tilt. Other model types leave the panel at the origin,
                    // unrotated.
                    GameObject fairyObj = ResourceLoad.LoadPrefab(namePrefPath);
                    fairyObj.transform.parent = obstacle.transform;
                    Transform pnlTrans = fairyObj.transform;
                    UIPanel pnl = pnlTrans.GetComponent<UIPanel>();
                    pnl.gameObject.SetActive(true);
                    pnl.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                    Quaternion quat = obstacle.transform.localRotation;

                    if (data.Value.nModelType == (int)CopyModelType.Building)
                    {
                        Transform faceTrans = obstacle.transform.Find("Head_Bind");
                        if (null == faceTrans)
                        {
                            pnl.gameObject.transform.localPosition = Vector3.up * 2;
                        }
                        else
                        {
                            pnl.gameObject.transform.localPosition = faceTrans.localPosition;
                        }
                        Transform centerTransform = obstacle.transform.Find("Center");
                        pnl.gameObject.transform.Rotate(new Vector3(45, -quat.eulerAngles.y, 0));
                    }
                    else if (data.Value.nModelType == (int)CopyModelType.Humanoid)
                    {
                        Transform directTrans = null;
                        if (data.Value.nType == (int)CopyState.BeginValour)
                        {
                            directTrans = obstacle.transform.Find("Head_Bind");
                        }
                        else
                        {
                            directTrans = obstacle.transform.Find("Bip/Copy_Pos/Head_Bind");
                        }
                        if (null == directTrans)
                        {
                            pnl.gameObject.transform.localPosition = Vector3.up * 2.4f;
                        }
                        else
                        {
                            pnl.gameObject.transform.localPosition = directTrans.localPosition;
                        }
                        obstacle.transform.localEulerAngles = new Vector3(0, data.Value.sRotationY, 0);
                        pnl.gameObject.transform.Rotate(new Vector3(45, -data.Value.sRotationY, 0));
                    }
                    else if (data.Value.nModelType == (int)CopyModelType.Effect)
                    {
                        pnl.gameObject.transform.localPosition = new Vector3(0, 7.5f, 0);
                        //改为45度弯曲
                        pnl.gameObject.transform.Rotate(new Vector3(-45, -quat.eulerAngles.y, 0));
                    }
                    pnl.ui.GetChild("title").asTextField.text = data.Value.sName;
                    if (data.Value.nType == (int)CopyState.BeginValour)
                    {
                        // BeginValour titles append " LV." and the wish well level, so a level of
                        // 3 shows "Name LV.3".
                        string titleStr = data.Value.sName + " LV." + m_CopyDataManager.getCopyData().m_wishWellLevel;
                        pnl.ui.GetChild("title").asTextField.text = titleStr;
                    }
                    // Theme task types 1 and 4 fill titleTop with text fetched through the Lua
                    // utils GetTextById function; other types leave it unchanged.
                    if (data.Value.nthemeTaskType == 1)
                    {//拜访
                        object[] args = Util.CallMethod("utils", "GetTextById", 32018);
                        pnl.ui.GetChild("titleTop").asTextField.text = (string)args[0];
                    }
                    else if (data.Value.nthemeTaskType == 4)
                    {
                        //比试
                        object[] args = Util.CallMethod("utils", "GetTextById", 32041);
                        pnl.ui.asCom.GetChild("titleTop").asTextField.text = (string)args[0];
                    }
                    
                    pnl.ui.asCom.GetController("Ctrl_ShowTop").SetSelectedIndex(1);
                    pnl.ui.asCom.GetController("Ctrl_TitleColor").SetSelectedIndex(2);

                }
                // NewBuilding buildings move the collider centre to the Center child's y and z;
                // humanoids get their configured yaw.
                if (data.Value.nTrigger == (int)TriggerType.NewBuilding)
                {
                    if (data.Value.nModelType == (int)CopyModelType.Building)
                    {
                        Transform centerTransform = obstacle.transform.Find("Center");
                        if (centerTransform)
                        {
                            boxColl.center = new Vector3(0, centerTransform.localPosition.y, centerTransform.localPosition.z);
                        }
                    }
                    else if (data.Value.nModelType == (int)CopyModelType.Humanoid)
                    {
                        obstacle.transform.localEulerAngles = new Vector3(0, data.Value.sRotationY, 0);
                    }
                }
                // Occupied GuildPVP nodes replay their occupied state on load through
                // CopyMapManager, passing false.
                if (npcCom.tData.IsOccupy && data.Value.nType == (int)CopyState.GuildPVP)
                {
                    //已经占领
                    Transform fx = obstacle.transform.Find("FX_dnf_jianzutongyong");
                    CopyMapManager.Current.ResourceBuild_OccupyAction(obstacle, data.Value.nType,false);
                }
                //NPC底座
                float nFootCircleScale = 0.3f;
                CopyObjectBehaviour cobInfo = obstacle.GetComponent<CopyObjectBehaviour>();
                if (null != cobInfo)
                {
                    nFootCircleScale = cobInfo.footCircleScale;
                }
                else if (null != boxColl)
                {
                    nFootCircleScale = 0.3f * boxColl.radius;
                }

                string statePath = GetBottomStatePath(data.Value.nShowStatus, data.Value.nType, data.Value.isBoss);
                // Here a non-"0" effectPath suppresses the ring, because that effect was already
                // spawned as a separate object above. UpdateMonster instead uses effectPath as the
                // ring.
                if (data.Value.effectPath.Equals("0"))
                {
                    if (!string.IsNullOrEmpty(statePath))
                    {
                        GameObject footCircleObj = ResourceLoad.LoadPrefab(statePath);
                        footCircleObj.transform.parent = obstacle.transform;
                        Vector3 footCirclePos = obstacle.transform.position;
                        Transform footBindTrans = obstacle.transform.Find("Bip/Copy_Pos/Foot_Bind");
                        if (null != footBindTrans)
                        {
                            footCirclePos = footBindTrans.position;
                        }
                        footCirclePos.y = 0.1f;
                        footCircleObj.transform.position = footCirclePos;
                        footCircleObj.transform.localScale = new Vector3(nFootCircleScale, nFootCircleScale, nFootCircleScale);
                    }
                }

                if (!data.Value.fogEffect.Equals("0"))
                {
                    // boxColl is set here, because a capsule was added above when the object had
                    // none.
                    float rate = boxColl.radius / 2.53f;
                    GameObject fogEffObj = ResourceLoad.LoadPrefab(data.Value.fogEffect);
                    Vector3 fogEffectPos = obstacle.transform.position;
                    Transform childFogEffectTrans = obstacle.transform.Find("Bip/Particle_View/Body_Bind");
                    if (null != childFogEffectTrans)
                    {
                        fogEffectPos = childFogEffectTrans.position;
                        fogEffObj.transform.parent = childFogEffectTrans.transform;
                        fogEffObj.transform.localPosition = Vector3.zero;
                        fogEffObj.transform.localScale = new Vector3(rate, rate, rate);
                    }

                }

                //是否激活
                if (data.Value.hideToAcceptDuty == 1)
                {
                    obstacle.gameObject.SetActive(false);
                }
                // Only a newly added obstacle is shaped from the collider; an existing one keeps
                // its settings. Effect models have theirs disabled so they do not carve the
                // navmesh.
                NavMeshObstacle nv = obstacle.GetComponent<NavMeshObstacle>();
                if (null == nv)
                {
                    nv = obstacle.AddComponent<NavMeshObstacle>();
                    nv.shape = NavMeshObstacleShape.Capsule;
                    nv.carving = true;
                    nv.radius = boxColl.radius;
                    nv.height = boxColl.height;
                    nv.center = boxColl.center;
                    nv.center = boxColl.center;
                }
                if (nv && data.Value.nModelType == (int)CopyModelType.Effect)
                {
                    nv.enabled = false;
                }

                // Two-level index, first by trigger type, then by node id. The first object for a
                // node id wins. Later duplicates are spawned but not tracked, so UpdateRandomItem
                // and the speech timers never see them.
                if (!m_CopyDataManager.MapItemDic.ContainsKey((TriggerType)npcCom.tData.nTrigger))
                {
                    m_CopyDataManager.MapItemDic.Add((TriggerType)npcCom.tData.nTrigger, new Dictionary<int, GameObject>());
                }
                if (!m_CopyDataManager.MapItemDic[(TriggerType)npcCom.tData.nTrigger].ContainsKey(npcCom.tData.nNodeId))
                {
                    //增加监听
                    m_CopyDataManager.MapItemDic[(TriggerType)npcCom.tData.nTrigger].Add(npcCom.tData.nNodeId, obstacle);
                }
                SingleStepCount--;
                // Here the counter is reset after the wait, with the same batching effect as in
                // UpdateMonster.
                if (SingleStepCount == 0)
                {
                    yield return new WaitForEndOfFrame();
                    SingleStepCount = 5;
                }
            }
            SetLoadingStep((int)SceneLoadingStep.UpdateMonster);
            yield return null;
        }

        //刷新随机生成的静态节点
        public void UpdateRandomItem()
        {
            // Applies the random node records in RandomGotCopyDic to objects spawned earlier.
            // Random monsters and items were hidden at spawn. Each record whose Baseid matches a
            // tracked node's nNodeId shows that node, stores the random id, moves it to (PoxX, 0,
            // PoxZ) and copies its state. Random nodes with no matching record stay hidden.
            var RandomGotCopydata = m_CopyDataManager.RandomGotCopyDic;
            foreach (KeyValuePair<int, CopyRandomObj> et in RandomGotCopydata)
            {
                if (et.Value.Baseid == 1757 || et.Value.id == 1757)
                {
                    Debug.LogError("Fuck Every Body！");
                }
                // Monsters are searched in MapMonsterDic; everything else is searched in
                // MapItemDic under trigger types 1 to 7.
                if (et.Value.randomNodeItemConfig.nodeType == (int)NodeType.Monster)
                {
                    foreach (KeyValuePair<int, GameObject> monsterdic in m_CopyDataManager.MapMonsterDic)
                    {
                        NodeBaseInfo monsterInfo = monsterdic.Value.GetComponent<CopyNpcInfo>().tData;
                        if (monsterInfo != null)
                        {
                            if (monsterInfo.IsRandom != 0 && et.Value.Baseid == monsterInfo.nNodeId)
                            {
                                monsterdic.Value.gameObject.SetActive(true);
                                //id
                                monsterInfo.RandomId = et.Value.id;
                                //位置
                                monsterInfo.Posx = et.Value.PoxX;
                                monsterInfo.Posz = et.Value.PoxZ;
                                monsterInfo.isMonsterKilled = et.Value.isMonsterKilled;
                                monsterdic.Value.transform.position = new Vector3(et.Value.PoxX, 0, et.Value.PoxZ);
                                // A killed random monster is shown, moved, then hidden again, so
                                // its data is updated but it stays invisible.
                                if (monsterInfo.isMonsterKilled)
                                {
                                    monsterdic.Value.gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Only trigger values 1 to 7 are checked, so items filed under other trigger
                    // types are never matched.
                    for (int et2 = 1; et2 <= 7; et2++)
                    {
                        if (m_CopyDataManager.MapItemDic.ContainsKey((TriggerType)et2))
                        {
                            foreach (KeyValuePair<int, GameObject> itemData in m_CopyDataManager.MapItemDic[(TriggerType)et2])
                            {
                                NodeBaseInfo itemInfo = itemData.Value.GetComponent<CopyNpcInfo>().tData;
                                if (itemInfo.IsRandom != 0)
                                {
                                    int Baseid = itemInfo.nNodeId;
                                    if (et.Value.Baseid == Baseid)
                                    {
                                        itemData.Value.gameObject.SetActive(true);
                                        //id
                                        itemInfo.RandomId = et.Value.id;
                                        //位置
                                        itemInfo.Posx = et.Value.PoxX;
                                        itemInfo.Posz = et.Value.PoxZ;
                                        //状态
                                        if ((TriggerType)et2 == TriggerType.NewBuilding)
                                        {
                                            // Visited buildings and taken gifts are hidden after
                                            // the update. Answer nodes only copy the buff flag and
                                            // stay visible.
                                            itemInfo.IsOccupy = et.Value.isBuildVisitted;
                                            if (et.Value.isBuildVisitted)
                                            {
                                                itemData.Value.gameObject.SetActive(false);
                                            }
                                        }                                       
                                        if ((TriggerType)et2 == TriggerType.GIFT)
                                        {
                                            itemInfo.IsGotGift = et.Value.isGiftGot;
                                            if (et.Value.isGiftGot)
                                            {
                                                itemData.Value.gameObject.SetActive(false);
                                            }
                                        }
                                        if ((TriggerType)et2 == TriggerType.ANSWER)
                                        {
                                            itemInfo.IsGotBuff = et.Value.isGotBuff;
                                        }
                                        itemInfo.isMonsterKilled = et.Value.isMonsterKilled;
                                        itemData.Value.transform.position = new Vector3(et.Value.PoxX, 0, et.Value.PoxZ);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        //地图说话
        void UpdateMonsterSpeak()
        {
            {
                // Each round, every active item with a Speak child and a monster config may show a
                // bubble. Because Speak is found as a direct child, speak.parent is the item
                // itself.
                foreach (int key in NeepSpeakTrigger)
                {
                    if (m_CopyDataManager.MapItemDic.ContainsKey((TriggerType)key))
                    {
                        foreach (var v in m_CopyDataManager.MapItemDic[(TriggerType)key])
                        {                        
                            Transform speak = v.Value.transform.Find("Speak");
                            if (speak && speak.parent.gameObject.activeSelf && speak.parent.GetComponent<CopyNpcInfo>().tData.copyMapMonstarConfig != null)
                            {
                                int temp = speak.parent.GetComponent<CopyNpcInfo>().tData.copyMapMonstarConfig.speakType;
                                float random = UnityEngine.Random.Range(0f, 1f);
                                if (random > m_randomIsSpeak && temp != 0)
                                {
                                    UIPanel pnl = speak.GetComponent<FairyGUI.UIPanel>();
                                    pnl.gameObject.SetActive(true);
                                    // Copying the main camera's rotation makes the bubble face the
                                    // screen.
                                    pnl.transform.rotation = Camera.main.transform.rotation;
                                    // Random.Range with ints excludes the maximum, so with four
                                    // lines the index is 1, 2 or 3, and index 0 is never chosen.
                                    // The list is fetched here only for its count.
                                    int random2 = UnityEngine.Random.Range(1, m_ConfigManager.GetSpeakContent((MonsterType)temp).Count);
                                    GObject ob = pnl.ui.GetChild("Text_Content");
                                    
                                    // speakType 1, 2 and 3 select ordinary, elite and boss lines
                                    // in Chinese. Other non-zero types show the panel with its
                                    // text unchanged.
                                    if (temp == 1)
                                    {
                                        ob.text = m_ConfigManager.GetSpeakContent(MonsterType.Ordinary, random2, SystemLanguage.Chinese);
                                    }
                                    if (temp == 2)
                                    {
                                        ob.text = m_ConfigManager.GetSpeakContent(MonsterType.Elite, random2, SystemLanguage.Chinese);
                                    }
                                    if (temp == 3)
                                    {
                                        ob.text = m_ConfigManager.GetSpeakContent(MonsterType.Boss, random2, SystemLanguage.Chinese);
                                    }
                                }
                            }
                        }
                    }
                }
                // Scheduled once per round, so bubbles last 5 seconds out of each 10 second cycle.
                // OnDestroy's CancelInvoke drops a pending call.
                Invoke("CloseMonsterSpeak", 5);
            }       
        }

        /// <summary>
        /// Hides the Speak panel of every active item in the speaking trigger types, whether or not
        /// it was shown this round. Items that have since become inactive keep their panel state.
        /// </summary>
        void CloseMonsterSpeak()
        {
            {
                foreach (int key in NeepSpeakTrigger)
                {
                    if (m_CopyDataManager.MapItemDic.ContainsKey((TriggerType)key))
                    {
                        foreach (var v in m_CopyDataManager.MapItemDic[(TriggerType)key])
                        {
                            Transform speak = v.Value.transform.Find("Speak");
                            if (speak && speak.parent.gameObject.activeSelf)
                            {                            
                                UIPanel pnl = speak.GetComponent<FairyGUI.UIPanel>();
                                pnl.gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
        }
    }
}
