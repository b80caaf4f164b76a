/*
 * Drives one battle unit's combat: plain attacks are queued as pooled hit records and released on
 * the physics tick, and active and morale skills are split into timed sub-skill coroutines that
 * run damage logic, projectiles and pooled visual effects. Passive effects can strengthen one
 * skill or pulse an aura. FixedUpdate is the clock: it counts down skill time, drains the hit
 * queue, ends the plain-attack cooldown, and ticks skill cooldowns and the aura. init must run
 * before combat, because it builds the skill trees that UseSkill_Unit, the animation-event
 * handlers and the passive lookups read, and uninit releases them. Casts share m_skillHiteList for
 * interrupts, _dictObj/_dictTroop as scratch target collections, and m_PassiveAddAttribute for
 * bonuses handed to damage logic.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using LuaFramework;
using DG.Tweening;
using Pathfinding;
using CSProtocol;

namespace LuaFramework
{
    // 血族女王
    public partial class CElvesQueen : CUnit {

		public CElvesQueen(uint id) : base(id) {
		}
	
		/// <summary>
		/// Allocates the collections that later methods index without null checks: the hit queue,
		/// the tracked-coroutine list, the scratch target dictionaries and the passive lists. It
		/// also caches the magic-seal effect object toggled by UpdateMagicEffect. transform.Find
		/// returns null when the child path is missing, so reading .gameObject here requires that
		/// child to exist on the prefab.
		/// </summary>
		public override void Awake ()
		{
			base.Awake ();

			m_hiterList = new List<Hiter> ();
			m_hiterList_Remove = new List<Hiter> ();
			_dictObj = new Dictionary<uint, CUnit> ();
			_dictTroop = new Dictionary<uint, CTroop> ();
			m_skillHiteList = new List<Coroutine> ();
			iActionSkilling = false;
			_skillTime = 0;
			m_countDowm_Atk = 0;
			m_iAttack = false;
			m_bulletSpeed = 40.0f;
			m_bulletAngle = 0;

			m_MagicObj = transform.Find ("Bip/Particle_View/FX_20018_Magic").gameObject;
			m_SkllDamageCallbackFunction = 0;
			m_SkllDamageCallbackFunction_rid = 0;
			m_SkllDamageCallbackTriggersCount = 1;
			m_SkllDamageCallbackTargetDic = new Dictionary<uint, CUnit>();
			m_PassiveAddUidList = new List<PassiveResults>();
			m_PassiveAddAttribute = new List<SattributeData>();
			m_AllAddAttributeList = new List<SattributeData>();

			m_StrengthenSid = 0;

			m_AuraSkillFunction = 0;
			m_AuraSkillFunction_rid = 0;
			m_AuraUpdateTime = 0f;
		}

		/// <summary>
		/// Returns the unit to a fresh combat state for init. The passive lists and the target
		/// dictionary are recreated when null because uninit sets them to null, so a unit can be
		/// initialised again after uninit. It also zeroes m_StrengthenSid and both passive function
		/// ids, which is why init calls it before resolving those from the passive tree.
		/// </summary>
		private void ReSetData(){
			m_hiterList.Clear ();
			m_hiterList_Remove.Clear ();
			_dictObj.Clear ();
			_dictTroop.Clear ();
			m_skillHiteList.Clear ();
			iActionSkilling = false;
			_skillTime = 0;
			m_countDowm_Atk = 0;
			m_iAttack = false;
			m_bulletSpeed = 40.0f;
			m_bulletAngle = 2;

			m_SkllDamageCallbackFunction = 0;
			m_SkllDamageCallbackFunction_rid = 0;

			m_AuraSkillFunction = 0;
			m_AuraSkillFunction_rid = 0;
			m_AuraUpdateTime = 0;

			m_SkllDamageCallbackTriggersCount = 1;
			if (m_SkllDamageCallbackTargetDic == null) {
				m_SkllDamageCallbackTargetDic = new Dictionary<uint, CUnit>();
			} else {
				m_SkllDamageCallbackTargetDic.Clear ();
			}

			if (m_PassiveAddUidList == null) {
				m_PassiveAddUidList = new List<PassiveResults>();
			} else {
				m_PassiveAddUidList.Clear ();
			}

			if (m_PassiveAddAttribute == null) {
				m_PassiveAddAttribute = new List<SattributeData>();
			} else {
				m_PassiveAddAttribute.Clear ();
			}

			if (m_AllAddAttributeList == null) {
				m_AllAddAttributeList = new List<SattributeData>();
			} else {
				m_AllAddAttributeList.Clear ();
			}

			m_StrengthenSid = 0;
		}

		public override void OnDestroy ()
		{

		}

		/// <summary>
		/// Clears attack timers, queued hits and tracked skill coroutines again at Start, and
		/// recreates any passive collection that uninit left null. Unlike ReSetData it leaves the
		/// scratch dictionaries, the passive function ids and m_StrengthenSid as they are.
		/// </summary>
		public override void Start () 
		{
			base.Start ();
			m_countDowm_Atk = 0;
			m_bulletSpeed = 40.0f;
			m_bulletAngle = 2;
			m_iAttack = false;
			iActionSkilling = false;
			_skillTime = 0;

			m_hiterList.Clear ();
			m_hiterList_Remove.Clear ();
			m_skillHiteList.Clear ();

			m_SkllDamageCallbackTriggersCount = 1;
			if (m_SkllDamageCallbackTargetDic == null) {
				m_SkllDamageCallbackTargetDic = new Dictionary<uint, CUnit>();
			} else {
				m_SkllDamageCallbackTargetDic.Clear ();
			}

			if (m_PassiveAddUidList == null) {
				m_PassiveAddUidList = new List<PassiveResults>();
			} else {
				m_PassiveAddUidList.Clear ();
			}

			if (m_PassiveAddAttribute == null) {
				m_PassiveAddAttribute = new List<SattributeData>();
			} else {
				m_PassiveAddAttribute.Clear ();
			}

			if (m_AllAddAttributeList == null) {
				m_AllAddAttributeList = new List<SattributeData>();
			} else {
				m_AllAddAttributeList.Clear ();
			}
		}

		public override void UpdateExt(){
			// Per-frame fight info runs only while the unit is unpaused, the battle is both ready
			// and started, and the fight is not over. UpdateFightInfoExt goes first, then the base
			// fight info, then the base update; FixedUpdate applies the same three gates.
			if (GetAttributeManager ().GetPause ()) {
				return;
			}
			if (m_battleManager.GetBattlefieldLodgic ().ReadyFight_Bool == false || m_battleManager.GetBattlefieldLodgic ().StartFight_Bool == false) {
				return;
			}
			if (m_battleManager.GetBattlefieldLodgic ().OverFight) {
				return;
			}
			// 战斗信息
			UpdateFightInfoExt ();

			base.UpdateFightInfo ();
			base.UpdateExt ();
		}

		// 攻击回调处理（执行攻击逻辑）
		private void AttackCallBack_IE(ref CUnit nUnit, Vector3 targetPosition){
			// Applies every sub-skill of the common skill to nUnit at targetPosition. Sub-skills
			// scoped to Self or Bullet_ContainingSelf go straight to HarmFunction. The others go
			// through Skill_Logic_IE, which fills the shared _dictObj/_dictTroop, so these are
			// cleared first to drop targets left over from an earlier call.
			if (!GetInitiativenessManager ().IsInitiativenessExist ()) {
				return;
			}
			List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager ().GetCommonSkill ()._battleSkillInfoVec;
			for(int i=0; i<_battleSkillInfoVec.Count; i++){
				if (_battleSkillInfoVec [i]._scope == (int)ScopeType.Self || _battleSkillInfoVec[i]._scope == (int)ScopeType.Bullet_ContainingSelf) {
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction( this, ref nUnit, _battleSkillInfoVec[i], true, targetPosition, 0, null, null, null, null );
				} else {
					_dictObj.Clear ();
					_dictTroop.Clear ();
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( nUnit, targetPosition, true, _battleSkillInfoVec[i], this, ref _dictObj, ref _dictTroop, 0, null );
				}
			}
		}

		private void Attack_IE_Update(){
			// Drains the hit queue filled by PlayAttack. Every queued hit's delay counts down each
			// tick and is clamped at 0, but only the head is acted on. The first tick a head is
			// seen, it is marked iAction and, if it is a plain attack that was not broken in,
			// plays the attack animation. Once its delay is 0 and iAction is already set, it fires
			// and is returned to the pool. A head whose delay is already 0 therefore takes two
			// ticks, one for the animation and one for the hit. Nothing runs while this unit is
			// dead.
			if (m_hiterList != null && m_hiterList.Count > 0 && !UnitIsDead ()) {
				for (int i = 0; i < m_hiterList.Count; i++) {
					Hiter m_Hiter = m_hiterList [i];
					// Common
					m_Hiter._delayTime -= Time.deltaTime;
					m_Hiter._delayTime = m_Hiter._delayTime > 0 ? m_Hiter._delayTime : 0;
				}
				Hiter m_HiterTemp = m_hiterList [0];
				if (m_HiterTemp._delayTime <= 0) {
					// 可执行动作
					if (m_HiterTemp.iAction) {
						if (!m_HiterTemp._iBreakin) {
							// An _additionID below 0 marks a plain attack, which fires a
							// projectile built from the hit's own sub-skill. A value of 0 or above
							// casts the common addition skill through UseSkill_Unit with that
							// index, after clearing the plain-attack cooldown.
							if (m_HiterTemp._additionID < 0) {
								Shoot_IE_Update_IE (m_HiterTemp._hiter, m_HiterTemp._additionID, 0, m_HiterTemp._battleSkillInfo);
							} else {
								m_iAttack = false;
								m_countDowm_Atk = 0;
								int _sid = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
								UseSkill_Unit (_sid, m_HiterTemp._hiter, m_HiterTemp._additionID, true);
							}
						} else {
							// 被打断
							m_iAttack = false;
							m_countDowm_Atk = 0;
						}
						// The head is pooled and dequeued whether it fired or was broken in, so a
						// broken hit can never fire later.
						m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool( ref m_HiterTemp );
						m_hiterList.Remove (m_HiterTemp);
					} else {
						m_HiterTemp.iAction = true;
						if (m_HiterTemp._additionID < 0 && !m_HiterTemp._iBreakin) {
							PlayAttackRandom(m_HiterTemp._hiter, true, m_HiterTemp._additionID, "Attack", "Attack");
						}
					}
				} else {
					if (!m_HiterTemp.iAction) {
						m_HiterTemp.iAction = true;
						if (m_HiterTemp._additionID < 0 && !m_HiterTemp._iBreakin) {
							PlayAttackRandom(m_HiterTemp._hiter, true, m_HiterTemp._additionID, "Attack", "Attack");
						}
					}
				}
			}
		}

		public void PlayAttackRandom(CUnit unit, bool iCase, int nSelect, string action_1, string action_2){
			// Picks action_1 when the random draw is 0 or the unit's leader value is 0, and
			// action_2 otherwise. Both callers here pass "Attack" for each, so the same animation
			// plays either way.
			int value = Util.Random (0, 2);
			if (value == 0 || GetAttributeManager().GetLeader()==0) {
				base.PlayAttack (unit, iCase, nSelect, action_1);
			} else {
				base.PlayAttack (unit, iCase, nSelect, action_2);
			}
		}

		// 槽位撤销
		public override void TakeBackHand(){
			
		}

		// 普通攻击回调
		public void Common_Attack_Callback(){
			// Ends the plain-attack cycle started by PlayAttack. m_countDowm_Atk accumulates
			// seconds while the cooldown is in milliseconds, hence the multiplication by 1000:
			// with a cooldown of 1200 the callback fires once 1.2 s have passed. It also clears
			// iActionSkilling before Common_Atk_Callback plays idle.
			if (m_iAttack) {
				m_countDowm_Atk += Time.deltaTime;
				int nTimeAtk = GetInitiativenessManager().GetCommonAtkCD();
				if (m_countDowm_Atk * 1000 >= nTimeAtk) {
					m_iAttack = false;
					m_countDowm_Atk = 0;
					iActionSkilling = false;
					Common_Atk_Callback(GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject);
				}
			}
		}

		// 普通攻击打断
		public override void BreakInCommonAttack(string message, bool isCompel){
			// Only a compelled interrupt while unpaused has any effect. It returns the unit to
			// fight idle if it is alive and the fight continues, then marks as broken in the
			// queued hit whose ID equals the current hiter ID. PlayAttack advances that ID for
			// each queued hit, so this is the most recently queued one, and Attack_IE_Update
			// discards it without firing.
			if (GetAttributeManager().GetPause ()) {
				return;
			}
			if (!isCompel) {
				return;
			}
			// 播放站立动作
			if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight) {
				GetStatusManager().PlayFightIdle(true);
			}
			if (m_hiterList == null || m_hiterList.Count <= 0) {
				return;
			}
			int hiterId = GetInitiativenessManager().GetHiterID();
			for (int k = 0; k < m_hiterList.Count; k++) {
				if (hiterId == m_hiterList[k]._hiterID) {
					m_hiterList[k]._iBreakin = true;
					break;
				}
			}
		}

		// 技能打断
		public override void BreakInSkill(string message, bool isCompel){
			// A compelled interrupt stops every coroutine tracked in m_skillHiteList: the immune
			// buff, the end-of-action callback and the sub-skill coroutines started by
			// UseSkill_Unit. It then clears the casting state and the current skill id. Coroutines
			// that those sub-skills already started themselves, such as Logic_IE and the
			// projectile and effect coroutines, are not tracked and keep running.
			if (GetAttributeManager().GetPause()) {
				return;
			}
			if (!isCompel) {
				return;
			}
			if (m_skillHiteList != null && m_skillHiteList.Count > 0) {
				for (int k = 0; k < m_skillHiteList.Count; k++) {
					Coroutine _coroutine = m_skillHiteList [k];
					StopCoroutine (_coroutine);
				}
				m_skillHiteList.Clear ();
			}
			// 播放站立动作
			if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight) {
				GetStatusManager().PlayFightIdle(true);
			}

			iActionSkilling = false;
			_skillTime = 0;
			GetInitiativenessManager().SetSkillIDCur(0);
		}

		// SkillCD
		private void UpdateSkillCD(){
			GetInitiativenessManager().UpdateSkillCD ();
		}

		/// <summary>
		/// 物理更新
		/// </summary>
		public override void FixedUpdate()
		{
			// The gates match UpdateExt. Call order matters: the attack timer advances before
			// Attack_IE_Update drains queued hits, and Common_Attack_Callback runs after it, so a
			// hit and the end of its cooldown can fall in the same tick.
			if (GetAttributeManager().GetPause()) {
				return;
			}
			if (m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool == false || m_battleManager.GetBattlefieldLodgic().StartFight_Bool == false) {
				return;
			}
			if (m_battleManager.GetBattlefieldLodgic().OverFight) {
				return;
			}
			base.FixedUpdate();
			// 计时更新
			_skillTime = _skillTime > 0.000001f ? _skillTime -= Time.deltaTime : 0;
			GetInitiativenessManager().UpdateAtkCurTime( Time.deltaTime );
			Attack_IE_Update ();
			Common_Attack_Callback ();
			// SkillCD
			UpdateSkillCD();
			// 主动光环技能
			UpdateAuraSkill();
		}

		// 初始化
		public override void init( uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info )
		{
			// Order matters here. Base init runs first, then ReSetData, which zeroes
			// m_StrengthenSid and the passive function ids, so it must come before the
			// JudgeStructDownFunction calls at the end. The passive tree must also exist before
			// those calls, because they read it.
			base.init( tid, id, name, mid, script, gameMgr, info );
			ReSetData ();
			m_battleManager = gameMgr;

			// 被动技能初始化
			GetPassivenessManager().InitPassivitySkillTree( info, GetAttributeManager().GetLeader() );
			// 普通技能初始化
			GetInitiativenessManager().InitCommonSkillTree( info, GetAttributeManager().GetLeader());
			// 主动技能初始化
			GetInitiativenessManager().InitSkillTree( info, GetAttributeManager().GetLeader());

			// 增加公用的技能资源配置   50020000-50020039(40个)
			for(int i=0; i<40; i++){
				// Registers resource data for the 40 shared skill ids 50020000 through 50020039
				// with this unit's leader and camp. UseSkill_Unit_Morale draws its skill id from
				// this range, and uninit releases the same range by passing false.
				BattleSkillsManager.Instance.initBattleSkillsResData( 50020000+i, true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null );
			}
			AI = HeroAIFactory.Inst.CreateAI (this, script);
			// Resolves the passive that answers damage callbacks, which also sets the strengthened
			// skill id, and the aura passive. UpdateAuraSkill does nothing while either aura value
			// stays 0.
			m_SkllDamageCallbackFunction = JudgeStructDownFunction(ref m_SkllDamageCallbackFunction_rid, PassiveResultsType.Result_SkllDamageCallback);
			m_AuraSkillFunction = JudgeStructDownFunction(ref m_AuraSkillFunction_rid, PassiveResultsType.Result_AuraSkill);
		}

		public override void uninit(){
			// Releases what init set up: the attack timer, the common and active skill trees, the
			// passive tree and the 40 shared resources. It then clears and nulls the passive
			// collections, which ReSetData and Start recreate if the unit is used again.
			GetInitiativenessManager().SetAtkCurTime( 0 );
			GetInitiativenessManager().UnInitCommonSkillTree( GetAttributeManager().GetLeader() );
			GetInitiativenessManager().UnInitSkillTree( GetAttributeManager().GetLeader() );
			GetPassivenessManager().UnInitPassivitySkillTree (  GetAttributeManager().GetLeader());
			// 增加公用的技能资源配置   50020000
			for(int i=0; i<40; i++){
				BattleSkillsManager.Instance.initBattleSkillsResData( 50020000+i, false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null );
			}

			if (m_SkllDamageCallbackTargetDic != null) {
				m_SkllDamageCallbackTargetDic.Clear ();
				m_SkllDamageCallbackTargetDic = null;
			}
			if (m_PassiveAddUidList != null) {
				m_PassiveAddUidList.Clear ();
				m_PassiveAddUidList = null;
			}
			if (m_PassiveAddAttribute != null) {
				m_PassiveAddAttribute.Clear ();
				m_PassiveAddAttribute = null;
			}
			if (m_AllAddAttributeList != null) {
				m_AllAddAttributeList.Clear ();
				m_AllAddAttributeList = null;
			}
		}

		/// <summary>
		/// 相应游戏的暂停
		/// </summary>
		/// <param name="iPause"></param>
		public override void SetPause(bool iPause)
		{
			base.SetPause(iPause);
		}

		public override bool ShowVictory(){
			// Runs the base victory handling and always reports true.
			base.ShowVictory ();
			// 英雄胜利播放动画
			return true;
		}

		public override void MoveAgent(Vector3  targetPosition, MoveType moveType)
		{
			base.MoveAgent (targetPosition, moveType);
		}

		public void OnShakeCallBack(AnimationEvent nAnimationEvent) {
			// Animation event for camera shake. intParameter names the skill; when neither it nor
			// the string parameter matches a skill, the common addition skill's shake value is
			// used. The shake fires only when the strength is at least 1 and the unit's leader
			// value is above 0. Keys of 0 or below are ignored.
			int nKey = nAnimationEvent.intParameter;
			if (nKey <= 0) {
				return;
			}
			string nActionName = nAnimationEvent.stringParameter;
			bool isExist = false;
			if (GetInitiativenessManager ().GetSkillsMap ().ContainsKey (nKey)) {
				isExist = true;
			}
			// When the int key is not a skill, the string parameter is read as a skill id and
			// a match reads that skill's values; a string that is not numeric is no match.
			int nActionSid;
			if (!isExist && int.TryParse (nActionName, out nActionSid) && GetInitiativenessManager ().GetSkillsMap ().ContainsKey (nActionSid)) {
				isExist = true;
				nKey = nActionSid;
			}
			float shake = !isExist ? GetInitiativenessManager ().GetCommonSkill_Addition ()._shake : GetInitiativenessManager ().GetSkillsMapContainsKey(nKey)._shake;
			float delay = !isExist ? GetInitiativenessManager ().GetCommonSkill_Addition ()._delay_shakeTime : GetInitiativenessManager ().GetSkillsMapContainsKey(nKey)._delay_shakeTime;
			if (shake >= 1 && GetAttributeManager().GetLeader()>0) {
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow (shake, this, nKey);
			}
		}

		public void OnSkillName(AnimationEvent nAnimationEvent){
			// Animation event that shows a skill name. intParameter picks the skill from the skill
			// map, falling back to the common addition skill when it is absent, and floatParameter
			// is passed on as the delay. Keys of 0 or below are ignored.
			int nKey = nAnimationEvent.intParameter;
			if (nKey <= 0) {
				return;
			}
			bool isExist = false;
			if (GetInitiativenessManager ().GetSkillsMap ().ContainsKey (nKey)) {
				isExist = true;
			}
			string nActionName = nAnimationEvent.stringParameter;
			float delay = nAnimationEvent.floatParameter;
			BattleSequenceSkillInfo _battleSkillInfo = !isExist ? GetInitiativenessManager ().GetCommonSkill_Addition () : GetInitiativenessManager ().GetSkillsMap () [nKey];
			SetSkillName (_battleSkillInfo, delay);
		}

		// 普通攻击
		public override bool PlayAttack(CUnit unit, bool iCase, int nSelect){
			// Queues a plain attack (nSelect below 0) or an addition hit (nSelect 0 or above)
			// against unit. It refuses while paused, dead, unable to move, casting a skill, or
			// when iCase is false. Otherwise it resets the attack and current-skill timers and, if
			// unit is non-null, starts the cooldown and enqueues one pooled Hiter per sub-skill of
			// the common skill, each with a fresh hiter ID. It returns true even when unit is null
			// and nothing was queued.
			if (GetAttributeManager().GetPause()) {
				return false;
			}
			if (UnitIsDead ()) {
				return false;
			}
			if (Unmovable ()) {
				return false;
			}
			if (iActionSkilling) {
				// 技能中不能执行其他操作
				return false;
			}
			if (!iCase) {
				return false;
			}
			// 重置攻击计时
			GetInitiativenessManager().SetAtkCurTime( 0 );
			GetInitiativenessManager().SetSkillIDCur( 0 );
			if (unit != null) {
				// 距离已经在条件里判断
				// 普通攻击CD
				m_countDowm_Atk = 0;
				m_iAttack = true;

				// 技能动画施放时间
				float skillAction = GetAttributeManager().GetActionSpeed();
				float nTimeDelay_logic = GetInitiativenessManager().GetCommonSkill()._delay_logic;
				// The logic delay shrinks with action speed: a 0.6 s delay at speed 1.5 becomes
				// 0.4 s. Only plain attacks wait for it; addition hits are queued with delay 0.
				nTimeDelay_logic /= skillAction;

				List<BattleSkillInfo> _battleSkillInfoVecTemp = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
				for (int i = 0; i < _battleSkillInfoVecTemp.Count; i++) {
					BattleSkillInfo battleSkillInfo = _battleSkillInfoVecTemp [i];
					Hiter hiterTemp = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
					hiterTemp._hiter = unit;
					hiterTemp._sid = GetInitiativenessManager().GetCommonSkill ()._sid;
					hiterTemp._additionID = nSelect;
					GetInitiativenessManager().UpdateHiterID( 1 );
					hiterTemp._hiterID = GetInitiativenessManager().GetHiterID();
					hiterTemp._iBreakin = false;
					hiterTemp.iAction = false;
					hiterTemp._delayTime = nSelect < 0 ? nTimeDelay_logic : 0;
					hiterTemp._battleSkillInfo = battleSkillInfo;
					m_hiterList.Add (hiterTemp);
				}
			}
			return true;
		}

		// 获取技能数组
		public override Dictionary<int, BattleSequenceSkillInfo> Skill_Unit_List(){
			return GetInitiativenessManager().GetSkillsMap();
		}
		// 获取技能冷却时间
		public override int Get_Unit_CD_Time(int sid){
			return GetInitiativenessManager().Get_Unit_CD_Time( sid );
		}
		// 获取技能冷却时间Cur
		public override int Get_Unit_CD_Time_Cur(int sid){
			return GetInitiativenessManager().Get_Unit_CD_Time_Cur( sid );
		}
		// 使用士气技能（随机）
		public override bool UseSkill_Unit_Morale(CUnit nUnit, int value, int nCount){
			// Maps value to a shared skill id. A positive value is added to 50020000, a negative
			// value skips past nCount and adds its magnitude, and zero uses 50020000 itself. With
			// value -2 and nCount 10 the id is 50020012. The skill is cast with this unit as its
			// target, and the method returns true whether or not that id exists.
			if (value > 0) {
				UseSkill_Unit_Morale (50020000 + value, this);
			} else if (value < 0) {
				UseSkill_Unit_Morale (50020000 + nCount + System.Math.Abs(value), this);
			} else {
				UseSkill_Unit_Morale (50020000, this);
			}
			return true;
		}

		public override bool UseSkill_Unit_Morale(int _sid, CUnit nUnit){
			// Casts a shared morale skill from the global BattleSkillsManager table rather than
			// from this unit's skill map, returning false only when the id is absent. No cooldown,
			// casting-state or death check applies. The sub-skill coroutines are not added to
			// m_skillHiteList, so BreakInSkill does not stop them. Only Initiative-type skills run
			// sub-skills.
			if (!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey (_sid)) {
				return false;
			}
			// 类型(技能流、普通技能、神迹技能)1001 人物技能 1002 神迹技能
			SkillsType _skType = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._utype;
			// 冷却时间 ctoccType==5 时，指的是成功次数
			int _atkCD = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._cd;
			// 条件类型、CD类型
			int _skCond = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._cdtype;
			// 触发间隔时间(毫秒)
			float _atkIntervalTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._intervalTime;
			// 技能信息、义务子技能，每一个技能支持多个子技能同时释放（id为空格时切换要有延迟）
			List<BattleSkillInfo> _battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._battleSkillInfoVec;
			// 技能延迟时间
			float _atkDelayTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._delay_logic;
			// 技能光效时间(光效播放时间)
			int _sEffectTime = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._sEffectTime;
			// 技能技能子技能发射率(间隔性时间)
			List<float> _intervalTimeList = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic [_sid]._intervalTimeList;

			// 目标位置
			Vector3 hiterPosition = nUnit.transform.position;
			// 技能
			if (_skType == SkillsType.Initiative) {
				// Sub-skill i waits _intervalTimeList[i] plus the logic delay when that list
				// covers every sub-skill, and otherwise i times the interval plus the delay. Only
				// indexes up to _sEffectTime play their effect.
				for (int i = 0; i < _battleSkillInfoVec.Count; i++) {
					BattleSkillInfo battleSkillInfo = _battleSkillInfoVec [i];
					if (_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count) {
						StartCoroutine (UseSkill__Base_IE (battleSkillInfo, nUnit, hiterPosition, _intervalTimeList[i] + _atkDelayTime, i, i <= _sEffectTime));
					} else {
						StartCoroutine (UseSkill__Base_IE (battleSkillInfo, nUnit, hiterPosition, (i * _atkIntervalTime) + _atkDelayTime, i, i <= _sEffectTime));
					}
				}
			}

			return true;
		}

		// 使用技能  
		// nUnit   主角的鼠标选中对象
		// nSelect 0和正整数为技能，-1则是普通攻击
		public override bool UseSkill_Unit(int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null){
			// 暂停(播放胜利动画)
			if (GetAttributeManager().GetPause()) {
				return false;
			}

			// A skill id that is missing from this unit's skill map falls back to the common
			// addition skill for every value read below, which is how addition hits from the hit
			// queue pass through here. Checks run in this order: pause, disabled skill, stun and
			// ongoing cast (both waived when ForceConjure allows the id), then death. Once past
			// those checks the method returns true even when the cooldown blocks the cast.
			bool isExist = false;
			if (GetInitiativenessManager ().GetSkillsMap ().ContainsKey (_sid)) {
				isExist = true;
			}

			// 技能有效性
			if (isExist && GetInitiativenessManager ().GetSkillsMap () [_sid]._enable == false) {
				Debug.Log("Skill is Disenable<------------------------");
				return false;
			}
			// 麻痹眩晕状态，禁止技能
			if (Unmovable() && !GetInitiativenessManager().ForceConjure(_sid)) {
				return false;
			}
			// 技能执行中，禁止其他技能
			if (iActionSkilling && !GetInitiativenessManager().ForceConjure(_sid)) {
				Debug.Log("Skill is playing<------------------------");
				return false;
			}
			// 死亡状态，阻止技能
			if (UnitIsDead ()) {
				Debug.Log("unit is dead<------------------------");
				return false;
			}

			// 类型(技能流、普通技能、神迹技能)
			SkillsType _skType = (SkillsType)(!isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);
			// 冷却时间 ctoccType==5 时，指的是成功次数
			int _atkCD = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;
			// 条件类型、CD类型
			int _skCond = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;
			// A cooldown type of 6 keys the cooldown by the skill's own id. Any other value is
			// used as the key directly, and 0 means there is no cooldown gate.
			_skCond = _skCond == 6 ? _sid : _skCond;

			string _actionName = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;
			// 触发间隔时间(毫秒)
			float _atkIntervalTime = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;
			// 技能信息、义务子技能，每一个技能支持多个子技能同时释放（id为空格时切换要有延迟）
			List<BattleSkillInfo> _battleSkillInfoVec = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;
			// 技能施放延迟时间（只是为了同步动画，没有逻辑意义）
			float _atkDelayTime = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;
			// 技能动作耗时
			float _actionTime_1 = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;
			// 技能循环耗时
			float _actionTime_2 = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;
			// 技能收招耗时
			float _actionTime_3 = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
			// 技能光效时间(光效播放时间)
			int _sEffectTime = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;
			// 技能神盾（子技能：无敌/阻挡）
			string _immuneBufInfo =  !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
			int _immuneBufInfoAction = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
			// 技能技能子技能发射率(间隔性时间)
			List<float> _intervalTimeList = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
			// 战场随机位置
			int _quadrantSequence = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._quadrantSequence : GetInitiativenessManager().GetSkillsMap()[_sid]._quadrantSequence;
			float _quadrantRadius = !isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._quadrantRadius : GetInitiativenessManager().GetSkillsMap()[_sid]._quadrantRadius;
			// Any positive quadrant sequence turns on per-sub-skill position offsets; 0 or below
			// leaves every sub-skill at the target position.
			bool iQuadrantSequence = _quadrantSequence > 0 ? true : false;

			if (GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_skCond) || _skCond == 0) {
				bool _isExist = GetInitiativenessManager().GetSkillsCDMap().ContainsKey(_skCond);
				CDStruct _cds = null;
				if (_isExist) {
					_cds = GetInitiativenessManager().GetSkillsCDMap()[_skCond];
				}
				// The cast proceeds when the key has a cooldown entry at or below 0, or when the
				// key is 0. && binds tighter than ||, so a key of 0 casts without looking at any
				// entry.
				if (_cds != null && _cds.curTime <= 0 || _skCond == 0) {
					// A cast forced over a skill still playing stops that skill's coroutines first,
					// so its end callback cannot clear iActionSkilling mid-cast. Otherwise starting
					// a cast drops the handles of any earlier cast, so a later interrupt can stop
					// only this cast's coroutines.
					if (iActionSkilling) {
						for (int c = 0; c < m_skillHiteList.Count; c++) {
							StopCoroutine (m_skillHiteList [c]);
						}
					}
					m_skillHiteList.Clear ();
					// Addition skills divide all action, delay and interval times by action speed,
					// so at speed 2 a 0.5 s delay becomes 0.25 s. Other skill types use the table
					// times unchanged.
					if (_skType == SkillsType.Initiative_Addition) {
						// 技能动画施放时间
						float skillAction = GetAttributeManager().GetActionSpeed();
						_actionTime_1 /= GetAttributeManager().GetActionSpeed();
						_actionTime_2 /= GetAttributeManager().GetActionSpeed();
						_actionTime_3 /= GetAttributeManager().GetActionSpeed();
						_atkDelayTime /= GetAttributeManager().GetActionSpeed();
						_atkIntervalTime /= GetAttributeManager().GetActionSpeed();
					}
					// 添加神盾
					if (_immuneBufInfo != null && !_immuneBufInfo.Equals ("null")) {
						// The immune buff covers the loop phase (_actionTime_2). When the table
						// asks for skill-only control, or there is no wind-up, the direct overload
						// is called at once. Otherwise the coroutine overload also receives the
						// wind-up time, and it is tracked so BreakInSkill can stop it.
						if (_immuneBufInfoAction == 1 || _actionTime_1 <= 0) {// 0-只控动作，1-只控技能
							SetImmuneBuf (_immuneBufInfo, true, _actionTime_2, _sid, 0, 0);
						} else {
							Coroutine coroutine = StartCoroutine( SetImmuneBuf (_immuneBufInfo, true, _actionTime_1, _sid, _actionTime_2));
							m_skillHiteList.Add (coroutine);
						}
					}

					// 技能播放(image 技能头像)
					iActionSkilling = true;
					// iActionSkilling stays set, which blocks PlayAttack and other casts, until
					// UseSkill_Unit_Callback_Action clears it after wind-up plus loop time; that
					// coroutine is started only for the four listed skill types. A cast without an
					// animation clears the flag at once when its move type is 0, and an iAction of
					// false clears it as well.
					if (iAction) {
						GetInitiativenessManager().SetSkillIDCur( _sid );
						if (_actionName != null && !_actionName.Equals("null")) {
							// 技能动画
							GetStatusManager().ChangeAnimation (_actionName, _actionTime_1);

							if (_skType == SkillsType.Initiative || _skType == SkillsType.Summon_Skill || _skType == SkillsType.forcibly || _skType == SkillsType.Initiative_Addition) {
								Coroutine coroutine = StartCoroutine ( UseSkill_Unit_Callback_Action (_actionName, _actionTime_1 + _actionTime_2, _sid));
								m_skillHiteList.Add (coroutine);
							}
						} else if ((!isExist ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType) == 0) {
							iActionSkilling = false;
						}
					} else {
						iActionSkilling = false;
					}

					// 技能逻辑调用
					Vector3 hiterPosition = nUnit.transform.position;
					// Builds the strengthening bonus before the sub-skills start, so their
					// Logic_IE calls read it from m_PassiveAddAttribute; for any other skill the
					// list is emptied.
					UpdateAttributeExtList(_sid);
					// 提取前置属性加成
					int isUidExtTypeBeforesAttributeBySid = GetAttributeManager().GetIsUidExtTypeBeforesAttributeBySid(_sid);
					if (isUidExtTypeBeforesAttributeBySid != 0) {
						UpdateAttributeExtListBySid(isUidExtTypeBeforesAttributeBySid);
					}

					// SkillShow
					if (_skType == SkillsType.Initiative_Addition) {
						// 技能动画 _actionTime_1
						float all_Time = _battleSkillInfoVec.Count * _atkIntervalTime;
						// _skillTime only grows here: it becomes sub-skill count times interval
						// unless it is already longer. Three sub-skills at 0.2 s give 0.6 s.
						_skillTime = _skillTime <= all_Time ? all_Time : _skillTime;

						int iIndex = 0;
						for (int i = 0; i < _battleSkillInfoVec.Count; i++) {
							iIndex = i % 5;
							// Picks one decimal digit of _quadrantSequence for this sub-skill,
							// lowest digit first and cycling every five. With 4321, sub-skills 0
							// to 3 get 1, 2, 3 and 4, sub-skill 4 gets 0, and sub-skill 5 gets 1
							// again. The digit selects a corner in QuadrantSequencePosition.
							int _iQuadrantSequenceIndex = (_quadrantSequence % (int)Mathf.Pow (10, iIndex+1)) / (int)Mathf.Pow (10, iIndex);
							BattleSkillInfo battleSkillInfo = _battleSkillInfoVec [i];
							// Without a usable interval list, an interval of 0.2 s and a delay of
							// 0.5 s make three sub-skills fire at 0.5, 0.7 and 0.9 s. Each
							// coroutine is tracked so BreakInSkill can stop it.
							if (_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count) {
								Coroutine coroutine = StartCoroutine (UseSkill__Base_IE (battleSkillInfo, nUnit, hiterPosition, _intervalTimeList[i] + _atkDelayTime, i, i <= _sEffectTime, iQuadrantSequence ? _iQuadrantSequenceIndex : -1, iQuadrantSequence ? _quadrantRadius : 0));
								m_skillHiteList.Add (coroutine);
							} else {
								Coroutine coroutine = StartCoroutine (UseSkill__Base_IE (battleSkillInfo, nUnit, hiterPosition, (i * _atkIntervalTime) + _atkDelayTime, i, i <= _sEffectTime, iQuadrantSequence ? _iQuadrantSequenceIndex : -1, iQuadrantSequence ? _quadrantRadius : 0));
								m_skillHiteList.Add (coroutine);
							}
						}
					} else {
						// 技能动画 _actionTime_2
						float all_Time = _battleSkillInfoVec.Count * _atkIntervalTime;
						// Other skill types use the same scheduling, but with table times that
						// were not scaled by action speed.
						_skillTime = _skillTime <= all_Time ? all_Time : _skillTime;

						int iIndex = 0;
						for (int i = 0; i < _battleSkillInfoVec.Count; i++) {
							iIndex = i % 5;
							int _iQuadrantSequenceIndex = (_quadrantSequence % (int)Mathf.Pow (10, iIndex+1)) / (int)Mathf.Pow (10, iIndex);
							BattleSkillInfo battleSkillInfo = _battleSkillInfoVec [i];
							if (_intervalTimeList != null && _intervalTimeList.Count > 0 && _battleSkillInfoVec.Count <= _intervalTimeList.Count) {
								Coroutine coroutine = StartCoroutine (UseSkill__Base_IE (battleSkillInfo, nUnit, hiterPosition, _intervalTimeList[i] + _atkDelayTime, i, i <= _sEffectTime, iQuadrantSequence ? _iQuadrantSequenceIndex : -1, iQuadrantSequence ? _quadrantRadius : 0));
								m_skillHiteList.Add (coroutine);
							} else {
								Coroutine coroutine = StartCoroutine (UseSkill__Base_IE (battleSkillInfo, nUnit, hiterPosition, (i * _atkIntervalTime) + _atkDelayTime, i, i <= _sEffectTime, iQuadrantSequence ? _iQuadrantSequenceIndex : -1, iQuadrantSequence ? _quadrantRadius : 0));
								m_skillHiteList.Add (coroutine);
							}
						}
					}

					// Buffer-检测属性(主角免疫检测)
					GetBufferManager ().CleanAttribute ("null", (int)StaticState.Common);
					Dictionary<int, BattleSequenceSkillInfo> _battleSequenceSkillInfoDic = GetInitiativenessManager ().GetSkillsMap ();
					// The attack flag and the attack timer are passed by ref, so the shared skill
					// logic can change the plain-attack cycle from here.
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition( isExist, ref _battleSequenceSkillInfoDic, _sid, ref m_iAttack, ref m_countDowm_Atk, this );
					m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang( isExist, ref _battleSequenceSkillInfoDic, _sid, this);

					// 更新cdCur
					float cdCur = 0;
					// Reports a current cooldown value of 0 for this skill id after every cast
					// that passes the cooldown gate.
					GetInitiativenessManager ().Update_Unit_CD_Time_Cur ( _sid, cdCur, 0);
				}
			}
			return true;
		}

		private bool UpdateAttributeExtList (int _sid){
			// Builds the strengthening bonus for a cast. Only the skill named by the
			// damage-callback passive (m_StrengthenSid) gets one; any other cast just empties the
			// list. For that skill it copies the attribute entries of every passive result stored
			// by UpdateHarmCallback, then resets the trigger count, the target set and the stored
			// results, so each earned bonus is spent on one cast. It returns whether any entry was
			// copied.
			if (m_StrengthenSid != _sid) {
				if (m_PassiveAddAttribute != null) {
					m_PassiveAddAttribute.Clear ();
				}
				return false;
			}
			if (m_PassiveAddAttribute == null) {
				m_PassiveAddAttribute = new List<SattributeData>();
			}
			bool isUpdate = false;
			m_PassiveAddAttribute.Clear ();
			// 增加属性(叠加和_sattributeData相关属性进行寄存技能使用完毕干掉)
			if (m_PassiveAddUidList != null && m_PassiveAddUidList.Count > 0) {
				for (int i = 0; i < m_PassiveAddUidList.Count; i++) {
					if (m_PassiveAddUidList [i]._uidExtData != null && m_PassiveAddUidList [i]._uidExtData._sattributeData != null && m_PassiveAddUidList [i]._uidExtData._sattributeData.Count > 0) {
						for (int j = 0; j < m_PassiveAddUidList [i]._uidExtData._sattributeData.Count; j++) {
							m_PassiveAddAttribute.Add( m_PassiveAddUidList [i]._uidExtData._sattributeData[j] );
							isUpdate = true;
						}
					}
				}
			}
			m_SkllDamageCallbackTriggersCount = 1;
			m_SkllDamageCallbackTargetDic.Clear();
			m_PassiveAddUidList.Clear ();
			return isUpdate;
		}

		private bool UpdateAttributeExtListBySid (int _sid){
			// Appends attribute entries without clearing the list first. The entries come from
			// extension items of type 6 in each sub-skill of the given skill, or of the common
			// addition skill when the id is not in the map. Ids of 0 or below add nothing and
			// return false.
			if (_sid <= 0) {
				return false;
			}
			bool isExist = false;
			if (GetInitiativenessManager ().GetSkillsMap ().ContainsKey (_sid)) {
				isExist = true;
			}
			List<BattleSkillInfo> _battleSkillInfoVecTemp = !isExist ? GetInitiativenessManager ().GetCommonSkill_Addition ()._battleSkillInfoVec : GetInitiativenessManager ().GetSkillsMap () [_sid]._battleSkillInfoVec;
			if (_battleSkillInfoVecTemp != null && _battleSkillInfoVecTemp.Count > 0) {
				for (int i = 0; i < _battleSkillInfoVecTemp.Count; i++) {
					BattleSkillInfo _battleSkillInfoTemp = _battleSkillInfoVecTemp [i];
					if (_battleSkillInfoTemp._uidExtData != null && _battleSkillInfoTemp._uidExtData.Count > 0) {
						for (int m = 0; m < _battleSkillInfoTemp._uidExtData.Count; m++) {
							BattleSkillInfo battleSkillInfo = _battleSkillInfoTemp._uidExtData[m];
							if (battleSkillInfo._uidExtType == 6 && battleSkillInfo._sattributeData != null && battleSkillInfo._sattributeData.Count > 0) {
								foreach (SattributeData _sattributeDataTemp in battleSkillInfo._sattributeData) {
									SattributeData _sattributeData = _sattributeDataTemp;
									m_PassiveAddAttribute.Add (_sattributeData);
								}
							}
						}
					}
				}
			}
			return true;
		}

		// 更新：标记技能条件
		private bool UpdateUidExtTypeBefore(ref BattleSkillInfo battleSkillInfo, bool flag){
			// Sets the before-use flag on each extension item of the sub-skill that carries
			// attribute data, and leaves other items as they are. It always returns true.
			if (battleSkillInfo._uidExtData != null && battleSkillInfo._uidExtData.Count > 0) {
				foreach (BattleSkillInfo _battleSkillInfoTemp in battleSkillInfo._uidExtData) {
					if (_battleSkillInfoTemp != null && _battleSkillInfoTemp._sattributeData != null && _battleSkillInfoTemp._sattributeData.Count > 0) {
						_battleSkillInfoTemp._isUseUidExtTypeBefore = flag;
					}
				}
			}
			return true;
		}

		// 投射物回调
		public override bool Atk_Projectile_Callback(int sid, int nSelect, CUnit m_target, Vector3 targetPos){
			// 附加技能伤害计算(nSelect==-1是普通攻击)
			if (GetInitiativenessManager().GetCommonSkill_Addition() != null && nSelect >= 0) {
				// When a projectile lands for an addition hit, the sub-skill at that index of the
				// common addition skill runs at once on the landing target and position; indexes
				// outside the list are ignored. The method then returns the oldest entry of
				// m_hiterList_Remove, if any, to the hit pool.
				List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill_Addition ()._battleSkillInfoVec;
				if (_battleSkillInfoVec != null && nSelect < _battleSkillInfoVec.Count && nSelect >= 0) {
					BattleSkillInfo battleSkillInfo = _battleSkillInfoVec [nSelect];
					StartCoroutine (UseSkill__Base_IE (battleSkillInfo, m_target, targetPos, 0, nSelect, true));
				}
			}

			// Hiter池管理
			if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0) {
				Hiter hiterTemp = m_hiterList_Remove [0];
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool( ref hiterTemp );
				m_hiterList_Remove.Remove (hiterTemp);
			}
			return true;
		}

		// 普通攻击回调
		public override bool Common_Atk_Callback(int id, GameObject target){
			// 播放站立动作
			if (!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight) {
				// Plays fight idle when the unit is alive and the fight continues, passing the
				// skip setting as the argument, and always returns true.
				GetStatusManager().PlayFightIdle(GetAttributeManager().GetSkip());
			}
			return true;
		}

		// 更新被动技能状态(共用)
		public override bool Update_Unit_Skill_Passiveness_Status(ref PassiveResults results){
			// Replaces the base result: every passive is reported as enabled.
			base.Update_Unit_Skill_Passiveness_Status (ref results);
			bool _status = false;

			_status = true;

			results._enable = _status;
			return _status;
		}
		// 标记技能对应的被动技能标记
		public override bool Mark_Unit_Skill_Passiveness_Flag(int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect){
			// Adds or removes one passive flag by key. Adding needs operation true, a new key and
			// an enabled result, and then records the rid, updates the affected skill, applies the
			// passive and starts its effect. Removing needs operation false and an existing key,
			// and undoes the same steps. A duplicate add or the removal of a missing key returns
			// false and changes nothing.
			if (!GetPassivenessManager ().IsPassivenessFlagExist ()) {
				return false;
			}
			// 更新技能状态
			Update_Unit_Skill_Passiveness_Status (ref result);
			if (operation && !GetPassivenessManager().GetpassivenessFlagDic ().ContainsKey( key ) && result._enable) {
				GetPassivenessManager ().GetpassivenessFlagDic ().Add( key, result._rid);
				// 更新单个技能
				GetPassivenessManager ().UpdateOneSkill_By_Passiveness( key, result, true);
				// 被动技能
				GetPassivenessManager ().SetPassiveness (key, result, true);
				// 播放特效
				GetPassivenessManager ().Mark_Unit_Skill_Passiveness_Flag (psid, key, result, true, isShowEffect);
				return true;
			} else if (!operation && GetPassivenessManager().GetpassivenessFlagDic ().ContainsKey( key )) {
				bool _flag = GetPassivenessManager ().GetpassivenessFlagDic ().Remove ( key );
				// 更新单个技能
				GetPassivenessManager ().UpdateOneSkill_By_Passiveness( key, result, false);
				// 被动技能
				GetPassivenessManager ().SetPassiveness (key, result, false);
				// 停止播放特效
				GetPassivenessManager ().Mark_Unit_Skill_Passiveness_Flag (psid, key, result, false, isShowEffect);
				return _flag;
			}
			return false;
		}

		/// <summary>
		/// 投射物模式调用：技能逻辑执行，同一个技能
		/// </summary>
		/// <param name="m_target">逻辑目标</param>
		/// <param name="m_targetPos">逻辑目标位置</param>
		/// <param name="nIndex">表示为唯一技能附加值，标记技能唯一值</param>
		public override bool UseSkill_Projectile_Callback(BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex){
			// Runs the projectile's sub-skill logic at the landing point with nIndex and pools the
			// oldest removed hit. It then shows the sub-skill effect at once, unless the mode name
			// is null or the literal text "null", or effects are skipped.
			base.UseSkill_Projectile_Callback (battleSkillInfo, m_target, m_targetPos, nIndex);
			// 技能名称
			string nameStr = battleSkillInfo._modeName;
			// 技能目标
			STarget _target = (STarget)battleSkillInfo._sTarget;
			// 技能逻辑
			if (m_battleManager.GetBattlefieldLodgic ().m_skillLogic != null) {
				m_battleManager.GetBattlefieldLodgic ().m_skillLogic.Skill_Logic_IE (m_target, m_targetPos, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex, null);
			}
			// Hiter池管理
			if (m_hiterList_Remove != null && m_hiterList_Remove.Count > 0) {
				Hiter hiterTemp = m_hiterList_Remove [0];
				m_battleManager.GetBattlefieldLodgic ().m_skillLogic.ReturnHiterPrefabToPool (ref hiterTemp);
				m_hiterList_Remove.Remove (hiterTemp);
			}
			bool iSkip = GetAttributeManager ().GetSkip ();
			if (nameStr == null || nameStr.Equals ("null") || iSkip == true) { // 屏蔽技能光效
				return true;
			}
			// 加载技能列表
			PlaySkill_TakeHand_Course(m_target, m_targetPos, _target, nameStr, battleSkillInfo, 0);
			return true;
		}

		// 播放被击
		public override void PlayHit(){
			base.PlayHit ();
		}

		public override void StopAction(string message, bool isCompel = false)
		{
			// Stop requests are ignored while the unit is paused.
			if (GetAttributeManager().GetPause()) {
				return;
			}	
			base.StopAction(message, isCompel);
		}

		public override void UnitDead()
		{
			// Death is not processed while the unit is paused.
			if (GetAttributeManager().GetPause()) {
				return;
			}	
			base.UnitDead();
		}

		// 战斗信息
		public override void UpdateFightInfo(){
		}

		/// <summary>
		/// 被动技能状态检测与技能更新
		/// </summary>
		public override bool Update_Unit_Skill_Passiveness(){
			// Visits every passive result in the countdown table, grouped by result type, and
			// passes each to Update_Unit_Skill_PassivenessDetail. It returns false only when that
			// table does not exist.
			if (!GetPassivenessManager ().IsPassivitySkillCountDownExist ()) {
				return false;
			}
			foreach (KeyValuePair<PassiveResultsType, Dictionary<ulong, PassiveResults>> kvp in GetPassivenessManager().GetPassivitySkillCountDownDic())
			{
				foreach (KeyValuePair<ulong, PassiveResults> kvpt in kvp.Value) {
					Update_Unit_Skill_PassivenessDetail (kvpt.Value);
				}
			}
			return true;
		}
		// 更新被动技能状态(独立技能)
		public bool Update_Unit_Skill_PassivenessDetail(PassiveResults info){
			return true;
		}

		public override bool UnitIsDead(){
			bool flag = base.UnitIsDead ();
			return flag;
		}

		/// <summary>
		/// 战场环境
		/// </summary>
		/// <param name="radius">技能范围</param>
		/// <param name="_dictObj">返回的单位列表</param>
		public override void CollectRoundAsObject(float radius, ref Dictionary<uint, CUnit> _dictObj){
			// Adds to _dictObj the units of the Enemy camp value within radius of this unit on the
			// ground plane, using x and z only.
			m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound (base.transform.position.x, base.transform.position.z, radius, ref _dictObj, (int)Camp.Enemy);
		}
		// 技能动作Callback
		private IEnumerator UseSkill_Unit_Callback_Action(string actionName, float delay, int sid){
			// 技能播放完毕
			int delayFixedCount = 0;
			// Waits as many FixedUpdate ticks as Yielders.GetFixedUpdateCount gives for delay.
			// Fight idle plays only if the unit is alive, the fight continues and the cast is
			// still marked active; the flag is cleared in every run that reaches this point.
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int j = 0; j < delayFixedCount; j++) {
				yield return Yielders.FixedUpdate;
			}
			if (!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight) {
				GetStatusManager().PlayFightIdle(true);
			}
			iActionSkilling = false;
		}

		private IEnumerator UseSkill__Base_IE(BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect, int quadrantSequenceIndex = -1, float _quadrantRadius = 0){
			// Runs one sub-skill after its delay, counted in physics ticks. A single-target scope
			// needs a non-null target. If the caster has died, the sub-skill is dropped and the
			// whole cast state is cleared. The trajectory then picks the path: Common and unknown
			// values apply logic after the take-hand plus hit-hand delays and show the effect
			// after the take-hand delay, Bullet fires a projectile, and Channel re-aims first.
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++) {
				yield return Yielders.FixedUpdate;
			}

			// 技能名称
			string nameStr = battleSkillInfo._modeName;
			string projectileStr = battleSkillInfo._projectile;
			// 技能目标
			STarget _target = (STarget)battleSkillInfo._sTarget;
			// 技能路径类型
			Trajectory _trajectory = (Trajectory)battleSkillInfo._trajectory;
			// 命中时间
			float _takeHandTime = battleSkillInfo._sDelay_takeHand;
			// 命中时间
			float _hithandTime = battleSkillInfo._sDelay_hithand;
			// 技能范围测试
			ScopeType _scope = (ScopeType)battleSkillInfo._scope;

			// 没有此unit
			bool iContinue = true;

			if (_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle) { // 单体目标
				if (unit == null) {
					iContinue = false;
				}
			}
			if (UnitIsDead()){
				iContinue = false;
				iActionSkilling = false;
				_skillTime = 0;
			}

			if (iContinue) {
				switch (_trajectory) {
				// 普通伤害处理
				case Trajectory.Common:
				default: {
					// 施法动作节点与命中时间
					Vector3 targetVector3 = QuadrantSequencePosition (targetPositon, quadrantSequenceIndex, _quadrantRadius);
					// 计算命中目标、技能的伤害
					StartCoroutine (Logic_IE (unit, targetVector3, false, battleSkillInfo, (_takeHandTime+_hithandTime), nIndex));
					// 屏蔽技能特效
					bool iSkip = GetAttributeManager ().GetSkip ();
					if (nameStr == null || nameStr.Equals ("null") || iPlayEffect == false || iSkip == true) { // 屏蔽技能光效
						break;
					}
					// 加载技能列表
					StartCoroutine (PlaySkill_TakeHand_Course_IE(unit, targetVector3, _target, nameStr, battleSkillInfo, _takeHandTime));
					break;
				}
				// 子弹类(投射物)
				case Trajectory.Bullet: {
					// The projectile starts from the target position captured at cast time; the
					// quadrant offset is not applied on this path.
					StartCoroutine( Shoot_Skill_IE(this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectileStr, nIndex ));
					break;
				}
				// 连线
				case Trajectory.Link: {
					break;
				}
				// 区域伤害攻击
				case Trajectory.Disperse: {
					break;
				}
				// 积蓄技能
				case Trajectory.Channel: {
					StartCoroutine( ChannelSkill(_takeHandTime, _hithandTime, unit, targetPositon, battleSkillInfo, nameStr, nIndex, iPlayEffect, quadrantSequenceIndex, _quadrantRadius));
					break;
				}
				}
			}
		}
			
		private IEnumerator ChannelSkill(float delay, float delayHitTime, CUnit unit, Vector3 targetPositon, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex, bool iPlayEffect, int quadrantSequenceIndex = -1, float _quadrantRadius = 0){
			// Waits the take-hand delay in physics ticks, then re-aims at the current target's
			// position if that target is still alive, so a channel lands where the target is now
			// rather than where it stood at cast time. The quadrant offset is applied after
			// re-aiming; logic follows after the hit-hand delay, and the effect after another
			// take-hand delay.
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++) {
				yield return Yielders.FixedUpdate;
			}
			bool nSkipStatus = GetAttributeManager ().GetSkip ();
			if (CurTargetUnit != null && !CurTargetUnit.UnitIsDead ()) {
				targetPositon = CurTargetUnit.transform.position;
			}
			Vector3 nPosition = QuadrantSequencePosition (targetPositon, quadrantSequenceIndex, _quadrantRadius);
			StartCoroutine( Logic_IE(unit, nPosition, false, nBattleSkillInfo, delayHitTime, nIndex));
			if (modeName == null || modeName.Equals ("null") || iPlayEffect == false || nSkipStatus == true) { // 屏蔽技能光效
			}else{
				STarget _target = (STarget)nBattleSkillInfo._sTarget;
				float _takeHandTime = nBattleSkillInfo._sDelay_takeHand;
				StartCoroutine (PlaySkill_TakeHand_Course_IE(unit, nPosition, _target, modeName, nBattleSkillInfo, _takeHandTime));
			}
		}

		// 战场分配
		private Vector3 QuadrantSequencePosition(Vector3 targetPosition, int nIndex, float radius, bool random = true){
			// Moves a target point into one of four diagonal corners. Each corner shifts the point
			// by sqrt((2r)^2/2), which is r times the square root of 2, along both axes, then adds
			// a random value in the range -r to r on each axis; with r = 2 the base shift is about
			// 2.83 on x and on z. Index 0 keeps the point without randomness, a negative index
			// returns it unchanged, and the digits 5 to 9 match no case and also leave it
			// unchanged.
			if (nIndex < 0) {
				return targetPosition;
			}
			float tempTotalMoveX = radius * 2;
			float tempMoveX = Mathf.Sqrt(tempTotalMoveX * tempTotalMoveX / 2);
			float tempMoveZ = tempMoveX;
			float fRandomX = Util.Random(-radius, radius);
			float fRandomZ = Util.Random(-radius, radius);

			switch (nIndex) {
			case 0: // 原位置
				{
					break;
				}
			case 1: // 右上角落 
				{
					targetPosition += Vector3.right * tempMoveX + Vector3.forward * tempMoveZ;
					targetPosition += Vector3.right * fRandomX + Vector3.forward * fRandomZ;
					break;
				}
			case 2: // 左上角落
				{
					targetPosition += Vector3.left * tempMoveX + Vector3.forward * tempMoveZ;
					targetPosition += Vector3.left * fRandomX + Vector3.forward * fRandomZ;
					break;
				}
			case 3: // 左下角落
				{
					targetPosition += Vector3.left * tempMoveX + Vector3.back * tempMoveZ;
					targetPosition += Vector3.left * fRandomX + Vector3.back * fRandomZ;
					break;
				}
			case 4: // 右下角落
				{
					targetPosition += Vector3.right * tempMoveX + Vector3.back * tempMoveZ;
					targetPosition += Vector3.right * fRandomX + Vector3.back * fRandomZ;
					break;
				}
			}
			return targetPosition;
		}

		// 播放/更换技能预设
		// _target无TAR_SKILL_EFFECT01表示特效表面显示单位的脚下
		// _target有TAR_SKILL_EFFECT01表示特效表达为具体目标
		private void PlaySkill_TakeHand_Course(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay){
			// Takes a pooled effect for the mode name and does nothing if none is returned. An
			// Other target puts the effect beside this unit, under the same parent, at the target
			// position. A Target with a unit puts it under the target's parent, using the target's
			// world position as its local position. Anything else attaches it to this unit's Bip
			// bone at its origin. The effect goes back to the pool after the sub-skill's sustain
			// time.
			ModeEffect _me = BattlePrefabManager.Instance.GetModeEffectToOutScreen (nameStr);
			if (_me != null) {
				GameObject nCloneObj = _me.gameObject;
				if (_target == STarget.Other) {
					nCloneObj.transform.parent = transform.parent;
					nCloneObj.transform.position = targetPositon;
				} else if(_target == STarget.Target && unit != null) { // 根据技能命中表现特效节点
					Vector3 iVector = unit.transform.position;
					nCloneObj.transform.parent = unit.gameObject.transform.parent;
					nCloneObj.transform.localPosition = iVector;
				} else {
					nCloneObj.transform.parent = transform.Find ("Bip");
					nCloneObj.transform.localPosition = Vector3.zero;
				}
				_me.PlayEffect();
				float _sustainTime = battleSkillInfo._sustainTime;
				StartCoroutine( ReturnSkill_IE(nCloneObj, nameStr, (_sustainTime)));
			}
		}
		// 闪现模式播放/更换技能预设
		// _target无TAR_SKILL_EFFECT01表示特效表面显示单位的脚下
		// _target有TAR_SKILL_EFFECT01表示特效表达为具体目标
		private IEnumerator PlaySkill_TakeHand_Course_IE(CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay){
			// Unlike the tick-counted waits elsewhere in this class, this wait uses a
			// seconds-based yield from Yielders.
			yield return Yielders.GetWaitForSeconds (delay);
			PlaySkill_TakeHand_Course (unit, targetPositon, _target, nameStr, battleSkillInfo, delay);
		}

		// 返回技能
		private IEnumerator ReturnSkill_IE(GameObject obj, string nameStr, float delay){
			// Returns the effect to the pool under the same name it was taken with, after delay
			// seconds.
			yield return Yielders.GetWaitForSeconds (delay);
			// 返回物件池
			BattlePrefabManager.Instance.ReturnBattleObjectToPool( nameStr, obj );
		}

		// 投射物追踪代码
		// 投射物回调目前是Harm函数操作攻击逻辑
		private void Shoot_IE_Update_IE( CUnit objUnit, int _additionID, float delay, BattleSkillInfo hitSkillInfo){
			// Fires the plain-attack projectile for one queued hit toward objUnit's current
			// position; PlayAttack queues hits only for a non-null unit. The common list is
			// checked only so that nothing fires when the common skill has no sub-skills. The
			// hit's index in that list is passed so the landing can be matched back, the
			// additionID is stored on the projectile for Atk_Projectile_Callback, and the
			// projectile is registered with BFLogic when that exists.
			List<BattleSkillInfo> _battleSkillInfoVec = GetInitiativenessManager ().GetCommonSkill ()._battleSkillInfoVec;
			if (_battleSkillInfoVec == null || _battleSkillInfoVec.Count <= 0) {
				return;
			}
			// Plain attacks shoot the projectile of the queued hit's own sub-skill.
			BattleSkillInfo battleSkillInfo = hitSkillInfo;
			// 子弹名称
			string projectileStr = battleSkillInfo._projectile;

			CUnit handlerSaver = this;

			bool nSkip = GetAttributeManager().GetSkip();

			Vector3 senderPoint = Vector3.right * battleSkillInfo._senderPointX + Vector3.up * battleSkillInfo._senderPointY + Vector3.forward * battleSkillInfo._senderPointZ;
			// Projectile池出来
			CProjectile _projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen( projectileStr );
			// 目标、目标位置、方向、弹丸速度、预制、skillID、对战状态中间件、武将技能信息、是否攻击逻辑、附加技能排序编号
			_projectile.CreateOneBullet( handlerSaver, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, battleSkillInfo, GetInitiativenessManager().GetCommonSkill(), false, _battleSkillInfoVec.IndexOf(battleSkillInfo), senderPoint, nSkip);
			// 获取--附加技能组序列ID
			_projectile.SetAdditionID( _additionID );
			// 投射物回调
			_projectile.SetDelegate (this, "CElvesQueen");
			if (BFLogic) {
				BFLogic.AddOneCProjectile (_projectile);
			}
		}

		// 投射物支持技能
		private IEnumerator Shoot_Skill_IE(CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex ){
			// Skill projectiles differ from plain attacks: the common skill is passed as null, the
			// logic flag is true, and nIndex, the sub-skill index, identifies the hit. The
			// destination is the position captured at cast time.
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++) {
				yield return Yielders.FixedUpdate;
			}
			string projectileStr = nBattleSkillInfo._projectile;
			if (!modeName.Equals ("null")) {
				projectileStr = modeName;
			}

			bool nSkip = GetAttributeManager().GetSkip();

			Vector3 senderPoint = Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ;
			// Projectile池出来
			CProjectile _projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen( projectileStr );
			// 目标、目标位置、方向、弹丸速度、预制、skillID、对战状态中间件、武将技能信息、是否攻击逻辑、附加技能排序编号
			_projectile.CreateOneBullet( unit, obj, targetPositon, m_bulletAngle, m_bulletSpeed, projectileStr, m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint, nSkip);
			// 投射物回调
			_projectile.SetDelegate (this, "CElvesQueen");
			if (BFLogic) {
				BFLogic.AddOneCProjectile (_projectile);
			}
		}

		// 技能计算逻辑
		private IEnumerator Logic_IE( CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex ) {
			// Runs damage logic after delay ticks. It hands over m_PassiveAddAttribute as it
			// stands when the delay ends, not as it stood when the sub-skill was scheduled.
			// Nothing happens when unit is null.
			int delayFixedCount = 0;
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++) {
				yield return Yielders.FixedUpdate;
			}
			if (unit != null && m_battleManager.GetBattlefieldLodgic().m_skillLogic != null) {
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex, m_PassiveAddAttribute);
			}
		}

		// ---------------被动技能中有类型为触发技能状态类型
		public int JudgeStructDownFunction(ref int function_rid, PassiveResultsType nPassiveResultsType ){
			// Scans every passive skill for results of the given type and returns the psid of the
			// last match, writing that result's rid to function_rid; when several results match,
			// later ones overwrite earlier ones. For damage-callback results it also records the
			// strengthened skill id. It returns 0 and leaves function_rid untouched when there is
			// no passive data or no match.
			int psid = 0;
			if (!GetPassivenessManager ().IsPassivityExist ()) {	
				return 0;
			}
			foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> kvp in GetPassivenessManager().GetPassivitySkillTreeDic())
			{
				BattleSequenceSkillInfo_Pas _battleSequenceSkillInfo_Pas = kvp.Value;
				if (_battleSequenceSkillInfo_Pas._passiveResultsList != null && _battleSequenceSkillInfo_Pas._passiveResultsList.Count > 0) {
					for (int j = 0; j < _battleSequenceSkillInfo_Pas._passiveResultsList.Count; j++) {
						PassiveResults _passiveResults = _battleSequenceSkillInfo_Pas._passiveResultsList [j];
						if (_passiveResults._prType == (int)(nPassiveResultsType)) {
							psid = _battleSequenceSkillInfo_Pas._psid;
							function_rid = _passiveResults._rid;
							if (nPassiveResultsType == PassiveResultsType.Result_SkllDamageCallback) {
								m_StrengthenSid = _passiveResults._conditionSid;
							}
						}
					}
				}
			}
			return psid;
		} 

		public int CleanAttributeFunction(ref int function_rid, PassiveResultsType nPassiveResultsType ){
			// Performs the same scan as JudgeStructDownFunction but does not record a strengthened
			// skill id.
			int psid = 0;
			if (!GetPassivenessManager ().IsPassivityExist ()) {	
				return 0;
			}
			foreach (KeyValuePair<int, BattleSequenceSkillInfo_Pas> kvp in GetPassivenessManager().GetPassivitySkillTreeDic())
			{
				BattleSequenceSkillInfo_Pas _battleSequenceSkillInfo_Pas = kvp.Value;
				if (_battleSequenceSkillInfo_Pas._passiveResultsList != null && _battleSequenceSkillInfo_Pas._passiveResultsList.Count > 0) {
					for (int j = 0; j < _battleSequenceSkillInfo_Pas._passiveResultsList.Count; j++) {
						PassiveResults _passiveResults = _battleSequenceSkillInfo_Pas._passiveResultsList [j];
						if (_passiveResults._prType == (int)(nPassiveResultsType)) {
							psid = _battleSequenceSkillInfo_Pas._psid;
							function_rid = _passiveResults._rid;
						}
					}
				}
			}
			return psid;
		} 

		// 触发技能
		// battleSkillInfo 子技能结构体
		// delay 技能释放延迟
		private IEnumerator UsePSkill(BattleSkillInfo battleSkillInfo, float delay){
			// 模式周期设定
			int delayFixedCount = 0;
			// Runs a sub-skill on this unit, at its own position, after delay ticks, without
			// clearing the target dictionaries and without bonus attributes.
			Yielders.GetFixedUpdateCount (ref delayFixedCount, delay);
			for (int i = 0; i < delayFixedCount; i++) {
				yield return Yielders.FixedUpdate;
			}

			// 这项计算仅伤害伤害值
			if (m_battleManager.GetBattlefieldLodgic().m_skillLogic != null) {
				m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( this, transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0, null);
			}

		}

		// 技能值回调
		public override void UpdateHarmCallback( CUnit nUnit, int _sid ){
			// 如果Target死亡则不需要触发
			if (nUnit == null) {
				return;
			}
			// Counts distinct units hit, by UID, for the damage-callback passive. A unit that was
			// already counted is skipped. For every value-th new unit the trigger count rises and
			// the result is stored for the next strengthened cast, so with a value of 3 the third
			// and sixth distinct targets each store one result. A value of 0 or below never stores
			// anything. UpdateAttributeExtList clears the target set when the strengthened skill
			// is cast.
			base.UpdateHarmCallback( nUnit, _sid );

			BattleSequenceSkillInfo_Pas _battleSequenceSkillInfo_Pas = GetPassivenessManager().PassivityContainsKey( m_SkllDamageCallbackFunction );
			if (_battleSequenceSkillInfo_Pas == null) {	
				return;
			}
			for (int i = 0; i < _battleSequenceSkillInfo_Pas._passiveResultsList.Count; i++) {
				PassiveResults _passiveResults = _battleSequenceSkillInfo_Pas._passiveResultsList [i];
				// 符合条件
				if (_passiveResults._rid == m_SkllDamageCallbackFunction_rid && m_SkllDamageCallbackTargetDic != null) {
					if (m_SkllDamageCallbackTargetDic.ContainsKey (nUnit.GetAttributeManager ().GetUID ())) {
						continue;
					}
					m_SkllDamageCallbackTargetDic.Add (nUnit.GetAttributeManager ().GetUID (), nUnit);

					int n_value = _passiveResults._value;
					if (m_SkllDamageCallbackTargetDic.Count <= 0) {
						continue;
					}
					if (n_value <= 0) {
						continue;
					}
					if (m_SkllDamageCallbackTargetDic.Count % n_value == 0) {
						m_SkllDamageCallbackTriggersCount++;
						m_PassiveAddUidList.Add (_passiveResults);
					}
				}
			}
		}

		// 魔法封印
		public void UpdateMagicEffect(AnimationEvent nAnimationEvent){
			// Animation event: a non-zero intParameter shows the magic effect cached in Awake, and
			// zero hides it.
			int nKey = nAnimationEvent.intParameter;
			if (nKey != 0 && m_MagicObj != null) {
				m_MagicObj.SetActive (true);
			} else if (m_MagicObj != null) {
				m_MagicObj.SetActive (false);
			}
		}

		public void UpdateAuraSkill(){
			// Pulses the aura passive once per second. The timer starts at 0, so the first pulse
			// comes on the first eligible tick, and each pulse resets the timer to 1. Each pulse
			// runs the sub-skill of every aura result, centred on this unit. It needs both aura
			// values resolved by init and a non-empty troop table.
			if (m_AuraSkillFunction == 0 || m_AuraSkillFunction_rid == 0 || m_battleManager == null || m_battleManager.TroopObjDic == null || m_battleManager.TroopObjDic.Count <= 0) {
				return;
			}
			// 给MyObj技能加成
			m_AuraUpdateTime -= Time.deltaTime;
			if (m_AuraUpdateTime <= 0) {
				m_AuraUpdateTime = 1;
				CUnit nUnit = this;
				BattleSkillInfo battleSkillInfo = null;
				BattleSequenceSkillInfo_Pas _battleSequenceSkillInfo_Pas = GetPassivenessManager().PassivityContainsKey( m_AuraSkillFunction );
				if (_battleSequenceSkillInfo_Pas == null) {	
					return;
				}
				for (int i = 0; i < _battleSequenceSkillInfo_Pas._passiveResultsList.Count; i++) {
					PassiveResults _passiveResults = _battleSequenceSkillInfo_Pas._passiveResultsList [i];
					if (_passiveResults._prType == (int)PassiveResultsType.Result_AuraSkill) {
						battleSkillInfo = _passiveResults._uidExtData;
						if (m_battleManager.GetBattlefieldLodgic ().m_skillLogic != null) {
							m_battleManager.GetBattlefieldLodgic ().m_skillLogic.Skill_Logic_IE (this , transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0, null);
						}
					}
				}
			}
		}
	}
}
