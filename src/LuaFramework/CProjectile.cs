/*
 * Drives one pooled battle projectile from launch to return: a Create method resets its state,
 * places and aims it, picks a movement mode and starts its effects, and FixedUpdate then advances
 * it on each physics step by dispatching on m_moveType to one of five UpdateMove routines. Homing
 * and bouncing shots fly an arc toward m_targetPos and report a hit on arrival through CommonHarm
 * or the delegate unit's callbacks. Straight, spreading and returning shots instead scan the area
 * around them through the battlefield skill logic at a fixed interval. The flags _iMove,
 * _iDisappear and _iOver and the timers m_startTime and m_mCountDown are shared by all modes, and
 * HitCallback reads the first two to tell a finished shot from a flying one. Finished shots linger
 * for m_destroyTime, hide their effects and go back to the prefab pool under m_modeName through
 * OnDestroySelf; SetPause freezes all of this.
 */
using UnityEngine;
using System.Collections.Generic;

namespace LuaFramework
{
    public partial class CProjectile : MonoBehaviour
    {
        /// <summary>
        /// m_modeName serves two purposes: it is the animator state that PlayEffect plays, and it
        /// is the key under which the object is handed back in OnDestroySelf and BreakIn.
        /// </summary>
        public string GetProjectileModeName()
        {
            return m_modeName;
        }

        /// <summary>
        /// Only the homing path (UpdateMove_0) and the bouncing path (UpdateMove_4) read m_follow;
        /// when it is false, they keep the aim point computed at launch.
        /// </summary>
        public void SetProjectileFollow(bool value)
        {
            m_follow = value;
        }

        /// <summary>
        /// Sets defaults once per instance; the Create methods overwrite most of them again, so
        /// each launch starts from known values.
        /// </summary>
        private void Awake()
        {
            mAddRadiusCurTime = 0.0f;
            mCurTime = 0.0f;
            mAngleSpeed = 0.0f;
            m_startTime = 0.0f;
            m_mCountDown = 0.0f;
            m_intervalUpdateTime = 0.1f;
            m_speed = 1.0f;
            _iPause = false;
            m_distanceToTarget = 1.0f;
            m_angle = 30.0f;
            m_arriveDistance = 0.5f;
            _iMove = false;
            _iOver = false;
            _dictObj = new Dictionary<uint, CUnit>();
            _dictTroop = new Dictionary<uint, CTroop>();
            m_addition = 0;
            m_destroyTime = 1.0f;
            m_commonSkill = null;
            m_enabled = false;
            // Child components are cached only once, here. The default GetComponentsInChildren
            // overloads include this object itself but skip children that are inactive at this
            // moment, so parts added later or inactive now are never touched by SetLayer or
            // PlayEffect.
            kids = this.gameObject.GetComponentsInChildren<Transform>();
            m_collisionUidDic = new Dictionary<uint, int>();
            mEffectAnimator = this.gameObject.GetComponentsInChildren<Animator>();
            mTrailRenderer = this.gameObject.GetComponentsInChildren<TrailRenderer>();
            string  name = gameObject.name;
            string  temp = "(Clone)";
            name =  name.Replace( temp ,string.Empty);
            // Only a particle system on the root object is cached; PlayEffect passes true to Play
            // and Stop so that child systems follow it.
            mParticleSystem = this.gameObject.GetComponent<ParticleSystem>();
            m_skipStatus = false;
            m_isArrive = false;
            m_comebackDelayTime = 0.0f;
            m_DisperseNum = 0;
            m_DisperseCur = 0;
            m_EffectSoundManager = this.gameObject.GetComponent<EffectSoundManager>();
            // mStartPos is the launch point whose height SetTargetPos and UpdateMove_0 compare
            // against; SetSelfPostion refreshes it.
            mStartPos = Vector3.zero;
        }

        /// <summary>
        /// Puts the flags into the same finished state a hit leaves them in, with m_enabled also
        /// cleared.
        /// </summary>
        private void OnDestroy()
        {
            _iOver = true;
            _iMove = false;
            _iDisappear = true;
            m_enabled = false;
        }

        /// <summary>
        /// Applies the layer to every transform cached in Awake; entries destroyed since then are
        /// passed over by the null checks.
        /// </summary>
        public void SetLayer( int layer)
        {
            if (kids != null)
            {
                foreach (Transform child in kids)
                {
                    if (null != child && null != child.gameObject)
                    {
                        child.gameObject.layer = layer;
                    }
                }

            }
        }

        private void Start()
        {

        }

        /// <summary>
        /// Launches a hero-owned shot placed in a sideways fan. The hero must be non-null, because
        /// its camp and transform are read without a check, and the method always returns true.
        /// </summary>
        public bool CreateOneAggressor(CHero hero, Vector3 targetPosition, SummonedObject nSummonedObject, string name, int randomNo, float space, BattleManager gameMgr, BattleSkillInfo nBattleSkillInfo, int nIndex, bool nSkip)
        {
            _dictObj.Clear();
            m_moveType = 1;
            m_modeName = name;
            m_hero = hero;
            m_speed = nSummonedObject._speed;
            m_lifeTime = nSummonedObject._lifeTime;
            m_summonedObjectType = nSummonedObject._summonedObjectType;
            m_sBattleSkillInfo = nSummonedObject._battleSkillInfo;
            m_radius = nSummonedObject._sRadius;
            m_rect = nSummonedObject._sRect;
            m_camp = hero.GetCamp();
            m_nocuity = (Nocuity)nBattleSkillInfo._nocuity;
            // Opposite-type nocuity makes the area scans look at the other camp, while any other
            // value scans the shooter's own camp. Only Own and Enemy are swapped, so a camp value
            // that is neither of them maps to Own.
            if (m_nocuity == Nocuity.Opposite || m_nocuity == Nocuity.Opposite_Harm_Friendly_Assist_Half)
                m_campNco = m_camp == (int)Camp.Own ? (int)Camp.Enemy : (int)Camp.Own;
            else
                m_campNco = m_camp;
            Quaternion qRotation = hero.gameObject.transform.rotation;
            this.transform.localRotation = qRotation;
            this.transform.position = targetPosition;
            // Placement, traced: start at targetPosition, step back along the hero's facing by the
            // target-to-hero distance, rise 1 unit, shift sideways by space per slot, then move
            // forward 10 units. The slot is randomNo minus (_sRandomMax % 2 + _sRandomMax / 2).
            // With _sRandomMax 5 that is randomNo - 3, so randomNo 1 gives -2 slots (to the hero's
            // left) and randomNo 5 gives +2.
            float distance = Vector3.Distance(targetPosition, hero.gameObject.transform.position);
            this.transform.position = this.transform.position + qRotation * Vector3.back * distance;
            this.transform.position = this.transform.position + Vector3.up ;
            int iUp = nSummonedObject._sRandomMax % 2;
            int iDown = nSummonedObject._sRandomMax / 2;
            int randomValue = randomNo - (iUp + iDown);
            this.transform.position = this.transform.position + qRotation * Vector3.right * space * randomValue;
            this.transform.position = this.transform.position + qRotation * Vector3.forward * 10f;

            // This flag block is the launch state that every UpdateMove path expects: moving,
            // visible, not finished, and with timers at zero.
            _iMove = true;
            _iDisappear = false;
            m_enabled = true;
            // Here m_destroyTime is the whole flight time, because the area-scanning UpdateMove
            // paths end the shot once m_startTime reaches it. In the homing launchers it is
            // instead the short linger after a hit.
            m_destroyTime = nSummonedObject._lifeTime;
            _iOver = false;
            m_startTime = 0.0f;
            m_mCountDown = 0.0f;
            m_intervalUpdateTime = 0.1f;
            m_battleManager = gameMgr;
            // nSkip true launches the shot with its visuals stopped and hidden; the shot still
            // moves and hits.
            PlayEffect(!nSkip);
            return true;
        }

