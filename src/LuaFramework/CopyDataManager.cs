/*
 * Keeps the client-side state of the floor-based dungeon ("copy") mode and mirrors it onto scene
 * objects. Init subscribes one handler per server message code; each handler checks m_Retcode ==
 * 1, casts m_Obj to LitJson JsonData and writes into shared dictionaries: duty and condition
 * states, per-floor monster records, collected gifts and occupied buildings, random nodes, jail
 * and clear progress, and model variants. The refresh methods then read those dictionaries
 * together with ConfigManager entries to switch marker-effect children, recolour FairyGUI name
 * plates, show or hide nodes, and spawn or destroy prefabs. Scene objects are looked up through
 * MapItemDic (trigger type, then node id) and MapMonsterDic, and CopyMapManager is found by path
 * on every call, so most visual updates do nothing useful unless that scene object exists.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using FairyGUI;
using LitJson;
using LuaFramework;
using BehaviorDesigner.Runtime;
using System.Linq;

namespace LuaFramework
{
    public partial class CopyDataManager : Manager
    {
        /// <summary>
        /// Runs once before any instance exists. It fixes the hierarchy path that every
        /// GameObject.Find in this class uses to reach the CopyMapManager component.
        /// </summary>
        static CopyDataManager()
        {
            strManagerNameChain = "EnvironmentRoot/CopySceneRoot/manager";
        }

        /// <summary>
        /// Allocates every collection up front, so the lookups below can call ContainsKey without
        /// first testing for null. Only ReleaseRes, the floor-entry handler and a few per-list
        /// Clear calls empty them again; nothing here reallocates them.
        /// </summary>
        public CopyDataManager()
        {
            // The camera-bind flag starts as true. It is only read and written through
            // getCopyMainCameraBindState and setCopyMainCameraBindState.
            copyMainCameraBindState = true;
            DicArrowTarget = new Dictionary<int, ArrowTargetInfo>();
            // Outer key is the floor id, inner key is the monster group id. Floors below 10000
            // count as normal floors and higher ones as advanced, as upDataFloorMonsterInfo shows.
            AdvCopyDic = new Dictionary<int, Dictionary<int, CopyMonsterObj>>();
            // Records of gifts taken and buildings occupied, grouped by trigger type and then node
            // id. The values are CopyGiftObj or CopyBuildObj stored as ItemBase. The floor-entry
            // message clears this before rebuilding it.
            ItemGotCopyDic = new Dictionary<TriggerType, Dictionary<int, ItemBase>>();
            // Live scene objects for map items, grouped the same way as ItemGotCopyDic. The
            // marker, visibility and rename code all look nodes up here.
            MapItemDic = new Dictionary<TriggerType, Dictionary<int, GameObject>>();
            EffectDic = new Dictionary<int, GameObject>();
            RandomGotCopyDic = new Dictionary<int, CopyRandomObj>();
            MapMonsterDic = new Dictionary<int, GameObject>();
            // Maps a random node instance id to its config base id. GetMonsterIsKillRandom treats
            // a base id that is absent from the values as killed.
            MapRandomRoleDic = new Dictionary<int, int>();
            JailInfo = new JailInfo();
            ClearInfo = new ClearInfo();
            ClearCreateLsit = new Dictionary<int, CopyMapMonstarConfig>();
            // Used as a set: key and value are both the node id.
            cacheKillMonsterList = new Dictionary<int, int>();
            m_passdoors = new Dictionary<int, GameObject>();
            // Set of occupied node ids, again with key equal to value. It is filled by
            // CreateCopyNode_Build and AddOccupyId and queried by IsOccupyThis.
            NodeIdDic = new Dictionary<int, int>();
            // Holds the latest server DutyData per duty base id. The state values 0, 1, 2 and 3
            // drive all of the Duty*_Chk methods.
            Server_DutyData = new Dictionary<int, DutyData>();
            Server_ConditionData = new Dictionary<int, ConditionData>();
            // Duties that reached state 3 through onDutyUpdate and have not yet been processed by
            // OnUpdateWhenDutyFinish. While a duty sits here, onGetDutyList skips hiding its state
            // nodes.
            FinishDutyData = new Dictionary<int, BaseDuty>();
            // Node id mapped to its chosen model variant (saigao 1 or 2). GetModelSaogaoInNodeId
            // returns 0 when a node has no entry.
            ModelData = new Dictionary<int, ModelChangeInfo>();
        }

        // Use this for initialization
        void Awake()
        {
            // All setup happens in Init during Awake, so the listeners exist before any message
            // handler can run.
            Init();
        }

        public int GetCurrentFloor()
        {
            // This value is only updated by onMsgEnterDnfFloorReceive, and only when that
            // message's mode is not 2.
            return m_copyData.m_CurrEnterFloor;
        }

        // Update is called once per frame
        void Update()
        {
        }

        private void Init()
        {
            // A fresh data object is created before the listeners are added, because several
            // handlers write into m_copyData straight away.
            m_copyData = new RoleCopyData();

            // Each registration binds one numeric message code to one handler through a lambda.
            // The code-to-handler pairs must match the server protocol, and the comments above
            // some of them give their purpose.
            EventManager.Instance.AddListener<NetMessageEvent>(300, (EventData) => {
                onMsgGetDnfInfoReceive(EventData);
            });

            EventManager.Instance.AddListener<NetMessageEvent>(301, (EventData) => {
                onMsgEnterDnfFloorReceive(EventData);
            });

            EventManager.Instance.AddListener<NetMessageEvent>(302, (EventData) => {
                onMsgKillMonsterReceive(EventData);
            });

            EventManager.Instance.AddListener<NetMessageEvent>(306, (EventData) => {
                onMsgSweptMonsterReceive(EventData);
            });

            EventManager.Instance.AddListener<NetMessageEvent>(305, (EventData) => {
                onMsgAttackMonsterReceive(EventData);
            });



            EventManager.Instance.AddListener<NetMessageEvent>(309, (EventData) => {
                onMsgPushAdvFloorUpdate(EventData);
            });

            EventManager.Instance.AddListener<NetMessageEvent>(310, (EventData) => {
                onMsgPushAdvMonsterUpdate(EventData);
            });

            EventManager.Instance.AddListener<NetMessageEvent>(303, (EventData) => {
                onMsgGotGift(EventData);
            });

            EventManager.Instance.AddListener<NetMessageEvent>(304, (EventData) => {
                onMsgOccupyBuilding(EventData);
            });

            EventManager.Instance.AddListener<NetMessageEvent>(311, (EventData) => {
                onMsgRandomItemUpdate(EventData);
            });

            //狱中系统
            EventManager.Instance.AddListener<NetMessageEvent>(322, (EventData) => {
                onMsgJailInfoUpdate(EventData);
            });

            EventManager.Instance.AddListener<NetMessageEvent>(313, (EventData) => {
                onMsgMakeWishUpdate(EventData);
            });

            //更新青龙帮寇卫战信息
            EventManager.Instance.AddListener<NetMessageEvent>(338, (EventData) => {
                ClearInfoUpdate(EventData);
            });

            //更新Buff 信息推送
            EventManager.Instance.AddListener<NetMessageEvent>(251, (EventData) => {
                onMsgUpdateBuff(EventData);
            });

            // 获取公会BOSS节点Id
            EventManager.Instance.AddListener<NetMessageEvent>(11348, (EventData) => {
                onMsgGetGuildBossNodeId(EventData);
            });

            // 推送副本目标完成消息
            EventManager.Instance.AddListener<NetMessageEvent>(653, (EventData) => {
                onPushConditionUpdate(EventData);
            });

            // 获取角色任务列表
            EventManager.Instance.AddListener<NetMessageEvent>(660, (EventData) => {
                onGetDutyList(EventData);
            });

            // 任务数据修改推送
            EventManager.Instance.AddListener<NetMessageEvent>(661, (EventData) => {
                onDutyUpdate(EventData);
            });

            // 完成任务
            EventManager.Instance.AddListener<NetMessageEvent>(662, (EventData) => {
                onFinishDuty(EventData);
            });

            //完成任务提示
            EventManager.Instance.AddListener<NetMessageEvent>(663, (EventData) => {
                onFinishDutyNotify(EventData);
            });

            //开始任务
            EventManager.Instance.AddListener<NetMessageEvent>(664, (EventData) => {
                onStartDuty(EventData);
            });

            //批量任务更新
            EventManager.Instance.AddListener<NetMessageEvent>(665, (EventData) => {
                onDutyUpdateBatch(EventData);
            });

            //Dnf问答答案广播
            EventManager.Instance.AddListener<NetMessageEvent>(318, (EventData) => {
                onDnfAnswer(EventData);
            });

            //当赛高节点变化
            EventManager.Instance.AddListener<NetMessageEvent>(550, (EventData) => {
                onDnfSetModelSaigao(EventData);
            });







            // -1 means no guidance target is active. AddArrowTarget sets this to the latest event
            // id, and stopArrowCheck resets it to -1 once the target dictionary is empty.
            ArrowIndex = -1;





            // Nearly every refresh and creation method below reads configuration through
            // m_ConfigManager, so these assignments must run before any handler fires.
            m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            m_ItemManager = AppFacade.Instance.AddManager<ItemDataManager>("ItemDataManager");

            // The object survives scene loads, so the dictionaries carry over between floors.
            // ReleaseRes drops the scene-object references when they are no longer valid.
            DontDestroyOnLoad(gameObject);  //防止销毁自己
            luaManager = AppFacade.Instance.GetManager<LuaManager>("LuaManager");

            m_levelManager = AppFacade.Instance.AddManager<LevelManager>("LevelManager");
            // The StatusManager is added to this same GameObject. SetModelStartAction uses it to
            // turn a ROLE_STATE value into an animation name.
            m_StatusManager = gameObject.AddComponent<StatusManager>();
        }


        /// <summary>
        /// Returns the prefab base name for a question marker. Callers append "(Clone)" because
        /// Unity names instantiated copies that way, and they compare the result with child names.
        /// An unlisted enum value yields an empty string.
        /// </summary>
        public string QuestionEffect_Get(Effect_Question nIndex)
        {
            switch (nIndex) { case Effect_Question.blue: return "FX_ICON_Question_blue"; case Effect_Question.yellow: return "FX_ICON_Question_yellow"; case Effect_Question.gray: return "FX_ICON_Question_gray"; default: return string.Empty; }
        }
        /// <summary>
        /// Same as QuestionEffect_Get but for the shock markers. Both methods are used by the
        /// enum-based refresh code, while SetNodeStateInDuty_ChangeEffect matches its own fixed
        /// names.
        /// </summary>
        public string ShockEffect_Get(Effect_Shock nIndex)
        {
            switch (nIndex) { case Effect_Shock.blue: return "FX_ICON_Shock_Blue"; case Effect_Shock.yellow: return "FX_ICON_Shock_Yellow"; case Effect_Shock.gray: return "FX_ICON_Shock_Gray"; default: return string.Empty; }

        }


        /// <summary>
        /// 任务可接取检测
        /// </summary>
        /// <param name="nBaseDutyId"></param>
        /// <returns></returns>
        public bool DutyCanAccept_Chk(int nBaseDutyId)
        {
            // True only when the server has sent this duty and its state is 0. A duty id that was
            // never received gives false.
            bool bOk = false;
            if (Server_DutyData.ContainsKey(nBaseDutyId) && Server_DutyData[nBaseDutyId].state == 0) { bOk = true; } return bOk;
        }


        /// <summary>
        /// 任务已接取检测
        /// </summary>
        /// <param name="nBaseDutyId"></param>
        /// <returns></returns>
        public bool DutyWasAccept_Chk(int nBaseDutyId)
        {
            // States 1 and 2 both count as accepted, so a duty that is ready to hand in also
            // passes this check.
            bool bOk = false;
            if (Server_DutyData.ContainsKey(nBaseDutyId))
            {
                if (Server_DutyData[nBaseDutyId].state == 1 || Server_DutyData[nBaseDutyId].state == 2) { bOk = true; }
            }
            return bOk;
        }




        /// <summary>
        /// 任务可提交检测
        /// </summary>
        /// <param name="nBaseDutyId"></param>
        /// <returns></returns>
        public bool DutyCanFinish_Chk(int nBaseDutyId, int nNodeId)
        {
            // State 2 returns true for any node. In state 1 the method counts the unmet conditions
            // (j) and those among them that point at nNodeId (n). It returns true only when
            // exactly one condition is left and it targets this node. Example: conditions 101
            // (met) and 102 (type 4, param2 5001) give j=1 and n=1, so true for node 5001 and
            // false for node 5002.
            bool bOk = false;
            if (Server_DutyData.ContainsKey(nBaseDutyId))
            {
                if (Server_DutyData[nBaseDutyId].state == 2)
                {
                    bOk = true;
                }
                else if (Server_DutyData[nBaseDutyId].state == 1)
                {//接任务的情况下
                    BaseDuty p_DutyList = m_ConfigManager.GetBaseDuty(nBaseDutyId);
                    // A duty always has seven condition slots, and an id of 0 marks an empty slot
                    // that is skipped.
                    Int32[] p_Conditions = new Int32[] { p_DutyList.condition1, p_DutyList.condition2, p_DutyList.condition3, p_DutyList.condition4, p_DutyList.condition5, p_DutyList.condition6, p_DutyList.condition7 };
                    Int32 n = 0; Int32 j = 0;
                    foreach (int p_Condition in p_Conditions)
                    {
                        if (p_Condition != 0 && ConditionWasCompleted_Chk(p_Condition) == false)
                        {//条件Id已配置 并且 条件未达成的情况下

                            j++;
                            // An unmet condition that has no config row still raises j, which
                            // blocks a true result, but it never raises n.
                            BaseCondition p_Conditione = m_ConfigManager.GetBaseCondition(p_Condition);
                            if (p_Conditione != null)
                            {
                                // Types 4, 14, 15 and 18 are the condition types whose param2
                                // holds a node id. RefreshConditionStateEffect uses the same list.
                                if (p_Conditione.type == 4 || p_Conditione.type == 14 || p_Conditione.type == 15 || p_Conditione.type == 18)
                                {
                                    if (p_Conditione.param2 == nNodeId)
                                    {
                                        n++;
                                    }
                                }
                            }
                        }
                    }
                    // Since n can never exceed j, this passes only when j == 1 and n == 1. Two
                    // open conditions on the same node give j=2 and therefore false.
                    if (j <= 1 && n == 1) { bOk = true; }
                }
            }
            return bOk;
        }


        /// <summary>
        /// 任务已完成检测
        /// </summary>
        /// <param name="nBaseDutyId"></param>
        /// <returns></returns>
        public bool DutyWasCompleted_Chk(int nBaseDutyId)
        {
            // Only state 3 counts as completed. An unknown duty gives false.
            bool bOk = false;
            if (Server_DutyData.ContainsKey(nBaseDutyId) && Server_DutyData[nBaseDutyId].state == 3)
            { bOk = true; }
            return bOk;
        }


        /// <summary>
        /// 条件已经完成
        /// </summary>
        /// <param name="nBaseConditionId"></param>
        /// <returns></returns>
        public bool ConditionWasCompleted_Chk(int nBaseConditionId)
        { bool bOk = false; if (Server_ConditionData.ContainsKey(nBaseConditionId) && Server_ConditionData[nBaseConditionId].state == 1) { bOk = true; } return bOk; }




        /// <summary>
        /// 刷新条件效果
        /// </summary>
        /// <param name="conditionId"></param>
        /// <param name="DutyList"></param>
        public int RefreshConditionStateEffect(int conditionId, BaseDuty DutyList, bool PassShow)
        {
            // Returns the node id a node-bound condition points at, or 0 for other types. As side
            // effects it recolours that node's name plate and may hide its marker effects. Callers
            // collect the returned ids of completed conditions so they can hide those nodes.
            int retNodeId = 0;
            if (conditionId != 0)
            {
                Int32 nShowType = DutyList.ShowType_C;

                BaseCondition condition = m_ConfigManager.GetBaseCondition(conditionId);
                if (condition.type == 4 || condition.type == 14 || condition.type == 15 || condition.type == 18) { retNodeId = condition.param2; }

                if (retNodeId != 0)
                {
                    BaseDnfRdmNodeCfg randomNode = m_ConfigManager.getBaseDnfRdmNodeCfgDicById(retNodeId);
                    if (randomNode == null){ Debug.LogError("C# 客户端配置异常，BaseCondition.lua 的conditionId = " + conditionId + ",配置的节点ID = " + retNodeId + "在BaseDnfRdmNodeCfg.lua中未找到。"); }
                    else
                    {
                        // Markers are hidden only when the condition is still open, the duty has
                        // been accepted and PassShow is false. The duty-list callers pass true for
                        // type 7 duties, so those never hide here.
                        bool bHide = false;
                        if (ConditionWasCompleted_Chk(conditionId))
                        {
                            // A completed condition always turns the name green, whether or not
                            // the duty is still active.
                            SetNodeStateInDuty_ChangeColor_Green(retNodeId);
                        }else if (DutyWasAccept_Chk(DutyList.id)){
                            // An accepted duty with an open condition turns the name red only for
                            // node types 0 and 14. Other node types keep their colour but can
                            // still have their markers hidden.
                            if (!PassShow) { bHide = true; }
                            //刷新名字颜色
                            if (randomNode.nodeType == 0 || randomNode.nodeType == 14)//怪物节点 //点制造BOSS任务  点可以被触发
                            {
                                SetNodeStateInDuty_ChangeColor_Red(retNodeId);
                            }
                            
                        }


                        // Node type 0 is looked up in MapMonsterDic and type 1 gets no object.
                        // Every other type is searched across all MapItemDic buckets.
                        GameObject obj = null;
                        if (randomNode.nodeType == 0) { obj = GetMonsterObj(retNodeId); }
                        else if (randomNode.nodeType != 1)
                        {
                            obj = SetNodeStateInDuty_GetGameObject(retNodeId);
                        }
                        if (obj != null)
                        {
                            // Only direct children are checked. Example with bHide true and
                            // ShowType_C 1: the shock markers and the gray question are switched
                            // off, the blue question is switched on and the yellow question off.
                            foreach (Transform child in obj.transform)
                            {
                                if (child.name == (ShockEffect_Get(Effect_Shock.blue) + "(Clone)") || child.name == (ShockEffect_Get(Effect_Shock.yellow) + "(Clone)"))
                                {
                                    if (bHide) { child.gameObject.SetActive(false); }
                                }
                                else if (child.name == (ShockEffect_Get(Effect_Shock.gray) + "(Clone)"))
                                {
                                    if (bHide) { child.gameObject.SetActive(false); }
                                }

                                else if (child.name == (QuestionEffect_Get(Effect_Question.blue) + "(Clone)") || child.name == (QuestionEffect_Get(Effect_Question.yellow) + "(Clone)"))
                                {
                                    if (bHide)
                                    {
                                        if (child.name == (QuestionEffect_Get(Effect_Question.yellow) + "(Clone)") && nShowType == 0) { child.gameObject.SetActive(true); }
                                        else if (child.name == (QuestionEffect_Get(Effect_Question.blue) + "(Clone)") && nShowType == 1) { child.gameObject.SetActive(true); }
                                        else { child.gameObject.SetActive(false); }
                                    }
                                    else { child.gameObject.SetActive(false); }
                                }

                                else if (child.name == (QuestionEffect_Get(Effect_Question.gray) + "(Clone)"))
                                { if (bHide) { child.gameObject.SetActive(false); } }
                            }
                        }
                    }
                }
            }
            return retNodeId;
        }




        /// <summary>
        /// Picks at most one marker for a node from every duty that references it. Priority is: can
        /// hand in (n0=2, question), then can accept (n1=0, coloured shock), then accepted (n2=1,
        /// gray question). Otherwise a gray shock appears when some duty is in none of these
        /// states. OnlyUnacceptable limits the pass to that gray shock.
        /// </summary>
        public void RefreshDutyStateEffect(int nNodeId, bool OnlyUnacceptable)
        {
            // Begin_Nodes_C or End_Nodes_C is 0 when a duty has no such node, so callers can pass
            // those fields unchecked.
            if (nNodeId == 0) { return; }
            GameObject dunObj = null;
            var todobj = m_ConfigManager.getBaseDnfRdmNodeCfgDicById(nNodeId);
            if (todobj != null && todobj.nodeType == 0) { dunObj = GetMonsterObj(nNodeId); }
            else if (todobj != null && todobj.nodeType != 1)
            {
                dunObj = SetNodeStateInDuty_GetGameObject(nNodeId);
            }

            // A node with no config row, or of type 1, or without a scene object, leaves its
            // markers untouched.
            if(dunObj == null) {return;}

            // n stays -1 when no duty qualifies. In that case every marker ends up off unless
            // bHide is set.
            Int32 n = -1;
            Int32 nShowType = 0;
            bool bHide = false;
            // These are priority codes, not ShowType values. n0 always overrides, n1 only replaces
            // n1, n2 or -1, and n2 only replaces -1 or n2.
            Int32 n0 = 2; Int32 n1 = 0; Int32 n2 = 1;

            Dictionary<int, BaseDuty> DutyList = m_ConfigManager.GetBaseDutyInNode(nNodeId);
            if (DutyList == null) { Debug.LogError("C# nNodeId = " + nNodeId + "数据异常"); return; }
            // nShowType comes from whichever duty set the winning level last. Example: duty A can
            // be accepted (ShowType 0), then duty B can be handed in (ShowType 1); the result is
            // n=2 with a blue question. If B came first, A would be skipped because n is already
            // n0.
            foreach (KeyValuePair<int, BaseDuty> Item in DutyList)
            {
                int DutyId = Item.Value.id;
                BaseDuty Item_ = m_ConfigManager.GetBaseDuty(DutyId);
                // Type 7 duties and completed duties are ignored completely. They neither choose a
                // marker nor set bHide.
                if (Item_.type != 7 && !DutyWasCompleted_Chk(DutyId))
                {
                    if (DutyCanFinish_Chk(DutyId, nNodeId))
                    {
                        nShowType = Item_.ShowType_C;
                        n = n0;
                    }
                    else if (DutyCanAccept_Chk(DutyId))
                    {
                        if (n != n0)
                        {
                            nShowType = Item_.ShowType_C;
                            n = n1;
                        }
                    }
                    else if (DutyWasAccept_Chk(DutyId))
                    {
                        if (n != n0 && n != n1)
                        {
                            nShowType = Item_.ShowType_C;
                            n = n2;
                        }
                    }
                    else
                    {
                        // Reached only when the duty is missing from Server_DutyData or its state
                        // is outside 0 to 3, because state 1 always counts as accepted and state 2
                        // as ready to hand in.
                        bHide = true;
                    }
                }
            }
            Transform q_TransSock = null;
            Transform q_TransGray = null;
            Transform q_TransQuestion = null;
            Transform q_TransQuestionGray = null;
            // First every marker child is switched off, while the one to show later is remembered.
            // A coloured shock or question is remembered only when its colour matches nShowType: 0
            // selects yellow and 1 selects blue.
            foreach (Transform child in dunObj.transform)
            {
                if (child.name == ShockEffect_Get(Effect_Shock.blue) + "(Clone)")
                {
                    if (nShowType == 1) { q_TransSock = child; }
                    child.gameObject.SetActive(false);
                }else if (child.name == ShockEffect_Get(Effect_Shock.yellow) + "(Clone)")
                {
                    if (nShowType == 0) { q_TransSock = child; }
                    child.gameObject.SetActive(false);
                }
                else if (child.name == ShockEffect_Get(Effect_Shock.gray) + "(Clone)")
                {
                    child.gameObject.SetActive(false);
                    q_TransGray = child;
                }
                else if (child.name == QuestionEffect_Get(Effect_Question.blue) + "(Clone)")
                {
                    if (nShowType == 1) { q_TransQuestion = child; }
                    child.gameObject.SetActive(false);
                }else if (child.name == QuestionEffect_Get(Effect_Question.yellow) + "(Clone)")
                {
                    if (nShowType == 0) { q_TransQuestion = child; }
                    child.gameObject.SetActive(false);
                }else if (child.name == QuestionEffect_Get(Effect_Question.gray) + "(Clone)")
                {
                    child.gameObject.SetActive(false);
                    q_TransQuestionGray = child;
                }
            }




            // The sweep mode used before per-duty refreshes. It clears every marker and then
            // restores only the gray shock, so the later full refreshes of begin and end nodes
            // decide the rest.
            if (OnlyUnacceptable)
            {
                if (bHide && q_TransGray != null) { q_TransGray.gameObject.SetActive(true); }
                return;
            }

            // The else-if order applies the same priority as above: hand-in question, then accept
            // shock, then accepted gray question, then gray shock.
            if (n == n0 && q_TransQuestion != null) { q_TransQuestion.gameObject.SetActive(true); }
            else if (n == n1 && q_TransSock != null) { q_TransSock.gameObject.SetActive(true); }
            else if (n == n2 && q_TransQuestionGray != null) { q_TransQuestionGray.gameObject.SetActive(true); }
            else if (bHide && q_TransGray != null) { q_TransGray.gameObject.SetActive(true); }
        }






        /// <summary>
        /// 条目完成事件
        /// </summary>
        /// <param name="EventData"></param>
        public void onPushConditionUpdate(NetMessageEvent EventData)
        {
            // Only stores the condition. Markers refresh later, when a duty update or duty list
            // triggers them.
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                JsonData _condition = jd["condition"];
                int baseId = (int)_condition["baseId"];

                UpdateConditionData(baseId, _condition);
            }
        }

        /// <summary>
        /// 获取任务列表
        /// </summary>
        /// <param name="EventData"></param>
        public void onGetDutyList(NetMessageEvent EventData)
        {
            // Processes the full duty snapshot in a fixed order. All duties and conditions are
            // stored first, because every check method below reads Server_DutyData and
            // Server_ConditionData. Then every configured node is swept, and then each received
            // duty refreshes its condition nodes, its begin and end nodes, and finally the
            // visibility of its partake and state nodes.
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                JsonData _tasks = jd["tasks"];
                JsonData _conditions = jd["conditions"];

                // Conditions are only stored when "tasks" is an array. A non-array tasks field
                // skips the whole refresh.
                if (_tasks.IsArray)
                {
                    foreach (JsonData item in _tasks)
                    {
                        int baseId = (int)item["baseId"];
                        UpdateDutyData(baseId, item);
                    }

                    foreach (JsonData item in _conditions)
                    {
                        int baseId = (int)item["baseId"];
                        UpdateConditionData(baseId, item);
                    }


                    // The outer key of GetBaseDutyAll is passed on as a node id. This resets
                    // markers on every node that has duties configured, including nodes of duties
                    // absent from this message.
                    Dictionary<int, Dictionary<int, BaseDuty>> _DutyInNode =  m_ConfigManager.GetBaseDutyAll();
                    foreach (var item in _DutyInNode)
                    {
                        RefreshDutyStateEffect(item.Key, OnlyUnacceptable: true);
                    }


                    foreach (JsonData item in _tasks)
                    {
                        int baseId = (int)item["baseId"];
                        int state = (int)item["state"];
                        List<int> removedNodeIdArr = new List<int>();

                        BaseDuty _duty = m_ConfigManager.GetBaseDuty(baseId);
                        int nShowType = _duty.ShowType_C;

                        if (_duty == null) { Debug.LogError("C# BaseDuty.lua id=" + baseId + " Not Find!"); }
                        int[] conditionIds = new int[] { _duty.condition1, _duty.condition2, _duty.condition3, _duty.condition4, _duty.condition5, _duty.condition6, _duty.condition7 };

                        List<int > removedConditionNodeIds = new List<int>();

                        foreach (int conditionId in conditionIds)
                        {
                            int removeNodeId = 0;
                            if (conditionId != 0){
                                // PassShow is true for type 7 duties, which keeps their markers
                                // from being hidden in RefreshConditionStateEffect.
                                bool PassShow = false;
                                if (_duty.type == 7){ PassShow = true; }
                                removeNodeId  = RefreshConditionStateEffect(conditionId, _duty, PassShow);
                            }

                            // Only nodes of completed node-bound conditions are collected. The
                            // partake-node step hides exactly these.
                            if (removeNodeId != 0 && ConditionWasCompleted_Chk(conditionId))
                            {
                                removedConditionNodeIds.Add(removeNodeId);
                            }
                        }
                        
                        // Type 7 duties never refresh their begin or end nodes.
                        // RefreshDutyStateEffect would ignore them anyway when it picks a marker.
                        if(_duty.type != 7)
                        {
                            RefreshDutyStateEffect(_duty.Begin_Nodes_C, OnlyUnacceptable: false);
                            RefreshDutyStateEffect(_duty.End_Nodes_C, OnlyUnacceptable: false);
                        }

                        int _type = _duty.type;
                        string _NodeC = _duty.State_Node_C;
                        string _PNodeC = _duty.Partake_Nodes_C;

                        // Runs only on map 2, for duties whose partake list is not "0" and whose
                        // state is neither 0 nor 3. Example: Partake_Nodes_C "5001,5002" with the
                        // condition on 5002 completed shows 5001 and hides 5002.
                        if (m_levelManager.currentMapID == 2 && _PNodeC != "0" && state != 0 && state != 3)
                        {
                            string[] arr = _PNodeC.Split(',');
                            foreach (var item_PNodeId in arr)
                            {
                                GameObject copyMapObject_Obj = GameObject.Find(strManagerNameChain);
                                if (copyMapObject_Obj)
                                {
                                    CopyMapManager _copymapManager = copyMapObject_Obj.GetComponent<CopyMapManager>();
                                    // Each comma-separated entry is parsed with int.Parse, so the
                                    // list must hold plain integers with no empty entries.
                                    int nodeId = int.Parse(item_PNodeId);
                                    if (removedConditionNodeIds.Contains(nodeId)) { _copymapManager.SetObjectVisible(nodeId, visible: false); }
                                    else { _copymapManager.SetObjectVisible(nodeId, visible: true); }
                                }
                            }
                        }


                        // Completed type 1 duties on map 2 hide their State_Node_C nodes here only
                        // when they are not waiting in FinishDutyData. For duties that are
                        // waiting, OnUpdateWhenDutyFinish applies the leave effect itself.
                        bool IsSpec = true;
                        if (FinishDutyData.ContainsKey(baseId)) { IsSpec = false; }
                        if (IsSpec && m_levelManager.currentMapID == 2 && state == 3 && _type == 1 && _NodeC != "0")
                        {
                            GameObject copyMapObject_Obj = GameObject.Find(strManagerNameChain);
                            if (copyMapObject_Obj)
                            {
                                CopyMapManager _copymapManager = copyMapObject_Obj.GetComponent<CopyMapManager>();
                                foreach (var nodeidstr in _NodeC.Split(','))
                                {
                                    int nodeid = int.Parse(nodeidstr);
                                    _copymapManager.SetObjectVisible(nodeid, visible: false);
                                }
                            }
                        }




                    }
                }
            }
        }


        /// <summary>
        /// 任务数据修改推送
        /// </summary>
        /// <param name="EventData"></param>
        public void onDutyUpdate(NetMessageEvent EventData)
        {
            // Handles a single duty push. It uses the same refresh sequence as onGetDutyList,
            // except that state nodes are not hidden; that step belongs to OnUpdateWhenDutyFinish
            // for duties recorded in FinishDutyData.
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                JsonData _duty = jd["duty"];
                int _type = (int)jd["type"];

                if (_duty != null)
                {
                    int baseId = (int)_duty["baseId"];
                    int state = (int)_duty["state"];

                    BaseDuty _duty_ = m_ConfigManager.GetBaseDuty(baseId);
                    int nShowType = _duty_.ShowType_C;

                    // The duty is stored before the sweep so that all the check methods already
                    // see its new state.
                    UpdateDutyData(baseId, _duty);
                    // Dictionary.Add throws when the key exists. A second state-3 push for the
                    // same duty must therefore arrive only after OnUpdateWhenDutyFinish has
                    // removed the first.
                    if (state == 3){FinishDutyData.Add(baseId, _duty_);}

                    // The whole-map sweep runs on every single-duty push, because one duty's state
                    // change can change the winning marker on any node it shares with other
                    // duties.
                    Dictionary<int, Dictionary<int, BaseDuty>> _DutyInNode = m_ConfigManager.GetBaseDutyAll();
                    foreach (var item in _DutyInNode)
                    {
                        RefreshDutyStateEffect(item.Key, OnlyUnacceptable: true);
                    }

                    List<int> removedNodeIdArr = new List<int>();



                    if (_duty_ == null) { Debug.LogError("C# BaseDuty.lua id=" + baseId + " Not Find!"); }
                    int[] _conditions = new int[] { _duty_.condition1, _duty_.condition2, _duty_.condition3, _duty_.condition4, _duty_.condition5, _duty_.condition6, _duty_.condition7 };

                    List<int> removedConditionNodeIds = new List<int>();
                    foreach (int conditionId in _conditions)
                    {
                        int removeNodeId = 0;
                        if (conditionId != 0)
                        {
                            bool PassShow = false;
                            if (_duty_.type == 7) { PassShow = true; }
                            removeNodeId = RefreshConditionStateEffect(conditionId, _duty_, PassShow);
                        }

                        if (removeNodeId != 0 && ConditionWasCompleted_Chk(conditionId))
                        {
                            removedConditionNodeIds.Add(removeNodeId);
                        }
                    }
                    if (_duty_.type != 7)
                    {
                        RefreshDutyStateEffect(_duty_.Begin_Nodes_C, OnlyUnacceptable: false);
                        RefreshDutyStateEffect(_duty_.End_Nodes_C, OnlyUnacceptable: false);
                    }

                    // Uses the same partake-node visibility rule as the duty-list handler: hide
                    // nodes of completed conditions and show the rest while the duty is in
                    // progress.
                    string _PNodeC = _duty_.Partake_Nodes_C;
                    if (m_levelManager.currentMapID == 2 && _PNodeC != "0" && state != 0 && state != 3)
                    {
                        string[] str_PNodeIdArr = _PNodeC.Split(',');
                        foreach (var item_PNodeId in str_PNodeIdArr)
                        {
                            CopyMapManager _copymapManager = GameObject.Find(strManagerNameChain).GetComponent<CopyMapManager>();
                            int nodeId = int.Parse(item_PNodeId);
                            if (removedConditionNodeIds.Contains(nodeId)) { _copymapManager.SetObjectVisible(nodeId, visible: false); }
                            else { _copymapManager.SetObjectVisible(nodeId, visible: true); }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 持续性任务完成
        /// </summary>
        /// <param name="dutyId"></param>
        public void OnUpdateWhenDutyFinish(int dutyId)
        {
            // Called from outside this class when a finished duty's scene reaction should play. It
            // first removes the duty from FinishDutyData. Then, on map 2 for a type 1 duty in
            // state 3, it may spawn a completion effect at the end node and make every state node
            // either run away or vanish. Unknown duties or config ids return early.
            DutyData dutyData = null;
            if(!Server_DutyData.TryGetValue(dutyId, out dutyData)) { return;}

            BaseDuty _duty_ = m_ConfigManager.GetBaseDuty(dutyId);
            if (_duty_ == null) { return; }

            int state = dutyData.state;
            int type = _duty_.type;

            BaseDuty.LeaveType leaveEffect = _duty_.LeaveEffect;

            string _NodeC = _duty_.State_Node_C;
            int endNodeId = _duty_.End_Nodes_C;

            // The duty is removed before the map check, so it leaves FinishDutyData even when no
            // visual change follows.
            if (FinishDutyData.ContainsKey(dutyId)) { FinishDutyData.Remove(dutyId); }

            //删掉终点NPC
            if (m_levelManager.currentMapID == 2 && state == 3 && type == 1)
            {
                CopyMapManager copymapManager = GameObject.Find(strManagerNameChain).GetComponent<CopyMapManager>();
                if (leaveEffect == BaseDuty.LeaveType.Effect)
                {
                    GameObject endEffectTragetObject = copymapManager.GetMapItemById(endNodeId);
                    if (null != endEffectTragetObject)
                    {
                        float _scale = 1f;
                        var endTragetCollider = endEffectTragetObject.GetComponent<CapsuleCollider>();
                        if (null != endTragetCollider)
                        {
                            // The effect is scaled to the target's capsule size. A radius of 3.8
                            // gives scale 2, and a target without a CapsuleCollider keeps scale 1.
                            _scale = endTragetCollider.radius / 1.9f;
                        }
                        var endEffect = ResManager.ResourceLoad.LoadPrefab("animation/effect/FX_NPCMission");
                        if (endEffect != null)
                        {
                            // The effect is named done_effect_{endNodeId}, for example
                            // done_effect_5003. It sits beside the end node under the same parent
                            // and at its world position.
                            endEffect.name = string.Format("done_effect_{0}", endNodeId);
                            endEffect.transform.parent = endEffectTragetObject.transform.parent;
                            endEffect.transform.position = endEffectTragetObject.transform.position;
                            endEffect.transform.localScale = new Vector3(_scale, _scale, _scale);
                        }
                    }
                }

                // The string "0" means no state nodes. Any other value is a comma-separated list
                // of node ids handled one by one.
                if (_NodeC != "0")
                {
                    string[] nodeidstrs = _NodeC.Split(',');
                    foreach (var nodeidstr in nodeidstrs)
                    {
                        int nodeid = int.Parse(nodeidstr);
                        if (leaveEffect == BaseDuty.LeaveType.Move)
                        {
                            copymapManager.SetObjectRunAway(nodeid);
                        }
                        else
                        {
                            copymapManager.SetObjectVisible(nodeid, visible: false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Coroutine that performs the same leave action as OnUpdateWhenDutyFinish after waiting
        /// delay seconds, for a single node.
        /// </summary>
        private IEnumerator NodeLeave(float delay, int nNodeId, BaseDuty.LeaveType leaveEffect, CopyMapManager copyMapManager)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            if (leaveEffect == BaseDuty.LeaveType.Move)
            {
                copyMapManager.SetObjectRunAway(nNodeId);
            }
            else
            {
                copyMapManager.SetObjectVisible(nNodeId, visible: false);
            }
        }






        /// <summary>
        /// 任务完成 动画 
        /// </summary>
        /// <param name="EventData"></param>
        public void onFinishDuty(NetMessageEvent EventData)
        {

        }
        /// <summary>
        /// 任务已完成提示通知 自动交付 动画
        /// </summary>
        /// <param name="EventData"></param>
        public void onFinishDutyNotify(NetMessageEvent EventData)
        {
            // No retcode check is made here. State 3 matches none of the cases in
            // SetNodeStateInDuty_ChangeEffect, so all four fixed-name markers on the begin and end
            // nodes are switched off.
            JsonData jd = (JsonData)EventData.m_Obj;
            JsonData _duty = jd["duty"];
            if (_duty != null)
            {
                int baseId = (int)_duty["baseId"];
                BaseDuty baseDuty = m_ConfigManager.GetBaseDuty(baseId);
                SetNodeStateInDuty_ChangeEffect(3, baseDuty);
            }
        }


        /// <summary>
        /// 任务开始 动画
        /// </summary>
        /// <param name="EventData"></param>
        public void onStartDuty(NetMessageEvent EventData)
        {

        }
        /// <summary>
        /// 批量更新任务数据
        /// </summary>
        /// <param name="EventData"></param>
        public void onDutyUpdateBatch(NetMessageEvent EventData)
        {

        }




        /// <summary>
        /// Dnf答案广播
        /// </summary>
        public void onDnfAnswer(NetMessageEvent EventData)
        {
            // Turns off the yellow shock marker on the answered node in the BuildOpenFrame bucket.
            // Nothing happens when that node is not registered there.
            JsonData jd = (JsonData)EventData.m_Obj;
            JsonData _Answer = jd["roleDnfQA"];
            if (_Answer != null)
            {
                int q_Nodeid = (int)_Answer["nodeId"];
                //准备修改界面效果
                updateMapItemBuildOccupyState(q_Nodeid, TriggerType.BuildOpenFrame, false);
            }

        }



        /// <summary>
        /// 更新条目任务数据
        /// </summary>
        /// <param name="nBaseConditionId"></param>
        /// <param name="tLuaTable"></param>
        public void UpdateConditionData(int nBaseConditionId, JsonData tLuaTable)
        {
            // Builds a new ConditionData from the JSON fields and replaces any stored entry as a
            // whole, so nothing from an earlier push is kept. The dictionary key is the id the
            // caller passes; the shown callers pass the same baseId that is read from the JSON.
            ConditionData tData = new ConditionData();
            tData.id = (int)tLuaTable["id"];
            tData.baseId = (int)tLuaTable["baseId"];
            tData.state = (int)tLuaTable["state"];
            tData.tagTime = (int)tLuaTable["tagTime"];
            tData.target = (int)tLuaTable["target"];
            tData.isGuildTask = (bool)tLuaTable["isGuildTask"];
            tData.belongTaskId = (int)tLuaTable["belongTaskId"];
            tData.key = (int)tLuaTable["key"];
            tData.keyPrefix = tLuaTable["keyPrefix"].ToString();
            tData.ownerId = (int)tLuaTable["ownerId"];
            tData.progress = (int)tLuaTable["progress"];
            if (!Server_ConditionData.ContainsKey(nBaseConditionId)) { Server_ConditionData.Add(nBaseConditionId, tData); }
            else { Server_ConditionData[nBaseConditionId] = tData; }
        }

        /// <summary>
        /// 更新任务数据
        /// </summary>
        /// <param name="nBaseDutyId"></param>
        /// <param name="tLuaTable"></param>
        public void UpdateDutyData(int nBaseDutyId, JsonData tLuaTable)
        {
            // Same replace-on-update rule as UpdateConditionData. Every listed field must be
            // present and castable in the payload.
            DutyData tData = new DutyData();
            tData.id = (int)tLuaTable["id"];
            tData.baseId = (int)tLuaTable["baseId"];
            tData.startTime = (int)tLuaTable["startTime"];
            tData.state = (int)tLuaTable["state"];
            tData.baseCondition1Id = (int)tLuaTable["baseCondition1Id"];
            tData.baseCondition2Id = (int)tLuaTable["baseCondition2Id"];
            tData.baseCondition3Id = (int)tLuaTable["baseCondition3Id"];
            tData.baseCondition4Id = (int)tLuaTable["baseCondition4Id"];
            tData.baseCondition5Id = (int)tLuaTable["baseCondition5Id"];
            tData.baseCondition6Id = (int)tLuaTable["baseCondition6Id"];
            tData.baseCondition7Id = (int)tLuaTable["baseCondition7Id"];
            tData.condition1 = (int)tLuaTable["condition1"];
            tData.condition1Id = (int)tLuaTable["condition1Id"];
            tData.condition2 = (int)tLuaTable["condition2"];
            tData.condition2Id = (int)tLuaTable["condition2Id"];
            tData.condition3 = (int)tLuaTable["condition3"];
            tData.condition3Id = (int)tLuaTable["condition3Id"];
            tData.condition4 = (int)tLuaTable["condition4"];
            tData.condition4Id = (int)tLuaTable["condition4Id"];
            tData.condition5 = (int)tLuaTable["condition5"];
            tData.condition5Id = (int)tLuaTable["condition5Id"];
            tData.condition6 = (int)tLuaTable["condition6"];
            tData.condition6Id = (int)tLuaTable["condition6Id"];
            tData.condition7 = (int)tLuaTable["condition7"];
            tData.condition7Id = (int)tLuaTable["condition7Id"];
            tData.end1Condition = (int)tLuaTable["end1Condition"];
            tData.end2Condition = (int)tLuaTable["end2Condition"];
            tData.end3Condition = (int)tLuaTable["end3Condition"];
            tData.failCondition = (int)tLuaTable["failCondition"];
            tData.lastRefreshTime = (int)tLuaTable["lastRefreshTime"];
            tData.copyId = (int)tLuaTable["copyId"];
            tData.ownerId = (int)tLuaTable["ownerId"];
            tData.curChapter = (int)tLuaTable["curChapter"];
            if (!Server_DutyData.ContainsKey(nBaseDutyId)) { Server_DutyData.Add(nBaseDutyId, tData); }
            else { Server_DutyData[nBaseDutyId] = tData; }
        }



        /// <summary>
        /// 修改任务对应的状态 对应的节点状态 
        /// </summary>
        /// <param name="nState"></param>
        /// <param name="DutyList"></param>
        public void SetNodeStateInDuty_ChangeEffect(int nState, BaseDuty DutyList)
        {
            // Uses the fixed marker names FX_ICON_Shock and FX_ICON_Question2 on the begin node,
            // and FX_ICON_Question on the end node. nState 0 shows the begin-node shock, 1 shows
            // the begin-node Question2, and 2 shows the end-node Question. Every other value, such
            // as 3, hides all four on both nodes.
            if (DutyList != null)
            {
                int nStart = DutyList.Begin_Nodes_C;
                int nEnd = DutyList.End_Nodes_C;
                if (nStart != 0)
                {
                    GameObject StartObj = SetNodeStateInDuty_GetGameObject(nStart);
                    if (StartObj != null)
                    {
                        foreach (Transform child in StartObj.transform)
                        {
                            if (child.name == "FX_ICON_Shock_2"+"(Clone)")
                            {
                                child.gameObject.active = false;
                            }
                            else if (child.name == "FX_ICON_Shock"+ "(Clone)")
                            {
                                if (nState == 0) { child.gameObject.active = true; }
                                else { child.gameObject.active = false; }
                            }
                            else if (child.name == "FX_ICON_Question"+ "(Clone)")
                            {
                                child.gameObject.active = false;
                            }
                            else if (child.name == "FX_ICON_Question2"+ "(Clone)")
                            {
                                if (nState == 1) { child.gameObject.active = true; }
                                else { child.gameObject.active = false; }
                            }
                        }
                    }
                }

                if (nEnd != 0)
                {
                    GameObject EndObj = SetNodeStateInDuty_GetGameObject(nEnd);
                    if (EndObj != null)
                    {
                        foreach (Transform child in EndObj.transform)
                        {
                            if (child.name == "FX_ICON_Shock_2" + "(Clone)")
                            {
                                child.gameObject.active = false;
                            }
                            else if (child.name == "FX_ICON_Shock" + "(Clone)")
                            {
                                child.gameObject.active = false;
                            }
                            else if (child.name == "FX_ICON_Question" + "(Clone)")
                            {
                                if (nState == 2) {child.gameObject.active = true; }
                                else{ child.gameObject.active = false; }
                            }
                            else if (child.name == "FX_ICON_Question2" + "(Clone)")
                            {
                                child.gameObject.active = false;
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Searches every trigger-type bucket without stopping early. If the same node id sits in
        /// several buckets, the bucket enumerated last wins. A missing node returns null.
        /// </summary>
        public GameObject SetNodeStateInDuty_GetGameObject(int nodeId)
        {
            BaseDnfRdmNodeCfg NodeData = m_ConfigManager.getBaseDnfRdmNodeCfgDicById(nodeId);
            GameObject nodeObj = null;

            foreach (KeyValuePair<TriggerType, Dictionary<int, GameObject>> Item in MapItemDic)
            {
                if (Item.Value.ContainsKey(nodeId))
                {
                    nodeObj = Item.Value[nodeId];
                }
            }
            return nodeObj;
        }
        /// <summary>
        /// Green in this code means Ctrl_Color index 0 and Ctrl_TitleColor index 2. Only direct
        /// children whose UIPanel component is named Prefab_MonsterName are changed.
        /// </summary>
        public void SetNodeStateInDuty_ChangeColor_Green(int nodeId)
        {
            GameObject nodeObj = SetNodeStateInDuty_GetGameObject(nodeId);
            if (nodeObj != null)
            {
                foreach (Transform child in nodeObj.transform)
                {
                    UIPanel panel = child.GetComponent<UIPanel>();
                    if (panel && panel.componentName == "Prefab_MonsterName")
                    {
                        panel.ui.asCom.GetController("Ctrl_Color").SetSelectedIndex(0);

                        panel.ui.asCom.GetController("Ctrl_TitleColor").SetSelectedIndex(2);
                    }
                }
            }
        }
        /// <summary>
        /// The red state is the mirror of green: Ctrl_Color index 2 and Ctrl_TitleColor index 0 on
        /// the same name-plate panels.
        /// </summary>
        public void SetNodeStateInDuty_ChangeColor_Red(int nodeId)
        {
            GameObject nodeObj = SetNodeStateInDuty_GetGameObject(nodeId);
            if (nodeObj != null)
            {
                foreach (Transform child in nodeObj.transform)
                {
                    UIPanel panel = child.GetComponent<UIPanel>();
                    if (panel && panel.componentName == "Prefab_MonsterName")
                    {
                        panel.ui.asCom.GetController("Ctrl_Color").SetSelectedIndex(2);

                        panel.ui.asCom.GetController("Ctrl_TitleColor").SetSelectedIndex(0);
                    }
                }
            }
        }





        /// <summary>
        /// 获取当前角色位置
        /// </summary>
        /// <returns></returns>
        public Vector3 getCurrentPosition()
        {
            // Both stored coordinates must be non-zero. A position with x or z exactly 0 is
            // therefore reported as Vector3.zero, the same as "no position stored".
            if (m_currentX != 0 && m_currentZ != 0)
            {  return new Vector3(m_currentX, 0, m_currentZ); }
            return Vector3.zero;
        }

        /// <summary>
        /// 设置当前角色位置
        /// </summary>
        /// <param name="x"></param>
        /// <param name="z"></param>
        public void setCurrentPosition(float x, float z)
        {
            // Stored without validation. onMsgEnterDnfFloorReceive also writes these fields when
            // it restores the last saved position.
            m_currentX = x;
            m_currentZ = z;
        }

        /// <summary>
        /// 获取公会BOSS节点Id
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgGetGuildBossNodeId(NetMessageEvent EventData)
        {
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                // This is kept only until UpdateGuildBossNodeId moves it into the killed set and
                // resets it to 0.
                m_copyData.m_curGuildBossNodeId = (int)jd["nodeId"];
            }
        }


        /// <summary>
        /// Dnf数据推送
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgGetDnfInfoReceive(NetMessageEvent EventData)
        {
            // Loads the role's floor progress. A current floor of 0 is replaced with the first
            // floor of each kind, 1 for normal and 10001 for advanced, which matches the
            // below-10000 split used elsewhere.
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                JsonData dnfData = jd["roleDnf"];
                m_copyData.m_nNormMaxFloor = (int)dnfData["maxFloor1"];
                int norcurrfloor = (int)dnfData["curFloor1"];
                if (norcurrfloor == 0) { norcurrfloor = 1; }
                m_copyData.m_nNormCurrFloor = norcurrfloor;

                m_copyData.m_nAdvMaxFloor = (int)dnfData["maxFloor2"];
                int advcurrfloor = (int)dnfData["curFloor2"];
                if (advcurrfloor == 0) { advcurrfloor = 10001; }
                m_copyData.m_nAdvCurrFloor = advcurrfloor;

                m_copyData.m_wishWellLevel = (int)dnfData["wishLevel"];
                m_copyData.m_wishWellExp = (int)dnfData["wishExp"];

                // Wish times are rebuilt from scratch each time, with "a" as the node id and "b"
                // as the times. A node id repeated in one list makes Add throw.
                m_copyData.m_wishTimes.Clear();
                if (dnfData["wishBuildingDataList"] != null && dnfData["wishBuildingDataList"].IsArray)
                {
                    foreach (JsonData _wishdata in dnfData["wishBuildingDataList"])
                    {
                        WishTimeClass oneWishTime = new WishTimeClass();
                        oneWishTime.nodeId = (int)_wishdata["a"];
                        oneWishTime.wishTimes = (int)_wishdata["b"];
                        m_copyData.m_wishTimes.Add(oneWishTime.nodeId, oneWishTime);
                    }
                }
                // Killed guild-boss ids are only ever added, never cleared here, so the set grows
                // across pushes. The set is used as key equal to value.
                if (dnfData["guildBossKilleds"] != null && dnfData["guildBossKilleds"].IsArray)
                {
                    foreach (JsonData v in dnfData["guildBossKilleds"])
                    {
                        if (!m_copyData.m_guildBossKilleds.ContainsKey((int)v))
                        {
                            m_copyData.m_guildBossKilleds.Add((int)v, (int)v);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新节副本具体数据
        /// </summary>
        /// <param name="nFloorId"></param>
        /// <param name="nMonsterBaseId"></param>
        private CopyMonsterObj upDataFloorMonsterInfo(int nFloorId, int nMonsterBaseId)
        {
            //查找副本的怪物信息
            CopyMonsterObj tCopyMonster = GetAdvCopyMonster(nFloorId, nMonsterBaseId);
            // Get-or-create: a known floor and monster pair is returned unchanged. A new record is
            // created otherwise, and the caller then writes its star and remaining count.
            if (tCopyMonster == null)
            {
                //查找副本
                Dictionary<int, CopyMonsterObj> Items = getCopyMonsterObjs(nFloorId);
                if (Items == null)
                {
                    Items = new Dictionary<int, CopyMonsterObj>();
                    // 添加新的副本
                    AdvCopyDic.Add(nFloorId, Items);
                }

                tCopyMonster = new CopyMonsterObj();
                tCopyMonster.nFloorId = nFloorId;
                tCopyMonster.nMonsterGroupId = nMonsterBaseId;

                // Example: floor 37 gives monster type 0 and floor 10003 gives type 1.
                if (tCopyMonster.nFloorId < 10000)
                {
                    tCopyMonster.nMonsterType = 0;
                    // 普通副本
                }
                else
                {
                    tCopyMonster.nMonsterType = 1;
                    // 进阶副本
                }
                Items.Add(nMonsterBaseId, tCopyMonster);
            }
            return tCopyMonster;
        }

        /// <summary>
        /// 更新副本内信息
        /// </summary>
        /// <param name="nFloorId"></param>
        /// <param name="triggerType"></param>
        /// <param name="nodeId"></param>
        private CopyGiftObj upDataFloorGiftobjInfo(int nFloorId, TriggerType triggerType, int nodeId)
        {
            // 是否第一次获取节点
            CopyGiftObj gift_obj = GetAdvCopyGift(triggerType, nodeId);
            // Get-or-create keyed by trigger type and node id. GetAdvCopyGift casts whatever sits
            // at that key to CopyGiftObj, so gifts and buildings must not share a bucket; the
            // callers in this class keep gifts under Gift and buildings under BuildOccupy, Buff
            // and BuildOpenFrame.
            if (gift_obj == null)
            {
                gift_obj = new CopyGiftObj();
                gift_obj.nFloorId = nFloorId;
                gift_obj.nodeId = nodeId;
                if (!ItemGotCopyDic.ContainsKey(triggerType)) { ItemGotCopyDic.Add(triggerType, new Dictionary<int, ItemBase>()); }
                if (!ItemGotCopyDic[triggerType].ContainsKey(nodeId)) { ItemGotCopyDic[triggerType].Add(nodeId, gift_obj); }
                else { ItemGotCopyDic[triggerType][nodeId] = gift_obj; }
            }

            return gift_obj;
        }

        /// <summary>
        /// 副本内 传送门 信息点
        /// </summary>
        /// <param name="nFloorId"></param>
        /// <param name="triggerType"></param>
        /// <param name="nodeId"></param>
        private CopyBuildObj upDataFloorBuildobjInfo(int nFloorId, TriggerType triggerType, int nodeId)
        {
            // 是否第一次获取节点
            CopyBuildObj obj = GetAdvCopyBuild(triggerType, nodeId);
            // Get-or-create for building records under the given trigger type. The entry-floor and
            // occupy handlers call it once each for BuildOccupy, Buff and BuildOpenFrame with the
            // same node id.
            if (obj == null)
            {
                obj = new CopyBuildObj();
                obj.nFloorId = nFloorId;
                obj.nodeId = nodeId;
                if (!ItemGotCopyDic.ContainsKey(triggerType)) { ItemGotCopyDic.Add(triggerType, new Dictionary<int, ItemBase>());}
                if (!ItemGotCopyDic[triggerType].ContainsKey(nodeId)) { ItemGotCopyDic[triggerType].Add(nodeId, obj);}
                else {ItemGotCopyDic[triggerType][nodeId] = obj;}
            }

            return obj;
        }

        /// <param name="nFloorId"></param>
        private CopyRandomObj upDataFloorRandomInfo(int nFloorId, int id)
        {
            // 是否第一次获取节点
            CopyRandomObj randomObj = GetAdvCopyRandomobj(id);
            // Get-or-create keyed by random instance id. An existing record keeps its original
            // nFloorId, and callers overwrite the remaining fields.
            if (randomObj == null)
            {
                randomObj = new CopyRandomObj();
                randomObj.nFloorId = nFloorId;
                randomObj.id = id;
                RandomGotCopyDic.Add(id, randomObj);
            }

            RandomCov srandomObj = new RandomCov();
            return randomObj;
        }




        /// <summary>
        /// Marks a scene node as fully used (occupied, gift taken, buff taken). This happens only
        /// when both the scene object and a got-record exist under the same trigger type and node
        /// id. The object must carry a CopyNpcInfo component.
        /// </summary>
        public void UpdateMapItemData(int nodeId, TriggerType triggerType)
        {
            if (MapItemDic.ContainsKey(triggerType) && MapItemDic[triggerType].ContainsKey(nodeId))
            {
                if (ItemGotCopyDic.ContainsKey(triggerType))
                {
                    if (ItemGotCopyDic[triggerType].ContainsKey(nodeId))
                    {
                        GameObject item_obj = MapItemDic[triggerType][nodeId];
                        NodeBaseInfo base_data = item_obj.GetComponent<CopyNpcInfo>().tData;
                        base_data.IsOccupy = true;
                        base_data.IsGotGift = true;
                        base_data.IsGotBuff = true;
                    }
                }
            }
        }

        /// <summary>
        /// 当箱子点被占领 状态
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="triggerType"></param>
        /// <param name="bState"></param>
        public void updateMapItemBuildOccupyState(int nodeId, TriggerType triggerType, bool bState)
        {
            // Switches only the first direct child named as the yellow shock clone, then stops
            // looking.
            if (MapItemDic.ContainsKey(triggerType) && MapItemDic[triggerType].ContainsKey(nodeId))
            {
                GameObject buildingEffect = MapItemDic[triggerType][nodeId];
                foreach (Transform child in buildingEffect.transform)
                {
                    if (child.name != null && child.name == (ShockEffect_Get(Effect_Shock.yellow) + "(Clone)"))
                    {
                        child.gameObject.SetActive(bState);
                        break;
                    }
                }
            }
        }



        /// <summary>
        /// itemid here is a config base id, used as the MapItemDic key. Every random record with
        /// that Baseid rewrites the same scene object, so with several records the last one
        /// enumerated decides its flags, position and visibility. optType 2 hides the object and
        /// any other value shows it.
        /// </summary>
        public void UpdateRandomMapItemData(int itemid, TriggerType triggerType, int optType)
        {
            if (MapItemDic.ContainsKey(triggerType) && MapItemDic[triggerType].ContainsKey(itemid))
            {
                foreach (KeyValuePair<int, CopyRandomObj> kv in RandomGotCopyDic)
                {
                    if (kv.Value.Baseid == itemid)
                    {
                        NodeBaseInfo base_data = MapItemDic[triggerType][itemid].GetComponent<CopyNpcInfo>().tData;
                        base_data.IsOccupy = kv.Value.isBuildVisitted;
                        base_data.IsGotGift = kv.Value.isGiftGot;
                        base_data.IsGotBuff = kv.Value.isGotBuff;
                        // PoxZ holds the server's posY, so the object is placed at (posX, 0,
                        // posY).
                        MapItemDic[triggerType][itemid].transform.position = new Vector3(kv.Value.PoxX, 0, kv.Value.PoxZ);
                        if (optType == 2)
                        {
                            MapItemDic[triggerType][itemid].SetActive(false);
                        }
                        else
                        {
                            MapItemDic[triggerType][itemid].SetActive(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 随机副本怪物事件
        /// </summary>
        /// <param name="randomObj"></param>
        /// <param name="optType"></param>
        public void UpdateRandomMonsterData(CopyRandomObj randomObj, int optType)
        {
            // Keyed by the config monsterid of the random node, not by the random instance id. The
            // node's NodeBaseInfo receives the record's flags, id and position before the object
            // is moved and shown or hidden.
            if (MapMonsterDic.ContainsKey(randomObj.randomNodeItemConfig.monsterid))
            {
                GameObject item_obj = MapMonsterDic[randomObj.randomNodeItemConfig.monsterid];

                if (item_obj)
                {
                    NodeBaseInfo baseData = item_obj.GetComponent<CopyNpcInfo>().tData;
                    if (baseData != null)
                    {
                        baseData.IsOccupy = randomObj.isBuildVisitted;
                        baseData.IsGotGift = randomObj.isGiftGot;
                        baseData.IsGotBuff = randomObj.isGotBuff;
                        baseData.RandomId = randomObj.id;
                        baseData.Posx = randomObj.PoxX;
                        baseData.Posz = randomObj.PoxZ;
                    }

                    item_obj.transform.position = new Vector3(randomObj.PoxX, 0, randomObj.PoxZ);
                    if (optType == 2)
                    { item_obj.SetActive(false); }
                    else{ item_obj.SetActive(true); }
                }
            }
        }

        /// <summary>
        /// 根据nodeId获取opt behavior树传递的NodeBaseInfo 拷贝判断是否条件类型
        /// </summary>
        /// <param name="itemid"></param>
        /// <param name="triggerType"></param>
        /// <returns></returns>
        public NodeBaseInfo getNodeBaseInfo(int itemid, int triggerType)
        {
            // The trigger type arrives as an int and is cast to TriggerType for the lookup.
            // Returns null when the bucket or the node is missing.
            if (MapItemDic.ContainsKey((TriggerType)triggerType) && MapItemDic[(TriggerType)triggerType].ContainsKey(itemid))
            {
                NodeBaseInfo item_obj = MapItemDic[(TriggerType)triggerType][itemid].GetComponent<CopyNpcInfo>().tData;
                return item_obj;
            }
            return null;
        }

        /// <summary>
        /// Copies the NodeBaseInfo fields one by one into a new MonsterLuaInfo. Returns null when
        /// the monster id is not in MapMonsterDic.
        /// </summary>
        public MonsterLuaInfo getNodeMonsterInfo(int monsterId)
        {
            if (MapMonsterDic.ContainsKey(monsterId))
            {
                NodeBaseInfo item_obj = MapMonsterDic[monsterId].GetComponent<CopyNpcInfo>().tData;
                MonsterLuaInfo luaInfo = new MonsterLuaInfo();
                luaInfo.CopyNodeName = item_obj.CopyNodeName;
                luaInfo.Des = item_obj.Des;
                luaInfo.isDestroy = item_obj.isDestroy;
                luaInfo.isMonsterKilled = item_obj.isMonsterKilled;
                luaInfo.IsRandom = item_obj.IsRandom;
                luaInfo.nCopyId = item_obj.nCopyId;
                luaInfo.nMonsterGroupId = item_obj.nMonsterGroupId;
                luaInfo.nNodeId = item_obj.nNodeId;
                luaInfo.nRemainCount = item_obj.nShowType;
                luaInfo.nTrigger = item_obj.nTrigger;
                luaInfo.nType = item_obj.nType;
                luaInfo.Posx = item_obj.Posx;
                luaInfo.Posz = item_obj.Posz;
                luaInfo.PreNodeId = item_obj.PreNodeId;
                luaInfo.PreNodeIds = item_obj.PreNodeIds;
                luaInfo.RandomId = item_obj.RandomId;
                luaInfo.Remainder = item_obj.Remainder;
                luaInfo.SpeakType = item_obj.SpeakType;
                luaInfo.nShowType = item_obj.nShowType;
                return luaInfo;
            }
            return null;
        }

        /// <summary>
        /// 改变模型皮肤
        /// </summary>
        /// <param name="modelList_1"></param>
        /// <param name="modelList_2"></param>
        private void UpdateDefaultModel(string[] modelList_1, string[] modelList_2)
        {
            // Applies the floor's model variants to the config entries of the current floor. Ids
            // in list 1 get sModel_1 and ids in list 2 get sModel_2, and item nodes also record
            // the variant in ModelData. A node in both lists ends up with variant 2, because list
            // 2 is processed second.
            CopyConfig copyConfig = m_ConfigManager.GetCopyConfigDataByFloor(m_copyData.m_CurrEnterFloor);
            if (modelList_1.Length > 0)
            {
                for (int i = 0; i < modelList_1.Length; i++)
                {
                    // Splitting an empty string yields a single empty entry, and this check skips
                    // it. An empty server list therefore changes nothing.
                    if (modelList_1[i] != string.Empty)
                    {
                        int nodeId = int.Parse(modelList_1[i]);
                        if (copyConfig.ItemDic.ContainsKey(nodeId))
                        {
                            copyConfig.ItemDic[nodeId].sModel = copyConfig.ItemDic[nodeId].sModel_1;
                            //skin change
                            if (ModelData.ContainsKey(nodeId)) { ModelData[nodeId].saigao = 1; }
                            else
                            {
                                ModelChangeInfo info = new ModelChangeInfo();
                                info.nodeId = nodeId;
                                info.saigao = 1;
                                ModelData.Add(nodeId, info);
                            }


                        }
                        // Monster nodes only swap their model path. ModelData is left untouched
                        // for them.
                        if (copyConfig.MonsDic.ContainsKey(nodeId))
                        {
                            copyConfig.MonsDic[nodeId].sModel = copyConfig.MonsDic[nodeId].sModel_1;
                        }
                    }
                }
            }
            if (modelList_2.Length > 0)
            {
                for (int i = 0; i < modelList_2.Length; i++)
                {
                    if (modelList_2[i] != string.Empty)
                    {
                        int nodeId = int.Parse(modelList_2[i]);
                        if (copyConfig.ItemDic.ContainsKey(nodeId))
                        {
                            copyConfig.ItemDic[nodeId].sModel = copyConfig.ItemDic[nodeId].sModel_2;
                            //skin change
                            if (ModelData.ContainsKey(nodeId)) { ModelData[nodeId].saigao = 2; }
                            else
                            {
                                ModelChangeInfo info = new ModelChangeInfo();
                                info.nodeId = nodeId;
                                info.saigao = 2;
                                ModelData.Add(nodeId, info);
                            }

                        }
                        if (copyConfig.MonsDic.ContainsKey(nodeId))
                        {
                            copyConfig.MonsDic[nodeId].sModel = copyConfig.MonsDic[nodeId].sModel_2;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 当赛高节点变化
        /// </summary>
        private void onDnfSetModelSaigao(NetMessageEvent EventData)
        {
            // Records the node's new variant, then rebuilds a building node: the old object is
            // destroyed first, so the new one takes its MapItemDic slot. Monster nodes are only
            // logged.
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                int nodeId = int.Parse(jd["nodeId"].ToString());
                int saigao = int.Parse(jd["saigao"].ToString());

                if (ModelData.ContainsKey(nodeId)) { ModelData[nodeId].saigao = saigao;}
                else
                {
                    ModelChangeInfo info = new ModelChangeInfo();
                    info.nodeId = nodeId;
                    info.saigao = saigao;
                    ModelData.Add(nodeId, info);
                }
                //塔
                CopyConfig copyConfig = m_ConfigManager.GetCopyConfigDataByFloor(m_copyData.m_CurrEnterFloor);
                if (copyConfig.ItemDic.ContainsKey(nodeId))
                {
                    DestroyBuildObj(nodeId, copyConfig.ItemDic[nodeId].nTrigger);
                    CreateCopyNode_Build(copyConfig.ItemDic[nodeId], saigao);
                }
                //怪
                if (copyConfig.MonsDic.ContainsKey(nodeId))
                {
                    Debug.LogError("C# onDnfSetModelSaigao  怪物节点变化");
                }
            }
        }


        /// <summary>
        /// 创建塔
        /// </summary>
        private void CreateCopyNode_Build(CopyMapItemConfig data, int saigao)
        {
            // Creates one building node. It loads the model (using the variant when its path is
            // not "0"), places it under CopyMapRoot, fills CopyNpcInfo from config and
            // got-records, and adds collider, ground ring, fog, name plate and nav obstacle. Only
            // the types listed further down are registered in MapItemDic.
            int triggerType = data.nTrigger;
            string model = data.sModel;
            // Example: with saigao 2 and sModel_2 "0", the default sModel is kept.
            if (saigao == 1 && data.sModel_1 != "0") { model = data.sModel_1; }
            else if (saigao == 2 && data.sModel_2 != "0") { model = data.sModel_2; }

            var _prefab = ResManager.ResourceLoad.LoadPrefab(model);
            if (_prefab == null) { Debug.LogError("data.Value.nIndex = " + data.nIndex); }
            GameObject copyMapRoot = GameObject.Find("CopyMapRoot");
            _prefab.transform.parent = copyMapRoot.transform;
            CopyNpcInfo info = _prefab.GetComponent<CopyNpcInfo>();
            if (null == info)
            {
                info = _prefab.AddComponent<CopyNpcInfo>();
            }
            //set GameObject transform
            Vector3 _scale = data.vecScale;
            _prefab.transform.localScale = _scale;
            _prefab.transform.localEulerAngles = Vector3.zero;
            
            // The prefab must have a direct child named Bip, which is scaled to 1.2 in every case.
            Transform oldTransform = _prefab.transform.Find("Bip");
            Vector3 _scale1 = new Vector3(1.2f, 1.2f, 1.2f);
            oldTransform.localScale = _scale1;
            Vector3 _pos = data.vecPostion;
            // Model type 2 is lifted by 0.25 before any floating adjustment.
            if (data.nModelType == 2) { _pos.y += 0.25f; }
            if (data.resourceType == 1)
            {
                _pos.y = 1.3f;
                _prefab.transform.position = _pos;
                // Resource-type nodes start at y 1.3 and move linearly to 1.6 over one second.
                // Loops of -1 with Yoyo make them bob between the two heights indefinitely.
                _prefab.transform.DOMoveY(1.6f, 1).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
            }
            else
            {
                _prefab.transform.position = _pos;
            }

            if (info)
            {
                info.SetType(data);
                int monsterGroupId = info.tData.nMonsterGroupId;
                // A node counts as killed when its monster record has a star above 0, or when the
                // group id is in the guild-boss killed set.
                if (monsterGroupId != 0 && GetMonsterIsKill(info.tData.nCopyId, monsterGroupId))
                { info.tData.isMonsterKilled = true; }

                // Any got-record under this node's trigger type marks it as fully used, whatever
                // the record's own flags say.
                if (ItemGotCopyDic.ContainsKey((TriggerType)triggerType) && ItemGotCopyDic[(TriggerType)triggerType].ContainsKey(data.nIndex))
                {
                    info.tData.IsOccupy = true;
                    info.tData.IsGotGift = true;
                    info.tData.IsGotBuff = true;
                }

                // Trigger types 1 and 2 are the stair points that MoveAndTrigger looks for. They
                // never receive monster config.
                if (triggerType != 1 && triggerType != 2 && monsterGroupId != 0)
                {
                    CopyMapMonstarConfig _monsterdata = m_ConfigManager.GetCopyMapMonstarConfigByMonsterId(info.tData.nCopyId, monsterGroupId);
                    info.tData.copyMapMonstarConfig = _monsterdata;
                }
                // Occupied nodes are added to NodeIdDic so that IsOccupyThis reports them.
                if (info.tData.IsOccupy)
                {
                    AddOccupyId(info.tData.nNodeId);
                }
            }
            CapsuleCollider collider = _prefab.GetComponent<CapsuleCollider>();
            // Collider sizes are only set when the collider is added here. A prefab that already
            // has a CapsuleCollider keeps its own size. The listed large types get center y 3,
            // radius 2.5 and height 10; all other types get center y 1, radius 0.75 and height 2.
            if (null == collider)
            {
                collider = _prefab.AddComponent<CapsuleCollider>();
                if (collider)
                {
                    if (data.nType == 2 || data.nType == 3 ||
                        data.nType == 4 || data.nType == 7 ||
                        data.nType == 9 || data.nType == 6 ||
                         data.nType == 11 || data.nType == 12 ||
                         data.nType == 10 || data.nType == 4)
                    {
                        collider.center = new Vector3(0f, 3f, 0f);
                        collider.radius = 2.5f;
                        collider.height = 10f;
                    }
                    else
                    {
                        collider.center = new Vector3(0f, 1f, 0f);
                        collider.radius = 0.75f;
                        collider.height = 2f;
                    }
                }
            }
         
            // For model type 2 the collider is re-centred at the height of a "Center" child, or at
            // the origin if there is none. This applies even to a collider that came with the
            // prefab.
            if (data.nModelType == 2 && collider)
            {
                collider.center = new Vector3(0f, 0f, 0f);
                Transform Center = _prefab.transform.Find("Center");
                if (Center) { collider.center = new Vector3(0f, Center.localPosition.y, 0f); }
            }
            collider.enabled = true;

            // The ground ring scale comes from CopyObjectBehaviour when present, otherwise 0.3
            // times the collider radius. For example, radius 2.5 gives 0.75.
            float circleScale = 0.3f;
            CopyObjectBehaviour copyObject = _prefab.GetComponent<CopyObjectBehaviour>();
            if (null != copyObject)
            {
                circleScale = copyObject.footCircleScale;
            }
            else if (null != collider)
            {
                circleScale = 0.3f * collider.radius;
            }
            string bottomStatePath = CopyManager.GetBottomStatePath(data.nShowStatus, data.nType, data.isBoss);
            // The ring is added only when a state path exists and the node has no own effect
            // ("0"). It sits under the foot bind point, flattened to y 0.1.
            if (!string.IsNullOrEmpty(bottomStatePath) && data.effectPath.Equals("0"))
            {
                var bottomStateFx = ResManager.ResourceLoad.LoadPrefab(bottomStatePath);

                bottomStateFx.transform.parent = _prefab.transform;
                var footPos = _prefab.transform.Find("Bip/Copy_Pos/Foot_Bind");
                var pos = footPos.position;
                // The ring keeps the foot's x and z but is set to a fixed height just above the
                // ground.
                pos.y = 0.1f;
                bottomStateFx.transform.position = pos;
                bottomStateFx.transform.localScale = new Vector3(circleScale, circleScale, circleScale);
            }


            if (!data.fogEffect.Equals("0"))
            {
                // The fog is scaled so that radius 2.53 maps to 1. It is attached only when
                // Bip/Particle_View/Body_Bind exists.
                float scaleRatio = collider.radius/2.53f;
                GameObject fogEffect = ResManager.ResourceLoad.LoadPrefab(data.fogEffect);
                Vector3 copyObjPos = _prefab.transform.position;
                Transform particleView = _prefab.transform.Find("Bip/Particle_View/Body_Bind");
                if (null != particleView)
                {
                    copyObjPos = particleView.position;
                    fogEffect.transform.parent = particleView.transform;
                    fogEffect.transform.localPosition = Vector3.zero;
                    fogEffect.transform.localScale = new Vector3(scaleRatio, scaleRatio, scaleRatio);
                }
            }

            // Only these node types get a name plate, a nav obstacle and a MapItemDic entry. Other
            // types are placed in the scene, but lookups by node id will not find them.
            if (data.nType == 3 ||
                data.nType == 4 ||
                data.nType == 7 ||
                data.nType == 6 || 
                data.nType == 9 ||
                data.nType == 11 || 
                data.nType == 10 || 
                data.nType == 12 ||
                data.nType == 2 ||
                data.nType == 13 ||
                data.nType == 14 ||
                data.nType == 15)
            {
                var TestPrefab = ResManager.ResourceLoad.LoadPrefab("Model/Other/Prefab_CopyMonsterName");
                TestPrefab.transform.parent = _prefab.transform;
                var FGUIEffectObjTrans = TestPrefab.transform;
                var panel = FGUIEffectObjTrans.GetComponent<UIPanel>();
                panel.gameObject.SetActive(true);
                panel.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                Quaternion objEuler = _prefab.transform.localRotation;
                // For model type 0, the plate sits at Head_Bind, or 2 units up when there is none.
                // It is tilted 45 degrees and counter-rotated by the object's yaw so it faces the
                // same way for every node.
                if (data.nModelType == 0) // modeltype
                {
                    Transform Head = _prefab.transform.Find("Head_Bind");
                    if (null == Head) { panel.gameObject.transform.localPosition = Vector3.up * 2f; }
                    else { panel.gameObject.transform.localPosition = Head.localPosition; }
                    Transform Center = _prefab.transform.Find("Center");
                    panel.gameObject.transform.Rotate(new Vector3(45, -objEuler.eulerAngles.y, 0));
                }
                else if (data.nModelType == 1)//将怪物名置于怪物头上
                {
                    Transform Head = null;
                    if (data.nType == 6) { Head = _prefab.transform.Find("Head_Bind"); }
                    else { Head = _prefab.transform.Find("Bip/Copy_Pos/Head_Bind"); }
                   
                    if (null == Head) { panel.gameObject.transform.localPosition = Vector3.up * 2.4f; }
                    else { panel.gameObject.transform.localPosition = Head.localPosition; }
                    //节点朝向转向，用于调整界面UI位置
                    _prefab.transform.localEulerAngles = new Vector3(0f, (float)data.sRotationY, 0f);
                    panel.gameObject.transform.Rotate(new Vector3(45, -(float)data.sRotationY, 0));
                }
                else if (data.nModelType == 2)
                {
                    // For model type 2, the plate is placed at a fixed 7.5 units and tilted the
                    // other way, by -45 degrees.
                    panel.gameObject.transform.localPosition = new Vector3(0, 7.5f, 0);
                    panel.gameObject.transform.Rotate(new Vector3(-45, -objEuler.eulerAngles.y, 0));
                }
                panel.ui.GetChild("title").asTextField.text = data.sName;
                // Theme task types 1 and 4 fill the top caption with text fetched through the Lua
                // utils.GetTextById function. Other types leave it unchanged.
                if (data.nthemeTaskType == 1)
                {
                    var ret_UIText = Util.CallMethod("utils", "GetTextById", 32018);
                    panel.ui.GetChild("titleTop").asTextField.text = (string)ret_UIText[0];
                }else if (data.nthemeTaskType == 4)
                {
                    var ret_UIText = Util.CallMethod("utils", "GetTextById", 32041);
                    panel.ui.asCom.GetChild("titleTop").asTextField.text = (string)ret_UIText[0];
                }
                // The top caption is shown and the title colour starts at index 2, the same index
                // SetNodeStateInDuty_ChangeColor_Green uses.
                panel.ui.asCom.GetController("Ctrl_ShowTop").SetSelectedIndex(1);
                panel.ui.asCom.GetController("Ctrl_TitleColor").SetSelectedIndex(2);

              

                // A carving capsule obstacle copies the collider's size, so the nav mesh routes
                // around the node. It is only added when the prefab has no obstacle of its own.
                UnityEngine.AI.NavMeshObstacle navMeshObstacle = _prefab.GetComponent<UnityEngine.AI.NavMeshObstacle>();
                if (null == navMeshObstacle)
                {
                    navMeshObstacle = _prefab.AddComponent<UnityEngine.AI.NavMeshObstacle>();
                    navMeshObstacle.shape = UnityEngine.AI.NavMeshObstacleShape.Capsule;
                    navMeshObstacle.carving = true;
                    navMeshObstacle.radius = collider.radius;
                    navMeshObstacle.height = collider.height;
                    navMeshObstacle.center = collider.center;
                    navMeshObstacle.center = collider.center;
                }

                // An existing entry is overwritten without destroying its object.
                // onDnfSetModelSaigao calls DestroyBuildObj first, so the replaced object is
                // already gone there.
                if (!MapItemDic.ContainsKey((TriggerType)triggerType))
                { MapItemDic.Add((TriggerType)triggerType, new Dictionary<int, GameObject>() );}

                if (!MapItemDic[(TriggerType)triggerType].ContainsKey(data.nIndex))
                { MapItemDic[(TriggerType)triggerType].Add(data.nIndex, _prefab);}
                else
                { MapItemDic[(TriggerType)triggerType][data.nIndex] = _prefab;}
            }
        }


        /// <summary>
        /// 实例化副本中的怪物
        /// </summary>
        private void CreateCopyNode_Monster()
        {

        }


        /// <summary>
        /// 进入副本数据
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgEnterDnfFloorReceive(NetMessageEvent EventData)
        {
            // The per-floor records are cleared before parsing. AdvCopyDic is kept and only
            // updated, so monster stars from other floors survive.
            if (EventData != null && EventData.m_Retcode == 1)
            {
                ItemGotCopyDic.Clear();
                RandomGotCopyDic.Clear();
                MapRandomRoleDic.Clear();

                JsonData jd = (JsonData)EventData.m_Obj;
                JsonData json_floor = jd["floorObj"];

                if (jd != null && json_floor != null)
                {
                    int nodeEnterOpt = (int)jd["mode"];
                    // Mode 2 keeps the current floor id, so the floor-kind updates below then
                    // reuse it.
                    if (nodeEnterOpt != 2) {m_copyData.m_CurrEnterFloor = (int)json_floor["baseID"]; }
                    
                    // Floor ids below 10000 and from 100000 to 110000 update the normal current
                    // floor, and all others the advanced one. Example: 10005 counts as advanced,
                    // 100500 as normal.
                    if (m_copyData.m_CurrEnterFloor < 10000)
                    {
                        //普通
                        m_copyData.m_nNormCurrFloor = m_copyData.m_CurrEnterFloor;
                    }
                    else if (m_copyData.m_CurrEnterFloor >= 100000 && m_copyData.m_CurrEnterFloor <= 110000)
                    {
                        m_copyData.m_nNormCurrFloor = m_copyData.m_CurrEnterFloor;
                    }
                    else
                    {
                        m_copyData.m_nAdvCurrFloor = m_copyData.m_CurrEnterFloor;
                    }
                    m_copyData.m_gotCount = (int)json_floor["gotCount"];
                    m_copyData.m_killCount = (int)json_floor["killCount"];
                    m_copyData.m_occupiedCount = (int)json_floor["occupiedCount"];

                    // Two comma-separated node lists select model variant 1 and variant 2 for this
                    // floor, before any node is built from the config.
                    string saigaio1 = json_floor["saigaio1"].ToString();
                    string saigaio2 = json_floor["saigaio2"].ToString();
                    string[] arrsaigao1 = saigaio1.Split(',');
                    string[] arrsaigao2 = saigaio2.Split(',');
                    UpdateDefaultModel(arrsaigao1, arrsaigao2);

                    //set pos //保存上一次的位置信息
                    double posx = (int)json_floor["posX"] / 100.0;
                    double posy = (int)json_floor["posY"] / 100.0;
                    if (posx != 0 && posy != 0)
                    {
                        m_currentX = (float)posx;
                        m_currentZ = (float)posy;
                    }

                    //updateMonster
                    if (jd["monsters"].IsArray)
                    {
                        foreach (var item in jd["monsters"])
                        {
                            JsonData tData = (JsonData)item;
                            int baseId = (int)tData["baseId"];
                            int floorId = (int)tData["floorId"];

                            // Each monster entry is merged into AdvCopyDic under its own floorId,
                            // which can differ from the floor just entered.
                            CopyMonsterObj monsterObj = upDataFloorMonsterInfo(floorId, baseId);
                            if (monsterObj != null)
                            {
                                monsterObj.nStar = (int)tData["star"];
                                monsterObj.nRemainCount = (int)tData["timesLeft"];
                            }
                        }

                        
                    }

                    //ItemGot
                    if (json_floor["giftsGotList"].IsArray)
                    {
                        // The gift list holds plain node ids. Each one becomes a Gift-bucket
                        // record with IsGot set.
                        foreach (var nodeIdObj in json_floor["giftsGotList"])
                        {
                            JsonData nodeIdData = (JsonData)nodeIdObj;
                            int giftId = (int)nodeIdData; //gift
                            int nFloorId = m_copyData.m_CurrEnterFloor;
                            TriggerType triggerType = TriggerType.Gift;
                            CopyGiftObj gift_obj = upDataFloorGiftobjInfo(nFloorId, triggerType, giftId);
                            if (gift_obj != null)
                            {
                                gift_obj.IsGot = true;
                            }
                        }
                    }


                    //build OccupyFlag
                    if (jd["buildings"].IsArray)
                    {
                        // Each occupied building is recorded under all three building trigger
                        // types. Later lookups then find it whichever bucket the scene object
                        // uses.
                        foreach (var nodeIdObj in jd["buildings"])
                        {
                            JsonData nodeIdData = (JsonData)nodeIdObj;
                            int Itemid = (int)nodeIdData["nodeId"];
                            int occupytime = (int)nodeIdData["occupytime"];
                            int nFloorId = m_copyData.m_CurrEnterFloor;

                            //复合处理占领地图物件
                            TriggerType triggerType = TriggerType.BuildOccupy;
                            CopyBuildObj obj = upDataFloorBuildobjInfo(nFloorId, triggerType, Itemid);
                            if (obj != null)
                            {
                                obj.IsOccupy = true;
                            }
                            triggerType = TriggerType.Buff;
                            CopyBuildObj objBuff = upDataFloorBuildobjInfo(nFloorId, triggerType, Itemid);
                            if (objBuff != null)
                            {
                                objBuff.IsOccupy = true;
                            }
                            triggerType = TriggerType.BuildOpenFrame;
                            CopyBuildObj objBuildOpenFrame = upDataFloorBuildobjInfo(nFloorId, triggerType, Itemid);
                            if (objBuildOpenFrame != null)
                            {
                                objBuildOpenFrame.IsOccupy = true;
                            }
                            

                        }
                    }



                    if (jd["rdmNodes"].IsArray)
                    {
                        foreach (var nodeIdObj in jd["rdmNodes"])
                        {
                            JsonData nodeIdData = (JsonData)nodeIdObj;

                            // Util.GetJsonValue reads these fields instead of direct casts. posX
                            // and posY are read as floats without the hundredths scaling used for
                            // the floor position.
                            int id = Util.GetJsonValue<int>(nodeIdData, "id");
                            float posY = Util.GetJsonValue<float>(nodeIdData, "posY");
                            float posX = Util.GetJsonValue<float>(nodeIdData, "posX");
                            bool isBuildVisitted = Util.GetJsonValue<bool>(nodeIdData, "isBuildVisitted");
                            bool isGiftGot = Util.GetJsonValue<bool>(nodeIdData, "isGiftGot");
                            int baseId = Util.GetJsonValue<int>(nodeIdData, "baseId");
                            bool isMonsterKilled = Util.GetJsonValue<bool>(nodeIdData, "isMonsterKilled");

                            int nFloorId = m_copyData.m_CurrEnterFloor;

                            // MapRandomRoleDic was cleared above, so Add throws only if one
                            // message repeats an id.
                            MapRandomRoleDic.Add(id, baseId);

                            CopyRandomObj randomObj = upDataFloorRandomInfo(nFloorId, id);
                            if (randomObj != null)
                            {
                                randomObj.Baseid = baseId;
                                randomObj.PoxX = posX;
                                // PoxZ takes the server's posY, matching the Z-from-posY rule used
                                // for the role position.
                                randomObj.PoxZ = posY;
                                randomObj.isBuildVisitted = isBuildVisitted;
                                randomObj.isGiftGot = isGiftGot;
                                randomObj.isMonsterKilled = isMonsterKilled;
                                randomObj.randomNodeItemConfig = m_ConfigManager.GetDnfRdmNodeItem(baseId);
                                if (randomObj.randomNodeItemConfig == null)
                                {
                                    Debug.LogError("丢失配置，" + baseId);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 扫荡协议
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgSweptMonsterReceive(NetMessageEvent EventData)
        {
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
            }
        }

        /// <summary>
        /// 击杀怪物协议
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgAttackMonsterReceive(NetMessageEvent EventData)
        {
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
            }
        }


        /// <summary>
        /// 物件 领取协议
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgGotGift(NetMessageEvent EventData)
        {
            // Marks the gift node as taken and updates its scene state. When the node's
            // rewardEffect is "1", it first swaps the box for an opening effect that displays the
            // models of the rewards.
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                int Itemid = (int)jd["nodeId"];
                BaseDnfRdmNodeCfg randomNode = m_ConfigManager.getBaseDnfRdmNodeCfgDicById(Itemid);


                int nFloorId = m_copyData.m_CurrEnterFloor;
                TriggerType triggerType = TriggerType.Gift;
                CopyGiftObj gift_obj = upDataFloorGiftobjInfo(nFloorId, triggerType, Itemid);
                gift_obj.IsGot = true;
                string rewardEffect = randomNode.rewardEffect;
                if (rewardEffect == "1")
                {
                    List<string> modelArr = new List<string>();
                    if (jd["rewards"].IsArray)
                    {
                        foreach (JsonData reward in jd["rewards"])
                        {
                            int defid = (int)reward["a"];
                            var dataInfo = m_ConfigManager.getBaseDataConfigByDefId(defid);
                            // Rewards without a model, whether an empty path or "0", are left out
                            // of the display list.
                            if (dataInfo != null && dataInfo.modelPath != string.Empty && dataInfo.modelPath != "0")
                            {
                                modelArr.Add(dataInfo.modelPath);
                            }
                        }
                    }
                    if (modelArr.Count > 0)
                    {
                        //np display receiveEffect
                        GameObject finishEffect = ResManager.ResourceLoad.LoadPrefab("animation/effect/BoxOpenEffect");
                        GameObject target_prefab = GetObject(Itemid);
                        if (target_prefab != null && finishEffect != null)
                        {
                            // The box is hidden and the opening effect takes its place under the
                            // same parent and at the same position.
                            target_prefab.SetActive(false);
                            var boxManager = finishEffect.GetComponent<CopyBoxOpenManager>();
                            boxManager.transform.parent = target_prefab.transform.parent;
                            finishEffect.transform.position = target_prefab.transform.position;
                            if (boxManager != null)
                            { boxManager.ShowEffect(modelArr); }
                        }
                    }
                }


                UpdateMapItemData(Itemid, triggerType);
                HideObject(Itemid);


                // nodeParams is a comma-separated list. When its third field is "1" or "2", the
                // ExRaward transform is switched off and back on. Example: "x,y,1" does this,
                // while a list with fewer than three fields does not.
                string _NodeC = randomNode.nodeParams;
                string[] bstrs = _NodeC.Split(',');
                CopyMapManager copymapManager = GameObject.Find(strManagerNameChain).GetComponent<CopyMapManager>();
                if (bstrs.Length >= 3)
                {
                    if (bstrs[2] == "1" || bstrs[2] == "2")
                    {
                        copymapManager.SetPayrArmTransformVisible("ExRaward", false);
                        copymapManager.SetPayrArmTransformVisible("ExRaward", true);
                    }
                }
            }
        }

        /// <summary>
        /// 地图物件占领协议
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgOccupyBuilding(NetMessageEvent EventData)
        {
            // Records the building under BuildOccupy, Buff and BuildOpenFrame and marks the
            // BuildOccupy and Buff scene nodes as used. It clears the yellow shock marker, then
            // plays the occupy action on the object registered under the trigger type that the
            // config assigns to the node.
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                int Itemid = (int)jd["nodeId"];

                int nFloorId = m_copyData.m_CurrEnterFloor;
                TriggerType triggerType = TriggerType.BuildOccupy;
                CopyBuildObj obj = upDataFloorBuildobjInfo(nFloorId, triggerType, Itemid);
                if (obj != null)
                {
                    obj.IsOccupy = true;
                }
                UpdateMapItemData(Itemid, triggerType);

                triggerType = TriggerType.Buff;
                CopyBuildObj objBuff = upDataFloorBuildobjInfo(nFloorId, triggerType, Itemid);
                if (objBuff != null)
                {
                    objBuff.IsOccupy = true;
                }
                UpdateMapItemData(Itemid, triggerType);

                triggerType = TriggerType.BuildOpenFrame;
                CopyBuildObj objBuildOpenFrame = upDataFloorBuildobjInfo(nFloorId, triggerType, Itemid);
                if (objBuildOpenFrame != null)
                {
                    objBuildOpenFrame.IsOccupy = true;
                }
                updateMapItemBuildOccupyState(Itemid, TriggerType.BuildOccupy, bState: false);





                CopyConfig copyConfig = m_ConfigManager.GetCopyConfigDataByFloor(nFloorId);
                if (copyConfig.ItemDic.ContainsKey(Itemid))
                {
                    CopyMapItemConfig configItem = copyConfig.ItemDic[Itemid];
                    TriggerType _triggerType = (TriggerType)configItem.nTrigger;
                    NodeBaseInfo base_data = MapItemDic[_triggerType][Itemid].GetComponent<CopyNpcInfo>().tData;
                    base_data.IsOccupy = true;

                    int itemType = configItem.nType;
                    if (MapItemDic.ContainsKey(_triggerType) && MapItemDic[_triggerType].ContainsKey(Itemid))
                    {
                        GameObject buildingObj = MapItemDic[_triggerType][Itemid];
                        CopyMapManager copymapManager = GameObject.Find(strManagerNameChain).GetComponent<CopyMapManager>();
                        copymapManager.ResourceBuild_OccupyAction(buildingObj, itemType, true);
                    }
                }
            }
        }



        /// <summary>
        /// 随机副本比较特殊，时间查询中存在判定
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgRandomItemUpdate(NetMessageEvent EventData)
        {
            // Applies one random-node change. optType 1 or 3 copies the server flags, and 2 marks
            // everything as done, which also leads to the object being hidden. The node's config
            // type then chooses the update: items and buffs use the Gift bucket, monsters use
            // MapMonsterDic, and all other types use BuildOpenFrame.
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                int optType = Util.GetJsonValue<int>(jd, "type");
                JsonData nodeData = Util.GetJsonValue<JsonData>(jd, "node");

                int id = Util.GetJsonValue<int>(nodeData, "id");
                int baseId = Util.GetJsonValue<int>(nodeData, "baseId");
                bool isBuildVisitted = Util.GetJsonValue<bool>(nodeData, "isBuildVisitted");
                bool isMonsterKilled = Util.GetJsonValue<bool>(nodeData, "isMonsterKilled");
                bool isGiftGot = Util.GetJsonValue<bool>(nodeData, "isGiftGot");
                float posX = Util.GetJsonValue<float>(nodeData, "posX");
                float posY = Util.GetJsonValue<float>(nodeData, "posY");

                CopyNodeGroupType sourceType = (CopyNodeGroupType)Util.GetJsonValue<int>(nodeData, "sourceType");

                int nFloorId = m_copyData.m_CurrEnterFloor;
                CopyRandomObj randomObj = upDataFloorRandomInfo(nFloorId, id);
                randomObj.Baseid = baseId;
                randomObj.PoxX = posX;
                randomObj.PoxZ = posY;
                // Unlike the entry handler, this path guards the Add, because the same random node
                // can be updated many times.
                if (!MapRandomRoleDic.ContainsKey(id))
                {
                    MapRandomRoleDic.Add(id, baseId);
                }


                // The config lookup runs on every update, and the switch below dereferences it, so
                // the base id must exist in the random node config.
                randomObj.randomNodeItemConfig = m_ConfigManager.GetDnfRdmNodeItem(baseId);

                if (optType == 1 || optType == 3)
                {
                    if (randomObj != null)
                    {
                        randomObj.isMonsterKilled = isMonsterKilled;
                        randomObj.isGiftGot = isGiftGot;
                        randomObj.isBuildVisitted = isBuildVisitted;
                    }
                }
                else if (optType == 2)
                {
                    if (randomObj != null)
                    {
                        randomObj.isMonsterKilled = true;
                        randomObj.isGiftGot = true;
                        randomObj.isBuildVisitted = true;
                        randomObj.isGotBuff = true;
                    }
                }

                switch ((CopyNodeType)randomObj.randomNodeItemConfig.nodeType)
                {
                    case CopyNodeType.Item:
                        UpdateRandomMapItemData(randomObj.Baseid, TriggerType.Gift, optType);
                        break;
                    case CopyNodeType.Monster:
                        UpdateRandomMonsterData(randomObj, optType);
                        break;

                    case CopyNodeType.Buff:
                        UpdateRandomMapItemData(randomObj.Baseid, TriggerType.Gift, optType);
                        break;
                    default:
                        UpdateRandomMapItemData(randomObj.Baseid, TriggerType.BuildOpenFrame, optType);
                        break;
                }
            }
        }


        /// <summary>
        /// 设置模型动作为解锁动作
        /// </summary>
        /// <param name="startAction"></param>
        /// <param name="obstacle"></param>
        public void SetModelStartAction(int startAction, GameObject obstacle)
        {
            // Sets the "state" integer and plays the matching state name on every active Animator
            // under the object, so all sub-models show the same unlock action.
            Animator[] animatoras = obstacle.GetComponentsInChildren<Animator>();
            string actionName = m_StatusManager.GetActionName((ROLE_STATE)startAction);
            foreach (Animator animator in animatoras)
            {
                if (animator)
                {
                    animator.SetInteger("state", startAction);
                    animator.Play(actionName);
                }
            }
        }

        /// <summary>
        /// Handles the clear event. While it runs (started and not finished) the killed list is
        /// rebuilt and the clear monsters are hidden (opt 2) or the live ones shown. When it has
        /// ended (startedTime 0 and isFinished 0) all clear monsters are hidden. Other combinations
        /// only store the fields.
        /// </summary>
        private void ClearInfoUpdate(NetMessageEvent EventData)
        {
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                int endTime = (int)jd["endTime"];

                int opt = (int)jd["opt"];
                JsonData clearInfo = jd["clearInfo"];
                if (clearInfo != null)
                {
                    int baseId = (int)clearInfo["baseId"];
                    int id = (int)clearInfo["id"];
                    int isFinished = (int)clearInfo["isFinished"];
                    int startedTime = (int)clearInfo["startedTime"];
                    ClearInfo.baseId = (int)clearInfo["baseId"];
                    ClearInfo.isFinished = isFinished;
                    ClearInfo.startedTime = startedTime;

                    if (startedTime != 0 && isFinished != 1)//洗练开始
                    {
                        // A non-empty killed list replaces the stored one. An empty list instead
                        // queues config for every clear node whose monster is not in the scene
                        // yet.
                        string killedNode = (string)clearInfo["killedNodes"];

                        
                        List<int> nodeIds = m_ConfigManager.GetClearMonsters(ClearInfo.baseId);


                        
                        if (string.Empty != killedNode)
                        {
                            string[] nodeIds_ = killedNode.Split(',');
                            ClearInfo.MapKilledClearNodeList.Clear();
                            foreach (var nodeId in nodeIds_)
                            {
                               
                               int kOte = int.Parse(nodeId);
                                ClearInfo.MapKilledClearNodeList.Add(kOte);
                            }
                        }
                        else
                        {
                            ClearInfo.MapKilledClearNodeList.Clear();
                            foreach (int nodeId in nodeIds)
                            { //准备添加怪物
                                BaseDnfRdmNodeCfg todoMonster = m_ConfigManager.getBaseDnfRdmNodeCfgDicById(nodeId);
                                if (todoMonster != null)
                                {
                                    int monsters = todoMonster.monsters;
                                    int CopyId = todoMonster.copyId;
                                    if (!MapMonsterDic.ContainsKey(monsters))
                                    {
                                        CopyMapMonstarConfig todomonsters = m_ConfigManager.GetCopyMapMonstarConfigByMonsterId(CopyId, monsters);
                                        // Dictionary.Add throws for a node already queued, so
                                        // ClearCreateLsit_Empty has to run between rounds that
                                        // queue the same nodes.
                                        ClearCreateLsit.Add(nodeId, todomonsters);
                                    }
                                }
                            }
                        }

                        foreach (var item in MapMonsterDic)
                        {
                            CopyNpcInfo info = item.Value.GetComponent<CopyNpcInfo>();
                            if (null != info)
                            {
                                if (nodeIds == null) { continue; }

                                int nodeId = info.tData.nNodeId;
                                // opt 2 hides every clear monster. Other values show clear
                                // monsters that are not in the killed list, and leave killed ones
                                // as they are.
                                if (opt == 2)
                                {
                                    if (nodeIds.Contains(nodeId))
                                    {
                                        info.gameObject.SetActive(false);
                                    }
                                } else {
                                    if (nodeIds.Contains(nodeId) && !ClearInfo.MapKilledClearNodeList.Contains(nodeId))
                                    { info.gameObject.SetActive(true); }
                                }
                                
                            }
                        }
                    }
                    else if(startedTime == 0 && isFinished == 0)//洗练结束
                    {
                        ClearInfo.MapKilledClearNodeList.Clear();
                        foreach (var item in MapMonsterDic)
                        {
                            CopyNpcInfo info = item.Value.GetComponent<CopyNpcInfo>();
                            if (null != info)
                            {
                                // The list is fetched once per monster object but is the same each
                                // time, because it depends only on ClearInfo.baseId.
                                List<int> nodeIds = m_ConfigManager.GetClearMonsters(ClearInfo.baseId);
                                if (nodeIds == null) { continue; }
                                int nodeId = info.tData.nNodeId;
                                if (nodeIds.Contains(nodeId))
                                {
                                    info.gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 过关斩将
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgUpdateBuff(NetMessageEvent EventData)
        {
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                int type = (int)jd["type"];
                // Types 1 and 3 switch the GetBuff transform off and back on. Other types and a
                // missing CopyMapManager do nothing.
                if (type == 1 || type == 3)
                {
                    if (GameObject.Find(strManagerNameChain))
                    {
                        var manager = GameObject.Find(strManagerNameChain).GetComponent<CopyMapManager>();
                        manager.SetPayrArmTransformVisible("GetBuff", false);
                        manager.SetPayrArmTransformVisible("GetBuff", true);
                    }
                }
            }
        }



        /// <summary>
        /// 狱中副本数据
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgJailInfoUpdate(NetMessageEvent EventData)
        {
            // Handles the jail event with two branches. The first runs when the jail is active or
            // opt is 2: it rebuilds the killed list and, for each monster, hides jail monsters
            // (opt 2), shows the live ones, or fades out the one just killed. Otherwise only the
            // just-killed monster is faded out.
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                JsonData jailInfo = jd["jailInfo"];
                int opt = (int)jd["opt"];
                if (jailInfo != null)  //局部更改监狱信息
                {

                    int startedTime = (int)jailInfo["startedTime"];
                    int isFinished = (int)jailInfo["isFinished"];

                    JailInfo.floorId = (int)jailInfo["floorId"];
                    JailInfo.isFinished = isFinished;
                    JailInfo.startedTime = startedTime;


                    // && binds tighter than ||, so opt 2 enters this branch even after the jail
                    // has finished.
                    if (startedTime != 0 && isFinished != 1 || opt == 2)//监狱评估开始
                    {
                        JailInfo.MapKilledJailNodeList.Clear();

                        string killedNode = (string)jailInfo["killedNodes"];
                        if (string.Empty != killedNode)
                        {
                            string[] nodeIds = killedNode.Split(',');
                            foreach (var nodeId in nodeIds)
                            {
                                int nNodeId = int.Parse(nodeId);
                                JailInfo.MapKilledJailNodeList.Add(nNodeId);
                            }
                        }

                       

                        JailInfo.baseId = (int)jailInfo["baseId"];


                        foreach (var item in MapMonsterDic)
                        {
                            CopyNpcInfo info = item.Value.GetComponent<CopyNpcInfo>();
                            if (null != info)
                            {

                                // The jail node list is looked up per monster and depends only on
                                // floorId and baseId. A null list skips every monster.
                                List<int> nodeIds = m_ConfigManager.GetJailMonsters(JailInfo.floorId, JailInfo.baseId);
                                if (nodeIds == null) { continue; }
                                int nodeId = info.tData.nNodeId;
                                if (opt == 2)//快速清理
                                {
                                    if (nodeIds.Contains(nodeId))
                                    {
                                        info.gameObject.SetActive(false);
                                    }
                                }
                                else
                                {
                                    // Each monster touched outside opt 2 gets a
                                    // MonsterTransparencyCtrl, so the show and fade calls below
                                    // always have a target.
                                    MonsterTransparencyCtrl transparency = info.gameObject.GetComponent<MonsterTransparencyCtrl>();
                                    if (transparency == null)
                                    {
                                        transparency = info.gameObject.AddComponent<MonsterTransparencyCtrl>();
                                    }



                                    if (nodeIds.Contains(nodeId) && !JailInfo.MapKilledJailNodeList.Contains(nodeId))
                                    {
                                        info.gameObject.SetActive(true);
                                        transparency.SetMonsterShow();
                                    }

                                    // Only the monster matching KillMonsterId fades out, over 0.5
                                    // seconds, and is then deactivated. The id is reset to 0
                                    // first, so the fade plays once.
                                    if (nodeIds.Contains(nodeId) && JailInfo.MapKilledJailNodeList.Contains(nodeId) && KillMonsterId > 0 && KillMonsterId == nodeId)
                                    {
                                        KillMonsterId = 0;
                                        info.gameObject.SetActive(true);
                                        transparency.SetMonsterFadeOut(() => {
                                            info.gameObject.SetActive(false);
                                        }, 0.5f);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {///NPC显示问题

                        // The killed list is rebuilt the same way as above, so a later active push
                        // starts from current data.
                        string killedNode = (string)jailInfo["killedNodes"];
                        JailInfo.MapKilledJailNodeList.Clear();
                        if (string.Empty != killedNode)
                        {
                            string[] nodeIds = killedNode.Split(',');
                            foreach (var nodeId in nodeIds)
                            {
                                int nNodeId = int.Parse(nodeId);
                                JailInfo.MapKilledJailNodeList.Add(nNodeId);
                            }
                        }

                        JailInfo.baseId = (int)jailInfo["baseId"];

                        foreach (var item in MapMonsterDic)
                        {
                            CopyNpcInfo info = item.Value.GetComponent<CopyNpcInfo>();
                            if (null != info)
                            {
                                int nodeId = info.tData.nNodeId;

                                // Stops at the first match, because only one monster can carry
                                // KillMonsterId.
                                if (KillMonsterId > 0 && JailInfo.MapKilledJailNodeList.Contains(nodeId) && KillMonsterId == nodeId)
                                {
                                    KillMonsterId = 0;
                                    MonsterTransparencyCtrl transparency = info.gameObject.GetComponent<MonsterTransparencyCtrl>();
                                    if (transparency == null) { transparency = info.gameObject.AddComponent<MonsterTransparencyCtrl>(); }
                                    transparency.SetMonsterFadeOut(() => { info.gameObject.SetActive(false); }, 0.5f);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }




        /// <summary>
        /// 许愿井信息更新
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgMakeWishUpdate(NetMessageEvent EventData)
        {
            // Updates wish-well level, exp and this node's times. On a level-up it renames the
            // first type-3 node in the BuildOpenFrame bucket to its name followed by "LV." and the
            // level, for example "XLV.3" for name X at level 3. That bucket is read with the
            // indexer, so it must already exist when a level-up arrives.
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                m_copyData.m_wishWellLevel = (int)jd["level"];
                m_copyData.m_wishWellExp = (int)jd["exp"];
                SetCopyWishTimesByNodeId((int)jd["nodeId"], (int)jd["times"]);
                int nUpLevel = (int)jd["up"];
                if (nUpLevel > 0) //level up
                {
                    //find all wishwell object and chang name.
                    Dictionary<int, GameObject> DicItemID = MapItemDic[TriggerType.BuildOpenFrame];
                    if (DicItemID != null)
                    {
                        foreach (var monKvp in DicItemID)
                        {
                            NodeBaseInfo _monsterdata = monKvp.Value.GetComponent<CopyNpcInfo>().tData;
                            if (_monsterdata.nType == 3)
                            {
                                foreach (Transform child in monKvp.Value.transform)
                                {
                                    UIPanel panel = child.GetComponent<UIPanel>();
                                    if (panel &&
                                       panel.componentName == "Prefab_MonsterName")
                                    {
                                        string title = _monsterdata.CopyNodeName + "LV." + m_copyData.m_wishWellLevel;
                                        panel.ui.GetChild("title").asTextField.text = title;
                                     }
                                }
                                // Only the first type-3 node found is renamed, because the loop
                                // breaks after it.
                                break;
                            }
                        }
                    }
                }
            }
        }


        private void onMsgKillMonsterReceive(NetMessageEvent EventData)
        {
            if (EventData != null && EventData.m_Retcode == 1 && EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
            }
        }



        /// <summary>
        /// 进阶副本怪物star数更新
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgPushAdvDnfUpdate(NetMessageEvent EventData)
        {
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
            }
        }

        /// <summary>
        /// 普通副本怪物star数更新
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgPushAdvFloorUpdate(NetMessageEvent EventData)
        {
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
            }
        }

        /// <summary>
        /// 进阶副本怪物star数更新
        /// </summary>
        /// <param name="EventData"></param>
        private void onMsgPushAdvMonsterUpdate(NetMessageEvent EventData)
        {
            // Uses the same merge as the monster list in the floor-entry handler: each entry
            // updates or creates its floor and group record, then sets star and remaining count.
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                int type = (int)jd["type"];
                if (jd["monsters"].IsArray)
                {
                    foreach (var item in jd["monsters"])
                    {
                        JsonData tData = (JsonData)item;
                        int baseId = (int)tData["baseId"];
                        int floorId = (int)tData["floorId"];

                        CopyMonsterObj monsterObj = upDataFloorMonsterInfo(floorId, baseId);
                        if (monsterObj != null)
                        {
                            monsterObj.nStar = (int)tData["star"];
                            monsterObj.nRemainCount = (int)tData["timesLeft"];
                        }
                    }
                }
            }
        }



        // 获取角色副本数据
        public global::LuaFramework.RoleCopyData getCopyData()
        {
            // Returns the live data object, so changes made by callers affect every later check in
            // this class.
            return m_copyData;
        }

        /// <summary>
        /// Returns null for a floor with no monster records rather than an empty dictionary.
        /// </summary>
        public Dictionary<int, CopyMonsterObj> getCopyMonsterObjs(int nCopyId)
        {
            if (AdvCopyDic.ContainsKey(nCopyId)) { return AdvCopyDic[nCopyId]; }
            return null;
        }

        /// <summary>
        /// 当前所在的楼梯
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, CopyMonsterObj> getCurrFloorMonserDic()
        {
            // Returns the monsters of the floor stored as currently entered, or null when none are
            // recorded.
            return getCopyMonsterObjs(m_copyData.m_CurrEnterFloor);
        }




        /// <summary>
        /// Returns the config base id of a random instance, or 0 when the instance is unknown.
        /// </summary>
        public int GetCopyRandomObj(int id)
        {
            if (MapRandomRoleDic.ContainsKey(id)) { return MapRandomRoleDic[id]; }
            return 0;
        }

        //副本内怪物配置
        public CopyMonsterObj getAdvMonsterObj(int nCopyId, int monsterId)
        {
            // Null is returned for an unknown floor or an unknown monster on a known floor.
            if (AdvCopyDic.ContainsKey(nCopyId))
            { if (AdvCopyDic[nCopyId].ContainsKey(monsterId)) { return AdvCopyDic[nCopyId][monsterId]; } return null; }
            return null;
        }



        /// <summary>
        /// 副本数量
        /// </summary>
        /// <returns></returns>
        public int getCopyCount()
        {
            // Counts floors with at least one monster record, across every floor merged so far.
            return AdvCopyDic.Count;
        }


        public Dictionary<int, CopyMonsterObj> GetAdvCopyData(int copyId)
        {
            if (AdvCopyDic.ContainsKey(copyId)) { return AdvCopyDic[copyId]; }
            return null;
        }
        public CopyMonsterObj GetAdvCopyMonster(int copy, int monsterId)
        {
            if (AdvCopyDic.ContainsKey(copy))
            {if (AdvCopyDic[copy].ContainsKey(monsterId)) { return AdvCopyDic[copy][monsterId]; } } 
            return null;
        }
        public CopyGiftObj GetAdvCopyGift(TriggerType triggerType, int nodeId)
        {
            // The stored ItemBase is cast to CopyGiftObj, which holds as long as the bucket
            // contains only gift records.
            if (ItemGotCopyDic.ContainsKey(triggerType))
            { if (ItemGotCopyDic[triggerType].ContainsKey(nodeId)) { return (CopyGiftObj)ItemGotCopyDic[triggerType][nodeId]; } }
            return null;
        }
        public CopyBuildObj GetAdvCopyBuild(TriggerType triggerType, int nodeId)
        {
            // The same lookup as GetAdvCopyGift, with the cast aimed at building records.
            if (ItemGotCopyDic.ContainsKey(triggerType))
            { if (ItemGotCopyDic[triggerType].ContainsKey(nodeId)) { return (CopyBuildObj)ItemGotCopyDic[triggerType][nodeId]; } }
            return null;
        }
        /// <summary>
        /// Empties the creation queue filled by ClearInfoUpdate, so the same nodes can be queued
        /// again.
        /// </summary>
        public void ClearCreateLsit_Empty() { ClearCreateLsit.Clear(); }



       
        public CopyRandomObj GetAdvCopyRandomobj(int id)
        {
            if (RandomGotCopyDic.ContainsKey(id)) { return RandomGotCopyDic[id]; }
            return null;
        }
        /// <summary>
        /// 是否击杀
        /// </summary>
        /// <param name="copy"></param>
        /// <param name="monsterId"></param>
        /// <returns></returns>
        public bool GetMonsterIsKill(int copy, int monsterId)
        {
            // A group counts as killed when it has a star on this floor, or when its id is in the
            // guild-boss set whatever the floor.
            CopyMonsterObj tCopyMonster = GetAdvCopyMonster(copy, monsterId);
            if (tCopyMonster != null && tCopyMonster.nStar > 0) { return true;}
            if (m_copyData.m_guildBossKilleds.ContainsKey(monsterId)) { return true; }
            return false;
        }
        public bool GetMonsterIsKillRandom(int copy, int nodeId)
        {
            // The copy argument is not used. A node id counts as killed when no random instance
            // maps to it as a base id.
            if (!MapRandomRoleDic.ContainsValue(nodeId)) { return true; }
            return false;
        }


        /// <summary>
        /// 是否已经拾取
        /// </summary>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        public bool GetGiftIsPick(int nodeId)
        {
            // Any Gift-bucket record counts as picked. In this class such records are created only
            // by the gift handlers, which set IsGot.
            CopyGiftObj tCopyGift = GetAdvCopyGift(TriggerType.Gift, nodeId);
            if (tCopyGift != null) { return true; }
            return false;
        }

        /// <summary>
        /// 关卡是否通过
        /// </summary>
        /// <param name="nCopyId"></param>
        /// <returns></returns>
        public bool CheckCopyLevelIsPass(int nCopyId)
        {
            // Ids from 50000 to 110000 always count as passed. Otherwise the id is compared with
            // the advanced or normal maximum floor, where 0 means nothing passed. Example:
            // advanced max 10005 passes 10003 but not 10006.
            int nMaxFloor = 0;
            if (nCopyId >= 50000 && nCopyId <= 110000) { return true; }
            if (nCopyId > 9999)
            {
                if (m_copyData.m_nAdvMaxFloor == 0) { return false; }
                nMaxFloor = m_copyData.m_nAdvMaxFloor;
            }
            else
            {
                if (m_copyData.m_nNormMaxFloor == 0) { return false; }
                nMaxFloor = m_copyData.m_nNormMaxFloor;
            }

            if (nCopyId <= nMaxFloor) { return true; }
            return false;
        }

        /// <summary>
        /// 当前关卡
        /// </summary>
        /// <param name="nCopyId"></param>
        /// <returns></returns>
        public bool GetLevelIsCanGO(int nCopyId)
        {
            // Allows floors up to one above the maximum reached, or only the first floor when
            // there is no progress. Example: normal max 7 allows floors up to 8, and advanced max
            // 0 allows only up to 10001.
            int nMaxFloor = 0;
            if (nCopyId > 9999)
            {
                //进阶
                if (m_copyData.m_nAdvMaxFloor == 0)
                {
                    nMaxFloor = 10001;
                }
                else
                {
                    nMaxFloor = m_copyData.m_nAdvMaxFloor + 1;
                }
            }
            else
            {
                if (m_copyData.m_nNormMaxFloor == 0)
                {
                    nMaxFloor = 1;
                }
                else
                {
                    nMaxFloor = m_copyData.m_nNormMaxFloor + 1;
                }
            }

            if (nCopyId <= nMaxFloor) { return true; }
            return false;
        }


        /// <summary>
        /// 地图是否全部击杀
        /// </summary>
        /// <param name="copyId"></param>
        /// <returns></returns>
        public bool AdvCopyIsPass(int copyId)
        {
            // True when every recorded monster on the floor has a star. A floor with no records
            // also returns true.
            if (AdvCopyDic.ContainsKey(copyId))
            {
                foreach (KeyValuePair<int, CopyMonsterObj> t in AdvCopyDic[copyId])
                {
                    if (t.Value.nStar <= 0) { return false; }
                }
            }
            return true;
        }

      



        public bool AdvCopyIsSweep(int copyId)
        {
            // True as soon as any monster on the floor has a star. An unknown floor gives false.
            if (AdvCopyDic.ContainsKey(copyId))
            {
                foreach (KeyValuePair<int, CopyMonsterObj> item in AdvCopyDic[copyId])
                {
                    if (item.Value.nStar > 0) { return true; }
                }
            }
            return false;
        }



        /// <summary>
        /// Removes the node from its trigger bucket and destroys it. A stored effect under the same
        /// id is destroyed too, even when the node itself was not found.
        /// </summary>
        public void DestroyBuildObj(int Itemid, int triggerType)
        {
            TriggerType _triggerType = (TriggerType)triggerType;
            if (MapItemDic.ContainsKey(_triggerType))
            {
                GameObject itemObj = null;
                foreach (var item in MapItemDic[_triggerType])
                {
                    if(item.Key == Itemid)
                    {
                        itemObj = MapItemDic[_triggerType][Itemid];
                    }
                }
                if (itemObj != null)
                {
                    MapItemDic[_triggerType].Remove(Itemid);
                    Destroy(itemObj);
                }
            }
            GameObject objtodo = null;
            if (EffectDic.TryGetValue(Itemid,out objtodo))
            {
                EffectDic.Remove(Itemid);
                Destroy(objtodo);
            }
        }

        /// <summary>
        /// 根据唯一ID 删除目标 并且删除Dictionary<int, GameObject> MapMonsterDic
        /// </summary>
        /// <param name="monsterid"></param>
        public void DestroMonsterObj(int monsterid)
        {
                // Removes the entry before destroying the object, so later lookups by this id
                // return null right away.
                GameObject monsterObj = null;
                foreach (var item in MapMonsterDic)
                {
                    if (item.Key == monsterid)
                    {
                        monsterObj = MapMonsterDic[monsterid];
                    }
                }
                if (monsterObj != null)
                {
                    MapMonsterDic.Remove(monsterid);
                    Destroy(monsterObj);
                }
        }

        //根据节点id 查找副本换肤 节点信息
        public int GetModelSaogaoInNodeId(int nNodeId)
        {
            // 0 means no variant has been recorded, so callers keep the default model.
            int nSaogao = 0;
            if (ModelData.ContainsKey(nNodeId))
            {
                nSaogao = ModelData[nNodeId].saigao;
            }
            return nSaogao;
        }



        public void ReleaseRes()
        {
            // Only drops the references; the objects themselves are not destroyed here. The
            // got-records and duty data are kept.
            EffectDic.Clear();
            MapItemDic.Clear();
            MapMonsterDic.Clear();
        }

        /// <summary>
        /// Each of these wrappers finds CopyMapManager by path again and forwards the call.
        /// </summary>
        public void HideObject(int target)
        {
            GameObject copyMapObj = GameObject.Find(strManagerNameChain);
            CopyMapManager copymapManager = copyMapObj.GetComponent<CopyMapManager>();
            copymapManager.HideObject(target);
        }
        public GameObject GetObject(int target)
        {
            GameObject copyMapObj = GameObject.Find(strManagerNameChain);
            CopyMapManager copymapManager = copyMapObj.GetComponent<CopyMapManager>();
            return copymapManager.GetMapItemById(target);
        }
        public void SetObjectVisible(int target, bool state)
        {
            GameObject copyMapObj = GameObject.Find(strManagerNameChain);
            CopyMapManager copymapManager = copyMapObj.GetComponent<CopyMapManager>();
            copymapManager.SetObjectVisible(target, state);
        }

        public void SetRolePosition(Vector3 value)
        {
            GameObject copyMapObj = GameObject.Find(strManagerNameChain);
            CopyMapManager copymapManager = copyMapObj.GetComponent<CopyMapManager>();
            copymapManager.SetRolePosition(value);
        }

        public void AddArrowTarget(int eventId , List<Vector3> posList,  List<int> idList, List<float> rangeList,  List<string> fxPathList,  bool bShowArrow)
        {
            // The four lists are parallel, one entry per target point. If any length differs, the
            // call is ignored.
            if (posList.Count != idList.Count || posList.Count != rangeList.Count|| posList.Count != fxPathList.Count) return;

            ArrowTargetInfo targetInfo = new ArrowTargetInfo();
            targetInfo.eventId = eventId;
            // -2 is the initial value of withinIndex, set before any target has been checked.
            targetInfo.withinIndex = -2;
            targetInfo.bShowArrow = bShowArrow;
            for (int i = 0; i < posList.Count; ++i)
            {
                ArrowTargetItem item = new ArrowTargetItem();
                item.posId = idList[i];
                item.range = rangeList[i];
                item.pos = posList[i];
                item.fxPathStr = fxPathList[i];
                targetInfo.checkList.Add(item);
            }
            AddArrowTarget(targetInfo);
        }

        /// <summary>
        /// A new target with an existing event id replaces the old entry. ArrowIndex always moves
        /// to the most recently added event.
        /// </summary>
        public void AddArrowTarget(ArrowTargetInfo targetInfo)
        {
            int eventId = targetInfo.eventId;
            if (DicArrowTarget.ContainsKey(eventId))
                DicArrowTarget.Remove(eventId);
            ArrowIndex = eventId;
            DicArrowTarget.Add(eventId, targetInfo);

            AddTargetFx(eventId);
        }

        //清除引导目标
        public void stopArrowCheck(int id)
        {
            // The effects are removed before the entry, because RemoveTargetFx reads the entry's
            // check list to find the effect names.
            if (DicArrowTarget.ContainsKey(id))
            {
                RemoveTargetFx(id);
                DicArrowTarget.Remove(id);
            }
            if (DicArrowTarget.Count == 0) { ArrowIndex = -1; }
        }
        //创建引导箭头
        public void AddTargetFx(int eventId)
        {
            //添加寻路目标点特效
            GameObject copyMapObj = GameObject.Find(strManagerNameChain);
            // Without the CopyMapManager object, no effect is created, but the target entry stays
            // registered.
            if (null == copyMapObj)
            {
                return;
            }

            CopyMapManager copymapManager = copyMapObj.GetComponent<CopyMapManager>();

            if (!DicArrowTarget.ContainsKey(eventId)) return;
            ArrowTargetInfo targetInfo = DicArrowTarget[eventId];
            for (int i = 0; i < targetInfo.checkList.Count; ++i)
            {
                ArrowTargetItem targetItem = targetInfo.checkList[i];
                if (!targetItem.fxPathStr.Equals(string.Empty))
                {
                     // Effects are named target_fx_{posId}, and RemoveTargetFx uses the same name
                     // to find them. Items with an empty effect path get no effect.
                     string objName = string.Format("target_fx_{0}", targetItem.posId);
                     copymapManager.AddFx(targetItem.fxPathStr, objName, targetItem.pos);
                }
            }
        }


        public void RemoveTargetFx(int eventId)
        {
            //移除寻路目标点特效
            GameObject copyMapObj = GameObject.Find(strManagerNameChain);
            if (null == copyMapObj)
            {
                return;
            }
            CopyMapManager copymapManager = copyMapObj.GetComponent<CopyMapManager>();

            if (!DicArrowTarget.ContainsKey(eventId)) return;
            ArrowTargetInfo targetInfo = DicArrowTarget[eventId];
            for (int i = 0; i < targetInfo.checkList.Count; ++i)
            {
                ArrowTargetItem targetItem = targetInfo.checkList[i];
                if (!targetItem.fxPathStr.Equals(string.Empty))
                {
                    string objName = string.Format("target_fx_{0}", targetItem.posId);
                    copymapManager.RemoveFx(objName);
                }
            }
        }



        /// <summary>
        /// Returns false when the found object has no CopyMapManager. Otherwise the path check is
        /// left to that manager.
        /// </summary>
        public bool HasPathTo(float x, float z, float findRange)
        {
            GameObject copyMapObj = GameObject.Find(strManagerNameChain);
            CopyMapManager copymapManager = copyMapObj.GetComponent<CopyMapManager>();
            if (null == copymapManager) { return false; }
            return copymapManager.HasPath(x, z, findRange);
        }

        /// <summary>
        /// On the same floor, moves straight to the target. On another floor, stores the target in
        /// m_targetInfo and walks to a stair item: trigger 1 ("passup") when going higher, trigger
        /// 2 ("passdown") when going lower. Example: from floor 3 to 5 uses passup. Without a
        /// matching stair the pending target is dropped.
        /// </summary>
        public void MoveAndTrigger(int floorId, int x, int z, string target)
        {
            GameObject copyMapObj = GameObject.Find(strManagerNameChain);
            CopyMapManager copymapManager = copyMapObj.GetComponent<CopyMapManager>();

            if (GetCurrentFloor() == floorId)
            {
                copymapManager.MoveAndTrigger(floorId, x, z, target);
                m_targetInfo = null;
            }
            else
            {
                m_targetInfo = new TargetInfo();
                m_targetInfo.floor = floorId;
                m_targetInfo.x = x;
                m_targetInfo.z = z;
                m_targetInfo.objName = target;
                CopyConfig copyConfig = m_ConfigManager.GetCopyConfigDataByFloor(GetCurrentFloor());
                if (GetCurrentFloor() < floorId)
                {
                    bool isFind = false;
                    foreach (KeyValuePair<int, CopyMapItemConfig> pair in copyConfig.ItemDic)
                    {
                        if (pair.Value.nTrigger == 1)
                        {
                            isFind = true;
                            // MoveAndTrigger is called once for each matching stair item, all with
                            // the destination floor id.
                            copymapManager.MoveAndTrigger(floorId, pair.Value.vecPostion.x, pair.Value.vecPostion.z, "passup");
                        }
                    }
                    if (!isFind)
                        m_targetInfo = null;
                }
                else
                {
                    bool isFind = false;
                    foreach (KeyValuePair<int, CopyMapItemConfig> pair in copyConfig.ItemDic)
                    {
                        if (pair.Value.nTrigger == 2)
                        {
                            isFind = true;
                            copymapManager.MoveAndTrigger(floorId, pair.Value.vecPostion.x, pair.Value.vecPostion.z, "passdown");
                        }
                    }
                    if (!isFind)
                        m_targetInfo = null;
                }
            }
        }


        /// <summary>
        /// Updates the node's wish count or creates it, so later reads never need a prior entry.
        /// </summary>
        public void SetCopyWishTimesByNodeId(int nodeId, int nTimes)
        {
            if (m_copyData.m_wishTimes.ContainsKey(nodeId))
            {
                m_copyData.m_wishTimes[nodeId].wishTimes = nTimes;
            }
            else
            {
                WishTimeClass wtc = new WishTimeClass();
                wtc.nodeId = nodeId;
                wtc.wishTimes = nTimes;
                m_copyData.m_wishTimes.Add(wtc.nodeId, wtc);
            }
        }
        public int GetCopyWishTimesByNodeId(int nodeId)
        {
            // Returns 0 for nodes that have no wish record.
            if (m_copyData.m_wishTimes.ContainsKey(nodeId))
            {
                return m_copyData.m_wishTimes[nodeId].wishTimes;
            }
            return 0;
        }


        public TargetInfo getTargetInfo()
        {
            // Non-null only while a cross-floor move is pending from MoveAndTrigger.
            return m_targetInfo;
        }

        /// <summary>
        /// 用于防止占领重复
        /// </summary>
        public bool IsOccupyThis(int nodeId)
        {
            // Reports whether the node id was recorded by AddOccupyId or CreateCopyNode_Build.
            // NodeIdClear empties the set.
            if (NodeIdDic.ContainsKey(nodeId)) {return true;}
            return false;
        }
        public void AddOccupyId(int nodeId)
        {
            if (!NodeIdDic.ContainsKey(nodeId)) { NodeIdDic.Add(nodeId, nodeId); }
        }
        public void NodeIdClear() {NodeIdDic.Clear();}



        public void setCopyMainCameraBindState(bool bState)
        {
            copyMainCameraBindState = bState;
        }
        public bool getCopyMainCameraBindState()
        {
            return copyMainCameraBindState;
        }



        public GameObject GetMonsterObj(int monsterid)
        {
            if (MapMonsterDic.ContainsKey(monsterid)) { return MapMonsterDic[monsterid]; }
            return null;
        }
        /// <summary>
        /// Searches monsters first, then every MapItemDic bucket. Returns null when the id is in
        /// neither.
        /// </summary>
        public GameObject GetGameObject(int nNodeId)
        {
            GameObject res = GetMonsterObj(nNodeId);
            NodeBaseInfo tureData = null;
            if (res == null) { res = SetNodeStateInDuty_GetGameObject(nNodeId); }

            return res;
        }
        public NodeBaseInfo GetGameObject_NodeBaseInfo(int nNodeId)
        {
            GameObject res = GetMonsterObj(nNodeId);
            NodeBaseInfo tureData = null;
            if (res == null) { res = SetNodeStateInDuty_GetGameObject(nNodeId); }
            // The object found must carry CopyNpcInfo, because its tData is read without a check.
            if (res != null) { tureData = res.GetComponent<CopyNpcInfo>().tData; }
            return tureData;
        }

        public void ShowMapMonsterModel(int monsterId)
        {
            GameObject monsterModel = GetMonsterObj(monsterId);
            if (monsterModel == null) { monsterModel = SetNodeStateInDuty_GetGameObject(monsterId); }
            if (monsterModel != null) { monsterModel.gameObject.SetActive(true); }
        }

        public void HideMapMonsterModel(int monsterId)
        {
            GameObject monsterModel = GetMonsterObj(monsterId);
            if (monsterModel == null) { monsterModel = SetNodeStateInDuty_GetGameObject(monsterId); }
            if (monsterModel != null) { monsterModel.gameObject.SetActive(false); }
        }

        public GameObject GetMapMonsterModel(int monsterId)
        {
            GameObject monsterModel = GetMonsterObj(monsterId);
            if(monsterModel == null)
            {
                // Steps TriggerType from Normal upward while its integer value is below 8, and
                // stops at the first bucket that contains the id.
                for (var i = TriggerType.Normal; (int)i < 8; ++i)
                {
                    if (MapItemDic.ContainsKey(i) && MapItemDic[i].ContainsKey(monsterId))
                    {
                        monsterModel = MapItemDic[i][monsterId]; break;
                    }
                }
            }
            return monsterModel;
        }





        /// <summary>
        /// Clears the kill cache and hides the live monster. It then spawns a separate copy from
        /// config that plays the death effect and the Dead animation, fades out over 3 seconds, and
        /// is destroyed.
        /// </summary>
        public void SetCopyMonsterDieHandle(int nFloor, int monsterId)
        {
            DeleteKillMonsterCache(monsterId);
            GameObject dieObj = GetMonsterObj(monsterId);
            if (null != dieObj) { dieObj.gameObject.SetActive(false); }

            float modelScale = 1;
            // modelScale starts at 1 and keeps that value unless CreateOneMonster loads the
            // prefab.
            GameObject monsterObj = CreateOneMonster(nFloor, monsterId, ref modelScale);
            GameObject effect = ResManager.ResourceLoad.LoadPrefab("animation/effect/FX_BossDead");
            if (null != monsterObj)
            {
                monsterObj.gameObject.SetActive(true);
                if (effect)
                {
                    effect.transform.parent = monsterObj.transform;
                    effect.transform.localPosition = Vector3.zero;
                    effect.gameObject.SetActive(true);
                }

                monsterObj.transform.localScale = Vector3.one * modelScale;
                Animator animator = monsterObj.GetComponent<Animator>();
                if (animator) { animator.Play("Dead"); }
                MonsterTransparencyCtrl transparency = monsterObj.GetComponent<MonsterTransparencyCtrl>();
                if (transparency) 
                { transparency.SetMonsterFadeOut(()=>{ monsterObj.gameObject.SetActive(false); Destroy(monsterObj); },3); }
            }
        }



        //通过战斗消息创建一个怪物
        public GameObject CreateOneMonster(int nfloor, int nodeid, ref float modelScale)
        {
            // Returns null when there is no config or no model path. Otherwise it returns the
            // loaded object, or null if loading failed, parented to this manager with a
            // MonsterTransparencyCtrl added.
            var bcopyobject = m_ConfigManager.GetCopyMapMonstarConfig(nfloor, nodeid);
            if (bcopyobject != null && bcopyobject.sModel != string.Empty)
            {
                var prefab = ResManager.ResourceLoad.LoadPrefab(bcopyobject.sModel);
                if (prefab != null)
                {
                    prefab.transform.parent = this.transform;
                    prefab.transform.position = bcopyobject.vecPostion;
                    modelScale = bcopyobject.fScale;
                    prefab.gameObject.AddComponent<MonsterTransparencyCtrl>();
                }
                return prefab;

          }
            return null;
        }


        public void AddKillMonsterCache(int nodeid)
        {
            // Dictionary.Add throws on a node already cached; ckeckKillMonsterCache reports it
            // beforehand.
            cacheKillMonsterList.Add(nodeid, nodeid);
        }
        public void DeleteKillMonsterCache(int nodeid) { if (cacheKillMonsterList.ContainsKey(nodeid)) { cacheKillMonsterList.Remove(nodeid); } }
        public bool ckeckKillMonsterCache(int nodeid) { if (cacheKillMonsterList.ContainsKey(nodeid)) { return true; } return false; }



        /// <summary>
        /// 更新公会BOSS已经死亡的id
        /// </summary>
        public void UpdateGuildBossNodeId()//击杀后收到推送
        {
            //加到列表里
            int guildBossNodeId = m_copyData.m_curGuildBossNodeId;
            if (!m_copyData.m_guildBossKilleds.ContainsKey(guildBossNodeId))
            {
                m_copyData.m_guildBossKilleds.Add(guildBossNodeId, guildBossNodeId);
            }


            m_copyData.m_curGuildBossNodeId = 0;
        }



        /// <summary>
        /// 创建特效
        /// </summary>
        /// <param name="sResAddr"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public GameObject CreateOneEffectInCopy(string sResAddr, Vector3 pos)
        {
            // The effect is parented to this manager, so it survives scene loads together with it.
            var prefab = ResManager.ResourceLoad.LoadPrefab(sResAddr);
            if (prefab != null)
            {
                prefab.transform.parent = this.transform;
                prefab.transform.position = pos;
            }
            return prefab;
        }

        public void CreateOneEffectInUnitPos(string sResAddr, int unitID, string nodeName)
        {
            // Only direct children of the unit are matched by name. If none matches, the loaded
            // effect stays wherever loading placed it.
            GameObject unit = GetMapMonsterModel(unitID);
            if (unit != null)
            {
                var prefab = ResManager.ResourceLoad.LoadPrefab(sResAddr);
                if (prefab != null)
                {
                    foreach (Transform child in unit.transform)
                    {
                        if (child.name == nodeName)
                        {
                            prefab.transform.parent = child.transform;
                            prefab.transform.localPosition = Vector3.zero;
                            child.gameObject.SetActive(true);
                            break;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 销毁特效
        /// </summary>
        /// <param name="obEffect"></param>
        public void DestoryOneEffectInCopy(GameObject obEffect)
        {
            if (obEffect != null) { Destroy(obEffect); }
        }

        public void CameraShakeAction()
        {
            // Requires a main camera that carries a CameraShake component.
            Camera camera = Camera.main;
            CameraShake m_ManManageScriptTran = camera.transform.GetComponent<CameraShake>();
            m_ManManageScriptTran.Shake(5030005, 120);
        }

        void OnDestroy()
        {

        }

    }
}
