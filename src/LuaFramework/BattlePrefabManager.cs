/*
 * Keeps the battle scene's prefab pools and several caches of hidden, reusable battle objects in
 * one shared instance. Before a fight, the preload methods walk the own, enemy and extension
 * corps, the weapons and the current god hero through the config tables. They merge each soldier
 * model and its linked effects into BattlePrefabResInfo entries, with a count and a cap, and
 * collect every newly seen asset path. PreLoadBattlABRes loads those paths and flags a loading
 * step when done; after that, the Create*ToObjPool methods turn the entries into ObjectPoolManager
 * pools. During play, units, projectiles and effects come from per-name caches or from the pool,
 * and returned objects are parked out of view with their components off. Own-side (camp 1) pool
 * names carry a cached "Self" suffix from GetPoolName, so both sides can pool the same model
 * separately.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using DG.Tweening;
namespace LuaFramework
{
    public partial class BattlePrefabManager
    {	
		/// <summary>
		/// Combined path list that PreloadAllBattleABRes builds from the six per-group lists below;
		/// it is handed to PreLoadBattlABRes, whose completion callback empties it.
		/// </summary>
		private List<string> mPreaLoadABPathList;
		private List<string> mAllLoadABNameList;
		
		/// <summary>
		/// Asset paths gathered per group while parsing corps, weapons and gods. A path is appended
		/// only when its name is first added to the matching res-info dictionary, so within one
		/// dictionary each asset is listed once until that dictionary is cleared.
		/// </summary>
		private List<string> m_SelfUnitABPathList;
		private List<string> m_EnemyUnitABPathList;
		private List<string> m_SelfSkillsABPathList;
		private List<string> m_EnemySkillsABPathList;
		private List<string> m_CorpsExtABPathList;
		private List<string> m_WeaponGodSkillsABPathList;
		
		
		/// <summary>
		/// Preload needs keyed by model or preload-entry name. Each BattlePrefabResInfo carries the
		/// name, the resource path, the initial pool size (_count), the cap (_maxCount) and, for
		/// linked entries, a carried remainder (_countFlag) used by the countFlag grouping rule.
		/// </summary>
		private Dictionary<string, BattlePrefabResInfo> m_SelfUnitPrefabResInfoDic;
		private Dictionary<string, BattlePrefabResInfo> m_EnemyUnitPrefabResInfoDic;
		private Dictionary<string, BattlePrefabResInfo> m_SelfSkillsPrefabResInfoDic;
		private Dictionary<string, BattlePrefabResInfo> m_EnemySkillsPrefabResInfoDic;
		private Dictionary<string, BattlePrefabResInfo> m_CorpsDataExtResInfoDic;
		private Dictionary<string, BattlePrefabResInfo> m_WeaponSkillsPrefabResInfoDic;
		private Dictionary<string, BattlePrefabResInfo> m_GodSkillsPrefabResInfoDic;
		
		/// <summary>
		/// Each property returns the live dictionary rather than a copy, so a caller that adds or
		/// removes entries changes what the Create*ToObjPool and ClearBattlePreaLoadResDic methods
		/// later see.
		/// </summary>
		public Dictionary<string, BattlePrefabResInfo> SelfUnitPrefabResInfoDic
		{
			get	{ return m_SelfUnitPrefabResInfoDic;}
		}
		public Dictionary<string, BattlePrefabResInfo> EnemyUnitPrefabResInfoDic
		{
			get	{ return m_EnemyUnitPrefabResInfoDic;}
		}
		
		public Dictionary<string, BattlePrefabResInfo> SelfSkillsPrefabResInfoDic
		{
			get	{ return m_SelfSkillsPrefabResInfoDic;}
		}
		public Dictionary<string, BattlePrefabResInfo> EnemySkillsPrefabResInfoDic
		{
			get	{ return m_EnemySkillsPrefabResInfoDic;}
		}
		
		public Dictionary<string, BattlePrefabResInfo> CorpsDataExtResInfoDic
		{
			get	{ return m_CorpsDataExtResInfoDic;}
		}
		
		public Dictionary<string, BattlePrefabResInfo> WeaponSkillsPrefabResInfoDic
		{
			get	{ return m_WeaponSkillsPrefabResInfoDic;}
		}
		public Dictionary<string, BattlePrefabResInfo> GodSkillsPrefabResInfoDic
		{
			get	{ return m_GodSkillsPrefabResInfoDic;}
		}
        
        	
		
		/// <summary>
		/// Parking offset. Vector3.up * OutScreenPos is (0, -100, 0); the Return*ToOutScreen
		/// methods set a parked object's position to exactly that point, while GetBattlePoolObject
		/// and ReturnBattleObjectToPool shift y by 100 instead.
		/// </summary>
		private float OutScreenPos = -100f;
        /// <summary>
        /// Eagerly built shared instance; its construction runs initData, which registers the
        /// config and pool managers with AppFacade.
        /// </summary>
        private static readonly BattlePrefabManager _instance = new BattlePrefabManager();
        /// <summary>
        /// Layer given to objects parked by the Return*ToOutScreen methods; the matching Get
        /// methods put objects back on layer 0. The constructor and initData both reset it to 13.
        /// </summary>
        public int HideLayer = 13;
        /// <summary>
        /// 对象池队列
        /// </summary>
        private Dictionary<string, string> m_SelfPoolName;
        /// <summary>
        /// Registries of objects spawned by animation events, keyed first by the unit's model or
        /// pool name and then by effect name. Self entries feed CreateSelfAnimationEventsPrefab,
        /// and Other and Summon entries feed their own Create and Destory methods.
        /// </summary>
        private Dictionary<string, Dictionary<string, PreAntionEventInfo>> m_SelfPreAnimationEventNameDic;
        private Dictionary<string, Dictionary<string, PreAntionEventInfo>> m_OtherPreAnimationEventNameDic;
        private Dictionary<string, Dictionary<string, PreAntionEventInfo>> m_SummonPreAnimationEventNameDic;
        /// <summary>
        /// God hero effect resources keyed by hero id; initGodPrefabinfo fills it and
        /// CreateGodPrefabToPool turns it into pools.
        /// </summary>
        private Dictionary<int, Dictionary<string, PreAntionEventInfo>> m_GodPrefabNameDic;
        private Dictionary<string, Dictionary<string, PermanenPrefabInfo>> m_PermanenPrefabInfoDic;
        /// <summary>
        /// 单件模式
        /// </summary>
        public static BattlePrefabManager Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// 战斗单例构造函数
        /// </summary>
        public BattlePrefabManager()
        {
            // Initial capacities only spare early reallocation; the lists still grow past 100 or
            // 50 entries.
            activityObjList = new List<GameObject>(100);//set init size
            reActivityObjList = new List<GameObject>(100);//set init size
            reGodObjList = new List<GameObject>(50);//set init size
            HideLayer = 13;
            // initData runs inside the constructor, so the first touch of Instance registers
            // ConfigManager and ObjectPoolManager and creates the helper GameObject.
            initData();
        }

        ~BattlePrefabManager()
        {
        }

        /// <summary>
        /// Can be called again safely for the collections: each is created only when null, so
        /// existing contents survive a second call, while HideLayer and both manager references are
        /// reassigned every time.
        /// </summary>
        public void initData()
        {
            HideLayer = 13;
            // Both manager references are fetched through AddManager under fixed names; every pool
            // call in this class goes through objectPoolManager, so it must be set before any Get,
            // Return or Create method runs.
            m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            objectPoolManager = AppFacade.Instance.AddManager<ObjectPoolManager>("ObjectPoolManager");
            if (m_TrajectoryDic == null) { m_TrajectoryDic = new Dictionary<string, List<CProjectile>>(); }
            if (m_TrajectoryExDic == null) { m_TrajectoryExDic = new Dictionary<string, List<CProjectile_ex>>(); }

            if (m_ParticleSystemDic == null) { m_ParticleSystemDic = new Dictionary<string, List<MomentAnimator>>(); }
            if (m_unitDic == null) { m_unitDic = new Dictionary<string, Stack<CUnit>>(); }
            if (m_enemyUnitDic == null) { m_enemyUnitDic = new Dictionary<string, Stack<CUnit>>(); }
            if (m_StateEffectDic == null) { m_StateEffectDic = new Dictionary<string, List<StateBuffEffect>>(); }
            if (m_ActionEventsEffectDic == null) { m_ActionEventsEffectDic = new Dictionary<string, List<ActionEventsEffect>>(); }
            if (m_OutScreenObject_Temp == null) { m_OutScreenObject_Temp = new Dictionary<string, GameObject>(); }
            if (m_ModeEffectDic == null) { m_ModeEffectDic = new Dictionary<string, List<ModeEffect>>(); }

            if (m_BattleUIEffectObjsDic == null)
                m_BattleUIEffectObjsDic = new Dictionary<string, List<GameObject>>();

            if (m_SelfPoolName == null)
                m_SelfPoolName = new Dictionary<string, string>();
            if (m_SelfPreAnimationEventNameDic == null)
                m_SelfPreAnimationEventNameDic = new Dictionary<string, Dictionary<string, PreAntionEventInfo>>(); ;
            if (m_OtherPreAnimationEventNameDic == null)
                m_OtherPreAnimationEventNameDic = new Dictionary<string, Dictionary<string, PreAntionEventInfo>>(); ;
            if (m_SummonPreAnimationEventNameDic == null)
                m_SummonPreAnimationEventNameDic = new Dictionary<string, Dictionary<string, PreAntionEventInfo>>(); ;
          
            if (m_PermanenPrefabInfoDic == null)
                m_PermanenPrefabInfoDic = new Dictionary<string, Dictionary<string, PermanenPrefabInfo>>();
            if (m_GodPrefabNameDic == null)
                m_GodPrefabNameDic = new Dictionary<int, Dictionary<string, PreAntionEventInfo>>();
            if (mPreCorpsABResDic == null)
                mPreCorpsABResDic = new Dictionary<string, GameObject>();
            
            
            
            // The path lists and res-info dictionaries are created here; the preload methods add
            // to them without null checks, except for the path lists they clear themselves.
            if ( mPreaLoadABPathList == null)
				mPreaLoadABPathList = new List<string>();
			if (m_SelfUnitABPathList == null)
				m_SelfUnitABPathList = new List<string>();
			if (m_SelfSkillsABPathList == null)
				m_SelfSkillsABPathList = new List<string>();
			if (m_EnemyUnitABPathList == null)
				m_EnemyUnitABPathList = new List<string>();
			if (m_EnemySkillsABPathList == null)
				m_EnemySkillsABPathList = new List<string>();
			if (m_CorpsExtABPathList == null)
				m_CorpsExtABPathList = new List<string>();
			if (m_WeaponGodSkillsABPathList == null)
				m_WeaponGodSkillsABPathList = new List<string>();
			if (mAllLoadABNameList == null)
				mAllLoadABNameList = new List<string>();
			
			if (m_SelfUnitPrefabResInfoDic == null)
				m_SelfUnitPrefabResInfoDic = new Dictionary<string, BattlePrefabResInfo>();
			if (m_EnemyUnitPrefabResInfoDic == null)
				m_EnemyUnitPrefabResInfoDic = new Dictionary<string, BattlePrefabResInfo>();
			if (m_SelfSkillsPrefabResInfoDic == null)
				m_SelfSkillsPrefabResInfoDic = new Dictionary<string, BattlePrefabResInfo>();
			if (m_EnemySkillsPrefabResInfoDic == null)
				m_EnemySkillsPrefabResInfoDic = new Dictionary<string, BattlePrefabResInfo>();
			if (m_CorpsDataExtResInfoDic == null)
				m_CorpsDataExtResInfoDic = new Dictionary<string, BattlePrefabResInfo>();
			if (m_WeaponSkillsPrefabResInfoDic == null)
				m_WeaponSkillsPrefabResInfoDic = new Dictionary<string, BattlePrefabResInfo>();
			if (m_GodSkillsPrefabResInfoDic == null)
				m_GodSkillsPrefabResInfoDic = new Dictionary<string, BattlePrefabResInfo>();
			
			// The creation controller lives on a new scene GameObject. The Create*ToObjPool
			// methods repeat this check, because Unity's null comparison also reports a destroyed
			// component as null.
			if (mBattlePrefabCreateController == null)
			{
				GameObject go = new GameObject("BattlePrefabCreateController");
                mBattlePrefabCreateController = go.AddComponent<BattlePrefabCreateController>();
			}
			
            
        }

        /// <summary>
        /// Light reset. Self units cached in m_unitDic are popped and dropped from the dictionary
        /// without being returned to their pool, then the re-activity and god lists, UI effect
        /// records and self animation-event registry are emptied, and ObjectPoolManager is asked to
        /// update its pool sizes.
        /// </summary>
        public void ClearData()
        {
            if (m_unitDic != null && m_unitDic.Count > 0)
            {
                foreach (KeyValuePair<string, Stack<CUnit>> tempSAndStackUnit in m_unitDic)
                {
                    Stack<CUnit> tempStackCUnit = tempSAndStackUnit.Value;
                    while (tempStackCUnit.Count > 0)
                    {
                        if (tempStackCUnit != null)
                        {
                            CUnit tempCUnit = tempStackCUnit.Pop();
                            // Setting the local to null only drops this reference; the unit's
                            // GameObject stays in the scene.
                            tempCUnit = null;
                        }
                    }
                }
                m_unitDic.Clear();
            }

            if (reActivityObjList != null && reActivityObjList.Count > 0)
            {
                reActivityObjList.Clear();
            }
            if (reGodObjList != null && reGodObjList.Count > 0)
            {
                reGodObjList.Clear();
            }

            if (m_BattleUIEffectObjsDic != null && m_BattleUIEffectObjsDic.Count > 0)
            {
                m_BattleUIEffectObjsDic.Clear();
            }

            if (m_SelfPreAnimationEventNameDic != null && m_SelfPreAnimationEventNameDic.Count > 0)
            {
                m_SelfPreAnimationEventNameDic.Clear();
            }

            // Runs last, after the local records are emptied.
            objectPoolManager.UpdateObjectPoolSize();

        }

        /// <summary>
        /// Full teardown. It empties the enemy unit cache and every per-name projectile and effect
        /// cache, destroys tracked scene objects, then destroys animation-event, morale and preload
        /// pools and unloads corps resources. Self units in m_unitDic are not touched here;
        /// ReturnPrefab or ClearData handles those.
        /// </summary>
        public void Clear()
        {
            // Enemy stacks and the projectile and effect lists below are only emptied, not
            // destroyed. Objects in them that were first created through GetBattlePoolObject are
            // still in activityObjList, because the Return*ToOutScreen methods do not remove them,
            // so the destroy loop further down reaches them.
            foreach (KeyValuePair<string, Stack<CUnit>> tempSAndStackUnit in m_enemyUnitDic)
            {
                Stack<CUnit> tempStackCUnit = tempSAndStackUnit.Value;
                tempStackCUnit.Clear();
            }
            m_enemyUnitDic.Clear();
            foreach (KeyValuePair<string, List<CProjectile>> tempTrajectory in m_TrajectoryDic)
            {
                List<CProjectile> tempList = tempTrajectory.Value;
                tempList.Clear();
            }
            m_TrajectoryDic.Clear();
            foreach (KeyValuePair<string, List<CProjectile_ex>> tempTrajectory in m_TrajectoryExDic)
            {
                List<CProjectile_ex> tempList = tempTrajectory.Value;
                tempList.Clear();
            }
            m_TrajectoryExDic.Clear();
            foreach (KeyValuePair<string, List<MomentAnimator>> tempM in m_ParticleSystemDic)
            {
                List<MomentAnimator> tempList = tempM.Value;
                tempList.Clear();
            }
            m_ParticleSystemDic.Clear();
            foreach (KeyValuePair<string, List<StateBuffEffect>> tempM in m_StateEffectDic)
            {
                List<StateBuffEffect> tempList = tempM.Value;
                tempList.Clear();
            }
            m_StateEffectDic.Clear();
            foreach (KeyValuePair<string, List<ActionEventsEffect>> tempM in m_ActionEventsEffectDic)
            {
                List<ActionEventsEffect> tempList = tempM.Value;
                tempList.Clear();
            }
            m_ActionEventsEffectDic.Clear();
            foreach (KeyValuePair<string, List<ModeEffect>> tempM in m_ModeEffectDic)
            {
                List<ModeEffect> tempList = tempM.Value;
                tempList.Clear();
            }
            m_ModeEffectDic.Clear();
            // The Unity bool test skips entries that have already been destroyed, so an object
            // destroyed elsewhere does not cause a second Destroy call.
            foreach (GameObject tempActivityObj in activityObjList)
            {
                if (tempActivityObj)
                {
                    GameObject.DestroyObject(tempActivityObj);
                }
            }
            activityObjList.Clear();

            // Objects still registered through SetBattleOutScreenTemp and never fetched are
            // destroyed here.
            foreach (KeyValuePair<string, GameObject> tempActivityObj in m_OutScreenObject_Temp)
            {
                if (tempActivityObj.Value)
                {
                    GameObject.DestroyObject(tempActivityObj.Value);
                }
            }
            m_OutScreenObject_Temp.Clear();

           

            // The pools go after the scene objects are gone. The order among these calls matters
            // only for ClearBattlePreaLoadResDic, which must run before the next
            // PreloadAllBattleABRes rebuilds the dictionaries.
            DestoryOtherAnimationEventsPrefab();
            DestorySummonAnimationEventsPrefab();
            ClearPreCorpsABResDic();
            ClearBattlePreaLoadResDic();
            DestoryOtherPrefabObj();
            ReturnBattleUIEffectDicToPool();
        }
		
		/// <summary>
		/// For the self-skill, enemy-skill, enemy-unit, corps-extension and weapon dictionaries it
		/// destroys the pool named by each entry's _modeName, then empties the dictionary. The
		/// self-unit and god-skill dictionaries are only emptied, so their pools stay in
		/// ObjectPoolManager.
		/// </summary>
		public void ClearBattlePreaLoadResDic()
		{
            if (m_SelfSkillsPrefabResInfoDic != null
                && m_SelfSkillsPrefabResInfoDic.Count > 0)
            {
                foreach (KeyValuePair<string, BattlePrefabResInfo> tempPair in m_SelfSkillsPrefabResInfoDic)
                {
                    string tempPath = tempPair.Key;
                    BattlePrefabResInfo tempInfo = tempPair.Value;
                    string tempName = tempInfo._modeName;
                    // Each dictionary key equals the entry's _modeName, and the pools for these
                    // groups are created under that same unsuffixed name, so destroying by
                    // _modeName reaches them; self-unit pools carry the "Self" suffix and are
                    // handled apart.
                    BattlePrefabManager.Instance.DestroyBattleObjectToPool(tempName);
                    tempInfo = null;
                }
                m_SelfSkillsPrefabResInfoDic.Clear();
            }
			if (m_EnemySkillsPrefabResInfoDic != null
                && m_EnemySkillsPrefabResInfoDic.Count > 0)
            {
                foreach (KeyValuePair<string, BattlePrefabResInfo> tempPair in m_EnemySkillsPrefabResInfoDic)
                {
                    string tempPath = tempPair.Key;
                    BattlePrefabResInfo tempInfo = tempPair.Value;
                    string tempName = tempInfo._modeName;
                    BattlePrefabManager.Instance.DestroyBattleObjectToPool(tempName);
                    tempInfo = null;
                }
                m_EnemySkillsPrefabResInfoDic.Clear();
            }
			if (m_EnemyUnitPrefabResInfoDic != null
                && m_EnemyUnitPrefabResInfoDic.Count > 0)
            {
                foreach (KeyValuePair<string, BattlePrefabResInfo> tempPair in m_EnemyUnitPrefabResInfoDic)
                {
                    string tempPath = tempPair.Key;
                    BattlePrefabResInfo tempInfo = tempPair.Value;
                    string tempName = tempInfo._modeName;
                    BattlePrefabManager.Instance.DestroyBattleObjectToPool(tempName);
                    tempInfo = null;
                }
                m_EnemyUnitPrefabResInfoDic.Clear();
            }
			if (m_CorpsDataExtResInfoDic != null
                && m_CorpsDataExtResInfoDic.Count > 0)
            {
                foreach (KeyValuePair<string, BattlePrefabResInfo> tempPair in m_CorpsDataExtResInfoDic)
                {
                    string tempPath = tempPair.Key;
                    BattlePrefabResInfo tempInfo = tempPair.Value;
                    string tempName = tempInfo._modeName;
                    BattlePrefabManager.Instance.DestroyBattleObjectToPool(tempName);
                    tempInfo = null;
                }
                m_CorpsDataExtResInfoDic.Clear();
            }
			if (m_SelfUnitPrefabResInfoDic != null
                && m_SelfUnitPrefabResInfoDic.Count > 0)
            {
                m_SelfUnitPrefabResInfoDic.Clear();
            }

            if (m_WeaponSkillsPrefabResInfoDic != null
                && m_WeaponSkillsPrefabResInfoDic.Count > 0)
            {
                foreach (KeyValuePair<string, BattlePrefabResInfo> tempPair in m_WeaponSkillsPrefabResInfoDic)
                {
                    string tempPath = tempPair.Key;
                    BattlePrefabResInfo tempInfo = tempPair.Value;
                    string tempName = tempInfo._modeName;
                    BattlePrefabManager.Instance.DestroyBattleObjectToPool(tempName);
                    tempInfo = null;
                }
                m_WeaponSkillsPrefabResInfoDic.Clear();
            }

            // Emptied without destroying pools; CreateWeaponAndGodPrefabToPoll creates those pools
            // under the same keys.
            if (m_GodSkillsPrefabResInfoDic != null
              && m_GodSkillsPrefabResInfoDic.Count > 0)
            {
       

                m_GodSkillsPrefabResInfoDic.Clear();
            }
        }

        /// <summary>
        /// Gives cached units and tracked objects back to ObjectPoolManager. Self units are drained
        /// from m_unitDic with their renderer and animator turned back on, re-activity objects go
        /// to the Self-suffixed pool of their name, and god objects go to the pool of their name
        /// without a suffix.
        /// </summary>
        public void ReturnPrefab()
        {
            foreach (KeyValuePair<string, Stack<CUnit>> tempSAndStackUnit in m_unitDic)
            {
                Stack<CUnit> tempStackCUnit = tempSAndStackUnit.Value;
                while (tempStackCUnit.Count > 0)
                {
                    if (tempStackCUnit != null)
                    {
                        CUnit tempCUnit = tempStackCUnit.Pop();
                        
                        // The GameObject is taken before RemoveComponent and before the reference
                        // is dropped, because it is still needed for the release call below.
                        GameObject tempGameObject = tempCUnit.gameObject;
                        tempCUnit.SetSkinnedMeshRenderer(true);
                        tempCUnit.GetStatusManager().ani.enabled = true;
                        tempCUnit.RemoveComponent();
                        tempCUnit = null;
                        // The dictionary key is already the suffixed pool name. A unit parked at y
                        // = -100 leaves ReturnBattleObjectToPool at y = -200, because that method
                        // shifts y down by another 100.
                        ReturnBattleObjectToPool(tempSAndStackUnit.Key, tempGameObject);
                    }
                }
            }
            m_unitDic.Clear();

            foreach (GameObject go in reActivityObjList)
            {
                if (go != null)
                {
                    string tempStr = go.name;
                    // Camp 1 is fixed, so every re-activity object is released into the "Self"
                    // variant of its pool; for example "ArcherSelf" for an object named
                    // "Archer(Clone)".
                    int tempPlayspace = 1;
                    tempStr = SimplificationClone(ref tempStr);
                    GetPoolName(ref tempStr, tempPlayspace);
                    ReturnBattleObjectToPool(tempStr, go);
                }
            }
            reActivityObjList.Clear();
            // God objects come in through GetGodPrefabFromPool under their plain pool names, so
            // only the clone suffix is stripped here.
            foreach (GameObject go in reGodObjList)
            {
                if (go != null)
                {
                    string tempStr = go.name;
                    tempStr = SimplificationClone(ref tempStr);
                    ReturnBattleObjectToPool(tempStr, go);

                }
            }
            reGodObjList.Clear();
        }

        /// <summary>
        /// Strips Unity's "(Clone)" suffix from the last occurrence onward and writes the result
        /// back through ref as well as returning it; "Archer(Clone)" becomes "Archer". A name
        /// starting with "(Clone)" has index 0 and is left unchanged, because the test is &gt; 0.
        /// </summary>
        private string SimplificationClone(ref string infoStr)
        {
            int tempLastIndex = infoStr.LastIndexOf("(Clone)");
            if (tempLastIndex > 0)
            {
                infoStr = infoStr.Substring(0, tempLastIndex);
            }
            return infoStr;
        }

        /// <summary>
        /// Returns a hidden cached unit when one exists for the pool name; otherwise it falls back
        /// to ObjectPoolManager. A reused unit keeps its parked position, so the caller has to
        /// place it. Objects from the fallback are not recorded in activityObjList.
        /// </summary>
        public GameObject GetUnitToOutScreen(string modeName, int camp)
        {
            // For camp 1 this turns "Archer" into "ArcherSelf", the key ReturnUnitToOutScreen used
            // when it cached the unit; other camps leave the name as it is.
            GetPoolName(ref modeName, camp);
            GameObject tempGameObject = null;
            if (camp == 1)
            {
                if (m_unitDic != null && m_unitDic.ContainsKey(modeName))
                {
                    if (m_unitDic[modeName].Count > 0)
                    {
                        // Stack order means the most recently parked unit comes back first.
                        // Re-enabling the component, layer 0 and the animator undoes exactly what
                        // ReturnUnitToOutScreen switched off.
                        CUnit tempUnit = m_unitDic[modeName].Pop();
                        tempGameObject = tempUnit.gameObject;
                        tempUnit.enabled = true;
                        tempUnit.gameObject.layer = 0;
                        tempUnit.GetStatusManager().ani.enabled = true;
                        return tempGameObject;
                    }
                    else
                    {
                        return objectPoolManager.GetObject(modeName);
                    }
                }
                else
                {
                    return objectPoolManager.GetObject(modeName);
                }
            }
            else
            {
                if (m_enemyUnitDic != null && m_enemyUnitDic.ContainsKey(modeName))
                {
                    if (m_enemyUnitDic[modeName].Count > 0)
                    {
                        CUnit tempUnit = m_enemyUnitDic[modeName].Pop();
                        tempGameObject = tempUnit.gameObject;
                        tempUnit.enabled = true;
                        tempUnit.gameObject.layer = 0;
                        tempUnit.GetStatusManager().ani.enabled = true;
                        return tempGameObject;
                    }
                    else
                    {
                        return objectPoolManager.GetObject(modeName);
                    }
                }
                else
                {
                    return objectPoolManager.GetObject(modeName);
                }
            }
        }

        
        /// <summary>
        /// Parks a unit for reuse instead of releasing it to the pool. Non-support camp 1 units go
        /// to m_unitDic under the Self-suffixed name; every other unit, including support units of
        /// camp 1, goes to m_enemyUnitDic. Support units keep their unsuffixed name.
        /// </summary>
        public void ReturnUnitToOutScreen(string modeName, CUnit nUnit)
        {
            // The clone suffix is stripped first, so a unit named "Archer(Clone)" is cached under
            // "Archer" or "ArcherSelf", matching the names GetUnitToOutScreen computes.
            modeName = SimplificationClone(ref modeName);
            string tempModeName = modeName;
            if (!nUnit.GetAttributeManager().GetSupportUnit())
            {
                GetPoolName(ref tempModeName, nUnit.GetAttributeManager().GetCamp());
            }
            // A missing key creates an empty stack and recurses once; the second pass finds the
            // key and parks the unit. The raw modeName is passed, not the suffixed one, so
            // GetPoolName still finds the same cached "Self" mapping.
            if (nUnit.GetAttributeManager().GetCamp() == 1
              && !nUnit.GetAttributeManager().GetSupportUnit())
            {
                if (m_unitDic != null && m_unitDic.ContainsKey(tempModeName))
                {
                    nUnit.gameObject.transform.position = Vector3.up * OutScreenPos;
                    nUnit.enabled = false;
                    nUnit.gameObject.layer = HideLayer;
                    nUnit.GetStatusManager().ani.enabled = false;
                    m_unitDic[tempModeName].Push(nUnit);
                }
                else
                {
                    // The dictionaries are created by initData, so the Add calls here assume it
                    // has already run.
                    Stack<CUnit> unitStack = new Stack<CUnit>();
                    m_unitDic.Add(tempModeName, unitStack);
                    ReturnUnitToOutScreen(modeName, nUnit);
                }
            }
            else
            {
                if (m_enemyUnitDic != null && m_enemyUnitDic.ContainsKey(tempModeName))
                {
                    nUnit.gameObject.transform.position = Vector3.up * OutScreenPos;
                    nUnit.enabled = false;
                    nUnit.gameObject.layer = HideLayer;
                    nUnit.GetStatusManager().ani.enabled = false;
                    m_enemyUnitDic[tempModeName].Push(nUnit);
                }
                else
                {
                    Stack<CUnit> unitStack = new Stack<CUnit>();
                    m_enemyUnitDic.Add(tempModeName, unitStack);
                    ReturnUnitToOutScreen(modeName, nUnit);
                }
            }
        }
      
        /// <summary>
        /// Reuses the first cached MomentAnimator for this pool name. If none is cached, it pulls a
        /// new object from the pool, lifts it by 100 and tracks it in activityObjList. It returns
        /// null when the pool yields nothing, and GetComponent returns null when the prefab has no
        /// MomentAnimator.
        /// </summary>
        public MomentAnimator GetMomentAnimatorToOutScreen(string poolName)
        {
            if (m_ParticleSystemDic != null && m_ParticleSystemDic.ContainsKey(poolName))
            {
                if (m_ParticleSystemDic[poolName].Count > 0)
                {
                    // Index 0 is taken and List.Remove then drops that same first element, which
                    // shifts the rest of the list down by one.
                    MomentAnimator tempParticleSystem = m_ParticleSystemDic[poolName][0];
                    tempParticleSystem.enabled = true;
                    m_ParticleSystemDic[poolName].Remove(tempParticleSystem);
                    return tempParticleSystem;
                }
                else
                {
                    GameObject tempGameObject = GetBattlePoolObject(poolName);
                    if (tempGameObject == null) { return null; }
                    activityObjList.Add(tempGameObject);
                    return tempGameObject.GetComponent<MomentAnimator>();
                }
            }
            else
            {
                GameObject go = GetBattlePoolObject(poolName);
                if (go == null) { return null; }
                activityObjList.Add(go);
                return go.GetComponent<MomentAnimator>();
            }
        }

        /// <summary>
        /// Parks the animator at (0, -100, 0), disables it and caches it under the pool name.
        /// Unlike the other Return methods, it leaves the layer unchanged, and it keeps the object
        /// in activityObjList, so Clear later destroys it.
        /// </summary>
        public void ReturnMomentAnimatorToOutScreen(string poolName, MomentAnimator nMomentAnimator)
        {
            if (m_ParticleSystemDic != null && m_ParticleSystemDic.ContainsKey(poolName))
            {
                nMomentAnimator.gameObject.transform.position = Vector3.up * OutScreenPos;
                nMomentAnimator.enabled = false;
                m_ParticleSystemDic[poolName].Add(nMomentAnimator);
            }
            else if (m_ParticleSystemDic != null)
            {
                // The empty list is registered first, and the recursive call then takes the
                // ContainsKey branch and parks the object.
                List<MomentAnimator> tempParticleSystemList = new List<MomentAnimator>();
                m_ParticleSystemDic.Add(poolName, tempParticleSystemList);
                ReturnMomentAnimatorToOutScreen(poolName, nMomentAnimator);
            }
        }

        /// <summary>
        /// Same reuse-or-create path as GetMomentAnimatorToOutScreen, except that a reused effect
        /// is also moved back to layer 0. A freshly pooled one keeps whatever layer its prefab has.
        /// </summary>
        public StateBuffEffect GetStateBuffEffectToOutScreen(string poolName)
        {
            if (m_StateEffectDic != null && m_StateEffectDic.ContainsKey(poolName))
            {
                if (m_StateEffectDic[poolName].Count > 0)
                {
                    StateBuffEffect temp = m_StateEffectDic[poolName][0];
                    temp.enabled = true;
                    temp.gameObject.layer = 0;
                    m_StateEffectDic[poolName].Remove(temp);
                    return temp;
                }
                else
                {
                    GameObject tempGameObject = GetBattlePoolObject(poolName);
                    if (tempGameObject == null) { return null; }
                    activityObjList.Add(tempGameObject);
                    return tempGameObject.GetComponent<StateBuffEffect>();
                }
            }
            else
            {
                GameObject go = GetBattlePoolObject(poolName);
                if (go == null) { return null; }
                activityObjList.Add(go);
                return go.GetComponent<StateBuffEffect>();
            }
        }

        /// <summary>
        /// Parks a buff effect at (0, -100, 0) on HideLayer with the component disabled and caches
        /// it by pool name; a missing key is registered, and the call recurses once.
        /// </summary>
        public void ReturnStateBuffEffectToOutScreen(string poolName, StateBuffEffect nStateBuffEffect)
        {
            if (m_StateEffectDic != null && m_StateEffectDic.ContainsKey(poolName))
            {
                nStateBuffEffect.gameObject.transform.position = Vector3.up * OutScreenPos;
                nStateBuffEffect.enabled = false;
                nStateBuffEffect.gameObject.layer = HideLayer;
                m_StateEffectDic[poolName].Add(nStateBuffEffect);
            }
            else
            {
                List<StateBuffEffect> tempStateBuffEffectList = new List<StateBuffEffect>();
                m_StateEffectDic.Add(poolName, tempStateBuffEffectList);
                ReturnStateBuffEffectToOutScreen(poolName, nStateBuffEffect);
            }
        }

        /// <summary>
        /// Like the other Get methods, but it also enables the component and sets layer 0 on
        /// freshly pooled objects. When the object has no ActionEventsEffect, it still goes into
        /// activityObjList and null is returned. The camp argument is not used to choose the cache.
        /// </summary>
        public ActionEventsEffect GetActionEventsEffectToOutScreen(string poolName, int camp)
        {
            if (m_ActionEventsEffectDic != null && m_ActionEventsEffectDic.ContainsKey(poolName))
            {
                if (m_ActionEventsEffectDic[poolName].Count > 0)
                {
                    ActionEventsEffect temp = m_ActionEventsEffectDic[poolName][0];
                    temp.enabled = true;
                    temp.gameObject.layer = 0;
                    m_ActionEventsEffectDic[poolName].Remove(temp);
                    return temp;
                }
                else
                {
						
                    GameObject tempGameObject = GetBattlePoolObject(poolName);
                    if (tempGameObject == null) { return null; }
                    ActionEventsEffect tempActionEventsEffect = tempGameObject.GetComponent<ActionEventsEffect>();
                    if (tempActionEventsEffect != null)
                    {
                        tempActionEventsEffect.enabled = true;
                        tempActionEventsEffect.gameObject.layer = 0;
                    }
                    activityObjList.Add(tempGameObject);
                    return tempActionEventsEffect;
                }
            }
            else
            {
                GameObject go = GetBattlePoolObject(poolName);
                if (go == null) { return null; }
                ActionEventsEffect temp = go.GetComponent<ActionEventsEffect>();
                if (temp != null)
                {
                    temp.enabled = true;
                    temp.gameObject.layer = 0;
                }
                activityObjList.Add(go);
                return temp;
            }
        }

        /// <summary>
        /// Disables, hides and parks the effect, then caches it by pool name alone, so effects of
        /// both camps share one list per name.
        /// </summary>
        public void ReturnActionEventsEffectToOutScreen(string poolName, ActionEventsEffect nActionEventsEffect, int camp)
        {
            if (m_ActionEventsEffectDic != null && m_ActionEventsEffectDic.ContainsKey(poolName))
            {
                nActionEventsEffect.enabled = false;
                nActionEventsEffect.gameObject.layer = HideLayer;
                nActionEventsEffect.gameObject.transform.position = Vector3.up * OutScreenPos;
                m_ActionEventsEffectDic[poolName].Add(nActionEventsEffect);
            }
            else
            {
                List<ActionEventsEffect> tempActionEventsEffectList = new List<ActionEventsEffect>();
                m_ActionEventsEffectDic.Add(poolName, tempActionEventsEffectList);
                ReturnActionEventsEffectToOutScreen(poolName, nActionEventsEffect, camp);
            }
        }

        /// <summary>
        /// Reuse-or-create for ModeEffect. A cached entry is re-enabled on layer 0; a new one comes
        /// from GetBattlePoolObject, is tracked in activityObjList, and is returned as its
        /// ModeEffect component, or null.
        /// </summary>
        public ModeEffect GetModeEffectToOutScreen(string poolName)
        {
            if (m_ModeEffectDic != null && m_ModeEffectDic.ContainsKey(poolName))
            {
                if (m_ModeEffectDic[poolName].Count > 0)
                {
                    ModeEffect temp = m_ModeEffectDic[poolName][0];
                    temp.enabled = true;
                    temp.gameObject.layer = 0;
                    m_ModeEffectDic[poolName].Remove(temp);
                    return temp;
                }
                else
                {
                    GameObject tempGameObject = GetBattlePoolObject(poolName);
                    if (tempGameObject == null) { return null; }
                    activityObjList.Add(tempGameObject);
                    return tempGameObject.GetComponent<ModeEffect>();
                }
            }
            else
            {
                GameObject go = GetBattlePoolObject(poolName);
                if (go == null) { return null; }
                activityObjList.Add(go);
                return go.GetComponent<ModeEffect>();
            }
        }

        /// <summary>
        /// Parks a ModeEffect like ReturnActionEventsEffectToOutScreen; the first return for a name
        /// creates its list and recurses once.
        /// </summary>
        public void ReturnModeEffectToOutScreen(string poolName, ModeEffect nModeEffect)
        {
            if (m_ModeEffectDic != null && m_ModeEffectDic.ContainsKey(poolName))
            {
                nModeEffect.enabled = false;
                nModeEffect.gameObject.layer = HideLayer;
                nModeEffect.gameObject.transform.position = Vector3.up * OutScreenPos;
                m_ModeEffectDic[poolName].Add(nModeEffect);
            }
            else
            {
                List<ModeEffect> tempModeEffectList = new List<ModeEffect>();
                m_ModeEffectDic.Add(poolName, tempModeEffectList);
                ReturnModeEffectToOutScreen(poolName, nModeEffect);
            }
        }

        /// <summary>
        /// Caches a projectile by pool name after calling its own SetLayer with HideLayer, parking
        /// it at (0, -100, 0) and disabling it. Its GameObject stays in activityObjList if it came
        /// from GetBattlePoolObject.
        /// </summary>
        public void ReturnBattleObjectToOutScreen(string poolName, CProjectile nProjectile)
        {
            if (m_TrajectoryDic != null && m_TrajectoryDic.ContainsKey(poolName))
            {
                nProjectile.SetLayer(HideLayer);
                nProjectile.gameObject.transform.position = Vector3.up * OutScreenPos;
                nProjectile.enabled = false;
                m_TrajectoryDic[poolName].Add(nProjectile);
            }
            else
            {
                List<CProjectile> tempTrajectoryList = new List<CProjectile>();
                m_TrajectoryDic.Add(poolName, tempTrajectoryList);
                ReturnBattleObjectToOutScreen(poolName, nProjectile);
            }
        }

        /// <summary>
        /// Returns a cached projectile when the name has one, re-enabled and put through
        /// SetLayer(0); otherwise it takes a new pooled object and logs the pool name when the pool
        /// returns nothing.
        /// </summary>
        public CProjectile GetBattlePoolObjectToOutScreen(string poolName)
        {
            if (m_TrajectoryDic != null && m_TrajectoryDic.ContainsKey(poolName))
            {
                if (m_TrajectoryDic[poolName].Count > 0)
                {
                    CProjectile temp = m_TrajectoryDic[poolName][0];
                    temp.enabled = true;
                    temp.SetLayer(0);
                    m_TrajectoryDic[poolName].Remove(temp);
                    return temp;
                }
                else
                {
                    GameObject tempGameObject = GetBattlePoolObject(poolName);
                    if (tempGameObject == null)
                    {
                        Debug.Log("GetBattlePoolObjectToOutScreen == null, name = " + poolName);
                        return null;
                    }
                    activityObjList.Add(tempGameObject);
                    return tempGameObject.GetComponent<CProjectile>();
                }
            }
            else
            {
                GameObject go = GetBattlePoolObject(poolName);
                if (go == null)
                {
                    Debug.Log("GetBattlePoolObjectToOutScreen == null, name = " + poolName);
                    return null;
                }
                activityObjList.Add(go);
                return go.GetComponent<CProjectile>();
            }
        }


        /// <summary>
        /// Same parking rules as ReturnBattleObjectToOutScreen, kept in the separate
        /// m_TrajectoryExDic cache for CProjectile_ex.
        /// </summary>
        public void ReturnBattleObjectExToOutScreen(string poolName, CProjectile_ex nProjectile)
        {
            if (m_TrajectoryExDic != null && m_TrajectoryExDic.ContainsKey(poolName))
            {
                nProjectile.SetLayer(HideLayer);
                nProjectile.gameObject.transform.position = Vector3.up * OutScreenPos;
                nProjectile.enabled = false;
                m_TrajectoryExDic[poolName].Add(nProjectile);
            }
            else
            {
                List<CProjectile_ex> tempTrajectoryList = new List<CProjectile_ex>();
                m_TrajectoryExDic.Add(poolName, tempTrajectoryList);
                ReturnBattleObjectExToOutScreen(poolName, nProjectile);
            }
        }

        /// <summary>
        /// CProjectile_ex counterpart of GetBattlePoolObjectToOutScreen, drawing only from
        /// m_TrajectoryExDic; it returns null without logging when the pool gives nothing.
        /// </summary>
        public CProjectile_ex GetBattleExPoolObjectToOutScreen(string poolName)
        {
            if (m_TrajectoryExDic != null && m_TrajectoryExDic.ContainsKey(poolName))
            {
                if (m_TrajectoryExDic[poolName].Count > 0)
                {
                    CProjectile_ex temp = m_TrajectoryExDic[poolName][0];
                    temp.enabled = true;
                    temp.SetLayer(0);
                    m_TrajectoryExDic[poolName].Remove(temp);
                    return temp;
                }
                else
                {
                    GameObject tempGameObject = GetBattlePoolObject(poolName);
                    if (tempGameObject == null) { return null; }
                    activityObjList.Add(tempGameObject);
                    return tempGameObject.GetComponent<CProjectile_ex>();
                }
            }
            else
            {
                GameObject go = GetBattlePoolObject(poolName);
                if (go == null) { return null; }
                activityObjList.Add(go);
                return go.GetComponent<CProjectile_ex>();
            }
        }

        /// <summary>
        /// Registers an object under a key once; a second call with the same key is ignored, so the
        /// first registered object wins.
        /// </summary>
        public void SetBattleOutScreenTemp(string str, GameObject go)
        {
            if (m_OutScreenObject_Temp != null && !m_OutScreenObject_Temp.ContainsKey(str))
            {
                m_OutScreenObject_Temp.Add(str, go);
            }
        }

        /// <summary>
        /// Hands back and unregisters the object for a key, parked at (0, -100, 0) and deactivated,
        /// so the caller must reactivate and place it. It returns null when the key is unknown.
        /// </summary>
        public GameObject GetBattleOutScreenTemp(string str)
        {
            GameObject tempGameObject = null;
            if (m_OutScreenObject_Temp != null && m_OutScreenObject_Temp.ContainsKey(str))
            {
                tempGameObject = m_OutScreenObject_Temp[str];
                tempGameObject.transform.position = Vector3.up * OutScreenPos;
                tempGameObject.SetActive(false);
                m_OutScreenObject_Temp.Remove(str);
                return tempGameObject;
            }
            else
            {
                return tempGameObject;
            }
        }

        /// <summary>
        /// Lets callers test for a key without GetBattleOutScreenTemp's side effect of removing and
        /// deactivating the object.
        /// </summary>
        public bool IsBattleOutScreenTempExist(string str)
        {
            if (m_OutScreenObject_Temp != null && m_OutScreenObject_Temp.ContainsKey(str))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Enumerating a Transform yields only its direct children, so the root object and deeper
        /// descendants keep their layers; for example a grandchild particle stays on its old layer.
        /// </summary>
        public void SetLayer(GameObject go, int layer)
        {
            if (go != null)
            {
                foreach (Transform tran in go.transform)
                {
                    if (tran != null && tran.gameObject != null)
                    {
                        tran.gameObject.layer = layer;
                    }
                }
            }
        }

        public void PreLoadBattleUIEffect()
        {
        }

        /// <summary>
        /// Six morale effect pools, each starting with one object and capped at 99, created under
        /// their plain names. DestoryOtherPrefabObj destroys the same six names, so any name added
        /// here must be added there too.
        /// </summary>
        public void LoadOhterPrefabObj()
        {
            CreateBattleObjPool("FX_UI_MoraleUP_01", "Animation/effect/FX_UI_MoraleUP_01", 1, 99);
            CreateBattleObjPool("FX_UI_MoraleUP_02", "Animation/effect/FX_UI_MoraleUP_02", 1, 99);
            CreateBattleObjPool("FX_UI_MoraleUP_03", "Animation/effect/FX_UI_MoraleUP_03", 1, 99);
            CreateBattleObjPool("FX_UI_MoraleDOWN_01", "Animation/effect/FX_UI_MoraleDOWN_01", 1, 99);
            CreateBattleObjPool("FX_UI_MoraleDOWN_02", "Animation/effect/FX_UI_MoraleDOWN_02", 1, 99);
            CreateBattleObjPool("FX_UI_MoraleDOWN_03", "Animation/effect/FX_UI_MoraleDOWN_03", 1, 99);
        }

        public void DestoryOtherPrefabObj()
        {
            DestroyBattleObjectToPool("FX_UI_MoraleUP_01");
            DestroyBattleObjectToPool("FX_UI_MoraleUP_02");
            DestroyBattleObjectToPool("FX_UI_MoraleUP_03");
            DestroyBattleObjectToPool("FX_UI_MoraleDOWN_01");
            DestroyBattleObjectToPool("FX_UI_MoraleDOWN_02");
            DestroyBattleObjectToPool("FX_UI_MoraleDOWN_03");
        }



        //battle scene score effect
        public GameObject GetBattleUIEffectObject(string poolName)
        {
            // Takes an object from the named pool, lifts it out of the parked band by adding 100
            // to y, and records it under the pool name in m_BattleUIEffectObjsDic. A null list
            // stored under that name is replaced with a new one before the add.
            GameObject tempObject = objectPoolManager.GetObject(poolName);
            if (tempObject != null)
            {
                // Subtracting Vector3.up * -100 adds 100 to y, which undoes the 100 that
                // ReturnBattleObjectToPool takes off.
                tempObject.transform.position -= Vector3.up * OutScreenPos;
                if (m_BattleUIEffectObjsDic == null)
                    m_BattleUIEffectObjsDic = new Dictionary<string, List<GameObject>>();
                if (!m_BattleUIEffectObjsDic.ContainsKey(poolName))
                {
                    List<GameObject> tempList = new List<GameObject>();
                    tempList.Add(tempObject);
                    m_BattleUIEffectObjsDic.Add(poolName, tempList);
                }
                else
                {
                    List<GameObject> tempList = m_BattleUIEffectObjsDic[poolName];
                    if (tempList == null)
                    {
                        tempList = new List<GameObject>();
                    }
                    tempList.Add(tempObject);
                    m_BattleUIEffectObjsDic[poolName] = tempList;

                }
            }
            return tempObject;
        }


        public void ReturnBattleUIEffectDicToPool()
        {
        }

        public void DestoryBattleUIEffectStack()
        {
        }

        /// <summary>
        /// Copies the objects of an existing pool into the UI effect records: GetOPoolObject fills
        /// the list passed by ref, and the result is stored under the pool name. Nothing happens
        /// when ObjectPoolManager has no pool of that name.
        /// </summary>
        private void GetPoolObj(string poolName)
        {
            GameObjectPool gameObjectPool = objectPoolManager.GetPool(poolName);
            if (gameObjectPool != null)
            {
                if (m_BattleUIEffectObjsDic == null)
                    m_BattleUIEffectObjsDic = new Dictionary<string, List<GameObject>>();
                if (!m_BattleUIEffectObjsDic.ContainsKey(poolName))
                {
                    List<GameObject> objsInPool = new List<GameObject>();
                    gameObjectPool.GetOPoolObject(ref objsInPool, poolName);
                    m_BattleUIEffectObjsDic.Add(poolName, objsInPool);
                }
                else
                {
                    List<GameObject> tempList = m_BattleUIEffectObjsDic[poolName];
                    if (tempList == null)
                    {
                        tempList = new List<GameObject>();
                    }
                    gameObjectPool.GetOPoolObject(ref tempList, poolName);
                    m_BattleUIEffectObjsDic[poolName] = tempList;

                }
            }
        }


        /// <summary>
        /// battle scene prefab pool
        /// </summary>

        public void CreateSelfAnimationEventsPrefab()
        {
            // Creates one pool per registered self animation-event effect, sized by its _count and
            // _maxCount. Camp 1 is passed, so each pool name gets the "Self" suffix, for example
            // "SparkSelf".
            if (m_SelfPreAnimationEventNameDic != null && m_SelfPreAnimationEventNameDic.Count > 0)
            {
                foreach (KeyValuePair<string, Dictionary<string, PreAntionEventInfo>> tempInfoDic in m_SelfPreAnimationEventNameDic)
                {
                    Dictionary<string, PreAntionEventInfo> tempPreAntionEventInfoDic = tempInfoDic.Value;
                    foreach (KeyValuePair<string, PreAntionEventInfo> tempInfo in tempPreAntionEventInfoDic)
                    {
                        string tempPrefabName = tempInfo.Value._modeName;
                        string tempPath = tempInfo.Value._modePath;
                        int count = tempInfo.Value._count;
                        int maxCount = tempInfo.Value._maxCount;
                        GameObject tempPrefab = null;
                        CreateBattleObjPool(tempPrefabName, tempPath, count, maxCount, ref tempPrefab, 1);
                    }

                }
            }
        }

        /// <summary>
        /// Creates the summon effect pools. Camp 2 is passed so GetPoolName leaves the name
        /// unchanged; the stored _modeName already carries any "Self" suffix added by
        /// UpdatePreAnimationEventNameDicForCamp.
        /// </summary>
        public void CreateSummonAnimationEventsPrefab()
        {
            if (m_SummonPreAnimationEventNameDic != null && m_SummonPreAnimationEventNameDic.Count > 0)
            {
                foreach (KeyValuePair<string, Dictionary<string, PreAntionEventInfo>> tempInfoDic in m_SummonPreAnimationEventNameDic)
                {
                    Dictionary<string, PreAntionEventInfo> tempPreAntionEventInfoDic = tempInfoDic.Value;
                    foreach (KeyValuePair<string, PreAntionEventInfo> tempInfo in tempPreAntionEventInfoDic)
                    {
                        string tempPrefabName = tempInfo.Value._modeName;
                        string tempPath = tempInfo.Value._modePath;
                        int count = tempInfo.Value._count;
                        int maxCount = tempInfo.Value._maxCount;
                        GameObject tempPrefab = null;
                        CreateBattleObjPool(tempPrefabName, tempPath, count, maxCount, ref tempPrefab, 2);
                    }

                }
            }
        }

        /// <summary>
        /// Creates pools for effects registered by OtherPrefabAnimationEventsList under their plain
        /// names, because camp 2 does not add a suffix.
        /// </summary>
        public void CreateOtherAnimationEventsPrefab()
        {
            if (m_OtherPreAnimationEventNameDic != null && m_OtherPreAnimationEventNameDic.Count > 0)
            {
                foreach (KeyValuePair<string, Dictionary<string, PreAntionEventInfo>> tempInfoDic in m_OtherPreAnimationEventNameDic)
                {
                    Dictionary<string, PreAntionEventInfo> tempPreAntionEventInfoDic = tempInfoDic.Value;
                    foreach (KeyValuePair<string, PreAntionEventInfo> tempInfo in tempPreAntionEventInfoDic)
                    {
                        string tempPrefabName = tempInfo.Value._modeName;
                        string tempPath = tempInfo.Value._modePath;
                        int count = tempInfo.Value._count;
                        int maxCount = tempInfo.Value._maxCount;
                        GameObject tempPrefab = null;
                        CreateBattleObjPool(tempPrefabName, tempPath, count, maxCount, ref tempPrefab, 2);
                    }

                }
            }
        }


        /// <summary>
        /// Destroys the pool of every registered other-side effect by name, then empties both the
        /// inner and outer dictionaries, so the next battle registers from scratch.
        /// </summary>
        public void DestoryOtherAnimationEventsPrefab()
        {
            if (m_OtherPreAnimationEventNameDic != null && m_OtherPreAnimationEventNameDic.Count > 0)
            {
                foreach (KeyValuePair<string, Dictionary<string, PreAntionEventInfo>> tempInfoDic in m_OtherPreAnimationEventNameDic)
                {
                    Dictionary<string, PreAntionEventInfo> tempPreAntionEventInfoDic = tempInfoDic.Value;
                    foreach (KeyValuePair<string, PreAntionEventInfo> tempInfo in tempPreAntionEventInfoDic)
                    {
                        string tempPrefabName = tempInfo.Value._modeName;
                        DestroyBattleObjectToPool(tempPrefabName);
                    }
                    // Clearing the inner dictionary does not change the outer one being
                    // enumerated, so the foreach can go on.
                    tempPreAntionEventInfoDic.Clear();
                }
                m_OtherPreAnimationEventNameDic.Clear();
            }
        }

        /// <summary>
        /// Summon counterpart of DestoryOtherAnimationEventsPrefab; the stored names already
        /// include any camp suffix, so they match the pool names that
        /// CreateSummonAnimationEventsPrefab made.
        /// </summary>
        public void DestorySummonAnimationEventsPrefab()
        {
            if (m_SummonPreAnimationEventNameDic != null && m_SummonPreAnimationEventNameDic.Count > 0)
            {
                foreach (KeyValuePair<string, Dictionary<string, PreAntionEventInfo>> tempInfoDic in m_SummonPreAnimationEventNameDic)
                {
                    Dictionary<string, PreAntionEventInfo> tempPreAntionEventInfoDic = tempInfoDic.Value;
                    foreach (KeyValuePair<string, PreAntionEventInfo> tempInfo in tempPreAntionEventInfoDic)
                    {
                        string tempPrefabName = tempInfo.Value._modeName;
                        DestroyBattleObjectToPool(tempPrefabName);
                    }
                    tempPreAntionEventInfoDic.Clear();
                }
                m_SummonPreAnimationEventNameDic.Clear();
            }
        }


        /// <summary>
        /// Only forgets the self registrations; the pools created from them stay in
        /// ObjectPoolManager.
        /// </summary>
        public void ReturnSelfAnimationEventsPrefab()
        {
            if (m_SelfPreAnimationEventNameDic != null && m_SelfPreAnimationEventNameDic.Count > 0)
            {
                foreach (KeyValuePair<string, Dictionary<string, PreAntionEventInfo>> tempInfoDic in m_SelfPreAnimationEventNameDic)
                {
                    Dictionary<string, PreAntionEventInfo> tempPreAntionEventInfoDic = tempInfoDic.Value;
                    tempPreAntionEventInfoDic.Clear();
                }
                m_SelfPreAnimationEventNameDic.Clear();
            }
        }


        /// <summary>
        /// Registers the animation-event effects of a summon prefab under its camp pool name. The
        /// first sighting scans the animator; each later call for the same name grows every entry's
        /// _count and _maxCount by its _initCount. For example, an entry with _initCount 2, _count
        /// 2 and _maxCount 17 becomes 4 and 19.
        /// </summary>
        public void SummonPrefabAnimationEventsList(ref GameObject prefab, int camp)
        {
            string tempModeName = prefab.name;
            GetPoolName(ref tempModeName, camp);
            if (m_SummonPreAnimationEventNameDic == null)
            {
                m_SummonPreAnimationEventNameDic = new Dictionary<string, Dictionary<string, PreAntionEventInfo>>();
            }
            if (m_SummonPreAnimationEventNameDic.ContainsKey(tempModeName))
            {

                foreach (KeyValuePair<string, PreAntionEventInfo> tempInfo in m_SummonPreAnimationEventNameDic[tempModeName])
                {
                    tempInfo.Value._count += tempInfo.Value._initCount;
                    tempInfo.Value._maxCount += tempInfo.Value._initCount;
                }
            }
            else
            {
                Dictionary<string, PreAntionEventInfo> tempPreAntionEventInfoDic = new Dictionary<string, PreAntionEventInfo>();
                // The scan also applies the camp suffix to each effect name, so camp 1 summons get
                // effect pools such as "SparkSelf".
                UpdatePreAnimationEventNameDicForCamp(ref prefab, ref tempPreAntionEventInfoDic, camp);
                m_SummonPreAnimationEventNameDic.Add(tempModeName, tempPreAntionEventInfoDic);
            }
        }

        /// <summary>
        /// Self counterpart without camp naming: it is keyed by the raw prefab name, and each
        /// repeat call adds _initCount to both counts. CreateBattleUnitObjPool calls it once per
        /// initial unit, so three units whose prefab fires two spark events give _count 6 and
        /// _maxCount 21.
        /// </summary>
        public void SelfPrefabAnimationEventsList(ref GameObject prefab)
        {
            string tempModeName = prefab.name;
            if (m_SelfPreAnimationEventNameDic == null)
            {
                m_SelfPreAnimationEventNameDic = new Dictionary<string, Dictionary<string, PreAntionEventInfo>>();
            }
            if (m_SelfPreAnimationEventNameDic.ContainsKey(tempModeName))
            {

                foreach (KeyValuePair<string, PreAntionEventInfo> tempInfo in m_SelfPreAnimationEventNameDic[tempModeName])
                {
                    tempInfo.Value._count += tempInfo.Value._initCount;
                    tempInfo.Value._maxCount += tempInfo.Value._initCount;
                }
            }
            else
            {
                Dictionary<string, PreAntionEventInfo> tempPreAntionEventInfoDic = new Dictionary<string, PreAntionEventInfo>();
                UpdatePreAnimationEventNameDic(ref prefab, ref tempPreAntionEventInfoDic);
                m_SelfPreAnimationEventNameDic.Add(tempModeName, tempPreAntionEventInfoDic);
            }

        }

        /// <summary>
        /// Registers other-side effects. A first sighting reuses the self registration of the same
        /// prefab when there is one, and scans the animator only otherwise.
        /// </summary>
        public void OtherPrefabAnimationEventsList(ref GameObject prefab)
        {

            string tempModeName = prefab.name;
            if (m_OtherPreAnimationEventNameDic == null)
            {
                m_OtherPreAnimationEventNameDic = new Dictionary<string, Dictionary<string, PreAntionEventInfo>>();
            }

            if (m_OtherPreAnimationEventNameDic.ContainsKey(tempModeName))
            {

                foreach (KeyValuePair<string, PreAntionEventInfo> tempInfo in m_OtherPreAnimationEventNameDic[tempModeName])
                {
                    tempInfo.Value._count += tempInfo.Value._initCount;
                    tempInfo.Value._maxCount += tempInfo.Value._initCount;
                }
            }
            else
            {
                Dictionary<string, PreAntionEventInfo> tempPreAntionEventInfoDic = new Dictionary<string, PreAntionEventInfo>();

                // Fresh PreAntionEventInfo copies are made, so later increments on the other-side
                // entries do not change the self entries they were copied from.
                if (m_SelfPreAnimationEventNameDic != null && m_SelfPreAnimationEventNameDic.ContainsKey(tempModeName))
                {
                    foreach (KeyValuePair<string, PreAntionEventInfo> tempInfo in m_SelfPreAnimationEventNameDic[tempModeName])
                    {
                        PreAntionEventInfo info = new PreAntionEventInfo();
                        info._modeName = tempInfo.Value._modeName;
                        info._modePath = tempInfo.Value._modePath;
                        info._initCount = tempInfo.Value._initCount;
                        info._count = tempInfo.Value._count;
                        info._maxCount = tempInfo.Value._maxCount;
                        tempPreAntionEventInfoDic.Add(tempInfo.Key,info);
                    }
                }
                else
                {
                    UpdatePreAnimationEventNameDic(ref prefab, ref tempPreAntionEventInfoDic);
                }


                m_OtherPreAnimationEventNameDic.Add(tempModeName, tempPreAntionEventInfoDic);

            }
        }



        /// <summary>
        /// Counts, per effect prefab, the animation events across all clips of the prefab's
        /// animator controller. The first event for an effect gives _initCount 1, _count 1 and
        /// _maxCount 16, and each further event adds one to all three. The prefab must carry an
        /// Animator, because its controller is read without a null check.
        /// </summary>
        public void UpdatePreAnimationEventNameDic(ref GameObject prefab, ref Dictionary<string, PreAntionEventInfo> nPreAntionEventInfoDic)
        {
            Animator prefabAnimator = prefab.transform.GetComponent<Animator>();
            RuntimeAnimatorController rac = prefabAnimator.runtimeAnimatorController;
            if (rac == null) { return; }
            foreach (AnimationClip ac in rac.animationClips)
            {
                foreach (AnimationEvent ae in ac.events)
                {
                    // Only events that reference a GameObject and carry a non-empty string count;
                    // the string is kept as the effect's resource path. The Unity bool test also
                    // rejects references to destroyed objects.
                    GameObject particlePrefab = ae.objectReferenceParameter as GameObject;
                    string pathString = ae.stringParameter;
                    if (particlePrefab && !pathString.Equals(string.Empty))
                    {
                        // Two events on the same effect within one scan give _initCount 2, _count
                        // 2 and _maxCount 17.
                        if (nPreAntionEventInfoDic.ContainsKey(particlePrefab.name))
                        {
                            nPreAntionEventInfoDic[particlePrefab.name]._count++;
                            nPreAntionEventInfoDic[particlePrefab.name]._maxCount++;
                            nPreAntionEventInfoDic[particlePrefab.name]._initCount++;
                        }
                        else
                        {
                            PreAntionEventInfo nPreAntionEventInfo = new PreAntionEventInfo();
                            nPreAntionEventInfo._initCount = 1;
                            nPreAntionEventInfo._count = 1;
                            nPreAntionEventInfo._maxCount = 16;
                            nPreAntionEventInfo._modePath = pathString;
                            nPreAntionEventInfo._modeName = particlePrefab.name;
                            nPreAntionEventInfoDic.Add(particlePrefab.name, nPreAntionEventInfo);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Same scan as UpdatePreAnimationEventNameDic, except that each effect name goes through
        /// GetPoolName first. Camp 1 effects are keyed and named with the "Self" suffix, and other
        /// camps keep the plain name.
        /// </summary>
        public void UpdatePreAnimationEventNameDicForCamp(ref GameObject prefab,
            ref Dictionary<string, PreAntionEventInfo> nPreAntionEventInfoDic,
            int camp)
        {
            Animator prefabAnimator = prefab.transform.GetComponent<Animator>();
            RuntimeAnimatorController rac = prefabAnimator.runtimeAnimatorController;
            if (rac == null) { return; }
            foreach (AnimationClip ac in rac.animationClips)
            {
                foreach (AnimationEvent ae in ac.events)
                {
                    GameObject particlePrefab = ae.objectReferenceParameter as GameObject;
                    string pathString = ae.stringParameter;
                    if (particlePrefab && !pathString.Equals(string.Empty))
                    {
                        string modeName = particlePrefab.name;
                        GetPoolName(ref modeName, camp);
                        if (nPreAntionEventInfoDic.ContainsKey(modeName))
                        {
                            nPreAntionEventInfoDic[modeName]._count++;
                            nPreAntionEventInfoDic[modeName]._maxCount++;
                            nPreAntionEventInfoDic[modeName]._initCount++;
                        }
                        else
                        {
                            PreAntionEventInfo nPreAntionEventInfo = new PreAntionEventInfo();
                            nPreAntionEventInfo._initCount = 1;
                            nPreAntionEventInfo._count = 1;
                            nPreAntionEventInfo._maxCount = 16;
                            nPreAntionEventInfo._modePath = pathString;
                            nPreAntionEventInfo._modeName = modeName;
                            nPreAntionEventInfoDic.Add(modeName, nPreAntionEventInfo);
                        }
                    }

                }
            }
        }



        /// <summary>
        /// Registers a god hero's three effect resources only on the first call for its id; later
        /// calls with the same id change nothing. Each entry starts with one object and a cap of
        /// two. The three prefab names must differ, because Dictionary.Add throws on a repeated
        /// key.
        /// </summary>
        public void initGodPrefabinfo(int nGodId, BaseHeroInfo info)
        {
            if (m_GodPrefabNameDic == null)
            {
                m_GodPrefabNameDic = new Dictionary<int, Dictionary<string, PreAntionEventInfo>>();
            }
            if (!m_GodPrefabNameDic.ContainsKey(nGodId))
            {
                Dictionary<string, PreAntionEventInfo> tempDic = new Dictionary<string, PreAntionEventInfo>();
                PreAntionEventInfo nPreAntionEventInfo1 = new PreAntionEventInfo();
                nPreAntionEventInfo1._modeName = info.resourse1Perfabs;
                nPreAntionEventInfo1._modePath = info.resourse1;
                nPreAntionEventInfo1._initCount = 1;
                nPreAntionEventInfo1._count = 1;
                nPreAntionEventInfo1._maxCount = 2;
                tempDic.Add(info.resourse1Perfabs, nPreAntionEventInfo1);
                PreAntionEventInfo nPreAntionEventInfo2 = new PreAntionEventInfo();
                nPreAntionEventInfo2._modeName = info.resourse2Perfabs;
                nPreAntionEventInfo2._modePath = info.resourse2;
                nPreAntionEventInfo2._initCount = 1;
                nPreAntionEventInfo2._count = 1;
                nPreAntionEventInfo2._maxCount = 2;
                tempDic.Add(info.resourse2Perfabs, nPreAntionEventInfo2);
                PreAntionEventInfo nPreAntionEventInfo3 = new PreAntionEventInfo();
                nPreAntionEventInfo3._modeName = info.resourse3Perfabs;
                nPreAntionEventInfo3._modePath = info.resourse3;
                nPreAntionEventInfo3._initCount = 1;
                nPreAntionEventInfo3._count = 1;
                nPreAntionEventInfo3._maxCount = 2;
                tempDic.Add(info.resourse3Perfabs, nPreAntionEventInfo3);
                m_GodPrefabNameDic.Add(nGodId, tempDic);
            }
        }

        /// <summary>
        /// Creates a pool for every registered god effect under its plain name, starting at _count
        /// objects and capped at _maxCount.
        /// </summary>
        public void CreateGodPrefabToPool()
        {
            if (m_GodPrefabNameDic != null && m_GodPrefabNameDic.Count > 0)
            {
                foreach (KeyValuePair<int, Dictionary<string, PreAntionEventInfo>> tempInfoDic in m_GodPrefabNameDic)
                {
                    Dictionary<string, PreAntionEventInfo> tempPreAntionEventInfoDic = tempInfoDic.Value;
                    foreach (KeyValuePair<string, PreAntionEventInfo> tempInfo in tempPreAntionEventInfoDic)
                    {
                        string tempPrefabName = tempInfo.Value._modeName;
                        string tempPath = tempInfo.Value._modePath;
                        int count = tempInfo.Value._count;
                        int maxCount = tempInfo.Value._maxCount;
                        CreateBattleObjPool(tempPrefabName, tempPath, count, maxCount);
                    }

                }
            }
        }

        /// <summary>
        /// Takes a god effect from the named pool and, when one is returned, records it in
        /// reGodObjList so ReturnPrefab can release it. Unlike GetBattlePoolObject, it does not
        /// shift the object's position.
        /// </summary>
        public GameObject GetGodPrefabFromPool(string modeName, int camp)
        {
            GameObject tempPrefab = objectPoolManager.GetObject(modeName);
            if (tempPrefab != null)
            {
                reGodObjList.Add(tempPrefab);
            }
            return tempPrefab;
        }




        /// <summary>
        /// Loads own embattle and corps data and builds battle resources through the resources
        /// manager, clearing the warrior name records before and after. It then empties the self
        /// animation-event registry built along the way.
        /// </summary>
        public void PreLoadBattlePrefabOnec()
        {

            BattleWarriorManager.Instance.ClearSelfWarriorNameDic();
            BattleResourcesManager.Instance.OnLoadingEmbattleData(ref BattleResourcesManager.Instance.m_selfDoBattleData, "embattlelimitData");
            BattleResourcesManager.Instance.OnLoadingMyCorpsData();
            BattleResourcesManager.Instance.initBattleRes();
            BattleWarriorManager.Instance.ClearSelfWarriorNameDic();

            if (m_SelfPreAnimationEventNameDic != null && m_SelfPreAnimationEventNameDic.Count > 0)
            {
                foreach (KeyValuePair<string, Dictionary<string, PreAntionEventInfo>> tempInfoDic in m_SelfPreAnimationEventNameDic)
                {
                    Dictionary<string, PreAntionEventInfo> tempPreAntionEventInfoDic = tempInfoDic.Value;
                    tempPreAntionEventInfoDic.Clear();
                }
                m_SelfPreAnimationEventNameDic.Clear();
            }
            Instance.PreLoadBattleUIEffect();
        }


        /// <summary>
        /// Starts the general preload with no step dictionary, so there is no flag for it to mark.
        /// </summary>
        public void PreLoadBattlePrefabSpecialBattle()
        {
            PreloadBattleRes(null, ELOADINGTYPE.ELoadingTypeCount);
        }

        /// <summary>
        /// Preloads the cut-scene prefab tied to the opponent's map. It asks a script function for
        /// the opponent data, reads its monsterId, finds that NPC group's map id, and creates a
        /// pool of one object capped at two when the map has a CG entry with both a prefab name and
        /// a path.
        /// </summary>
        public void PreLoadBattleGCPrefab()
        {
            if (m_ConfigManager == null)
            {
                return;
            }
            // The result comes from a scripted function called by name; only its first element is
            // read, so the function must return at least one value.
            object[] param = Util.CallMethod("GlobalFunc", "GetCorpsOppData");
            if (param == null)
            {
                Debug.Log("find not battleDataTable data ");
                return;
            }

            int monsterId = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(param [0], "monsterId");
            CopyNpcGroupInfo tempCopyNpcGroup = m_ConfigManager.GetCopyNPCGroupInfo(monsterId);
            int mapid = tempCopyNpcGroup.mapid;

            Dictionary<int, BattleCGData> tempCGBattleDataDic = m_ConfigManager.GetCGBattleDataDic();
            if (tempCGBattleDataDic.ContainsKey(mapid))
            {
                BattleCGData _battleCGData = tempCGBattleDataDic[mapid];
                if (_battleCGData != null && _battleCGData.CGPrefab != string.Empty && _battleCGData.CGPrefabPath != string.Empty)
                {
                    CreateBattleObjPool(_battleCGData.CGPrefab, _battleCGData.CGPrefabPath, 1, 2);
                }
            }

        }

        /// <summary>
        /// Unloads every preloaded corps resource through ResManager and then empties the
        /// dictionary. The Clear call sits outside the null check, so the dictionary must exist,
        /// which initData ensures.
        /// </summary>
        public void ClearPreCorpsABResDic()
        {
			if (mPreCorpsABResDic != null)
			{
				foreach (KeyValuePair<string, GameObject> tempPair in mPreCorpsABResDic)
				{
					ResManager.ResourceLoad.UnloadResource(tempPair.Value);
				}
			}
            mPreCorpsABResDic.Clear();
        }


        public void PreloadBattleRes(Dictionary<ELOADINGTYPE, bool> nPreLoadingDic = null, ELOADINGTYPE nLoadingType = ELOADINGTYPE.ELoadingTypeCount)
        {
        }
		
		/// <summary>
		/// Full preload. It destroys the pools from the previous preload, reparses own, enemy,
		/// extension, weapon and god needs into the dictionaries and path lists, joins all six
		/// lists into mPreaLoadABPathList, and loads them in one request. The enemy, extension and
		/// weapon lists are cleared by their own methods; the self unit and skill lists are
		/// appended to as they stand.
		/// </summary>
		public void PreloadAllBattleABRes(Dictionary<ELOADINGTYPE, bool> nPreLoadingDic = null, ELOADINGTYPE nLoadingType = ELOADINGTYPE.ELoadingTypeCount)
		{
			// This must run first: it empties the res-info dictionaries, so every name parsed
			// below counts as new and its path goes into the lists again.
			ClearBattlePreaLoadResDic();
			
			
			List<CorpsData> selfWarCorpsList = BattleResourcesManager.Instance.CorpsDataList; //get corp list
            GetUnitResourceInfo(selfWarCorpsList, 1);


            // These three are called with isLoadRes false, so they only parse; the single load
            // request is made at the end of this method.
            PreLoadEnemyBattleRes(null, ELOADINGTYPE.ELoadingTypeCount);
            PreloadCorpsDataExtRes(null, ELOADINGTYPE.ELoadingTypeCount);
            PreaLoadWeaponAndGodRes(null, ELOADINGTYPE.ELoadingTypeCount);
			
			// The combined list is rebuilt from scratch each time, and the load's completion
			// callback empties it again.
			mPreaLoadABPathList.Clear();
			mPreaLoadABPathList.AddRange(m_SelfUnitABPathList);
			mPreaLoadABPathList.AddRange(m_SelfSkillsABPathList);
			mPreaLoadABPathList.AddRange(m_EnemyUnitABPathList);
			mPreaLoadABPathList.AddRange(m_EnemySkillsABPathList);
			mPreaLoadABPathList.AddRange(m_CorpsExtABPathList);
			mPreaLoadABPathList.AddRange(m_WeaponGodSkillsABPathList);
			PreLoadBattlABRes(mPreaLoadABPathList, nPreLoadingDic, nLoadingType);
            
		}
		
		/// <summary>
		/// Reparses only own corps into the self dictionaries and path list, and loads that list
		/// when isLoadRes is true. The self unit dictionary is not cleared here, so a model already
		/// present only has its counts raised and its path is not added again.
		/// </summary>
		public void PreLoadSelfBattleRes(Dictionary<ELOADINGTYPE, bool> nPreLoadingDic = null, ELOADINGTYPE nLoadingType = ELOADINGTYPE.ELoadingTypeCount, bool isLoadRes = false)
        {//加载角色资源
            if (m_SelfUnitABPathList == null)
                m_SelfUnitABPathList = new List<string>();
            m_SelfUnitABPathList.Clear();
			
			
			List<CorpsData> selfWarCorpsList = BattleResourcesManager.Instance.CorpsDataList; //get corp list
            GetUnitResourceInfo(selfWarCorpsList, 1);
			if (isLoadRes)
			{
				PreLoadBattlABRes(m_SelfUnitABPathList, nPreLoadingDic, nLoadingType);
			}
        }

        /// <summary>
        /// Loads whatever self-skill paths the earlier parsing left in the list; the completion
        /// callback then empties that list.
        /// </summary>
        public void PreLoadSelfSkillsRes(Dictionary<ELOADINGTYPE, bool> nPreLoadingDic = null, ELOADINGTYPE nLoadingType = ELOADINGTYPE.ELoadingTypeCount)
        {//加载角色技能树资源   
			PreLoadBattlABRes(m_SelfSkillsABPathList, nPreLoadingDic, nLoadingType);
        }

        public void PreLoadEnemySkillsRes(Dictionary<ELOADINGTYPE, bool> nPreLoadingDic = null, ELOADINGTYPE nLoadingType = ELOADINGTYPE.ELoadingTypeCount)
        {//加载角色技能树资源
			PreLoadBattlABRes(m_EnemySkillsABPathList, nPreLoadingDic, nLoadingType);
        }
		
		/// <summary>
		/// Gathers enemy needs from both the opponent corps list and the monster corps list into
		/// one enemy dictionary, so a model used by both has its counts summed.
		/// </summary>
		public void PreLoadEnemyBattleRes(Dictionary<ELOADINGTYPE, bool> nPreLoadingDic = null, ELOADINGTYPE nLoadingType = ELOADINGTYPE.ELoadingTypeCount, bool isLoadRes = false)
        {//加载敌方角色资源
            if (m_EnemyUnitABPathList == null)
                m_EnemyUnitABPathList = new List<string>();
            m_EnemyUnitABPathList.Clear();
			
			// Camp 2 sends these soldiers to the enemy dictionaries and their linked resources to
			// the enemy skill dictionary.
			List<CorpsData> tempOppCorpsList = BattleResourcesManager.Instance.CorpsOppDataList; //get corp list
			GetUnitResourceInfo(tempOppCorpsList, 2);
            List<CorpsData> tempNPCCorpsList = BattleResourcesManager.Instance.MonsterCorpsDataList; //get corp list
            GetUnitResourceInfo(tempNPCCorpsList, 2);
			if (isLoadRes)
			{
				PreLoadBattlABRes(m_EnemyUnitABPathList, nPreLoadingDic, nLoadingType);
			}
        }

        /// <summary>
        /// Extension corps use camp 3; GetUnitResourceInfo's final else branch sends both their
        /// soldiers and their linked resources to m_CorpsDataExtResInfoDic.
        /// </summary>
        public void PreloadCorpsDataExtRes(Dictionary<ELOADINGTYPE, bool> nPreLoadingDic = null, ELOADINGTYPE nLoadingType = ELOADINGTYPE.ELoadingTypeCount, bool isLoadRes = false)
        {//加载拓展数据兵团的相关资源
            if (m_CorpsExtABPathList == null)
                m_CorpsExtABPathList = new List<string>();
            m_CorpsExtABPathList.Clear();
            List<CorpsData> tempCorpsDataExtList = BattleResourcesManager.Instance.CorpsDataExtList; //get corp list
            GetUnitResourceInfo(tempCorpsDataExtList, 3);
			if (isLoadRes)
			{
				PreLoadBattlABRes(m_CorpsExtABPathList, nPreLoadingDic, nLoadingType);
			}
        }
		
		/// <summary>
		/// Asks ResManager to preload the given paths. On completion it empties the same list
		/// object it was given and sets the step flag, but only when a dictionary was passed, the
		/// step's numeric value is below 20, and the dictionary already has that key.
		/// </summary>
		public void PreLoadBattlABRes(List<string> nABPathList, Dictionary<ELOADINGTYPE, bool> nPreLoadingDic, ELOADINGTYPE nLoadingType)
		{
			// The callback keeps a reference to nABPathList itself, so the list the caller passed
			// is the one emptied when loading finishes.
			ResManager.ResourceLoad.PreloadResource(nABPathList, false, () =>						
            {
                nABPathList.Clear();	
				if (nPreLoadingDic != null && (int)nLoadingType < 20 && nPreLoadingDic.ContainsKey(nLoadingType))
				{
					nPreLoadingDic[nLoadingType] = true;
				}
			});	
		}

        /// <summary>
        /// Collects the preload entries of every skill id in the own and enemy weapon lists into
        /// the weapon dictionary. When a god hero is set, it also collects the entries of that
        /// hero's bSkill into the god dictionary. All paths go into the one shared weapon/god path
        /// list.
        /// </summary>
        public void PreaLoadWeaponAndGodRes(Dictionary<ELOADINGTYPE, bool> nPreLoadingDic = null, ELOADINGTYPE nLoadingType = ELOADINGTYPE.ELoadingTypeCount, bool isLoadRes = false)
        {
			if (m_WeaponGodSkillsABPathList == null)
                m_WeaponGodSkillsABPathList = new List<string>();
            m_WeaponGodSkillsABPathList.Clear();
			
            if (BattleResourcesManager.Instance.m_SelfUseWeaponID != null)//武器
            {
                for (int index = 0; index < BattleResourcesManager.Instance.m_SelfUseWeaponID.Count; index++)
                {
                    ParseWeaponAndGodResInfo(ref m_WeaponSkillsPrefabResInfoDic, BattleResourcesManager.Instance.m_SelfUseWeaponID[index], ref m_WeaponGodSkillsABPathList);
                }
            }
            if (BattleResourcesManager.Instance.m_EnemyUseWeaponID != null)//武器
            {
                for (int index = 0; index < BattleResourcesManager.Instance.m_EnemyUseWeaponID.Count; index++)
                {
                    ParseWeaponAndGodResInfo(ref m_WeaponSkillsPrefabResInfoDic, BattleResourcesManager.Instance.m_EnemyUseWeaponID[index], ref m_WeaponGodSkillsABPathList);
                }
            }
            // A god id of 0 means no god hero, and a missing hero record or a non-positive bSkill
            // skips the god step as well.
            if (BattleResourcesManager.Instance.m_CurGodId != 0)//神将
            {
                int tempGodSkillsID = 0;
                BaseHeroInfo tempHeroInfo = m_ConfigManager.getBaseHeroInfoById(BattleResourcesManager.Instance.m_CurGodId);
                if (tempHeroInfo != null) { tempGodSkillsID = tempHeroInfo.bSkill; }
                if (tempGodSkillsID > 0)
                {
                    ParseWeaponAndGodResInfo(ref m_GodSkillsPrefabResInfoDic, tempGodSkillsID, ref m_WeaponGodSkillsABPathList);
                }
            }
			if (isLoadRes)
			{
				PreLoadBattlABRes(m_WeaponGodSkillsABPathList, nPreLoadingDic, nLoadingType);
			}
        }

        /// <summary>
        /// For each corps, looks up its base config and parses its five soldier slots plus the
        /// summon slot. Camp 1 goes to the self dictionaries, camp 2 to the enemy ones, and any
        /// other value to the corps-extension dictionary.
        /// </summary>
        private void GetUnitResourceInfo(List<CorpsData> nCorpsDataList, int nCamp)
        {
            if (nCorpsDataList == null || nCorpsDataList.Count < 0)
            {
                return;
            }
            for (int index = 0; index < nCorpsDataList.Count; index++)
            {
                CorpsData tempCorpsData = nCorpsDataList[index];
                BaseCorpsInfo tempCorpsInfo = m_ConfigManager.getBaseCorpsConfigId(tempCorpsData.BaseId); //获取兵团信息
                if (nCamp == 1)
                {
                    ParseSoliderResInfo(ref m_SelfUnitPrefabResInfoDic, tempCorpsInfo._soldier1, tempCorpsInfo._value1, nCamp, tempCorpsData, ref m_SelfUnitABPathList);
                    ParseSoliderResInfo(ref m_SelfUnitPrefabResInfoDic, tempCorpsInfo._soldier2, tempCorpsInfo._value2, nCamp, tempCorpsData, ref m_SelfUnitABPathList);
                    ParseSoliderResInfo(ref m_SelfUnitPrefabResInfoDic, tempCorpsInfo._soldier3, tempCorpsInfo._value3, nCamp, tempCorpsData, ref m_SelfUnitABPathList);
                    ParseSoliderResInfo(ref m_SelfUnitPrefabResInfoDic, tempCorpsInfo._soldier4, tempCorpsInfo._value4, nCamp, tempCorpsData, ref m_SelfUnitABPathList);
                    ParseSoliderResInfo(ref m_SelfUnitPrefabResInfoDic, tempCorpsInfo._soldier5, tempCorpsInfo._value5, nCamp, tempCorpsData, ref m_SelfUnitABPathList);
                    // The summon slot uses the same rules as the regular slots, with
                    // _summonSoldierNum as its count.
                    ParseSoliderResInfo(ref m_SelfUnitPrefabResInfoDic, tempCorpsInfo._summonSoldier, tempCorpsInfo._summonSoldierNum, nCamp, tempCorpsData, ref m_SelfUnitABPathList);
                }
                else if (nCamp == 2)
                {
                    ParseSoliderResInfo(ref m_EnemyUnitPrefabResInfoDic, tempCorpsInfo._soldier1, tempCorpsInfo._value1, nCamp, tempCorpsData, ref m_EnemyUnitABPathList);
                    ParseSoliderResInfo(ref m_EnemyUnitPrefabResInfoDic, tempCorpsInfo._soldier2, tempCorpsInfo._value2, nCamp, tempCorpsData, ref m_EnemyUnitABPathList);
                    ParseSoliderResInfo(ref m_EnemyUnitPrefabResInfoDic, tempCorpsInfo._soldier3, tempCorpsInfo._value3, nCamp, tempCorpsData, ref m_EnemyUnitABPathList);
                    ParseSoliderResInfo(ref m_EnemyUnitPrefabResInfoDic, tempCorpsInfo._soldier4, tempCorpsInfo._value4, nCamp, tempCorpsData, ref m_EnemyUnitABPathList);
                    ParseSoliderResInfo(ref m_EnemyUnitPrefabResInfoDic, tempCorpsInfo._soldier5, tempCorpsInfo._value5, nCamp, tempCorpsData, ref m_EnemyUnitABPathList);
                    ParseSoliderResInfo(ref m_EnemyUnitPrefabResInfoDic, tempCorpsInfo._summonSoldier, tempCorpsInfo._summonSoldierNum, nCamp, tempCorpsData, ref m_EnemyUnitABPathList);
                }
                else
                {
					ParseSoliderResInfo(ref m_CorpsDataExtResInfoDic, tempCorpsInfo._soldier1, tempCorpsInfo._value1, nCamp, tempCorpsData, ref m_CorpsExtABPathList);
                    ParseSoliderResInfo(ref m_CorpsDataExtResInfoDic, tempCorpsInfo._soldier2, tempCorpsInfo._value2, nCamp, tempCorpsData, ref m_CorpsExtABPathList);
                    ParseSoliderResInfo(ref m_CorpsDataExtResInfoDic, tempCorpsInfo._soldier3, tempCorpsInfo._value3, nCamp, tempCorpsData, ref m_CorpsExtABPathList);
                    ParseSoliderResInfo(ref m_CorpsDataExtResInfoDic, tempCorpsInfo._soldier4, tempCorpsInfo._value4, nCamp, tempCorpsData, ref m_CorpsExtABPathList);
                    ParseSoliderResInfo(ref m_CorpsDataExtResInfoDic, tempCorpsInfo._soldier5, tempCorpsInfo._value5, nCamp, tempCorpsData, ref m_CorpsExtABPathList);
                    ParseSoliderResInfo(ref m_CorpsDataExtResInfoDic, tempCorpsInfo._summonSoldier, tempCorpsInfo._summonSoldierNum, nCamp, tempCorpsData, ref m_CorpsExtABPathList);
                }
            }
        }

        /// <summary>
        /// Merges one soldier slot into a dictionary. Slots whose id or count is not positive are
        /// skipped, and so are ids without warrior data, which log a warning. A first sighting sets
        /// _count to the count and _maxCount to the count plus 99 and records the path; repeats add
        /// to both. The linked resources of the slot are then parsed for the same camp.
        /// </summary>
        private void ParseSoliderResInfo(ref Dictionary<string, BattlePrefabResInfo> nBattlePrefabResInfoDic, int soliderID, int soliderCount, int nCamp, CorpsData nCorpsData, ref List<string> nPreaLoadABPathList)
        {
            int tempMaxCount = 99;
            if (soliderID > 0 && soliderCount > 0)
            {
                UnitInfo tempSoliderInfo = BattleWarriorManager.Instance.GetWarriorData((WarriorID)soliderID);
                if (tempSoliderInfo == null) {
                    Debug.LogWarning("unitInfo == null, soliderID = " + soliderID);
                    return; 
                }

                if (nBattlePrefabResInfoDic.ContainsKey(tempSoliderInfo._modeName))
                {
                    BattlePrefabResInfo tempInfo = nBattlePrefabResInfoDic[tempSoliderInfo._modeName];
                    // Two corps with 10 of the same soldier give _count 10 and _maxCount 109 after
                    // the first, then _count 20 and _maxCount 219 after the second. The next two
                    // lines keep _count at zero or above and the cap no lower than _count.
                    tempInfo._count += soliderCount;
                    tempInfo._maxCount += soliderCount + tempMaxCount;
                    tempInfo._count = tempInfo._count >= 0 ? tempInfo._count : 0;
                    tempInfo._maxCount = tempInfo._maxCount >= tempInfo._count ? tempInfo._maxCount : tempInfo._count;
                }
                else
                {
                    BattlePrefabResInfo tempInfo = new BattlePrefabResInfo();
                    tempInfo._modeName = tempSoliderInfo._modeName;
                    tempInfo._modePath = tempSoliderInfo._path;
                    tempInfo._count = soliderCount;
                    tempInfo._maxCount = soliderCount + tempMaxCount;
                    nBattlePrefabResInfoDic.Add(tempSoliderInfo._modeName, tempInfo);
					// The path is recorded only on first sighting, so each model loads once per
					// preload pass however many corps use it.
					nPreaLoadABPathList.Add(tempSoliderInfo._path);
                }

                // The soldier's linked resources go to the skill dictionary of the same camp. Camp
                // 3 reuses the extension dictionary and path list, so extension units and their
                // effects share one pool set.
                if (nCamp == 1)
                {
                    ParseSoliderLinkedResInfo(ref m_SelfSkillsPrefabResInfoDic, ref tempSoliderInfo, tempSoliderInfo._modeName, nCorpsData, soliderCount, ref m_SelfSkillsABPathList);
                }
                else if (nCamp == 2)
                {
                    ParseSoliderLinkedResInfo(ref m_EnemySkillsPrefabResInfoDic, ref tempSoliderInfo, tempSoliderInfo._modeName, nCorpsData, soliderCount, ref m_EnemySkillsABPathList);
                }
                else
                {
                    ParseSoliderLinkedResInfo(ref m_CorpsDataExtResInfoDic, ref tempSoliderInfo, tempSoliderInfo._modeName, nCorpsData, soliderCount, ref m_CorpsExtABPathList);
                }

            }
        }

        /// <summary>
        /// Adds the preload entries configured for a soldier model. An entry tied to a skill is
        /// kept only when the corps has that skill above level 0. Prefab entries are merged with
        /// counts scaled by the soldier count, and audio entries are loaded at once through
        /// SoundController instead of being pooled.
        /// </summary>
        private void ParseSoliderLinkedResInfo(ref Dictionary<string, BattlePrefabResInfo> nBattlePrefabResInfoDic, ref UnitInfo nUnitInfo, string modeName, CorpsData nCorpsData, int soliderCount, ref List<string> nPreaLoadABPathList)
        {
            Dictionary<string, List<BattlePreloadData>> tempBattlePrealoadDataDic = m_ConfigManager.GetBattlePrealoadDataDic();
            if (tempBattlePrealoadDataDic == null || tempBattlePrealoadDataDic.Count < 0)
            { return; }
            
            // Maps each skill id in the active and passive trees to whether the corps has it above
            // level 0. When an id appears in both trees, the passive tree's value wins, because it
            // is written last.
            Dictionary<int, bool> tempSkillTreeCondDic = new Dictionary<int, bool>();
            if (nUnitInfo != null)
            {
                if (nUnitInfo._skillTreeDic != null && nUnitInfo._skillTreeDic.Count > 0)
                {
                    foreach (KeyValuePair<int, int> tempPair in nUnitInfo._skillTreeDic)
                    {
                        int skillPos = tempPair.Value; int skillID = tempPair.Key;
                        int tempLv = nCorpsData.GetSkillLv(skillID);
                        if (tempLv > 0)
                        {
                            if (tempSkillTreeCondDic.ContainsKey(skillID))
                            {
                                tempSkillTreeCondDic[skillID] = true;
                            }
                            else
                            {
                                tempSkillTreeCondDic.Add(skillID, true);
                            }
                        }
                        else
                        {
                            if (tempSkillTreeCondDic.ContainsKey(skillID))
                            {
                                tempSkillTreeCondDic[skillID] = false;
                            }
                            else
                            {
                                tempSkillTreeCondDic.Add(skillID, false);
                            }
                        }
                    }
                }
                if (nUnitInfo._passivitySkillTreeDic != null && nUnitInfo._passivitySkillTreeDic.Count > 0)
                {
                    foreach (KeyValuePair<int, int> tempPair in nUnitInfo._passivitySkillTreeDic)
                    {
                        int skillPos = tempPair.Value; int skillID = tempPair.Key;
                        int tempLv = nCorpsData.GetSkillLv(skillID);
                        if (tempLv > 0)
                        {
                            if (tempSkillTreeCondDic.ContainsKey(skillID))
                            {
                                tempSkillTreeCondDic[skillID] = true;
                            }
                            else
                            {
                                tempSkillTreeCondDic.Add(skillID, true);
                            }
                        }
                        else
                        {
                            if (tempSkillTreeCondDic.ContainsKey(skillID))
                            {
                                tempSkillTreeCondDic[skillID] = false;
                            }
                            else
                            {
                                tempSkillTreeCondDic.Add(skillID, false);
                            }
                        }
                    }
                }
            }
            // Each merge adds 99 to the cap, the same extra allowance that ParseSoliderResInfo
            // adds for units.
            int tempMaxCount = 99;
            if (tempBattlePrealoadDataDic.ContainsKey(modeName))
            {
                List<BattlePreloadData> tempBattlePreloadDataList = tempBattlePrealoadDataDic[modeName];
                if (tempBattlePreloadDataList != null && tempBattlePreloadDataList.Count > 0)
                {
                    for (int index = 0; index < tempBattlePreloadDataList.Count; index++)
                    {
                        BattlePreloadData tempBattlePreloadData = tempBattlePreloadDataList[index];
                        if (tempBattlePreloadData != null 
                            && !tempBattlePreloadData.name.Equals(string.Empty) 
                            && !tempBattlePreloadData.path.Equals(string.Empty))
                        {
                            // A condtionSkills of 0 means the entry is not tied to any skill;
                            // otherwise the skill must be mapped to true, and a skill missing from
                            // both trees also skips the entry.
                            if (tempBattlePreloadData.condtionSkills != 0)
                            {
                                if (tempSkillTreeCondDic == null ||
                                    !tempSkillTreeCondDic.ContainsKey(tempBattlePreloadData.condtionSkills) ||
                                    !tempSkillTreeCondDic[tempBattlePreloadData.condtionSkills])
                                {
                                    continue;
                                }
                            }
                            // resType 0 is a pooled prefab and resType 1 an audio file; entries of
                            // any other type are ignored.
                            if (tempBattlePreloadData.resType == 0)
                            {
                                //res type prefab
                                if (nBattlePrefabResInfoDic.ContainsKey(tempBattlePreloadData.name))
                                {
                                    BattlePrefabResInfo tempInfo = nBattlePrefabResInfoDic[tempBattlePreloadData.name];
									// countFlag groups soldiers. Every countFlag soldiers earn one
									// more multiple of the entry's count, and any soldiers left
									// over are carried in _countFlag. A quotient of 0 is still
									// treated as a multiple of 1, and a quotient of exactly 1
									// leaves _countFlag untouched.
									tempInfo._countFlag += soliderCount;
									int tempSoliderCount = soliderCount;
									if (tempBattlePreloadData.countFlag != 0)
									{
										tempSoliderCount = tempInfo._countFlag / tempBattlePreloadData.countFlag;
										if (tempSoliderCount > 1)
										{
											tempInfo._countFlag -= tempSoliderCount * tempBattlePreloadData.countFlag;
										}
									}
                                    // With countFlag 0 the multiple is the soldier count, so an
                                    // entry count of 2 and 10 soldiers add 20 to _count, while the
                                    // cap always grows by count times soldiers plus 99, here 119.
                                    tempInfo._count += tempBattlePreloadData.count * (tempSoliderCount != 0 ? tempSoliderCount : 1);
                                    tempInfo._maxCount += tempBattlePreloadData.count * soliderCount + tempMaxCount;
                                    tempInfo._count = tempInfo._count >= 0 ? tempInfo._count : 0;
                                    tempInfo._maxCount = tempInfo._maxCount >= tempInfo._count ? tempInfo._maxCount : tempInfo._count;
                                }
                                else
                                {
                                    // For a new entry with countFlag 4 and 10 soldiers: _countFlag
                                    // starts at 10, 10 / 4 = 2, so _countFlag drops to 2 and
                                    // _count is twice the entry count. With 3 soldiers, 3 / 4 = 0,
                                    // so _count is one entry count and 3 is carried.
                                    BattlePrefabResInfo tempInfo = new BattlePrefabResInfo();
                                    tempInfo._modeName = tempBattlePreloadData.name;
                                    tempInfo._modePath = tempBattlePreloadData.path;
                                    tempInfo._countFlag = soliderCount;
									int tempSoliderCount = soliderCount;
									if (tempBattlePreloadData.countFlag != 0)
									{
										tempSoliderCount = tempInfo._countFlag / tempBattlePreloadData.countFlag;
										if (tempSoliderCount > 1)
										{
											tempInfo._countFlag -= tempSoliderCount * tempBattlePreloadData.countFlag;
										}
									}
                                    tempInfo._count = tempBattlePreloadData.count * (tempSoliderCount != 0 ? tempSoliderCount : 1);
                                    tempInfo._maxCount = tempBattlePreloadData.count * soliderCount + tempMaxCount;
                                    nBattlePrefabResInfoDic.Add(tempBattlePreloadData.name, tempInfo);
									nPreaLoadABPathList.Add(tempBattlePreloadData.path);
                                }
                            }
                            else if (tempBattlePreloadData.resType == 1)
                            {
                                //res type audio file
                                SoundController.Instance.LoadAudioResource(tempBattlePreloadData.name, tempBattlePreloadData.path);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Merges the preload entries keyed by the skill id's decimal string into the given
        /// dictionary. Each call counts as one user, so the countFlag grouping runs on a count of 1
        /// per call, and the cap grows by the entry count plus 99.
        /// </summary>
        private void ParseWeaponAndGodResInfo(ref Dictionary<string, BattlePrefabResInfo> nBattlePrefabResInfoDic, int skillID, ref List<string> nPreaLoadABPathList)
        {
            Dictionary<string, List<BattlePreloadData>> tempBattlePrealoadDataDic = m_ConfigManager.GetBattlePrealoadDataDic();
            if (tempBattlePrealoadDataDic == null || tempBattlePrealoadDataDic.Count < 0) { return; }
            // Weapon and god skills share the preload table with soldier models, distinguished
            // only by the key: skill 3051 is looked up as "3051".
            string modeName = skillID.ToString();
            int tempMaxCount = 99;
            if (tempBattlePrealoadDataDic.ContainsKey(modeName))
            {
                List<BattlePreloadData> tempBattlePreloadDataList = tempBattlePrealoadDataDic[modeName];
                if (tempBattlePreloadDataList != null && tempBattlePreloadDataList.Count > 0)
                {
                    for (int index = 0; index < tempBattlePreloadDataList.Count; index++)
                    {
                        BattlePreloadData tempBattlePreloadData = tempBattlePreloadDataList[index];
                        if (tempBattlePreloadData != null
                            && !tempBattlePreloadData.name.Equals(string.Empty)
                            && !tempBattlePreloadData.path.Equals(string.Empty))
                        {
                            if (tempBattlePreloadData.resType == 0)
                            {
                                //res type prefab
                                if (nBattlePrefabResInfoDic.ContainsKey(tempBattlePreloadData.name))
                                {
                                    BattlePrefabResInfo tempInfo = nBattlePrefabResInfoDic[tempBattlePreloadData.name];
									// With countFlag 3, three weapons using the same effect raise
									// _countFlag to 1, 2 and 3. Only the third call gets a
									// quotient of 1, and since that is not above 1, nothing is
									// subtracted.
									tempInfo._countFlag++;
									int tempSkillCount = 1;
									if (tempBattlePreloadData.countFlag != 0)
									{
										tempSkillCount = tempInfo._countFlag / tempBattlePreloadData.countFlag;
										if (tempSkillCount > 1)
										{
											tempInfo._countFlag -= tempSkillCount * tempBattlePreloadData.countFlag;
										}
									}
                                    tempInfo._count += tempBattlePreloadData.count * (tempSkillCount != 0 ? tempSkillCount : 1);
                                    // Each call raises the cap by the entry count plus 99, so two
                                    // weapons sharing an entry of count 2 reach a cap of 202.
                                    tempInfo._maxCount += tempBattlePreloadData.count + tempMaxCount;
                                    tempInfo._count = tempInfo._count >= 0 ? tempInfo._count : 0;
                                    tempInfo._maxCount = tempInfo._maxCount >= tempInfo._count ? tempInfo._maxCount : tempInfo._count;
                                }
                                else
                                {
                                    BattlePrefabResInfo tempInfo = new BattlePrefabResInfo();
                                    tempInfo._modeName = tempBattlePreloadData.name;
                                    tempInfo._modePath = tempBattlePreloadData.path;
                                    tempInfo._countFlag = 1;
									int tempSkillCount = 1;
									if (tempBattlePreloadData.countFlag != 0)
									{
										tempSkillCount = tempInfo._countFlag / tempBattlePreloadData.countFlag;
										if (tempSkillCount > 1)
										{
											tempInfo._countFlag -= tempSkillCount * tempBattlePreloadData.countFlag;
										}
									}
                                    tempInfo._count = tempBattlePreloadData.count * (tempSkillCount != 0 ? tempSkillCount : 1);
                                    tempInfo._maxCount = tempBattlePreloadData.count + tempMaxCount;
                                    nBattlePrefabResInfoDic.Add(tempBattlePreloadData.name, tempInfo);
									nPreaLoadABPathList.Add(tempBattlePreloadData.path);
                                }
                            }
                            else if (tempBattlePreloadData.resType == 1)
                            {
                                //res type audio file
                                SoundController.Instance.LoadAudioResource(tempBattlePreloadData.name, tempBattlePreloadData.path);
                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Turns a side's unit preload entries into pools through the creation controller. Camp 1
        /// names get the "Self" suffix and other camps keep the plain name. Each pool receives a
        /// running index that starts at 1.
        /// </summary>
        public void CreateUnitPrefabToObjPool(int nCamp)
        {
            if (nCamp == 1)
            {
                if (m_SelfUnitPrefabResInfoDic != null && m_SelfUnitPrefabResInfoDic.Count > 0)
                {
                    int nCount = 1;
                    foreach (KeyValuePair<string, BattlePrefabResInfo> tempInfo in m_SelfUnitPrefabResInfoDic)
                    {
                        BattlePrefabResInfo info = tempInfo.Value;
                        // The controller is recreated when its component reads as null, which in
                        // Unity includes a controller destroyed together with its GameObject.
                        if (mBattlePrefabCreateController == null)
                        {
                            GameObject go = new GameObject("BattlePrefabCreateController");
                            mBattlePrefabCreateController = go.AddComponent<BattlePrefabCreateController>();
                        }
                        string tempModeName = tempInfo.Key;
                        GetPoolName(ref tempModeName, nCamp);
                        mBattlePrefabCreateController.CreateBattleObjPool(objectPoolManager, tempModeName, tempInfo.Value._modePath, tempInfo.Value._count, tempInfo.Value._maxCount, nCamp, nCount);
                        nCount++;
                    }
                }
            }
            else
            {
                if (m_EnemyUnitPrefabResInfoDic != null && m_EnemyUnitPrefabResInfoDic.Count > 0)
                {
                    int nCount = 1;
                    foreach (KeyValuePair<string, BattlePrefabResInfo> tempInfo in m_EnemyUnitPrefabResInfoDic)
                    {
                        BattlePrefabResInfo info = tempInfo.Value;
                        if (mBattlePrefabCreateController == null)
                        {
                            GameObject go = new GameObject("BattlePrefabCreateController");
                            mBattlePrefabCreateController = go.AddComponent<BattlePrefabCreateController>();
                        }
                        string tempModeName = tempInfo.Key;
                        GetPoolName(ref tempModeName, nCamp);
                        mBattlePrefabCreateController.CreateBattleObjPool(objectPoolManager, tempModeName, tempInfo.Value._modePath, tempInfo.Value._count, tempInfo.Value._maxCount, nCamp, nCount);
                        nCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Creates skill effect pools for one side, or enlarges pools that already exist. Existing
        /// self pools grow by _count and existing enemy pools by 1, both with the cap set to
        /// _maxCount. The running index advances only for newly created pools.
        /// </summary>
        public void CreateSkillsPrefabToObjPool(int nCamp)
        {
			int tempOwerCount = BattleSkillsManager.Instance.m_owerCount;
			int tempOtherCount = BattleSkillsManager.Instance.m_otherCount;
            if (nCamp == 1)
            {
                if (m_SelfSkillsPrefabResInfoDic != null && m_SelfSkillsPrefabResInfoDic.Count > 0)
                {
                    int nCount = 1;
                    foreach (KeyValuePair<string, BattlePrefabResInfo> tempInfo in m_SelfSkillsPrefabResInfoDic)
                    {
                        BattlePrefabResInfo info = tempInfo.Value;

                        // Skill pools are looked up under the plain entry name, so both camps
                        // share a pool when they use the same effect.
                        if (objectPoolManager.GetPool(tempInfo.Key) != null)
                        {
                            ReSetPoolSize(tempInfo.Key, tempInfo.Value._count, tempInfo.Value._maxCount);
                        }
                        else
                        {
                            if (mBattlePrefabCreateController == null)
                            {
                                GameObject go = new GameObject("BattlePrefabCreateController");
                                mBattlePrefabCreateController = go.AddComponent<BattlePrefabCreateController>();
                            }
                            mBattlePrefabCreateController.CreateBattleObjPool(objectPoolManager, tempInfo.Key, tempInfo.Value._modePath, tempInfo.Value._count, tempInfo.Value._maxCount, nCount);
                            nCount++;
                        }
                    }
                }
            }
            else
            {
                if (m_EnemySkillsPrefabResInfoDic != null && m_EnemySkillsPrefabResInfoDic.Count > 0)
                {
                    int nCount = 1;
                    foreach (KeyValuePair<string, BattlePrefabResInfo> tempInfo in m_EnemySkillsPrefabResInfoDic)
                    {
                        BattlePrefabResInfo info = tempInfo.Value;
                        if (objectPoolManager.GetPool(tempInfo.Key) != null)
                        {
                            // An enemy effect already pooled by the own side only gets room for
                            // one more object, plus the new cap.
                            ReSetPoolSize(tempInfo.Key, 1, tempInfo.Value._maxCount);
                        }
                        else
                        {
                            if (mBattlePrefabCreateController == null)
                            {
                                GameObject go = new GameObject("BattlePrefabCreateController");
                                mBattlePrefabCreateController = go.AddComponent<BattlePrefabCreateController>();
                            }
                            mBattlePrefabCreateController.CreateBattleObjPool(objectPoolManager, tempInfo.Key, tempInfo.Value._modePath, tempInfo.Value._count, tempInfo.Value._maxCount, nCount);
                            nCount++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Weapon effects enlarge an existing pool by one object or create a new pool; god effects
        /// always go to CreateBattleObjPool under their plain names, without checking for an
        /// existing pool.
        /// </summary>
        public void CreateWeaponAndGodPrefabToPoll()
        {
            if (m_WeaponSkillsPrefabResInfoDic != null && m_WeaponSkillsPrefabResInfoDic.Count > 0)
            {
                foreach (KeyValuePair<string, BattlePrefabResInfo> tempInfo in m_WeaponSkillsPrefabResInfoDic)
                {
                    BattlePrefabResInfo info = tempInfo.Value;

                    if (objectPoolManager.GetPool(tempInfo.Key) != null)
                    {
                        ReSetPoolSize(tempInfo.Key, 1, tempInfo.Value._maxCount);
                    }
                    else
                    {
                        CreateBattleObjPool(tempInfo.Key, tempInfo.Value._modePath, tempInfo.Value._count, tempInfo.Value._maxCount);
                    }

                }
            }
            if (m_GodSkillsPrefabResInfoDic != null && m_GodSkillsPrefabResInfoDic.Count > 0)
            {
                foreach (KeyValuePair<string, BattlePrefabResInfo> tempInfo in m_GodSkillsPrefabResInfoDic)
                {
                    BattlePrefabResInfo info = tempInfo.Value;
                    CreateBattleObjPool(tempInfo.Key, tempInfo.Value._modePath, tempInfo.Value._count, tempInfo.Value._maxCount);

                }
            }
        }

        /// <summary>
        /// Extension pools are enlarged by _count when they exist and are otherwise created through
        /// the controller, with a running index that starts at 1.
        /// </summary>
        public void CreateCorpsDataExtPrefabToPoll()
        {
            if (m_CorpsDataExtResInfoDic != null && m_CorpsDataExtResInfoDic.Count > 0)
            {
                int nCount = 1;
                foreach (KeyValuePair<string, BattlePrefabResInfo> tempInfo in m_CorpsDataExtResInfoDic)
                {
                    BattlePrefabResInfo info = tempInfo.Value;
                    if (objectPoolManager.GetPool(tempInfo.Key) != null)
                    {
                        ReSetPoolSize(tempInfo.Key, tempInfo.Value._count, tempInfo.Value._maxCount);
                    }
                    else
                    {
                        if (mBattlePrefabCreateController == null)
                        {
                            GameObject go = new GameObject("BattlePrefabCreateController");
                            mBattlePrefabCreateController = go.AddComponent<BattlePrefabCreateController>();
                        }
                        mBattlePrefabCreateController.CreateBattleObjPool(objectPoolManager, tempInfo.Key, tempInfo.Value._modePath, tempInfo.Value._count, tempInfo.Value._maxCount, nCount);
                        nCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Creates a pool under the name exactly as given, starting with initSize objects and
        /// capped at maxSize.
        /// </summary>
        public void CreateBattleObjPool(string poolName, string resPath, int initSize, int maxSize) 
        {
            objectPoolManager.CreatePool(poolName, initSize, maxSize, resPath);
        }
        
        /// <summary>
        /// The default camp 2 leaves the name unchanged; camp 1 makes "Spark" into "SparkSelf"
        /// before the pool is created. The prefab goes to CreatePool by ref.
        /// </summary>
        public void CreateBattleObjPool(string poolName, string resPath, int initSize, int maxSize, ref GameObject prefab, int camp = 2) 
        {
			GetPoolName(ref poolName, camp);
			objectPoolManager.CreatePool(poolName, initSize, maxSize, resPath, ref prefab);
        }
        
        /// <summary>
        /// Grows a pool rather than replacing it: the new initial limit is the requested size plus
        /// the current size. A pool holding 5 objects with initSize 3 gets a limit of 8 and the
        /// given cap. Unknown pool names are ignored.
        /// </summary>
        public void ReSetPoolSize(string poolName, int initSize, int maxSize)
        {
            if (objectPoolManager.GetPool(poolName) != null)
                objectPoolManager.SetPoolLimit(poolName, initSize + objectPoolManager.GetPoolSize(poolName), maxSize);
        }

        /// <summary>
        /// Creates a unit pool under its camp name, then registers the prefab's animation-event
        /// effects once per initial unit. Camp 1 goes to the self registry and camp 2 to the other
        /// registry, so counts scale with initSize; other camps register nothing. The registration
        /// reads prefab.name and its Animator, so prefab must refer to an animated GameObject after
        /// CreatePool.
        /// </summary>
        public void CreateBattleUnitObjPool(string poolName, string resPath, int initSize, int maxSize, ref GameObject prefab, int camp = 2) 
        {
			GetPoolName(ref poolName, camp);
			objectPoolManager.CreatePool(poolName, initSize, maxSize, resPath, ref prefab);
			for (int tempIndex = 0; tempIndex < initSize; tempIndex++)
			{
				if (camp == 1)
				{
					SelfPrefabAnimationEventsList(ref prefab);
				}
				else if (camp == 2)
				{
					OtherPrefabAnimationEventsList(ref prefab);
				}
			}
        }
        /// <summary>
        /// Summons register their effects once, whatever initSize is, and with camp-aware effect
        /// names.
        /// </summary>
        public void CreateBattleSummonUnitObjPool(string poolName, string resPath, int initSize, int maxSize, ref GameObject prefab, int camp = 2)
        {
            GetPoolName(ref poolName, camp);
            objectPoolManager.CreatePool(poolName, initSize, maxSize, resPath, ref prefab);
            SummonPrefabAnimationEventsList(ref prefab, camp);
        }

        /// <summary>
        /// Takes an object from the named pool and moves it 100 units up, undoing the 100 units
        /// that ReturnBattleObjectToPool takes off. An object returned at y = 3 sits at -97 and
        /// comes back at 3.
        /// </summary>
        public GameObject GetBattlePoolObject(string poolName)
        {
            GameObject tempObject = objectPoolManager.GetObject(poolName);
            if (tempObject != null)
            {
                tempObject.transform.position -= Vector3.up * OutScreenPos;
            }
            return tempObject;
        }
        /// <summary>
        /// Sets only the initial limit; 0 is passed as the maximum.
        /// </summary>
        public void SetPoolLimit(string poolName, int count) { objectPoolManager.SetPoolLimit(poolName, count, 0); }
        public int GetPoolSize(string poolName) { return objectPoolManager.GetPoolSize(poolName); }
        public int GetPoolMaxSize(string poolName) { return objectPoolManager.GetPoolMaxSize(poolName); }

        /// <summary>
        /// Releases an object to the pool of its name, with "(Clone)" stripped from the name first,
        /// after dropping it from activityObjList and moving it 100 units down. The result is
        /// ObjectPoolManager's answer to the release.
        /// </summary>
        public bool ReturnBattleObjectToPool(string poolName, GameObject obj)
        {
            int tempLastIndex = poolName.LastIndexOf("(Clone)");
            if (tempLastIndex > 0)
            {
                poolName = poolName.Substring(0, tempLastIndex);
            }
            if (activityObjList.Contains(obj))
            {
                activityObjList.Remove(obj);
            }
            obj.transform.position += Vector3.up * OutScreenPos;
            return objectPoolManager.Release(poolName, obj);
        }
        /// <summary>
        /// Destroys a pool by name only, passing null as the object argument.
        /// </summary>
        public bool DestroyBattleObjectToPool(string poolName)
        {
            return objectPoolManager.DestroyObject(poolName, null);
        }

        /// <summary>
        /// Maps a base name to its pool name for a camp. Camp 1 appends "Self" and caches the
        /// mapping, so "Archer" becomes "ArcherSelf"; other camps leave the name unchanged. The
        /// input must be the unsuffixed name: "ArcherSelf" is not a cached key and would become
        /// "ArcherSelfSelf".
        /// </summary>
        public void GetPoolName(ref string poolName, int camp)
        {
            string temp = poolName;
            if (camp == 1)
            {
                if (m_SelfPoolName == null)
                    m_SelfPoolName = new Dictionary<string, string>();
                if (m_SelfPoolName.ContainsKey(temp))
                {
                    poolName = m_SelfPoolName[temp];
                }
                else
                {
                    // The mapping is stored on first use, and later calls for the same base name
                    // read the cached value.
                    poolName = temp + "Self";
                    m_SelfPoolName.Add(temp, poolName);
                }
            }
        }
	}
}