        /// <summary>
        /// Homing launch at one target unit. It returns false if the sender or target is missing,
        /// but only after _dictObj, m_moveType, m_Index and m_modeName have already been
        /// overwritten.
        /// </summary>
        public bool CreateOneArrow(CUnit sender, CUnit unit, Vector3 targetPosition, float angle, float speed, string name, BattleManager gameMgr, BattleSkillInfo battleSkillInfo, BattleSequenceSkillInfo battleSequenceSkillInfo, bool iSkill, int nIndex, Vector3 senderPoint, bool follow = false, bool nSkip = false)
        {
            _dictObj.Clear();
            m_moveType = 0;
            m_Index = nIndex;
            m_modeName = name;
            if (null == sender || null == sender.gameObject)
                return false;
            if (null == unit || null == unit.gameObject)
                return false;
            m_camp = sender.GetAttributeManager().GetCamp();
            m_sender = sender;
            m_target = unit.gameObject;
            m_targetUnit = unit;
            // 子弹是否追踪目标的参数
            m_follow = follow;
            m_angle = angle;
            m_speed = speed;
            // Order matters. SetSelfPostion records mStartPos, which SetTargetPos uses to pick the
            // aim height. m_distanceToTarget must be computed after both, because UpdateMove_0
            // scales the arc by the current distance divided by this one.
            SetSelfPostion(sender, senderPoint);
            SetTargetPos();
            m_distanceToTarget = Vector3.Distance(this.transform.position, m_targetPos);
            this.transform.LookAt(m_targetPos);
            _iMove = true;
            _iDisappear = false;
            m_enabled = true;
            _iOver = false;
            m_startTime = 0.0f;
            m_mCountDown = 0.0f;
            m_intervalUpdateTime = 0.1f;
            m_battleManager = gameMgr;
            m_battleSkillInfo = battleSkillInfo;
            m_commonSkill = battleSequenceSkillInfo;
            iUseSkill = iSkill;
            m_addition = 0;
            // Short linger between the hit and the return to the pool, counted in UpdateMove_0's
            // finished branch.
            m_destroyTime = 0.03f;
            PlayEffect(!nSkip);
            return true;
        }

        //直飞滑行子弹
        public bool CreateOneArrowGoFront(CUnit sender, Vector3 targetPosition, SummonedObject nSummonedObject, string name, BattleManager gameMgr, BattleSkillInfo nBattleSkillInfo, int nIndex, bool nSkip)
        {
            // Launches a straight shot whose move mode comes from the summoned-object data. The
            // position comes from the sender plus _sendPoint, and targetPosition is not used.
            // Clearing m_collisionUidDic lets every unit be hit once again on this launch.
            _dictObj.Clear();
            m_collisionUidDic.Clear();
            m_moveType = nSummonedObject._moveType;
            m_modeName = name;
            if (null == sender || null == sender.gameObject)
                return false;
            m_sender = sender;
            m_speed = nSummonedObject._speed;
            m_lifeTime = nSummonedObject._lifeTime;
            m_summonedObjectType = nSummonedObject._summonedObjectType;
            m_sBattleSkillInfo = nSummonedObject._battleSkillInfo;
            m_radius = nSummonedObject._sRadius;
            m_rect = nSummonedObject._sRect;
            m_camp = sender.GetAttributeManager().GetCamp();
            // The nocuity here comes from the summoned object's own skill info, not from the
            // nBattleSkillInfo argument.
            m_nocuity = (Nocuity)m_sBattleSkillInfo._nocuity;
            if (m_nocuity == Nocuity.Opposite || m_nocuity == Nocuity.Opposite_Harm_Friendly_Assist_Half)
                m_campNco = m_camp == (int)Camp.Own ? (int)Camp.Enemy : (int)Camp.Own;
            else
                m_campNco = m_camp;
            SetSelfPostion(sender, nSummonedObject._sendPoint);
            // The heading is the sender's rotation with _localAngle degrees added to its yaw; for
            // example, sender yaw 90 and _localAngle -15 give a heading of 75.
            Quaternion qParent = sender.gameObject.transform.rotation;
            Vector3 saa = qParent.eulerAngles;
            Vector3 newSaa = saa + Vector3.up * nSummonedObject._localAngle;
            Quaternion newQRotation = qParent;
            newQRotation.eulerAngles = newSaa;
            this.transform.localRotation = newQRotation;

            _iMove = true;
            _iDisappear = false;
            m_enabled = true;
            m_destroyTime = nSummonedObject._lifeTime;
            _iOver = false;
            m_startTime = 0.0f;
            m_mCountDown = 0.0f;
            // Area modes scan every 0.05 s here instead of 0.1 s. m_comebackDelayTime is the pause
            // that UpdateMove_3 holds at the turning point before flying back.
            m_intervalUpdateTime = 0.05f;
            m_comebackDelayTime = 0.2f;
            m_battleManager = gameMgr;
            m_isArrive = false;
            // UpdateMove_3 ends the return flight once the shot is within m_radius plus this
            // radius of the sender, so it vanishes at the sender's edge rather than at its centre.
            m_targetRadius = sender.GetAttributeManager().GetRadius();
            if (null != m_EffectSoundManager)
            {
                m_EffectSoundManager.PlaySound();
            }
            PlayEffect(!nSkip);

            return true;
        }

