/*
 * Drives a pooled battle summon: a CreateSummon overload binds it to a parent unit or hero, an
 * optional target, a position and a skill definition, then marks it active. While active,
 * FixedUpdate advances its lifetime and keeps it on a followed target. Depending on
 * mUseSkillCondition, it also fires the skill once when a target dies, or repeatedly on a timer.
 * Every firing goes through UseSkill__Base_IE, which waits a number of fixed steps and then hands
 * off to hit logic, multi-target or chained link hits, and visual effects. Effects raise
 * m_curEffectCount and their timed return lowers it; the summon expires only when its lifetime has
 * passed and that count is back to zero, and then the energy ball is returned to the pool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;


namespace LuaFramework
{
    public partial class CSummon : MonoBehaviour
    {
        /// <summary>
        /// Allocates the skill-info holders and unit dictionaries once per component. The
        /// CreateSummon overloads only clear or fill them, so they must exist before the first
        /// CreateSummon call. mIsActivity starts false, which keeps FixedUpdate idle until a
        /// CreateSummon runs.
        /// </summary>
        private void Awake()
        {
            
            
            // Both holders are filled in place by BattleSkillsManager through ref parameters, and
            // the SummonedObject overloads write _sid into mBattleSkillInfo directly, so neither
            // may be null when a summon is created.
            mBattleSequenceSkillInfo = new BattleSequenceSkillInfo();
            mBattleSkillInfo = new BattleSkillInfo();
            // _dictObj and _dictTroop are passed by ref to the shared skill logic on every hit
            // from a CUnit-parented summon, so whatever that logic stores in them carries over
            // between hits.
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            mNameStr = this.gameObject.name;
            mIsActivity = false;
            mEnergyBall = null;
            m_curEffectCount = 0;

            m_SkipStatus = false;
            mUseSkillCondition = SummonUseSkillCondition.ENothing;
            mIsFollowTarget = false;
            mIsUseSkill = false;
            mIsLoopSkill = false;
            mLoopSkillDelay = 0;
            mUseSkillTime = 0;
            mSummonID = 0;
            m_soundSource = this.gameObject.GetComponent<AudioSource>();
            mLinkUnitDic = new Dictionary<uint, CUnit>();
            mCollectUnitDic = new Dictionary<uint, CUnit>();
            mTargetPos =Vector3.zero;
        }

		/// <summary>
		/// Start runs once per component, so the 0.5-second fallback only covers a near-zero
		/// lifetime present when the component first starts; a later CreateSummon sets mLifeTime
		/// without it.
		/// </summary>
		private void Start()
		{
			curTime = 0.0f;
			m_curEffectCount = 0;
			if (mLifeTime <= 1e-06f)
			{
				mLifeTime = 0.5f;
			}
		}

		/// <summary>
		/// Does nothing while inactive. Once curTime reaches mLifeTime, expiry waits until no
		/// effect is counted in m_curEffectCount. Until then the early return also skips the
		/// curTime increment at the bottom. Before the lifetime is up, it follows the target,
		/// checks the skill condition and advances curTime.
		/// </summary>
		private void FixedUpdate()
		{
            if (false == mIsActivity)
            {
                return;
            }

            if (curTime >= mLifeTime && m_curEffectCount <= 0)
            {
                // Clearing mIsActivity before starting the coroutine makes this branch run only
                // once; later steps leave at the top.
                curTime = 0;
                mIsActivity = false;
                StartCoroutine(LifeTimeOut(0.1f));
            }
            else
            {
                if (curTime >= mLifeTime)
                {
                    return;
                }


                // Summon_UseSkill_Unit sets mIsUseSkill, so a death-based condition fires at most
                // once from here, and a non-looping summon also stops following its target after
                // its first skill.
                if (false == mIsUseSkill || true == mIsLoopSkill)
                {
                //判断是否跟随目标
                if (null != mTarget)
                {
                    if (true == mIsFollowTarget)
                    {
                        // A dead target is no longer followed, so the summon stays where it was
                        // last moved.
                        if (false == mTarget.UnitIsDead())
                        {
                            this.gameObject.transform.position = mTarget.transform.position;
                        }                        
                    }
                }
                
			  switch (mUseSkillCondition)
				{
				case SummonUseSkillCondition.ENothing:
					break;
				case SummonUseSkillCondition.ETargetDead:
                {
                    if (null != mTarget)
                    {
                        if (true == mTarget.UnitIsDead())
                        {
                            Summon_UseSkill_Unit();
                        }
                    }
                }
				    break;

                    // Besides the target's death, requires the foe unit recorded on the target's
                    // attribute manager to carry the same _sid as this summon's skill.
                    case SummonUseSkillCondition.ETargetDeadBySid:
                {
                    if (null != mTarget)
                    {
                        if (true == mTarget.UnitIsDead())
                        {
                            if (null != mBattleSkillInfo)
                            {
                                var tempFoeUnit = mTarget.GetAttributeManager().GetFoeUnit();
                                if (tempFoeUnit._sid == mBattleSkillInfo._sid)
                                {
                                    Summon_UseSkill_Unit();
                                }
                            }
                        }
                    }
                }
                    break;

                 // Adds a third check: that foe unit's _uid must equal the CUnit parent's UID. A
                 // hero-parented summon has a null mParent and so never fires on this condition.
                 case SummonUseSkillCondition.ETargetDeadBySidBySender:
                   {
                       if (null != mTarget)
                       {
                           if (true == mTarget.UnitIsDead())
                           {
                               if (null != mBattleSkillInfo)
                               {
                                   var tempFoeUnit = mTarget.GetAttributeManager().GetFoeUnit();
                                   if (tempFoeUnit._sid == mBattleSkillInfo._sid)
                                   {
                                       if (null != mParent)
                                       {
                                           if (mTarget.GetAttributeManager().GetFoeUnit()._uid == mParent.GetAttributeManager().GetUID())
                                           {
                                               Summon_UseSkill_Unit();
                                           }
                                       }
                                   }
                               }
                           }
                       }
                   }
                    break;

				// Countdown in fixed steps, where Time.deltaTime is the fixed step. With
				// mLoopSkillDelay 1.0 and a 0.02 step, a firing resets the timer to 1.0, fifty
				// decrements bring it to about zero, and the next step fires again, roughly every
				// 51 steps. Looping firings pass false, so their take-hand effect is not played.
				case SummonUseSkillCondition.ELoopOnLiftTime:
						if (mUseSkillTime <= 0)
						{
							mUseSkillTime = mLoopSkillDelay;
							Summon_UseSkill_Unit(false);
						}
						else
						{
							mUseSkillTime -= Time.deltaTime;
						}

						break;

				// Handled exactly like ELoopOnLiftTime here. The two differ only in the CHero
				// CreateSummon overload, where only this one also fires at creation.
				case SummonUseSkillCondition.ELoopOnLiftTimeUseOnAwake:
						if (mUseSkillTime <= 0)
						{
							mUseSkillTime = mLoopSkillDelay;
							Summon_UseSkill_Unit(false);
						}
						else
						{
							mUseSkillTime -= Time.deltaTime;
						}

						break;
				default:
						break;
				}
                }
            }

            //生存时间
            curTime += Time.deltaTime;
		}



		/// <summary>
		/// 生存时间结束后回收
		/// </summary>
		private IEnumerator LifeTimeOut(float delayTime)
		{
			// Converts the delay into a count of fixed steps through Yielders and waits that many
			// steps, as the skill coroutines do.
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount(ref delayFixedCount, delayTime);
			for (int i = 0; i < delayFixedCount; i++)
			{
				yield return Yielders.FixedUpdate;
			}

			// Reverses the SetSummomInfo(..., true) registration made by the CUnit SummonedObject
			// overload. A zero summon ID or a missing CUnit parent skips this.
			if (mSummonID != 0)
			{
				if (mParent != null)
				{
					mParent.SetSummomInfo(mSummonID, this, false);
				}
			}

			// Uses m_battleManager, which each CreateSummon that activates the summon has already
			// set.
			m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnEnergyBallPrefabToPool(ref mEnergyBall);
		}


        /// <summary>
        /// Sequence-skill setup. parent must be non-null because its transform is dereferenced.
        /// mTarget and mSummonID are left as they were, and the condition is set to ENothing. After
        /// Summon_UseSequenceSkill_Unit schedules the steps, FixedUpdate therefore only counts down
        /// the lifetime.
        /// </summary>
        public bool CreateSummon(CUnit parent, BattleSequenceSkillInfo nBattleSequenceSkillInfo, CUnit nTargetUnit, Vector3 targetPosition,
            float lifeTime, BattleManager gameMgr, EnergyBall nEnergyBall, bool nSkip)
        {

            BattleSkillsManager.Instance.GetSequenceSkillInfo(ref mBattleSequenceSkillInfo, nBattleSequenceSkillInfo, nBattleSequenceSkillInfo._sid);

            mEnergyBall = nEnergyBall;
            m_battleManager = gameMgr;
            mParent = parent;
            mHeroParent = null;
            gameObject.transform.parent = mParent.gameObject.transform.parent;
            gameObject.transform.position = targetPosition;
            // mTargetPos is kept on the ground plane (y = 0) because it centres unit collection
            // and is compared with flattened unit positions in distance checks.
            mTargetPos = targetPosition;
            mTargetPos.y = 0;
            mLifeTime = lifeTime;
            mIsActivity = true;
            m_SkipStatus = nSkip;
            mIsUseSkill = false;
            mIsFollowTarget = false;
            curTime = 0;
            mLinkUnitDic.Clear();
            mCollectUnitDic.Clear();
            mCamp = parent.GetAttributeManager().GetCamp();
            mUseSkillCondition = SummonUseSkillCondition.ENothing;

            Summon_UseSequenceSkill_Unit(parent, nTargetUnit, targetPosition);

            return true;
        }

        /// <summary>
        /// Single-skill setup: fires the given skill at once, with no delay, index 0 and effects
        /// allowed, instead of waiting for a condition.
        /// </summary>
        public bool CreateSummon(CUnit parent, BattleSkillInfo nBattleSkillInfo, CUnit nTargetUnit, Vector3 targetPosition, float lifeTime, BattleManager gameMgr, EnergyBall nEnergyBall, bool nSkip)
        {
            BattleSkillsManager.Instance.GetSkillInfo(nBattleSkillInfo, ref mBattleSkillInfo);

            mEnergyBall = nEnergyBall;
            m_battleManager = gameMgr;
            mParent = parent;
            mHeroParent = null;
            gameObject.transform.parent = mParent.gameObject.transform.parent;
            gameObject.transform.position = targetPosition;
            mTargetPos = targetPosition;
            mTargetPos.y = 0;
            mLifeTime = lifeTime;
            mIsActivity = true;
            m_SkipStatus = nSkip;
            mIsUseSkill = false;
            mIsFollowTarget = false;
            curTime = 0;
            mIsLoopSkill = false;
            mLinkUnitDic.Clear();
            mCollectUnitDic.Clear();
            mCamp = parent.GetAttributeManager().GetCamp();
            mUseSkillCondition = SummonUseSkillCondition.ENothing;
			
            // The coroutine receives nBattleSkillInfo itself. The filled copy in mBattleSkillInfo
            // is what link chaining and later firings read.
            StartCoroutine(UseSkill__Base_IE(nBattleSkillInfo, nTargetUnit, targetPosition, 0, 0, true));

            return true;
        }

        
        public bool CreateSummon(CUnit parent, CUnit nTargetUnit, Vector3 targetPosition, BattleManager gameMgr, EnergyBall nEnergyBall, SummonedObject nSummonedObject,bool nSkip)
        {
            // A missing summon definition returns the passed energy ball to the pool straight
            // away, through the passed battle manager.
            if (null == nSummonedObject)
            {
                gameMgr.GetBattlefieldLodgic().m_skillLogic.ReturnEnergyBallPrefabToPool(ref nEnergyBall);

                return false;
            }

         

            // Registration happens only for a non-zero summon ID with a parent; LifeTimeOut undoes
            // it under the same conditions.
            mSummonID = nSummonedObject._summonID;
            if (mSummonID != 0)
            {
                if (null != parent)
                {
                    parent.SetSummomInfo(mSummonID, this, true);
                }
            }

            mBattleSkillInfo._sid = nSummonedObject._battleSkillInfo._sid;
            BattleSkillsManager.Instance.GetSkillInfo(nSummonedObject._battleSkillInfo, ref mBattleSkillInfo);

            mEnergyBall = nEnergyBall;
            m_battleManager = gameMgr;
            mParent = parent;
            mHeroParent = null;
            mTarget = nTargetUnit;

            // Without a parent, the transform parent, rotation and mCamp keep whatever they held
            // from earlier use of this component.
            if (null != mParent)
            {
                gameObject.transform.parent = mParent.gameObject.transform.parent;
                gameObject.transform.rotation = parent.transform.rotation;
                mCamp = mParent.GetAttributeManager().GetCamp();
            }

            // _moveType 0 and unknown values stay at targetPosition. 1 also follows mTarget each
            // step. 2 spawns on the parent, or at targetPosition when there is none.
            if (0 == nSummonedObject._moveType)
            {
                mIsFollowTarget = false;
                this.gameObject.transform.position = targetPosition;
   
            }
            else if (1 == nSummonedObject._moveType)
            {
                mIsFollowTarget = true;
                this.gameObject.transform.position = targetPosition;
            }
            else if (2 == nSummonedObject._moveType)
            {
                if (null != parent)
                {
                    mIsFollowTarget = false;
                    this.gameObject.transform.position = parent.transform.position;
                }
                else
                {
                    mIsFollowTarget = false;
                    this.gameObject.transform.position = targetPosition;
                }
            }
            else
            {
                mIsFollowTarget = false;
                this.gameObject.transform.position = targetPosition;
            }

            mTargetPos = targetPosition;
            mTargetPos.y = 0;
            mLifeTime = nSummonedObject._lifeTime;
            mIsActivity = true;
            mUseSkillCondition = (SummonUseSkillCondition)nSummonedObject._useSkillCondition;
            m_SkipStatus = nSkip;
            mIsUseSkill = false;
            mLoopSkillDelay = nSummonedObject._skillLoopDelay;
            mUseSkillTime = 0;
            curTime = 0;
            mLinkUnitDic.Clear();
            mCollectUnitDic.Clear();

            // ENothing fires once now. The loop conditions fire now and arm the timer with
            // mLoopSkillDelay, so their next firing comes one delay later from FixedUpdate. The
            // death-based conditions reach the last branch and wait for FixedUpdate.
            if (mUseSkillCondition == SummonUseSkillCondition.ENothing)
            {
                mIsLoopSkill = false;
                Summon_UseSkill_Unit();
            }
            else if (mUseSkillCondition == SummonUseSkillCondition.ELoopOnLiftTime)
            {
                mIsLoopSkill = true;
                mUseSkillTime = mLoopSkillDelay;
                Summon_UseSkill_Unit();
            }
            else if (mUseSkillCondition == SummonUseSkillCondition.ELoopOnLiftTimeUseOnAwake)
            {
                mIsLoopSkill = true;
                mUseSkillTime = mLoopSkillDelay;
                Summon_UseSkill_Unit();
            }
            else if (mUseSkillCondition == SummonUseSkillCondition.EScopeHaveLeader)
            {
                mIsLoopSkill = false;
				
                if (null == mLinkUnitDic)
                {
                    mLinkUnitDic = new Dictionary<uint, CUnit>();
                }

                // Centred on mTargetPos, which still equals the flattened targetPosition, passing
                // 0 for both camp and team.
                CollectSpaceUnit(ref mCollectUnitDic, mBattleSkillInfo._radius, mBattleSkillInfo._rect, 0, 0);

                // Keeps units of the summon's own side: a Defence camp selects Defence and any
                // other camp selects Attack. Among those, GetSkillTargetUnit chooses a unit with a
                // leader value of at least 1.
                CUnit targetUnit = GetSkillTargetUnit(mCollectUnitDic, (mCamp == (int) ECampType.EDefence) ? (int) ECampType.EDefence : (int) ECampType.EAttack, 1);

                if (null != targetUnit)
                {
                    // Only the aim point moves to the chosen unit; the summon stays where it was
                    // placed, and the skill still receives the original targetPosition.
                    mTargetPos = targetUnit.transform.position;
                    mTargetPos.y = 0;

                    StartCoroutine(UseSkill__Base_IE(mBattleSkillInfo, targetUnit, targetPosition, 0, 0, true));
                }
            }
            else
            {
                mIsLoopSkill = false;
            }

            return true;
        }

        /// <summary>
        /// Hero-parented variant. mParent is set to null, so hits route through mHeroParent and no
        /// summon info is registered. Any non-zero _moveType means following the target.
        /// </summary>
        public bool CreateSummon(CHero parent, CUnit nTargetUnit, Vector3 targetPosition, BattleManager gameMgr, EnergyBall nEnergyBall,
            SummonedObject nSummonedObject, bool nSkip)
        {
            if (null == nSummonedObject)
            {
                gameMgr.GetBattlefieldLodgic().m_skillLogic.ReturnEnergyBallPrefabToPool(ref nEnergyBall);

                return false;
            }
			
            mSummonID = nSummonedObject._summonID;
            mBattleSkillInfo._sid = nSummonedObject._battleSkillInfo._sid;
            BattleSkillsManager.Instance.GetSkillInfo(nSummonedObject._battleSkillInfo, ref mBattleSkillInfo);
			
            mEnergyBall = nEnergyBall;
            m_battleManager = gameMgr;
            mParent = null;
            mHeroParent = parent;
            mTarget = nTargetUnit;

            if (null != mParent)
            {
                gameObject.transform.parent = mParent.gameObject.transform.parent;
            }

            // A null hero leaves the transform parent and mCamp from earlier use.
            if (null != parent)
            {
                gameObject.transform.parent = parent.gameObject.transform.parent;
                mCamp = parent.GetCamp();
            }

				this.gameObject.transform.position = targetPosition;

            mTargetPos = targetPosition;
            mTargetPos.y = 0;
            mLifeTime = nSummonedObject._lifeTime;
            mIsActivity = true;
            mUseSkillCondition = (SummonUseSkillCondition)nSummonedObject._useSkillCondition;
            m_SkipStatus = nSkip;
            mIsUseSkill = false;
            mLoopSkillDelay = nSummonedObject._skillLoopDelay;
            mUseSkillTime = 0;
            curTime = 0;
            mLinkUnitDic.Clear();
            mCollectUnitDic.Clear();

            if (0 == nSummonedObject._moveType)
            {
                mIsFollowTarget = false;
            }
            else
            {
                mIsFollowTarget = true;
            }

            // Unlike the CUnit overload, ELoopOnLiftTime does not fire at creation; its first
            // firing comes after mLoopSkillDelay has counted down in FixedUpdate.
            if (mUseSkillCondition == SummonUseSkillCondition.ENothing)
            {
                mIsLoopSkill = false;
                Summon_UseSkill_Unit();
            }
            else if (mUseSkillCondition == SummonUseSkillCondition.ELoopOnLiftTime)
            {
                mIsLoopSkill = true;
                mUseSkillTime = mLoopSkillDelay;
            }
            else if (mUseSkillCondition == SummonUseSkillCondition.ELoopOnLiftTimeUseOnAwake)
            {
                mIsLoopSkill = true;
                mUseSkillTime = mLoopSkillDelay;
                Summon_UseSkill_Unit();
            }
            else if (mUseSkillCondition == SummonUseSkillCondition.EScopeHaveLeader)
            {
                mIsLoopSkill = false;
                if (null == mLinkUnitDic)
                {
                    mLinkUnitDic = new Dictionary<uint, CUnit>();
                }
                // Unlike the CUnit overload, this search uses the definition's own _sRadius and
                // _sRect and filters to the opposite camp: a Defence summon looks for Attack
                // units, and any other camp looks for Defence units.
                CollectSpaceUnit(ref mCollectUnitDic, nSummonedObject._sRadius, nSummonedObject._sRect, (mCamp == (int)ECampType.EDefence) ? (int)ECampType.EAttack : (int)ECampType.EDefence);

                CUnit targetUnit = GetSkillTargetUnit(mCollectUnitDic, (mCamp == (int)ECampType.EDefence) ? (int)ECampType.EAttack : (int)ECampType.EDefence, 1);
                if (null != targetUnit)
                {
                    mTargetPos = targetUnit.transform.position;
                    mTargetPos.y = 0;

                    // The _summonedObjectMode effect goes on the chosen unit and stays counted
                    // until the definition's _lifeTime has passed, which holds off the summon's
                    // expiry at least that long.
                    PlaySkill_Effect_IE(targetUnit, nSummonedObject._summonedObjectMode, nSummonedObject._lifeTime);
                    StartCoroutine(UseSkill__Base_IE(mBattleSkillInfo, targetUnit, targetPosition, 0, 0, true));
                }
            }
            else
            {
                mIsLoopSkill = false;
            }

            return true;
        }


        /// <summary>
        /// Runs synchronously despite its name. Takes an effect from BattlePrefabManager, moves it
        /// under the summon's parent, counts it and schedules ReturnSkill_IE to stop it after
        /// lifeTime. If no effect is returned, nothing happens.
        /// </summary>
        private void PlaySkill_Effect_IE(CUnit tmpUnit, string nameStr, float lifeTime)
        {
            var ef = BattlePrefabManager.Instance.GetModeEffectToOutScreen(nameStr);
            if (ef)
            {
                var gameobj = ef.gameObject;
                if (gameobj != null)
                {
                    gameobj.transform.parent = this.gameObject.transform.parent; //修改父节点为战场
                    gameobj.transform.localPosition = tmpUnit.transform.position;

                    m_curEffectCount++;

                    ef.PlayEffect();
                    StartCoroutine(ReturnSkill_IE(ef, nameStr, lifeTime));
                }
            }
        }

        /// <summary>
        /// Starts one coroutine per skill in the sequence, each with its own delay counted from
        /// now. If intervalTimeList has at least as many entries as there are skills, entry i is
        /// skill i's delay. Otherwise delays step by _intervalTime: 3 skills at 0.5 give 0, 0.5 and
        /// 1.0. Effects are allowed only for indexes up to _sEffectTime, so a value of 0 plays the
        /// first skill's effect alone.
        /// </summary>
        private bool Summon_UseSequenceSkill_Unit(CUnit parent, CUnit nTargetUnit, Vector3 targetPosition)
        {
            if (null == mBattleSequenceSkillInfo)
            {
                return false;
            }

            mIsUseSkill = true;

            List<BattleSkillInfo> tmpvSkillInfoVector = mBattleSequenceSkillInfo._battleSkillInfoVec;
            float interval = mBattleSequenceSkillInfo._intervalTime;
            List<float> intervalTimeList = mBattleSequenceSkillInfo._intervalTimeList;
            float delayTime = mBattleSequenceSkillInfo._delay_logic;
            int effectTime = mBattleSequenceSkillInfo._sEffectTime;

            float resultTime = tmpvSkillInfoVector.Count * interval;

            for (int i = 0; i < tmpvSkillInfoVector.Count; ++i)
            {
                var tmpBattleSkillInfo = tmpvSkillInfoVector[i];
                if (null != intervalTimeList && intervalTimeList.Count > 0 && tmpvSkillInfoVector.Count <= intervalTimeList.Count)
                {
                    StartCoroutine(UseSkill__Base_IE(tmpBattleSkillInfo, nTargetUnit, targetPosition, intervalTimeList[i], i, (i <= effectTime)));
                }
                else
                {
                    StartCoroutine(UseSkill__Base_IE(tmpBattleSkillInfo, nTargetUnit, targetPosition, (i * interval), i, (i <= effectTime)));
                }
            }

            return true;
        }


        /// <summary>
        /// Fires mBattleSkillInfo at the current mTarget from the summon's current position, with
        /// no delay. Setting mIsUseSkill here is what ends the death-based checks and, for
        /// non-looping summons, target following in FixedUpdate.
        /// </summary>
        private bool Summon_UseSkill_Unit(bool iPlayEffect = true)
        {
            if (null == mBattleSkillInfo)
            {
                return false;
            }

            mIsUseSkill = true;
            StartCoroutine(UseSkill__Base_IE(mBattleSkillInfo, mTarget, this.transform.position, 0.0f, 0, iPlayEffect));

            return true;
        }

        /// <summary>
        /// 释放召唤物技能
        /// </summary>
        /// <param name="delay"></param>
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon,
                                        float delay, int nIndex, bool iPlayEffect)
        {
            // The delay is counted in fixed steps to keep firings in step with FixedUpdate. Fields
            // of battleSkillInfo are read only after the wait.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            string nameStr = battleSkillInfo._modeName;
            string projectileStr = battleSkillInfo._projectile;
            STarget _target = (STarget)battleSkillInfo._sTarget;
            Trajectory _trajectory = (Trajectory)battleSkillInfo._trajectory;
            float _takeHandTime = battleSkillInfo._sDelay_takeHand;
            float _hithandTime = battleSkillInfo._sDelay_hithand;
            ScopeType _scope = (ScopeType) battleSkillInfo._scope;

            bool iContinue = true;
            // Single-target scopes need a unit. For them, a null unit cancels the whole firing,
            // effects included.
            if (_scope == ScopeType.Single ||
                _scope == ScopeType.MultipleSingle)
            {
                if (null == unit)
                {
                    iContinue = false;
                }
            }

            if (iContinue)
            {
                switch (_trajectory)
                {
                    case Trajectory.Common:
                    case Trajectory.HorizontalEmbattle:
                    default:
                        // Counted from the end of the initial delay, the hit logic runs after
                        // take-hand plus hit-hand time, and the take-hand effect runs after
                        // take-hand time alone. With 0.3 and 0.2, the effect appears at 0.3 and
                        // the hit lands at 0.5.
                        StartCoroutine(Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                        // The effect is skipped for a null name, the literal text "null", a firing
                        // with iPlayEffect false, or a summon in skip status.
                        if (null != nameStr && !nameStr.Equals("null"))
                        {
							if(iPlayEffect && !m_SkipStatus)
				                StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
						}
                    
						break;

                    // Bullet, Disperse and MultipleBullet trajectories do nothing for a summon.
                    case Trajectory.Bullet:
                        break;

                    case Trajectory.Link:
                        // For a link skill, a null unit is skipped here, because the null check
                        // above applies only to single scopes.
                        if (null != unit)
                            UseLinkeSkill(unit, battleSkillInfo);
                        break;
                    case Trajectory.Disperse:
                        break;

                    case Trajectory.MultipleBullet:
                        break;

                    case Trajectory.MultipleTarget:

                        // Targets for this trajectory come from the area search in
                        // Multiple_Target_Skill; unit is passed along but does not decide who is
                        // hit.
                        Multiple_Target_Skill(unit, targetPositon, _takeHandTime + _hithandTime, battleSkillInfo, nameStr, nIndex);
                        if (null != nameStr && !nameStr.Equals("null"))
                        {
							if(iPlayEffect && !m_SkipStatus)
				                StartCoroutine(PlaySkill_TakeHand_Course_IE(unit, targetPositon, _target, nameStr, battleSkillInfo, _takeHandTime));
						}
                        break;
                }
            }
        }

/// <summary>
/// 技能逻辑调用
/// </summary>
/// <param name="unit"></param>
/// <param name="targetPositon"></param>
/// <param name="iCommon"></param>
/// <param name="battleSkillInfo"></param>
/// <param name="delay"></param>
/// <param name="nIndex"></param>
/// <returns></returns>
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            // After the delay, a CUnit parent sends the hit through the shared skill logic, with
            // this summon's dictionaries and sequence index. A hero parent instead runs its own
            // Logic_IE, passing itself and the summon's position, with a final argument of 0. A
            // null unit, or no parent of either kind, makes the call do nothing.
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            if (null != unit)
            {
                if (null != mParent)
                {
                    if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                    {
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, mParent, ref _dictObj, ref _dictTroop, nIndex);
                    }
                }
                else if (null != mHeroParent)
                {
                    mHeroParent.Logic_IE(mHeroParent, this.gameObject.transform.position, false, battleSkillInfo, 0);
                }
            }
        }

/// <summary>
/// 技能施放特效
/// </summary>
/// <param name="battleSkillInfo"></param>
/// <param name="delay"></param>
/// <returns></returns>
        private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, 
                                                        Vector3 targetPositon,
                                                        STarget _target,
                                                        string nameStr, 
                                                        BattleSkillInfo battleSkillInfo,
                                                        float delay)
        {
            // Waits with Yielders.GetWaitForSeconds rather than counting fixed steps as the logic
            // coroutines do.
            yield return Yielders.GetWaitForSeconds(delay);
            var ef = BattlePrefabManager.Instance.GetModeEffectToOutScreen(nameStr);
            if (ef)
            {
                var gameobj = ef.gameObject;
                if (null != gameobj)
                {
                    // Parented to the summon with zero local offset and rotation, so a following
                    // summon carries its effect along. The effect lasts _sustainTime and holds off
                    // expiry until ReturnSkill_IE stops it.
                    gameobj.transform.parent = this.gameObject.transform; //挂在召唤物下
                    gameobj.transform.localPosition = Vector3.zero;
					gameobj.transform.localRotation =  Quaternion.identity;

                    float sustainTime = battleSkillInfo._sustainTime;

                    m_curEffectCount++;

                    ef.PlayEffect();
                    StartCoroutine(ReturnSkill_IE(ef, nameStr, sustainTime));
                }
            }
        }


        #region 技能逻辑

        /// <summary>
        /// 收集范围内的所有单位
        /// </summary>
        /// <param name="aUnitDic"></param>
        /// <param name="radius"></param>
        /// <param name="rect"></param>
        private void CollectSpaceUnit(ref Dictionary<uint, CUnit> aUnitDic, float radius, int rect, int nCamp = 0, int targetTeam = 0)
        {

            // The search is centred on mTargetPos, not on the summon's transform, so callers set
            // mTargetPos first when they want a new centre. Results are written into the caller's
            // dictionary.
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(mTargetPos, rect, radius, ref aUnitDic, this.gameObject, nCamp, targetTeam, CollectionAnchors.Front);
        }

        #region 连接技
        /// <summary>
        /// 根据目标阵营和范围获取目标单位信息
        /// </summary>
        /// <param name="aUnitDic"></param>
        /// <param name="nTargetCamp">目标阵营</param>
        /// <param name="nMinLeader">目标最小seat值</param>
        /// <returns></returns>
        private CUnit GetSkillTargetUnit(Dictionary<uint, CUnit> aUnitDic, int nTargetCamp, int nMinLeader = 0)
        {
            // Candidates are living, not yet linked units of nTargetCamp with a leader value of at
            // least nMinLeader. One above nMinLeader always replaces the current pick; one equal
            // to it replaces only if at least as close to mTargetPos. Example, nMinLeader 1, in
            // enumeration order: A (leader 1, distance 5) is picked; B (leader 2, distance 8)
            // replaces it and sets the bar to 8; C (leader 1, distance 3) replaces B. The result
            // depends on enumeration order, and is null if nothing qualifies.
            CUnit targetUnit = null;
            float radius = 999;
            int targetSeat = 0;
            CUnit nearTargetUnit = null;
            foreach (var kvp in aUnitDic)
            {
                CUnit tmpUnit = kvp.Value;
                if (null == tmpUnit)
                {
                    continue;
                }
                if (tmpUnit.UnitIsDead())
                {
                    continue;
                }

                if (tmpUnit.GetAttributeManager().GetCamp() != nTargetCamp)
                {
                    continue;
                }

                if (tmpUnit.GetAttributeManager().GetLeader() < nMinLeader)
                {
                    continue;
                }
                if (tmpUnit.GetAttributeManager().GetLeader() < nMinLeader)
                {
                    continue;
                }

                if (null != mLinkUnitDic)
                {
                    if (mLinkUnitDic.Count > 0)
                    {
                        bool iContains = false;
                        if (mLinkUnitDic.ContainsKey(tmpUnit.GetAttributeManager().GetUID()))
                        {
                            iContains = true;
                        }

                        if (iContains)
                        {
                            continue;
                        }
                    }
                }


                if (tmpUnit.GetAttributeManager().GetLeader() > nMinLeader)
                {
                    Vector3 targetPos = tmpUnit.transform.position;
                    targetPos.y = 0;
                    float dis = Vector3.Distance(mTargetPos, targetPos);

                    radius = dis;
                    targetUnit = tmpUnit;
                    targetSeat = tmpUnit.GetAttributeManager().GetLeader();
                }
                else if (tmpUnit.GetAttributeManager().GetLeader() == nMinLeader)
                {
                    Vector3 targetPos = tmpUnit.transform.position;
                    targetPos.y = 0;
                    float dis = Vector3.Distance(mTargetPos, targetPos);

                    if (dis <= radius)
                    {
                        radius = dis;
                        targetUnit = tmpUnit;
                        targetSeat = tmpUnit.GetAttributeManager().GetLeader();
                    }
                }

            }

            return targetUnit;
        }


        /// <summary>
        /// 技能伤害（连接技）
        /// </summary>
        /// <param name="targetUnit"></param>
        /// <param name="battleSkillInfo"></param>
        private void UseLinkeSkill(CUnit targetUnit, BattleSkillInfo battleSkillInfo)
        {
            // One hop of a chain skill. A unit already in mLinkUnitDic is ignored, so a chain
            // never hits the same unit twice. Otherwise the unit is recorded by UID and then
            // damaged.
            if (null == mLinkUnitDic)
            {
                mLinkUnitDic = new Dictionary<uint, CUnit>();
            }
            float radius = battleSkillInfo._radius;
            int count = battleSkillInfo._acount;
            uint maxValue = 0;
            int nLinkCount = battleSkillInfo._acount;

            if (mLinkUnitDic.ContainsKey(targetUnit.GetAttributeManager().GetUID()))
            {
                return;
            }

            mLinkUnitDic.Add(targetUnit.GetAttributeManager().GetUID(), targetUnit);

            //释放伤害
            if (null != mParent)
            {
                if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                    {
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(mParent, ref targetUnit, battleSkillInfo, false, targetUnit.transform.position, 0, null,null, mHeroParent);
                    }
            }

            else if (null != mHeroParent)
            {
				if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
						{
							m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(mParent, ref targetUnit, battleSkillInfo, false, targetUnit.transform.position, 0, null,null, mHeroParent);
						}
            }

            // The chain continues while fewer units are linked than _acount, with each next hop
            // after mLoopSkillDelay. With _acount 3, the first and second hops schedule
            // LinkSkill_IE and the third ends the chain, provided each search finds a target.
            if(nLinkCount > mLinkUnitDic.Count)
            StartCoroutine(LinkSkill_IE(mLoopSkillDelay));
        }


        /// <summary>
        /// Draws a chain-lightning object from the current mTarget (the previous hop) to
        /// targetUnit, parented to the previous hop and aimed at half of each unit's height.
        /// Nothing is drawn in skip status, before any unit is linked, or without mTarget. The
        /// displacement is a quarter of the distance with a floor of 0.5: 1 apart gives 0.5, 4
        /// apart gives 1.0.
        /// </summary>
        private void PlayLinkEffect(CUnit targetUnit, string nameStr, float showTime)
        {
            if (m_SkipStatus)
            {
                return;
            }

            if (null == mLinkUnitDic || mLinkUnitDic.Count <= 0)
            {
                return;
            }

            if (null == mTarget)
            {
                return;
            }

            CUnit tmpUnit = mTarget;
            
            GameObject gameObj = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr); ;

            var displacement = gameObj.GetComponent<UVChainLightning>();

            gameObj.transform.parent = tmpUnit.transform;
            displacement.start = tmpUnit.gameObject.transform;
            displacement.yOffset_Start = tmpUnit.GetAttributeManager().GetUnitHeight() * 0.5f;
            displacement.target = targetUnit.gameObject.transform;
            displacement.yOffset_End = targetUnit.GetAttributeManager().GetUnitHeight() * 0.5f;

            float targetAndStart_distance = Vector3.Distance(displacement.target.position, displacement.start.position);
            displacement.displacement = targetAndStart_distance * 0.25f;
            displacement.displacement = displacement.displacement <= 0.5f ? 0.5f : displacement.displacement;
            displacement.detail = 0.4f;

            m_curEffectCount++;

            StartCoroutine(ReturnSkill_IE(gameObj, nameStr, showTime));
        }


        /// <summary>
        /// Next chain hop. After the delay, it recollects opposite-camp units around mTargetPos,
        /// which is the last hop's position. It then picks the next unit by _destinationType; any
        /// other type ends the chain.
        /// </summary>
        private IEnumerator LinkSkill_IE(float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            mCollectUnitDic.Clear();
            //释放过程中 更新范围内单位
            CollectSpaceUnit(ref mCollectUnitDic, mBattleSkillInfo._radius, mBattleSkillInfo._rect, (mCamp == (int)ECampType.EDefence) ? (int)ECampType.EAttack : (int)ECampType.EDefence);
            DesType tmpDesType = (DesType)mBattleSkillInfo._destinationType;
            CUnit tmpUnit = null;
            if (tmpDesType == DesType.Opposite_Troop_Unit_Require_Leader)
            {
                // Uses the leader rule with nMinLeader 0, so any leader value of 0 or more
                // qualifies.
                tmpUnit = GetSkillTargetUnit(mCollectUnitDic, (mCamp == (int)ECampType.EDefence) ? (int)ECampType.EAttack : (int)ECampType.EDefence, 0);
            }
            else if (tmpDesType == DesType.Enemy)
            {
                // Takes the first living, not yet linked unit of another camp, in enumeration
                // order. mLinkUnitDic is never empty here, because this coroutine is only
                // scheduled after UseLinkeSkill has added a unit.
                foreach (var kvp in mCollectUnitDic)
                {
                    CUnit tmpUnit2 = kvp.Value;
                    if (null != tmpUnit2)
                    {
                        if (!tmpUnit2.UnitIsDead())
                        {
                            if (tmpUnit2.GetAttributeManager().GetCamp() != mCamp)
                            {
                                if (null != mLinkUnitDic)
                                {
                                    if (mLinkUnitDic.Count > 0)
                                    {
                                        bool iContains = false;
                                        if (mLinkUnitDic.ContainsKey(tmpUnit2.GetAttributeManager().GetUID()))
                                        {
                                            iContains = true;
                                        }

                                        if (iContains)
                                        {
                                            continue;
                                        }

                                        tmpUnit = tmpUnit2;
                                        break;
                                    }

                                }
                            }
                        }
                    }
                }
            }
            else if (tmpDesType == DesType.Enemy_Farthes) //最远得敌方单位
            {
                tmpUnit = BattleToolkits.FindUnit_Farthest(mCollectUnitDic, mTargetPos, mLinkUnitDic);
            }

            if (null != tmpUnit)
            {
                // Order matters here. mTargetPos moves first, so the next search centres on this
                // hop. PlayLinkEffect still sees the old mTarget as the chain's start, and mTarget
                // is updated only afterwards.
                mTargetPos = tmpUnit.transform.position;
                mTargetPos.y = 0;

                //技能特效
                PlayLinkEffect(tmpUnit, mBattleSkillInfo._modeName, mBattleSkillInfo._sustainTime);

                mTarget = tmpUnit;
                //技能伤害
                UseLinkeSkill(tmpUnit, mBattleSkillInfo);
            }

        }

        #endregion

        #region 多目标攻击技能

        /// <summary>
        /// Picks targets by area around mTargetPos. _nocuity 1 with _impacts 1 selects the opposite
        /// camp; 2 or 4 with 2 selects the summon's own side; 6 with 2 selects the own side and the
        /// CUnit parent's team. Since the second branch already takes 4 with 2, only 6 reaches the
        /// team filter. Other combinations leave camp and team at 0.
        /// </summary>
        private void Multiple_Target_Skill(CUnit unit, Vector3 targetPositon, float delay, BattleSkillInfo battleSkillInfo, string modeName, int nIndex)
        {
            if (null == battleSkillInfo)
            {
                return;
            }

            // The dictionary is reused between calls and cleared first, so it holds only this
            // search's results.
            if (null == m_multipleTargetDic)
            {
                m_multipleTargetDic = new Dictionary<uint, CUnit>();
            }
            else
            {
                m_multipleTargetDic.Clear();
            }

            int nocuity = 0;
            int team = 0;
            if (battleSkillInfo._nocuity == 1 && battleSkillInfo._impacts == 1)
            {
                nocuity = (mCamp == (int)ECampType.EDefence) ? (int)ECampType.EAttack : (int)ECampType.EDefence;
            }
            else if ((battleSkillInfo._nocuity == 2 || battleSkillInfo._nocuity == 4) && battleSkillInfo._impacts == 2)
            {
                nocuity = (mCamp == (int)ECampType.EDefence) ? (int)ECampType.EDefence : (int)ECampType.EAttack;
            }
            else if ((battleSkillInfo._nocuity == 6 || battleSkillInfo._nocuity == 4) && battleSkillInfo._impacts == 2)
            {
                nocuity = (mCamp == (int)ECampType.EDefence) ? (int)ECampType.EDefence : (int)ECampType.EAttack;

                if (null != mParent)
                {
                    team = (int)mParent.GetAttributeManager().GetTID();
                }
            }
            // The search uses the passed battleSkillInfo's radius and rect, which for sequence
            // skills differ from mBattleSkillInfo.
            CollectSpaceUnit(ref m_multipleTargetDic, battleSkillInfo._radius, battleSkillInfo._rect, nocuity, team);

            // The first _multipleCount living units in enumeration order each get their own
            // Logic_IE, all with the same delay and index. With _multipleCount 0, nothing is hit.
            int count = 0;
            if (null != m_multipleTargetDic)
            {
                if (m_multipleTargetDic.Count > 0)
                {
                    foreach (var kvp in m_multipleTargetDic)
                    {
                        CUnit tmpUnit2 = kvp.Value;

                        if (!tmpUnit2.UnitIsDead())
                        {
                            if (count < battleSkillInfo._multipleCount)
                            {
                                count++;
                                StartCoroutine(Logic_IE(tmpUnit2, targetPositon, false, battleSkillInfo, delay, nIndex));

                            }
                            else { break; }
                        }
                    }
                }
            }
        }

        
        #endregion

        /// <summary>
        /// 技能施放特效计时回收
        /// </summary>
        /// <param name="nModeEffect"></param>
        /// <param name="nameStr"></param>
        /// <param name="delay"></param>
        /// <returns></returns>
        private IEnumerator ReturnSkill_IE(ModeEffect nModeEffect, string nameStr, float delay)
        {
            // Stops the effect after delay and uncounts it, which lets FixedUpdate expire the
            // summon once the count reaches zero.
            yield return Yielders.GetWaitForSeconds(delay);

            nModeEffect.StopEffect();
            m_curEffectCount--;

        }

        /// <summary>
        /// 技能施放特效计时回收
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="tmpName"></param>
        /// <param name="delay"></param>
        /// <returns></returns>
        private IEnumerator ReturnSkill_IE(GameObject obj, string tmpName, float delay)
        {
            // Uncounts the object and hands it back to BattlePrefabManager's pool under tmpName,
            // which must be the name it was fetched with.
            yield return Yielders.GetWaitForSeconds(delay);

            m_curEffectCount--;

            BattlePrefabManager.Instance.ReturnBattleObjectToPool(tmpName, obj);
        }

        //重设生存时间
        public void ReSetSummonLifeTime(float lifeTime)
        {
            // Restarts the countdown from zero with the new length. It does not set mIsActivity,
            // so it cannot revive a summon that has already begun expiring.
            mLifeTime = lifeTime;
            curTime = 0;
        }
    }

       #endregion

}
