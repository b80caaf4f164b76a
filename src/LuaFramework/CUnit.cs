/*
 * Runs one battle unit as a Unity component. Awake attaches the attribute, buffer, passive,
 * initiative and status managers and registers the pathfinding and navmesh providers. init then
 * resets per-battle state and links the unit to the battle manager and battlefield logic. Hits are
 * queued with ReceiveOneFightInfo and consumed by UpdateFightInfo, which rolls dodge, applies
 * damage and buffer effects, updates the HP UI from before and after snapshots, and returns the
 * pooled hit objects to the skill logic. FixedUpdate watches for death and calls UnitDead, and
 * target searches scan enemy troops or a radius around the unit, preferring units that match a
 * destination type. Many virtual members have empty or constant bodies for subclasses to override.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Contract that CUnit implements, exposing its per-unit managers together with the AI,
    /// targeting and movement state. Callers holding only the interface can reach the same objects
    /// that CUnit caches in Awake and init.
    /// </summary>
    public interface CunitInterface
    {
        Transform ModeBip { get; }


        UnitSoundManager GetUnitSoundManager();

        BufferManager GetBufferManager();
        PassivenessManager GetPassivenessManager();
        InitiativenessManager GetInitiativenessManager();
        EffectManager GetEffectManager();
        AttributeManager GetAttributeManager();
        StatusManager GetStatusManager();
        Vector3 AIMoveTargetPos { get; set; }
        bool IsOpenAIMove { get; set; }
        HeroAI AI { get; set; }
        SkillTreeChangeType UnitSkillTreeChangeType { get; set; }
        BehaviorDesigner.Runtime.BehaviorTree[] ArrayBehaviorTree { get; }
        List<string> BehaviorTreeStrList { get; }

        CBuilding CurTargetBuilding { get; set; }

        CUnit CurTargetUnit { get; set; }

        CUnit CharmTargetUnit { get; set; }

        int CurSkillId { get; set; }
        float SqrAttDistance { get; set; }
        BattlefieldLogic BFLogic { get; set; }
        BattleProviderManager ProviderMgr { get; set; }
        bool IsOpenRotate { get; set; }
        UnitInfo BattleUnitInfo { get; }
    }
    [DisallowMultipleComponent]
    public partial class CUnit : CunitBase, CunitInterface
    {
        #region 公共方法
        /// <summary>
        /// Stores the given id into uID; no other state is prepared here, because the managers and
        /// buffers are created in Awake.
        /// </summary>
        public CUnit(UInt32 id)
        {
            this.uID = id;
        }
        /// <summary>
        /// Returns the ShaderColorController cached by init from this GameObject; it stays null if
        /// init has not run or the component is absent.
        /// </summary>
        public ShaderColorController GetShaderColorController()
        {
            return mShaderColorController;
        }

        //获取小地图显示的Bipgamobject
        public UnityEngine.Transform ModeBip
        {
            get { return m_ModeBip; }
        }

        public UnitSoundManager GetUnitSoundManager()
        {
            return mUnitSoundManger;
        }
        public List<BattleFightInfo> FightInfo
        {
            get { return _fightInfo; }
        }

        //function
        public BufferManager GetBufferManager()
        {
            return m_BufferManager;
        }
        public PassivenessManager GetPassivenessManager()
        {
            return m_PassivenessManager;
        }
        public InitiativenessManager GetInitiativenessManager()
        {
            return m_InitiativenessManager;
        }
        public EffectManager GetEffectManager()
        {
            return m_EffectManager;
        }
        public AttributeManager GetAttributeManager()
        {
            return m_AttributeManager;
        }
        public StatusManager GetStatusManager()
        {
            return m_StatusManager;
        }
        /// <summary>
        /// The UIPanelManager is not created in Awake; it exists only after SetHpSliderComponnet
        /// has run, so callers such as ShowFightIdle with nSupport need that call to have happened
        /// first.
        /// </summary>
        public UIPanelManager GetUIPanelManager()
        {
            return m_UIPanelManager;
        }

        /// <summary>
        /// Destination for the straight-line AI movement in UpdateAIMove; MoveAgent writes it for
        /// the AI_Move and SuddenStrike move types.
        /// </summary>
        public Vector3 AIMoveTargetPos
        {
            get { return mAIMoveTargetPos; }
            set { mAIMoveTargetPos = value; }
        }
        /// <summary>
        /// Switch for UpdateAIMove. MoveAgent sets it for AI_Move and SuddenStrike and clears it
        /// for Normal_Move and the assault types, and UpdateAIMove clears it itself once the unit
        /// is no longer running or walking.
        /// </summary>
        public bool IsOpenAIMove
        {
            get { return mIsOpenAIMove; }
            set { mIsOpenAIMove = value; }
        }
    
        public HeroAI AI
        {
            get { return m_AI; }
            set { m_AI = value; }
        }
        public SkillTreeChangeType UnitSkillTreeChangeType
        {
            get { return m_skillTreeChangeType; }
            set { m_skillTreeChangeType = value; }
        }
        /// <summary>
        /// One slot per BehaviorTreeType value, allocated in Awake with BehaviorTreeType.Length
        /// entries; empty slots are skipped by ChangeBehaviorTree and StartDefaultBehaviorTree.
        /// </summary>
        public BehaviorDesigner.Runtime.BehaviorTree[] ArrayBehaviorTree
        {
            get { return m_arrayBehaviorTree; }
        }
        /// <summary>
        /// Behavior tree names collected by AddBehaviorTreeStrToList, which keeps each name once
        /// and never stores the literal "null".
        /// </summary>
        public List<string> BehaviorTreeStrList
        {
            get { return m_BehaviorTreeStrList; }
        }
        public CBuilding CurTargetBuilding
        {
            get { return m_curTargetBuilding; }
            set { m_curTargetBuilding = value; }
        }
        /// <summary>
        /// The unit this unit currently faces and moves toward; the parameterless
        /// UpdateTransformRotation and SetSkillMove read it, and init resets it to null.
        /// </summary>
        public CUnit CurTargetUnit
        {
            get { return m_curTargetObj; }
            set { m_curTargetObj = value; }
        }
        public CUnit CharmTargetUnit
        {
            get { return m_charmTargetObj; }
            set { m_charmTargetObj = value; }
        }
        public int CurSkillId
        {
            get { return m_curSkillId; }
            set { m_curSkillId = value; }
        }
        /// <summary>
        /// Squared attack distance, compared without taking a square root; init sets it to 169,
        /// which is 13 squared.
        /// </summary>
        public float SqrAttDistance
        {
            get { return m_sqrAttDistance; }
            set { m_sqrAttDistance = value; }
        }
        public BattlefieldLogic BFLogic
        {
            get { return bFLogic; }
            set { bFLogic = value; }
        }
        public BattleProviderManager ProviderMgr
        {
            get { return m_providerMgr; }
            set { m_providerMgr = value; }
        }
        /// <summary>
        /// When false, the parameterless UpdateTransformRotation does nothing; MoveAgent and
        /// UpdateAIMove clear it so that turning toward a move point is not overridden by turning
        /// toward CurTargetUnit.
        /// </summary>
        public bool IsOpenRotate
        {
            get { return m_IsOpenRotate; }
            set { m_IsOpenRotate = value; }
        }
        /// <summary>
        /// UnitInfo handed to init; it is stored before base.init runs so that the base
        /// initialisation can already see it.
        /// </summary>
        public UnitInfo BattleUnitInfo
        {
            get { return m_battleUnitInfo; }
        }
        #endregion
        #region 组件方法
        /// <summary>
        /// Builds the unit's component set once per GameObject. The order matters: the provider
        /// manager must exist before providers are registered, and AttributeManager must be added
        /// before its radius is read to pick the turn rate.
        /// </summary>
        public virtual void Awake()
        {
            mlog = false;

            m_BehaviorTreeReady = true;
            To_Be_Destroyed = false;
            // The array length is the numeric value of BehaviorTreeType.Length, so each enum value
            // below Length maps to one index.
            m_arrayBehaviorTree = new BehaviorDesigner.Runtime.BehaviorTree[(int)BehaviorTreeType.Length];
            m_BehaviorTreeStrList = new List<string>();
            dictEnemy = new Dictionary<uint, CTroop>();

            // The pathfinding component is registered with the provider manager, so
            // RemoveComponent and CloseMoveMent can later fetch it through
            // ProviderMgr.Get<UnitAiFindPath>().
            UnitAiFindPath tmpNavmeshAI = this.gameObject.AddComponent<UnitAiFindPath>();
            m_IsOpenRotate = true;

            m_providerMgr = new BattleProviderManager(this);
            m_providerMgr.Register(tmpNavmeshAI);
            // Init runs after only the pathfinding provider is registered; the navmesh controller
            // is registered later and initialised through its own Init call.
            m_providerMgr.Init();
            //管理器实例化
            m_AttributeManager = this.gameObject.AddComponent<AttributeManager>();
            m_BufferManager = this.gameObject.AddComponent<BufferManager>();
            m_PassivenessManager = this.gameObject.AddComponent<PassivenessManager>();
            m_InitiativenessManager = this.gameObject.AddComponent<InitiativenessManager>();
            m_StatusManager = this.gameObject.AddComponent<StatusManager>();
            // Picks the angular rate used as the numerator in UpdateTransformRotation. Units with
            // a radius above 2.0 get 45 and the rest get 90, so larger units take twice as long to
            // finish the same turn. The radius is read right after the component is added, so it
            // reflects whatever AttributeManager holds at that moment.
            if (m_AttributeManager.GetRadius() > 2.0f)
            {
                m_rotateSpeed = 45;
            }
            else
            {
                m_rotateSpeed = 90;
            }


            mIsOpenAIMove = false;
            
            // The navmesh controller is added, registered, initialised and then immediately
            // closed, so the unit starts without navmesh movement until other code uses it.
            UnitNavMeshController mUnitNavMeshController = this.gameObject.AddComponent<UnitNavMeshController>();
            m_providerMgr.Register(mUnitNavMeshController);
            mUnitNavMeshController.Init();
            mUnitNavMeshController.Close();

            // Collision radius and move-collision priority are copied once here; later changes to
            // the attribute values are not pushed to the controller by this method.
            mUnitNavMeshController.Radius = GetAttributeManager().GetCollisionRadius();
            mUnitNavMeshController.Priortiy = GetAttributeManager().GetMoveCollision();

            //内容
            mUnitSoundManger = this.transform.GetComponent<UnitSoundManager>();


            m_ModeBip = this.gameObject.transform.Find("Bip");

            // Material controllers from this object and its children, used by Appearance to switch
            // camp materials.
            mUnitMaterialsControllers = this.gameObject.GetComponentsInChildren<UnitMaterialsController>();

            // mCollecDic is a reused buffer for FindSkillTarget; it is created if absent and
            // emptied so no stale units carry over.
            if (mCollecDic == null)
            {
                mCollecDic = new Dictionary<uint, CUnit>();
            }
            mCollecDic.Clear();
        }

        public virtual void OnDestroy()
        {

        }

        public virtual void Start()
        {
            To_Be_Destroyed = false;

        }
        public virtual void UpdateExt()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
        }
        public virtual void Update()
        {

        }

        /// <summary>
        /// Pushes the current log flag to the buffer manager on every physics tick, even while
        /// paused, and then stops early if the unit is paused.
        /// </summary>
        public virtual void FixedUpdate()
        {

            if (GetBufferManager() != null)
            {
                GetBufferManager().SetLog(mlog);
            }
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            // A dead unit is handed to UnitDead only while it is not suppressed, so the death is
            // handled on a later tick after suppression ends. UnitDead checks the Dead status
            // itself, so repeated ticks after the first do nothing more.
            if (UnitIsDead() && !Suppress())
            {
                //逻辑层死亡
                UnitDead();

                return;
            }
        }

        /// <summary>
        /// Moves the unit in a straight line toward mAIMoveTargetPos, without navmesh pathing, for
        /// as long as the status stays Run or Walk. For example, a speed of 4 and a deltaTime of
        /// 0.02 advance the unit by 0.08 units per call.
        /// </summary>
        void UpdateAIMove()
        {
            if (!mIsOpenAIMove)
            {
                return;
            }
            // Leaving Run or Walk ends the AI move for good; MoveAgent has to be called again to
            // resume it.
            if (GetStatusManager().mStatus != ROLE_STATE.Run
                &&
                GetStatusManager().mStatus != ROLE_STATE.Walk
                )
            {
                mIsOpenAIMove = false;
                return;
            }
            Vector3 nTargetDir = mAIMoveTargetPos - gameObject.transform.position;
            // Normalize turns a near-zero vector into zero, so once the unit reaches the target
            // point it simply stops moving.
            nTargetDir.Normalize();
            gameObject.transform.position = gameObject.transform.position + nTargetDir * GetAttributeManager().GetSpeed_Update() * Time.deltaTime;

            if (m_IsOpenRotate)
            {
                m_IsOpenRotate = false;
            }
            UpdateTransformRotation(mAIMoveTargetPos);
        }

        /// <summary>
        /// Turns the unit on the horizontal plane toward a point. The blend factor lerp_tm grows
        /// each call until it reaches 1 and then resets to 0, and it is shared with the other
        /// overload.
        /// </summary>
        public void UpdateTransformRotation(Vector3 targetPos)
        {
            if (Aerially())
            {
                return;
            }
            Vector3 barrier = gameObject.transform.position - targetPos;
            // Compares the squared distance with a quarter of the collision radius. With a radius
            // of 1 the threshold is 0.25, so the unit stops turning when it is within 0.5 units of
            // the point.
            if (barrier.sqrMagnitude < m_AttributeManager.GetCollisionRadius() * .25f)
            {
                //进入平滑范围，不会进行旋转
                return;
            }
                // Both y values are zeroed so that LookRotation yields only a yaw, and the unit
                // never pitches toward a point above or below it.
                Vector3 originPos = base.transform.position;
                originPos.y = 0;
                Vector3 targetPos1 = targetPos;
                targetPos1.y = 0;
            Quaternion rotation = Quaternion.LookRotation(targetPos1 - originPos);
            float deltaDeg = Quaternion.Angle(base.transform.rotation, rotation);
            // A difference under 5 degrees snaps straight to the target rotation.
            if (deltaDeg < 5)
            {
                lerp_tm = 1;
            }
            else
            {
                //控制旋转时间，非线速度
                float speed = m_rotateSpeed / deltaDeg;
                // Worked example: with m_rotateSpeed 90 and a 45 degree gap, speed is 2, so at a
                // deltaTime of 0.02 lerp_tm grows by 0.04 per call. Because the gap shrinks as the
                // unit turns, speed rises and the blend speeds up near the end.
                lerp_tm += Time.deltaTime * speed;
                if (lerp_tm > 1)
                {
                    lerp_tm = 1;
                }
            }
            base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotation, lerp_tm);
            // Resetting to 0 makes the next turn start its blend from the current rotation rather
            // than jumping at once.
            if (lerp_tm == 1)
            {
                lerp_tm = 0;
            }
        }
        /// <summary>
        /// Same yaw-only turning as the Vector3 overload, but toward CurTargetUnit. It does nothing
        /// when there is no target or when m_IsOpenRotate is false.
        /// </summary>
        void UpdateTransformRotation()
        {
            if (null == CurTargetUnit || !m_IsOpenRotate)
            {
                return;
            }
            if (Aerially())
            {
                return;
            }
            Vector3 barrier = gameObject.transform.position - CurTargetUnit.gameObject.transform.position;
            // Unlike the other overload, the squared distance is compared with the full collision
            // radius. A radius of 1 stops turning within 1 unit of the target.
            if (barrier.sqrMagnitude < m_AttributeManager.GetCollisionRadius())
            {
                //进入平滑范围，不会进行旋转
                return;
            }
                Vector3 originPos = base.transform.position;
                originPos.y = 0;
                Vector3 targetPos = CurTargetUnit.transform.position;
                targetPos.y = 0;
            Quaternion rotation = Quaternion.LookRotation(targetPos -  originPos);
            float deltaDeg = Quaternion.Angle(base.transform.rotation, rotation);
            // The snap threshold here includes exactly 5 degrees, while the Vector3 overload
            // requires less than 5.
            if (deltaDeg <= 5)
            {
                lerp_tm = 1;
            }
            else
            {
                //控制旋转时间，非线速度
                float speed = m_rotateSpeed / deltaDeg;
                lerp_tm += Time.deltaTime * speed;
                if (lerp_tm > 1)
                {
                    lerp_tm = 1;
                }
            }
            base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotation, lerp_tm);
            if (lerp_tm == 1)
            {
                lerp_tm = 0;
            }

        }

        #endregion

        public virtual void TakeBackHand()
        {

        }

        /// <summary>
        /// Prepares the unit for a battle. It resets the flags, targets and skill id, links the
        /// battle manager and battlefield logic, empties pending hits, initialises the three skill
        /// and buffer managers with the log flag, sets up effects, applies camp materials and
        /// configures the collider components. Awake must have run first, because the manager
        /// references used here are created there.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string scripts, BattleManager gameMgr, UnitInfo info)
        {
            m_battleUnitInfo = info;
            base.init(tid, id, name, mid, scripts, gameMgr, info);
            m_BehaviorTreeReady = true;
            To_Be_Destroyed = false;
            GetStatusManager().PlayIdle();
            dictEnemy.Clear();
            //战斗管理器
            m_battleManager = gameMgr;
            //战场数据
            bFLogic = m_battleManager.GetBattlefieldLodgic();
            //清空攻击hp
            RemoveAllFightInfo();

            GetPassivenessManager().Init(mlog);
            GetBufferManager().Init(mlog);
            GetInitiativenessManager().Init(mlog);

            //目标转换标志更新
            m_curTargetObj = null;
            m_charmTargetObj = null;
            m_curSkillId = 0;
            // Squared attack distance, 13 × 13 = 169.
            m_sqrAttDistance = 169;

            m_skillTreeChangeType = SkillTreeChangeType.None;
            m_moveType = MoveType.Normal_Move;

            //特效管理添加
            if (gameMgr.m_modeOfOperation == 1)
            {
                if (null == m_EffectManager)
                {
                    m_EffectManager = this.gameObject.AddComponent<EffectManager>();
                }
                m_EffectManager.init();
            }


            Appearance((Camp)GetAttributeManager().GetCamp());

            //ShaderManager
            mShaderColorController = this.transform.gameObject.GetComponent<ShaderColorController>();

            // The CorpConfigBehaviour components are fetched once and cached; the lookup is
            // repeated only when the cache is null or empty.
            if (mCorpConfigBehaviours == null || mCorpConfigBehaviours.Length <= 0)
            {
                mCorpConfigBehaviours = this.gameObject.GetComponents<CorpConfigBehaviour>();
            }
            if (mCorpConfigBehaviours != null)
            {
                for (int tmpIndex = 0; tmpIndex < mCorpConfigBehaviours.Length; tmpIndex++)
                {
                    mCorpConfigBehaviours[tmpIndex].SetShowType(CorpConfigBehaviour.CorpType.Battle);
                    if (mCorpConfigBehaviours[tmpIndex].UnitCapsuleCollider != null)
                    {
                        // Every cached collider component gets the same radius, taken from
                        // m_collisionRadius.
                        mCorpConfigBehaviours[tmpIndex].UnitCapsuleCollider.radius = m_collisionRadius;
                    }
                }
            }

        }
        public override void uninit()
        {

        }
        #region [自定义]
        /// <summary>
        /// Only units whose leader value is 0 change material. Enemy-camp units get the camp
        /// materials and every other camp gets the defaults.
        /// </summary>
        void Appearance(Camp nCamp)
        {
            if (GetAttributeManager().GetLeader() == 0 &&
                mUnitMaterialsControllers != null)
            {
                for (int tmpIndex = 0; tmpIndex < mUnitMaterialsControllers.Length; tmpIndex++)
                {
                    if (nCamp == Camp.Enemy)
                    {
                        mUnitMaterialsControllers[tmpIndex].ChangeCampMaterials();
                    }
                    else
                    {
                        mUnitMaterialsControllers[tmpIndex].SetDefaultMaterials();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the pathfinding interval and step budget. The defaults are 0.3 and 200. Units with
        /// a leader value of 0 get an interval of 1.0, with 150 steps for shoot and magic numbering
        /// and 20 for any other numbering.
        /// </summary>
        void AiConfig()
        {
            m_findPathInterval = 0.3f;
            m_findPathStep = 200;
            if (GetAttributeManager().GetLeader() == 0)
            {
                switch ((Army_Type)m_AttributeManager.GetNumbering())
                {
                    case Army_Type.Army_Shoot:
                    case Army_Type.Army_Magic:
                        m_findPathInterval = 1.0f;
                        m_findPathStep = 150;
                        break;
                    default:
                        {
                            m_findPathInterval = 1.0f;
                            m_findPathStep = 20;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Adds a behavior tree name once. The literal string "null" is ignored, and the argument
        /// must not be null because Equals is called on it.
        /// </summary>
        public virtual void AddBehaviorTreeStrToList(string nBehaviorTreeStr)
        {
            if (m_BehaviorTreeStrList != null
                && !nBehaviorTreeStr.Equals("null")
                && !m_BehaviorTreeStrList.Contains(nBehaviorTreeStr))
            {
                m_BehaviorTreeStrList.Add(nBehaviorTreeStr);
            }
        }


        #endregion

        #region HpSlider
        /// <summary>
        /// Attaches or refreshes the HP bar. The UIPanelManager is created before the skip check,
        /// so a skipped unit still ends up with one. An HpSliderPanel already on this object is
        /// reused instead of creating one by name.
        /// </summary>
        public virtual void SetHpSliderComponnet(string name)
        {
            if (null == m_UIPanelManager)
            {
                m_UIPanelManager = this.gameObject.AddComponent<UIPanelManager>();
            }
            bool tmpIsskip = m_AttributeManager.GetSkip();
            if (tmpIsskip)
            {
                return;
            }
            LuaFramework.HpSliderPanel tmpHpSliderPanel = this.transform.GetComponent<HpSliderPanel>();
            if (tmpHpSliderPanel == null)
                m_UIPanelManager.SetHpSliderComponnet(name, this);
            else
                m_UIPanelManager.SetHpSliderComponnet(tmpHpSliderPanel, this);


            int maxHp = m_AttributeManager.GetMaxHp();

            // The float math keeps fractions: 100 of 300 HP gives 33.33 rather than the 0 that
            // integer division would produce.
            m_UIPanelManager.UpdateUiPanel((m_AttributeManager.GetCurHp() * 1.0f) / (maxHp * 1.0f) * 100, GetAttributeManager().GetLeader(), tmpIsskip);
        }
        /// <summary>
        /// Variant that always binds the given panel; the skip handling and percentage math match
        /// the public overload.
        /// </summary>
        void SetHpSliderComponnet(HpSliderPanel nHpSliderPanel)
        {
            if (null == m_UIPanelManager)
            {
                m_UIPanelManager = this.gameObject.AddComponent<UIPanelManager>();
            }

            bool tmpIsskip = m_AttributeManager.GetSkip();
            if (tmpIsskip)
            {
                return;
            }

            m_UIPanelManager.SetHpSliderComponnet(nHpSliderPanel, this);


            int maxHp = m_AttributeManager.GetMaxHp();

            m_UIPanelManager.UpdateUiPanel((m_AttributeManager.GetCurHp() * 1.0f) / (maxHp * 1.0f) * 100, GetAttributeManager().GetLeader(), tmpIsskip);
        }
        #endregion

        #region [可继承 外部接口 Generals]

        /// <summary>
        /// Places and orients the unit in one step and returns the position it was given,
        /// unchanged.
        /// </summary>
        public Vector3 HandleOnInitPostion(Vector3 pos, Quaternion nQuaternion)
        {
            base.transform.position = pos;

            this.gameObject.transform.rotation = nQuaternion;
            return pos;
        }

        /// <summary>
        /// Applies or removes an immunity through the buffer manager. When applying, it starts a
        /// coroutine that calls back with operation false after nImmuneTime. The removal call never
        /// starts another coroutine, so the chain ends there. The removal uses the default
        /// updateType and sustainTime.
        /// </summary>
        public void SetImmuneBuf(string immuneBufStr, bool operation, float nImmuneTime, int sid, int updateType = 0, float sustainTime = 0)
        {
            GetBufferManager().SetImmuneBuf(immuneBufStr, operation, updateType, sustainTime);
            if (operation)
            {
                StartCoroutine(SetImmuneBufEnd(immuneBufStr, false, nImmuneTime, sid));
            }
        }

        /// <summary>
        /// Delayed version of the apply call. The delay is converted to a number of fixed-update
        /// steps by Yielders.GetFixedUpdateCount, so it follows physics ticks rather than frames.
        /// The caller has to start the enumerator itself.
        /// </summary>
        public IEnumerator SetImmuneBuf(string nImmuneBufStr, bool operation, float delay, int sid, float nImmuneTime)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }

            SetImmuneBuf(nImmuneBufStr, operation, nImmuneTime, sid);
        }

        /// <summary>
        /// Waits the given delay in fixed-update steps and then calls SetImmuneBuf with operation
        /// false and an immune time of 0, which starts no new timer.
        /// </summary>
        public IEnumerator SetImmuneBufEnd(string nImmuneBufStr, bool operation, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }

            SetImmuneBuf(nImmuneBufStr, operation, 0, sid);
        }

        #endregion

        #region [外部接口]

        #region Info
        /// <summary>
        /// Works out who dealt a hit. The cast requires the info to be a BattleHarmInfo. The source
        /// unit is looked up by its uid, and when both tid and uid are 0 the name suffix decides:
        /// names ending in "Hero" resolve to the hero script of the source camp.
        /// </summary>
        void AnalyzeFightInfo(ref CUnit nUnit, ref CHero nHero, ref CAmbush nAmbush, BattleFightInfo info)
        {
            BattleHarmInfo battleHarmInfo = (BattleHarmInfo)info;
            nUnit = m_battleManager.GetBattlefieldLodgic().FindUnit_By_ID(battleHarmInfo._uidS);
            if (battleHarmInfo._tidS == 0 && battleHarmInfo._uidS == 0)
            {
                if (battleHarmInfo._nameS.EndsWith("Hero"))
                {
                    nHero = bFLogic.GetHeroScript(battleHarmInfo._campS);
                }
                else if (battleHarmInfo._nameS.EndsWith("Ambush"))
                {
                    nAmbush = null;
                }
                else if (battleHarmInfo._nameS.EndsWith("CommonSkillsLogic"))
                {
                }
            }
        }

        /// <summary>
        /// Same source lookup as AnalyzeFightInfo, applied to a sequela entry.
        /// </summary>
        public void AnalyzeFightInfo_Sequelae(ref CUnit nUnit, ref CHero nHero, ref CAmbush nAmbush, BattleFightInfo_Sequelae nBattleFightInfo_Sequelae)
        {
            nUnit = m_battleManager.GetBattlefieldLodgic().FindUnit_By_ID(nBattleFightInfo_Sequelae._uidS);
            if (nBattleFightInfo_Sequelae._tidS == 0 && nBattleFightInfo_Sequelae._uidS == 0)
            {
                if (nBattleFightInfo_Sequelae._nameS.EndsWith("Hero"))
                {
                    nHero = bFLogic.GetHeroScript(nBattleFightInfo_Sequelae._campS);
                }
                else if (nBattleFightInfo_Sequelae._nameS.EndsWith("Ambush"))
                {
                    nAmbush = null;
                }
            }
        }

        /// <summary>
        /// Same source lookup as AnalyzeFightInfo, applied to an attribute entry.
        /// </summary>
        public void AnalyzeFightInfo_Attribute(ref CUnit nUnit, ref CHero nHero, ref CAmbush nAmbush, BattleFightInfo_Attribute nBattleFightInfo_Attribute)
        {
            nUnit = m_battleManager.GetBattlefieldLodgic().FindUnit_By_ID(nBattleFightInfo_Attribute._uidS);
            if (nBattleFightInfo_Attribute._tidS == 0 && nBattleFightInfo_Attribute._uidS == 0)
            {
                if (nBattleFightInfo_Attribute._nameS.EndsWith("Hero"))
                {
                    nHero = bFLogic.GetHeroScript(nBattleFightInfo_Attribute._campS);
                }
                else if (nBattleFightInfo_Attribute._nameS.EndsWith("Ambush"))
                {
                    nAmbush = null;
                }
            }
        }

        /// <summary>
        /// Reacts to a hit after HP has changed. Only negative offsets, which are damage, trigger
        /// the hit colour, the counterattack and hitter updates, and the sender's harm callback.
        /// </summary>
        void UpdateFightInfoDetailExt(int hpOffset, CUnit nSender, int nTypeS, int skillId)
        {
            if (hpOffset < 0)
            {
                if (null != mShaderColorController)
                {
                    mShaderColorController.SetColorChange(EColorType.EHitColor);
                }
                // UnitIsDead is checked after UpdateHp, so a killing blow triggers no
                // counterattack or hitter callback.
                if (!UnitIsDead())
                {
                    m_AttributeManager.UpdateCounterattack(hpOffset, this, nSender, (WarriorType)nTypeS);
                    m_AttributeManager.UpdateHiterCallback(this, nSender, (WarriorType)nTypeS);
                }

                // The sender's harm callback runs only when the sender is known and still alive.
                if (nSender != null && !nSender.UnitIsDead())
                {
                    nSender.UpdateHarmCallback(this, skillId);
                }
            }
        }
        /// <summary>
        /// Applies one hit that was not dodged. The steps run in a fixed order: effect and sound
        /// first, then the source lookup, then buffer adjustments to the harm info. UpdateHp runs
        /// after those adjustments, because they change the harm info passed by reference. After it
        /// come the hit reactions, the attribute and sequela processing, and finally the sender's
        /// harm count.
        /// </summary>
        void UpdateFightInfoDetail(ref BattleFightInfo info)
        {
            BattleHarmInfo battleHarmInfo = (BattleHarmInfo)info;
            bool tmpIsskip = m_AttributeManager.GetSkip();
            m_EffectManager.RefershEffect(EffectType.EMomentAnimator, ref battleHarmInfo, tmpIsskip);
            
            if (mUnitSoundManger)
            {
                    mUnitSoundManger.onHitSoundPlay3D(battleHarmInfo.soundStr, battleHarmInfo.soundPriority);
            }
            CUnit nSender = null;
            CHero nHero = null;
            CAmbush nAmbush = null;
            // After this call nSender, nHero and nAmbush carry the resolved source, which UpdateHp
            // and the callbacks below use.
            AnalyzeFightInfo(ref nSender, ref nHero, ref nAmbush, info);

            GetBufferManager().UpdateFightInfoDetai(ref battleHarmInfo);

            GetBufferManager().UpdateSkillDamagePercentInfo(ref battleHarmInfo);

            // hp is passed by reference, so the offset that UpdateFightInfoDetailExt receives is
            // the value after UpdateHp has adjusted it.
            m_AttributeManager.UpdateHp(battleHarmInfo._armorBreakValue, battleHarmInfo._additionalDamagePercent_Mag, battleHarmInfo._additionalDamagePercent_Phy, ref battleHarmInfo.hp, m_AttributeManager.GetMaxHp(), battleHarmInfo.harmType, nSender, nHero, nAmbush, battleHarmInfo._skillSid, info._uTypeS);

            UpdateFightInfoDetailExt(battleHarmInfo.hp, nSender, info._uTypeS, battleHarmInfo._skillSid);

            GetBufferManager().UpdateFightInfoDetail_Attribute(ref battleHarmInfo);

            GetBufferManager().UpdateFightInfoDetail_Attribute();

            GetBufferManager().UpdateFightInfoDetail_Sequelaee(ref battleHarmInfo);

            GetBufferManager().UpdateFightInfoDetail_Sequelaee();

            SkillHarmSenderCallback(nSender, battleHarmInfo._skillSid);
        }

        /// <summary>
        /// Tells the sender's buffer manager that a skill hit landed, keyed by the sender's uid and
        /// the skill id; it does nothing without a sender or a buffer manager.
        /// </summary>
        private void SkillHarmSenderCallback(CUnit nSender, int skillId)
        {
            if (nSender != null && nSender.GetBufferManager() != null)
            {
                nSender.GetBufferManager().UpdateAttributeHarmCount(nSender.GetAttributeManager().GetUID(), skillId);
            }
        }

        public virtual void DamageCallback(int offset, int skillId, CUnit target, SBuffType nDamageBuffType)
        {
        }
        public virtual void UpdateHarmCallback(CUnit nUnit, int nSkillid)
        {
        }
        public virtual void UpdateAttributeCallback(CUnit nUnit, int nSkillid)
        {
        }
        public virtual void UpdateStructDown(CUnit victim, int sid = 0)
        {
        }

        public virtual void UpdateHiterCallback(CUnit victim, WarriorType nTypeS)
        {
        }

        public virtual void UpdateSenderStatus(CUnit victim)
        {
        }

        public virtual void UpdateSenderSenderUseUid(CUnit victim)
        {
        }
        public virtual void UpdateCounterattack(CUnit victim)
        {
        }
        #endregion


        #region 被动技能条件判断
        //判断属性条件
        public bool IsHaveAttributeType(PassiveResults result, Int32 _psid)
        {
            bool tmpAttribute = false;
            if (result._needAttributesid == 0)
            {
                return true;
            }
            tmpAttribute = GetBufferManager().GetAttribute_Status(result._needAttributesid, result._sbuffCategory);
            return tmpAttribute;
        }
        public bool IsHaveAttributeType(int _identifiers)
        {
            bool tmpAttribute = false;
            if (_identifiers == 0)
            {
                return true;
            }
            // Looks up by category alone, passing an empty name.
            tmpAttribute = GetBufferManager().GetAttribute_Status(string.Empty, _identifiers);
            return tmpAttribute;
        }

        //判断后遗症条件
        public bool IsHaveSequelaeType(PassiveResults result, Int32 _psid)
        {
            bool tmpSequelaee = false;
            if (result._needSequelaeid == 0)
            {
                return true;
            }
            tmpSequelaee = GetBufferManager().GetSequelae_Status(result._needSequelaeid, result._sbuffCategory);
            return tmpSequelaee;
        }
        public bool IsHaveSequelaeType(int nSequelaeid)
        {
            bool tmpSequelaee = false;
            if (nSequelaeid == 0)
            {
                return true;
            }
            tmpSequelaee = GetBufferManager().GetSequelae_Status(nSequelaeid);
            return tmpSequelaee;
        }
        /// <summary>
        /// Looks up a sequela by identifier alone, passing an empty name; 0 passes at once.
        /// </summary>
        public bool IsHaveSequelae(int _identifiers)
        {
            bool tmpSequelaee = false;
            if (_identifiers == 0)
            {
                return true;
            }
            tmpSequelaee = GetBufferManager().GetSequelae_Status(string.Empty, _identifiers);
            return tmpSequelaee;
        }
        /// <summary>
        /// 判断自己是否在目标方的背后
        /// </summary>
        /// <param name="target">目标</param>
        /// <returns>true：自己是目标背后；false：自己在目标侧面或正面</returns>
        public bool TargetIsOnBehind(CUnit target)
        {
            bool tmpReady = false;

            Vector3 tmpOriginPos = gameObject.transform.position;
            // Both heights are set to the same 0.08, so the direction is horizontal and only the
            // yaw counts.
            tmpOriginPos.y = 0.08f;
            Vector3 targetPos = target.transform.position;
            targetPos.y = 0.08f;
            Quaternion rotation = Quaternion.LookRotation(targetPos - tmpOriginPos);
            float deltaDeg = Quaternion.Angle(gameObject.transform.rotation, rotation); //计算deg差值
            if (deltaDeg >= 90)
            {
                tmpReady = true;
            }
            return tmpReady;
        }

        //防御比较
        public virtual bool UpdateDef_Compare_Pas(CUnit sender, PassiveResults result, Int32 _psid)
        {
            bool tmpAttribute = false;
            int senderDef_Update = m_AttributeManager.GetDef_Update();
            int selfDef_Update = sender.m_AttributeManager.GetDef_Update();
            float tmpDefPercent = (senderDef_Update * 1.0f) / (selfDef_Update * 1.0f);
            if (result._compare_c < 0)
            {
                tmpAttribute = tmpDefPercent < result._percent_c;
            }
            else if (result._compare_c > 0)
            {
                tmpAttribute = tmpDefPercent > result._percent_c;
            }
            else
            {
                tmpAttribute = tmpDefPercent == result._percent_c;
            }
            return tmpAttribute;
        }
        //最大hp比较
        public virtual bool UpdateMaxHp_Compare_Pas(CUnit sender, PassiveResults result, Int32 _psid)
        {
            bool tmpAttribute = false;
            int senderMaxHp = m_AttributeManager.GetMaxHp();
            int selfMaxHp = sender.m_AttributeManager.GetMaxHp();
            float tmpMaxHpPercent = (senderMaxHp * 1.0f) / (selfMaxHp * 1.0f);
            if (result._compare_c < 0)
            {
                tmpAttribute = tmpMaxHpPercent < result._percent_c;
            }
            else if (result._compare_c > 0)
            {
                tmpAttribute = tmpMaxHpPercent > result._percent_c;
            }
            else
            {
                tmpAttribute = tmpMaxHpPercent == result._percent_c;
            }
            return tmpAttribute;
        }
        //血量比较
        public virtual bool UpdateLife_Compare_Pas(PassiveResults result, Int32 _psid)
        {
            bool tmpAttribute = false;
            int senderMaxHp = m_AttributeManager.GetMaxHp();
            int tmpMaxHp = (int)(senderMaxHp * result._percent_c) + result._value_c;
            if (result._compare_c < 0)
            {
                tmpAttribute = m_AttributeManager.GetCurHp() < tmpMaxHp;
            }
            else if (result._compare_c > 0)
            {
                tmpAttribute = m_AttributeManager.GetCurHp() > tmpMaxHp;
            }
            else
            {
                tmpAttribute = m_AttributeManager.GetCurHp() == tmpMaxHp;
            }
            return tmpAttribute;
        }
        //攻击范围比较
        public virtual bool UpdateDistance_Compare_Pas(Vector3 origin, PassiveResults result, Int32 _psid)
        {
            bool tmpAttribute = false;
            float mDistance = Vector3.Distance(origin, gameObject.transform.position);
                          
            if (result._compare_c < 0)
            {
                tmpAttribute = mDistance < result._percent_c;
            }
            else if (result._compare_c > 0)
            {
                tmpAttribute = mDistance > result._percent_c;
            }
            else
            {
                tmpAttribute = mDistance == result._percent_c;
            }
            return tmpAttribute;
        }

        //攻击比较
        public virtual bool UpdateATK_Compare_Pas(CUnit sender, PassiveResults result, Int32 _psid)
        {
            bool tmpAttribute = false;
            int senderDef_Update = m_AttributeManager.GetATK();
            int selfDef_Update = sender.m_AttributeManager.GetATK();
            float tmpDefPercent = (senderDef_Update * 1.0f) / (selfDef_Update * 1.0f);
            if (result._compare_c < 0)
            {
                tmpAttribute = tmpDefPercent < result._percent_c;
            }
            else if (result._compare_c > 0)
            {
                tmpAttribute = tmpDefPercent > result._percent_c;
            }
            else
            {
                tmpAttribute = tmpDefPercent == result._percent_c;
            }
            return tmpAttribute;
        }

        #endregion

        #region 状态
        /// <summary>
        /// Ignores its argument and sets the goal to the current target's position, so
        /// m_curTargetObj must be set before this is called.
        /// </summary>
        public virtual void SetSkillMove(bool isSkillMove)
        {
            m_AttributeManager.SetGoalPosition(m_curTargetObj.transform.position);
        }
        public virtual void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
        }
        /// <summary>
        /// Plays idle, resets navigation with the plain radius and priority 0, and pins the goal to
        /// the current position so the unit stays where it is.
        /// </summary>
        public virtual bool ShowIdle(bool enbled, bool nSupport)
        {
            GetStatusManager().PlayIdle();
            float RSpeed = m_AttributeManager.GetSpeed();
            m_AttributeManager.SetCommonNav(RSpeed, enbled, false, m_AttributeManager.GetRadius(), 0);
            m_AttributeManager.SetGoalPosition(base.transform.position);
            //支援位置微小变化，使其能动态调整支援位置寻找位置
            if (nSupport)
            {
                GetAttributeManager().UpdateUnitNavRadius(0.000001f);
            }
            return true;
        }
        /// <summary>
        /// Fight idle with navigation using the collision radius and move-collision priority.
        /// Support units also get the support animation flag and the HP panel shown, which requires
        /// the UIPanelManager to exist.
        /// </summary>
        public virtual bool ShowFightIdle(bool enbled, bool nSupport)
        {
            bool tmpIsskip = m_AttributeManager.GetSkip();
            if (!nSupport)
            {
                GetStatusManager().PlayFightIdle(false);
            }
            else
            {
                GetStatusManager().PlayFightIdle(true);
                GetUIPanelManager().ShowUiPanel(tmpIsskip);
            }

            // Rebuilds the position from x and z with y fixed at 0.08, so (3, 1.2, 5) becomes (3,
            // 0.08, 5).
            base.transform.position = base.transform.position.x * Vector3.right +
                base.transform.position.z * Vector3.forward +
                  Vector3.up * 0.08f;
            m_AttributeManager.SetGoalPosition(base.transform.position);
            float RSpeed = m_AttributeManager.GetSpeed();
            m_AttributeManager.SetCommonNav(RSpeed, enbled, false, m_AttributeManager.GetCollisionRadius(), m_AttributeManager.GetMoveCollision());
            //支援位置微小变化，使其能动态调整支援位置寻找位置
            if (nSupport)
            {
                GetAttributeManager().UpdateUnitNavRadius(0.000001f);
            }
            return true;
        }
        /// <summary>
        /// Same ground snap and navigation setup as fight idle, plus the birth animation; unlike
        /// the idle methods, the radius nudge is applied every time.
        /// </summary>
        public virtual bool ShowBorn(bool enbled)
        {
            bool tmpIsskip = m_AttributeManager.GetSkip();
            GetStatusManager().PlayBorn();
            base.transform.position = base.transform.position.x * Vector3.right +
              base.transform.position.z * Vector3.forward +
                Vector3.up * 0.08f;
            m_AttributeManager.SetGoalPosition(base.transform.position);
            float RSpeed = m_AttributeManager.GetSpeed();
            m_AttributeManager.SetCommonNav(RSpeed, enbled, false, m_AttributeManager.GetCollisionRadius(), m_AttributeManager.GetMoveCollision());
            GetAttributeManager().UpdateUnitNavRadius(0.000001f);
            return true;
        }
        #endregion

        #region Fail Victory
        /// <summary>
        /// Returns false for a dead or inactive unit. Otherwise it silences the unit, removes it
        /// from the logic AI map and the grid, pins its goal and plays the fail animation.
        /// </summary>
        public virtual bool ShowFail()
        {
            if (UnitIsDead()
                || !GetAttributeManager().GetActivate()
                )
            {
                return false;
            }
            m_UIPanelManager.HideUiPanel();
            //特效
            m_EffectManager.StopAllEffect();
            mUnitSoundManger.OnAnimatorSoundStop3D();
            RemoveLogicAI();
            RemoveSelfToGridManager();
            m_AttributeManager.SetGoalPosition(base.transform.position);
            GetStatusManager().PlayFail();
            return true;
        }

        /// <summary>
        /// Same shutdown sequence as ShowFail, ending with the victory animation instead.
        /// </summary>
        public virtual bool ShowVictory()
        {
            if (UnitIsDead()
                || !GetAttributeManager().GetActivate()
                )
            {
                return false;
            }
            m_UIPanelManager.HideUiPanel();
            //特效
            m_EffectManager.StopAllEffect();
            mUnitSoundManger.OnAnimatorSoundStop3D();
            RemoveLogicAI();
            RemoveSelfToGridManager();
            m_AttributeManager.SetGoalPosition(base.transform.position);
            GetStatusManager().PlayVictory();
            return true;
        }
        /// <summary>
        /// The dead and active checks happen only at call time; the coroutine plays the animation
        /// after the delay without checking again.
        /// </summary>
        public virtual bool PlayRoars(float intervalTime, string animantionName = "Roars")
        {
            if (UnitIsDead()
                || !GetAttributeManager().GetActivate()
                )
            {
                return false;
            }
            StartCoroutine(PlayRoars_IE(intervalTime, animantionName));
            return true;

        }
        /// <summary>
        /// Counts the delay in fixed-update steps and then plays the named animation on layer 0.
        /// </summary>
        IEnumerator PlayRoars_IE(float delay, string animantionName)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }
            GetStatusManager().PlayAnimation(0, animantionName);
        }
        #endregion
        #region 实际动作
        public void SetRvoLock(bool isLock)
        {
        }
        /// <summary>
        /// Does nothing while paused. Otherwise the move type decides how the animation and AI
        /// movement flags are set, and every type then sets the goal, calls SeekDestination and
        /// records m_moveType. Only AI_Move and SuddenStrike turn on the straight-line movement in
        /// UpdateAIMove.
        /// </summary>
        public virtual void MoveAgent(Vector3 targetPosition, MoveType moveType)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            if (moveType == MoveType.Normal_Move)
            {
                GetStatusManager().PlayRun(moveType, GetAttributeManager().GetUID(), true);
                mIsOpenAIMove = false;
            }
            else if (moveType == MoveType.AI_Move)
            {
                if (m_IsOpenRotate)
                {
                    m_IsOpenRotate = false;
                }
                GetStatusManager().PlayRun(moveType, GetAttributeManager().GetUID(), false);
                mAIMoveTargetPos = targetPosition;
                mIsOpenAIMove = true;
            }
            else if (moveType == MoveType.Skill_Assault || moveType == MoveType.Skill_Raid)
            {
                // Assault and raid moves set m_assault and play no run animation here.
                m_assault = true;
                mIsOpenAIMove = false;
            }
            else if (moveType == MoveType.SuddenStrike)
            {
                if (m_IsOpenRotate)
                {
                    m_IsOpenRotate = false;
                }
                GetStatusManager().PlayRun(moveType, GetAttributeManager().GetUID(), false);
                mAIMoveTargetPos = targetPosition;
                mIsOpenAIMove = true;
            }
            m_AttributeManager.SetGoalPosition(targetPosition);
            SeekDestination(targetPosition, false);
            m_moveType = moveType;
        }

        /// <summary>
        /// Returns false when no navmesh controller is registered; otherwise the controller decides
        /// whether the edge lies ahead.
        /// </summary>
        public virtual bool CheckNavmeshEdge()
        {
            UnitNavMeshController mUnitNavMeshController = m_providerMgr.Get<UnitNavMeshController>();
            bool isNavmeshEdge = false;
            if (mUnitNavMeshController != null)
            {
                isNavmeshEdge = mUnitNavMeshController.CheckForwardNavmeshEdge();
            }
            return isNavmeshEdge;
        }

        /// <summary>
        /// Navmesh move at the current updated speed, with the run animation. It does nothing while
        /// paused or when no navmesh controller is registered.
        /// </summary>
        public virtual void MoveAgentNavmesh(Vector3 targetPosition)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            UnitNavMeshController mUnitNavMeshController = m_providerMgr.Get<UnitNavMeshController>();

            if (mUnitNavMeshController != null)
            {
                GetStatusManager().PlayRun(MoveType.Normal_Move, GetAttributeManager().GetUID(), true);
                mUnitNavMeshController.MovetTo(targetPosition, GetAttributeManager().GetSpeed_Update());
            }
        }

        /// <summary>
        /// Places the navmesh agent directly; it is skipped while paused or when no controller
        /// exists.
        /// </summary>
        public virtual void SetNavmeshAgentPos(Vector3 targetPosition)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            UnitNavMeshController mUnitNavMeshController = m_providerMgr.Get<UnitNavMeshController>();
            if (mUnitNavMeshController != null)
            {
                mUnitNavMeshController.SetNavmeshAgentPos(targetPosition);
            }
        }

        /// <summary>
        /// Stops the navmesh run; it is skipped while paused or when no controller exists.
        /// </summary>
        public virtual void NavmeshRunStop()
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            UnitNavMeshController mUnitNavMeshController = m_providerMgr.Get<UnitNavMeshController>();
            if (mUnitNavMeshController != null)
            {
                mUnitNavMeshController.StopRun();
            }
        }

        #endregion

        #region 攻击
        /// <summary>
        /// Hands the attack to the StatusManager and always reports success.
        /// </summary>
        public virtual bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            GetStatusManager().PlayAttack(unit, iCase, nSelect);
            return true;
        }
        public virtual bool PlayAttack(CUnit unit, bool iCase, int nSelect, string attack_name)
        {
            GetStatusManager().PlayAttack(unit, iCase, nSelect, attack_name);
            return true;
        }

        #endregion

        #region 技能
        //士气特殊处理
        public bool SetMoraleColorChange(int value)
        {
            if (GetAttributeManager().GetLeader() >= 3)
            {
                return false;
            }
            if (value > 0)
            {
                if (mShaderColorController)
                {
                    mShaderColorController.SetColorChange(EColorType.EMoraleUpColor);
                }
            }
            else
            {
                if (mShaderColorController)
                {
                    mShaderColorController.SetColorChange(EColorType.EMoraleDownColor);
                }
            }
            return true;
        }
        public virtual bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount = 40)
        {
            return true;
        }
        public virtual bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            return true;
        }
        public virtual bool UseSkill_Unit(int sid, CUnit unit, int nSelect, bool iAction = true, string nActionName = null)
        {
            return true;
        }
        /// <summary>
        /// Raises the use-skill event with this unit and the skill id; the unit argument is not
        /// passed on.
        /// </summary>
        public void UseSkillEvent(int sid, CUnit unit)
        {
            BattleEventsLister.Instance.NotifyEventsCallback(BattleEventsEnum.EUnitUseSkill, this, sid);
        }
        public virtual bool UseSkill_Unit_Callback(int id, CUnit target, Vector3 targetPosition, int nSelect, bool opreation)
        {
            return true;
        }
        public virtual void AddOneBattleSkill_Pre(CUnit unit, Vector3 targetPositon, bool iCommon, int uid, float delay, int nIndex)
        {
        }
        public virtual bool UseSkill_Unit_Useing(int id, CUnit target, Vector3 targetPosition, int nSelect, bool iAction = true)
        {
            return true;
        }

        public virtual bool SuddenStrikeCallbackSuccess(int id, CUnit target, Vector3 targetPosition, int nSelect, bool opreation)
        {
            return true;
        }

        public virtual bool SuddenStrikeCallbackFaile(int id, CUnit target, Vector3 targetPosition, int nSelect, bool opreation)
        {
            return true;
        }
        /// <summary>
        /// Hides the mesh and shadow and silences UI, effects and sound, but leaves the activation,
        /// invincibility and behavior-tree flags alone, unlike SetVoidUnit.
        /// </summary>
        public virtual bool SetHiddeUnit()
        {
            SetSkinnedMeshRenderer(false);
            m_AttributeManager.Hideshadow(true);
            m_UIPanelManager.HideUiPanel();
            m_EffectManager.StopAllEffect();
            mUnitSoundManger.OnAnimatorSoundStop3D();
            return true;
        }

        /// <summary>
        /// One flag switches the whole void state. Invincible, hidden, cooperate, shadow hiding and
        /// m_BehaviorTreeReady follow nVoid, while the mesh and activation take its opposite. When
        /// the void ends, the HP panel is shown again only for units with a leader value above 0.
        /// </summary>
        public virtual bool SetVoidUnit(bool nVoid)
        {
            m_BehaviorTreeReady = nVoid;
            SetSkinnedMeshRenderer(!nVoid);
            m_AttributeManager.SetInvincible(nVoid);
            m_AttributeManager.SetUnitHide(nVoid);
            m_AttributeManager.SetCooperate(nVoid);
            m_AttributeManager.Hideshadow(nVoid);
            m_AttributeManager.SetActivate(!nVoid);
            if (nVoid)
            {
                m_UIPanelManager.HideUiPanel();
                m_EffectManager.StopAllEffect();
                mUnitSoundManger.OnAnimatorSoundStop3D();
            }
            else if (m_AttributeManager.GetLeader() > 0)
            {
                bool tmpIsskip = GetAttributeManager().GetSkip();
                m_UIPanelManager.ShowUiPanel(tmpIsskip);
            }
            return true;
        }
        public virtual bool SkillEnd_Callback(int skillId)
        {
            return true;
        }
        //技能表map
        public virtual Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List()
        {
            return null;
        }
        //获取技能cd
        public virtual int Get_Unit_CD_Time(int sid)
        {
            return 0;
        }
        //当前技能cd
        public virtual int Get_Unit_CD_Time_Cur(int sid)
        {
            return 0;
        }
        #endregion

        #region 远程投射技能
        //远程攻击
        //攻击确保目标防止技能出现刚攻击到结束的问题                    
        public virtual bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 m_targetPos, int nIndex)
        {
            return true;
        }
        //远程攻击
        public virtual bool Atk_Projectile_Callback(int sid, int m_additionID, CUnit target, Vector3 targetPos)
        {
            return true;
        }

        ///添加攻击
        public virtual bool Common_Atk_Callback(int id, GameObject target)
        {
            return true;
        }
        #endregion

        #region 被动技能
        public virtual void SetPassiveness(ulong key, PassiveResults results, bool operation)
        {

        }

        public virtual bool UpdateOneSkill_By_Passiveness(ulong key, PassiveResults results, bool operation)
        {
            return true;
        }


        /// <summary>
        /// 命中之前
        /// </summary>
        public virtual bool Mark_Unit_Skill_Passiveness_Flag_Part(int _psid, ulong key, PassiveResults result, bool operation)
        {
            return true;
        }
        /// <summary>
        /// 命中之后
        /// </summary>
        public virtual bool Mark_Unit_Skill_Passiveness_Flag(int _psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            return false;
        }

        public virtual bool Update_Unit_Skill_Passiveness()
        {
            return true;
        }
        public virtual bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults result)
        {
            return false;
        }
        #endregion

        #region 动作监听

        /// <summary>
        /// Forwards the stop to the StatusManager unless the unit is paused.
        /// </summary>
        public virtual void StopAction(string message, bool isCompel = false)
        {
            if (GetAttributeManager().GetPause())
            {
                return;
            }
            GetStatusManager().StopAction(message, isCompel);
        }
        //普通攻击监听
        public virtual void BreakInCommonAttack(string message, bool isCompel)
        {
        }
        //技能攻击监听
        public virtual void BreakInSkill(string message, bool isCompel)
        {
        }

        //协防技能监听
        public virtual void UseCooperateSkill(string message, bool isCompel)
        {
        }
        //远程投射命中回调
        public virtual void ProjectAtkCallBack()
        {
        }
        //闪避回调
        public virtual void DodgeCallback()
        {
        }
        //护盾破碎回调
        public virtual void ShieldDestoryCallbakc(BattleFightInfo_Attribute attribute)
        {
        }

        /// <summary>
        /// Undoes each displacement state that is active. Levitation snaps the unit to the ground,
        /// clears the stored harm, reverses the speed change and plays the closing effect.
        /// Strike-to-fly and impact clear the acceleration, and attract is reset.
        /// </summary>
        public virtual void RemoveSuppressStatus()
        {
            if (m_AttributeManager.GetLevitate_status())
            {
                base.transform.position = base.transform.position.x * Vector3.right +
                base.transform.position.z * Vector3.forward +
                  Vector3.up * 0.08f;
                m_AttributeManager.SetGoalPosition(base.transform.position);
                //伤害值
                int tmpHarm = m_AttributeManager.GetLevitate_move_harm_levitate();
                m_AttributeManager.SetLevitate_move_harm_levitate(0);
                //经过速度比率
                float tmpSpeedRes = (m_AttributeManager.GetLevitate_move_speed_levitate() * (-1.0f)) / 100;
                float tmpSpeed = m_AttributeManager.GetSpeed_Update();
                //速度增加
                m_AttributeManager.UpdateSpeed(tmpSpeed + tmpSpeedRes);
                //move状态重置
                m_AttributeManager.SetLevitate_move_speed_levitate(0);
                //status状态重置
                m_AttributeManager.SetLevitate_status(false);
                //levitate浮空状态
                m_AttributeManager.SetLevitate_levitate(0);
                // Navigation is reset with tmpSpeed, the value read before UpdateSpeed, not with
                // the adjusted speed.
                m_AttributeManager.SetCommonNav(tmpSpeed, true, true, m_AttributeManager.GetRadius(), 0);
                bool tmpIsskip = m_AttributeManager.GetSkip();
                string tmpParticleRes = m_AttributeManager.GetLevitate_effectMode_Opp();
                // The effect is attached under this object's parent, so the transform must have
                // one.
                m_EffectManager.RefershEffect(EffectType.EEnvironmentEffects, tmpParticleRes, 0, this.gameObject, this.transform.parent.gameObject, tmpIsskip);
            }
            if (m_AttributeManager.GetStrikeToFly_state())
            {
                m_AttributeManager.SetAcceleratedSpeed(0.0f);
                base.transform.position = base.transform.position.x * Vector3.right +
               base.transform.position.z * Vector3.forward +
                 Vector3.up * 0.08f;
                m_AttributeManager.SetGoalPosition(base.transform.position);
                m_AttributeManager.SetStrikeTofly(false, 0.0f);
            }
            if (m_AttributeManager.GetAttract())
            {
                m_AttributeManager.SetAttract(false, 0.0f, Vector3.zero, Vector3.zero);
            }
            if (m_AttributeManager.GetImpact())
            {
                m_AttributeManager.SetAcceleratedSpeed(0.0f);
                m_AttributeManager.SetImpact(false, m_AttributeManager.GetAcceleratedSpeed(), Vector3.zero, 0.0f);
            }

            if (m_AttributeManager.GetBinding())
            {
            }
        }

        #endregion

        #region 死亡

        /// <summary>
        /// 单位死亡接口 
        /// </summary>
        public virtual void UnitDeadCallback()
        {
        }
        //战斗层执行死亡
        public virtual void UnitDead()
        {
            if (!GetStatusManager().JudgeStatus(ROLE_STATE.Dead))
            {
                GetStatusManager().PlayDead();
                m_UIPanelManager.HideUiPanel(1.5f);
                //特效
                m_EffectManager.StopAllEffect();
                mUnitSoundManger.OnAnimatorSoundStop3D();

                m_AttributeManager.SetGoalPosition(base.transform.position);


                CleanAllAttribute();

                if (mCorpConfigBehaviours != null)
                {
                    for (int tmpIndex = 0; tmpIndex < mCorpConfigBehaviours.Length; tmpIndex++)
                    {
                        mCorpConfigBehaviours[tmpIndex].SetCapsuleColliderEnabled(false);
                    }
                }
            }
        }

        /// <summary>
        /// Same one-time death sequence, but the dead animation is played with false and the buffer
        /// attributes are not cleared.
        /// </summary>
        public virtual void UnitDeadNoAction()
        {
            if (!GetStatusManager().JudgeStatus(ROLE_STATE.Dead))
            {
                GetStatusManager().PlayDead(false);
                m_UIPanelManager.HideUiPanel(1.5f);
                //特效
                m_EffectManager.StopAllEffect();
                mUnitSoundManger.OnAnimatorSoundStop3D();
                m_AttributeManager.SetGoalPosition(base.transform.position);
                if (mCorpConfigBehaviours != null)
                {
                    for (int tmpIndex = 0; tmpIndex < mCorpConfigBehaviours.Length; tmpIndex++)
                    {
                        mCorpConfigBehaviours[tmpIndex].SetCapsuleColliderEnabled(false);
                    }
                }
            }
        }

        #endregion

        #region 行为树(新增函数)
        //for act 【NavmeshMoveToTargetWithoutStop】

        public void SetRovAIRadius(float radius)
        {
        }

        public void OpenNavmeshController()
        {
            StartCoroutine(OpenNavmeshControllerIE());
        }

        /// <summary>
        /// Waits until the end of the frame before clearing the controller's reading flag.
        /// </summary>
        IEnumerator OpenNavmeshControllerIE()
        {
            yield return Yielders.EndOfFrame;
            UnitNavMeshController mUnitNavMeshController = m_providerMgr.Get<UnitNavMeshController>();
            if (mUnitNavMeshController != null)
            {
                mUnitNavMeshController.SetIsReading(false);
            }
        }

        #endregion

        #region 战场外部接口
        //从网格里添加自己
        public virtual bool AddSelfToGridManager()
        {
            if (bFLogic)
            {
                bFLogic.GetBattleGridManager().AddObjToCell(this);
            }
            return true;
        }
        //从网格里删除自己
        public virtual bool RemoveSelfToGridManager()
        {
            if (bFLogic)
            {
                bFLogic.GetBattleGridManager().RemoveObjFromCell(this);
            }
            return true;
        }
        //从map里移除单位控制
        public virtual bool RemoveLogicAI()
        {
            if (bFLogic.GetBattleUnitMap().ContainsKey(GetAttributeManager().GetUID()))
            {
                bFLogic.GetBattleUnitMap().Remove(GetAttributeManager().GetUID());
                if (m_AttributeManager.GetSupportUnit())
                {
                    int tmpModeId = m_AttributeManager.GetModeId();
                    if (bFLogic.SupportDic.ContainsKey(tmpModeId))
                    {
                        if (bFLogic.SupportDic[tmpModeId] > 0)
                        {
                            bFLogic.SupportDic[tmpModeId] = bFLogic.SupportDic[tmpModeId] - 1;
                        }
                        else
                        {
                            bFLogic.SupportDic.Remove(tmpModeId);
                        }
                    }
                }
            }
            if (GetAttributeManager().GetAIScript() != null)
            {
                switch (GetAttributeManager().GetAIScript())
                {
                    case "SimpleAI":
                        SimpleAI ai = gameObject.GetComponent<SimpleAI>();
                        UnityEngine.Object.Destroy(ai);
                        break;

                }
            }
            bFLogic.HeroBehaviorMgr.RemoveBehaviorTree(this);

            return true;
        }
        //添加控制单位
        public virtual bool AddLogicAI(CUnit nParent = null)
        {
            if (!bFLogic.GetBattleUnitMap().ContainsKey(GetAttributeManager().GetUID()))
            {
                bFLogic.GetBattleUnitMap().Add(GetAttributeManager().GetUID(), this);
                if (m_AttributeManager.GetSupportUnit())
                {
                    int tmpModeId = m_AttributeManager.GetModeId();
                    if (!bFLogic.SupportDic.ContainsKey(tmpModeId))
                    {
                        bFLogic.SupportDic.Add(tmpModeId, 1);
                    }
                    else
                    {
                        bFLogic.SupportDic[tmpModeId] = bFLogic.SupportDic[tmpModeId] + 1;
                    }
                    if (nParent != null)
                        nParent.AddChildSummon(this);
                }
            }
            bFLogic.HeroBehaviorMgr.AddBehaviorTree(this);
            if (GetAttributeManager().GetAIScript() != null)
            {
                switch (GetAttributeManager().GetAIScript())
                {
                    case "SimpleAI":
                        SimpleAI ai = gameObject.AddComponent<SimpleAI>();
                        ai.init();
                        break;

                }
            }
            if (BattleResourcesManager.Instance.BattleType == 9)
            {
                StartDefaultBehaviorTree(BehaviorTreeType.TDMode);
            }
            else
            {
                StartDefaultBehaviorTree(BehaviorTreeType.Attack);
            }
            return true;
        }

        //清除战场属性
        public virtual bool ClearUnitData()
        {
            RemoveAllFightInfoExt();

            if (m_BufferManager != null)
            {
                m_BufferManager.ClearData();
            }

            return true;
        }

        /// <summary>
        /// Tears the unit down. Coroutines are stopped first, so no delayed immunity or death
        /// callback runs on destroyed managers. Unity's Destroy takes effect later in the frame, so
        /// the ProviderMgr lookups that follow still find their components.
        /// </summary>
        public virtual bool RemoveComponent()
        {
            StopAllCoroutines();
            //机制组件去掉
            Destroy(m_AttributeManager);
            Destroy(m_BufferManager);
            m_PassivenessManager.ClearData();
            Destroy(m_PassivenessManager);
            Destroy(m_InitiativenessManager);
            Destroy(m_StatusManager);
            Destroy(m_EffectManager);
            Destroy(m_UIPanelManager);

            if (mUnitSoundManger != null)
            {
                mUnitSoundManger.UnInitSoundData();
            }

            Transform tmpTextTransform = gameObject.transform.Find("HpSlider(Clone)");
            if (tmpTextTransform != null)
            {
                // Detaching first takes the HP bar out of the hierarchy at once, while Destroy
                // itself completes later.
                tmpTextTransform.parent = null;
                Destroy(tmpTextTransform.gameObject);
            }
            UnitAiFindPath tmpUnitAiFindPath = ProviderMgr.Get<UnitAiFindPath>();
            if (tmpUnitAiFindPath != null)
            {
                tmpUnitAiFindPath.CloseAIFindPath();
                Destroy(tmpUnitAiFindPath);
            }

            //navmesh
            UnitNavMeshController tmpUnitNavMeshController = ProviderMgr.Get<UnitNavMeshController>();
            if (tmpUnitNavMeshController != null)
            {
                tmpUnitNavMeshController.Close();
                Destroy(tmpUnitNavMeshController);
            }

            if (mCurUITalkController != null)
            {
                Destroy(mCurUITalkController.gameObject);
                mCurUITalkController = null;
            }
            //清空攻击hp
            RemoveAllFightInfo();
            Destroy(this);

            return true;
        }


        public virtual void PlayHit()
        {

        }
        //设置跳过
        public virtual void SetSkip(bool nSkip)
        {
            if (!nSkip)
            {
                return;
            }
            m_AttributeManager.SetSkip(nSkip);
            SetSkinnedMeshRenderer(false);
            m_AttributeManager.Hideshadow(true);
            m_UIPanelManager.HideUiPanel();
            //特效
            m_EffectManager.StopAllEffect();
            mUnitSoundManger.OnAnimatorSoundStop3D();
        }
        /// <summary>
        /// Finds the mesh at "Bip/" plus the model name and quietly returns when that child does
        /// not exist.
        /// </summary>
        public virtual void SetSkinnedMeshRenderer(bool value)
        {
            string tmpBipName = "Bip/" + m_AttributeManager.GetModeName();
            Transform tmpBip1 = gameObject.transform.Find(tmpBipName);
            if (tmpBip1 == null)
            {
                return;
            }
            SkinnedMeshRenderer _modelRenderer = tmpBip1.GetComponent<SkinnedMeshRenderer>();
            _modelRenderer.enabled = value;
        }


        /// <summary>
        /// Pausing saves the animator speed, freezes the animator and sets the navigation speed to
        /// 0. Resuming restores the saved speed and the updated move speed. Without an animator
        /// nothing changes, not even the pause flag.
        /// </summary>
        public virtual void SetPause(bool iPause)
        {
            if (GetStatusManager().GetAnimator() == null)
            {
                return;
            }
            if (iPause)
            {
                m_AttributeManager.SetActionSpeed(GetStatusManager().GetAnimatorSpeed());
                GetStatusManager().SetAnimatorSpeed(0.0f);
                m_AttributeManager.SetCommonNav(0.0f, true, true, m_AttributeManager.GetRadius(), 0);
            }
            else
            {
                GetStatusManager().SetAnimatorSpeed(m_AttributeManager.GetActionSpeed());
                float RSpeed = m_AttributeManager.GetSpeed_Update();
                m_AttributeManager.SetCommonNav(RSpeed, true, false, m_AttributeManager.GetRadius(), 0);
            }
            GetAttributeManager().SetPause(iPause);
        }

        /// <summary>
        /// Only records the goal position; iStop is not used here.
        /// </summary>
        public virtual bool SeekDestination(Vector3 targetPos, bool iStop)
        {

            m_AttributeManager.SetGoalPosition(targetPos);
            return true;
        }
        public virtual void SendOneFightInfo(BattleFightInfo info)
        {
        }
        /// <summary>
        /// Queues a hit, creating the list on first use; it is applied later by UpdateFightInfo.
        /// </summary>
        public virtual void ReceiveOneFightInfo(BattleFightInfo info)
        {
            if (FightInfo == null)
            {
                _fightInfo = new List<BattleFightInfo>();
            }
            FightInfo.Add(info);
        }
        /// <summary>
        /// Drops one hit without returning it to the pool. Nothing happens for a dead unit or an
        /// empty list. Setting info to null affects only the local parameter.
        /// </summary>
        public void RemoveOneFightInfo(BattleFightInfo info)
        {
            if (UnitIsDead())
            {
                return;
            }
            if (FightInfo == null)
            {
                return;
            }
            if (FightInfo.Count <= 0)
            {
                return;
            }

            FightInfo.Remove(info);
            info = null;
        }
        /// <summary>
        /// Returns the hit at the index to the pool and removes it; the index must be below Count.
        /// The cast requires a BattleHarmInfo.
        /// </summary>
        void RemoveOneFightInfo(int index)
        {
            if (FightInfo == null)
            {
                return;
            }
            if (FightInfo.Count <= 0)
            {
                return;
            }
            BattleHarmInfo battleHarmInfo = (BattleHarmInfo)FightInfo[index];
            ////对象池
            ////回收HarmInfo引用的对象
            if (bFLogic != null && bFLogic.m_skillLogic != null)
            {
                bFLogic.m_skillLogic.ReturnHarmInfoPrefabToPool(ref battleHarmInfo);
            }
            FightInfo.RemoveAt(index);
        }

        /// <summary>
        /// Returns each hit object to the pool, but not its attribute or sequela entries, and then
        /// empties the list. Without skill logic the entries are dropped without being returned.
        /// </summary>
        void RemoveAllFightInfo()
        {
            if (FightInfo == null)
            {
                return;
            }
            if (FightInfo.Count <= 0)
            {
                return;
            }
            //对象池
            for (int i = 0; i < FightInfo.Count; i++)
            {
                BattleHarmInfo battleHarmInfo = (BattleHarmInfo)FightInfo[i];
                ////对象池
                ////回收HarmInfo引用的对象
                if (bFLogic != null && bFLogic.m_skillLogic != null)
                {
                    bFLogic.m_skillLogic.ReturnHarmInfoPrefabToPool(ref battleHarmInfo);
                }
            }
            FightInfo.Clear();
        }

        /// <summary>
        /// Returns a hit's attribute and sequela entries to their pools. Only done when the
        /// skill logic exists. Otherwise nothing is returned.
        /// </summary>
        void RemoveFightInfoBufList(BattleHarmInfo info)
        {
            if (bFLogic != null && bFLogic.m_skillLogic != null)
            {
                //对象池
                //回收HarmInfo引用的对象
                if (info.attributeList != null && info.attributeList.Count > 0)
                {
                    for (int i = 0; i < info.attributeList.Count; i++)
                    {
                        BattleFightInfo_Attribute fightInfo_Attribute = info.attributeList[i];
                        bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref fightInfo_Attribute);
                    }
                    // Clearing after the return leaves the hit with no references to pooled
                    // entries.
                    info.attributeList.Clear();
                }
                if (info.sequelaeList != null && info.sequelaeList.Count > 0)
                {
                    for (int i = 0; i < info.sequelaeList.Count; i++)
                    {
                        BattleFightInfo_Sequelae fightInfo_Sequelae = info.sequelaeList[i];
                        bFLogic.m_skillLogic.ReturnSequelaePrefabToPool(ref fightInfo_Sequelae);
                    }
                    info.sequelaeList.Clear();
                }

            }
        }

        /// <summary>
        /// Full cleanup: for each hit, its attribute and sequela entries are returned to the pools
        /// before the hit itself, and then the list is emptied.
        /// </summary>
        void RemoveAllFightInfoExt()
        {
            if (FightInfo == null)
            {
                return;
            }
            if (FightInfo.Count <= 0)
            {
                return;
            }
            //对象池
            for (int i = 0; i < FightInfo.Count; i++)
            {
                BattleHarmInfo battleHarmInfo = (BattleHarmInfo)FightInfo[i];

                if (bFLogic != null && bFLogic.m_skillLogic != null)
                {
                    //对象池
                    //回收HarmInfo引用的对象
                    if (battleHarmInfo.attributeList != null && battleHarmInfo.attributeList.Count > 0)
                    {
                        for (int j = 0; j < battleHarmInfo.attributeList.Count; j++)
                        {
                            BattleFightInfo_Attribute fightInfo_Attribute = battleHarmInfo.attributeList[j];
                            bFLogic.m_skillLogic.ReturnAttributePrefabToPool(ref fightInfo_Attribute);
                        }
                        battleHarmInfo.attributeList.Clear();
                    }
                    if (battleHarmInfo.sequelaeList != null && battleHarmInfo.sequelaeList.Count > 0)
                    {
                        for (int j = 0; j < battleHarmInfo.sequelaeList.Count; j++)
                        {
                            BattleFightInfo_Sequelae fightInfo_Sequelae = battleHarmInfo.sequelaeList[j];
                            bFLogic.m_skillLogic.ReturnSequelaePrefabToPool(ref fightInfo_Sequelae);
                        }
                        battleHarmInfo.sequelaeList.Clear();
                    }

                    bFLogic.m_skillLogic.ReturnHarmInfoPrefabToPool(ref battleHarmInfo);
                }
            }
            FightInfo.Clear();
        }

        /// <summary>
        /// Returns null for an empty list or an index at or past Count; a negative index is not
        /// handled here.
        /// </summary>
        BattleFightInfo FightInfoAt(int index)
        {
            if (FightInfo == null)
            {
                return null;
            }
            if (FightInfo.Count <= 0)
            {
                return null;
            }
            if (index < FightInfo.Count)
            {
                return FightInfo[index];
            }
            return null;
        }
        public virtual bool UnitIsDead()
        {
            return m_AttributeManager.UnitIsDead();
        }

        /// <summary>
        /// Clears iResurgence so that UnitIsDestroy can pass. A delay of 0 zeroes HP and runs the
        /// death path at once; otherwise a coroutine does the same later. Zeroing HP first makes
        /// UnitIsDead true before UnitDead runs its status check.
        /// </summary>
        public virtual bool SetUnitDead(bool isPlayAction = true, float delayTime = 0.0f)
        {
            iResurgence = false;
            if (delayTime == 0)
            {

                m_AttributeManager.SetCurHp(0);
                if (isPlayAction)
                {
                    UnitDead();
                }
                else
                {
                    UnitDeadNoAction();
                }
            }
            else
            {
                StartCoroutine(SetUnitDeadIE(delayTime, isPlayAction));
            }

            return true;
        }
        /// <summary>
        /// Waits the delay in fixed-update steps and then applies the same HP-zero and death path
        /// as the immediate branch.
        /// </summary>
        IEnumerator SetUnitDeadIE(float delay, bool isPlayAction)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }

            m_AttributeManager.SetCurHp(0);
            if (isPlayAction)
            {
                UnitDead();
            }
            else
            {
                UnitDeadNoAction();
            }

        }

        /// <summary>
        /// True only when the unit is dead, not in an action skill, has no skill time left, is not
        /// suppressed and is not marked for resurgence.
        /// </summary>
        public virtual bool UnitIsDestroy()
        {
            if (UnitIsDead() 
                && !iActionSkilling 
                && _skillTime <= 0 
                && !Suppress()
                 && !iResurgence
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 所有队员死亡接口
        /// </summary>
        /// <param name="nCamp"></param>
        /// <param name="nRace"></param>
        public virtual void TroopAllDead(int nCamp, int nRace)
        {
        }

        /// <summary>
        /// 单位死亡接口
        /// </summary>
        public virtual void UnitDeadCallback(int nCamp, int nRace, Vector3 nDeadPos)
        {
        }

        //伤害减免概率
        public virtual void HarmReduceprobability(ref int nOffsetHp)
        {
        }
        //受伤动画
        public virtual void InjuredCallback()
        {
        }
        //用于血量发生变化事件
        public virtual void HpChangeCallback()
        {
        }

        public virtual bool Forbidden_magic()
        {
            return m_AttributeManager.Forbidden_magic();
        }

        public virtual bool Immobilize()
        {
            return m_AttributeManager.Immobilize();
        }

        public virtual bool Unmovable()
        {
            return m_AttributeManager.Unmovable();
        }

        public virtual bool UnAffect()
        {
            return m_AttributeManager.UnAffect();
        }

        public virtual bool UnUseSkill()
        {
            return m_AttributeManager.UnUseSkill();
        }

        public virtual bool Suppress()
        {
            return m_AttributeManager.Suppress();
        }

        public virtual bool Aerially()
        {
            return m_AttributeManager.Aerially();
        }

        public virtual bool Invincible()
        {
            return m_AttributeManager.Invincible();
        }

        public virtual bool Unit_Hide()
        {
            return m_AttributeManager.GetUnitHide();
        }

        public virtual bool Cooperate()
        {
            return m_AttributeManager.GetCooperate();
        }

        public virtual bool Activate()
        {
            return m_AttributeManager.GetActivate();
        }

        /// <summary>
        /// True when the unit is hidden, inactive or invincible; target searches skip such units.
        /// </summary>
        public virtual bool Unit_Void()
        {
            bool isVoid = false;
            if (Unit_Hide() || !Activate() || Invincible())
            {
                isVoid = true;
            }
            return isVoid;
        }

        //判断单位是否处于“定身”，“眩晕”，“昏迷”，“缠绕”，“睡着”，“冻结”，“禁锢”，“石化”，“击飞”
        public virtual bool CheckUnitIsCanMove()
        {
            bool isIdle = true;
            if (Immobilize() || Unmovable() || Suppress() || Aerially() || Unit_Hide() || Cooperate() || !Activate())
            {
                isIdle = false;
            }

            return isIdle;
        }
        public virtual void UpdateFightInfoExt()
        {

        }

        /// <summary>
        /// Turns a before-snapshot into deltas against the current values. For example, HP 500
        /// before and 420 now gives b_hp -80. The miss flag is copied from the snapshot, while crit
        /// is the current status.
        /// </summary>
        private void UpdateBaseUnitInfoStruct(ref BaseUnitInfoStruct nBaseUnitInfoStruct, out BaseUnitInfoStruct nBaseUnitInfoStructLayer)
        {
            int curMp = m_AttributeManager.GetCurMp();
            int curHp = m_AttributeManager.GetCurHp();
            int curMorale = m_AttributeManager.GetMorale();
            bool curCrit = m_AttributeManager.GetCritStatus();

            nBaseUnitInfoStructLayer.b_hp = curHp - nBaseUnitInfoStruct.b_hp;
            nBaseUnitInfoStructLayer.b_mp = curMp - nBaseUnitInfoStruct.b_mp;
            nBaseUnitInfoStructLayer.b_miss = nBaseUnitInfoStruct.b_miss;
            nBaseUnitInfoStructLayer.b_morale = curMorale - nBaseUnitInfoStruct.b_morale;
            nBaseUnitInfoStructLayer.b_crit = curCrit;

        }

        /// <summary>
        /// Captures the current HP, MP, morale and crit status together with the miss result, taken
        /// before the hit is applied.
        /// </summary>
        private void UpdateBaseUnitInfoStruct(bool imiss, out BaseUnitInfoStruct nBaseUnitInfoStruct)
        {
            int curMp = m_AttributeManager.GetCurMp();
            int curHp = m_AttributeManager.GetCurHp();
            int curMorale = m_AttributeManager.GetMorale();
            bool curCrit = m_AttributeManager.GetCritStatus();

            nBaseUnitInfoStruct.b_hp = curHp;
            nBaseUnitInfoStruct.b_mp = curMp;
            nBaseUnitInfoStruct.b_miss = imiss;
            nBaseUnitInfoStruct.b_morale = curMorale;
            nBaseUnitInfoStruct.b_crit = curCrit;
        }

        /// <summary>
        /// Consumes every queued hit. With none queued it still advances the buffer manager's
        /// attribute and sequela updates. Count is read again on each pass, so hits queued while
        /// the loop runs are handled in the same pass. At the end all hits go back to the pool and
        /// the list is emptied.
        /// </summary>
        public virtual void UpdateFightInfo()
        {
            if (FightInfo == null)
            {
                return;
            }
            if (FightInfo.Count <= 0)
            {
                GetBufferManager().UpdateFightInfoDetail_Attribute();
                GetBufferManager().UpdateFightInfoDetail_Sequelaee();
            }
            else
            {
                for (int i = 0; i < FightInfo.Count; ++i)
                {
                    BattleFightInfo info = null;
                    info = FightInfoAt(i);

                    // The crit status is reset per hit so the snapshot and the UI reflect only
                    // this hit.
                    m_AttributeManager.UpdateCritStatus(false);
                    //单体判定更改成AOE
                    bool imiss = m_AttributeManager.UpdateDodgeCount(ref info);

                    //闪避影响计算战斗数值
                    BaseUnitInfoStruct nBaseUnitInfoStruct;
                    UpdateBaseUnitInfoStruct(imiss, out nBaseUnitInfoStruct);

                    bool tmpInvincible = Invincible();
                    bool tmpHide = Unit_Hide();
                    if (!imiss)
                    {
                        if (!tmpInvincible && !tmpHide)
                        {
                            UpdateFightInfoDetail(ref info);
                        }
                        else
                        {
                            // Invincible or hidden units take no damage, but the hit's attribute
                            // and sequela entries are still returned to the pools.
                            RemoveFightInfoBufList((BattleHarmInfo)info);
                        }
                    }
                    else
                    {
                        // A dodge still advances the buffer updates and fires DodgeCallback, and
                        // the attached entries are returned without being applied.
                        GetBufferManager().UpdateFightInfoDetail_Attribute();
                        GetBufferManager().UpdateFightInfoDetail_Sequelaee();
                        DodgeCallback();
                        RemoveFightInfoBufList((BattleHarmInfo)info);
                    }
                    if (m_UIPanelManager != null)
                    {
                        //画布计算
                        BaseUnitInfoStruct nBaseUnitInfoStructLayer;
                        // The delta is computed for every hit, but the UI summary is shown only
                        // when the unit is neither invincible nor hidden.
                        UpdateBaseUnitInfoStruct(ref nBaseUnitInfoStruct, out nBaseUnitInfoStructLayer);
                        //ui更改
                        bool tmpIsskip = m_AttributeManager.GetSkip();
                        if (!tmpInvincible && !tmpHide)
                        {
                            m_UIPanelManager.UpdateFightInfoSummary(this, ref nBaseUnitInfoStructLayer, info._isShowNum, info._isShowHpBar, info, tmpIsskip);
                        }
                    }
                }
                RemoveAllFightInfo();
            }
        }
        #endregion

        #region 基础攻击

        /// <summary>
        /// Enables the tree for the chosen type and disables every other loaded tree, so at most
        /// one runs afterwards. Values at or past Length are ignored.
        /// </summary>
        public void ChangeBehaviorTree(BehaviorTreeType _type)
        {
            if (_type >= BehaviorTreeType.Length)
            {
                return;
            }
            for (int i = 0, max = (int)BehaviorTreeType.Length; i < max; i++)
            {
                BehaviorDesigner.Runtime.BehaviorTree _bt = m_arrayBehaviorTree[i];
                if (null == _bt)
                {
                    continue;
                }
                if (i == (int)_type)
                {
                    if (!BehaviorDesigner.Runtime.BehaviorManager.instance.IsBehaviorEnabled(_bt))
                    {
                        BehaviorDesigner.Runtime.BehaviorManager.instance.EnableBehavior(_bt);
                    }
                }
                else
                {
                    if (BehaviorDesigner.Runtime.BehaviorManager.instance.IsBehaviorEnabled(_bt))
                    {
                        BehaviorDesigner.Runtime.BehaviorManager.instance.DisableBehavior(_bt);
                    }
                }
            }
        }
        /// <summary>
        /// Enables the chosen tree without touching the others; Length or higher values and empty
        /// slots are ignored.
        /// </summary>
        public void StartDefaultBehaviorTree(BehaviorTreeType _type)
        {
            if (_type >= BehaviorTreeType.Length)
            {
                return;
            }
            BehaviorDesigner.Runtime.BehaviorTree _bt = m_arrayBehaviorTree[(int)_type];
            if (null == _bt)
            {
                return;
            }
            _bt.EnableBehavior();
        }
        /// <summary>
        /// The Leader type matches leader values 1, 2, 3 and 5. The two LittleArmor types match
        /// numbering 4 or 5. Every other type matches any unit.
        /// </summary>
        public bool IsFindDestType(DesType _type)
        {
            bool ret = false;
            switch (_type)
            {
                //寻找对方部队所有Leader
                case DesType.Opposite_Troop_Unit_Require_Leader:
                    ret = GetAttributeManager().GetLeader() == 1 || GetAttributeManager().GetLeader() == 2 || GetAttributeManager().GetLeader() == 3 || (5 == GetAttributeManager().GetLeader());
                    break;
                //寻找对方特定阵型
                case DesType.Opposite_Troop_Unit_Require_LittleArmor:
                case DesType.Enemy_LittleArmor_Leader:
                    ret = (m_AttributeManager.GetNumbering() == 4)
                        || (5 == m_AttributeManager.GetNumbering());
                    break;
                default:
                    ret = true;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// False when there is no common skill; otherwise true only when the skill's destination
        /// type equals the requested one.
        /// </summary>
        public bool IsAttackFindDestType(DesType _type)
        {
            if (GetInitiativenessManager().GetCommonSkill() == null)
            {
                return false;
            }
            if ((int)_type == GetInitiativenessManager().GetCommonSkill()._destinationType)
            {
                return true;
            }
            return false;
        }
        public bool IsAttackFindTargetDestTypeNormal()
        {
            return IsAttackFindDestType(DesType.Enemy);
        }
        /// <summary>
        /// Indexes Skill_Unit_List directly, so the skill id must be present in the dictionary an
        /// override returns.
        /// </summary>
        public bool IsSkillFindDestType(int _skillId, DesType _type)
        {
            BattleSequenceSkillInfo info = Skill_Unit_List()[_skillId];
            if (info == null)
            {
                return false;
            }
            if ((int)_type == info._destinationType)
            {
                return true;
            }
            return false;
        }
        public bool IsSkillFindTargetDestTypeNormal(int _skillId)
        {
            return IsSkillFindDestType(_skillId, DesType.Enemy);
        }
        /// <summary>
        /// True unless the common skill targets the LittleArmor destination type.
        /// </summary>
        public bool AStarMapIgnoreDiffCamp()
        {
            return (!IsAttackFindDestType(DesType.Opposite_Troop_Unit_Require_LittleArmor));
        }
        /// <summary>
        /// Reused buffer created in Awake and emptied on every FindTargetInAllEnemy call.
        /// </summary>
        private Dictionary<uint, CTroop> dictEnemy;
        /// <summary>
        /// Scans all enemy troops, skipping dead or void units. Camp 1 searches camp 2, and any
        /// other camp searches camp 1. With the Enemy destination type the nearest unit wins.
        /// Otherwise a unit matching the common skill's type beats any non-match regardless of
        /// distance, and ties go to the nearer unit. Example: a non-match at squared distance 16
        /// loses to a match at 100, which loses to a match at 25, and a later non-match at 1 does
        /// not replace that.
        /// </summary>
        public CUnit FindTargetInAllEnemy()
        {
            CUnit returns = null;
            dictEnemy.Clear();
            if (GetAttributeManager().GetCamp() == 1)
            {
                bool ret = m_battleManager.FindTroop(ref dictEnemy, 2);
            }
            else
            {
                bool ret = m_battleManager.FindTroop(ref dictEnemy, 1);
            }
            if (dictEnemy == null || dictEnemy.Count < 1)
            {
                return returns;
            }
            float sqrDis = 0.0f;
            //普通攻击寻找到目标不是距离优先寻找
            //已经寻找到目标之后使用特殊条件寻找
            //targets
            foreach (var tmpTroop in dictEnemy)
            {
                //unit
                foreach (var tmpUnit in tmpTroop.Value.UnitsMap)
                {
                    if (tmpUnit.Value.UnitIsDead() || tmpUnit.Value.Unit_Void())
                    {
                        continue;
                    }
                    if (returns == null)
                    {
                        returns = tmpUnit.Value;
                        Vector3 dic = gameObject.transform.position - tmpUnit.Value.transform.position;
                        sqrDis = dic.sqrMagnitude;
                        continue;
                    }
                    float offsetSqrDis = (gameObject.transform.position - tmpUnit.Value.transform.position).sqrMagnitude;
                    if (IsAttackFindTargetDestTypeNormal())
                    {
                        if (offsetSqrDis < sqrDis)
                        {
                            returns = tmpUnit.Value;
                            sqrDis = offsetSqrDis;
                        }
                    }
                    else
                    {
                        if (returns.IsFindDestType((DesType)GetInitiativenessManager().GetCommonSkill()._destinationType))
                        {
                            if (tmpUnit.Value.IsFindDestType((DesType)GetInitiativenessManager().GetCommonSkill()._destinationType) && offsetSqrDis < sqrDis)
                            {
                                returns = tmpUnit.Value;
                                sqrDis = offsetSqrDis;
                            }
                        }
                        else if (tmpUnit.Value.IsFindDestType((DesType)GetInitiativenessManager().GetCommonSkill()._destinationType))
                        {
                            returns = tmpUnit.Value;
                            sqrDis = offsetSqrDis;
                        }
                        else if (offsetSqrDis < sqrDis)
                        {
                            returns = tmpUnit.Value;
                            sqrDis = offsetSqrDis;
                        }
                    }
                }

            }
            return returns;
        }
        //寻找英雄技能目标
        public CUnit FindSkillTarget(int _skillId, float _radius, DesType _desType, int campFlag = 0, int _desCnt = 1, bool nPriorityLeader = false)
        {
            CUnit tmpRetUnit = null;
            CUnit tmpCurUnit = null;
            float tmpSqrDir = 0.0f;
            float tmpOffsetSqrDir = 0.0f;
            int count = 0;

            if (mCollecDic == null)
            {
                mCollecDic = new Dictionary<uint, CUnit>();
            }
            mCollecDic.Clear();
            if (BFLogic.CollectRound(gameObject.transform.position.x, gameObject.transform.position.z, _radius, ref mCollecDic, campFlag))
            {
                foreach (KeyValuePair<uint, CUnit> kvp in mCollecDic)
                {
                    CUnit obj = kvp.Value;
                    if (obj && !obj.Unit_Void())
                    {
                        if (obj.GetAttributeManager().GetCamp() == GetAttributeManager().GetCamp())
                        {
                            continue;
                        }
                        if (null == tmpCurUnit)
                        {
                            tmpCurUnit = obj;
                            Vector3 tmpDic = gameObject.transform.position - obj.gameObject.transform.position;
                            tmpSqrDir = tmpDic.sqrMagnitude;
                            ++count;
                            continue;
                        }
                        tmpOffsetSqrDir = (gameObject.transform.position - obj.gameObject.transform.position).sqrMagnitude;
                        if (IsSkillFindTargetDestTypeNormal(_skillId))
                        {
                            // On this branch a higher leader value wins outright, and a
                            // lower-or-equal one still wins if it is nearer.
                            if (nPriorityLeader)
                            {
                                if (obj.GetAttributeManager().GetLeader() > tmpCurUnit.GetAttributeManager().GetLeader())
                                {
                                    tmpCurUnit = obj;
                                    tmpSqrDir = tmpOffsetSqrDir;
                                }
                                else if (tmpOffsetSqrDir < tmpSqrDir)
                                {
                                    tmpCurUnit = obj;
                                    tmpSqrDir = tmpOffsetSqrDir;
                                }
                            }
                            else
                            {
                                if (tmpOffsetSqrDir < tmpSqrDir)
                                {
                                    tmpCurUnit = obj;
                                    tmpSqrDir = tmpOffsetSqrDir;
                                }
                            }
                        }
                        else
                        {
                            if (tmpCurUnit.IsFindDestType(_desType))
                            {
                                if (obj.IsFindDestType(_desType))
                                {
                                    if (nPriorityLeader)
                                    {
                                        // On the destination-type branches a tie in leader value
                                        // is broken by distance, and a lower leader value never
                                        // replaces the current pick.
                                        if (obj.GetAttributeManager().GetLeader() > tmpCurUnit.GetAttributeManager().GetLeader())
                                        {
                                            tmpCurUnit = obj;
                                            tmpSqrDir = tmpOffsetSqrDir;
                                        }
                                        else if (obj.GetAttributeManager().GetLeader() == tmpCurUnit.GetAttributeManager().GetLeader()
                                            && tmpOffsetSqrDir < tmpSqrDir)
                                        {
                                            tmpCurUnit = obj;
                                            tmpSqrDir = tmpOffsetSqrDir;
                                        }
                                    }
                                    else
                                    {
                                        if (tmpOffsetSqrDir < tmpSqrDir)
                                        {
                                            tmpCurUnit = obj;
                                            tmpSqrDir = tmpOffsetSqrDir;
                                        }
                                    }

                                }
                            }
                            else
                            {
                                if (obj.IsFindDestType(_desType))
                                {
                                    tmpCurUnit = obj;
                                    tmpSqrDir = tmpOffsetSqrDir;
                                }
                                else
                                {
                                    if (nPriorityLeader)
                                    {
                                        if (obj.GetAttributeManager().GetLeader() > tmpCurUnit.GetAttributeManager().GetLeader())
                                        {
                                            tmpCurUnit = obj;
                                            tmpSqrDir = tmpOffsetSqrDir;
                                        }
                                        else if (obj.GetAttributeManager().GetLeader() == tmpCurUnit.GetAttributeManager().GetLeader()
                                            && tmpOffsetSqrDir < tmpSqrDir)
                                        {
                                            tmpCurUnit = obj;
                                            tmpSqrDir = tmpOffsetSqrDir;
                                        }
                                    }
                                    else
                                    {
                                        if (tmpOffsetSqrDir < tmpSqrDir)
                                        {
                                            tmpCurUnit = obj;
                                            tmpSqrDir = tmpOffsetSqrDir;
                                        }
                                    }
                                }
                            }
                        }
                        ++count;
                    }
                }
            }

            // At least one candidate is always needed, so a _desCnt of 0 or less still returns
            // null when none was found.
            if (count > 0 && count >= _desCnt)
            {
                if (null != tmpCurUnit)
                {
                    tmpRetUnit = tmpCurUnit;
                }
            }
            return tmpRetUnit;
        }

        //设置单位模型大小
        public void SetUnitModeScale(float nScale)
        {
            Vector3 tmpVec = m_ModeBip.localScale;
            tmpVec.x = nScale;
            tmpVec.y = nScale;
            tmpVec.z = nScale;
            m_ModeBip.localScale = tmpVec;
        }

        /// <summary>
        /// Shows the skill name only when the skill is flagged to show it and the unit is not
        /// skipped; it requires the UIPanelManager.
        /// </summary>
        public void SetSkillName(BattleSequenceSkillInfo skillInfo, float delay = 0.0f)
        {
            if (skillInfo == null || skillInfo._isShowName == 0)
            {
                return;
            }
            bool tmpIsskip = m_AttributeManager.GetSkip();
            if (tmpIsskip)
            {
                return;
            }
            m_UIPanelManager.ShowSkillName(skillInfo._name, delay);
        }

        /// <summary>
        /// Looks up a provider registered with the provider manager, such as the pathfinding or
        /// navmesh controller.
        /// </summary>
        public T GetProvider<T>()
        {
            return m_providerMgr.Get<T>();
        }

        /// <summary>
        /// Returns the bind transform from the EffectManager, or null when init has created none.
        /// </summary>
        public Transform GetBind(ROLE_EFFECT_BIND nBindValue)
        {
            Transform tmpTransform = null;
            if (m_EffectManager != null)
            {

                tmpTransform = m_EffectManager.GetBindTransform((int)nBindValue);
            }
            else
            {
                tmpTransform = null;
            }
            return tmpTransform;
        }
        //关闭攻击层寻路自动改变攻击位置
        public void CloseMoveMent()
        {
            UnitAiFindPath tmpUnitAiFindPath = ProviderMgr.Get<UnitAiFindPath>();
            if (tmpUnitAiFindPath != null)
            {
                tmpUnitAiFindPath.CloseAIFindPath();
            }
        }

        #endregion

        #region 召唤接口
        public virtual void SetSummomInfo(int id, CSummon summon, bool nFlag)
        {

        }
        public virtual CSummon GetSummomInfo(int id) { return null; }

        public virtual void AddChildSummon(CUnit nChild) { }

        public virtual void GetChildSummonInfo(ref Dictionary<uint, CUnit> dictObj, float radius = 0) { }

        /// <summary>
        /// Clears the buffer manager's attributes, and does nothing when there is no buffer
        /// manager.
        /// </summary>
        public virtual void CleanAllAttribute()
        {
            if (m_BufferManager == null)
            {
                return;
            }
            m_BufferManager.CleanAllAttribute();
        }

        /// <summary>
        /// Keeps the navmesh controller's camp in step with the attribute camp.
        /// </summary>
        public void SetUnitCamp(int nCamp)
        {
            GetAttributeManager().SetCamp(nCamp);

            UnitNavMeshController tmpUnitNavMeshController = m_providerMgr.Get<UnitNavMeshController>();
            if (tmpUnitNavMeshController != null)
            {
                tmpUnitNavMeshController.SetUnitCamp(nCamp);
            }

        }

        #endregion

        #region 事件接口

        /// <summary>
        /// 用于血量发生变化事件
        /// </summary>
        public void HpChangeEvent()
        {
            BattleEventsLister.Instance.NotifyEventsCallback(BattleEventsEnum.EUnitHpChange, this);
        }
        #endregion

        #endregion

    }
}