        /// <summary>
        /// Same as the unit overload, except that the shot starts exactly at targetPosition and
        /// m_targetRadius is 0, so a return flight ends within m_radius of the hero.
        /// </summary>
        public bool CreateOneArrowGoFront(CHero sender, Vector3 targetPosition, SummonedObject nSummonedObject, string name, BattleManager gameMgr, BattleSkillInfo nBattleSkillInfo, int nIndex, bool nSkip)
        {
            _dictObj.Clear();
            m_collisionUidDic.Clear();
            m_moveType = nSummonedObject._moveType;
            m_modeName = name;
            if (null == sender || null == sender.gameObject)
                return false;
            m_hero = sender;
            m_speed = nSummonedObject._speed;
            m_lifeTime = nSummonedObject._lifeTime;
            m_summonedObjectType = nSummonedObject._summonedObjectType;
            m_sBattleSkillInfo = nSummonedObject._battleSkillInfo;
            m_radius = nSummonedObject._sRadius;
            m_rect = nSummonedObject._sRect;
            m_camp = sender.GetCamp();
            m_nocuity = (Nocuity)m_sBattleSkillInfo._nocuity;
            if (m_nocuity == Nocuity.Opposite || m_nocuity == Nocuity.Opposite_Harm_Friendly_Assist_Half)
                m_campNco = m_camp == (int)Camp.Own ? (int)Camp.Enemy : (int)Camp.Own;
            else
                m_campNco = m_camp;
            this.transform.position = targetPosition;
            Quaternion qParent = sender.gameObject.transform.rotation;
            Vector3 saa = qParent.eulerAngles;
            Vector3 newSaa = saa + Vector3.up * nSummonedObject._localAngle;
            Quaternion newQRotation = qParent;
            newQRotation.eulerAngles = newSaa;
            this.transform.localRotation = newQRotation;

            _iMove = true;
            _iDisappear = false;
            m_enabled = true;
            m_destroyTime = nSummonedObject._lifeTime;
            _iOver = false;
            m_startTime = 0.0f;
            m_mCountDown = 0.0f;
            m_intervalUpdateTime = 0.05f;
            m_comebackDelayTime = 0.2f;
            m_battleManager = gameMgr;
            m_isArrive = false;
            m_targetRadius = 0;
            if (null != m_EffectSoundManager)
            {
                m_EffectSoundManager.PlaySound();
            }
            PlayEffect(!nSkip);

            return true;
        }

        /// <summary>
        /// Like CreateOneArrow, but always homing (m_follow true) and with no linger: an
        /// m_destroyTime of 0 means the object is returned on the first finished tick.
        /// </summary>
        public bool CreateOneBullet(CUnit sender, CUnit unit, Vector3 targetPosition, float angle, float speed, string name, BattleManager gameMgr, BattleSkillInfo battleSkillInfo, BattleSequenceSkillInfo battleSequenceSkillInfo, bool iSkill, int nIndex, Vector3 senderPoint, bool nSkip)
        {
            _dictObj.Clear();
            m_moveType = 0;
            m_Index = nIndex;
            m_modeName = name;
            if (null == sender || null == sender.gameObject)
                return false;
            if (null == unit || null == unit.gameObject)
                return false;
            m_camp = sender.GetAttributeManager().GetCamp();
            m_sender = sender;
            m_target = unit.gameObject;
            m_targetUnit = unit;
            m_follow = true;
            m_angle = angle;
            m_speed = speed;
            SetSelfPostion(sender, senderPoint);
            SetTargetPos();
            m_distanceToTarget = Vector3.Distance(this.transform.position, m_targetPos);
            this.transform.LookAt(m_targetPos);
            _iMove = true;
            _iDisappear = false;
            m_enabled = true;
            _iOver = false;
            m_startTime = 0.0f;
            m_mCountDown = 0.0f;
            m_intervalUpdateTime = 0.1f;
            m_battleManager = gameMgr;
            m_battleSkillInfo = battleSkillInfo;
            m_commonSkill = battleSequenceSkillInfo;
            iUseSkill = iSkill;
            m_addition = 0;
            m_destroyTime = 0.0f;
            PlayEffect(!nSkip);
            return true;
        }

        /// <summary>
        /// Changing the name also changes the animator state that PlayEffect plays and the pool key
        /// used when the object is returned.
        /// </summary>
        public void SetModeName(string name)
        {
            this.m_modeName = name;
        }

        /// <summary>
        /// Same flow as CreateOneArrow, except that the shot is first moved under the sender's
        /// parent.
        /// </summary>
        public bool CreateOneMissile(CUnit sender, CUnit unit, Vector3 targetPosition, float angle, float speed, string name, BattleManager gameMgr, BattleSkillInfo battleSkillInfo, BattleSequenceSkillInfo battleSequenceSkillInfo, bool iSkill, int nIndex, Vector3 senderPoint, bool follow = false, bool nSkip = false)
        {
            _dictObj.Clear();
            m_moveType = 0;
            m_Index = nIndex;
            m_modeName = name;
            if (null == sender || null == sender.gameObject)
                return false;
            if (null == unit || null == unit.gameObject)
                return false;
            m_camp = sender.GetAttributeManager().GetCamp();
            m_sender = sender;
            m_target = unit.gameObject;
            m_targetUnit = unit;
            // 子弹是否追踪目标的参数
            m_follow = follow;
            m_angle = angle;
            m_speed = speed;
            // Reparenting has to come before SetSelfPostion, because that method writes
            // localPosition; the point it computes from world positions is then taken relative to
            // this parent.
            this.gameObject.transform.parent = sender.transform.parent;
            SetSelfPostion(sender, senderPoint);
            SetTargetPos();
            m_distanceToTarget = Vector3.Distance(this.transform.position, m_targetPos);
            this.transform.LookAt(m_targetPos);
            _iMove = true;
            _iDisappear = false;
            m_enabled = true;
            _iOver = false;
            m_startTime = 0.0f;
            m_mCountDown = 0.0f;
            m_intervalUpdateTime = 0.1f;
            m_battleManager = gameMgr;
            m_battleSkillInfo = battleSkillInfo;
            m_commonSkill = battleSequenceSkillInfo;
            iUseSkill = iSkill;
            m_addition = 0;
            m_destroyTime = 0.04f;
            PlayEffect(!nSkip);
            return true;
        }

