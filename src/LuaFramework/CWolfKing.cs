/*
 * Runs one battlefield unit's combat each fixed step: common attacks, timed skills, morale skills
 * and a bonus tied to its living child summons. PlayAttack queues one Hiter per entry of the
 * common skill. Attack_IE_Update counts those Hiters down and lands them one at a time, while
 * Common_Attack_Callback times the end of the attack. UseSkill_Unit checks the gates and cooldown,
 * starts the animation and schedules coroutines that wait whole fixed-update counts before
 * UseSkill__Base_IE and Logic_IE hand each entry to the skill logic. FixedUpdate drives all of
 * this only while the fight is ready, started, not over and not paused. Awake must run before
 * init, because init's reset clears collections that Awake creates.
 */
namespace LuaFramework
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public partial class CWolfKing : CUnit
    {
        /// <summary>
        /// Only passes the id to the base class; every collection this class uses is created in
        /// Awake.
        /// </summary>
        public CWolfKing(uint id) : base(id)
        {
        }

        /// <summary>
        /// Applies every entry of the common skill to the Hiter's target at the target's current
        /// position, with no filter by the current hit entry. Each entry is routed by its scope
        /// value to either HarmFunction or Skill_Logic_IE.
        /// </summary>
        private void AttackCallBack_IE(ref Hiter nHiter)
        {
            // Without active-skill data there is no common skill to read, so nothing is applied.
            if (!base.GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            List<BattleSkillInfo> _battleSkillInfoVec = base.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < _battleSkillInfoVec.Count; i++)
            {
                // Scope values 1 and 8 go straight to HarmFunction with the given target; every
                // other scope goes through Skill_Logic_IE, which gets the shared scratch
                // dictionaries by ref.
                if ((_battleSkillInfoVec[i]._scope == 1) || (_battleSkillInfoVec[i]._scope == 8))
                {
                    this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nHiter._hiter, _battleSkillInfoVec[i], true, nHiter._hiter.gameObject.transform.position, 0, null, null, null, null);
                    continue;
                }
                // The scratch dictionaries are emptied before each call, so units gathered for one
                // entry are not carried into the next entry's call.
                this._dictObj.Clear();
                this._dictTroop.Clear();
                this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nHiter._hiter, nHiter._hiter.gameObject.transform.position, true, _battleSkillInfoVec[i], this, ref this._dictObj, ref this._dictTroop, 0, null);
            }
        }

        /// <summary>
        /// Set by Attack_IE_Update to the entry of the Hiter being landed, just before the CUnit
        /// overload of AttackCallBack_IE runs. While it is non-null, that overload applies only the
        /// matching entry.
        /// </summary>
        private BattleSkillInfo m_curHitSkillInfo;

        /// <summary>
        /// Applies the landing hit's entry of the common skill to one target at a fixed position.
        /// It does nothing when the unit has no active-skill data.
        /// </summary>
        private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition)
        {
            if (!base.GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            List<BattleSkillInfo> _battleSkillInfoVec = base.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            for (int i = 0; i < _battleSkillInfoVec.Count; i++)
            {
                // Each Hiter queued by PlayAttack carries one entry, so this filter makes each
                // Hiter land only its own entry. For a common skill with 3 entries, 3 Hiters then
                // produce 3 applications instead of 9.
                if ((this.m_curHitSkillInfo != null) && (_battleSkillInfoVec[i] != this.m_curHitSkillInfo))
                {
                    continue;
                }
                if ((_battleSkillInfoVec[i]._scope == 1) || (_battleSkillInfoVec[i]._scope == 8))
                {
                    // The position is the one the caller read when the hit landed, not one read
                    // again here.
                    this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction(this, ref nUnit, _battleSkillInfoVec[i], true, targetPosition, 0, null, null, null, null);
                    continue;
                }
                this._dictObj.Clear();
                this._dictTroop.Clear();
                this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(nUnit, targetPosition, true, _battleSkillInfoVec[i], this, ref this._dictObj, ref this._dictTroop, 0, null);
            }
        }

        /// <summary>
        /// Records a child summon by its UID after the base handling and raises attack through
        /// RefresbPSkillAttribute. A UID already present only has its unit replaced and returns
        /// early, so the bonus is added once per distinct UID. UpdateChildSummonDic makes the
        /// matching subtraction when the summon dies or becomes null.
        /// </summary>
        public override void AddChildSummon(CUnit nChild)
        {
            base.AddChildSummon(nChild);
            // The dictionary is null only before Awake has run.
            if (this.mChildSummonDic == null)
            {
                return;
            }
            if (this.mChildSummonDic.ContainsKey(nChild.GetAttributeManager().GetUID()))
            {
                this.mChildSummonDic[nChild.GetAttributeManager().GetUID()] = nChild;
                return;
            }
            else
            {
                this.mChildSummonDic.Add(nChild.GetAttributeManager().GetUID(), nChild);
            }
            this.RefresbPSkillAttribute(true);
        }

        /// <summary>
        /// Advances the common-attack queue by one step. All queued Hiters count down together, but
        /// only the head is handled. A head first gets flagged and starts its animation, then lands
        /// on a later call once its delay is zero, so every Hiter takes at least two calls.
        /// Example: two entries with 0.5 s delays both reach zero together. The first is flagged at
        /// once and lands when its delay ends, and the second is flagged on the next call and lands
        /// on the call after that.
        /// </summary>
        private void Attack_IE_Update()
        {
            if ((this.m_hiterList == null) || (this.m_hiterList.Count <= 0))
            {
                return;
            }
            if (base.UnitIsDead())
            {
                return;
            }
            for (int i = 0; i < this.m_hiterList.Count; i++)
            {
                // Hiter is a reference type (BreakInCommonAttack assigns a field through the list
                // indexer), so changing this variable changes the queued entry.
                Hiter hiter = this.m_hiterList[i];
                hiter._delayTime -= Time.deltaTime;
                // Delays are clamped at zero, so an expired Hiter waiting behind the head stays
                // ready instead of going negative.
                hiter._delayTime = (hiter._delayTime <= 0f) ? 0f : hiter._delayTime;
            }
            Hiter hiter2 = this.m_hiterList[0];
            if (hiter2._delayTime <= 0f)
            {
                if (hiter2.iAction)
                {
                    if (!hiter2._iBreakin)
                    {
                        if (hiter2._additionID < 0)
                        {
                            // Marks which entry this Hiter carries so the overload applies only
                            // that entry.
                            this.m_curHitSkillInfo = hiter2._battleSkillInfo;
                            this.AttackCallBack_IE(ref hiter2._hiter, hiter2._hiter.gameObject.transform.position);
                        }
                        else
                        {
                            // A non-negative _additionID came from PlayAttack with a zero delay.
                            // It casts the common addition skill through UseSkill_Unit, with the
                            // ID passed as nSelect.
                            int _sid = base.GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            this.UseSkill_Unit(_sid, hiter2._hiter, hiter2._additionID, true, null);
                        }
                    }
                    else
                    {
                        // A broken-in Hiter lands nothing and stops the common-attack timer, so
                        // Common_Attack_Callback will not fire for this attack.
                        this.m_iAttack = false;
                        this.m_countDowm_Atk = 0f;
                    }
                    // The Hiter goes back to the pool before it leaves the list, and the next
                    // entry becomes the head on the following call.
                    this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool(ref hiter2);
                    this.m_hiterList.Remove(hiter2);
                }
                else
                {
                    // A head that is already ready is only flagged on this call, so its animation
                    // starts one step before its hit lands.
                    hiter2.iAction = true;
                    if ((hiter2._additionID < 0) && !hiter2._iBreakin)
                    {
                        // Only plain common attacks that were not broken in play an attack
                        // animation; addition hits rely on UseSkill_Unit for theirs.
                        this.PlayAttackRandom(hiter2._hiter, true, hiter2._additionID, "Attack", "Attack_1");
                    }
                }
            }
            else if (!hiter2.iAction)
            {
                // A head still counting down is flagged once, so its animation plays during the
                // wait rather than at landing.
                hiter2.iAction = true;
                if ((hiter2._additionID < 0) && !hiter2._iBreakin)
                {
                    this.PlayAttackRandom(hiter2._hiter, true, hiter2._additionID, "Attack", "Attack_1");
                }
            }
        }

        /// <summary>
        /// Does nothing while paused or unless compelled. It marks the queued Hiter whose ID equals
        /// the latest ID issued by PlayAttack. Only that one Hiter is marked, even when one attack
        /// queued several, and the earlier Hiters of that attack still land.
        /// </summary>
        public override void BreakInCommonAttack(string message, bool isCompel)
        {
            if (this.GetAttributeManager().GetPause())
            {
                return;
            }
            if (!isCompel)
            {
                return;
            }
            // The idle animation is played only while the unit is alive and the fight is still
            // running.
            if (!this.UnitIsDead() && !this.m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                this.GetStatusManager().PlayFightIdle(true);
            }
            if ((this.m_hiterList != null) && (this.m_hiterList.Count > 0))
            {
                int hiterID = base.GetInitiativenessManager().GetHiterID();
                int num2 = 0;
                while (num2 < this.m_hiterList.Count)
                {
                    if (hiterID == this.m_hiterList[num2]._hiterID)
                    {
                        this.m_hiterList[num2]._iBreakin = true;
                        break;
                    }
                    num2++;
                }
            }
        }

        /// <summary>
        /// A compelled break-in stops every coroutine tracked in m_skillHiteList and resets the
        /// skill state. Coroutines started inside UseSkill__Base_IE, and those from morale skills,
        /// are not in that list, so they keep running.
        /// </summary>
        public override void BreakInSkill(string message, bool isCompel)
        {
            if (this.GetAttributeManager().GetPause())
            {
                return;
            }
            if (!isCompel)
            {
                return;
            }
            if ((this.m_skillHiteList != null) && (this.m_skillHiteList.Count > 0))
            {
                for (int i = 0; i < this.m_skillHiteList.Count; i++)
                {
                    Coroutine routine = this.m_skillHiteList[i];
                    base.StopCoroutine(routine);
                }
                this.m_skillHiteList.Clear();
            }
            if (!this.UnitIsDead() && !this.m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                this.GetStatusManager().PlayFightIdle(true);
            }
            // Clearing the flag lets PlayAttack and UseSkill_Unit accept a new action on the very
            // next call.
            this.iActionSkilling = false;
            this._skillTime = 0f;
            // A current skill ID of 0 means no skill is active.
            base.GetInitiativenessManager().SetSkillIDCur(0);
        }

        /// <summary>
        /// Plays the idle animation when the unit is alive and the fight is still running, passing
        /// the skip flag through. It returns true either way.
        /// </summary>
        public override bool Common_Atk_Callback(int id, GameObject target)
        {
            if (!this.UnitIsDead() && !this.m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                this.GetStatusManager().PlayFightIdle(this.GetAttributeManager().GetSkip());
            }
            return true;
        }

        /// <summary>
        /// Times the end of a common attack that PlayAttack started. The accumulated seconds are
        /// multiplied by 1000 because the CD is in milliseconds. Example: with a CD of 1200, the
        /// callback fires once about 1.2 s has built up. It also clears iActionSkilling.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if (this.m_iAttack)
            {
                this.m_countDowm_Atk += Time.deltaTime;
                int commonAtkCD = base.GetInitiativenessManager().GetCommonAtkCD();
                if ((this.m_countDowm_Atk * 0x3e8) >= commonAtkCD)
                {
                    this.m_iAttack = false;
                    this.m_countDowm_Atk = 0f;
                    this.iActionSkilling = false;
                    this.Common_Atk_Callback(base.GetInitiativenessManager().GetCommonSkill()._sid, base.gameObject);
                }
            }
        }

        /// <summary>
        /// Accepts every projectile callback without doing anything.
        /// </summary>
        public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos)
        {
            return true;
        }

        /// <summary>
        /// Creates every collection that ReSetData and Start later only clear, so those two methods
        /// rely on Awake having run first.
        /// </summary>
        public override void Awake()
        {
            base.Awake();
            this._dictObj = new Dictionary<uint, CUnit>();
            this._dictTroop = new Dictionary<uint, CTroop>();
            this.iActionSkilling = false;
            this._skillTime = 0f;
            this.m_countDowm_Atk = 0f;
            this.m_iAttack = false;
            this.m_hiterList = new List<Hiter>();
            this.m_skillHiteList = new List<Coroutine>();
            this.m_assaultHitDic = new Dictionary<uint, CUnit>();
            this.m_ResurgenceFunction_Count = 0;
            this.mChildSummonDic = new Dictionary<uint, CUnit>();
            this.m_childSummonFunction = 0;
            this.m_childSummonFunction_rid = 0;
        }

        /// <summary>
        /// Queries the battle grid around the unit's x and z with the given radius and fills the
        /// caller's dictionary.
        /// </summary>
        public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj)
        {
            this.m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound(base.transform.position.x, base.transform.position.z, radius, ref _dictObj, 0);
        }

        /// <summary>
        /// Empties the dictionary, then gathers units around the unit's position through
        /// GetDestinationObjects, using the front collection anchor.
        /// </summary>
        private void DetectionRoundObject(Camp nCamp, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(base.transform.position, 0, radius, ref nDictObj, base.gameObject, 0, 0, CollectionAnchors.Front);
        }

        /// <summary>
        /// Runs combat only while the unit is not paused and the fight is ready, started and not
        /// over. The steps run in a fixed order: base update, skill timer, attack timer, hit queue,
        /// common-attack end, skill cooldowns, then summon pruning. Because of this order, a Hiter
        /// that lands on the same step as the attack timer expires is handled first.
        /// </summary>
        public override void FixedUpdate()
        {
            if (this.GetAttributeManager().GetPause())
            {
                return;
            }
            if ((!this.m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool || !this.m_battleManager.GetBattlefieldLodgic().StartFight_Bool) || this.m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }
            base.FixedUpdate();
            // The timer counts down while it is above 1e-6 and is then snapped to 0. Example: 0.01
            // minus a 0.02 step gives -0.01 for one step, which becomes 0 on the next.
            this._skillTime = (this._skillTime > 1E-06f) ? (this._skillTime - Time.deltaTime) : 0f;
            base.GetInitiativenessManager().UpdateAtkCurTime(Time.deltaTime);
            this.Attack_IE_Update();
            this.Common_Attack_Callback();
            this.UpdateSkillCD();
            this.UpdateChildSummonDic();
        }

        public override global::System.Collections.Generic.Dictionary<int, global::LuaFramework.BattleSequenceSkillInfo> Skill_Unit_List()
        {
            // Gives back the same skill map that UseSkill_Unit and the animation events look
            // skills up in.
            return base.GetInitiativenessManager().GetSkillsMap();
        }

        public override int Get_Unit_CD_Time(int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time(sid);
        }

        public override int Get_Unit_CD_Time_Cur(int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time_Cur(sid);
        }

        /// <summary>
        /// Empties dictObj and refills it with summons that are alive and activated. A summon is
        /// added only when radius is exactly 0, so any other radius leaves dictObj empty. When the
        /// summon dictionary is null, dictObj is left untouched.
        /// </summary>
        public override void GetChildSummonInfo(ref Dictionary<uint, CUnit> dictObj, float radius = 0f)
        {
            if (this.mChildSummonDic == null)
            {
                return;
            }
            dictObj.Clear();
            using (var enumerator = this.mChildSummonDic.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<uint, CUnit> pair = enumerator.Current;
                    CUnit wapon = pair.Value;
                    if ((wapon != null) && !wapon.UnitIsDead() && wapon.GetAttributeManager().GetActivate() && (radius == 0f))
                    {
                        dictObj.Add(pair.Key, pair.Value);
                    }
                }
            }
        }

        /// <summary>
        /// The base init runs first, then the state reset, then the skill trees built with the
        /// unit's leader value. The passive tree has to exist before JudgeStructDownFunction scans
        /// it at the end.
        /// </summary>
        public override void init(uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info)
        {
            base.init(tid, id, name, mid, script, gameMgr, info);
            this.ReSetData();
            this.m_battleManager = gameMgr;
            base.GetPassivenessManager().InitPassivitySkillTree(info, base.GetAttributeManager().GetLeader());
            base.GetInitiativenessManager().InitCommonSkillTree(info, base.GetAttributeManager().GetLeader());
            base.GetInitiativenessManager().InitSkillTree(info, base.GetAttributeManager().GetLeader());
            base.GetInitiativenessManager().InitProfessionalSkill(info, base.GetAttributeManager().GetLeader());
            // Prepares the 40 morale skill IDs from 50020000 to 50020039, the same range
            // UseSkill_Unit_Morale builds its IDs in. uninit releases the same range.
            for (int i = 0; i < 0x28; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, true, base.GetAttributeManager().GetLeader(), base.GetAttributeManager().GetCamp(), null);
            }
            this.AI = HeroAIFactory.Inst.CreateAI(this, script);
            // Finds the passive skill and result that scale attack by the number of child summons.
            // A result of 0 leaves RefresbPSkillAttribute doing nothing.
            this.m_childSummonFunction = this.JudgeStructDownFunction(ref this.m_childSummonFunction_rid, PassiveResultsType.Result_ADD_Attribute_By_ChildSummon_Count);
        }

        /// <summary>
        /// Looks through every passive skill for a result of the requested type and returns that
        /// skill's ID, writing the result's rid to the ref parameter. The break leaves only the
        /// inner loop, so when several skills match, the last one in enumeration order wins. With
        /// no passives or no match it returns 0 and leaves the rid unchanged.
        /// </summary>
        private int JudgeStructDownFunction(ref int structDownFunction_rid, PassiveResultsType nPassiveResultsType)
        {
            int num = 0;
            if (!base.GetPassivenessManager().IsPassivityExist())
            {
                return num;
            }
            using (Dictionary<int, BattleSequenceSkillInfo_Pas>.Enumerator enumerator = base.GetPassivenessManager().GetPassivitySkillTreeDic().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<int, BattleSequenceSkillInfo_Pas> pair = enumerator.Current;
                    BattleSequenceSkillInfo_Pas passiveSkillInfo = pair.Value;
                    if ((passiveSkillInfo._passiveResultsList != null) && (passiveSkillInfo._passiveResultsList.Count > 0))
                    {
                        for (int i = 0; i < passiveSkillInfo._passiveResultsList.Count; i++)
                        {
                            PassiveResults results = passiveSkillInfo._passiveResultsList[i];
                            if (results._prType == ((int) nPassiveResultsType))
                            {
                                num = passiveSkillInfo._psid;
                                structDownFunction_rid = results._rid;
                                break;
                            }
                        }
                    }
                }
            }
            return num;
        }

        /// <summary>
        /// Handles an animation event that shakes the camera. The skill is looked up first by the
        /// int parameter, then by the string parameter parsed as a number, and the common addition
        /// skill is used when neither matches. Events with an int parameter of 0 or below are
        /// ignored.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            int num = nAnimationEvent.intParameter;
            if (num <= 0)
            {
                return;
            }
            string s = nAnimationEvent.stringParameter;
            int skillKey = num;
            bool flag = false;
            if (base.GetInitiativenessManager().GetSkillsMap().ContainsKey(num))
            {
                flag = true;
            }
            // A string parameter that is not numeric is treated as no match.
            int sKey;
            if (!flag && int.TryParse(s, out sKey) && base.GetInitiativenessManager().GetSkillsMap().ContainsKey(sKey))
            {
                flag = true;
                skillKey = sKey;
            }
            // The shake values are read by whichever key matched a skill.
            float nShake = !flag ? base.GetInitiativenessManager().GetCommonSkill_Addition()._shake : base.GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._shake;
            float num3 = !flag ? base.GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : base.GetInitiativenessManager().GetSkillsMapContainsKey(skillKey)._delay_shakeTime;
            // The shake runs only when its strength is at least 1 and the unit's leader value is
            // at least 1. Example: a shake of 0.5 does nothing.
            if ((nShake >= 1f) && (base.GetAttributeManager().GetLeader() >= 1))
            {
                // The original int parameter is passed on even when the skill was matched through
                // the string parameter.
                this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow(nShake, this, num);
            }
        }

        /// <summary>
        /// First runs the status update, which this class always sets to enabled. An add takes
        /// effect only when the key is absent: it records the rid, updates the skill and
        /// passiveness, forwards to the manager and returns true. A remove takes effect only when
        /// the key is present and returns the result of the removal. A duplicate add, or a remove
        /// of an absent key, changes nothing and returns false.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect)
        {
            if (!base.GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }
            this.Update_Unit_Skill_Passiveness_Status(ref result);
            if ((operation && !base.GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key)) && result._enable)
            {
                base.GetPassivenessManager().GetpassivenessFlagDic().Add(key, result._rid);
                base.GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                base.GetPassivenessManager().SetPassiveness(key, result, true);
                base.GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, true, isShowEffect);
                return true;
            }
            if (!operation && base.GetPassivenessManager().GetpassivenessFlagDic().ContainsKey(key))
            {
                bool flag = base.GetPassivenessManager().GetpassivenessFlagDic().Remove(key);
                base.GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                base.GetPassivenessManager().SetPassiveness(key, result, false);
                base.GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag(psid, key, result, false, isShowEffect);
                return flag;
            }
            return false;
        }

        /// <summary>
        /// Shows a skill name from an animation event. The int parameter selects a skill from the
        /// skill map, falling back to the common addition skill, and the float parameter is passed
        /// as the display time. An int parameter of 0 or below is ignored.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int num = nAnimationEvent.intParameter;
            if (num <= 0)
            {
                return;
            }
            bool flag = false;
            if (base.GetInitiativenessManager().GetSkillsMap().ContainsKey(num))
            {
                flag = true;
            }
            string s = nAnimationEvent.stringParameter;
            float time = nAnimationEvent.floatParameter;
            this.SetSkillName(!flag ? base.GetInitiativenessManager().GetCommonSkill_Addition() : base.GetInitiativenessManager().GetSkillsMap()[num], time);
        }

        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Chooses between two attack animations. A random value of 0, or a leader value of 0,
        /// plays action_1; otherwise action_2 plays. Units with a leader value of 0 therefore
        /// always play action_1.
        /// </summary>
        public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2)
        {
            int num = LuaFramework.Util.Random(0, 2);
            if ((num == 0) || (base.GetAttributeManager().GetLeader() == 0))
            {
                base.PlayAttack(unit, iCase, nSelect, action_1);
            }
            else
            {
                base.PlayAttack(unit, iCase, nSelect, action_2);
            }
        }

        public override void PlayHit()
        {
            base.PlayHit();
        }

        /// <summary>
        /// Returns false when paused, dead, unmovable, already casting a skill, or when iCase is
        /// false. Otherwise it resets the attack time and current skill ID and returns true, even
        /// when unit is null and nothing is queued.
        /// </summary>
        public override bool PlayAttack(CUnit unit, bool iCase, int nSelect)
        {
            if (this.GetAttributeManager().GetPause())
            {
                return false;
            }
            if (base.UnitIsDead())
            {
                return false;
            }
            if (this.Unmovable())
            {
                return false;
            }
            if (this.iActionSkilling)
            {
                return false;
            }
            if (!iCase)
            {
                return false;
            }
            base.GetInitiativenessManager().SetAtkCurTime(0f);
            base.GetInitiativenessManager().SetSkillIDCur(0);
            if (unit != null)
            {
                // Starts the timer that Common_Attack_Callback checks to end this attack.
                this.m_countDowm_Atk = 0f;
                this.m_iAttack = true;
                float actionSpeed = this.GetAttributeManager().GetActionSpeed();
                float commonAttackDealy = base.GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // The landing delay shrinks as action speed grows. Example: a delay of 0.6 at
                // speed 1.5 gives 0.4 s.
                commonAttackDealy /= actionSpeed;
                List<BattleSkillInfo> _battleSkillInfoVec = base.GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                for (int i = 0; i < _battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = _battleSkillInfoVec[i];
                    Hiter item = this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    item._hiter = unit;
                    item._sid = base.GetInitiativenessManager().GetCommonSkill()._sid;
                    item._additionID = nSelect;
                    // Each queued Hiter gets a new ID, so BreakInCommonAttack can find the latest
                    // one.
                    base.GetInitiativenessManager().UpdateHiterID(1);
                    item._hiterID = base.GetInitiativenessManager().GetHiterID();
                    item._iBreakin = false;
                    item.iAction = false;
                    // Addition hits (nSelect at or above 0) are ready at once; plain common hits
                    // wait the speed-scaled delay.
                    item._delayTime = (nSelect >= 0) ? 0f : commonAttackDealy;
                    item._battleSkillInfo = battleSkillInfo;
                    this.m_hiterList.Add(item);
                }
            }
            return true;
        }

        /// <summary>
        /// Adds or removes the attack bonus for one child summon. The bonus is (int)(ATK * percent
        /// + value_c), worked out again from the current ATK on each call. Example: ATK 200,
        /// percent 0.1 and value 5 give 25, passed to UpdateAttackExt as +25 or -25. The method
        /// does nothing if no matching passive was found at init.
        /// </summary>
        private void RefresbPSkillAttribute(bool nIsAdd)
        {
            if (this.m_childSummonFunction != 0)
            {
                BattleSequenceSkillInfo_Pas pas = base.GetPassivenessManager().PassivityContainsKey(this.m_childSummonFunction);
                if (pas != null)
                {
                    for (int i = 0; i < pas._passiveResultsList.Count; i++)
                    {
                        PassiveResults results = pas._passiveResultsList[i];
                        if (results._rid == this.m_childSummonFunction_rid)
                        {
                            int val = results._value_c;
                            float percent = results._percent;
                            int num4 = base.GetAttributeManager().GetATK();
                            int num5 = (int) ((num4 * percent) + val);
                            num5 = !nIsAdd ? -num5 : num5;
                            base.GetAttributeManager().UpdateAttackExt(num5);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the combat state held in the collections that Awake created. The child-summon
        /// passive fields are not touched here, because init sets them again after this reset.
        /// </summary>
        private void ReSetData()
        {
            this.m_hiterList.Clear();
            this.m_skillHiteList.Clear();
            this._dictObj.Clear();
            this._dictTroop.Clear();
            this.iActionSkilling = false;
            this._skillTime = 0f;
            this.m_countDowm_Atk = 0f;
            this.m_iAttack = false;
            this.m_assaultHitDic.Clear();
            this.m_ResurgenceFunction_Count = 0;
            this.mChildSummonDic.Clear();
        }

        public override void SetPause(bool iPause)
        {
            base.SetPause(iPause);
        }

        /// <summary>
        /// Always reports that the skill end was not handled.
        /// </summary>
        public override bool SkillEnd_Callback(int skillId)
        {
            return false;
        }

        /// <summary>
        /// Clears the per-fight flags and queues again when Unity starts the object, including any
        /// summons recorded before then.
        /// </summary>
        public override void Start()
        {
            base.Start();
            this.iActionSkilling = false;
            this._skillTime = 0f;
            this.m_countDowm_Atk = 0f;
            this.m_iAttack = false;
            this.m_assaultHitDic.Clear();
            this.m_hiterList.Clear();
            this.m_skillHiteList.Clear();
            this.mChildSummonDic.Clear();
        }

        /// <summary>
        /// While paused, stop requests are ignored instead of reaching the base class.
        /// </summary>
        public override void StopAction(string message, bool isCompel = false)
        {
            if (!this.GetAttributeManager().GetPause())
            {
                base.StopAction(message, isCompel);
            }
        }

        public override void TakeBackHand()
        {
        }

        public override void uninit()
        {
            // Undoes init in the same spirit: the skill trees are released and the morale skill
            // range is unregistered with the same leader value and camp.
            base.GetInitiativenessManager().SetAtkCurTime(0f);
            base.GetInitiativenessManager().UnInitCommonSkillTree(base.GetAttributeManager().GetLeader());
            base.GetInitiativenessManager().UnInitSkillTree(base.GetAttributeManager().GetLeader());
            base.GetPassivenessManager().UnInitPassivitySkillTree(base.GetAttributeManager().GetLeader());
            for (int i = 0; i < 0x28; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(50020000 + i, false, base.GetAttributeManager().GetLeader(), base.GetAttributeManager().GetCamp(), null);
            }
        }

        public override void UnitDead()
        {
            // While paused, the base death handling is not run.
            if (!this.GetAttributeManager().GetPause())
            {
                base.UnitDead();
            }
        }

        public override bool UnitIsDead()
        {
            return base.UnitIsDead();
        }

        /// <summary>
        /// Updates fight info under the same gates as FixedUpdate. It calls the base
        /// UpdateFightInfo directly, so the base version runs even though this class overrides it
        /// with an empty body.
        /// </summary>
        public override void UpdateExt()
        {
            if (!this.GetAttributeManager().GetPause() && ((this.m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool && this.m_battleManager.GetBattlefieldLodgic().StartFight_Bool) && !this.m_battleManager.GetBattlefieldLodgic().OverFight))
            {
                base.UpdateFightInfoExt();
                base.UpdateFightInfo();
                base.UpdateExt();
            }
        }

        /// <summary>
        /// Empty, so virtual calls do nothing; only the direct base call in UpdateExt reaches the
        /// base logic.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }

        private void UpdateSkillCD()
        {
            base.GetInitiativenessManager().UpdateSkillCD();
        }

        /// <summary>
        /// Visits every countdown result of every passive type and passes it to the detail method,
        /// which in this class returns true without changing anything. The method returns false
        /// only when there is no countdown data.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness()
        {
            if (!base.GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }
            using (Dictionary<PassiveResultsType, Dictionary<ulong, PassiveResults>>.Enumerator enumerator = base.GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<PassiveResultsType, Dictionary<ulong, PassiveResults>> pair = enumerator.Current;
                    Dictionary<ulong, PassiveResults> dictionary = pair.Value;
                    using (Dictionary<ulong, PassiveResults>.Enumerator enumerator2 = dictionary.GetEnumerator())
                    {
                        while (enumerator2.MoveNext())
                        {
                            KeyValuePair<ulong, PassiveResults> pair2 = enumerator2.Current;
                            this.Update_Unit_Skill_PassivenessDetail(pair2.Value);
                        }
                    }
                }
            }
            return true;
        }

        public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info)
        {
            return true;
        }

        /// <summary>
        /// The base update runs first, but its result is overridden: every result is marked enabled
        /// and true is returned.
        /// </summary>
        public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results)
        {
            base.Update_Unit_Skill_Passiveness_Status(ref results);
            bool nEnable = false;
            nEnable = true;
            results._enable = nEnable;
            return nEnable;
        }

        /// <summary>
        /// Returns false when paused, when the skill is disabled, when unmovable or casting without
        /// a forced cast, or when dead; otherwise it returns true, even if the cooldown blocks the
        /// cast. A sid missing from the skill map takes all its data from the common addition
        /// skill. A cooldown type of 0 means no cooldown check. Any other type needs an entry in
        /// the CD map whose current time is at or below 0; a type missing from that map blocks the
        /// cast silently.
        /// </summary>
        public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, String nActionName = null)
        {
            if (this.GetAttributeManager().GetPause())
            {
                return false;
            }
            bool flag = false;
            if (base.GetInitiativenessManager().GetSkillsMap().ContainsKey(_sid))
            {
                flag = true;
            }
            if (flag && !base.GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                Debug.Log("Skill is Disenable<------------------------");
                return false;
            }
            if (this.Unmovable() && !base.GetInitiativenessManager().ForceConjure(_sid))
            {
                return false;
            }
            if (this.iActionSkilling && !base.GetInitiativenessManager().ForceConjure(_sid))
            {
                Debug.Log("Skill is playing<------------------------");
                return false;
            }
            if (base.UnitIsDead())
            {
                Debug.Log("unit is dead<------------------------");
                return false;
            }
            // Struck-down counts are cleared before the cooldown check, so they are cleared even
            // when the cast is then blocked.
            this.GetAttributeManager().ClearAllSkillStruckDownCount();
            SkillsType type = flag ? ((SkillsType) base.GetInitiativenessManager().GetSkillsMap()[_sid]._utype) : ((SkillsType) base.GetInitiativenessManager().GetCommonSkill_Addition()._utype);
            int num = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._cd : base.GetInitiativenessManager().GetCommonSkill_Addition()._cd;
            int cdtype = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype : base.GetInitiativenessManager().GetCommonSkill_Addition()._cdtype;
            // Cooldown type 6 is replaced by the skill's own ID, giving that skill its own slot.
            // Example: sid 1234 uses key 1234.
            cdtype = (cdtype != 6) ? cdtype : _sid;
            string _szActionName = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._actionName : base.GetInitiativenessManager().GetCommonSkill_Addition()._actionName;
            float intervalTime = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime : base.GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime;
            List<BattleSkillInfo> intervalTimeList = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec : base.GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec;
            float delayTime = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic : base.GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic;
            float singTime = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1 : base.GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1;
            float skillEffectTime = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2 : base.GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2;
            float num8 = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3 : base.GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3;
            int sEffectTime = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime : base.GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime;
            string nImmuneBufInfo = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo : base.GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo;
            int num10 = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction : base.GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction;
            List<float> barrageIntervalTime = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList : base.GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList;
            int num11 = flag ? base.GetInitiativenessManager().GetSkillsMap()[_sid]._moveType : base.GetInitiativenessManager().GetCommonSkill_Addition()._moveType;
            if (base.GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdtype) || (cdtype == 0))
            {
                bool flag2 = base.GetInitiativenessManager().GetSkillsCDMap().ContainsKey(cdtype);
                LuaFramework.CDStruct struct2 = null;
                if (flag2)
                {
                    struct2 = base.GetInitiativenessManager().GetSkillsCDMap()[cdtype];
                }
                if (((struct2 != null) && (struct2.curTime <= 0)) || (cdtype == 0))
                {
                    // A cast forced over a skill still playing stops that skill's coroutines
                    // first; a finished cast's routines are only dropped from the list.
                    if (this.iActionSkilling)
                    {
                        for (int c = 0; c < this.m_skillHiteList.Count; c++)
                        {
                            base.StopCoroutine(this.m_skillHiteList[c]);
                        }
                    }
                    this.m_skillHiteList.Clear();
                    // Only addition skills scale their timings by action speed. Example: at speed
                    // 2, a 0.8 s sing time becomes 0.4 s.
                    if (type == SkillsType.Initiative_Addition)
                    {
                        float actionSpeed = this.GetAttributeManager().GetActionSpeed();
                        singTime /= this.GetAttributeManager().GetActionSpeed();
                        skillEffectTime /= this.GetAttributeManager().GetActionSpeed();
                        num8 /= this.GetAttributeManager().GetActionSpeed();
                        delayTime /= this.GetAttributeManager().GetActionSpeed();
                        intervalTime /= this.GetAttributeManager().GetActionSpeed();
                    }
                    // The literal text "null" counts as no immune buff.
                    if ((nImmuneBufInfo != null) && !nImmuneBufInfo.Equals("null"))
                    {
                        // The buff is applied at once when its action flag is 1 or there is no
                        // sing time. Otherwise a tracked coroutine waits out the sing time first,
                        // so BreakInSkill can cancel it.
                        if ((num10 == 1) || (singTime <= 0f))
                        {
                            this.SetImmuneBuf(nImmuneBufInfo, true, skillEffectTime, _sid, 0, 0f);
                        }
                        else
                        {
                            Coroutine item = base.StartCoroutine(this.SetImmuneBuf(nImmuneBufInfo, true, singTime, _sid, skillEffectTime));
                            this.m_skillHiteList.Add(item);
                        }
                    }
                    // The flag stays set until the end-callback coroutine, BreakInSkill, or one of
                    // the branches below clears it.
                    this.iActionSkilling = true;
                    if (iAction)
                    {
                        base.GetInitiativenessManager().SetSkillIDCur(_sid);
                        if ((_szActionName != null) && !_szActionName.Equals("null"))
                        {
                            if (type == SkillsType.Initiative_Addition)
                            {
                                // For additions, the animation length comes from the common attack
                                // CD in milliseconds. Example: 800 gives 0.8 s, replacing the
                                // speed-scaled sing time.
                                singTime = (((float) base.GetInitiativenessManager().GetCommonAtkCD()) * 1f) / 1000f;
                            }
                            this.GetStatusManager().ChangeAnimation(_szActionName, singTime);
                            // Move types 4, 6 and 7, and skill types other than the three listed,
                            // start no end-callback coroutine. For them the skilling flag is left
                            // for another path, such as BreakInSkill, to clear.
                            switch (num11)
                            {
                                case 4:
                                case 6:
                                    break;

                                default:
                                    if (num11 != 7)
                                    {
                                        switch (type)
                                        {
                                            case SkillsType.Initiative:
                                            case SkillsType.Summon_Skill:
                                            case SkillsType.forcibly:
                                            {
                                                // The idle animation returns after the sing and
                                                // effect times together. Example: 0.5 s plus 1.0 s
                                                // gives 1.5 s.
                                                Coroutine coroutine2 = base.StartCoroutine(this.UseSkill_Unit_Callback_Action(_szActionName, singTime + skillEffectTime, _sid));
                                                this.m_skillHiteList.Add(coroutine2);
                                                break;
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        else if ((num11 == 0) && ((type == SkillsType.Initiative) || (type == SkillsType.Summon_Skill) || (type == SkillsType.forcibly)))
                        {
                            this.iActionSkilling = false;
                        }
                    }
                    else
                    {
                        // Without an action, no current skill ID is set and the skilling flag is
                        // dropped at once.
                        this.iActionSkilling = false;
                    }
                    // The target's position is captured once, so scheduled entries strike this
                    // point even if the target moves. nUnit must be non-null once the cooldown
                    // check passes.
                    Vector3 targetPositon = nUnit.transform.position;
                    if (type != SkillsType.Initiative_Addition)
                    {
                        // The skill timer is raised to entries times interval, and kept if it is
                        // already longer. Example: 4 entries at 0.25 s give 1.0 s. Addition skills
                        // schedule no entries here.
                        float num12 = intervalTimeList.Count * intervalTime;
                        this._skillTime = (this._skillTime > num12) ? this._skillTime : num12;
                        for (int i = 0; i < intervalTimeList.Count; i++)
                        {
                            BattleSkillInfo battleSkillInfo = intervalTimeList[i];
                            // A barrage list with at least as many values as there are entries
                            // sets each entry's delay. Otherwise the delays are evenly spaced.
                            // Example: interval 0.2 and delay 0.1 give 0.1, 0.3 and 0.5 s. Effects
                            // play for entry indices up to sEffectTime, so a value of 0 shows the
                            // effect only on the first entry.
                            if (((barrageIntervalTime != null) && (barrageIntervalTime.Count > 0)) && (intervalTimeList.Count <= barrageIntervalTime.Count))
                            {
                                Coroutine coroutine = base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, barrageIntervalTime[i] + delayTime, i, i <= sEffectTime));
                                this.m_skillHiteList.Add(coroutine);
                            }
                            else
                            {
                                Coroutine routine3 = base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, i * intervalTime + delayTime, i, i <= sEffectTime));
                                this.m_skillHiteList.Add(routine3);
                            }
                        }
                    }
                    Dictionary<int, BattleSequenceSkillInfo> skillMap = base.GetInitiativenessManager().GetSkillsMap();
                    // The skill logic receives the common-attack timer fields by ref and may
                    // change them along with the skill map.
                    this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition(flag, ref skillMap, _sid, ref this.m_iAttack, ref this.m_countDowm_Atk, this);
                    this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang(flag, ref skillMap, _sid, this);
                    base.GetInitiativenessManager().Update_Unit_CD_Time_Cur(_sid, 0f, 0f);
                }
            }
            return true;
        }

        /// <summary>
        /// Maps a morale value to a skill ID at or above 50020000. A positive value adds itself; a
        /// negative value adds nCount plus its absolute size; zero uses the base ID. Example: value
        /// -2 with nCount 20 gives 50020022. The unit itself is always the target, and true is
        /// returned whatever the inner call returns.
        /// </summary>
        public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount)
        {
            if (value > 0)
            {
                this.UseSkill_Unit_Morale(50020000 + value, this);
                return true;
            }
            if (value < 0)
            {
                this.UseSkill_Unit_Morale((50020000 + nCount) + Math.Abs(value), this);
            }
            else
            {
                this.UseSkill_Unit_Morale(50020000, this);
            }
            return true;
        }

        /// <summary>
        /// Looks the skill up in the global table and returns false if it is missing. Only
        /// Initiative-type skills schedule their entries, using the same delay rules as
        /// UseSkill_Unit. There is no cooldown or skilling check, and the coroutines are not
        /// tracked, so BreakInSkill does not stop them.
        /// </summary>
        public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit)
        {
            if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey(_sid))
            {
                return false;
            }
            SkillsType type = (SkillsType) BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._utype;
            int num2 = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cd;
            int num3 = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._cdtype;
            float intervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTime;
            List<BattleSkillInfo> battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._battleSkillInfoVec;
            float delayTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._delay_logic;
            int sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._sEffectTime;
            List<float> barrageIntervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[_sid]._intervalTimeList;
            Vector3 targetPositon = nUnit.transform.position;
            if (type == SkillsType.Initiative)
            {
                for (int i = 0; i < battleSkillInfoVec.Count; i++)
                {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[i];
                    if (((barrageIntervalTime != null) && (barrageIntervalTime.Count > 0)) && (battleSkillInfoVec.Count <= barrageIntervalTime.Count))
                    {
                        base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, barrageIntervalTime[i] + delayTime, i, i <= sEffectTime));
                    }
                    else
                    {
                        base.StartCoroutine(this.UseSkill__Base_IE(battleSkillInfo, nUnit, targetPositon, i * intervalTime + delayTime, i, i <= sEffectTime));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Accepts the callback and does nothing.
        /// </summary>
        public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex)
        {
            return true;
        }

        /// <summary>
        /// Waits whole fixed updates for the given delay, rounded by Yielders.GetFixedUpdateCount.
        /// It then returns to the idle animation only if the unit is alive, still casting and the
        /// fight is not over. The skilling flag is cleared in every case.
        /// </summary>
        private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            if (!this.UnitIsDead() && (this.iActionSkilling && !this.m_battleManager.GetBattlefieldLodgic().OverFight))
            {
                this.GetStatusManager().PlayFightIdle(true);
            }
            this.iActionSkilling = false;
        }

        /// <summary>
        /// Removes at most one null or dead summon per call and takes off one attack bonus for it.
        /// Breaking right after Remove keeps the enumerator from advancing over a changed
        /// dictionary. Example: three summons that die in the same step are cleared over three
        /// fixed steps.
        /// </summary>
        private void UpdateChildSummonDic()
        {
            if (this.mChildSummonDic == null)
            {
                return;
            }
            using (Dictionary<uint, CUnit>.Enumerator enumerator = this.mChildSummonDic.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<uint, CUnit> pair = enumerator.Current;
                    CUnit wapon = pair.Value;
                    if ((wapon == null) || wapon.UnitIsDead())
                    {
                        this.mChildSummonDic.Remove(pair.Key);
                        this.RefresbPSkillAttribute(false);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Waits the entry's delay, then checks that it can still run. Single and multiple-single
        /// scopes need a target, and the caster's death ends the cast and clears the skill state. A
        /// Common trajectory entry then starts an untracked Logic_IE after the take-hand and
        /// hit-hand delays.
        /// </summary>
        private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            string nameStr = battleSkillInfo._modeName;
            string projectileStr = battleSkillInfo._projectile;
            STarget _target = (STarget) battleSkillInfo._sTarget;
            Trajectory _trajectory = (Trajectory) battleSkillInfo._trajectory;
            float _takeHandTime = battleSkillInfo._sDelay_takeHand;
            float _hithandTime = battleSkillInfo._sDelay_hithand;
            ScopeType _scope = (ScopeType) battleSkillInfo._scope;
            bool iContinue = true;
            if ((_scope == ScopeType.Single) || (_scope == ScopeType.MultipleSingle))
            {
                if (unit == null)
                {
                    iContinue = false;
                }
            }
            // Death is checked after the wait, so a caster killed during the delay does not land
            // the entry.
            if (this.UnitIsDead())
            {
                iContinue = false;
                this.iActionSkilling = false;
                this._skillTime = 0f;
            }
            if (iContinue)
            {
                switch (_trajectory)
                {
                    case Trajectory.Common:
                        base.StartCoroutine(this.Logic_IE(unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex));
                        break;

                    case Trajectory.Bullet:
                    {
                        break;
                    }
                    case Trajectory.Link:
                    {
                        break;
                    }
                    case Trajectory.Disperse:
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Waits its delay in fixed updates, then applies the entry through Skill_Logic_IE only if
        /// the target still exists, is alive, and the skill logic is present.
        /// </summary>
        private IEnumerator Logic_IE(CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }
            if (((unit != null) && !unit.UnitIsDead()) && (this.m_battleManager.GetBattlefieldLodgic().m_skillLogic != null))
            {
                this.m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(unit, targetPositon, iCommon, battleSkillInfo, this, ref this._dictObj, ref this._dictTroop, nIndex, null);
            }
        }
    }
}
