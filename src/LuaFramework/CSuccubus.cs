/*
 * Runs one combat unit on top of CUnit. It queues normal-attack hits, casts configured skills
 * through coroutines timed in fixed-update steps, and reacts to animation events and passive-skill
 * triggers. Awake creates the shared containers and init fills the skill trees, the AI and the
 * counterattack lookup; ReSetData and Start clear those containers, so Awake has to run first. In
 * FixedUpdate, once the battle is ready, started, not over and not paused, the skill timer decays,
 * the hit queue is drained, the normal-attack cooldown is checked and skill CDs are updated, in
 * that order. PlayAttack fills m_hiterList, and UseSkill_Unit sets the iActionSkilling lock and
 * records its coroutines in m_skillHiteList so BreakInSkill can stop them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using Vector3 = UnityEngine.Vector3;

namespace LuaFramework
{
    public partial class CSuccubus : CUnit
    {
        /// <summary>
        /// Only forwards the id to CUnit; the collections this class uses are created in Awake, not
        /// here.
        /// </summary>
        public CSuccubus( uint id )
            : base( id )
        {
        }


        /// <summary>
        /// Allocates the containers that ReSetData, Start and the attack and skill code later clear
        /// and reuse. ReSetData and Start call Clear on them, which throws on a null collection, so
        /// this has to run before either of those.
        /// </summary>
        public override void Awake()
        {
            // The base setup runs first, so CUnit's own state exists before the fields below are
            // set.
            base.Awake();
            _dictObj                    = new Dictionary< uint, CUnit >();
            _dictTroop                  = new Dictionary< uint, CTroop >();
            m_hiterList                 = new List< Hiter >();
            m_hiterList_Remove          = new List< Hiter >();
            m_skillHiteList             = new List< Coroutine >();
            iActionSkilling             = false;
            _skillTime                  = 0;
            m_countDowm_Atk             = 0.0f;
            // Speed for both normal-attack and skill projectiles; the normal-attack shot uses
            // m_bulletAngle and the skill shot uses m_SkillBulletAngle.
            m_bulletSpeed               = 20.0f;
            m_bulletAngle               = 20.0f;
            m_SkillBulletAngle          = 0.0f;
            m_iAttack                   = false;
            // Passive skill id (psid) and result id of the counterattack passive; 0 means none
            // until init fills them through JudgeStructDownFunction.
            m_CounterattackFunction     = 0;
            m_CounterattackFunction_rid = 0;
            // Scratch dictionary reused by CreateSummom and multiple_Skill_IE to hold nearby
            // candidate targets.
            m_multipleTargetDic         = new Dictionary< uint, CUnit >();
        }

        /// <summary>
        /// Restores the same defaults as Awake, but clears the existing collections instead of
        /// allocating new ones. A reused unit therefore enters init with no queued hits, no skill
        /// lock and no recorded coroutine handles. Clearing m_skillHiteList only forgets the
        /// handles; it does not stop those coroutines.
        /// </summary>
        private void ReSetData()
        {
            _dictObj.Clear();
            _dictTroop.Clear();
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            iActionSkilling = false;
            _skillTime = 0;
            m_countDowm_Atk = 0.0f;
            m_bulletSpeed = 20.0f;
            m_bulletAngle = 20.0f;
            m_SkillBulletAngle = 0;
            m_iAttack = false;
            m_CounterattackFunction = 0;
            m_CounterattackFunction_rid = 0;
            m_multipleTargetDic.Clear();
        }
        /// <summary>
        /// The empty override means CUnit's OnDestroy is not reached through this type.
        /// </summary>
        public override void OnDestroy()
        {
        }

        /// <summary>
        /// 第一帧调用
        /// </summary>
        public override void Start()
        {
            // Repeats the timer, flag and list reset but leaves _dictObj, _dictTroop and the
            // counterattack ids untouched, so values set in init for the counterattack passive
            // survive this call.
            base.Start();
            m_countDowm_Atk             = 0.0f;
            m_bulletSpeed               = 20.0f;
            m_bulletAngle               = 20.0f;
            m_SkillBulletAngle          = 0.0f;
            m_iAttack                   = false;
            iActionSkilling             = false;
            _skillTime                  = 0;
            m_hiterList.Clear();
            m_hiterList_Remove.Clear();
            m_skillHiteList.Clear();
            m_multipleTargetDic.Clear();
        }

        /// <summary>
        /// 每一帧调用
        /// </summary>
        public override void UpdateExt()
        {
            // The pause check comes before the battle checks, so a paused unit runs neither its
            // own nor the base per-frame logic.
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            // The frame update runs only while the battle is ready, started and not over; any one
            // failing flag skips it.
            if(!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool ||
               !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
                m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }
            UpdateFightInfoExt();
            // CUnit's version is called directly because this class overrides UpdateFightInfo with
            // an empty body, so a plain call would do nothing.
            base.UpdateFightInfo();
            base.UpdateExt();
        }

        /// <summary>
        /// Applies each effect of the common skill to nUnit. Scope values 1 and 8 go straight to
        /// HarmFunction against the given unit; any other scope goes through Skill_Logic_IE, which
        /// gathers targets into _dictObj and _dictTroop.
        /// </summary>
        private void AttackCallBack_IE( ref CUnit nUnit, Vector3 targetPosition )
        {
            // Without active-skill data there is no common skill to read, so nothing is applied.
            if(!GetInitiativenessManager().IsInitiativenessExist())
            {
                return;
            }
            var battleSequenceSkillInfoTemDic = GetInitiativenessManager().GetCommonSkill();
            List< BattleSkillInfo > battleSkillInfoVecTemList = battleSequenceSkillInfoTemDic._battleSkillInfoVec;
            for( int i = 0; i < battleSkillInfoVecTemList.Count; i++ )
            {
                switch( battleSkillInfoVecTemList[ i ]._scope )
                {
                case 1:
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction( this, ref nUnit, battleSkillInfoVecTemList[ i ], true, targetPosition, 0, null, null);
                    break;
                case 8:
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.HarmFunction( this, ref nUnit, battleSkillInfoVecTemList[ i ], true, targetPosition, 0, null, null);
                    break;
                default:
                    // The shared target dictionaries are emptied before each area effect so
                    // targets gathered by an earlier effect do not carry over into this one.
                    _dictObj.Clear();
                    _dictTroop.Clear();
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( nUnit, targetPosition, true, battleSkillInfoVecTemList[ i ], this, ref _dictObj, ref _dictTroop, 0, null);
                    break;
                }
            }
        }

        /// <summary>
        /// Drains the normal-attack queue one hit at a time. Each hit goes through two stages: the
        /// first visit sets iAction and starts the attack animation, and a later visit with zero
        /// delay fires it. Example: nSelect -1 with a scaled delay of 0.4 s plays the animation on
        /// the first tick and fires the projectile about 0.4 s later. A hit with nSelect 2 has
        /// delay 0, so it is armed on one tick, plays no animation, and casts the addition skill on
        /// the next tick.
        /// </summary>
        private void Attack_IE_Update()
        {
            // An empty queue returns at once. A dead unit also returns here, so its queued hits
            // stay in the list instead of being discarded.
            if( m_hiterList == null || m_hiterList.Count <= 0 )
                return;
            if(UnitIsDead())
                return;
            
            for( int ik = 0; ik < m_hiterList.Count; ik++ )
            {
                Hiter hiterTem = m_hiterList[ ik ];
                // The countdown runs for every queued hit, not only the head, so hits behind the
                // head age while they wait and usually fire soon after it.
                hiterTem._delayTime -= Time.deltaTime;
                // Clamped at zero so that later "<= 0" checks are not pushed further by a negative
                // remainder.
                hiterTem._delayTime = hiterTem._delayTime > 0.0f ? hiterTem._delayTime : 0.0f;
            }

            // Only index 0 is acted on, which keeps hits firing in the order PlayAttack queued
            // them.
            Hiter hiter = m_hiterList[ 0 ];
            if( hiter._delayTime <= 0 )
            {
                if( hiter.iAction )
                {
                    // An interrupted hit fires nothing. It also clears m_iAttack and the counter,
                    // so Common_Attack_Callback will not later call Common_Atk_Callback for this
                    // attack.
                    if(!hiter._iBreakin)
                    {
                        // A negative addition ID marks a plain normal attack that shoots this
                        // hit's own effect. A zero or positive ID is passed on as nSelect, the
                        // index of the addition-skill effect to cast.
                        if(hiter._additionID < 0)
                        {
                            Shoot_IE_Update_IE( hiter._hiter, hiter._additionID, 0.0f, hiter._battleSkillInfo);
                        }
                        else
                        {
                            // If this sid is not in the unit's skill map, UseSkill_Unit falls back
                            // to the common addition skill's data. For an Initiative_Addition
                            // type, nSelect then picks one of its effects.
                            int needAddSkill       = GetInitiativenessManager().GetCommonSkill_Addition()._sid;
                            UseSkill_Unit( needAddSkill, hiter._hiter, hiter._additionID );
                        }
                    }
                    else
                    {
                        m_iAttack = false;
                        m_countDowm_Atk = 0.0f;
                    }
                    // Both the fire path and the interrupt path reach this point, so the head hit
                    // goes back to the pool and leaves the queue either way.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool( ref hiter );
                    m_hiterList.Remove( hiter );
                }
                else
                {
                    // A hit whose delay has already run out is only armed on this visit; it fires
                    // on the next call, one fixed step later.
                    hiter.iAction = true;
                    if(hiter._additionID < 0 && !hiter._iBreakin)
                    {
                        // Only plain normal attacks that are not interrupted animate here;
                        // addition hits rely on the animation that UseSkill_Unit sets.
                        PlayAttackRandom( hiter._hiter, true, hiter._additionID, "Attack", "Attack_1" );
                    }
                }
            }
            else
            {
                // While the head is still counting down, it is armed once so its attack animation
                // leads the actual shot.
                if(!hiter.iAction)
                {
                    hiter.iAction = true;
                    if(hiter._additionID < 0 && !hiter._iBreakin)
                    {
                        PlayAttackRandom( hiter._hiter, true, hiter._additionID, "Attack", "Attack_1" );
                    }
                }
            }
        }

        /// <summary>
        /// The empty override stops CUnit's TakeBackHand from running for this unit.
        /// </summary>
        public override void TakeBackHand()
        {
        }

        /// <summary>
        /// Runs every fixed step while m_iAttack is set. It sums seconds and compares them in
        /// milliseconds against GetCommonAtkCD. Example: an 800 ms cooldown with a 0.02 s step
        /// reaches 0.8 × 1000 &gt;= 800 after about 40 steps, then resets the attack state and
        /// calls Common_Atk_Callback.
        /// </summary>
        public void Common_Attack_Callback()
        {
            if(!m_iAttack)
                return;
            
            m_countDowm_Atk += Time.deltaTime;
            int needCDTime   = GetInitiativenessManager().GetCommonAtkCD();
            if(m_countDowm_Atk * 1000 >= needCDTime)
            {
                m_iAttack       = false;
                m_countDowm_Atk = 0.0f;
                // Ending the normal-attack window also clears the skill lock, which is one way an
                // addition-skill cast started from the queue is released.
                iActionSkilling = false;
                // This class's Common_Atk_Callback ignores both arguments and only returns the
                // unit to fight idle.
                Common_Atk_Callback( GetInitiativenessManager().GetCommonSkill()._sid, this.gameObject );
            }
        }
        /// <summary>
        /// Handles an interruption of a normal attack. Only forced interruptions take effect: the
        /// unit returns to fight idle, and the queued hit whose _hiterID equals the manager's
        /// current hiter ID is flagged so Attack_IE_Update discards it. PlayAttack advances that ID
        /// once per queued hit, so when several hits were queued the flag lands on the last one
        /// queued.
        /// </summary>
        public override void BreakInCommonAttack( string message, bool isCompel)
        {
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            // A request that is not forced is ignored completely; the animation is not changed
            // either.
            if(!isCompel)
                return;
            
            
            if( !UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle( true);
            }

            if( m_hiterList == null || m_hiterList.Count <= 0 )
                return;

            int hiterID = GetInitiativenessManager().GetHiterID();
            // Scanning stops at the first hit with a matching ID.
            for( int ik = 0; ik < m_hiterList.Count; ik++ )
            {
                if( hiterID == m_hiterList[ ik ]._hiterID )
                {
                    m_hiterList[ ik ]._iBreakin = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Stops the coroutines UseSkill_Unit recorded (the delayed immune buff, the animation-end
        /// timer, the effect and summon schedulers), so effects that have not started yet do not
        /// land. Coroutines that those schedulers have already started, such as Logic_IE or
        /// Shoot_Skill_IE, are not in the list and keep running.
        /// </summary>
        public override void BreakInSkill( string message, bool isCompel )
        {
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            if(!isCompel)
                return;

            if( m_skillHiteList != null && m_skillHiteList.Count > 0 )
            {
                for( int ik = 0; ik < m_skillHiteList.Count; ik++ )
                {
                    var _skillHiteList_tem = m_skillHiteList[ ik ];
                    StopCoroutine( _skillHiteList_tem );
                }
                // The handles are dropped once they are stopped, so a later interruption does not
                // try to stop them again.
                m_skillHiteList.Clear();
            }

            if( !UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle( true);
            }

            // Releasing the lock and clearing the current skill id lets PlayAttack and
            // UseSkill_Unit accept new actions right away.
            iActionSkilling = false;
            _skillTime = 0;
            GetInitiativenessManager().SetSkillIDCur( 0 );
        }
        /// <summary>
        /// 更新怪物技能的冷却时间和主动技攻击的cd时间
        /// </summary>
        private void UpdateSkillCD()
        {
            // Called once per fixed step, after the queue and the normal-attack cooldown have been
            // processed.
            GetInitiativenessManager().UpdateSkillCD();
        }
        public override void FixedUpdate()
        {
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            if(!m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool ||
               !m_battleManager.GetBattlefieldLodgic().StartFight_Bool ||
                m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                return;
            }
            // The same pause and battle-state gates as UpdateExt apply before the base fixed
            // update and the per-tick combat steps below.
            base.FixedUpdate();

            // Counts the skill timer down, but a value at or below 1e-6 snaps to 0 instead of
            // being decremented. Example: 0.01 with a 0.02 step becomes -0.01, and the next tick
            // sets it to 0.
            _skillTime =  _skillTime <= 0.000001f ? 0.0f : _skillTime - Time.deltaTime;
            GetInitiativenessManager().UpdateAtkCurTime( Time.deltaTime );

            // The queue runs before the cooldown check, so a hit interrupted this tick has already
            // cleared m_iAttack when Common_Attack_Callback looks at it.
            Attack_IE_Update();
            Common_Attack_Callback();
            UpdateSkillCD();
        }

        public override void init( uint tid, uint id, string name, int mid, string script, BattleManager gameMgr, UnitInfo info )
        {
            // The base init runs first, and the per-unit state is reset before the skill trees are
            // built from info.
            base.init( tid, id, name, mid, script, gameMgr, info);
            ReSetData();
            m_battleManager = gameMgr;
            // The passive tree is built here; the counterattack lookup at the end of init reads
            // it.
            GetPassivenessManager().InitPassivitySkillTree(info, GetAttributeManager().GetLeader());
            GetInitiativenessManager().InitCommonSkillTree(info, GetAttributeManager().GetLeader() );
            GetInitiativenessManager().InitSkillTree(info, GetAttributeManager().GetLeader());
            
            // Registers skill resource data for 40 consecutive ids starting at the given base id;
            // uninit makes the same calls with false.
            for (var i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(5002_0000+i,true, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }
            //创建AIC脚本
            AI = HeroAIFactory.Inst.CreateAI( this, script );
            // Stores the psid and result id of a configured counterattack passive, which
            // UpdateHiterCallback uses when this unit hits an enemy; 0 is returned when none is
            // configured.
            m_CounterattackFunction = JudgeStructDownFunction( ref m_CounterattackFunction_rid, PassiveResultsType.Result_Skill_Counterattack );
        }
        public override void uninit()
        {
            //清除CD时间
            GetInitiativenessManager().SetAtkCurTime( 0 );
            // Releases the skill trees that init built, for the same leader value.
            GetInitiativenessManager().UnInitCommonSkillTree( GetAttributeManager().GetLeader() );
            GetInitiativenessManager().UnInitSkillTree( GetAttributeManager().GetLeader() );
            GetPassivenessManager().UnInitPassivitySkillTree( GetAttributeManager().GetLeader() );
            // Undoes the resource registration from init for the same 40 ids.
            for (var i = 0; i < 40; i++)
            {
                BattleSkillsManager.Instance.initBattleSkillsResData(5002_0000+i,false, GetAttributeManager().GetLeader(), GetAttributeManager().GetCamp(), null);
            }

        }

        public override void SetPause( bool iPause)
        {
            // Pausing is handled entirely by CUnit; the methods in this class check GetPause
            // themselves.
            base.SetPause( iPause);
        }

        public override bool ShowVictory()
        {
            // The base result is discarded and true is returned.
            base.ShowVictory();
            return true;
        }

        public override void MoveAgent( Vector3 targetPosition, MoveType moveType)
        {
            base.MoveAgent( targetPosition, moveType);
        }

        /// <summary>
        /// Animation event. The int parameter is the skill ID and must be positive. If the ID is
        /// not an active skill, the string parameter is also looked up as an ID; a string that is
        /// not a number matches nothing. If neither matches, the shake value comes from the common
        /// addition skill.
        /// </summary>
        public void OnShakeCallBack(AnimationEvent nAnimationEvent)
        {
            // A non-positive int parameter ends the event with no shake.
            int skillid = nAnimationEvent.intParameter;
            if(skillid <= 0)
                return;
            string skillsid_Str = nAnimationEvent.stringParameter;
            bool isSkillID = false;
            if(GetInitiativenessManager().GetSkillsMap().ContainsKey( skillid ))
            {
                isSkillID = true;
            }
            if(!isSkillID)
            {
                // When the string ID matches, the values below are read using the string ID.
                int skillid_Parsed;
                if(int.TryParse( skillsid_Str, out skillid_Parsed ) && GetInitiativenessManager().GetSkillsMap().ContainsKey( skillid_Parsed ))
                {
                    isSkillID = true;
                    skillid = skillid_Parsed;
                }
            }
            // Both values come from the same source: the matched skill when the int or the parsed
            // string ID matched, otherwise the common addition skill.
            float _shake        = !isSkillID ? GetInitiativenessManager().GetCommonSkill_Addition()._shake : GetInitiativenessManager().GetSkillsMapContainsKey(skillid)._shake;
            float delay_shaking = !isSkillID ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_shakeTime : GetInitiativenessManager().GetSkillsMapContainsKey(skillid)._delay_shakeTime;
            // The shake runs only when its strength is at least 1 and the leader value is at least
            // 1; a strength of 0.5, for example, shakes nothing.
            if(_shake >= 1 && GetAttributeManager().GetLeader() >= 1)
            {
                // When the string parameter was the one that matched, the parsed ID is what gets
                // passed here.
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.OnShakeNow( _shake, this, skillid);
            }
        }

        /// <summary>
        /// Animation event that shows a skill name after floatParameter seconds. Unlike
        /// OnShakeCallBack, the string parameter is not tried as a fallback ID, so an int ID
        /// outside the skill map shows the common addition skill's name.
        /// </summary>
        public void OnSkillName(AnimationEvent nAnimationEvent)
        {
            int skillid = nAnimationEvent.intParameter;
            // Non-positive IDs are ignored, so the name is not shown.
            if(skillid <= 0)
                return;
            bool isSkillID = false;
            if(GetInitiativenessManager().GetSkillsMap().ContainsKey( skillid ))
            {
                isSkillID = true;
            }
            string skillname_Str = nAnimationEvent.stringParameter;
            float delay_skillName = nAnimationEvent.floatParameter;
            SetSkillName( !isSkillID ? GetInitiativenessManager().GetCommonSkill_Addition() : GetInitiativenessManager().GetSkillsMap()[skillid], delay_skillName);
        }

        /// <summary>
        /// 角色攻击
        /// </summary>
        public override bool PlayAttack( CUnit unit, bool iCase, int nSelect )
        {
            // Each failed check returns false before any state changes: paused, dead, unable to
            // move, in the middle of a skill, or not allowed by the caller.
            if(GetAttributeManager().GetPause())
            {
                return false;
            }
            if(UnitIsDead())
            {
                return false;
            }
            if(Unmovable())
            {
                return false;
            }
            if(iActionSkilling)
            {
                return false;
            }
            if(!iCase)
            {
                return false;
            }
            // The attack timer and the current skill id are reset before the queue is filled, and
            // this happens even when unit is null.
            GetInitiativenessManager().SetAtkCurTime( 0.0f );
            GetInitiativenessManager().SetSkillIDCur( 0 );
            
            // A null target still returns true but queues nothing and does not start the cooldown.
            if( unit != null )
            {
                //攻击计时，用于技能CD时间
                m_countDowm_Atk = 0.0f;
                m_iAttack = true;

                float fActionSpeed = GetAttributeManager().GetActionSpeed();
                float hiter_delayTime     = GetInitiativenessManager().GetCommonSkill()._delay_logic;
                // The delay shrinks with action speed: a 0.6 s delay at speed 1.5 becomes 0.4 s.
                // This is a float division, so a speed of 0 gives an infinite delay.
                hiter_delayTime /= fActionSpeed;

                List< BattleSkillInfo > battleSkillInfoVecTemList = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
                // One pooled hit is queued per effect of the common skill, all with the same
                // target and delay. Attack_IE_Update handles them one after another, and each of
                // them arms, animates and fires in turn.
                for( int i = 0; i < battleSkillInfoVecTemList.Count; i++ )
                {
                    BattleSkillInfo battleSkillInfoVecTem = battleSkillInfoVecTemList[ i ];
                    Hiter hiter = m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetHiterPrefabToPool();
                    hiter._hiter = unit;
                    hiter._sid = GetInitiativenessManager().GetCommonSkill()._sid;
                    hiter._additionID = nSelect;
                    // The ID is advanced before it is read, so every queued hit gets a fresh ID,
                    // and the last one is what BreakInCommonAttack later matches.
                    GetInitiativenessManager().UpdateHiterID( 1 );
                    hiter._hiterID = GetInitiativenessManager().GetHiterID();
                    hiter._iBreakin = false;
                    hiter.iAction = false;
                    //攻击出手时间，最终以动画到播放状态，触发才会进行响应
                    hiter._delayTime = nSelect < 0f ? hiter_delayTime : 0.0f;
                    hiter._battleSkillInfo = battleSkillInfoVecTem;
                    m_hiterList.Add( hiter );
                }
            }
            return true;
        }


        public void PlayAttackRandom( CUnit unit, bool iCase, int nSelect, string action_1, string action_2 )
        {
            // The first clip name is used when Util.Random returns 0 or the leader value is 0;
            // otherwise the second is played.
            int indexFace = Util.Random( 0, 2 );
            if(indexFace == 0 || GetAttributeManager().GetLeader() == 0)
            {
                base.PlayAttack( unit, iCase, nSelect, action_1 );
            }
            else
            {
                base.PlayAttack( unit, iCase, nSelect, action_2 );
            }
        }

        public override Dictionary< int, BattleSequenceSkillInfo > Skill_Unit_List()
        {
            // Returns the unit's skill map directly; GetMultipleSkillRadius, CreateSummom and
            // multiple_Skill_IE index into it by skill id.
            return GetInitiativenessManager().GetSkillsMap();
        }

        public override int Get_Unit_CD_Time( int sid)
        {
            // Cooldown lookups are delegated to the initiative manager by skill id.
            return GetInitiativenessManager().Get_Unit_CD_Time( sid );
        }

        public override int Get_Unit_CD_Time_Cur( int sid)
        {
            return GetInitiativenessManager().Get_Unit_CD_Time_Cur( sid );
        }

        /// <summary>
        /// Casts a skill from the global BattleSkillsManager table instead of the unit's own map.
        /// There are no pause, death, lock or cooldown checks, and the coroutines it starts are not
        /// recorded, so BreakInSkill cannot stop them. An unknown id returns false; a known id
        /// returns true even when its type is not Initiative and nothing is scheduled.
        /// </summary>
        public override bool UseSkill_Unit_Morale( int _sid, CUnit nUnit)
        {
            if(!BattleSkillsManager.Instance.BattleSequenceSkillInfoDic.ContainsKey( _sid ))
            {
                return false;
            }
            //技能类型// SkillsType                    utype;////
            SkillsType         _skillsType         = (SkillsType)BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[ _sid ]._utype;
            //CD时间// int                           cd;////
            int                _cd                 = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[ _sid ]._cd;
            //CD类型// int                           cdtype;////
            int                _cdType             = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[ _sid ]._cdtype;
            //间隔时间//  float                       intervalTime;//
            float              _intervalTime       = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[ _sid ]._intervalTime;
            //技能详细效果// List< BattleSkillInfo >     battleSkillInfoVec; ////
            List< BattleSkillInfo > battleSkillInfoVec = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[ _sid ]._battleSkillInfoVec;

            //出手时间// float                       delay_logic; //可配置，动作停留X秒，出手//
            float         delay_logic      = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[ _sid ]._delay_logic;
            //特效时间// int effectTime; //目标动画播放时间，立即播放0，X秒后播放类似军神//
            int           _sEffectTime     = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[ _sid ]._sEffectTime;

            List<float>    _intervalTimeList   = BattleSkillsManager.Instance.BattleSequenceSkillInfoDic[ _sid ]._intervalTimeList;

            // nUnit is dereferenced here, so it has to be non-null. Its position is captured once,
            // and every effect of this cast aims at that point even if the unit moves.
            Vector3             targetPosition = nUnit.gameObject.transform.position;
            if(_skillsType == SkillsType.Initiative)
            {
                for( int i = 0; i < battleSkillInfoVec.Count; i++ )
                {
                    BattleSkillInfo battleSkillInfo = battleSkillInfoVec[ i ];
                    // Without a per-effect timing list that covers every effect, effects are
                    // spaced by the interval: an interval of 0.3 and a delay of 0.5 give 0.5, 0.8
                    // and 1.1 s. Only effects whose index is at most _sEffectTime play visuals, so
                    // 0 shows the first effect alone.
                    if(_intervalTimeList == null || _intervalTimeList.Count <= 0 || battleSkillInfoVec.Count > _intervalTimeList.Count)
                    {
                        StartCoroutine( UseSkill__Base_IE( battleSkillInfo, nUnit, targetPosition, i * _intervalTime + delay_logic, i, i <= _sEffectTime ) );
                    }
                    else
                    {
                        StartCoroutine( UseSkill__Base_IE( battleSkillInfo, nUnit, targetPosition, _intervalTimeList[ i ] + delay_logic, i, i <= _sEffectTime ) );
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 使用技能
        /// </summary>
        public override bool UseSkill_Unit( int _sid, CUnit nUnit, int nSelect, bool iAction = true, string nActionName = null )
        {
            // A paused unit returns false before any skill data is read.
            if(GetAttributeManager().GetPause())
            {
                return false;
            }
            // The unit's own map supplies every field below when it has _sid. Otherwise the common
            // addition skill supplies all of them, so an unknown _sid casts the addition skill.
            bool iHaveSkill = false;
            if(GetInitiativenessManager().GetSkillsMap().ContainsKey( _sid ))
            {
                iHaveSkill = true;
            }
            // A disabled skill from the unit's map is refused; the addition fallback is not
            // checked for this.
            if( iHaveSkill && !GetInitiativenessManager().GetSkillsMap()[_sid]._enable)
            {
                UnityEngine.Debug.Log(@"Skill is Disenable<------------------------");
                return false;
            }

            // ForceConjure lets a skill ignore immobility here and the skill lock below.
            if( Unmovable() && !GetInitiativenessManager().ForceConjure( _sid ) )
            {
                return false;
            }

            if(iActionSkilling && !GetInitiativenessManager().ForceConjure( _sid ))
            {
                UnityEngine.Debug.Log(@"Skill is playing<------------------------");
                return false;
            }
            if(UnitIsDead())
            {
                UnityEngine.Debug.Log(@"unit is dead<------------------------");
                return false;
            }

            //技能类型// SkillsType                    utype;////
            SkillsType _skillsType = (SkillsType)(!iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._utype : GetInitiativenessManager().GetSkillsMap()[_sid]._utype);//获取技能类型
            //CD时间// int                           cd;////
            int cd = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._cd : GetInitiativenessManager().GetSkillsMap()[_sid]._cd;//获取技能CD
            //CD类型// int                           cdtype;////
            int _cdType = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._cdtype : GetInitiativenessManager().GetSkillsMap()[_sid]._cdtype;//获取技能CD类型1主动技；2普通攻击
            // A CD type of 6 is replaced by the skill id, so the cooldown is looked up under that
            // skill's own key; a skill with sid 3001 and type 6, for example, checks
            // SkillsCDMap[3001].
            _cdType = _cdType != 6 ? _cdType : _sid;
            //技能攻击动画// string                        actionName;//
            string _actionName = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionName : GetInitiativenessManager().GetSkillsMap()[_sid]._actionName;//获取技能攻击动画
            //间隔时间//  float                       intervalTime;//
            float _intervalTime = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTime : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTime;//处理时间间隔
            //技能详细效果// List< BattleSkillInfo >     battleSkillInfoVec; ////
            List< BattleSkillInfo > battleSkillInfoVec = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._battleSkillInfoVec : GetInitiativenessManager().GetSkillsMap()[_sid]._battleSkillInfoVec;//获取技能详细效果
            //出手时间// float                       delay_logic; //可配置，动作停留X秒，出手//
            float delay_logic = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._delay_logic : GetInitiativenessManager().GetSkillsMap()[_sid]._delay_logic;//出手时间
            //准备-抬手阶段// float         actionTime_1; //特效目标参数1 (暗夜结界需要)//
            float actionTime_1 = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_1 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_1;//准备-抬手阶段
            //攻击-释放阶段// float         actionTime_2; //特效目标参数2//
            float actionTime_2 = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_2 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_2;//攻击-释放阶段
            //收工阶段// float           actionTime_3; //特效目标参数3//
            float actionTime_3 = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._actionTime_3 : GetInitiativenessManager().GetSkillsMap()[_sid]._actionTime_3;
            //特效时间// int effectTime; //目标动画播放时间，立即播放0，X秒后播放类似军神//
            int _sEffectTime = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._sEffectTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sEffectTime;

            string _immuneBufInfo       = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfo : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfo;
            int _immuneBufInfoAction    = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._immuneBufInfoAction : GetInitiativenessManager().GetSkillsMap()[_sid]._immuneBufInfoAction;
            List<float> _intervalTimeList   = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._intervalTimeList : GetInitiativenessManager().GetSkillsMap()[_sid]._intervalTimeList;
            int _moveType               = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._moveType : GetInitiativenessManager().GetSkillsMap()[_sid]._moveType;

            float _sustainTime          = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._sustainTime : GetInitiativenessManager().GetSkillsMap()[_sid]._sustainTime;
            int _summonCount            = !iHaveSkill ? GetInitiativenessManager().GetCommonSkill_Addition()._summonCount : GetInitiativenessManager().GetSkillsMap()[_sid]._summonCount;

            // The cast goes ahead when the CD entry exists with curTime <= 0, or when the CD type
            // is 0, which needs no entry. Because && binds tighter than ||, a type 0 passes even
            // without an entry. A missing entry for any other type skips the cast, but the method
            // still returns true.
            if(GetInitiativenessManager().GetSkillsCDMap().ContainsKey( _cdType ) || _cdType == 0)
            {
                bool iHaveDicKey                = GetInitiativenessManager().GetSkillsCDMap().ContainsKey( _cdType );
                CDStruct needRemoveCDStructTem = null;
                if(iHaveDicKey)
                {
                    needRemoveCDStructTem = GetInitiativenessManager().GetSkillsCDMap()[ _cdType ];
                }
                if( needRemoveCDStructTem != null && needRemoveCDStructTem.curTime <= 0 ||
                   _cdType == 0 )
                {
                    //可以释放技能
                    if(!iActionSkilling)
                    {
                        // Handles are cleared only when no cast is running, so a forced cast on
                        // top of another keeps the earlier handles for BreakInSkill to stop.
                        m_skillHiteList.Clear();
                    }

                    // Addition casts speed up with action speed: at speed 2, a delay_logic of 0.4
                    // becomes 0.2 and each phase time halves.
                    if(_skillsType == SkillsType.Initiative_Addition)
                    {
                        float fActionSpeed = GetAttributeManager().GetActionSpeed();
                        actionTime_1 /= GetAttributeManager().GetActionSpeed();
                        actionTime_2 /= GetAttributeManager().GetActionSpeed();
                        actionTime_3 /= GetAttributeManager().GetActionSpeed();
                        delay_logic  /= GetAttributeManager().GetActionSpeed();
                        _intervalTime   /= GetAttributeManager().GetActionSpeed();
                    }

                    Coroutine iem_Coroutine = null;
                    //计算免疫BUF起效，running
                    if(_immuneBufInfo != null && !_immuneBufInfo.Equals("null"))
                    {
                        // An immune buff string of "null" counts as none. The buff applies at once
                        // when _immuneBufInfoAction is 1 or there is no wind-up; otherwise a
                        // recorded coroutine applies it after actionTime_1, so BreakInSkill can
                        // cancel it.
                        if(_immuneBufInfoAction == 1 || actionTime_1 <= 0)
                        {
                            SetImmuneBuf(_immuneBufInfo, true, actionTime_2, _sid);
                        }else
                        {
                            iem_Coroutine = StartCoroutine( SetImmuneBuf( _immuneBufInfo, true, actionTime_1, _sid, actionTime_2 ) );
                            m_skillHiteList.Add( iem_Coroutine );
                        }
                    }
                    // This lock is what blocks other casts and normal attacks. The coroutine ends
                    // it after wind-up plus release time; a cast with no action name that does not
                    // move drops it at once, a moving one keeps it until its move ends. If no such
                    // coroutine starts for a type that is not listed, the lock stays until
                    // BreakInSkill clears it.
                    iActionSkilling = true;
                    Coroutine actionAnim_Coroutine = null;
                    // When the caller passes iAction false, no animation is played and no current
                    // skill id is set, and the lock is dropped again further down.
                    if(iAction)
                    {
                        //技能CD
                        GetInitiativenessManager().SetSkillIDCur( _sid );
                        // An action name of "null" counts as no animation.
                        if(_actionName != null && !_actionName.Equals( "null" ))
                        {
                            if(_skillsType == SkillsType.Initiative_Addition)
                            {
                                // For addition skills the wind-up is the normal-attack cooldown in
                                // seconds, which replaces the speed-scaled value above: 1200 ms
                                // gives 1.2 s.
                                actionTime_1 = GetInitiativenessManager().GetCommonAtkCD() * 1.0f/ 1000.0f;
                            }
                            GetStatusManager().ChangeAnimation( _actionName, actionTime_1);
                            // Initiative, Summon_Skill and forcibly casts get the timer that ends
                            // the lock after the wind-up plus the release time; with 0.3 and 0.5,
                            // for example, it ends after about 0.8 s of fixed steps.
                            switch(_skillsType)
                            {
                            case SkillsType.Initiative:
                            case SkillsType.Summon_Skill:
                            {
                                actionAnim_Coroutine = StartCoroutine( UseSkill_Unit_Callback_Action( _actionName, actionTime_1 + actionTime_2, _sid));
                                m_skillHiteList.Add( actionAnim_Coroutine );
                                break;
                            }
                            // For the remaining types, such as Initiative_Addition, the lock can
                            // also be released when Common_Attack_Callback finishes a
                            // normal-attack cooldown.
                            default:
                            {
                                if(_skillsType == SkillsType.forcibly)
                                {
                                    actionAnim_Coroutine = StartCoroutine( UseSkill_Unit_Callback_Action( _actionName, actionTime_1 + actionTime_2, _sid));
                                    m_skillHiteList.Add( actionAnim_Coroutine );
                                }
                                break;
                            }
                            }
                        }
                        else if(_moveType == 0)
                        {
                            iActionSkilling = false;
                        }
                    }
                    else
                    {
                        iActionSkilling = false;
                    }
                    //真正施放技能
                    Vector3           targetPosition    = nUnit.gameObject.transform.position;

                    // An addition cast runs only the one effect selected by nSelect. An index
                    // outside the list, such as -1, or 3 for a list of three, schedules nothing,
                    // but the lock and the CD bookkeeping below still apply.
                    if(_skillsType == SkillsType.Initiative_Addition)
                    {
                        if( nSelect < battleSkillInfoVec.Count && nSelect >= 0)
                        {
                            BattleSkillInfo battleSkillInfo = battleSkillInfoVec[ nSelect ];
                            // The interval term is multiplied by 0, so the effect waits only for
                            // delay_logic, and its visual is not limited by _sEffectTime.
                            Coroutine logicm_Coroutine = StartCoroutine( UseSkill__Base_IE( battleSkillInfo, nUnit, targetPosition, 0 * _intervalTime + delay_logic, nSelect, true));
                            m_skillHiteList.Add( logicm_Coroutine );
                        }
                    }
                    else
                    {

                        if(_skillsType == SkillsType.Summon_Skill)
                        {
                            // This reads GetSkillsMap()[_sid] directly, so a summon requires _sid
                            // to be in the unit's own map; the addition fallback is not used here.
                            var Summon_Skill_IE_Coroutine = StartCoroutine( CreateSummom(_summonCount,this,GetInitiativenessManager().GetSkillsMap()[_sid], nUnit, targetPosition, _sustainTime, delay_logic ));
                            m_skillHiteList.Add(Summon_Skill_IE_Coroutine);
                        }
                        else
                        {
                            // The skill timer is raised to at least the number of effects times
                            // the interval, and never lowered here. Example: 3 effects × 0.25 s
                            // gives 0.75 s; FixedUpdate then counts it down.
                            float logicTem = battleSkillInfoVec.Count *  _intervalTime;
                            _skillTime = _skillTime <= logicTem ? logicTem : _skillTime;
                            for( int i = 0; i < battleSkillInfoVec.Count; i++ )
                            {
                                BattleSkillInfo battleSkillInfo = battleSkillInfoVec[ i ];
                                // Uses the same spacing rule as UseSkill_Unit_Morale: per-effect
                                // list entries when the list covers every effect, and evenly
                                // spaced intervals otherwise.
                                if(_intervalTimeList == null || _intervalTimeList.Count <= 0 || battleSkillInfoVec.Count > _intervalTimeList.Count)
                                {

                                    Coroutine logicm_Coroutine = StartCoroutine( UseSkill__Base_IE( battleSkillInfo, nUnit, targetPosition, i * _intervalTime + delay_logic, i, (i <= _sEffectTime) ) );
                                    m_skillHiteList.Add( logicm_Coroutine );
                                }
                                else
                                {
                                    Coroutine logicm_Coroutine = StartCoroutine( UseSkill__Base_IE( battleSkillInfo, nUnit, targetPosition, _intervalTimeList[ i ] + delay_logic, i, (i <= _sEffectTime) ) );
                                    m_skillHiteList.Add( logicm_Coroutine );
                                }
                            }
                        }

                    }

                    Dictionary< int, BattleSequenceSkillInfo > BattleSequenceSkillInfoDicCopy = GetInitiativenessManager().GetSkillsMap();
                    // m_iAttack and m_countDowm_Atk are passed by reference, so this call can
                    // change the normal-attack cooldown state.
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Condition( iHaveSkill, ref BattleSequenceSkillInfoDicCopy, _sid, ref m_iAttack, ref m_countDowm_Atk, this);
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Unit_Strang( iHaveSkill, ref BattleSequenceSkillInfoDicCopy, _sid,  this);

                    // The skill's current CD time is updated with zero values after the cast has
                    // been scheduled.
                    GetInitiativenessManager().Update_Unit_CD_Time_Cur( _sid, 0.0f, 0);
                }
            }
            // True is returned whenever the early checks pass, including when the cooldown check
            // skipped the cast, so callers cannot tell a cast from a blocked one by this value.
            return true;
        }

        /// <summary>
        /// After the delay has been converted to a number of fixed steps, the summon is placed on
        /// the main target first. Then up to count minus 1 more enemies in range get one, skipping
        /// dead units, the caster's own camp, the main target and units of the wrong destination
        /// type. With count 3, the main target and at most 2 others are summoned on; with a count
        /// of 1 or less, only the main target.
        /// </summary>
        private IEnumerator CreateSummom(int count, CUnit nParent, BattleSequenceSkillInfo nBattleSequenceSkillInfo,CUnit nTargetUnit,Vector3 targetPosition, float lifeTime, float delay)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }   
            bool nSkip = GetAttributeManager().GetSkip();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this,nBattleSequenceSkillInfo,nTargetUnit, targetPosition, lifeTime, nSkip);
            m_multipleTargetDic.Clear();
            // A configured radius of 9999 or more means "use attack distance"; the caster's own
            // radius is added so range is measured from its edge.
            float collectionRadius = GetMultipleSkillRadius(nBattleSequenceSkillInfo._sid);
            collectionRadius += GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            // The count starts at 1 because the main target has already been served.
            int curCount = 1;
            var desType = (DesType)Skill_Unit_List()[nBattleSequenceSkillInfo._sid]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (KeyValuePair<uint, CUnit> kv in m_multipleTargetDic)
                {
                    CUnit otherUnit = kv.Value;
                    if (otherUnit.UnitIsDead() ||otherUnit.GetAttributeManager().GetCamp() == GetAttributeManager().GetCamp() 
                        || otherUnit.GetAttributeManager().GetUID() == nTargetUnit.GetAttributeManager().GetUID()
                        || !otherUnit.IsFindDestType(desType))
                        continue;
                    if (curCount < count)
                    {
                        curCount++;
                        m_battleManager.GetBattlefieldLodgic().m_skillLogic.UseSkill_Summon(this,nBattleSequenceSkillInfo,otherUnit, otherUnit.transform.position, lifeTime, nSkip);
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Works like CreateSummom, but applies the skill logic instead of a summon. The main
        /// target is unit, the excluded id comes from obj, and the cap is the effect's
        /// _multipleCount. The radius and destination type come from m_curSkillId rather than a
        /// parameter, so that id has to be in the skill map when this runs.
        /// </summary>
        private IEnumerator multiple_Skill_IE( CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo battleSkillInfo, string modeName, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }   
            
            StartCoroutine( Logic_IE( unit, targetPositon, false, battleSkillInfo, 0.0f, nIndex) );
            m_multipleTargetDic.Clear();
            float collectionRadius = GetMultipleSkillRadius(m_curSkillId);
            collectionRadius += GetAttributeManager().GetRadius();
            DetectionRoundObject(collectionRadius, ref m_multipleTargetDic);
            int curCount = 1;
            var desType = (DesType)Skill_Unit_List()[m_curSkillId]._destinationType;
            if (m_multipleTargetDic != null && m_multipleTargetDic.Count > 0)
            {
                foreach (KeyValuePair<uint, CUnit> kv in m_multipleTargetDic)
                {
                    CUnit otherUnit = kv.Value;
                    if (otherUnit.UnitIsDead() ||otherUnit.GetAttributeManager().GetCamp() == GetAttributeManager().GetCamp()
                        || otherUnit.GetAttributeManager().GetUID() == obj.GetAttributeManager().GetUID()
                        || !otherUnit.IsFindDestType(desType))
                        continue;
                    // A _multipleCount of 2 adds one extra target; a value of 1 or less adds none.
                    if (curCount < battleSkillInfo._multipleCount)
                    {
                        curCount++;
                        StartCoroutine( Logic_IE( otherUnit, otherUnit.gameObject.transform.position, false , battleSkillInfo, 0.0f, nIndex) );
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the skill's configured radius, or the attack distance when the value is at or
        /// above 9999: a radius of 9999 with an attack distance of 6 gives 6. The skill id has to
        /// be in the unit's skill map.
        /// </summary>
        public float GetMultipleSkillRadius(int _skillId)
        {
            float radius = Skill_Unit_List()[_skillId]._radius;
            if (radius >= 9999f)
            {
                radius = GetAttributeManager().GetAttackDistance();
            }
            return radius;
        }

        /// <summary>
        /// 对怪物周围敌人进行搜索
        /// </summary>
        private void DetectionRoundObject(float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            // The dictionary is emptied first, then filled with the objects found around the
            // caster's own position, collected from the front anchor.
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(transform.position, 0, radius,
                ref nDictObj, gameObject, 0, 0, CollectionAnchors.Front);
        }

        /// <summary>
        /// Runs when a normal-attack projectile arrives. Damage is not applied here; it only
        /// returns the oldest entry of m_hiterList_Remove to the pool, at most one per call, and
        /// returns true.
        /// </summary>
        public override bool Atk_Projectile_Callback( int sid, int nSelect, CUnit m_target, Vector3 targetPos )
        {
            if(m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                var hiter_Tem = m_hiterList_Remove[ 0 ];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool( ref hiter_Tem);
                m_hiterList_Remove.Remove(hiter_Tem);
            }
            return true;
        }

        public override bool Common_Atk_Callback( int id, GameObject target )
        {

            if(!UnitIsDead() && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                // The id and target are not used; the unit goes back to fight idle unless it is
                // dead or the battle is over.
                GetStatusManager().PlayFightIdle( GetAttributeManager().GetSkip());
            }
            return true;

        }

        public override bool Update_Unit_Skill_Passiveness_Status( ref PassiveResults results)
        {
            // The base result is computed for its side effects but not used; _enable is set to
            // true and true is returned.
            bool result = base.Update_Unit_Skill_Passiveness_Status( ref results);

            bool eq = false;
            eq = true;

            results._enable = eq;
            return eq;
        }

        /// <summary>
        /// Adds or removes one passive flag by key. An add needs operation set, the key absent and
        /// the result enabled; it records the result id and updates the skill, the passive state
        /// and the manager's flags. A removal needs the key present. Adding a key that is already
        /// there, or removing one that is absent, returns false and changes nothing.
        /// </summary>
        public override bool Mark_Unit_Skill_Passiveness_Flag( int psid, ulong key, PassiveResults result, bool operation, bool isShowEffect )
        {
            if(!GetPassivenessManager().IsPassivenessFlagExist())
            {
                return false;
            }
            // This sets result._enable to true, so the enable condition of the add branch holds
            // whenever operation is set and the key is new.
            Update_Unit_Skill_Passiveness_Status(ref result);
            if(operation && !GetPassivenessManager().GetpassivenessFlagDic().ContainsKey( key ) && result._enable)
            {
                GetPassivenessManager().GetpassivenessFlagDic().Add( key, result._rid );
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, true);
                GetPassivenessManager().SetPassiveness(key, result, true);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag( psid, key, result, true, isShowEffect);
                return true;
            }
            else if(!operation && GetPassivenessManager().GetpassivenessFlagDic().ContainsKey( key ))
            {
                bool bResult = GetPassivenessManager().GetpassivenessFlagDic().Remove( key );
                GetPassivenessManager().UpdateOneSkill_By_Passiveness(key, result, false);
                GetPassivenessManager().SetPassiveness(key, result, false);
                GetPassivenessManager().Mark_Unit_Skill_Passiveness_Flag( psid, key, result, false, isShowEffect);
                return bResult;
            }
            return false;
        }

        public override bool UseSkill_Projectile_Callback( BattleSkillInfo battleSkillInfo, CUnit m_target, Vector3 m_targetPos, int nIndex )
        {
            // Runs when a skill projectile arrives. The base handling runs first, then the
            // effect's logic is applied at the hit point with the shared target dictionaries.
            base.UseSkill_Projectile_Callback(battleSkillInfo, m_target, m_targetPos, nIndex);

            string modeName = battleSkillInfo._modeName;
            STarget _target = (STarget)battleSkillInfo._sTarget;
            if(m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( m_target, m_targetPos, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex, null);
            }

            if(m_hiterList_Remove != null && m_hiterList_Remove.Count > 0)
            {
                var hiter_Tem = m_hiterList_Remove[ 0 ];
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.ReturnHiterPrefabToPool( ref hiter_Tem);
                m_hiterList_Remove.Remove(hiter_Tem);
            }

            bool nSkip                                = GetAttributeManager().GetSkip();
            // A missing or "null" model name, or skip mode, ends here without showing an effect.
            if(modeName == null || modeName.Equals( "null" ) || nSkip)
            {

                return true;
            }
            // The effect is shown at once; the delay argument is not used by
            // PlaySkill_TakeHand_Course.
            PlaySkill_TakeHand_Course( m_target, m_targetPos, _target, modeName, battleSkillInfo, 0.0f );

            return true;
        }

        public override void PlayHit()
        {
            base.PlayHit();
        }

        public override void StopAction( string message, bool isCompel = false)
        {
            // A paused unit ignores stop requests.
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            base.StopAction( message, isCompel);
        }

        /// <summary>
        /// 死亡
        /// </summary>
        public override void UnitDead()
        {
            // While paused, the death call is ignored entirely, so the base death handling does
            // not run.
            if(GetAttributeManager().GetPause())
            {
                return;
            }
            base.UnitDead();
        }

        /// <summary>
        /// Left empty on purpose; UpdateExt calls base.UpdateFightInfo directly.
        /// </summary>
        public override void UpdateFightInfo()
        {
        }

        public override bool Update_Unit_Skill_Passiveness()
        {
            // Returns false when there is no countdown data. Otherwise it walks every entry of
            // every inner dictionary and returns true, but the per-entry detail call only returns
            // true and changes nothing.
            if(!GetPassivenessManager().IsPassivitySkillCountDownExist())
            {
                return false;
            }
            var enumtor = GetPassivenessManager().GetPassivitySkillCountDownDic().GetEnumerator();
            while(enumtor.MoveNext())
            {
                var info_Part_SkillTree_Dic = enumtor.Current.Value;
                using(var info_Part_SkillTree_Dic_Enumtor = info_Part_SkillTree_Dic.GetEnumerator())
                {
                    while(info_Part_SkillTree_Dic_Enumtor.MoveNext())
                    {
                        Update_Unit_Skill_PassivenessDetail(info_Part_SkillTree_Dic_Enumtor.Current.Value);
                    }
                }
            }
            return true;
        }

        public bool Update_Unit_Skill_PassivenessDetail( PassiveResults info)
        {       
            return true;
        }

        public override bool UnitIsDead()
        {
            bool bReturn = base.UnitIsDead();
            return bReturn;
        }

        /// <summary>
        /// The parameter named _dictObj hides the field of the same name, so the grid query fills
        /// the caller's dictionary. It searches a circle around the unit's x and z.
        /// </summary>
        public override void CollectRoundAsObject( float radius, ref Dictionary< uint, CUnit > _dictObj)
        {
            m_battleManager.GetBattlefieldLodgic().GetBattleGridManager().CollectRound( transform.position.x,
                transform.position.z, radius, ref _dictObj, 0);
        }

        /// <summary>
        /// 开始执行技能释放
        /// </summary>
        /// <param name="actionName">动作明成</param>
        /// <param name="delay">延迟时间</param>
        private int m_actionSerial = 0;
        private IEnumerator UseSkill_Unit_Callback_Action( string actionName, float delay, int sid)
        {
            // Each start takes a new serial. After its wait, an older timer that sees a newer
            // serial exits without touching the lock. Example: cast A (serial 1, 0.8 s), then a
            // forced cast B at 0.5 s (serial 2, 0.8 s); at 0.8 s A sees 2 and quits, and B
            // releases the lock at about 1.3 s.
            int actionSerial = ++m_actionSerial;
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }                
            if(actionSerial != m_actionSerial)
            {
                yield break;
            }
            // Fight idle is played only if the lock is still held and the unit is alive in a
            // running battle; the lock itself is cleared in either case.
            if(!UnitIsDead() && iActionSkilling && !m_battleManager.GetBattlefieldLodgic().OverFight)
            {
                GetStatusManager().PlayFightIdle( true);
            }
            iActionSkilling = false;
        }

        private IEnumerator UseSkill__Base_IE( BattleSkillInfo battleSkillInfo, CUnit unit, Vector3 targetPositon, float delay, int nIndex, bool iPlayEffect )
        {
            //攻击特效配置（动作出手时间delay ）

            int delayFixedCount = 0;
            // Waits the given delay in fixed steps before anything about the effect is read.
            Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }   
            string modeName       = battleSkillInfo._modeName;
            string projectile = battleSkillInfo._projectile;
            STarget _target                         = (STarget)battleSkillInfo._sTarget;
            Trajectory _trajectory = (Trajectory)battleSkillInfo._trajectory;
            float _takeHandTime                 = battleSkillInfo._sDelay_takeHand;
            float _hithandTime                  = battleSkillInfo._sDelay_hithand;

            ScopeType _scope                        = (ScopeType)battleSkillInfo._scope;

            bool iContinue = true;
            // Single-target scopes need a target; with a null unit, this effect does nothing.
            if(_scope == ScopeType.Single || _scope == ScopeType.MultipleSingle)
            {
                if(unit == null)
                {
                    iContinue = false;
                }
            }

            if(iContinue)
            {
                switch(_trajectory)
                {
                // The logic lands after the take-hand plus hit-hand time, and the visual after
                // take-hand alone: with 0.2 and 0.1, the visual shows at 0.2 s and the damage at
                // 0.3 s. The logic waits in fixed steps while the visual uses WaitForSeconds.
                case Trajectory.Common:
                case Trajectory.MultipleBullet:
                {
                    StartCoroutine( Logic_IE( unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex ) );
                    bool nSkip = GetAttributeManager().GetSkip();
                    // The visual is skipped when there is no model name or it is "null", when this
                    // effect index is not a visual one, or in skip mode.
                    if(!(modeName == null || modeName.Equals( "null" ) || !iPlayEffect || nSkip))
                    {
                        StartCoroutine( PlaySkill_TakeHand_Course_IE( unit, targetPositon, _target, modeName, battleSkillInfo, _takeHandTime ) );
                    }
                    break;
                }
                case Trajectory.Bullet:
                {
                    // The projectile name is passed as modeName as well; Shoot_Skill_IE uses it
                    // unless it is "null".
                    StartCoroutine( Shoot_Skill_IE( this, unit, targetPositon, _takeHandTime, battleSkillInfo, projectile, nIndex ) );
                    break;
                }
                // Link and Disperse trajectories schedule nothing here.
                case Trajectory.Link:
                {
                    break;
                }
                case Trajectory.Disperse:
                {
                    break;
                }
                case Trajectory.HorizontalEmbattle:
                {
                    // Applies the effect to every living unit in the caster's row after the
                    // combined hand times.
                    StartCoroutine( CollectEmbattleUnit_IE( unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex ) );
                    break;
                }
                default:
                {
                    StartCoroutine( Logic_IE( unit, targetPositon, false, battleSkillInfo, _takeHandTime + _hithandTime, nIndex ) );
                    bool nSkip = GetAttributeManager().GetSkip();
                    if(!(modeName == null || modeName.Equals( "null" ) || !iPlayEffect || nSkip))
                    {
                        StartCoroutine( PlaySkill_TakeHand_Course_IE( unit, targetPositon, _target, modeName, battleSkillInfo, _takeHandTime ) );
                    }
                    break;
                }
                }
            }
        }

        /// <summary>
        /// Takes a pooled effect object and places it by target type, then schedules its return to
        /// the pool after the effect's _sustainTime. Nothing happens, and nothing is scheduled for
        /// return, when the pool has no object for the name or the unit is null. The delay
        /// parameter is not used.
        /// </summary>
        private void PlaySkill_TakeHand_Course( CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay )
        {
            //特效
            var aminationGO = BattlePrefabManager.Instance.GetBattlePoolObject( nameStr);

            if(aminationGO != null && unit != null)
            {
                if(_target == STarget.Other)//Other
                {
                    // For Other, the effect sits under the caster's parent at the target's x and
                    // z. Its height stays at the pooled object's current world y, because the
                    // target's y is multiplied by Vector3.zero.
                    aminationGO.transform.parent = this.transform.parent;
                    Vector3 normalPosition = aminationGO.transform.position.y * Vector3.up;
                    Vector3 offset = targetPositon.x * Vector3.right + targetPositon.y * Vector3.zero + targetPositon.z * Vector3.forward;
                    aminationGO.transform.position = offset + normalPosition;
                }
                else if(_target == STarget.Target && unit != null)
                {
                    // For Target, the effect is placed under the target's parent, and the target's
                    // world position is written as its local position.
                    Vector3 normalPosition = unit.transform.position;
                    aminationGO.transform.parent = unit.gameObject.transform.parent;
                    aminationGO.transform.localPosition = normalPosition;
                }
                else
                {
                    // Any other target type attaches the effect to the caster's child transform
                    // named "Bip", at its origin.
                    aminationGO.transform.parent = this.transform.Find(@"Bip").transform;
                    aminationGO.transform.localPosition = Vector3.zero;
                }

                float sustain_time = battleSkillInfo._sustainTime;

                StartCoroutine( ReturnSkill_IE( aminationGO, nameStr, sustain_time ) );
            }
        }


        private IEnumerator PlaySkill_TakeHand_Course_IE( CUnit unit, Vector3 targetPositon, STarget _target, string nameStr, BattleSkillInfo battleSkillInfo, float delay )
        {
            // The wait is in scaled seconds, unlike the fixed-step waits used for the logic.
            yield return Yielders.GetWaitForSeconds( delay );
            PlaySkill_TakeHand_Course( unit, targetPositon, _target, nameStr, battleSkillInfo, delay );
        }

        private IEnumerator UpdateAnimationStatus( GameObject obj, float delay, bool status)
        {
            //特效
            yield return Yielders.GetWaitForSeconds( delay );
            // Sets the object's active state after the scaled-time delay.
            obj.SetActive( status );
        }

        private IEnumerator ReturnSkill_IE( GameObject obj, string nameStr, float delay )
        {
            //特效
            yield return Yielders.GetWaitForSeconds( delay );
            // The object is returned under the same name key it was taken with.
            BattlePrefabManager.Instance.ReturnBattleObjectToPool( nameStr, obj );
        }

        /// <summary>
        /// Fires the normal-attack projectile from the queued hit's own effect of the common skill,
        /// from the configured sender offset. The addition ID is stored on the projectile so its
        /// callback can tell which kind of attack it was.
        /// </summary>
        public void Shoot_IE_Update_IE( CUnit objUnit, int _additionID, float delay, BattleSkillInfo hitSkillInfo )
        {
            List< BattleSkillInfo > battleSkillInfoVec = GetInitiativenessManager().GetCommonSkill()._battleSkillInfoVec;
            // If the common skill has no effects, nothing is fired, even though hitSkillInfo was
            // given.
            if(battleSkillInfoVec == null || battleSkillInfoVec.Count <= 0)
            {
                return;
            }
            BattleSkillInfo battleSkillInfo = hitSkillInfo;
            string nModeName = battleSkillInfo._projectile;
            CUnit nParent = this;
            bool nSkip = GetAttributeManager().GetSkip();
            // The muzzle offset is built from three configured components; for example X 0, Y 1.5,
            // Z 0.5 gives (0, 1.5, 0.5).
            Vector3 senderPoint = (Vector3.right * battleSkillInfo._senderPointX + Vector3.up * battleSkillInfo._senderPointY + Vector3.forward * battleSkillInfo._senderPointZ);
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(nModeName);
            // The projectile aims at the target's current position. IndexOf gives the hit's
            // position in the common skill list, or -1 when the effect is not in it. The delay
            // parameter is not used.
            projectile.CreateOneMagicBall( nParent, objUnit, objUnit.gameObject.transform.position, m_bulletAngle, m_bulletSpeed, nModeName, m_battleManager, battleSkillInfo, GetInitiativenessManager().GetCommonSkill(), false, battleSkillInfoVec.IndexOf( battleSkillInfo ), senderPoint, true, nSkip );
            projectile.SetAdditionID( _additionID );
            projectile.SetDelegate( this, @"CSuccubus" );
            // The projectile is added to the battlefield's list only when BFLogic is set.
            if(BFLogic)
            {
                BFLogic.AddOneCProjectile( projectile );
            }
        }

        /// <summary>
        /// Fires a skill projectile after a delay in fixed steps. A modeName other than "null"
        /// replaces the effect's own projectile name; this method calls Equals on modeName, so it
        /// has to be non-null.
        /// </summary>
        private IEnumerator Shoot_Skill_IE( CUnit unit, CUnit obj, Vector3 targetPositon, float delay, BattleSkillInfo nBattleSkillInfo, string modeName, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }   

            string nModeName = nBattleSkillInfo._projectile;
            if(!modeName.Equals( "null" ))
            {
                nModeName = modeName;
            }

            bool nSkip = GetAttributeManager().GetSkip();
            Vector3 senderPoint = (Vector3.right * nBattleSkillInfo._senderPointX + Vector3.up * nBattleSkillInfo._senderPointY + Vector3.forward * nBattleSkillInfo._senderPointZ);
            CProjectile projectile = BattlePrefabManager.Instance.GetBattlePoolObjectToOutScreen(nModeName);
            // Skill shots use m_SkillBulletAngle, not the normal-attack angle, and pass no common
            // skill.
            projectile.CreateOneMagicBall( unit, obj, targetPositon, m_SkillBulletAngle, m_bulletSpeed, nModeName, m_battleManager, nBattleSkillInfo, null, true, nIndex, senderPoint, false, nSkip );
            projectile.SetDelegate( this, @"CSuccubus" );
            if(BFLogic)
            {
                BFLogic.AddOneCProjectile( projectile );
            }
        }

        /// <summary>
        /// After the wait, applies the effect through Skill_Logic_IE. A null unit or a missing
        /// skill logic applies nothing. The shared _dictObj and _dictTroop serve as scratch for
        /// every caller.
        /// </summary>
        private IEnumerator Logic_IE( CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }   
            if(unit != null)
            {
                if(m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
                {
                    m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( unit, targetPositon, iCommon, battleSkillInfo, this, ref _dictObj, ref _dictTroop, nIndex, null);
                }
            }
        }

        /// <summary>
        /// Hits every living unit in the caster's row, with no camp filter. The row is (place id −
        /// 1) / 4, so places 1 to 4 are row 0 and places 5 to 8 are row 1. C# integer division
        /// truncates toward zero, so a place id of 0 also yields row 0 and passes the "&gt;= 0"
        /// test.
        /// </summary>
        private IEnumerator CollectEmbattleUnit_IE( CUnit unit, Vector3 targetPositon, bool iCommon, BattleSkillInfo battleSkillInfo, float delay, int nIndex)
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount( ref delayFixedCount, delay );
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }   
            // A caster that died during the wait applies nothing.
            if(!UnitIsDead())
            {
                int _placeId = GetAttributeManager().GetPlaceID();
                int _raw     = (_placeId - 1) / 4;
                Dictionary< uint, CUnit > battleUnitMap_Tem = m_battleManager.GetBattlefieldLodgic().GetBattleUnitMap();
                foreach(KeyValuePair< uint, CUnit > kv in battleUnitMap_Tem)
                {
                    CUnit unitObj = kv.Value;
                    if(unitObj.UnitIsDead())
                        continue;

                    int _placeId_Tem = unitObj.GetAttributeManager().GetPlaceID();
                    int _raw_Tem     = (_placeId_Tem - 1) / 4;

                    if(_raw == _raw_Tem && _raw_Tem >= 0)
                    {
                        StartCoroutine( Logic_IE( unitObj, unitObj.transform.position, false, battleSkillInfo, 0.0f, nIndex ) );
                    }
                }
            }
        }

        /// <summary>
        /// 判断被动树里面某个功能是否被配置了
        /// </summary>
        /// <param name="nPassiveResultsType">查询类型</param>
        /// <returns>0不存在</returns>
        public int JudgeStructDownFunction( ref int function_rid, PassiveResultsType nPassiveResultsType )
        {
            // 0 is returned when no passive data exists or nothing matches, and function_rid is
            // then left unchanged.
            int function = 0;
            if(!GetPassivenessManager().IsPassivityExist())
            {
                return 0;
            }
            foreach(KeyValuePair< int, BattleSequenceSkillInfo_Pas > item in GetPassivenessManager().GetPassivitySkillTreeDic())
            {
                BattleSequenceSkillInfo_Pas info = item.Value;
                if(info._passiveResultsList != null && info._passiveResultsList.Count > 0)
                {
                    for(int i = 0; i < info._passiveResultsList.Count; i++)
                    {
                        var prInfo = info._passiveResultsList[ i ];
                        if(prInfo._prType == (int)nPassiveResultsType)
                        {
                            function = info._psid;
                            function_rid = prInfo._rid;
                            // The break leaves only the inner loop, so a later passive that also
                            // matches overwrites both values; the result is the last match in
                            // dictionary order.
                            break;
                        }
                    }
                }
            }
            return function;
        }

        public override void UpdateHiterCallback( CUnit victim, WarriorType nTypeS )
        {
            // Same-camp victims are ignored before the base callback runs.
            CUnit parent = this;
            if(victim.GetAttributeManager().GetCamp() == parent.GetAttributeManager().GetCamp())
                return;
            base.UpdateHiterCallback( victim, nTypeS );
            // A null result means no counterattack passive part is found for the stored id, so no
            // counterattack runs.
            var m_Partinfo = GetPassivenessManager().PassivityContainsKey(m_CounterattackFunction);
            if(m_Partinfo ==  null)
            {
                return;
            }
            for( int m_Detailinfo = 0; m_Detailinfo < m_Partinfo._passiveResultsList.Count; m_Detailinfo++ )
            {
                var passiveResults = m_Partinfo._passiveResultsList[m_Detailinfo];
                // Every result whose rid matches the one stored by init starts a counter skill on
                // the victim 0.01 s later, using the result's _uidExtData as the effect.
                if(passiveResults._rid == m_CounterattackFunction_rid)
                {
                    StartCoroutine( UseCounteraSkill(victim, passiveResults._uidExtData, 0.01f ) );
                }
            }
        }

        /// <summary>
        /// The lifeTime argument is used as a delay in fixed steps. After it, the effect is applied
        /// at the victim's position at that moment, if skill logic is available.
        /// </summary>
        private IEnumerator UseCounteraSkill(CUnit victim, BattleSkillInfo battleSkillInfo, float lifeTime )
        {
            int delayFixedCount = 0;
            Yielders.GetFixedUpdateCount( ref delayFixedCount, lifeTime );
            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }                
            if(m_battleManager.GetBattlefieldLodgic().m_skillLogic != null)
            {
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE( victim, victim.transform.position, false, battleSkillInfo, this, ref _dictObj, ref _dictTroop, 0, null);
            }
        }
    }
}