        /// <summary>
        /// Same in effect as CreateOneMissile, but without the reparenting.
        /// </summary>
        public bool CreateOneMagicBall(CUnit sender, CUnit unit, Vector3 targetPosition, float angle, float speed, string name, BattleManager gameMgr, BattleSkillInfo battleSkillInfo, BattleSequenceSkillInfo battleSequenceSkillInfo, bool iSkill, int nIndex, Vector3 senderPoint, bool follow = false, bool nSkip = false)
        {
            _dictObj.Clear();
            m_moveType = 0;
            m_Index = nIndex;
            m_modeName = name;
            if (null == sender || null == sender.gameObject)
                return false;
            if (null == unit || null == unit.gameObject)
                return false;
            m_camp = sender.GetAttributeManager().GetCamp();
            m_sender = sender;
            m_target = unit.gameObject;
            m_targetUnit = unit;
            // 子弹是否追踪目标的参数
            m_follow = follow;
            m_angle = angle;
            m_speed = speed;
            SetSelfPostion(sender, senderPoint);
            SetTargetPos();
            m_distanceToTarget = Vector3.Distance(this.transform.position, m_targetPos);
            this.transform.LookAt(m_targetPos);
            _iMove = true;
            _iDisappear = false;
            m_enabled = true;
            _iOver = false;
            m_startTime = 0.0f;
            m_mCountDown = 0.0f;
            m_intervalUpdateTime = 0.1f;
            m_battleManager = gameMgr;
            m_battleSkillInfo = battleSkillInfo;
            m_commonSkill = battleSequenceSkillInfo;
            iUseSkill = iSkill;
            m_addition = 0;
            m_destroyTime = 0.04f;
            PlayEffect(!nSkip);
            return true;
        }

        /// <summary>
        /// 散射子弹
        /// </summary>
        public bool CreateOneBullet_Disperse(CUnit sender, CUnit unit, Vector3 targetPosition, float angle, float speed, string name, BattleManager gameMgr, BattleSkillInfo battleSkillInfo, BattleSequenceSkillInfo battleSequenceSkillInfo, bool iSkill, int nIndex, Vector3 senderPoint, bool follow, int nDisperseNum, bool nSkip)
        {
            // Starts a bouncing shot. After each arrival, UpdateMove_4 looks within
            // m_DisperseRadius (fixed at 5 here) for a fresh target, until the bounce count passes
            // nDisperseNum.
            _dictObj.Clear();
            m_collisionUidDic.Clear();
            //散射循环目标
            m_moveType = (int)MoveType.Projectile_Disperse;
            m_DisperseRadius = 5.0f;
            m_DisperseNum = nDisperseNum;
            m_DisperseCur = 0;

            m_Index = nIndex;
            m_modeName = name;
            if (null == sender || null == sender.gameObject)
                return false;
            if (null == unit || null == unit.gameObject)
                return false;
            m_camp = sender.GetAttributeManager().GetCamp();
            m_sender = sender;
            m_target = unit.gameObject;
            m_targetUnit = unit;
            m_follow = follow;
            // The search shape and size come from the skill info, but the bounce search itself
            // passes rect 0 and m_DisperseRadius.
            m_radius = battleSkillInfo._radius;
            m_rect = battleSkillInfo._rect;
            m_angle = angle;
            m_speed = speed;
            m_nocuity = (Nocuity)battleSkillInfo._nocuity;
            if (m_nocuity == Nocuity.Opposite || m_nocuity == Nocuity.Opposite_Harm_Friendly_Assist_Half)
                m_campNco = m_camp == (int)Camp.Own ? (int)Camp.Enemy : (int)Camp.Own;
            else
                m_campNco = m_camp;
            SetSelfPostion(sender, senderPoint);
            SetTargetPos();
            m_distanceToTarget = Vector3.Distance(this.transform.position, m_targetPos);
            this.transform.LookAt(m_targetPos);
            _iMove = true;
            _iDisappear = false;
            m_enabled = true;
            _iOver = false;
            m_startTime = 0.0f;
            m_mCountDown = 0.0f;
            m_intervalUpdateTime = 0.1f;
            m_battleManager = gameMgr;
            m_battleSkillInfo = battleSkillInfo;
            m_commonSkill = battleSequenceSkillInfo;
            iUseSkill = iSkill;
            m_addition = 0;
            m_destroyTime = 0.04f;

            m_isArrive = false;
            // The first target is recorded as already hit, so the bounce search never returns to
            // it.
            m_collisionUidDic[unit.GetAttributeManager().GetUID()] = 1;
            PlayEffect(!nSkip);
            return true;
        }

        /// <summary>
        /// Turns senderPoint into a spawn point. The horizontal length of the offset is kept, its
        /// yaw is added to the sender's yaw, and its height is used as is; PI / (180 / a) is a in
        /// radians. Example: a sender at the origin with yaw 90 and senderPoint (0, 1.5, 1) gives
        /// offset yaw 0 and a = 90, so the spawn is (1, 1.5, 0), one unit ahead of a sender facing
        /// +x.
        /// </summary>
        public void SetSelfPostion(CUnit sender, Vector3 senderPoint)
        {
            Vector3 point = senderPoint + sender.transform.position;

            Vector3 p1 = sender.transform.position;
            p1.y = point.y;
            float length = Vector3.Distance(p1, point);
            Vector3 senderAngle;
            senderAngle = sender.transform.rotation.eulerAngles;
            Quaternion qRotation = sender.transform.rotation;
            Vector3 direction = point - p1;
            // With no horizontal offset the direction is zero, LookRotation is skipped and the
            // length is 0, so the spawn lies directly above or below the sender.
            if (direction != Vector3.zero)
            {
                qRotation = Quaternion.LookRotation(direction);
            }

            Vector3 saa = qRotation.eulerAngles;
            // When the summed yaw is 0, 180f / 0 is positive infinity and the argument becomes 0,
            // which still gives sin 0 and cos 1 as expected.
            float value1 = p1.x + Mathf.Sin((float)Mathf.PI / (180f / (senderAngle.y + saa.y))) * length;
            float value2 = p1.z + Mathf.Cos((float)Mathf.PI / (180f / (senderAngle.y + saa.y))) * length;
            Vector3 newPos = point;
            newPos.x = value1;
            newPos.z = value2;
            // The value is written as a local position, so it matches the world point computed
            // above only under an untransformed parent; mStartPos keeps the same value for the
            // aim-height test.
            this.transform.localPosition = newPos;
            mStartPos = newPos;
        }

        /// <summary>
        /// Without a Hit bind, the aim is the target's pivot. With one, the aim height is the lower
        /// of the launch height and the Hit bind height, and the point is pulled horizontally
        /// toward the shooter by 0.75 of the target's radius, so the shot lands on the near side of
        /// the body. Example: radius 2 and a shooter due north give an aim 1.5 units north of the
        /// target.
        /// </summary>
        public void SetTargetPos()
        {
            if (null != m_targetUnit)
            {
                m_targetPos = m_targetUnit.transform.position;
            }
            if (null != m_targetUnit && null != m_targetUnit.GetBind(ROLE_EFFECT_BIND.Hit))
            {
                Vector3 pos = m_targetUnit.transform.position;
                if (mStartPos.y < m_targetUnit.GetBind(ROLE_EFFECT_BIND.Hit).position.y)
                {
                    pos.y = mStartPos.y;
                }
                else
                {
                    pos.y = m_targetUnit.GetBind(ROLE_EFFECT_BIND.Hit).position.y;
                }
                Vector3 p1 = pos;
                p1.y = 0;
                Vector3 p2 = mStartPos;
                p2.y = 0;
                Quaternion qRotation = Quaternion.LookRotation(p2 - p1);
                pos = pos + qRotation * Vector3.forward * (float)(m_targetUnit.GetAttributeManager().GetRadius() * 0.75f);
                m_targetPos = pos;
            }
        }

