/*
 * Runs one battle as a Unity component on the battle scene. ReadyFight builds the per-battle
 * helpers: skill logic, ambush manager, unit map, reports, grid and hero behaviour manager. It
 * also adds both heroes with their artifacts and god skill, and gives every unit its AI.
 * StartFight then registers units in the grid and wakes their AI. From then on FixedUpdate checks
 * the victory conditions each physics step: zero keeps every subsystem ticking, while a positive
 * camp ends the fight, runs one final update and schedules the end-of-battle coroutines. The flags
 * iReadyFight, iStartFight, iOverFight and Pause gate most methods, and the class also holds the
 * level and power restraint values and per-type counters that other combat code reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Math = System.Math;
using System.Linq;
using UnityEngine;


namespace LuaFramework
{   
	public partial class BattlefieldLogic : MonoBehaviour
	{
        /// <summary>
        /// The setter swaps the whole reference. ReadyFight assigns the battle manager's own
        /// dictionary here, so both objects then read and change the same troop collection.
        /// </summary>
        public Dictionary<uint, CTroop> TroopObjDic
        {
            set { m_troopObjDic = value; }
            get { return m_troopObjDic; }
        }

        public CommonSkillsLogic CommonSkillsLogic
        {
            get { return m_CommonSkillsLogic; }
        }

        public Dictionary<string, CAmbush> AmbushDic
        {
            get { return m_AmbushDic; }
        }

        public Dictionary<uint, CBuilding> BuildingDic
        {
            // Each read builds a new dictionary from the building manager's data with keys cast to
            // uint. Changes to the returned copy never reach the manager. The result is null
            // before OnInitBuildingData or after OnDestroy.
            get  { return m_BuildingManager?.GetBuildingDic()?.ToDictionary(kv => (uint)kv.Key, kv => kv.Value); }
        }
   
		/// <summary>
		/// Reads and writes the same iOverFight flag as OverFight; setting it true makes
		/// FixedUpdate skip all battle work.
		/// </summary>
		public bool IsOverFight
		{
			set { iOverFight = value; }
			get { return iOverFight; }
		}
		
        /// <summary>
        /// Outer key is the attacking army type and inner key the target army type;
        /// UpdateProfessionalRestraintDic fills it.
        /// </summary>
        public Dictionary<int, Dictionary<int, float>> ProfessionalRestraintDic
        {
            get { return mProfessionalRestraintDic; }
        }

        public Dictionary<int, Dictionary<int, float>> ProfessionalBeRestraintDic
        {
            get { return mProfessionalBeRestraintDic; }
        }

        /// <summary>
        /// Zero means no camp has been chosen yet; UpdateDespicable sets it to 1 or 2 and resets
        /// nothing until OnDestroy.
        /// </summary>
        public int DespicableCamp
        {
            get { return mDespicableCamp; }
        }

        /// <summary>
        /// Only UpdateDespicable raises this value, and OnDestroy resets it to zero;
        /// DamageReduction follows the same rule.
        /// </summary>
        public float DamageAddition
        {
            get { return mDamageAddition; }
        }

        public float DamageReduction
        {
            get { return mDamageReduction; }
        }

        public HeroBehaviorManager HeroBehaviorMgr
        {
            get { return heroBehaviorMgr; }
        }

        /// <summary>
        /// Plain flag access with no side effects; ReadyFight and StartFight are the methods that
        /// set these flags as part of a full setup.
        /// </summary>
        public bool ReadyFight_Bool
        {
            set { iReadyFight = value; }
            get { return iReadyFight; }
        }

        public bool StartFight_Bool
        {
            set { iStartFight = value; }
            get { return iStartFight; }
        }

        public bool OverFight
        {
            set { iOverFight = value; }
            get { return iOverFight; }
        }

        public int FightResult
        {
            set { iFightResult = value; }
            get { return iFightResult; }
        }

        /// <summary>
        /// Writing here only stops FixedUpdate from ticking; unlike SetPause it does not reach
        /// heroes, troops, projectiles, sound or Time.timeScale.
        /// </summary>
        public bool Pause
        {
            set { _iPause = value; }
            get { return _iPause; }
        }

        /// <summary>
        /// Reset to 0 in both Awake and Start, so any value set before Start runs is lost.
        /// </summary>
        public int Hero_Use_Skill_ID_Int
        {
            set { Hero_Use_Skill_ID = value; }
            get { return Hero_Use_Skill_ID; }
        }

        /// <summary>
        /// The setter replaces the dictionary, and Start clears whatever it holds when the
        /// component first runs.
        /// </summary>
        public Dictionary<int, int> SupportDic
        {
            set { m_SupportDic = value; }
            get { return m_SupportDic; }
        }

        /// <summary>
        /// Writes the field directly, skipping the state checks, the spread to every unit and the
        /// time-scale change that SetSkip performs.
        /// </summary>
        public bool SkipStatus
        {
            set { m_SkipStatus = value; }
            get { return m_SkipStatus; }
        }

        
		/// <summary>
		/// Awake only creates containers that must exist before ReadyFight: the removal queue,
		/// projectile list, support map and selection set. The unit map, reports and managers are
		/// built later in ReadyFight.
		/// </summary>
		private void Awake()
		{
			iReadyFight = false;
			iOverFight = false;
			iStartFight = false;
		    iFightResult = 0;

		    Hero_Use_Skill_ID = 0;
		    
		    // The dictionary marks troops already queued or waiting for withdrawal, so a wiped
		    // troop is handled once. The list holds ids still waiting to be processed.
		    RemoveTroopObjDic = new Dictionary<uint, float>();
		    RemoveTroopObjList = new List<uint>();
		    m_projectileObjList = new List<CProjectile>();
		    m_SupportDic = new Dictionary<int, int>();

            // Holds the units currently highlighted by SetSelectUnitInfo, so their render queue
            // can be restored on the next call.
            _dictObj = new Dictionary<uint, CUnit>();

            mProfessionalRestraintDic = new Dictionary<int, Dictionary<int, float>>();
            mProfessionalBeRestraintDic = new Dictionary<int, Dictionary<int, float>>();
            mDespicableCamp = 0;
            mDamageAddition = 0.0f;
            mDamageReduction = 0.0f;
            // nowTime is the speed that SetPause restores on unpause; it stays 1.0 until
            // SetTimeScale changes it.
            nowTime = 1.0f;
        }

		// Use this for initialization
		private void Start()
		{
            // Start runs after Awake, so the support map created there can be cleared here.
            Hero_Use_Skill_ID = 0;
            Pause = false;
            m_SupportDic.Clear();
        }

        /// <summary>
        /// Clears and drops every per-battle container and manager. Reports and common skills are
        /// asked to ClearData first so they release their own data. Any method called after this
        /// finds nulls, so AddOneCProjectile and RemoveOneCProjectile then return false.
        /// </summary>
        private void OnDestroy()
        {
            if (RemoveTroopObjDic != null)
            {
                RemoveTroopObjDic.Clear();
                RemoveTroopObjDic = null;
            }
            if (RemoveTroopObjList != null)
            {
                RemoveTroopObjList.Clear();
                RemoveTroopObjList = null;
            }
            
            if (m_projectileObjList != null)
            {
                m_projectileObjList.Clear();
                m_projectileObjList = null;
            }
            
            if (m_unitMap != null)
            {
                m_unitMap.Clear();
                m_unitMap = null;
            }

            if (m_battleGridMgr != null)
            {
                m_battleGridMgr = null;
            }
            if (m_skillLogic != null)
            {
                m_skillLogic = null;
            }
            if (m_AmbushManager != null)
            {
                m_AmbushManager = null;
            }
            if (m_SupportDic != null)
            {
                m_SupportDic.Clear();
                m_SupportDic = null;
            }

            if (m_BattlefieldReports != null)
            {
                m_BattlefieldReports.ClearData();
                m_BattlefieldReports = null;
            }

            if (m_CommonSkillsLogic != null)
            {
                m_CommonSkillsLogic.ClearData();
                m_CommonSkillsLogic = null;
            }
            
            if (m_AttributeTypeCountDic != null)
            {
                m_AttributeTypeCountDic.Clear();
                m_AttributeTypeCountDic = null;
            }
            
            if (m_SequelaeTypeCountDic != null)
            {
                m_SequelaeTypeCountDic.Clear();
                m_SequelaeTypeCountDic = null;
            }

            // Background music is stopped only when the sound controller singleton still exists,
            // since it may already be gone during scene teardown.
            if (SoundController.Instance != null)
            {
                SoundController.Instance.BGMStop();
            }

            m_BuildingManager = null;
            if (mProfessionalRestraintDic != null)
            {
                mProfessionalRestraintDic.Clear();
                mProfessionalRestraintDic = null;
            }
            if (mProfessionalBeRestraintDic != null)
            {
                mProfessionalBeRestraintDic.Clear();
                mProfessionalBeRestraintDic = null;
            }

            mDespicableCamp = 0;
            mDamageAddition = 0.0f;
            mDamageReduction = 0.0f;

            // UnInit is called but the manager reference is kept, unlike the other helpers.
            if (heroBehaviorMgr != null)
            {
                heroBehaviorMgr.UnInit();
            }
            
            if (m_heroScripts != null)
            {
                m_heroScripts = null;
            }
            if (m_heroScriptsOp != null)
            {
                m_heroScriptsOp = null;
            }
        }

		// Update is called once per frame
		private void Update()
		{

		}

        // Fixed update
        private void FixedUpdate()
        {
            // Input is polled before the pause and end checks, so it still runs while paused or
            // after the battle ends.
            UserInput_Key();

            // While paused or after the result is set, nothing below runs: no time accounting, no
            // victory check and no subsystem ticks.
            if (Pause)
            {
                return;
            }

            if (iOverFight)
            {
                return;
            }

            bool nTimeover = false;
            // Adds this step's time to the reports' total before the check, because the ETimeOver
            // condition compares that total against the limit.
            UpdateTotalTime();
            // Returns -1 before the fight starts or when no troops exist, 0 while no condition is
            // met, and otherwise the camp of the last met condition. It resets nTimeover to false
            // and never sets it, so this path passes false to BattleOver.
            int nResult = CheckVictoryCondition(ref BattleResourcesManager.Instance.m_BattleVictoryCondition, ref nTimeover);
            if (nResult > 0)
            {
                // Troop life times are written into the reports once more on the ending step,
                // before the final updates change the troops.
                UpdateTroopLifeTime();
                // A result of 2 applies the grey lookup texture to the main camera at full blend
                // 1.0.
                if (nResult == 2)
                {
                    CorrectionGrey_Lutify(BattleResourcesManager.Instance.m_Grey, 1.0f);
                }

                int nType = GetBattleEndingConditiont_Type();
                // Time scale goes back to 1 so the timed end-of-battle coroutines run at normal
                // speed even if skip (20x) or SetTimeScale had changed it.
                Time.timeScale = 1.0f;

                FightResult = nResult;
                // The flag is set before the final updates, so from the next step FixedUpdate
                // returns early and SetPause and SetSkip ignore calls.
                iOverFight = true;

                // The final skill pass runs with true. UpdateFightLogicExt then withdraws wiped
                // troops at once instead of through the delayed RemoveOneTroop coroutine.
                m_skillLogic.UpdateExt(TroopObjDic, true);
                UpdateFightLogicExt();
                BattleOver(nResult, nTimeover);
            }
            else if (nResult < 0)
            {
              // A negative result means setup isn't finished or no troops exist, so no subsystem
              // may tick this step.
              return;
            }
            else
            {
                // Normal step order: grid, ambushes, buildings, skills, troops, hero behaviour,
                // then relief troops with the battle's elapsed time.
                m_battleGridMgr.Update();
                m_AmbushManager.UpdateExt();
                m_BuildingManager.UpdateExt();

                m_skillLogic.UpdateExt(TroopObjDic, false);
                UpdateFightLogic();
                heroBehaviorMgr.Tick();

                if (m_BattlefieldReports != null)
                {
                    // Relief troops are timed against the reports' total time, which
                    // UpdateTotalTime advances only after StartFight.
                    BattleReliefTroopsManager.Instance.UpdateExt( m_BattlefieldReports.GetTotalTime());
                }
            }
        }

        public void SetBattleManager(BattleManager battleManager)
        {
            m_battleManager = battleManager;
        }

        /// <summary>
        /// Schedules the end sequence on this component: reports after 0.1 s, victory and fail
        /// poses after 0.1 s, the Lua battle UI call after 0.5 s and the manager's game-over after
        /// 3 s. PlayVictory always gets type 0 here. Coroutines stop if this GameObject is
        /// destroyed or deactivated first.
        /// </summary>
        public void BattleOver(int nCamp, bool timeOver)
        {
            StartCoroutine(BattleGameOverIE(3f));
            StartCoroutine(CreateBattlefieldReports(0.1f, nCamp));
            StartCoroutine(PlayVictory(0.1f, string.Empty, timeOver, nCamp, 0));
            StartCoroutine(DoLuaString(0.5f, "GlobalFunc:ShowBattleUi(2)"));
        }

        /// <summary>
        /// m_battleManager must already be set through SetBattleManager or ReadyFight, or the
        /// delayed call fails.
        /// </summary>
        IEnumerator BattleGameOverIE(float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            m_battleManager.BattleGameOver();
        }

        /// <summary>
        /// The war end is stamped with the winning camp before casualties are recounted, so the
        /// statistics see the final result.
        /// </summary>
        IEnumerator CreateBattlefieldReports(float delay, int result)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            m_BattlefieldReports.SetWarEnd(result);
            m_BattlefieldReports.UpdateStatisticalCasualties();
        }

        //Last update
        private void LateUpdate()
        {
            if (Pause)
            {
                return;
            }
        }

        /// <summary>
        /// Only the own-side hero (GetHeroScript(1)) receives the god skill. Initiative,
        /// initiative-addition, summon and forcibly types go through the active-skill path, Passive
        /// through the passive path, and other types are ignored. A null myGodData does nothing.
        /// The heroes must already exist, which Artifact_Hero ensures.
        /// </summary>
        void Gods_Hero(GodData myGodData, GodData otherGodData)
        {
            if(myGodData != null)
            {
                int tSkillID_God = myGodData.Skill;
                SkillsType mSkillType = BattleSkillsManager.Instance.GetSkillType(tSkillID_God);
                int tSkillLv_God = myGodData.MainSkillLv;
                switch (mSkillType)
                {
                    case SkillsType.Initiative:
                    case SkillsType.Initiative_Addition:
                    case SkillsType.Summon_Skill:
                    case SkillsType.forcibly:
                        {
                            GetHeroScript(1).AddOneSkill_Hero(tSkillID_God, tSkillLv_God);
                        }
                        break;
                    case SkillsType.Passive:
                        {
                            GetHeroScript(1).AddOneSkill_Pas_Hero(tSkillID_God, tSkillLv_God);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

		void Artifact_Hero( List<WeaponData> myArtifactList, List<WeaponData> otherArtifactList, LordStruct myLord, LordStruct otherLord)
		{
            // Both heroes are built as components on the scene objects found in ReadyFight: own
            // side with Camp.Self, opposing side with Camp.Enemy, each with its lord's power,
            // defence, intelligence and magic-defence stats.
            m_heroScripts = m_hero.AddComponent<CHero>();
            m_heroScripts.initHero("Own", 0, 0, (int)Camp.Self, m_battleManager );
            m_heroScripts.SetLordStruct_Info(myLord.m_power, myLord.m_def, myLord.m_Intelligence, myLord.m_mdef);

            mHeroAI = m_hero.AddComponent<CHeroAI>();
            // Each hero AI is told the battle type from the resource manager, read as a
            // MENU_WIN_TYPE.
            mHeroAI.SetBattleType((MENU_WIN_TYPE) BattleResourcesManager.Instance.BattleType);
            
            m_heroScriptsOp = m_heroOp.AddComponent<CHero>();
            m_heroScriptsOp.initHero("Enemy", 1, 1, (int)Camp.Enemy, m_battleManager);
            m_heroScriptsOp.SetLordStruct_Info(otherLord.m_power, otherLord.m_def, otherLord.m_Intelligence, otherLord.m_mdef);
            
            mHeroAIOp = m_heroOp.AddComponent<CHeroAI>();
            mHeroAIOp.SetBattleType((MENU_WIN_TYPE) BattleResourcesManager.Instance.BattleType);

            // GetHeroScript matches heroes by the camp value they report, so lookups by 1 and 2
            // here depend on the camps given to initHero above.
            if ( myArtifactList != null && myArtifactList.Count > 0 )
            {
                for ( int i = 0; i < myArtifactList.Count; i++ )
                {
                    WeaponData mWeaponData = myArtifactList[i];
                    // The three parts are packed into one int with base 1000: level, plus advLv
                    // times 1000, plus star times 1000000. For example Lv 3, advLv 2, Star 1 gives
                    // 1002003. Each part must stay below 1000 to stay apart, and Star must stay
                    // below 2148 for the result to fit in an int.
                    int offset = 1000;
                    // lv + advlv + star 为 新神器到lv4 和 星级进阶后赋予新神器的lv来区分品阶
					int mWeaponLv =(int) (mWeaponData.Lv) + (int)(mWeaponData.advLv) * offset + (int)(mWeaponData.Star) * offset * offset;
                    // Unlocked artifacts get their skill added at the packed level and are marked
                    // with status (true, true). Locked ones are only marked false and never get
                    // the skill.
                    if ( mWeaponData.unLocked)
                    {
						GetHeroScript(1).AddOneSkill_Hero(mWeaponData.SkillId, mWeaponLv);
                        GetHeroScript(1).SetOneSkillStatus(mWeaponData.SkillId, true, true);
                    }
                    else
                    {
                        GetHeroScript(1).SetOneSkillStatus(mWeaponData.SkillId, false, true);
                    }
                }
            }

            if ( otherArtifactList != null && otherArtifactList.Count > 0 )
            {
                for ( int i = 0; i < otherArtifactList.Count; i++ )
                {
                    WeaponData mWeaponData = otherArtifactList[i];
                    int offset = 1000;
                    // lv + advlv + star 为 新神器到lv4 和 星级进阶后赋予新神器的lv来区分品阶
                    int mWeaponLv = (int)(mWeaponData.Lv) + (int)(mWeaponData.advLv) * offset + (int)(mWeaponData.Star) * offset * offset;
                    if ( mWeaponData.unLocked )
                    {
                        GetHeroScript(2).AddOneSkill_Hero(mWeaponData.SkillId, mWeaponLv);
                        GetHeroScript(2).SetOneSkillStatus(mWeaponData.SkillId, true, true);
                    }
                    else
                    {
                        GetHeroScript(2).SetOneSkillStatus(mWeaponData.SkillId, false, true);
                    }
                    // For the opposing side every artifact, locked or not, also gets
                    // SetOneSkillStatus(id, true, false); the own-side loop has no such call.
                    GetHeroScript(2).SetOneSkillStatus(mWeaponData.SkillId, true, false);
                }
            }
		}

        public void Artifact_Embattle()
        {
            // Battle type 11 skips the Lua sequence data and takes the else branch below. Types 2
            // and 4 skip only the god lookup inside the loop.
            if (BattleResourcesManager.Instance.BattleType != 11)  // 扫荡不生效
            {
                // The Lua function GlobalFunc.GetSequenceSkillsData supplies one entry per
                // sequence. Each entry may name a god group and always gives a skillsData table.
                object[] objs = Util.CallMethod("GlobalFunc", "GetSequenceSkillsData") as object[];
                for (int i = 0; i < objs.Length; i++)
                {
                    if (BattleResourcesManager.Instance.BattleType == 2 || BattleResourcesManager.Instance.BattleType == 4)            // 野外禁用神将
                    {
                        // no god
                    }
                    else
                    {
                        int godGroup = BattleSkillsManager.Instance.GetSkillInfo_Common_Int(objs[i], "god");
                        if (godGroup > 0)
                        {
                            Dictionary<int, GodData> myGod = BattleResourcesManager.Instance.GetGodData(Camp.Self);
                            // The god group must exist in the own camp's god data, because the
                            // dictionary indexer throws when the key is missing.
                            GodData myGodData = myGod[godGroup];
                            int SkillID_God = myGodData.Skill;
                            if (SkillID_God > 0)
                            {
                                // When SetOneSkillStatus reports false for the god skill, the
                                // skill is added through Gods_Hero instead.
                                bool bFlag = GetHeroScript(1).SetOneSkillStatus(SkillID_God, true, false);
                                if (!bFlag)
                                {
                                    Gods_Hero(myGodData, null);
                                }
                            }
                        }
                    }

                    var objList = BattleSkillsManager.Instance.GetSkillinfo_Common_Table(objs[i], "skillsData");
                    foreach (var anEmbattling in objList)
                    {
                        // Table entries are turned into text and parsed, so a non-numeric entry
                        // throws FormatException. Ids of zero or below are skipped.
                        int nSkillID = Int32.Parse(anEmbattling.ToString());
                        if (nSkillID > 0)
                        {
                            GetHeroScript(1).SetOneSkillStatus(nSkillID, true, false);
                        }
                    }
                }
            }
            else
            {
                int heroID = 9999;
                // heroID is the constant 9999, so this branch always runs and reads that hero's
                // base skill from config.
                if (heroID > 0)
                {
                    BaseHeroInfo heroInfo = m_battleManager.m_ConfigManager.getBaseHeroInfoById(heroID);
                    int mSkillID_God = heroInfo.bSkill;
                    if (mSkillID_God > 0)
                    {
                        bool bFlag = GetHeroScript(1).SetOneSkillStatus(mSkillID_God, true, false);
                        if (!bFlag)
                        {
                            GodData myGodData = new GodData();
                            myGodData.Skill = mSkillID_God;
                            myGodData.MainSkillLv = 1;  // 暂定为1级
                            Gods_Hero(myGodData, null);
                        }
                    }
                }

                Dictionary<int, SpecialBattlesData> mSpecialBattlesData =  m_battleManager.m_ConfigManager.GetSpecialBattleData();
                // The special-battle dictionary must contain SpecialBattleID, since the indexer
                // throws for a missing key. The weapon ids listed there are marked active on the
                // own-side hero.
                if (mSpecialBattlesData != null &&  mSpecialBattlesData[BattleResourcesManager.Instance.SpecialBattleID] != null 
                    && mSpecialBattlesData[BattleResourcesManager.Instance.SpecialBattleID].specialBattlesWeaponDataInfoList != null && mSpecialBattlesData[BattleResourcesManager.Instance.SpecialBattleID].specialBattlesWeaponDataInfoList.Count > 0)
                {
                    foreach (SpecialBattlesWeaponDataInfo mSpecialBattlesWeaponDataInfo in mSpecialBattlesData[BattleResourcesManager.Instance.SpecialBattleID].specialBattlesWeaponDataInfoList)
                    {
                        int weaponID = mSpecialBattlesWeaponDataInfo.weaponid;
                        if (weaponID > 0)
                        {
                            GetHeroScript(1).SetOneSkillStatus(weaponID, true, false);
                        }
                    }
                }
                
            }

            // Skill link trees are rebuilt for both heroes only after all statuses above are set,
            // so they see the final state.
            GetHeroScript(1).UpdateSkillLinkTree_Hero();
            GetHeroScript(2).UpdateSkillLinkTree_Hero();
        }

        /// <summary>
        /// The four goal spheres are found under the battlefield in every scene. Their fazhen and
        /// FX_xuanqukuan children are found only for SceneName.Battle, and SetGoalInfo and
        /// SetGoalLinkInfo need those children.
        /// </summary>
        void LoadBaton(SceneName nSceneName)
        {
            goal = battleField.transform.Find("Sphere").gameObject;
            goal_Link = battleField.transform.Find("Sphere_Link").gameObject;
            goal_Op = battleField.transform.Find("Sphere_Op").gameObject;
            goal_Link_Op = battleField.transform.Find("Sphere_Link_Op").gameObject;
            if (nSceneName == SceneName.Battle)
            {
                fazhen = goal.transform.Find("fazhen").gameObject;
                FX_xuanqukuan = goal.transform.Find("FX_xuanqukuan").gameObject;

                fazhen_Link = goal_Link.transform.Find("fazhen").gameObject;
                FX_xuanqukuan_Link = goal_Link.transform.Find("FX_xuanqukuan").gameObject;

                fazhen_Op = goal_Op.transform.Find("fazhen").gameObject;
                FX_xuanqukuan_Op = goal_Op.transform.Find("FX_xuanqukuan").gameObject;

                fazhen_Link_Op = goal_Link_Op.transform.Find("fazhen").gameObject;
                FX_xuanqukuan_Link_Op = goal_Link_Op.transform.Find("FX_xuanqukuan").gameObject;
            }
        }	

        /// <summary>
        /// /////////////////////初始化建筑物数据/////////////////////////////
        /// </summary>
        public void OnInitBuildingData(BuildingsData nBuildingsData, BattleManager nBattleManage)
        {
            // The building manager is created once and kept. Later calls only re-run initBuildings
            // on the existing instance.
            if (m_BuildingManager == null)
            {
                m_BuildingManager = new BuildingManager(gameObject, nBattleManage);
            }
            if (m_BuildingManager != null)
            {
                m_BuildingManager.initBuildings(nBuildingsData);    
            }    
        }

        /// <summary>
        /// Setup order matters here. The shared troop dictionary must be in place before
        /// CommonSkillsLogic takes it by ref and before unit AI is attached. Reports must exist
        /// before Attend_A_War_Logic writes troop data into them. Both heroes must exist before
        /// Gods_Hero adds the god skill.
        /// </summary>
        public void ReadyFight( BattleManager nBattleManager, Dictionary<string, CAmbush> nAmbushDic, List<WeaponData> myArtifactList, List<WeaponData> otherArtifactList, GodData myGodData, GodData otherGodData, LordStruct myLord, LordStruct otherLord)
        {
            iReadyFight = true;
            iOverFight = false;
            iStartFight = false;
            m_battleManager = nBattleManager;
            m_troopObjDic = nBattleManager.TroopObjDic;
            m_AmbushDic = nAmbushDic;

            // GameObject.Find only finds active objects, so the BattleRoot path must be active, or
            // every Find below fails.
            battleRoot = GameObject.Find("EnvironmentRoot/BattleRoot");

            battleField = battleRoot.transform.Find("battlefield").gameObject;
            // The battle manager's operation mode is read as a SceneName and decides whether
            // LoadBaton looks up the effect children.
            LoadBaton((SceneName)nBattleManager.m_modeOfOperation);
            m_hero = battleField.transform.Find("hero").gameObject;
            m_heroOp = battleField.transform.Find("heroOp").gameObject;

            // A new battle always starts without skip, whatever the last battle left behind.
            m_SkipStatus = false;

            m_skillLogic = new BattleSkillsLogic();
            m_skillLogic.initLogic(nBattleManager);

			m_AmbushManager = new AmbushManager();
			m_AmbushManager.initAmbush(nAmbushDic, m_battleManager);

			m_unitMap = new Dictionary<uint, CUnit>();
			m_BattlefieldReports = new BattlefieldReports();
            
			m_battleGridMgr = new BattleGridMgr(128, 128, 4, 4);
            // The grid's radius is m_maxRadius plus a 0.5 margin, read only here. SetMaxRadius
            // calls made after ReadyFight don't reach the grid.
            m_battleGridMgr.SetMaxRadius(m_maxRadius + 0.5f);
			
			heroBehaviorMgr = new HeroBehaviorManager();

			Artifact_Hero(myArtifactList, otherArtifactList, myLord, otherLord);
            Gods_Hero(myGodData, otherGodData);

            m_CommonSkillsLogic = battleField.AddComponent<CommonSkillsLogic>();
            m_CommonSkillsLogic.InitCommonSkillsLogic(nBattleManager, ref m_troopObjDic, battleField);
            
            m_AttributeTypeCountDic = new Dictionary<int, int>();
            m_SequelaeTypeCountDic = new Dictionary<int, int>();

            // Every troop in the shared dictionary is processed whatever its camp; the camp
            // argument is default(Camp).
            Attend_A_War_AI_Logic(ref m_troopObjDic, default(Camp), (SceneName)nBattleManager.m_modeOfOperation);

            // Troops are put in fight-idle before StartFight, so they stand ready while setup UI
            // is shown.
            PlayFightIdle();
        }

        /// <summary>
        /// Walks the troop dictionary with its enumerator, so the dictionary must not change during
        /// the walk. Always returns true.
        /// </summary>
        bool Attend_A_War_AI_Logic(ref Dictionary<uint, CTroop> nTroopDic, Camp nCamp, SceneName nSceneName = SceneName.Battle)
        {
            Dictionary<uint, CTroop>.Enumerator it = nTroopDic.GetEnumerator();
            while(it.MoveNext())
            {
                CTroop nCTroop = it.Current.Value;

                Attend_A_War_Logic(ref nCTroop, false, nSceneName);
            }

            return true;
        }

        /// <summary>
        /// For each unit in SceneName.Battle, the reports get the troop's data and the unit gets
        /// its logic AI with nParent as parent. In other scenes, or for a troop with no units,
        /// nothing happens. Always returns true.
        /// </summary>
        public bool Attend_A_War_Logic(ref CTroop nTroop, bool nSupport = false, SceneName nSceneName = SceneName.Battle, CUnit nParent = null)
        {
            Dictionary<uint, CUnit>.Enumerator unitit = nTroop.UnitsMap.GetEnumerator();
            while(unitit.MoveNext())
            {
                if (nSceneName == SceneName.Battle)
                {
                    m_BattlefieldReports.InitTroopsData(ref nTroop);
                    unitit.Current.Value.AddLogicAI(nParent);
                }
            }
            return true;
        }

        /// <summary>
        /// Brings each unit of a troop into the live fight. Support units take the given rotation.
        /// Each unit joins the grid, then summoned units play their birth effect, while others play
        /// fight-idle and start their SimpleAI. The void flag is stored, the RVO lock is released
        /// and the navmesh controller is opened. Always returns false.
        /// </summary>
        public bool Attend_A_War_Logic_Start(ref CTroop nCTroop, bool nSupport, Quaternion nQuaternion, bool nIsSummon = false)
        {
            Dictionary<uint, CUnit>.Enumerator unitit = nCTroop.UnitsMap.GetEnumerator();
            while(unitit.MoveNext())
            {
                if (nSupport)
                {
                    KeyValuePair<uint, CUnit> kUnit = unitit.Current;
                    kUnit.Value.gameObject.transform.rotation = nQuaternion;
                }

                KeyValuePair<uint, CUnit> kUnit1 = unitit.Current;
                kUnit1.Value.AddSelfToGridManager();
                
                // Summoned units skip the SimpleAI start, so their AI is not switched on by this
                // method.
                if (nIsSummon)
                {
                    // 召唤技能特殊出生表现
                    KeyValuePair<uint, CUnit> kUnit4 = unitit.Current;
                    kUnit4.Value.ShowBorn(true);
                }
                else
                {
                    KeyValuePair<uint, CUnit> kUnit3 = unitit.Current;
                    kUnit3.Value.ShowFightIdle(true, nSupport);
                    
                    KeyValuePair<uint, CUnit> kUnit5 = unitit.Current;
                    CUnit nCUnit = kUnit5.Value;
                    if (nCUnit != null)
                    {
                        SimpleAI nSimpleAi = nCUnit.GetComponent<SimpleAI>();
                        if (nSimpleAi != null)
                        {
                            nSimpleAi.SetSimpleAiIsStart(true);
                        }
                    }
                }
                
                KeyValuePair<uint, CUnit> kUnit2 = unitit.Current;
                // Unit_Void is checked once here and saved on the unit through SetVoidUnit for
                // later checks.
                bool bVoidFlag = kUnit2.Value.Unit_Void();
                KeyValuePair<uint, CUnit> kUnit6 = unitit.Current;
                kUnit6.Value.SetVoidUnit(bVoidFlag);
                KeyValuePair<uint, CUnit> kUnit7 = unitit.Current;
                kUnit7.Value.SetRvoLock(false);
                unitit.Current.Value.OpenNavmeshController();
            }
            return false;
        }

		public void StartFight()
		{
			// iStartFight turns on time accounting and victory checks in FixedUpdate, and lets
			// SetPause and SetSkip take effect.
			iStartFight = true;

            // When God_Punishing_Hands_iExist reports true, no troop is started here and the hero
            // behaviour manager is not switched to manual updates.
            bool bFlag = m_CommonSkillsLogic.God_Punishing_Hands_iExist();
            if (bFlag == false)
            {
                foreach (var t in TroopObjDic)
                {
                    CTroop nCTroop = t.Value;

                    Attend_A_War_Logic_Start(ref nCTroop, false, Quaternion.identity);
                }

                heroBehaviorMgr.SetUpdateManual();
            }
		}

        public bool GetSkip()
        {
            return m_SkipStatus;
        }
        /// <summary>
        /// Does nothing before ReadyFight and StartFight, after the result is set, or when no
        /// troops exist. Otherwise the skip flag goes to both heroes, every troop, every projectile
        /// and the ambush manager, then time runs at 20x or 1x.
        /// </summary>
        public void SetSkip(bool nSkip)
        {
            if (!iReadyFight)
            { return; }

            if (!iStartFight)
            { return; }

            if (iOverFight)
            { return; }

            if (TroopObjDic == null || TroopObjDic.Count <= 0)
            { return; }
            
			m_SkipStatus = nSkip;

            CHero hero_1 = GetHeroScript(1);
            if (hero_1 != null)
            {
                hero_1.SetSkip(nSkip);
            }
            CHero hero_2 = GetHeroScript(2);
            if (hero_2 != null)
            {
                hero_2.SetSkip(nSkip);
            }

            Dictionary<uint, CTroop>.Enumerator it = TroopObjDic.GetEnumerator();
            while(it.MoveNext())
            {
                CTroop nCTroop = it.Current.Value;
                nCTroop.SetSkip(nSkip);
            }

            for (int i = 0; i < m_projectileObjList.Count; ++i)
            {
                m_projectileObjList[i].SetSkip(nSkip);
            }

            if (m_AmbushManager != null)
            {
                m_AmbushManager.SetSkip(nSkip);
            }
            
            // Turning skip off sets 1.0 rather than nowTime. nowTime is not changed, so unpausing
            // during skip restores nowTime, not 20.
            if (nSkip)
            {
                //跳过了.
                Time.timeScale = 20.0f;
            }
            else
            {
                Time.timeScale = 1.0f;
            }
		}

        /// <summary>
        /// nowTime is stored so that SetPause(false) can bring back this speed instead of 1.0.
        /// </summary>
        public void SetTimeScale(float newTime)
        {
            Time.timeScale = newTime;
            nowTime = newTime;
        }

        /// <summary>
        /// Both hero AIs get the same auto-skill setting; a missing AI is skipped.
        /// </summary>
        public void SetAutoSkill(bool isAuto)
        {
            if (mHeroAIOp != null)
            {
                mHeroAIOp.AutoSkill = isAuto;
            }
            if (mHeroAI != null)
            {
                mHeroAI.AutoSkill = isAuto;
            }
        }

		public void SetPause( bool iPause )
		{
			// Pause is stored before the state checks, so FixedUpdate stops ticking even when the
			// checks below return early. For example, SetPause(true) before StartFight halts
			// ticking but leaves Time.timeScale and sounds as they were.
			Pause = iPause;

            if (!iReadyFight )
            { return; }

            if (!iStartFight)
            { return; }
			
            if (iOverFight)
            { return; }
			
            if (TroopObjDic == null || TroopObjDic.Count <= 0)
            { return; }

            CHero hero_1 = GetHeroScript(1);
            if (hero_1 != null)
            {
                hero_1.SetPause(iPause);
            }
            CHero hero_2 = GetHeroScript(2);
            if (hero_2 != null)
            {
                hero_2.SetPause(iPause);
            }

			Dictionary<uint, CTroop>.Enumerator it = TroopObjDic.GetEnumerator();
			while(it.MoveNext())
			{
				CTroop nCTroop = it.Current.Value;
                nCTroop.SetPause(iPause);
			}

            for (int i = 0; i < m_projectileObjList.Count; ++i)
            {
                m_projectileObjList[i].SetPause(iPause);
            }

            if (m_AmbushManager != null)
            {
              m_AmbushManager.SetPause(iPause);
            }
			
            if (SoundController.Instance != null)
            {
                SoundController. Instance.SoundAllPause(iPause);  // 暂停
            }
            // A time scale of 0 stops scaled time and FixedUpdate calls. Unpausing restores
            // nowTime, the speed last set through SetTimeScale.
            if (Pause)
			{
				Time.timeScale = 0f;
			}
			else
			{
				Time.timeScale = nowTime;
			}
		}

		/// <summary>
		/// Null before ReadyFight creates the grid and after OnDestroy clears it.
		/// </summary>
		public BattleGridMgr GetBattleGridManager()
		{
			if (m_battleGridMgr == null)
			{
				return null;
			}
			return m_battleGridMgr;
		}

		/// <summary>
		/// ReadyFight creates this map empty, and OnDestroy sets it to null.
		/// </summary>
		public Dictionary<uint, CUnit> GetBattleUnitMap()
		{
			if (m_unitMap == null)
			{
				return null;
			}
			return m_unitMap;
		}

        /// <summary>
        /// Returns whichever hero object reports the requested camp, checking the own-side hero
        /// first; null when neither matches.
        /// </summary>
        public GameObject GetHero(int camp)
        {
            if (m_heroScripts != null)
            {
                if (m_heroScripts.GetCamp() == camp)
                {
                    return m_hero;
                }
            }
            if (m_heroScriptsOp != null)
            {
                if (m_heroScriptsOp.GetCamp() == camp)
                {
                    return m_heroOp;
                }
            }

            return null;
        }

        /// <summary>
        /// Same matching as GetHero but returns the CHero component; callers that pass 1 or 2 must
        /// handle null.
        /// </summary>
        public CHero GetHeroScript(int camp)
        {

            if (m_heroScripts != null)
            {
                if (m_heroScripts.GetCamp() == camp)
                {
                    return m_heroScripts;
                }
            }
            if (m_heroScriptsOp != null)
            {
                if (m_heroScriptsOp.GetCamp() == camp)
                {
                    return m_heroScriptsOp;
                }
            }

            return null;
        }

        /// <summary>
        /// Camp 1 gets the own sphere; any other value, including 0, gets the opposing one.
        /// </summary>
        public GameObject GetGoal(int nCamp)
        {
            if (nCamp == 1){
                return goal;
            }
            return goal_Op;
        }

        public GameObject GetGoalLink(int nCamp)
        {
            if (nCamp == 1)
            {
                return goal_Link;
            }
            return goal_Link_Op;
        }

        public int GetBattleEndingConditiont_Type()
        {
            return BattleResourcesManager.Instance.m_BattleEndingCondition.ntype;
        }
        public float GetBattleEndingConditiont_FightingTime()
        {
            return BattleResourcesManager.Instance.m_BattleEndingCondition.fightingTime;
        }
        public float GetBattleFightingTime()
        {
            return BattleResourcesManager.Instance.m_BattleVictoryCondition.fightingTime;
        }

		/// <summary>
		/// A positive radius gives a uniform scale equal to the diameter, 2 x radius. Otherwise
		/// rect packs the size: x = rect % 100 and z = rect / 100 with integer division, so 1205
		/// gives x 5 and z 12. The y scale stays 1.
		/// </summary>
		public void SetGoalLinkInfo( float radius, int rect, Vector3 position, bool iShow, int nCamp)
		{
            GetGoalLink(nCamp).transform.position = position;
            if (radius > 0)
            {
                GetGoalLink(nCamp).transform.localScale = Vector3.one*radius*2;
            }
            else
            {
                GetGoalLink(nCamp).transform.localScale = Vector3.right*(rect%100) + Vector3.up + Vector3.forward*(rect/100);
            }

            // If the marker is already visible and should stay so, only position and scale change.
            // Otherwise the circle effect is on only for a positive radius, the rectangle effect
            // only for a positive rect, and both are off when hiding.
            if (GetGoalLink(nCamp).activeSelf && iShow)
            {
                return;
            }
            if (nCamp == 1)
            {
                fazhen_Link.SetActive(radius > 0 ? iShow : false);
                FX_xuanqukuan_Link.SetActive(rect > 0 ? iShow : false);
            }
            else
            {
                fazhen_Link_Op.SetActive(radius > 0 ? iShow : false);
                FX_xuanqukuan_Link_Op.SetActive(rect > 0 ? iShow : false);
            }
            GetGoalLink(nCamp).SetActive(iShow);
            
        }
        public void SetGoalInfo( float radius, int rect, Vector3 position, bool iShow, int nCamp)
		{
            GetGoal(nCamp).transform.position = position;
            if (radius>0)
            {
                GetGoal(nCamp).transform.localScale = Vector3.one*radius*2;
            }
            else
            {
                // This unpacks rect the other way round from SetGoalLinkInfo: x = rect / 100 and z
                // = rect % 100, so 1205 gives x 12 and z 5.
                GetGoal(nCamp).transform.localScale = Vector3.right*(rect/100) + Vector3.up + Vector3.forward*(rect%100);
            }

            if (GetGoal(nCamp).activeSelf && iShow)
            {
                return;
            }
            if (nCamp == 1)
            {
                fazhen.SetActive(radius > 0 ? iShow : false);
                FX_xuanqukuan.SetActive(rect > 0 ? iShow : false);
            }
            else
            {
                fazhen_Op.SetActive(radius > 0 ? iShow : false);
                FX_xuanqukuan_Op.SetActive(rect > 0 ? iShow : false);
            }
            GetGoal(nCamp).SetActive(iShow);
            
        }

        /// <summary>
        /// Units highlighted by the last call get their render queue reset first, so only the new
        /// selection stays highlighted. When iShow is false the set stays empty.
        /// </summary>
        public void SetSelectUnitInfo(float radius, int rect, Vector3 position, bool iShow, int senderCamp, int targetCamp)
        {
            if (_dictObj != null)
            {
                foreach (KeyValuePair<uint, CUnit> unit in _dictObj)
                {
                    unit.Value.GetShaderColorController(). SetRenderQueueInit();
                }
                _dictObj.Clear();
            }

            if( iShow)
            {
                // Skill logic fills _dictObj with units of targetCamp inside the radius or rect at
                // position, with the sender camp's goal sphere as the reference object.
                m_skillLogic.GetDestinationObjects(position, rect, radius, ref _dictObj, GetGoal(senderCamp), targetCamp, 0, CollectionAnchors.Front);
            }

            if (_dictObj.Count > 0)
            {
                Dictionary<uint, CUnit>.KeyCollection inter_Keys = _dictObj.Keys;
                foreach (uint item in inter_Keys)
                {
                    CUnit nCUnit = _dictObj[item];

                    nCUnit.GetShaderColorController(). SetSelectRenderQueue();
                }
            }
        }

		/// <summary>
		/// Called by the result methods with their result. A result of zero or below means the
		/// fight continues, so the frame time is added to the reports' total. A positive result
		/// records the life time of every troop that isn't wiped out.
		/// </summary>
		void UpdateTotalTime( int nCamp, float frameTime )
		{
			if (nCamp <= 0)
			{
				m_BattlefieldReports.UpdateTotalTime( frameTime );
			}
			else
			{
                Dictionary<uint, CTroop>.Enumerator tempTroopIt = TroopObjDic.GetEnumerator();
                while (tempTroopIt.MoveNext())
                {
                    CTroop nCTroop = tempTroopIt.Current.Value;
                    if (nCTroop.WipeOut == true)
                    {
                        continue;
                    }

                    nCTroop.UpdateLifeTime_Troop( ref m_BattlefieldReports);
                }
			}
		}
        
        /// <summary>
        /// Same work as the positive branch of UpdateTotalTime(int, float); FixedUpdate calls it
        /// once on the ending step.
        /// </summary>
        void UpdateTroopLifeTime()
        {
            Dictionary<uint, CTroop>.Enumerator tempTroopIt = TroopObjDic.GetEnumerator();
            while (tempTroopIt.MoveNext())
            {
                CTroop nCTroop = tempTroopIt.Current.Value;
                if (nCTroop.WipeOut == true)
                {
                    continue;
                }
                nCTroop.UpdateLifeTime_Troop(ref m_BattlefieldReports);
            }
        }

        /// <summary>
        /// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the total grows by
        /// fixedDeltaTime per call and only after both ReadyFight and StartFight.
        /// </summary>
        void UpdateTotalTime()
        {
            if (!iReadyFight)
            {
                return;
            }
            if (!iStartFight)
            {
                return;
            }
            float frameTime = Time.deltaTime;
            if (m_BattlefieldReports != null)
            {
                m_BattlefieldReports.UpdateTotalTime(frameTime);
            }
        }
        
		/// <summary>
		/// Counts down the remaining fight time through the ref parameter, so the value carries
		/// over between calls. Then it checks which camps still have a troop that isn't wiped out.
		/// </summary>
		int FightOverAndResult_Conventional( ref BattleEndingCondition nBattleEndingCondition, ref bool nTimeOver )
		{
			int hResult = 0;
			bool bTimeOver = false;
			bool bLeftFlag = false;
			bool bRightFlag = false;

			float frameTime = Time.deltaTime;
			nBattleEndingCondition.fightingTime -= frameTime;
			// Time is clamped at zero and counts as over. For example 0.01 s left with a 0.02 s
			// step gives -0.01, clamped to 0, and the result is 2 even if only the own side
			// survives.
			if (nBattleEndingCondition.fightingTime <= 0.0f)
			{
				nBattleEndingCondition.fightingTime = 0.0f;
				bTimeOver = true;
			}

			nTimeOver = bTimeOver;

			Dictionary<uint, CTroop>.Enumerator it = TroopObjDic.GetEnumerator();
			while(it.MoveNext())
			{
				CTroop nCTroop = it.Current.Value;
				switch((Camp)nCTroop.Camp)
				{
				case Camp.Self:
					{
						if (nCTroop.WipeOut == false)
						{
							bLeftFlag = true;
						}
					}
					break;
				case Camp.Enemy:
					{
						if (nCTroop.WipeOut == false)
						{
							bRightFlag = true;
						}
					}
					break;
				}
			}

			// Results: time over gives 2, both sides alive gives 0, only Camp.Self alive gives 1,
			// and only Camp.Enemy alive or nobody alive gives 2.
			if (bTimeOver)
			{
				hResult = 2;
            }
            else
            {
                if (bLeftFlag && bRightFlag)
                {
                    hResult = 0;
                }
                else if (bLeftFlag && !bRightFlag)
                {
                    hResult = 1;
                }
                else if (!bLeftFlag && bRightFlag)
                {
                    hResult = 2;
                }
                else if (!bLeftFlag && !bRightFlag)
                {
                    hResult = 2;
                }
            }
            UpdateTotalTime( hResult, frameTime );
            
			return hResult;
		}

        /// <summary>
        /// Starts from the count-down result. A non-positive specialType or camp returns it
        /// unchanged. While undecided, units of camp nCamp whose mode id equals specialType are
        /// checked, and any one above the HP ratio clears iKill. iKill stays true when no unit has
        /// that mode id.
        /// </summary>
        int FightOverAndResult_Customization(ref BattleEndingCondition nBattleEndingCondition, ref bool nTimeOver, ref bool iKill)
        {
            int nSpecialType = nBattleEndingCondition.specialType;
			float nPercent = nBattleEndingCondition.percent;
			int nCamp = nBattleEndingCondition.nCamp;

            int result = FightOverAndResult_Conventional(ref nBattleEndingCondition, ref nTimeOver);
            if (nSpecialType <= 0 || nCamp <= 0)
            {
                return result;
            }

            if (result <= 0)
            {
				foreach (var troop in TroopObjDic)
				{
					if (troop.Value.Camp == nCamp)
					{
						CTroop nCTroop = troop.Value;
						if (nCTroop.WipeOut == false)
						{
							foreach (var  unitObj in nCTroop.UnitsMap)
							{
								CUnit nCUnit = unitObj.Value;
								if (nCUnit.GetAttributeManager().GetModeId() == nSpecialType)
								{
									// HP ratio is current over max as floats. With percent 0.3 and
									// 250 of 1000 HP the ratio is 0.25, which doesn't clear iKill.
									float rHp = nCUnit.GetAttributeManager().GetCurHp() * 1.0f / (nCUnit.GetAttributeManager().GetMaxHp() * 1.0f);
									if (rHp > nPercent)
									{
										iKill = false;
										break;
									}
								}
							}
						}

						// The inner break leaves only the unit loop; this check stops the troop
						// loop once one unit is above the threshold.
						if (iKill == false)
						{
							break;
						}
					}
				}
                
                // If the targets are down, the other camp wins: nCamp 1 gives 2 and any other camp
                // gives 1. Otherwise the count-down result stands.
                result = iKill ? (nCamp == 1 ? 2 : 1) : result;
            }

            return result;
        }

		int FightOverAndResult_Customization_1( ref BattleEndingCondition nBattleEndingCondition, ref bool nTimeOver )
		{
			// bKill starts true and stays true when the base result is already positive, since the
			// target check is then skipped. A time-over result of 2 therefore also kills the
			// losing side.
			bool bKill = true;
            int result = FightOverAndResult_Customization(ref nBattleEndingCondition, ref nTimeOver, ref bKill);
			if (result > 0)
			{
				if (bKill)
				{
                    float frameTime = Time.deltaTime;
                    // The loser is the other camp: result 1 marks every camp-2 troop dead, and
                    // result 2 marks every camp-1 troop dead. Life times are then recorded.
                    int nCamp = result == 1 ? 2 : 1;
                    foreach (var tempObj in TroopObjDic)
                    {
                        if (tempObj.Value.Camp == nCamp)
                        {
                            tempObj.Value.SetDead();
                        }
                    }
                    UpdateTotalTime( result, frameTime );
				}
			}

			return result;
		}

		/// <summary>
		/// Used for the tower count-down. Only camp 1 survival is checked, so wiping out camp 2
		/// early doesn't end the fight. When time runs out, every camp-2 troop is set dead.
		/// </summary>
		int FightOverAndResult_Summons( ref BattleEndingCondition nBattleEndingCondition, ref bool nTimeOver )
		{
			int hResult = 0;
			bool bTimeOver = false;
			bool bLeftFlag = false;
			bool bRightFlag = false;
			
			float frameTime = Time.deltaTime;
			nBattleEndingCondition.fightingTime -= frameTime;
            bool nInside = true;
			if (nBattleEndingCondition.fightingTime <= 0.0f)
            {
                nInside = false;
				nBattleEndingCondition.fightingTime = 0.0f;
				bTimeOver = true;
				foreach (var tempObj in TroopObjDic)
				{
					if (tempObj.Value.Camp == 2)
					{
                        tempObj.Value.SetDead();
					}
				}
			}
			
			nTimeOver = bTimeOver;
			
			foreach (var tempObj in TroopObjDic)
			{
				if (tempObj.Value.Camp == 1 && !tempObj.Value.WipeOut)
				{
					bLeftFlag = true;
					break;
				}
			}
            
            // Results: camp 1 alive with time left gives 0, camp 1 alive at time over gives 1, and
            // camp 1 wiped out gives 2 whatever the time.
            if (bLeftFlag && nInside)
            {
                hResult = 0;
            }
            else if (bLeftFlag && !nInside)
            {
                hResult = 1;
            }
            else if (!bLeftFlag && nInside)
            {
                hResult = 2;
            }
            else if (!bLeftFlag && !nInside)
            {
                hResult = 2;
            }

            UpdateTotalTime( hResult, frameTime );
			
			return hResult;
		}

		/// <summary>
		/// Same gates as CheckVictoryCondition, then dispatch on the ending type, with unknown
		/// types using the plain count-down. A missing or empty troop dictionary also sets
		/// iOverFight.
		/// </summary>
		int FightOverAndResult( ref BattleEndingCondition nBattleEndingCondition, ref bool nTimeOver )
		{
			nTimeOver = false;
			if (!iReadyFight)
			{ return -1; }
			
			if (!iStartFight)
			{ return -1; }

			if (TroopObjDic == null)
			{
				iOverFight = true;
				return -1;
			}
			
			if (TroopObjDic.Count <= 0)
			{
				iOverFight = true;
				return -1;
			}


		    int result = 0;

            switch ((BattleEndingConditionType) nBattleEndingCondition.ntype)
            {
                case BattleEndingConditionType.EndingCondition_CountDown:
                {
		            result = FightOverAndResult_Conventional( ref nBattleEndingCondition, ref nTimeOver );    
                }
                break;
                case BattleEndingConditionType.EndingCondition_CountDown_MagicTower:
                {
		            result = FightOverAndResult_Summons( ref nBattleEndingCondition, ref nTimeOver );    
                }
                break;
                case BattleEndingConditionType.EndingCondition_CountDown_Customization:
                {
                    // A fresh bKill of true is passed, so a Customization fight decides only on
                    // the return value and kills no troops itself.
                    bool bKill = true;
		            result = FightOverAndResult_Customization( ref nBattleEndingCondition, ref nTimeOver, ref bKill );
                }
                    break;
                case BattleEndingConditionType.EndingCondition_CountDown_Customization_1:
                {
		            result = FightOverAndResult_Customization_1( ref nBattleEndingCondition, ref nTimeOver );
                }
                break;
                default:
                {
                    result = FightOverAndResult_Conventional( ref nBattleEndingCondition, ref nTimeOver );   
                }
                break;
            }
            return result;
		}

		/// <summary>
		/// A missing or empty troop dictionary sets iOverFight and returns -1, so FixedUpdate stops
		/// without calling BattleOver.
		/// </summary>
		int CheckVictoryCondition(ref BattleVictoryCondition battleVictoryCondition, ref bool nTimeOver)
		{
			nTimeOver = false;
			if (!iReadyFight)
			{ return -1; }

			if (!iStartFight)
			{ return -1; }

			if (TroopObjDic == null)
			{
				iOverFight = true;
				return -1;
			}

			if (TroopObjDic.Count <= 0)
			{
				iOverFight = true;
				return -1;
			}


            int result = 0;
            // Every condition is checked in order and a later match overwrites an earlier one.
            // With camp 1 then camp 2 both met, the result is 2. Null entries are skipped, and a
            // null condition object yields 0.
            if (battleVictoryCondition != null && battleVictoryCondition.mVictoryConditionInfoList != null)
            {
                for (int i = 0; i < battleVictoryCondition.mVictoryConditionInfoList.Count; i++)
                {
                    if (battleVictoryCondition.mVictoryConditionInfoList[i] == null)
                    {
                        continue;
                    }

                    bool iSuccess = false;   // 是否胜利
                    iSuccess = IsAchieveCondition(battleVictoryCondition.mVictoryConditionInfoList[i], battleVictoryCondition.fightingTime , battleVictoryCondition.specialTarget, battleVictoryCondition.percent);
                    if (iSuccess)
                    {
                        result = battleVictoryCondition.mVictoryConditionInfoList[i].camp;
                    }
                }

            }
   
            return result;
		}

        /// <summary>
        /// //////////判定名单///
        /// </summary>
        bool IsAchieveCondition(BattleVictoryConditionInfo battleVictoryConditionInfo,
            float conditionTime, int specialTarget, float percent)
        {
            // Every type in the list must hold. Each known case returns false on its first
            // failure, and unknown types neither pass nor fail. A null or empty list gives false,
            // and so does a list holding only unknown types.
            bool result = false;
            if (battleVictoryConditionInfo ==null || battleVictoryConditionInfo.conditionTypeList ==null )
            {
                return result;
            }
            
            // oppoCamp is the side opposite the condition's owner: an Enemy owner checks Self, and
            // any other owner checks Enemy.
            int oppoCamp = battleVictoryConditionInfo.camp == (int)Camp.Enemy ? (int)Camp.Self : (int)Camp.Enemy; 

            for (int i = 0; i < battleVictoryConditionInfo.conditionTypeList.Count; i++)
            {
                switch ((EVictoryConditionType) battleVictoryConditionInfo.conditionTypeList[i])
                {
                    case EVictoryConditionType.EBuildAllDead:
                    {
                        result = EnemyBuildingIsAllDead(oppoCamp);
                        if (!result)
                        {
                            return result;
                        }
                    }
                        break;
                    case EVictoryConditionType.ETargetDead:
                    {
                        // Not just a check: when the target is found at or below the HP threshold,
                        // SpecialUnitIsDead sets the whole camp dead even if a later condition in
                        // this list then fails.
                        result = SpecialUnitIsDead(oppoCamp, specialTarget, percent);
                        if (!result)
                        {
                            return result;
                        }
                    }
                        break;
                    case EVictoryConditionType.ETimeOver:
                    {
                        result = IsTimeOver(conditionTime);
                        if (!result)
                        {
                            return result;
                        }
                    }
                        break;
                    case EVictoryConditionType.EUnitAllDead:
                    {
                        result = UnitIsAllDead(oppoCamp);
                        if (!result)
                        {
                            return result;
                        }
                    }
                        break;
                    case EVictoryConditionType.ESelfBuildAllDead:
                    {
                        // The Self variants test the condition owner's own side instead: a Self
                        // owner checks Self, and any other owner checks Enemy.
                        result = EnemyBuildingIsAllDead(battleVictoryConditionInfo.camp == (int) Camp.Self ? (int) Camp.Self: (int) Camp.Enemy);
                        if (!result)
                        {
                            return result;
                        }
                    }
                        break;
                    case EVictoryConditionType.ESelfUnitAllDead:
                    {
                        result = UnitIsAllDead(battleVictoryConditionInfo.camp == (int) Camp.Self ? (int) Camp.Self: (int) Camp.Enemy);
                        if (!result)
                        {
                            return result;
                        }
                    }
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        //判定.敌方基地-方尖碑是否全部死亡
        bool EnemyBuildingIsAllDead(int camp)
        {
            bool result = false;
            // Goes through the battle manager to a building manager, so OnInitBuildingData must
            // have run or this throws.
            result = m_battleManager.GetBattlefieldLodgic().m_BuildingManager.BuildingIsAllDead(camp);
            return result;
        }
        //判定.时间是否到达
        bool IsTimeOver(float fightTime)
        {
            bool result = false;
            // Compares the reports' elapsed total, not the ending-condition countdown, against the
            // limit.
            if (m_BattlefieldReports.GetTotalTime() >= fightTime)
            {
                result = true;
            }
            return result;
        }
        //判定.敌方部队是否全部死亡
        bool UnitIsAllDead(int camp)
        {
            // True when the camp has no troop that isn't wiped out, which includes a camp with no
            // troops at all.
            bool result = true;
            Dictionary<uint, CTroop>.Enumerator it = TroopObjDic.GetEnumerator();
            while (it.MoveNext())
            {
                CTroop nCTroop = it.Current.Value;
                if (camp == nCTroop.Camp && nCTroop.WipeOut==false)
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        //判定.特定单位是否死亡
        bool SpecialUnitIsDead(int nCamp, int nSpecialID, float nPercent)
        {
            // nPercent 血量低于此值判统帅死亡
            bool result = false;
            // Looks for a unit of the given mode id in the camp's surviving troops whose HP ratio
            // is at or below nPercent. For example percent 0.2 with 150 of 1000 HP gives 0.15, so
            // it counts. The break leaves only the unit loop, so other troops are still scanned.
            foreach (var tempObj in TroopObjDic)
            {
                if (tempObj.Value.Camp == nCamp)
                {
                    CTroop nCTroop = tempObj.Value;
                    if (nCTroop.WipeOut == false)
                    {
                        foreach (var unitObj in nCTroop.UnitsMap)
                        {
                            CUnit nCUnit = unitObj.Value;
                            if (nCUnit.GetAttributeManager().GetModeId() == nSpecialID)
                            {
                                float rHp = nCUnit.GetAttributeManager().GetCurHp() * 1.0f / (nCUnit.GetAttributeManager().GetMaxHp() * 1.0f);
                                if (rHp <= nPercent)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // A hit marks every troop of that camp dead, so this check also applies the result.
            if (result)
            {
                foreach (var tempObj in TroopObjDic)
                {
                    if (tempObj.Value.Camp == nCamp)
                    {
                        tempObj.Value.SetDead();
                    }
                }
            }
            return result;
        }

        // Fight logic.
        private void UpdateFightLogicExt()
        {
            if (TroopObjDic == null)
            { return; }

            if (TroopObjDic.Count <= 0)
            { return; }


            Dictionary<uint, CTroop>.Enumerator tempTroopIt = TroopObjDic.GetEnumerator();
            while (tempTroopIt.MoveNext())
            {
                CTroop nCTroop = tempTroopIt.Current.Value;

                if (nCTroop == null)
                {
                    continue;
                }    
                
                
                if (nCTroop.WipeOut)
                {
                    if (!RemoveTroopObjDic.ContainsKey(nCTroop.Tid))
                    {
                        RemoveTroopObjDic.Add(nCTroop.Tid, 0.0f);
                        RemoveTroopObjList.Add(nCTroop.Tid);
                         
                        nCTroop.UpdateExt(ref m_BattlefieldReports);
                    }
                }
                else
                {
                    nCTroop.UpdateExt(ref m_BattlefieldReports);
                }

                nCTroop.CleanAllUnitsBuffer();
                nCTroop.UpdateUnitPropertyReport(ref m_BattlefieldReports);
            }


            // Withdrawals come after the enumeration. If withdrawal removes troops from
            // TroopObjDic, doing it inside the loop would break the enumerator.
            if (RemoveTroopObjList != null && RemoveTroopObjList.Count > 0)
            {
                for (int i = 0; i < RemoveTroopObjList.Count; i++)
                {
                    uint dTid = RemoveTroopObjList[i];
                    m_battleManager.Withdraw_A_War(dTid, SceneName.Battle);  
                    RemoveTroopObjDic.Remove(dTid);
                }
                RemoveTroopObjList.Clear(); 
            }
        }

		// Fight logic.
		private void UpdateFightLogic()
		{
			if (TroopObjDic == null)
			{ return; }

			if (TroopObjDic.Count <= 0)
			{ return; }

			if (RemoveTroopObjList != null && RemoveTroopObjList.Count > 0)
			{
				for (int i = 0; i < RemoveTroopObjList.Count; i++)
				{
                    StartCoroutine(RemoveOneTroop(RemoveTroopObjList[i], 2.0f));
				}
				
				RemoveTroopObjList.Clear();
			}
			
			Dictionary<uint, CTroop>.Enumerator tempTroopIt = TroopObjDic.GetEnumerator();
			while(tempTroopIt.MoveNext())
			{
				CTroop nCTroop = tempTroopIt.Current.Value;
				
				if (nCTroop.WipeOut)
				{
					if (!RemoveTroopObjDic.ContainsKey(nCTroop.Tid))
					{
						RemoveTroopObjDic.Add(nCTroop.Tid, 0.0f);
						RemoveTroopObjList.Add(nCTroop.Tid);

                        nCTroop.UpdateExt(ref m_BattlefieldReports);
					}
				}
				else
				{
                    nCTroop.UpdateExt(ref m_BattlefieldReports);
				}
			}
		}

		/// <summary>
		/// Waits the number of fixed updates that Yielders.GetFixedUpdateCount gives for the delay.
		/// Counting fixed steps means the wait stops while Time.timeScale is 0 and passes faster in
		/// real time during 20x skip.
		/// </summary>
		IEnumerator RemoveOneTroop( uint tip ,float delay )
		{
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; ++i)
			{
				yield return Yielders.FixedUpdate;
			}
			
			// The dictionary entry is removed only after withdrawal, keeping the troop marked as
			// handled until it is gone.
			m_battleManager.Withdraw_A_War(tip, SceneName.Battle);
			RemoveTroopObjDic.Remove(tip);
		}

        /// <summary>
        /// Refused before ReadyFight finds the battlefield and after OnDestroy. Registered
        /// projectiles are the ones that SetPause and SetSkip reach.
        /// </summary>
        public bool AddOneCProjectile(CProjectile obj)
        {
            if (battleField == null)
            { return false; }
            
            if (m_projectileObjList == null)
            { return false; }

            m_projectileObjList.Add(obj);
            
            return true;
        }

        public bool RemoveOneCProjectile(CProjectile obj)
        {
            if (battleField == null)
            { return false; }

            if (m_projectileObjList == null)
            { return false; }
            
            // Returns true even when the projectile was not in the list.
            m_projectileObjList.Remove(obj);

            return true;
        }

        /// <summary>
        /// Returns false when there are no troops, else puts each troop in fight-idle and returns
        /// true.
        /// </summary>
        public bool PlayFightIdle()
        {
            if (TroopObjDic == null)
            { return false; }

            if (TroopObjDic.Count <= 0)
            { return false; }

            Dictionary<uint, CTroop>.Enumerator tempTroopIt = TroopObjDic.GetEnumerator();
            while (tempTroopIt.MoveNext())
            {
                CTroop nCTroop = tempTroopIt.Current.Value;
                nCTroop.SetFightIdle();
            }
            return true;
        }

        /// <summary>
        /// Sets the main camera's Lutify lookup texture and blend. Returns false when the camera
        /// has no Lutify or the texture is null, leaving the effect unchanged.
        /// </summary>
        private bool CorrectionGrey_Lutify(Texture2D nTexture2D, float value)
        {
            Camera camera = GameObject.Find("Main Camera").GetComponent<Camera>();

            if (camera == null) return false;

            Lutify lutify = camera.GetComponent<Lutify>();

            if (lutify == null) return false;

            if (nTexture2D == null) return false;

            lutify.LookupTexture = nTexture2D;

            lutify.Blend = value;

            return true;
        }

        /// <summary>
        /// Zeroes the blend before disabling, so the stage camera's Lutify has no leftover tint if
        /// it is turned on again later.
        /// </summary>
        public void ReplyStageCameraLutify()
        {
            GameObject ObGameStageCamera = GameObject.Find("Stage Camera");
            if (ObGameStageCamera != null)
            {
                Lutify lutify = ObGameStageCamera.GetComponent<Lutify>();
                if (lutify != null)
                {
                    lutify.Blend = 0.0f;
                    lutify.enabled = false;
                }
            }
        }

        // Play roars
        public bool PlayRoars(float intervalTime, int nCamp = 2, int nLeader = 1)
        {
            // Only boss troops of nCamp (default 2) take part, and within them units whose leader
            // value is at least nLeader. Living, non-void units roar one after another: with
            // interval 0.5 the delays are 0, 0.5 and 1.0 s, starting again from 0 for each troop.
            bool result = false;

            if (TroopObjDic == null || TroopObjDic.Count <= 0)
            {
                return result;
            }

            Dictionary<uint, CTroop>.Enumerator tempTroopIt = TroopObjDic.GetEnumerator();
            while (tempTroopIt.MoveNext())
            {
                CTroop nCTroop = tempTroopIt.Current.Value;

                if (nCTroop.Camp != nCamp || !nCTroop.BossTroop)
                {
                    continue;
                }
                int nIndex = 0;

                foreach (var unitObj in nCTroop.UnitsMap)
                {
                    if (unitObj.Value.GetAttributeManager().GetLeader() >= nLeader)
                    {
                        if (unitObj.Value != null && !unitObj.Value.UnitIsDead() && !unitObj.Value.Unit_Void())
                        {
                            unitObj.Value.PlayRoars(intervalTime * nIndex, "Roars");
                            ++nIndex;
                        }
                        
                        // Set for any unit that meets the leader threshold, even one skipped as
                        // dead or void, so true doesn't mean a roar played.
                        result = true;
                    }
                }
            }

            return result;
        }

        IEnumerator PlayVictory(float delay, string luaString, bool nTimeOver, int nCamp, int nType )
        {
            yield return Yielders.GetWaitForSeconds(delay);

            if (TroopObjDic != null && TroopObjDic.Count > 0)
            {
                Dictionary<uint, CTroop>.Enumerator tempTroopIt = TroopObjDic.GetEnumerator();
                while (tempTroopIt.MoveNext())
                {
                    CTroop nCTroop = tempTroopIt.Current.Value;

                    // The count-down, tower and Customization_1 types, and unknown types, split
                    // winners from losers only on time over, and otherwise every troop plays
                    // victory. Customization always splits by camp: nCamp's troops win and the
                    // rest fail.
                    switch ( (BattleEndingConditionType) nType)
                    {
                        case BattleEndingConditionType.EndingCondition_CountDown:
                        case BattleEndingConditionType.EndingCondition_CountDown_MagicTower:
                        case BattleEndingConditionType.EndingCondition_CountDown_Customization_1:
                            {
                                if (nTimeOver)
                                {
                                    if (nCTroop.Camp == nCamp)
                                    {
                                        nCTroop.SetVictory();
                                    }
                                    else
                                    {
                                        nCTroop.SetFail();
                                    }
                                }
                                else
                                {
                                    nCTroop.SetVictory();
                                }
                            }
                            break;
                        case BattleEndingConditionType.EndingCondition_CountDown_Customization:
                            {
                                if (nCTroop.Camp == nCamp)
                                {
                                    nCTroop.SetVictory();
                                }
                                else
                                {
                                    nCTroop.SetFail();
                                }
                            }
                            break;
                        default:
                            {
                                if (nTimeOver)
                                {
                                    if (nCTroop.Camp == nCamp)
                                    {
                                        nCTroop.SetVictory();
                                    }
                                    else
                                    {
                                        nCTroop.SetFail();
                                    }
                                }
                                else
                                {
                                    nCTroop.SetVictory();
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same fixed-step wait as RemoveOneTroop, then returns the projectile's object to
        /// the pool under its mode name.
        /// </summary>
        IEnumerator Projectile_Destroy_IE(CProjectile unit, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; ++i)
            {
                yield return Yielders.FixedUpdate;
            }

            BattlePrefabManager.Instance.ReturnBattleObjectToPool(unit.GetProjectileModeName(), unit.gameObject);
        }

        /// <summary>
        /// Waits the delay, then calls the string overload below with the same text.
        /// </summary>
        IEnumerator DoLuaString(float delay, string luaString)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            DoLuaString(luaString);
        }


        public void DoLuaString(string luaString)
        {
            // An empty string is skipped, so callers can pass string.Empty to mean no script.
            if (!string.Equals(luaString, string.Empty))
            {
                AppFacade.Instance.GetManager<LuaManager>("LuaManager").DoString(luaString);
            }
		}

		public void UserInput_Key()
		{
        }
        
        
        
		/// <summary>
		/// Draws 33 red lines each way at height 0.2, every 4 units from -64 to 64 (i = 32 gives
		/// -64 + 128 = 64), covering a 128 by 128 area. Debug.DrawLine lasts one frame by default,
		/// so this must be called every frame to stay visible.
		/// </summary>
		public void DrawMesh(bool _drawLine)
		{
			if(_drawLine)
			{
				for(int i = 0; i< 33;i++)
				{
					v3s.x = -64 +i*4;
					v3s.y = 0.2f;
					v3s.z = -64;
					v3e.x = -64 +i*4;
					v3e.y = 0.2f;
					v3e.z = 64;
					Debug.DrawLine(v3s,v3e, Color.red);
				}
				
				for(int i = 0; i< 33;i++)
				{
					v3s.x = -64;
					v3s.y = 0.2f;
					v3s.z = -64 +i*4;
					v3e.x = 64;
					v3e.y = 0.2f;
					v3e.z = -64 +i*4;
					Debug.DrawLine(v3s,v3e, Color.red);
				}	
			}
		}
		
		/// <summary>
		/// Corners 1-2, 1-3, 2-4 and 3-4 are joined, so rectPos1 and rectPos4 must be opposite
		/// corners.
		/// </summary>
		public void DrawRect(bool bDrawRect)
		{
			if(bDrawRect)
			{
				Debug.DrawLine(rectPos1,rectPos2, Color.yellow);
				Debug.DrawLine(rectPos1,rectPos3, Color.red);
				Debug.DrawLine(rectPos2,rectPos4, Color.blue);
				Debug.DrawLine(rectPos3,rectPos4, Color.green);
			}
		}
		
		public void DrawRound(bool bDrawRect)
		{
			if(bDrawRect)
			{
				// Draws the circle as a polygon in the XZ plane at height 0.2, stepping 0.1 rad.
				// Angles 0 to about 6.2 give 63 points, and a last line closes the loop back to
				// the first point. roundCenter.z is used as the second plane axis.
				Vector3 v3pre = Vector3.zero;
				Vector3 v3last = Vector3.zero;
				for(float angle=0; angle<2*Mathf.PI; angle=angle+0.1f)
				{
					float x0 = roundRadius*(Mathf.Cos(angle)) + roundCenter.x;
					float y0 = roundRadius*(Mathf.Sin(angle)) + roundCenter.z;
					
					Vector3 v30 = Vector3.zero;
					v30.Set(x0 , 0.2f, y0);
					
					// Only the first step has angle exactly 0; it saves the start point and draws
					// nothing because there is no earlier point yet.
					if(angle == 0)
					{
						v3last = v30;
					}
					else
					{
						Debug.DrawLine(v3pre, v30);
					}
					
					v3pre = v30;
				}
				Debug.DrawLine(v3last, v3pre);
			}
			
			
		}
		
		/// <summary>
		/// Only the two edge lines from the centre are drawn; the arc between sectorEndPos1 and
		/// sectorEndPos2 is not drawn.
		/// </summary>
		public void DrawSector(bool bDrawRect)
		{
			if(bDrawRect)
			{
				Debug.DrawLine(sectorCenter,sectorEndPos1, Color.yellow);
				Debug.DrawLine(sectorCenter,sectorEndPos2, Color.yellow);
			}
		}

        /// <summary>
        /// Returns false before ReadyFight creates the grid; otherwise the grid fills _dictUnit
        /// with units in the circle matching campFlag.
        /// </summary>
        public bool CollectRound( float _x, float _y, float _radius, ref Dictionary<uint, CUnit> _dictUnit, int campFlag )
		{
			if (m_battleGridMgr == null)
			{
				return false;
			}
			return m_battleGridMgr.CollectRound(_x, _y, _radius, ref _dictUnit, campFlag);
		}

        /// <summary>
        /// Returns null until the battlefield is found and troops exist, and for ids not in the
        /// unit map.
        /// </summary>
        public CUnit FindUnit_By_ID( uint uid )
        {
            if (battleField == null)
                return null;
            if (TroopObjDic == null)
                return null;
            if (TroopObjDic.Count <= 0)
                return null;

            if (m_unitMap.ContainsKey(uid))
            {
                return m_unitMap[uid];
            }

            return null;
        }

        public void TroopWipeOutEvent(int nCamp, int nRace, uint nTid)
        {
            SendTroopDeadMsg( nCamp, nRace, nTid);
        }

        /// <summary>
        /// Each living unit in the unit map and both heroes learn the wiped troop's camp and race.
        /// Then the surviving troops of that camp, not counting nTid, are counted for the
        /// ETroopDead event. For example three live troops, one being nTid, send 2.
        /// </summary>
        private void SendTroopDeadMsg(int nCamp, int nRace, uint nTid)
        {
            Dictionary<uint, CUnit> mUnitMap = m_battleManager.GetBattlefieldLodgic().GetBattleUnitMap();
            foreach (var unit in mUnitMap)
            {
                CUnit mcUnit = unit.Value;
                if (mcUnit != null && !mcUnit.UnitIsDead())
                {
                    mcUnit.TroopAllDead(nCamp, nRace);
                }
            }
            if (m_heroScripts != null)
            {
                m_heroScripts.TroopDeadEvent(nCamp, nRace);
            }
            if (m_heroScriptsOp != null)
            {
                m_heroScriptsOp.TroopDeadEvent(nCamp, nRace);
            }

            {
                float tempTroopNum = 0;
                Dictionary<uint, CTroop>.Enumerator tempTroopIt = TroopObjDic.GetEnumerator();
                while (tempTroopIt.MoveNext())
                {
                    CTroop nCTroop = tempTroopIt.Current.Value;

                    if (nCTroop.WipeOut == true)
                    {
                        continue;
                    }
                    // nTid is excluded directly, so the count is right even if the dying troop's
                    // WipeOut flag is not set yet.
                    if (nCTroop.Camp == nCamp && nTid != nCTroop.Tid)
                    {
                        tempTroopNum++;
                    }
                }
                BattleEventsLister.Instance.NotifyEventsCallback(BattleEventsEnum.ETroopDead, tempTroopNum);
            }
        }

        /// <summary>
        /// Each living unit in the unit map is told the dead unit's camp, race and position.
        /// </summary>
        public void UnitDeadEvent(int nCamp, int nRace, Vector3 nUnitDeadPos)
        {
            Dictionary<uint, CUnit> mUnitMap = m_battleManager.GetBattlefieldLodgic().GetBattleUnitMap();
            foreach (var unit in mUnitMap)
            {
                CUnit mcUnit = unit.Value;
                if (mcUnit != null && !mcUnit.UnitIsDead())
                {
                    mcUnit.UnitDeadCallback(nCamp,nRace,nUnitDeadPos);
                }
            }
        }

        
        /// <summary>
        /// A reference count per key. true adds one, starting a new key at 1. false takes one away
        /// only from a key that exists with a count of at least 1, so counts never go negative. Two
        /// adds then three removes give 2, 1, 0, 0. The dictionary is created on demand, so calls
        /// before ReadyFight or after OnDestroy still work.
        /// </summary>
        public void UpdateAttributeTypeCount(int aDicKey, bool aOperation)
        {
            if (m_AttributeTypeCountDic == null)
            {
                m_AttributeTypeCountDic = new Dictionary<int, int>();
            }
            
            if(aOperation)
            {
                if (m_AttributeTypeCountDic.ContainsKey(aDicKey))
                {
                    m_AttributeTypeCountDic[aDicKey] = m_AttributeTypeCountDic[aDicKey] + 1;
                }
                else
                {
                    m_AttributeTypeCountDic.Add(aDicKey, 1);
                }
            }
            else
            {
                if (m_AttributeTypeCountDic.ContainsKey(aDicKey) && m_AttributeTypeCountDic[aDicKey] >= 1)
                {
                    m_AttributeTypeCountDic[aDicKey] = m_AttributeTypeCountDic[aDicKey] - 1;
                    if (m_AttributeTypeCountDic[aDicKey] < 0)
                    {
                        m_AttributeTypeCountDic[aDicKey] = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Missing keys and a null dictionary both read as 0.
        /// </summary>
        public int GetCurAttributeCountByType(int aDicKey)
        {
            int resultValue = 0;
            if (m_AttributeTypeCountDic != null && m_AttributeTypeCountDic.ContainsKey(aDicKey))
            {
                resultValue =  m_AttributeTypeCountDic[aDicKey];
            }
            return resultValue;
        }
        
        /// <summary>
        /// The same counting rules as UpdateAttributeTypeCount, kept in a separate dictionary.
        /// </summary>
        public void UpdateSequelaeTypeCount(int aDicKey, bool aOperation)
        {
            if (m_SequelaeTypeCountDic == null)
            {
                m_SequelaeTypeCountDic = new Dictionary<int, int>();
            }
            
            if(aOperation)
            {
                if (m_SequelaeTypeCountDic.ContainsKey(aDicKey))
                {
                    m_SequelaeTypeCountDic[aDicKey] = m_SequelaeTypeCountDic[aDicKey] + 1;
                }
                else
                {
                    m_SequelaeTypeCountDic.Add(aDicKey, 1);
                }
            }
            else
            {
                if (m_SequelaeTypeCountDic.ContainsKey(aDicKey) && m_SequelaeTypeCountDic[aDicKey] >= 1)
                {
                    m_SequelaeTypeCountDic[aDicKey] = m_SequelaeTypeCountDic[aDicKey] - 1;
                    if (m_SequelaeTypeCountDic[aDicKey] < 0)
                    {
                        m_SequelaeTypeCountDic[aDicKey] = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Missing keys and a null dictionary both read as 0.
        /// </summary>
        public int GetCurSequelaeCountByType(int aDicKey)
        {
            int resultValue = 0;
            if (m_SequelaeTypeCountDic != null && m_SequelaeTypeCountDic.ContainsKey(aDicKey))
            {
                resultValue =  m_SequelaeTypeCountDic[aDicKey];
            }
            return resultValue;
        }

        /// <summary>
        /// The value can only grow. The grid reads it once in ReadyFight, so calls must come before
        /// that to change the grid.
        /// </summary>
        public void SetMaxRadius(float nRadius)
        {
            if (nRadius > m_maxRadius)
            {
                m_maxRadius = nRadius;
            }   
        }

        /// <summary>
        /// Needs OnInitBuildingData to have created the building manager.
        /// </summary>
        public float GetAllEnergyTowerHpPercent()
        {
            return m_BuildingManager.GetAllEnergyTowerHpPercent();
        }

        #region 战力鄙视关系相关
        /// <summary>
        /// Sets the value for an army-type and target-type pair, creating the outer entry on
        /// demand; the last write for a pair wins.
        /// </summary>
        public void UpdateProfessionalRestraintDic(int armyType, int targetArmyType, float value)
        {
            if (mProfessionalRestraintDic == null)
            {
                mProfessionalRestraintDic = new Dictionary<int, Dictionary<int, float>>();
            }
            if (mProfessionalRestraintDic.ContainsKey(armyType))
            {
                Dictionary<int, float> dic = mProfessionalRestraintDic[armyType];
                if (dic != null)
                {
                    if (dic.ContainsKey(targetArmyType))
                    {
                        dic[targetArmyType] = value;
                    }
                    else
                    {
                        dic.Add(targetArmyType, value);
                    }
                }
                else
                {
                    dic = new Dictionary<int, float>();
                    dic.Add(targetArmyType, value);
                }
            }
            else
            {
                Dictionary<int, float> dic = new Dictionary<int, float>();
                dic.Add(targetArmyType, value);
                mProfessionalRestraintDic.Add(armyType, dic);
            }
        }

        /// <summary>
        /// Same update as UpdateProfessionalRestraintDic, applied to the map of values for being
        /// restrained.
        /// </summary>
        public void UpdateProfessionalBeRestraintDic(int armyType, int targetArmyType, float value)
        {
            if (mProfessionalBeRestraintDic == null)
            {
                mProfessionalBeRestraintDic = new Dictionary<int, Dictionary<int, float>>();
            }
            if (mProfessionalBeRestraintDic.ContainsKey(armyType))
            {
                Dictionary<int, float> dic = mProfessionalBeRestraintDic[armyType];
                if (dic != null)
                {
                    if (dic.ContainsKey(targetArmyType))
                    {
                        dic[targetArmyType] = value;
                    }
                    else
                    {
                        dic.Add(targetArmyType, value);
                    }
                }
                else
                {
                    dic = new Dictionary<int, float>();
                    dic.Add(targetArmyType, value);
                }
            }
            else
            {
                Dictionary<int, float> dic = new Dictionary<int, float>();
                dic.Add(targetArmyType, value);
                mProfessionalBeRestraintDic.Add(armyType, dic);
            }
        }
        #endregion

        #region 等级/战斗力鄙视关系相关
        /// <summary>
        /// type 1 compares levels and any other type compares power. Both values zero has no
        /// effect. The camp is 2 when self is at or below enemy, else 1: self 30 against enemy 40
        /// gives 2.
        /// </summary>
        public void UpdateDespicable(int selfValue, int enemyValue, int type)
        {
            if (m_battleManager == null)
            {
                return;
            }

            if (type == 1)//等级鄙视
            {
                if (selfValue == 0 && enemyValue == 0)
                {
                    Debug.Log("我方等级为0，敌方等级为0，不生效");
                    return;
                }

                int mCamp = selfValue <= enemyValue ? 2 : 1;
                
                // 鄙视情况下 只刷新本次鄙视
                if (mDespicableCamp != mCamp && mDespicableCamp != 0)
                {
                    return;
                }

                // Level gap is absolute. For example self 50 against enemy 42 gives camp 1 and a
                // gap of 8.
                int lvDifference = Mathf.Abs(selfValue - enemyValue); 
                Debug.Log("LvDifference(等级差) = " + lvDifference);

                Dictionary<int, DespicableData> despicableDic =
                    m_battleManager.m_ConfigManager.GetBattleLvDespicableDic(BattleResourcesManager.Instance.DespicableId);
                if (despicableDic != null && despicableDic.Count > 0)
                {
                    // The first table entry in enumeration order whose range holds the gap is
                    // used. The range includes its min but not its max, and max -1 has no upper
                    // end. A gap of 8 matches an entry from 5 to 10.
                    foreach (var dic in despicableDic)
                    {
                        if (lvDifference>=dic.Value.differenceMinValue)
                        {
                            if ( lvDifference < dic.Value.differenceMaxValue || (dic.Value.differenceMaxValue == -1))
                            {
                                int condition = dic.Value.condition;
                                int conditionCamp = dic.Value.conditionCamp;
                                // Filtering applies only when both condition and conditionCamp are
                                // non-zero: condition 1 skips the entry for the matching camp, and
                                // -1 skips it for other camps.
                                if (condition != 0 && conditionCamp != 0)
                                {
                                    if (condition == 1 && conditionCamp == mCamp)
                                    {
                                        continue;
                                    }
                                    if (condition == -1 && conditionCamp != mCamp)
                                    {
                                        continue;
                                    }
                                }

                                // Addition and reduction keep the larger of the stored value and
                                // the entry's value, so repeated updates can only raise them.
                                mDespicableCamp = mCamp;
                                mDamageAddition = dic.Value.damageAddition > mDamageAddition ? dic.Value.damageAddition : mDamageAddition;
                                mDamageReduction = dic.Value.damageReduction > mDamageReduction ? dic.Value.damageReduction : mDamageReduction;

                                Debug.Log(" 等级 mDespicableCamp（鄙视阵营） = " + mDespicableCamp + "，mDamageAddition (伤害增加值) = " + mDamageAddition + 
                                    "mDamageReduction(减伤) = " + mDamageReduction);
                                
                                break;
                            }
                        }
                    }
                }
            }
            else   // 战斗力鄙视
            {
                if (selfValue == 0 && enemyValue == 0)
                {
                    Debug.Log("我方战斗力为0，敌方战斗力为0，不生效");
                    return;
                }

                int mCamp = selfValue <= enemyValue ? 2 : 1;

                // 战力差或比例
                int powDifference = selfValue >= enemyValue ? (int)((enemyValue*1.0f/(selfValue*1.0f))*100) : (int)((selfValue*1.0f/(enemyValue*1.0f)) * 100);
                Debug.Log("PowDifference(战力百分比) = " + powDifference);

                Dictionary<int, DespicableData> despicableDic =
                    m_battleManager.m_ConfigManager.GetBattlePowDespicableDic(BattleResourcesManager.Instance.DespicableId);
                if (despicableDic != null && despicableDic.Count > 0)
                {
                    foreach (var dic in despicableDic)
                    {
                        // Unlike the level branch, min -1 means no lower end, and max has no -1
                        // case.
                        if (powDifference>=dic.Value.differenceMinValue || (dic.Value.differenceMinValue == -1))
                        {
                            if (powDifference < dic.Value.differenceMaxValue)
                            {
                                int condition = dic.Value.condition;
                                int conditionCamp = dic.Value.conditionCamp;
                                // The filters apply without the zero guard used for levels, so
                                // condition -1 with conditionCamp 0 always skips the entry here.
                                if (condition == 1 && conditionCamp == mCamp)
                                {
                                    continue;
                                }
                                if (condition == -1 && conditionCamp != mCamp)
                                {
                                    continue;
                                }
                                // When a different camp is already recorded, the entry's values
                                // replace the stored ones outright. For the same camp, or none
                                // yet, the larger values are kept.
                                if (mDespicableCamp != mCamp && mDespicableCamp != 0)
                                {
                                    mDespicableCamp = mCamp;
                                    mDamageAddition = dic.Value.damageAddition;
                                    mDamageReduction = dic.Value.damageReduction;
                                }
                                else
                                {
                                    mDespicableCamp = mCamp;
                                    mDamageAddition = dic.Value.damageAddition > mDamageAddition ? dic.Value.damageAddition : mDamageAddition;
                                    mDamageReduction = dic.Value.damageReduction > mDamageReduction ? dic.Value.damageReduction : mDamageReduction;
                                }
                                

                                Debug.Log(" 战斗力 mDespicableCamp（鄙视阵营） = " + mDespicableCamp + "，mDamageAddition (伤害增加值) = " + mDamageAddition +
                                ",mDamageReduction(减伤) = " + mDamageReduction);
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        
    }
}