        /// <summary>
        /// Pitches the shot up by m_angle toward m_targetPos and derives a turn rate. The arc
        /// length is distance * PI * m_angle / 360, its flight time is that length divided by
        /// m_speed, and mAngleSpeed is m_angle divided by that time. Example: distance 10, m_angle
        /// 30 and m_speed 5 give about 2.62 units, 0.52 s and 57.3 degrees per second.
        /// </summary>
        public void SetRotareAngle()
        {
            mCurTime = 0f;
            float distance = Vector3.Distance(this.transform.position, m_targetPos);
            float skillAngle = distance * Mathf.PI * (m_angle / 360f);
            float skilltimer = skillAngle / m_speed;
            this.transform.LookAt(m_targetPos);
            // A negative rotation about the x axis tilts the nose upward.
            this.transform.eulerAngles = new Vector3(-m_angle, this.transform.eulerAngles.y, this.transform.eulerAngles.z);
            mAngleSpeed = m_angle / skilltimer;
        }

        /// <summary>
        /// m_Delegate is the unit that receives the hit callbacks and acts as the attacker in
        /// CommonHarm; the scripts argument is not stored.
        /// </summary>
        public bool SetDelegate(CUnit unit, string scripts)
        {
            m_Delegate = unit;
            return true;
        }
        /// <summary>
        /// Also records the hero; m_Delegate receives the same unit as in the single-argument
        /// overload.
        /// </summary>
        public bool SetDelegate(CHero hero, CUnit unit, string scripts)
        {
            m_Delegate = unit;
            m_DelegateHero = hero;
            return true;
        }

        /// <summary>
        /// The id is passed on unchanged to Atk_Projectile_Callback. CreateOneArrow,
        /// CreateOneBullet, CreateOneMissile, CreateOneMagicBall and CreateOneBullet_Disperse reset
        /// it to 0, so it has to be set after those calls.
        /// </summary>
        public bool SetAdditionID(int addition)
        {
            m_addition = addition;
            return true;
        }

        /// <summary>
        /// true restarts every cached effect from the beginning: particle systems together with
        /// their children, each animator on the state named m_modeName at time 0, and each trail,
        /// which is cleared before it is shown so it does not draw a streak from its previous
        /// position. false clears, rewinds and stops the particles, and disables and hides the
        /// animators and trails.
        /// </summary>
        public void PlayEffect(bool iCase = true)
        {
            if (iCase)
            {
                if (null != mParticleSystem)
                {
                    mParticleSystem.Play(true);
                }
                if (null != mEffectAnimator && mEffectAnimator.Length > 0)
                {
                    for (int i = 0; i < mEffectAnimator.Length; i++)
                    {
                        mEffectAnimator[i].enabled = true;
                        if (!mEffectAnimator[i].gameObject.activeSelf)
                        {
                            mEffectAnimator[i].gameObject.SetActive(true);
                        }
                        // Playing on layer 0 at normalized time 0 restarts the clip even if the
                        // animator is already in that state; the animator needs a state named
                        // after m_modeName, so the name must be set before this call.
                        mEffectAnimator[i].Play(m_modeName, 0, 0.0f);
                    }
                }
                if (null != mTrailRenderer && mTrailRenderer.Length > 0)
                {
                    for (int i = 0; i < mTrailRenderer.Length; i++)
                    {
                        mTrailRenderer[i].Clear();
                        mTrailRenderer[i].gameObject.SetActive(true);
                    }
                }
            }
            else
            {
                if (null != mParticleSystem)
                {
                    mParticleSystem.Clear();
                    mParticleSystem.time = 0.0f;
                    mParticleSystem.Stop(true);
                }
                if (null != mEffectAnimator && mEffectAnimator.Length > 0)
                {
                    for (int i = 0; i < mEffectAnimator.Length; i++)
                    {
                        mEffectAnimator[i].enabled = false;
                        mEffectAnimator[i].gameObject.SetActive(false);
                    }
                }
                if (null != mTrailRenderer && mTrailRenderer.Length > 0)
                {
                    for (int i = 0; i < mTrailRenderer.Length; i++)
                    {
                        mTrailRenderer[i].Clear();
                        mTrailRenderer[i].gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Refills nDictObj with the units the skill logic finds around the projectile's current
        /// position, using shape ract, the given radius and the camp filter. The dictionary is
        /// cleared first so results from an earlier scan never carry over.
        /// </summary>
        private void DetectionRoundObject(Camp nCamp, int ract, float radius, ref Dictionary<uint, CUnit> nDictObj)
        {
            nDictObj.Clear();
            m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetDestinationObjects(this.transform.position, ract, radius, ref nDictObj, this.gameObject, (int)nCamp, 0, CollectionAnchors.Center);
        }

        /// <summary>
        /// Time.deltaTime read inside FixedUpdate is the fixed step, so all timers below advance by
        /// physics-step time.
        /// </summary>
        private void FixedUpdate()
        {
            // While paused nothing advances, including the radius growth; effects keep playing.
            if (_iPause)
                return;

            if (m_moveType == (int)MoveType.Projectile)//追踪
            {
                UpdateMove_0();
            }
            else if (m_moveType == (int)MoveType.Projectile_ADD) // 扩散
            {
                UpdateMove_1();
            }
            else if (m_moveType == (int)MoveType.Projectile_Ray)
            {
                UpdateMove_2();
            }
            else if (m_moveType == (int)MoveType.Projectile_Ray_GoBack)
            {
                UpdateMove_3();
            }
            else if (m_moveType == (int)MoveType.Projectile_Disperse)
            {
                UpdateMove_4();
            }
            // Radius growth: every mAddRadiusTime seconds, m_radius rises by mAddRadiusValue,
            // capped at mMaxRadius. Example: a 0.5 s step, value 0.2, cap 1.5 and a start of 1.0
            // give 1.2, 1.4, then 1.5. It runs after the move, so a larger radius takes effect on
            // the next scan.
            if (mIsAddRadius)
            {
                mAddRadiusCurTime += Time.deltaTime;
                if (mAddRadiusCurTime >= mAddRadiusTime)
                {
                    mAddRadiusCurTime = 0.0f;
                    m_radius += mAddRadiusValue;
                    if (m_radius >= mMaxRadius)
                    {
                        m_radius = mMaxRadius;
                    }
                }
            }
        }

        /// <summary>
        /// Bouncing shot. The finished branch counts up to m_destroyTime and then returns the
        /// object. Otherwise the shot flies like in UpdateMove_0, except that arrival is measured
        /// in 3D and following uses the target's pivot without the Hit-bind adjustment.
        /// </summary>
        private void UpdateMove_4()
        {
            // HitCallback together with m_enabled means a shot that has finished but not yet been
            // returned; clearing m_enabled before OnDestroySelf stops this branch from returning
            // the object twice.
            if (HitCallback() && m_enabled)
            {
                m_startTime += Time.deltaTime;
                if (m_startTime >= m_destroyTime)
                {
                    m_startTime = 0.0f;
                    m_enabled = false;
                    PlayEffect(false);
                    OnDestroySelf();
                }
                return;
            }
            if (!_iMove)
                return;
            if (m_follow)
            {
                if (null != m_targetUnit && !m_targetUnit.UnitIsDead())
                {
                    m_targetPos = m_targetUnit.transform.position;
                }
            }

            float distance = Vector3.Distance(this.transform.position, m_targetPos);
            if (distance > m_arriveDistance)
            {
                this.transform.LookAt(m_targetPos);
                // Arc: the extra upward pitch is m_angle scaled by the remaining distance over the
                // initial distance, capped at 30 degrees, so it fades to level flight near the
                // target. Example: m_angle 45 at half the distance gives 22.5 degrees; at launch,
                // 45 is clamped to 30.
                float angle = Mathf.Min(1f, Vector3.Distance(this.transform.position, m_targetPos) / m_distanceToTarget) * m_angle;
                this.transform.rotation *= Quaternion.Euler(Mathf.Clamp(-angle, -30f, 30f), 0f, 0f);

                // The step is capped at the remaining distance, so a fast shot cannot move more
                // than the gap in one tick.
                this.transform.Translate(Vector3.forward * Mathf.Min(m_speed * Time.deltaTime, distance));


            }
            else
            {
                // Each arrival applies a hit: a plain attack goes through CommonHarm and the
                // attack callback, and a skill shot goes through the skill callback.
                if (!iUseSkill)
                {
                    CommonHarm(m_commonSkill._sid, m_Index);
                    if (null != m_Delegate)
                    {
                        m_Delegate.Atk_Projectile_Callback(m_commonSkill._sid, m_addition, m_targetUnit, m_targetPos);
                    }
                }
                else if (null != m_Delegate)
                {
                    m_Delegate.UseSkill_Projectile_Callback(m_battleSkillInfo, m_targetUnit, m_targetPos, m_Index);
                }
                // Bounce count: the first target makes it 1, and the shot stops once the count
                // exceeds m_DisperseNum, so nDisperseNum 2 allows up to three hits in all.
                m_DisperseCur++;
                if (m_DisperseCur > m_DisperseNum)
                {
                    _iOver = true;
                    _iMove = false;
                    _iDisappear = true;
                    m_startTime = 0.0f;
                    m_DisperseCur = 0;
                }else
                {
                    bool next = false;
                    _dictObj.Clear();
                    // The next target is the first unit in the scan that is alive, outside the
                    // shooter's camp and not hit before; its UID is recorded at once.
                    DetectionRoundObject((Camp)m_campNco, 0, m_DisperseRadius, ref _dictObj);
                    if(null != _dictObj && _dictObj.Count>0)
                    {
                        foreach(var tt in _dictObj)
                        {
                            CUnit c = tt.Value;
                            if(null != c && !c.UnitIsDead()
                                && c.GetAttributeManager().GetCamp() != m_camp
                                && !m_collisionUidDic.ContainsKey(c.GetAttributeManager().GetUID()))
                            {
                                next = true;
                                m_collisionUidDic[c.GetAttributeManager().GetUID()] = 1;
                                m_target = c.gameObject;
                                m_targetUnit = c;
                                if (null != m_target)
                                {
                                    if (null != c && !c.UnitIsDead())
                                    {
                                        // Aims at 0.7 of the unit's height plus a small random
                                        // vertical offset from Util.Random. Resetting
                                        // m_distanceToTarget below makes the arc restart from full
                                        // pitch toward the new target.
                                        m_targetPos = c.gameObject.transform.position + Vector3.up * Util.Random(-0.1f, 0.1f);
                                        m_targetPos += (Vector3.up * c.GetAttributeManager().GetUnitHeight() * 0.7f);
                                    }else
                                    {
                                        m_targetPos = c.transform.position;
                                        m_targetPos += Vector3.up;
                                    }
                                    
                                    m_distanceToTarget = Vector3.Distance(this.transform.position, m_targetPos);
                                    this.transform.LookAt(m_targetPos);
                                }
                                break;
                            }
                        }
                    }
                    // With no fresh target, the shot finishes in place, in the same state as when
                    // it runs out of bounces.
                    if (!next)
                    {
                        _iOver = true;
                        _iMove = false;
                        _iDisappear = true;
                        m_startTime = 0.0f;
                        m_DisperseCur = 0;
                    }
                }
                
            }
        }

        /// <summary>
        /// Returning shot in two phases. Outward, it flies straight for m_destroyTime seconds at up
        /// to 1 unit per tick. It then clears the hit record so each unit can be hit once more on
        /// the way back, waits m_comebackDelayTime, and homes on the sender (or on the hero when
        /// there is no sender) until it is within m_radius plus m_targetRadius, where it is
        /// returned. If the sender is dead, m_targetPos is left unchanged.
        /// </summary>
        private void UpdateMove_3()
        {
            if (!_iMove)
                return;
            if(!m_isArrive)
            {
                m_startTime += Time.deltaTime;
                if (m_startTime >= m_destroyTime)
                {
                    m_isArrive = true;
                    m_collisionUidDic.Clear();
                    // Returning here skips this tick's scan, so the cleared record starts fresh on
                    // the next tick.
                    return;
                }else
                {
                    if (null != m_sender || null != m_hero)
                    {
                        Vector3 pos = this.transform.position;
                        this.transform.position = pos + (this.gameObject.transform.rotation * Vector3.forward * Mathf.Min(m_speed * Time.deltaTime, 1f));
                    }
                }
                
            }else
            {
                if (null != m_sender && !m_sender.UnitIsDead())
                {
                    m_targetPos = m_sender.transform.position;
                }
                else if (null == m_sender && null != m_hero)
                {
                    m_targetPos = m_hero.gameObject.transform.position;
                }
                this.transform.LookAt(m_targetPos);
                // During the delay the shot stays in place facing its owner; the delay ends once
                // the value goes below zero.
                if(m_comebackDelayTime >=0)
                {
                    m_comebackDelayTime -= Time.deltaTime;
                }else
                {
                    float distance = Vector3.Distance(this.transform.position, m_targetPos);
                    if (distance > m_radius + m_targetRadius)
                    {
                        this.transform.Translate(Vector3.forward * Mathf.Min(m_speed * Time.deltaTime, distance));
                    }
                    else
                    {
                        m_startTime = 0.0f;
                        m_enabled = false;
                        PlayEffect(false);
                        OnDestroySelf();
                        return;
                    }
                }
                
            }

            // Scans run in both phases, and during the delay too, every m_intervalUpdateTime
            // seconds.
            m_mCountDown += Time.deltaTime;
            if (m_mCountDown >= m_intervalUpdateTime)
            {
                m_mCountDown = 0.0f;
                DetectionRoundObject((Camp)m_campNco, m_rect, m_radius, ref _dictObj);

                if (null != _dictObj && _dictObj.Count > 0)
                {
                    var enumerator = _dictObj.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        CUnit harmTarget = enumerator.Current.Value;
                        if (null != harmTarget && !harmTarget.UnitIsDead() && harmTarget.GetAttributeManager().GetCamp() != m_camp)
                        {
                            if (m_collisionUidDic.ContainsKey(harmTarget.GetAttributeManager().GetUID()))
                                continue;
                            m_collisionUidDic[harmTarget.GetAttributeManager().GetUID()] = 1;
                            BattleSkillInfo info = m_sBattleSkillInfo;
                            // Hits are reported only through m_Delegate, and only when m_hero is
                            // null.
                            if (null != m_Delegate && m_hero == null)
                            {
                                m_Delegate.UseSkill_Projectile_Callback(m_sBattleSkillInfo, harmTarget, harmTarget.transform.position, m_Index);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Straight ray: it lives m_destroyTime seconds, scans every m_intervalUpdateTime, hits
        /// each unit at most once through m_collisionUidDic, and moves along its own heading by at
        /// most 1.6 units per tick. Example: speed 20 with a 0.02 s step moves 0.4 units, under the
        /// cap.
        /// </summary>
        private void UpdateMove_2()
        {
            if (!_iMove)
                return;
            m_startTime += Time.deltaTime;
            if (m_startTime >= m_destroyTime)
            {
                m_startTime = 0.0f;
                m_enabled = false;
                PlayEffect(false);
                OnDestroySelf();
                return;
            }
            m_mCountDown += Time.deltaTime;
            if (m_mCountDown >= m_intervalUpdateTime)
            {
                m_mCountDown = 0.0f;
                DetectionRoundObject((Camp)m_campNco, m_rect, m_radius, ref _dictObj);

                if (null != _dictObj && _dictObj.Count > 0)
                {
                    var enumerator = _dictObj.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        CUnit harmTarget = enumerator.Current.Value;
                        if (null != harmTarget && !harmTarget.UnitIsDead() && harmTarget.GetAttributeManager().GetCamp() != m_camp)
                        {
                            if (m_collisionUidDic.ContainsKey(harmTarget.GetAttributeManager().GetUID()))
                                continue;
                            m_collisionUidDic[harmTarget.GetAttributeManager().GetUID()] = 1;
                            BattleSkillInfo info = m_sBattleSkillInfo;
                            // Shots from a hero with no sender report through the hero, and
                            // unit-owned shots with no hero report through m_Delegate.
                            if (m_sender == null && null != m_hero)
                            {
                                m_hero.UseSkill_Projectile_Callback(m_hero, m_sBattleSkillInfo, harmTarget, harmTarget.transform.position, m_Index);
                            }
                            if (null != m_Delegate && m_hero == null)
                            {
                                m_Delegate.UseSkill_Projectile_Callback(m_sBattleSkillInfo, harmTarget, harmTarget.transform.position, m_Index);
                            }
                        }
                    }
                }
            }

            // Both branches move the same way; a shot with neither owner stays where it is.
            if (null != m_hero)
            {
                Vector3 pos = this.transform.position;
                this.transform.position = pos + (this.gameObject.transform.rotation * Vector3.forward * Mathf.Min(m_speed * Time.deltaTime, 1.6f));
            }
            else if (null != m_sender)
            {
                Vector3 pos = this.transform.position;
                this.transform.position = pos + (this.gameObject.transform.rotation * Vector3.forward * Mathf.Min(m_speed * Time.deltaTime, 1.6f));
            }
        }

        /// <summary>
        /// Expanding shot. It flies until m_destroyTime runs out, or until a scan finds its first
        /// living unit outside the shooter's camp; that triggers one area effect and ends the shot
        /// at once, with no linger.
        /// </summary>
        private void UpdateMove_1()
        {
            if (!_iMove)
                return;
            m_startTime += Time.deltaTime;
            if (m_startTime >= m_destroyTime)
            {
                m_startTime = 0.0f;
                m_enabled = false;
                PlayEffect(false);
                OnDestroySelf();
                return;
            }
            m_mCountDown += Time.deltaTime;
            if (m_mCountDown >= m_intervalUpdateTime)
            {
                m_mCountDown = 0.0f;
                DetectionRoundObject((Camp)m_campNco, m_rect, m_radius, ref _dictObj);

                if (null != _dictObj && _dictObj.Count > 0)
                {
                    var enumerator = _dictObj.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        CUnit harmTarget = enumerator.Current.Value;
                        if (null != harmTarget && !harmTarget.UnitIsDead() && harmTarget.GetAttributeManager().GetCamp() != m_camp)
                        {
                            BattleSkillInfo info = m_sBattleSkillInfo;
                            if (null == m_sender && null != m_hero)
                            {
                                // The hero variant runs its area logic at the projectile's
                                // position, not at the hit unit's. The unit variant calls
                                // m_Delegate, which must then be set.
                                m_hero.Logic_IE(m_hero, this.gameObject.transform.position, false, info, 0);
                            }
                            if (null != m_sender && null == m_hero)
                            {
                                m_Delegate.UseSkill_Projectile_Callback(m_sBattleSkillInfo, harmTarget, harmTarget.transform.position, m_Index);
                            }


                            _iOver = true;
                            _iMove = false;
                            _iDisappear = true;
                            m_startTime = 0.0f;
                            m_enabled = false;
                            OnDestroySelf();
                            // break leaves the scan after the first hit, so only one effect fires
                            // per shot.
                            break;
                        }
                    }
                }
            }
            // A hero-owned shot moves along the hero's current facing, so it turns when the hero
            // turns; a unit-owned one keeps its own heading.
            if (null != m_hero)
            {
                Quaternion q = m_hero.gameObject.transform.rotation;
                Vector3 pos = this.transform.position;
                this.transform.position = pos + (q * Vector3.forward * Mathf.Min(m_speed * Time.deltaTime, 1f));
            }
            else if (null != m_sender)
            {
                Vector3 pos = this.transform.position;
                this.transform.position = pos + (this.gameObject.transform.rotation * Vector3.forward * Mathf.Min(m_speed * Time.deltaTime, 1f));
            }
        }

        /// <summary>
        /// Cuts the shot off immediately: no linger, effects and looping sound stopped, and the
        /// object returned to the pool. Unlike OnDestroySelf, it does not call
        /// RemoveOneCProjectile.
        /// </summary>
        public void BreakIn()
        {
            m_startTime = 0.0f;
            m_enabled = false;
            PlayEffect(false);
            if (m_EffectSoundManager)
            {
                m_EffectSoundManager.StopLoopSound();
            }
            BattlePrefabManager.Instance.ReturnBattleObjectToOutScreen(m_modeName, this);
        }
        /// <summary>
        /// Homing shot. When following, the aim point is recomputed each tick with the same rule as
        /// SetTargetPos. Arrival is judged on horizontal distance only, and _iOver makes the hit
        /// fire once; after that, the finished branch lingers for m_destroyTime and then returns
        /// the object.
        /// </summary>
        private void UpdateMove_0()
        {
            if (HitCallback() && m_enabled)
            {
                m_startTime += Time.deltaTime;
                if (m_startTime >= m_destroyTime)
                {
                    m_startTime = 0.0f;
                    m_enabled = false;
                    PlayEffect(false);
                    OnDestroySelf();
                }
                return;
            }
            if (!_iMove)
                return;
            if (m_follow)
            {
                if (null != m_targetUnit && null != m_targetUnit.GetBind(ROLE_EFFECT_BIND.Hit))
                {
                    Vector3 pos = m_targetUnit.transform.position;
                    if (mStartPos.y < m_targetUnit.GetBind(ROLE_EFFECT_BIND.Hit).position.y)
                    {
                        pos.y = mStartPos.y;
                    }
                    else
                    {
                        pos.y = m_targetUnit.GetBind(ROLE_EFFECT_BIND.Hit).position.y;
                    }
                    Vector3 p1 = pos;
                    p1.y = 0;
                    Vector3 p2 = mStartPos;
                    p2.y = 0;
                    Quaternion qRotation = Quaternion.LookRotation(p2 - p1);
                    pos = pos + qRotation * Vector3.forward * (float)(m_targetUnit.GetAttributeManager().GetRadius() * 0.75f);
                    m_targetPos = pos;
                }
            }

            // Heights are zeroed so that arrival is judged on the ground plane, and the step is
            // capped by that horizontal distance.
            Vector3 p3 = transform.position;
            p3.y = 0;
            Vector3 p4 = m_targetPos;
            p4.y = 0;
            float distance = Vector3.Distance(p3, p4);
            if (distance > m_arriveDistance)
            {
                Quaternion qRotation = Quaternion.LookRotation(p4 - p3);
                this.transform.LookAt(m_targetPos);
                float angle = Mathf.Min(1f, Vector3.Distance(this.transform.position, m_targetPos) / m_distanceToTarget) * m_angle;
                this.transform.rotation *= Quaternion.Euler(Mathf.Clamp(-angle, -30f, 30f), 0f, 0f);
                this.transform.Translate(Vector3.forward * Mathf.Min(m_speed * Time.deltaTime, distance));
            }
            else if (!_iOver)
            {
                _iOver = true;
                _iMove = false;
                _iDisappear = true;
                m_startTime = 0.0f;
                // Plain attacks apply damage through CommonHarm and notify m_Delegate, while skill
                // shots only notify; both then play the skill's end effect.
                if (!iUseSkill)
                {
                    CommonHarm(m_commonSkill._sid, m_Index);
                    if (null != m_Delegate)
                    {
                        m_Delegate.Atk_Projectile_Callback(m_commonSkill._sid, m_addition, m_targetUnit, m_targetPos);
                    }
                    PlayProjectileEnd();
                }
                else
                {
                    if (null != m_Delegate)
                    {
                        m_Delegate.UseSkill_Projectile_Callback(m_battleSkillInfo, m_targetUnit, m_targetPos, m_Index);
                    }
                    PlayProjectileEnd();
                }
            }
        }

        /// <summary>
        /// True once a shot has stopped and been marked to disappear: after a hit, after the last
        /// bounce, after an expanding shot triggers, and after OnDestroy.
        /// </summary>
        public bool HitCallback()
        {
            return !_iMove && _iDisappear;
        }

        /// <summary>
        /// Pausing stops FixedUpdate from advancing timers, movement and radius growth.
        /// </summary>
        public void SetPause(bool iPause)
        {
            this._iPause = iPause;
        }

        /// <summary>
        /// Hides the visuals, or shows them again, mid-flight; showing them restarts the animators
        /// from time 0.
        /// </summary>
        public void SetSkip(bool nSkip)
        {
            m_skipStatus = nSkip;
            PlayEffect(!nSkip);
        }

        /// <summary>
        /// Ends the shot: it stops the looping sound, removes the shot from the battlefield logic's
        /// projectile list and hands it back to the pool under m_modeName. m_battleManager must
        /// have been set by a Create call first. It always returns true.
        /// </summary>
        private bool OnDestroySelf()
        {
            if (m_EffectSoundManager)
            {
                m_EffectSoundManager.StopLoopSound();
            }
            m_battleManager.GetBattlefieldLodgic().RemoveOneCProjectile(this);
            BattlePrefabManager.Instance.ReturnBattleObjectToOutScreen(m_modeName, this);
            return true;
        }

        /// <summary>
        /// Plays the skill's end effect at the projectile's position, parented under the target's
        /// parent. A missing name, or the literal text "null" in the data, means no effect is
        /// played.
        /// </summary>
        private void PlayProjectileEnd()
        {
            if (null != m_battleSkillInfo && null != m_battleSkillInfo._projectileEnd && !m_battleSkillInfo._projectileEnd.Equals("null")
                && null != m_targetUnit)
            {
                Vector3 pos = this.gameObject.transform.position;
                m_targetUnit.GetEffectManager().PlayHitEffectByPos(m_battleSkillInfo._projectileEnd, pos, m_targetUnit.transform.parent, false);
            }
        }

        /// <summary>
        /// Runs the skill logic for entry nIndex of m_commonSkill._battleSkillInfoVec against the
        /// current target and aim point, with m_Delegate as the attacker; the sid argument is not
        /// used for the lookup. It does nothing without a target or delegate, or when nIndex is at
        /// or past the end of the list.
        /// </summary>
        public void CommonHarm(int sid, int nIndex)
        {
            if (null != m_targetUnit && null != m_Delegate)
            {
                List<BattleSkillInfo> battleInfoVec = m_commonSkill._battleSkillInfoVec;
                if (null == battleInfoVec || battleInfoVec.Count <= nIndex)
                    return;
                m_battleManager.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(m_targetUnit, m_targetPos, true, battleInfoVec[nIndex],
                                                                                        m_Delegate, ref _dictObj, ref _dictTroop, nIndex, null);
            }
        }
    }
}
