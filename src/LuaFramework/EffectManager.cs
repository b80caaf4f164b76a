/*
 * Drives the visual effects attached to one battle unit: it finds the unit's bind points, places
 * pooled effect objects on them, and stops and recycles them. Awake builds the bookkeeping
 * dictionaries and a preallocated info pool, and init must run afterwards to resolve the bind
 * transforms and clear the per-unit state. Animation events (the on... handlers) and callers using
 * the Refersh... methods start effects, which are tracked by name in dictionaries so that a repeat
 * stops or refreshes the previous instance. Update times out environment effects each frame and
 * destroys the unit-owned restraint and aura objects once the unit is dead or void. Early-warning
 * effects are returned to the battle pool by timed coroutines that are stored per object so they
 * can be cancelled together.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LuaFramework
{
    public partial class EffectManager:MonoBehaviour
    {
        /// <summary>
        /// Creates every dictionary and list the other methods rely on, so no other method should
        /// run before Awake. The unit component is read from the same GameObject first, because the
        /// attribute manager comes from it. EffectObj_Beforehand then fills the info pool with 20
        /// free entries.
        /// </summary>
        private void Awake() {
            m_effectDic = new Dictionary<string, StateBuffEffect>();
            // A CUnit component must be on this GameObject, since mUniter is dereferenced on the
            // next line to get the attribute manager.
            mUniter = transform.gameObject.GetComponent<CUnit>();
            m_AttributeManager = mUniter.GetAttributeManager();
            m_bodyEffectDic = new Dictionary<string, ActionEventsEffect>();
            m_actionEventDic = new Dictionary<string, ActionEventsEffect>();
            m_removeEffectList = new List<string>();
            m_EnvironmentEffectDic = new Dictionary<string, EnvironmentEffects>();
            m_removeEnvironmentEffectList = new List<string>();
            EffectObj_Beforehand();
            bool isSupportTroop = m_AttributeManager.GetTroop().SupportTroop;
        }

        void Start () {
        }
        /// <summary>
        /// Runs every frame. Environment effects are timed first, and then the restraint and aura
        /// objects are destroyed while the unit is dead or void.
        /// </summary>
        public virtual void Update() {
            UpdateEnvironmentEffect();
            //单位死亡，清除相应的特殊特效
            if (mUniter != null && mUniter.UnitIsDead() || mUniter.Unit_Void()) {
                // RemoveEffect nulls both fields after destroying them, so calling it again on
                // later frames does nothing further.
                RemoveEffect();
            }
        }

        private void OnDestroy() {
        }

        //清楚对相应挂接点的引用
        private void RemoveEffect() {
            //删除带有特定技能的unit的两个特定特效
            if (mProfessionalRestraintEffectObj != null) {
                GameObject.Destroy(mProfessionalRestraintEffectObj);
                mProfessionalRestraintEffectObj = null;
            }
            if (this.mAuraEffectObj != null) {
                GameObject.Destroy(mAuraEffectObj);
                mAuraEffectObj = null;
            }
        }
        /// <summary>
        /// Resolves each bind point by its fixed child path under "Bip". A bind whose path is
        /// missing keeps its previous value, which may be null, and SetObjectBind and
        /// GetBindTransform then hand that value on. After that it empties the tracking collections
        /// and prepares the restraint effect. Call it after Awake, because the collections it
        /// clears are created there.
        /// </summary>
        public void init() {
            //获取挂接点
            if (transform.Find("Bip/Particle_View/Foot_Bind"))
                Foot_Bind = transform.Find("Bip/Particle_View/Foot_Bind").transform;
            if (transform.Find("Bip/Particle_View/Body_Bind"))
                Body_Bind = transform.Find("Bip/Particle_View/Body_Bind").transform;
            if (transform.Find("Bip/Particle_View/Head_Bind"))
                Head_Bind = transform.Find("Bip/Particle_View/Head_Bind").transform;
            if (transform.Find("Bip/Particle_View"))
                Particle_Bind = transform.Find("Bip/Particle_View").transform;
            if (transform.Find("Bip/Particle_View/WeaponRight_Bind/Weapon_Bind"))
                WeaponRight_Bind = transform.Find("Bip/Particle_View/WeaponRight_Bind/Weapon_Bind").transform;
            if (transform.Find("Bip/Particle_View/WeaponLeft_Bind/Weapon_Bind"))
                WeaponLeft_Bind = transform.Find("Bip/Particle_View/WeaponLeft_Bind/Weapon_Bind").transform;
            if (transform.Find("Bip/Particle_View/WeaponMid_Bind/Weapon_Bind"))
                WeaponMid_Bind = transform.Find("Bip/Particle_View/WeaponMid_Bind/Weapon_Bind").transform;
            if (transform.Find("Bip/Particle_View_Buff"))
                Particle_Buff_Bind = transform.Find("Bip/Particle_View_Buff").transform;
            if (transform.Find("Bip/Particle_View/Hit_Bind"))
                Hit_Bind = transform.Find("Bip/Particle_View/Hit_Bind").transform;
            if (transform.Find("Bip/Particle_View/Mouth_Bind"))
                Mouth_Bind = transform.Find("Bip/Particle_View/Mouth_Bind").transform;
            if (transform.Find("Bip/Particle_View/HandLeft_Bind"))
                HandLeft_Bind = transform.Find("Bip/Particle_View/HandLeft_Bind").transform;
            if (transform.Find("Bip/Particle_View/HandRight_Bind"))
                HandRight_Bind = transform.Find("Bip/Particle_View/HandRight_Bind").transform;
            if (transform.Find("Bip/Particle_View/FXweaponLeft_Bind"))
                FXweaponLeft_Bind = transform.Find("Bip/Particle_View/FXweaponLeft_Bind").transform;
            if (transform.Find("Bip/Particle_View/FXweaponRight_Bind"))
                FXweaponRight_Bind = transform.Find("Bip/Particle_View/FXweaponRight_Bind").transform;
            if (transform.Find("Bip/Particle_View/FX_fireball_Bind"))
                WeaponPoint = transform.Find("Bip/Particle_View/FX_fireball_Bind").transform;
            // Clearing drops the references to any tracked effects without stopping them. Use
            // StopAllEffect first if the running effects must end as well.
            m_removeEffectList.Clear();
            m_bodyEffectDic.Clear();
            m_actionEventDic.Clear();
            m_EnvironmentEffectDic.Clear();
            m_removeEnvironmentEffectList.Clear();
            m_effectObj_beforehand.Clear();
            for (int i = 0; i < m_effectObj_beforehand.Count; i++) {
                m_effectObj_beforehand[i]._enable = false;
            }

            //初始化那种需要来回切换特效的特效节点
            if (mProfessionalRestraintEffectObj == null && mUniter != null) {
                if (mUniter.GetAttributeManager().GetLeader() >= 1) {
                    mProfessionalRestraintEffectObj = ResManager.ResourceLoad.LoadPrefab("Animation/effect/FX_UI_Restrain");
                    if (Head_Bind != null) {
                        mProfessionalRestraintEffectObj.transform.parent = Head_Bind;
                        mProfessionalRestraintEffectObj.transform.localPosition = Vector3.zero;
                        mProfessionalRestraintEffectObj.SetActive(false);
                    }
                }
            }
            // Resetting this flag lets ShowProfessionalRestraintEffect play once more after
            // re-initialisation.
            isPlayRestraintEffect = false;
        }
        /// <summary>
        /// 光环特效
        /// </summary>
        /// <param name="auraEffectPath"></param>
        public void InitAuraEffectInfo(string auraEffectPath) {
            // A null or empty path, or the literal "0", means the unit has no aura, and the
            // current aura is then left untouched.
            if (auraEffectPath == null || auraEffectPath.Equals(String.Empty) || auraEffectPath.Equals("0"))
                return;
            // Any earlier aura is destroyed before the new one is loaded, so the unit never
            // carries two aura objects.
            if (mAuraEffectObj != null) {
                GameObject.Destroy(mAuraEffectObj);
                mAuraEffectObj = null;
            }
            mAuraEffectObj = ResManager.ResourceLoad.LoadPrefab(auraEffectPath);
            if (mAuraEffectObj != null) {
                // 99 is passed as the bind value, so SetObjectBind parents the aura according to
                // how it maps that value.
                SetObjectBind(ref mAuraEffectObj, 99);
                mAuraEffectObj.transform.localPosition = Vector3.zero;
                if (mUniter) {
                    // The scale grows with unit height divided by 3. For example, a unit height of
                    // 6 gives a uniform scale of 2, and a height of 1.5 gives 0.5.
                    mAuraEffectObj.transform.localScale = Vector3.one * (m_AttributeManager.GetUnitHeight() / 3.0f);
                }
                else {
                    mAuraEffectObj.transform.localScale = Vector3.one;
                }
            }
        }
        /// <summary>
        /// 播放克制特效
        /// </summary>
        public void ShowProfessionalRestraintEffect() {
            // Shows the restraint effect for 1.25 seconds. The flag keeps further calls from doing
            // anything until init clears it, so the effect cannot be retriggered while it is
            // playing or afterwards.
            if (mProfessionalRestraintEffectObj != null && !isPlayRestraintEffect) {
                mProfessionalRestraintEffectObj.SetActive(true);
                StartCoroutine(ObjInactiveDelay(1.25f, mProfessionalRestraintEffectObj));
                isPlayRestraintEffect = true;
            }
        }

        /// <summary>
        /// Hides the given object after the delay, but only if it still exists and is still active,
        /// so an object destroyed in the meantime is skipped safely.
        /// </summary>
        IEnumerator ObjInactiveDelay(float delay, GameObject gameObject) {
            yield return Yielders.GetWaitForSeconds(delay);
            if (gameObject != null && gameObject.activeSelf) {
                gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// 获取shader特效的挂接节点
        /// </summary>
        public Transform GetParticle_Buff_Bind() {
            // Returns the "Bip/Particle_View_Buff" node resolved in init. RefershShaderEffect
            // toggles its active state directly.
            return Particle_Buff_Bind;
        }

        /// <summary>
        /// Works in two passes because the dictionary cannot be modified while foreach is
        /// enumerating it. The first pass advances each effect's CurTime by the frame time and
        /// collects the expired ones, and the second pass stops and removes them. For example, with
        /// DelayTime 2 at 60 fps, CurTime reaches 2 after about 120 frames, and the effect is
        /// collected on the next frame.
        /// </summary>
        private void UpdateEnvironmentEffect() {
            if (m_EnvironmentEffectDic != null) {
                foreach (KeyValuePair<string, EnvironmentEffects> item in m_EnvironmentEffectDic) {
                    if (item.Value.CurTime >= item.Value.DelayTime) {
                        // The EffectMode value is queued as the key for the removal pass. It must
                        // match the dictionary key, because the lookup in the second loop throws
                        // for a key that is not present.
                        m_removeEnvironmentEffectList.Add(item.Value.EffectMode);
                        // StopEffect acts only on EStateBuffEffect, so for this type the actual
                        // stop happens in the second loop through effectInfo.StopEffect().
                        StopEffect(EffectType.EEnvironmentEffects, item.Key);
                    }
                    else {
                        item.Value.CurTime += Time.deltaTime;
                    }
                }
            }
            if (m_removeEnvironmentEffectList != null) {
                for (int i = 0; i < m_removeEnvironmentEffectList.Count; i++) {
                    EnvironmentEffects  effectInfo = m_EnvironmentEffectDic[m_removeEnvironmentEffectList[i]];
                    effectInfo.StopEffect();
                    m_EnvironmentEffectDic.Remove(m_removeEnvironmentEffectList[i]);
                }
                // The list is emptied after each pass so expired names are not processed twice.
                m_removeEnvironmentEffectList.Clear();
            }
        }

        /// <summary>
        /// 环境特效刷新
        /// </summary>
        /// <param name="nType"></param>
        /// <param name="name"></param>
        /// <param name="dealy"></param>
        /// <param name="nFollowObject"></param>
        /// <param name="parent"></param>
        /// <param name="nSkip"></param>
        public void RefershEffect(EffectType nType, string name, float dealy, GameObject nFollowObject,GameObject parent = null, bool nSkip = false) {
            // Only environment effects are handled. A name seen for the first time takes a pooled
            // object and starts it. A name already tracked is re-armed through
            // UpdateEnvironmentEffects, so one name never has two instances.
            if (nSkip) {
                return;
            }
            if (name == null) {
                return;
            }
            if (nType == EffectType.EEnvironmentEffects) {
                if (!m_EnvironmentEffectDic.ContainsKey(name)) {
                    // The pooled object must carry an EnvironmentEffects component, and parent
                    // must be non-null here, because parent.transform is read for new entries.
                    GameObject effectObject = BattlePrefabManager.Instance.GetBattlePoolObject(name);
                    EnvironmentEffects effectInfo = effectObject.transform.GetComponent<EnvironmentEffects>();
                    m_EnvironmentEffectDic.Add(name, effectInfo);
                    effectInfo.PlayEffect(name, dealy, nFollowObject, parent.transform.gameObject);
                }
                else {
                    UpdateEnvironmentEffects(name, dealy, nFollowObject);
                }
            }
        }
        /// <summary>
        /// 刷新特效
        /// </summary>
        /// <param name="nType"></param>
        /// <param name="child"></param>
        /// <param name="nSkip"></param>
        public void RefershEffect(EffectType nType, ref BattleHarmInfo child, bool nSkip) {
            // Only the EMomentAnimator case does any work, by forwarding the damage info to
            // TobeLoad_Effect_Moment. Every other type is accepted and ignored.
            switch (nType) {
                case EffectType.EMomentAnimator:
                    TobeLoad_Effect_Moment(ref child, nSkip);
                    break;
                case EffectType.EStateBuffEffect:
                    break;
                case EffectType.EActionEventsEffect:
                    break;
                case EffectType.EParticaleAnimator:
                    break;
                case EffectType.ENone:
                    break;
                default:
                    break;
            }
        }

        public void PlayEarlyWarningEffect(string nEffectStr, Vector3 nTargetPos) {
            // Returns early for a null name or the literal string "null", the marker the callers
            // use for "no effect".
            if (nEffectStr == null || nEffectStr.Equals("null")) {
                return;
            }
        }

        /// <summary>
        /// 播放击中特效
        /// </summary>
        /// <param name="nEffectStr"></param>
        /// <param name="nTargetPos"></param>
        /// <param name="nParent"></param>
        /// <param name="nSkip"></param>
        public void PlayHitEffectByPos(string nEffectStr, Vector3 nTargetPos, Transform nParent,bool nSkip) {
            // Nothing is spawned when the name is null or "null", when there is no parent, or when
            // nSkip is set.
            if (nEffectStr == null || nEffectStr.Equals("null") || nParent == null || nSkip) {
                return;
            }
            MomentAnimator tmpMomentAnimator = BattlePrefabManager.Instance.GetMomentAnimatorToOutScreen(nEffectStr);
            if (tmpMomentAnimator != null) {
                GameObject nGameObject = tmpMomentAnimator.gameObject;
                if(nGameObject) {
                    nGameObject.transform.parent = nParent;
                    nGameObject.transform.localPosition = nTargetPos;
                    // Adds a random offset of up to 0.1 on each of the three local axes around
                    // nTargetPos, so repeated hits at one point do not overlap exactly. For
                    // example, a target of (0,1,0) can land anywhere from (-0.1,0.9,-0.1) to
                    // (0.1,1.1,0.1).
                    nGameObject.transform.localPosition += Vector3.right * Util.Random(-0.1f, 0.1f) + Vector3.forward * Util.Random(-0.1f, 0.1f) + Vector3.up * Util.Random(-0.1f, 0.1f);
                    tmpMomentAnimator.PlayEffect(mUniter);
                }
            }
        }
        /// <summary>
        /// Shader类特效改变
        /// </summary>
        /// <param name="effectStr"></param>
        /// <param name="operation"></param>
        /// <param name="nSkip"></param>
        public void RefershShaderEffect(string effectStr, int operation, bool nSkip) {
            // The effect name only gates the call. Operation 0 shows the buff bind node, 1 hides
            // it, and any other value changes nothing. The node comes from init, so init must have
            // found "Bip/Particle_View_Buff" first.
            if (effectStr == null || effectStr.Equals("null") || nSkip) {
                return;
            }
            if (operation == 0) {
                GetParticle_Buff_Bind().gameObject.SetActive(true);
            }
            else if (operation == 1) {
                GetParticle_Buff_Bind().gameObject.SetActive(false);
            }
        }

        /// <summary>
        ///  状态特效刷新
        /// </summary>
        /// <param name="effectStr"></param>
        /// <param name="effectBind"></param>
        /// <param name="operation"></param>
        /// <param name="nSkip"></param>
        public void RefershStateEffect(string effectStr, int effectBind, int operation, bool nSkip) {
            // Operation codes: 0 starts or stacks a state-buff effect on the given bind, 1
            // releases one stack or stops it, and 2 or any other value does nothing.
            if (effectStr == null || effectStr.Equals("null") || nSkip) {
                return;
            }
            //0:播放特效
            if (operation == 0) {
                PlayEffect(EffectType.EStateBuffEffect, effectStr, effectBind);
            }
            //1：关闭特效
            else if (operation == 1) {
                StopEffect(EffectType.EStateBuffEffect, effectStr);
            }
            else if (operation == 2) {
            }
        }
        /// <summary>
        /// 播放特效
        /// </summary>
        /// <param name="nType"></param>
        /// <param name="effectStr">特效名称</param>
        /// <param name="effectBind">挂接节点</param>
        public void PlayEffect(EffectType nType, string effectStr, int effectBind = -1) {
            // State-buff effects are kept one per name in m_effectDic. A repeat play on a live
            // entry only calls RefershCurEffectCount(true), without placing or restarting the
            // object (isChongJia). A cached null entry is dropped and replaced by a fresh pooled
            // instance.
            if (nType == EffectType.EStateBuffEffect) {
                StateBuffEffect tmpStateBuffEffect = null;
                bool isChongJia = false;
                if (m_effectDic != null && m_effectDic.ContainsKey(effectStr)) {
                    tmpStateBuffEffect = m_effectDic[effectStr];
                    if (tmpStateBuffEffect != null) {
                        tmpStateBuffEffect.RefershCurEffectCount(true);
                        isChongJia = true;
                    }
                    else {
                        m_effectDic.Remove(effectStr);
                        tmpStateBuffEffect = BattlePrefabManager.Instance.GetStateBuffEffectToOutScreen(effectStr);
                    }
                }
                else {
                    tmpStateBuffEffect = BattlePrefabManager.Instance.GetStateBuffEffectToOutScreen(effectStr);
                }
                if (tmpStateBuffEffect != null && !isChongJia) {
                    GameObject nGameObject = tmpStateBuffEffect.gameObject;
                    // A bindable effect with an explicit bind is parented to that bind at zero
                    // offset. In all other cases it is only moved to the bind's current world
                    // position, without a parent. With effectBind -1, GetBindTransform falls back
                    // to Particle_Bind.
                    if (tmpStateBuffEffect.mIsBind && effectBind != -1) {
                        SetObjectBind(ref nGameObject, effectBind);
                        nGameObject.transform.localPosition = Vector3.zero;
                    }
                    else {
                        Transform tmpTransform = GetBindTransform(effectBind);
                        nGameObject.transform.position = tmpTransform.position;
                    }
                    // The scale follows unit height divided by 3 unless the effect is flagged
                    // IsUnScale, which keeps it at 1.
                    if (mUniter && !tmpStateBuffEffect.IsUnScale) {
                        nGameObject.transform.localScale = Vector3.one * (m_AttributeManager.GetUnitHeight() / 3.0f);
                    }
                    else {
                        nGameObject.transform.localScale = Vector3.one;
                    }
                    if (!tmpStateBuffEffect.enabled)
                        tmpStateBuffEffect.enabled = true;
                    tmpStateBuffEffect.PlayEffect();
                }
                // Only new entries are recorded, so a stacked effect keeps its original instance
                // in the dictionary.
                if (tmpStateBuffEffect != null && m_effectDic != null && !m_effectDic.ContainsKey(effectStr)) {
                    m_effectDic[effectStr] = tmpStateBuffEffect;
                }
            }
        }

        public void RePlayEffect(float nNewDelayTime) {
        }
        /// <summary>
        /// 停止特效
        /// </summary>
        /// <param name="nType"></param>
        /// <param name="effectStr"></param>
        public void StopEffect(EffectType nType,string effectStr) {
            // Pairs with PlayEffect's stacking. While GetCurEffectCount() reports more than zero,
            // one stack is released with RefershCurEffectCount(false). Only at zero or below is
            // the effect stopped and its entry removed. A null cached entry is simply dropped.
            if (nType == EffectType.EStateBuffEffect) {     //每一种特效单独处理
                if (m_effectDic != null && m_effectDic.ContainsKey(effectStr)) {
                    StateBuffEffect tmpStateBuffEffect = m_effectDic[effectStr];
                    if (tmpStateBuffEffect != null) {
                        if (tmpStateBuffEffect.GetCurEffectCount() > 0) {
                            tmpStateBuffEffect.RefershCurEffectCount(false);
                        }
                        else {
                            tmpStateBuffEffect.StopEffect();
                            m_effectDic.Remove(effectStr);
                        }
                    }
                    else {
                        m_effectDic.Remove(effectStr);
                    }
                }
            }
        }
        /// <summary>
        /// 停止所有的状态及持续性特效
        /// </summary>
        public void StopAllEffect() {
            // Stops body, state and action-event effects. Environment and early-warning effects
            // are not part of this call; use StopAllEffectByType and StopAllEarlyWarningEffect for
            // those.
            StopAllBodyEffect();
            StopAllStateEffect();
            StopAllActionEventEffect();
        }
        /// <summary>
        /// 停止某种类型的所有特效
        /// </summary>
        /// <param name="nType"></param>
        public void StopAllEffectByType(EffectType nType) {
            // EMomentAnimator and EActionEventsEffect have no bulk stop here. For action events,
            // StopAllActionEventEffect is public and can be called directly.
            switch (nType) {
                case EffectType.EMomentAnimator:
                    break;
                case EffectType.EStateBuffEffect:
                    StopAllStateEffect();
                    break;
                case EffectType.EActionEventsEffect:
                    break;
                case EffectType.EBodyEffect:
                    StopAllBodyEffect();
                    break;
                case EffectType.EEnvironmentEffects:
                    StopAllEnvironmentEffect();
                    break;
                default:
                    break;
            }
        }

        private void StopAllEnvironmentEffect() {
            // Sets each effect's delay to 0 and then forgets all of them. After that,
            // UpdateEnvironmentEffect no longer times or stops these objects itself.
            foreach (KeyValuePair<string, EnvironmentEffects> item in m_EnvironmentEffectDic) {
                item.Value.SetDelayTime(0);
            }
            m_EnvironmentEffectDic.Clear();
        }

        /// <summary>
        /// Body effects are ended by setting their play time to 0, with null entries skipped, and
        /// the dictionary is then cleared so the next start for the same name creates a fresh
        /// entry.
        /// </summary>
        private void StopAllBodyEffect() {
            foreach (KeyValuePair<string, ActionEventsEffect> item in m_bodyEffectDic) {
                if (item.Value != null) {
                    item.Value.SetDelayTime(0);
                }
            }
            m_bodyEffectDic.Clear();
        }

        public void StopAllActionEventEffect() {
            // Same pattern as the body effects. Null entries can exist because
            // Tobeload_ActionEventsEffect may return null and the handlers store that result
            // anyway.
            foreach (KeyValuePair<string, ActionEventsEffect> item in m_actionEventDic) {
                if (item.Value != null) {
                    item.Value.SetDelayTime(0);
                }
            }
            m_actionEventDic.Clear();
        }

        private void StopAllStateEffect() {
            // Unlike StopEffect, this ignores stack counts and stops every state effect at once.
            // Each stored value must be non-null here, because StopEffect is called on it without
            // a check.
            foreach (KeyValuePair<string, StateBuffEffect> item in m_effectDic) {
                item.Value.StopEffect();
            }
            m_effectDic.Clear();
        }

        public void SetDelayTime(float nNewDelayTime) {
        }

        /// <summary>
        /// 播放前的预处理
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dealy"></param>
        /// <param name="nFollowObject"></param>
        private void UpdateEnvironmentEffects(string name, float dealy, GameObject nFollowObject) {
            // Re-arms an effect that is already tracked. It sets the new delay, restarts it and
            // moves it to a new follow object. The name must already be a key, which RefershEffect
            // checks before calling.
            EnvironmentEffects nEffectInfo = m_EnvironmentEffectDic[name];
            nEffectInfo.SetDelayTime(dealy);
            nEffectInfo.RePlayEffect(dealy);
            nEffectInfo.SetFollowObject(nFollowObject);
        }
        /// <summary>
        /// 特效预加载
        /// </summary>
        private void EffectObj_Beforehand() {
            // Preallocates 20 free info entries, so the first 20 concurrent requests in
            // GetEffectPrefabToPool reuse objects instead of allocating.
            m_effectObj_beforehand = new List<BattleEffectInfo>();
            for (int i = 0; i < 20; i++) {
                BattleEffectInfo tmpBattleEffectInfo = new BattleEffectInfo();
                tmpBattleEffectInfo._enable = false;
                m_effectObj_beforehand.Add(tmpBattleEffectInfo);
            }   
        }
        /// <summary>
        /// 从缓存池里取出没有使用的特效obj
        /// </summary>
        /// <returns></returns>
        private BattleEffectInfo GetEffectPrefabToPool() {
            // Returns the first entry whose _enable is false and marks it in use. If all are in
            // use, a new entry is created, marked in use and appended. For example, with 20
            // entries all busy, the 21st request grows the pool to 21. Entries go back to the pool
            // only through ReturnEffectPrefabToPool.
            BattleEffectInfo tmpBattleEffectInfo = null;
            if (m_effectObj_beforehand == null) {
                return null;
            }
            bool tmpFind = false;
            for(int i = 0; i < m_effectObj_beforehand.Count; i++) {
                BattleEffectInfo tmpObjInfo = m_effectObj_beforehand[i];
                if (tmpObjInfo._enable == false) {
                    tmpBattleEffectInfo = tmpObjInfo;
                    tmpObjInfo._enable = true;
                    tmpFind = true;
                    break;
                }
            }
            if (!tmpFind) {     //如果没有找到可以使用的, 则创建一个
                tmpBattleEffectInfo = new BattleEffectInfo();
                tmpBattleEffectInfo._enable = true;
                m_effectObj_beforehand.Add(tmpBattleEffectInfo);
            }
            return tmpBattleEffectInfo;
        }

        public bool ReturnEffectPrefabToPool(ref BattleEffectInfo nBattleEffectInfo) {
            // Frees the entry by clearing its in-use flag, so GetEffectPrefabToPool can hand it
            // out again. It always reports true.
            nBattleEffectInfo._enable = false;
            return true;
        }
        /// <summary>
        /// 播放状态类特效
        /// </summary>
        /// <param name="stateEffectDic"></param>
        /// <param name="effectStr"></param>
        /// <param name="delay"></param>
        /// <param name="effectBind"></param>
        /// <param name="nSBuffSbuffCategory"></param>
        /// <returns></returns>
        private bool TobeLoad_StateEffect(ref Dictionary<string, BattleEffectInfo> stateEffectDic, string effectStr, float delay, int effectBind, SBuffSbuffCategory nSBuffSbuffCategory) {
            // A new name takes a pool entry, records its timing, bind and category, and starts the
            // visual through PlayEffect. A name already present only has its timer restarted with
            // the new delay, so no second visual is started. It returns false only when no
            // dictionary is given.
            if (stateEffectDic == null) {
                return false;
            }
            if (!stateEffectDic.ContainsKey(effectStr)) {
                BattleEffectInfo battleEffectInfo = GetEffectPrefabToPool();
                battleEffectInfo._curTime = 0;
                battleEffectInfo._effectMode = effectStr;
                battleEffectInfo._delay = delay;
                battleEffectInfo._effectBind = effectBind;
                battleEffectInfo._buffSbuffCategory = (int)nSBuffSbuffCategory;
                stateEffectDic.Add(effectStr, battleEffectInfo);
                PlayEffect(EffectType.EStateBuffEffect, effectStr, effectBind);
            }
            else {
                stateEffectDic[effectStr]._curTime = 0;
                stateEffectDic[effectStr]._delay = delay;
            }
            return true;
        }
        /// <summary>
        /// 播放瞬时型特效
        /// </summary>
        /// <param name="child"></param>
        /// <param name="nSkip"></param>
        /// <returns></returns>
        private bool TobeLoad_Effect_Moment(ref BattleHarmInfo child, bool nSkip) {
            // It returns false only for a null or "null" name or when skipped. Once past that, it
            // returns true even if the pool had no animator for the name.
            if (child.effectStr == null || child.effectStr.Equals("null") || nSkip) {
                return false;
            }
            string effectMode = child.effectStr;
            float delay = child.delay;
            int effectBind = child.effectBind;
            int effectCategory = child.effectCategory;

            MomentAnimator tempMomentAnimator = BattlePrefabManager.Instance.GetMomentAnimatorToOutScreen(effectMode);

            if (tempMomentAnimator != null) {
                GameObject tempGameObject = tempMomentAnimator.gameObject;
                if (tempGameObject) {
                    // The effect is parented to the configured bind, then jittered by up to 0.1 on
                    // the x and z axes only, so its height stays exactly on the bind.
                    SetObjectBind(ref tempGameObject, effectBind);
                    tempGameObject.transform.localPosition = Vector3.zero;
                    tempGameObject.transform.localPosition += Vector3.right * Util.Random(-0.1f, 0.1f) + Vector3.forward * Util.Random(-0.1f, 0.1f);
                    // A category of 1 or more applies the hit's stored _targetRotation. Lower
                    // values reset the effect to identity rotation in world space.
                    if (effectCategory >= 1) {   //方向不变
                        tempGameObject.transform.rotation = child._targetRotation;
                    } 
                    else {
                        tempGameObject.transform.rotation = Quaternion.identity;
                    }
                }
                tempMomentAnimator.PlayEffect(mUniter);
            }
            return true;
        }
       
        /// <summary>
        /// 播放自发特效
        /// </summary>
        /// <param name="effectName"></param>
        /// <param name="effectBind"></param>
        /// <param name="nPlayTime"></param>
        /// <param name="isInheritRoration"></param>
        /// <param name="isBind"></param>
        /// <param name="nSkip"></param>
        /// <returns></returns>
        private ActionEventsEffect Tobeload_ActionEventsEffect(string effectName, int effectBind, float nPlayTime, bool isInheritRoration, bool isBind,bool nSkip = false) {
            // Central spawner for the animation-event handlers. It takes an effect from the pool
            // for the unit's camp and either parents it to the bind (isBind) or only copies the
            // bind's world position. It then sets the play time, optionally copies this unit's
            // rotation, and plays it. It returns null when skipped or when the pool has nothing,
            // and callers store that result as is.
            if (effectName == null || effectName.Equals("null") || nSkip) {
                return null;
            }
            ActionEventsEffect tmpActionEventsEffect = null;
            tmpActionEventsEffect = BattlePrefabManager.Instance.GetActionEventsEffectToOutScreen(effectName, mUniter.GetAttributeManager().GetCamp());
            if (tmpActionEventsEffect) {
                GameObject nObject = tmpActionEventsEffect.gameObject;
                if (nObject) {
                    if (isBind) {       //直接绑定到挂载点
                        SetObjectBind(ref nObject, effectBind);
                        nObject.transform.localPosition = Vector3.zero;
                        // Bound effects are reset to unit scale, so leftover scale on a pooled
                        // object is cleared. Unbound ones keep whatever scale they had.
                        nObject.transform.localScale = Vector3.one;
                    }
                    else {      //根据挂载点获取位置
                        // GetBindTransform must give a non-null transform here, which holds only
                        // if init found the bind point's path.
                        Transform tmpTransform = GetBindTransform(effectBind);
                        nObject.transform.position = tmpTransform.position;
                    }
                    tmpActionEventsEffect.SetDelayTime(nPlayTime);
                    //是否继承父物体的旋转
                    if (isInheritRoration) {
                        Quaternion toRotation = this.gameObject.transform.rotation;
                        tmpActionEventsEffect.InheritRoration(toRotation);
                    }
                   
                    tmpActionEventsEffect.PlayEffect(mUniter.GetAttributeManager().GetCamp());
                }
                else {
                    Debug.Log("find not effect on SetActionEventsEffectParams" + effectName);
                }
            }
            return tmpActionEventsEffect;
        }
        /// <summary>
        /// 对Obj进行挂载
        /// </summary>
        /// <param name="nGameObject"></param>
        /// <param name="effectBind"></param>
        public void SetObjectBind(ref GameObject nGameObject, int effectBind) {
            // Maps a ROLE_EFFECT_BIND value to the transform init resolved for it. Any unmatched
            // value, including -1, falls through to Particle_Bind. A null object is ignored.
            if (nGameObject) {
                switch ((ROLE_EFFECT_BIND)effectBind) {
                    case ROLE_EFFECT_BIND.Foot:
                        nGameObject.transform.parent = Foot_Bind;
                        break;
                    case ROLE_EFFECT_BIND.Body:
                        nGameObject.transform.parent = Body_Bind;
                        break;
                    case ROLE_EFFECT_BIND.Head:
                        nGameObject.transform.parent = Head_Bind;
                        break;
                    case ROLE_EFFECT_BIND.WeaponRight:
                        nGameObject.transform.parent = WeaponRight_Bind;
                        break;
                    case ROLE_EFFECT_BIND.WeaponLeft:
                        nGameObject.transform.parent = WeaponLeft_Bind;
                        break;
                    case ROLE_EFFECT_BIND.WeaponMid:
                        nGameObject.transform.parent = WeaponMid_Bind;
                        break;
                    case ROLE_EFFECT_BIND.Hit:
                        nGameObject.transform.parent = Hit_Bind;
                        break;
                    case ROLE_EFFECT_BIND.Mouth:
                        nGameObject.transform.parent = Mouth_Bind;
                        break;
                    case ROLE_EFFECT_BIND.HandRight:
                        nGameObject.transform.parent = HandRight_Bind;
                        break;
                    case ROLE_EFFECT_BIND.HandLeft:
                        nGameObject.transform.parent = HandLeft_Bind;
                        break;
                    case ROLE_EFFECT_BIND.FXweaponLeft:
                        nGameObject.transform.parent = FXweaponLeft_Bind;
                        break;
                    case ROLE_EFFECT_BIND.FXweaponRight:
                        nGameObject.transform.parent = FXweaponRight_Bind;
                        break;
                    case ROLE_EFFECT_BIND.WeaponPoint:
                        nGameObject.transform.parent = WeaponPoint;
                        break;
                    default:
                        nGameObject.transform.parent = Particle_Bind;     //挂接到粒子点
                        break;
                }
            }
        }

        /// <summary>
        /// Same mapping as SetObjectBind, but it returns the transform instead of re-parenting. The
        /// result is null when init did not find the path for that bind.
        /// </summary>
        public Transform GetBindTransform(int effectBind) {
            Transform tmpTransform = null;
            switch ((ROLE_EFFECT_BIND)effectBind) {
                case ROLE_EFFECT_BIND.Foot:
                    tmpTransform = Foot_Bind;
                    break;
                case ROLE_EFFECT_BIND.Body:
                   tmpTransform = Body_Bind;
                    break;
                case ROLE_EFFECT_BIND.Head:
                    tmpTransform = Head_Bind;
                    break;
                case ROLE_EFFECT_BIND.WeaponRight:
                    tmpTransform = WeaponRight_Bind;
                    break;
                case ROLE_EFFECT_BIND.WeaponLeft:
                    tmpTransform = WeaponLeft_Bind;
                    break;
                case ROLE_EFFECT_BIND.WeaponMid:
                    tmpTransform = WeaponMid_Bind;
                    break;
                case ROLE_EFFECT_BIND.Hit:
                    tmpTransform = Hit_Bind;
                    break;
                case ROLE_EFFECT_BIND.Mouth:
                    tmpTransform = Mouth_Bind;
                    break;
                case ROLE_EFFECT_BIND.HandRight:
                    tmpTransform = HandRight_Bind;
                    break;
                case ROLE_EFFECT_BIND.HandLeft:
                    tmpTransform = HandLeft_Bind;
                    break;
                case ROLE_EFFECT_BIND.FXweaponLeft:
                    tmpTransform = FXweaponLeft_Bind;
                    break;
                case ROLE_EFFECT_BIND.FXweaponRight:
                    tmpTransform = FXweaponRight_Bind;
                    break;
                case ROLE_EFFECT_BIND.WeaponPoint:
                    tmpTransform = WeaponPoint;
                    break;
                default:
                    tmpTransform = Particle_Bind;     //挂接到粒子点
                    break;
            }
            return tmpTransform;
        }
        /// <summary>
        /// 播放特效的事件
        /// </summary>
        /// <param name="nAnimationEvent"></param>
        public void onEffectLink(AnimationEvent nAnimationEvent) {
            // The effect is identified by the referenced prefab's name, and the event's int and
            // float parameters give the bind and the play time. An effect still running under the
            // same name is ended (delay 0) and dropped before the new one replaces it, so one name
            // keeps at most one live effect.
            string effectStr = nAnimationEvent.stringParameter;
            int effectBind = nAnimationEvent.intParameter;
            float effectTime = nAnimationEvent.floatParameter;
            GameObject objectParam = nAnimationEvent.objectReferenceParameter as GameObject;
            if (objectParam) {
                //判断当前的m_actionEventDic是否已经存在一个，存在的话，先停止
                string name = objectParam.name;
                if (m_actionEventDic.ContainsKey(name)) {
                    if (m_actionEventDic[objectParam.name] == null) {
                        Debug.LogWarning("m_actionEventDic[objectParam.name] == null");
                        m_actionEventDic.Remove(name);
                    }
                    else {
                        m_actionEventDic[objectParam.name].SetDelayTime(0);
                        m_actionEventDic.Remove(name);
                    }
                }
                ActionEventsEffect nActionEventsEffect = Tobeload_ActionEventsEffect(objectParam.name, effectBind, effectTime, false, false);
                // The assignment uses the indexer rather than Add, so it also succeeds when the
                // spawner returns null. That is why the handlers above check for null values.
                m_actionEventDic[name] = nActionEventsEffect;
            }
        }
        /// <summary>
        /// 播放特效并且旋转
        /// </summary>
        /// <param name="nAnimationEvent"></param>
        public void onEffectLinkRotation(AnimationEvent nAnimationEvent) {
            // Same flow as onEffectLink, except the spawned effect inherits this unit's current
            // rotation.
            string effectStr = nAnimationEvent.stringParameter;
            int effectBind = nAnimationEvent.intParameter;
            float effectTime = nAnimationEvent.floatParameter;
            GameObject objectParam = nAnimationEvent.objectReferenceParameter as GameObject;
            if (objectParam) {
                //判断当前的m_actionEventDic是否已经存在一个，存在的话，先停止
                string name = objectParam.name;
                if (m_actionEventDic.ContainsKey(name)) {
                    if (m_actionEventDic[objectParam.name] == null) {
                        Debug.LogWarning("m_actionEventDic[objectParam.name] == null, objectParam.name = " + objectParam.name);
                        m_actionEventDic.Remove(name);
                    }
                    else {
                        m_actionEventDic[objectParam.name].SetDelayTime(0);
                        m_actionEventDic.Remove(name);
                    }
                }
                ActionEventsEffect nActionEventsEffect = Tobeload_ActionEventsEffect(objectParam.name, effectBind, effectTime, true, false);
                m_actionEventDic[name] = nActionEventsEffect;
            }
        }
        /// <summary>
        /// 播放特效并旋转（带参数）
        /// </summary>
        /// <param name="effectStr"></param>
        /// <param name="effectTime"></param>
        /// <param name="effectBind"></param>
        /// <param name="nSkip"></param>
        public void onEffectLinkRotation(string effectStr, float effectTime, int effectBind = 99, bool nSkip = false) {
            // Code-driven variant that takes the name directly. The spawned effect is not recorded
            // in m_actionEventDic, so a later call with the same name does not stop it.
            Tobeload_ActionEventsEffect(effectStr, effectBind, effectTime, true, false, nSkip);
        }

        /// <summary>
        /// 播放带有尸变的死亡特效
        /// </summary>
        /// <param name="nAnimationEvent"></param>
        public void onEffectLinkDead(AnimationEvent nAnimationEvent) {
            // Runs only when the attribute manager reports the unit as activated. The event's int
            // parameter is read as a percentage scale, so 150 gives 1.5 and 80 gives 0.8.
            if (mUniter.GetAttributeManager().GetActivate()) {
                string effectStr = nAnimationEvent.stringParameter;
                float effectScale = nAnimationEvent.intParameter * 0.01f;
                float effectTime = nAnimationEvent.floatParameter;
                GameObject objectParam = nAnimationEvent.objectReferenceParameter as GameObject;
                if (objectParam) {
                    //判断当前的m_actionEventDic是否已经存在一个，存在的话，先停止
                    string name = objectParam.name;
                    if (m_actionEventDic.ContainsKey(name)) {
                        if (m_actionEventDic[objectParam.name] == null) {
                            Debug.LogWarning("m_actionEventDic[objectParam.name] == null");
                            m_actionEventDic.Remove(name);
                        }
                        else {
                            m_actionEventDic[objectParam.name].SetDelayTime(0);
                            m_actionEventDic.Remove(name);
                        }
                    }
                    //说明是死亡尸变特效
                    ActionEventsEffect nActionEventsEffect = Tobeload_ActionEventsEffect(objectParam.name, 99, effectTime, false, false);
                    nActionEventsEffect.gameObject.transform.localScale = new Vector3(effectScale, effectScale, effectScale);
                    m_actionEventDic[name] = nActionEventsEffect;
                }
            }
        }
        /// <summary>
        /// 播放绑定在场景中的特效
        /// </summary>
        /// <param name="nAnimationEvent"></param>
        public void onEffectLinkPos(AnimationEvent nAnimationEvent) {
            // Like onEffectLink, but the effect is parented to the bind point (isBind true)
            // instead of being left at its world position, and it does not inherit rotation.
            string effectStr = nAnimationEvent.stringParameter;
            int effectBind = nAnimationEvent.intParameter;
            float effectTime = nAnimationEvent.floatParameter;
            GameObject objectParam = nAnimationEvent.objectReferenceParameter as GameObject;
            if (objectParam) {
                //判断当前的m_actionEventDic是否已经存在一个，存在的话，先停止
                string name = objectParam.name;
                if (m_actionEventDic.ContainsKey(name)) {
                    if (m_actionEventDic[objectParam.name] == null) {
                        Debug.LogWarning("m_actionEventDic[objectParam.name] == null");
                        m_actionEventDic.Remove(name);
                    }
                    else {
                        m_actionEventDic[objectParam.name].SetDelayTime(0);
                        m_actionEventDic.Remove(name);
                    }
                }
                ActionEventsEffect nActionEventsEffect = Tobeload_ActionEventsEffect(objectParam.name, effectBind, effectTime, false, true);
                m_actionEventDic[name] = nActionEventsEffect;
            }
        }
        /// <summary>
        /// 播放绑定在场景中的特效并旋转
        /// </summary>
        /// <param name="nAnimationEvent"></param>
        public void onEffectLinkPosAndRotation(AnimationEvent nAnimationEvent) {
            // Combines both options: the effect is parented to the bind and also inherits this
            // unit's rotation.
            string effectStr = nAnimationEvent.stringParameter;
            int effectBind = nAnimationEvent.intParameter;
            float effectTime = nAnimationEvent.floatParameter;
            GameObject objectParam = nAnimationEvent.objectReferenceParameter as GameObject;
            if (objectParam) {
                //判断当前的m_actionEventDic是否已经存在一个，存在的话，先停止
                string name = objectParam.name;
                if (m_actionEventDic.ContainsKey(name)) {
                    if (m_actionEventDic[objectParam.name] == null) {
                        Debug.LogWarning("m_actionEventDic[objectParam.name] == null");
                        m_actionEventDic.Remove(name);
                    }
                    else {
                        m_actionEventDic[objectParam.name].SetDelayTime(0);
                        m_actionEventDic.Remove(name);
                    }
                }
                ActionEventsEffect nActionEventsEffect = Tobeload_ActionEventsEffect(objectParam.name, effectBind, effectTime, true, true);
                m_actionEventDic[name] = nActionEventsEffect;
            }
        }
        //播放持续性特效开始
        public void onBodyEffectLinkStart(AnimationEvent nAnimationEvent) {
            // Starts a long-running body effect that the matching Stop event ends. A play time of
            // zero or less becomes 99, so for example 0 or -1 is treated as 99.
            string effectStr = nAnimationEvent.stringParameter;
            int effectBind = nAnimationEvent.intParameter;
            float effectTime = nAnimationEvent.floatParameter;
            GameObject objectParam = nAnimationEvent.objectReferenceParameter as GameObject;
            if (objectParam) {
                string name = objectParam.name;
                if (effectTime <= 0) {
                    effectTime = 99f;
                }
                // A repeat start with the same name ends the previous body effect first. This
                // dictionary has no null check on the value, unlike the action-event dictionary.
                if (m_bodyEffectDic.ContainsKey(name)) {
                    m_bodyEffectDic[objectParam.name].SetDelayTime(0);
                    m_bodyEffectDic.Remove(name);
                }
                // Bind 99 is passed rather than the event's int parameter, and the effect is both
                // parented and rotated.
                ActionEventsEffect nActionEventsEffect = Tobeload_ActionEventsEffect(name, 99, effectTime, true, true);
                m_bodyEffectDic[name] = nActionEventsEffect;
            }
        }
        //播放持续性特效结束
        public void onBodyEffectLinkStop(AnimationEvent nAnimationEvent) {
            string effectStr = nAnimationEvent.stringParameter;
            int effectBind = nAnimationEvent.intParameter;
            float effectTime = nAnimationEvent.floatParameter;
            GameObject objectParam = nAnimationEvent.objectReferenceParameter as GameObject;
            if (objectParam) {
                // Ends the body effect by setting its delay to 0 and forgets it. An unknown name
                // is ignored.
                if (m_bodyEffectDic.ContainsKey(objectParam.name)) {
                    m_bodyEffectDic[objectParam.name].SetDelayTime(0);
                    m_bodyEffectDic.Remove(objectParam.name);
                }
            }
        }
        /// <summary>
        /// 播放绑定摄像机移动的特效
        /// </summary>
        /// <param name="nAnimationEvent"></param>
        public void onEffectLinkCamera(AnimationEvent nAnimationEvent) {
            string effectStr = nAnimationEvent.stringParameter;
            int effectBind = nAnimationEvent.intParameter;
            float effectTime = nAnimationEvent.floatParameter;
            GameObject objectParam = nAnimationEvent.objectReferenceParameter as GameObject;
            // Requires a unit and a main camera reachable through its battle manager. The effect
            // is parented to the camera with zero local position and rotation, so it moves with
            // the view.
            if (objectParam && mUniter != null && mUniter.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetMainCamera() != null) {
                if (objectParam.name == null || objectParam.name.Equals("null")) {
                    return;
                }
                ActionEventsEffect nActionEventsEffect = null;
                nActionEventsEffect = BattlePrefabManager.Instance.GetActionEventsEffectToOutScreen(objectParam.name, mUniter.GetAttributeManager().GetCamp());
                if (nActionEventsEffect != null) {
                    nActionEventsEffect.gameObject.transform.parent = mUniter.m_battleManager.GetBattlefieldLodgic().m_skillLogic.GetMainCamera().transform;
                    nActionEventsEffect.gameObject.transform.localPosition = Vector3.zero;
                    nActionEventsEffect.gameObject.transform.localRotation = Quaternion.identity;
                    string name = objectParam.name;
                    // The previous effect with the same name is ended only after a new one has
                    // been obtained from the pool, so a failed fetch leaves the old one running.
                    if (m_actionEventDic.ContainsKey(name)) {
                        if (m_actionEventDic[objectParam.name] == null) {
                            Debug.LogWarning("m_actionEventDic[objectParam.name] == null");
                            m_actionEventDic.Remove(name);
                        }
                        else {
                            m_actionEventDic[objectParam.name].SetDelayTime(0);
                            m_actionEventDic.Remove(name);
                        }
                    }
                    nActionEventsEffect.SetDelayTime(effectTime);
                    nActionEventsEffect.PlayEffect(mUniter.GetAttributeManager().GetCamp());
                    m_actionEventDic[name] = nActionEventsEffect;
                }
            }
        }
        /// <summary>
        /// 拥有增幅buff的时候，播放特殊角色的特效
        /// </summary>
        /// <param name="nAnimationEvent"></param>
        public void onkRotationHaveStrengthenBuff(AnimationEvent nAnimationEvent) {
            // Plays only when the unit has attribute type 17 or 16. onkRotationNoStrengthenBuff
            // uses the opposite condition, so for any one unit state exactly one of the pair
            // plays.
            if (!mUniter.IsHaveAttributeType(17) && !mUniter.IsHaveAttributeType(16)) {
                return;
            }
            string effectStr = nAnimationEvent.stringParameter;
            int effectBind = nAnimationEvent.intParameter;
            float effectTime = nAnimationEvent.floatParameter;
            GameObject objectParam = nAnimationEvent.objectReferenceParameter as GameObject;
            if (objectParam) {
                //判断当前的m_actionEventDic是否已经存在一个，存在的话，先停止
                string name = objectParam.name;
                if (m_actionEventDic.ContainsKey(name)) {
                    if (m_actionEventDic[objectParam.name] == null) {
                        Debug.LogWarning("m_actionEventDic[objectParam.name] == null");
                        m_actionEventDic.Remove(name);
                    }
                    else {
                        m_actionEventDic[objectParam.name].SetDelayTime(0);
                        m_actionEventDic.Remove(name);
                    }
                }
                ActionEventsEffect nActionEventsEffect = Tobeload_ActionEventsEffect(objectParam.name, effectBind, effectTime, true, false);
                m_actionEventDic[name] = nActionEventsEffect;
            }
        }
        /// <summary>
        /// 没有增幅buff的时候，播放特殊角色的特效
        /// </summary>
        /// <param name="nAnimationEvent"></param>
        public void onkRotationNoStrengthenBuff (AnimationEvent nAnimationEvent) {
            // The mirror of the method above: it returns when either attribute type 16 or 17 is
            // present.
            if (mUniter.IsHaveAttributeType(17) || mUniter.IsHaveAttributeType(16)) {
                return;
            }
            string effectStr = nAnimationEvent.stringParameter;
            int effectBind = nAnimationEvent.intParameter;
            float effectTime = nAnimationEvent.floatParameter;
            GameObject objectParam = nAnimationEvent.objectReferenceParameter as GameObject;
            if (objectParam) {
                //判断当前的m_actionEventDic是否已经存在一个，存在的话，先停止
                string name = objectParam.name;
                if (m_actionEventDic.ContainsKey(name)) {
                    if (m_actionEventDic[objectParam.name] == null) {
                        Debug.LogWarning("m_actionEventDic[objectParam.name] == null");
                        m_actionEventDic.Remove(name);
                    }
                    else {
                        m_actionEventDic[objectParam.name].SetDelayTime(0);
                        m_actionEventDic.Remove(name);
                    }
                }
                ActionEventsEffect nActionEventsEffect = Tobeload_ActionEventsEffect(objectParam.name, effectBind, effectTime, true, false);
                m_actionEventDic[name] = nActionEventsEffect;
            }
        }
        /// <summary>
        /// 播放预警特效
        /// </summary>
        /// <param name="nAnimationEvent"></param>
        public void onPlayEarlyWarningEffect(AnimationEvent nAnimationEvent) {
            // Needs a unit, a current target and an initiative manager. The event's int parameter
            // is the actor id of the upcoming skill, and a warning appears only if that skill has
            // warnings enabled and a warning prefab name other than null or "null".
            if ((mUniter != null) && 
                (mUniter.CurTargetUnit != null) && 
                (mUniter.GetInitiativenessManager() != null)) {

                //只有当下一个技能将要发动的时候才创建预警特效
                int tmpNextSkillActorId = nAnimationEvent.intParameter;
                BattleSequenceSkillInfo tmpBattleSequenceSkillInfo = mUniter.GetInitiativenessManager().GetSkillsMapContainsKey(tmpNextSkillActorId);
                if(tmpBattleSequenceSkillInfo != null &&   //不为空
                    tmpBattleSequenceSkillInfo._isShowWarnEffect != 0 &&    //且开启了预警
                    tmpBattleSequenceSkillInfo._warnEffectName != null &&   //预警特效prefebName不为空
                    !tmpBattleSequenceSkillInfo._warnEffectName.Equals("null")) {

                    //播放预警特效, 考虑到预警特效会根据每个事件播放，因此将他放在事件中来播放，而不是考虑技能释放的时候
                    GameObject nGameObject = BattlePrefabManager.Instance.GetBattlePoolObject(tmpBattleSequenceSkillInfo._warnEffectName);
                    if (nGameObject != null) {
                       
                        Coroutine nCoroutine = null;
                        // Each shape branch places and scales the pooled object and starts a
                        // timer. When _warnEffectTime runs out, the timer returns the object to
                        // the pool under _warnEffectName and drops its tracking entry. A
                        // _isShowWarnEffect value outside 1-4 leaves the object taken from the
                        // pool with no timer.
                        if (tmpBattleSequenceSkillInfo._isShowWarnEffect == 1) {    //范围预警
                            // Mode 1 centres the warning on the target's particle view and scales
                            // x and z by _warnEffectRadius, leaving y at 1. For example, a radius
                            // of 3 gives a scale of (3,1,3).
                            Transform mTargetTransform = mUniter.CurTargetUnit.GetBind(ROLE_EFFECT_BIND.ParticleView);
                            nGameObject.transform.SetParent(mTargetTransform);
                            nGameObject.transform.localPosition = Vector3.zero;
                            Vector3 nNewDic = Vector3.one;
                            nNewDic.x = tmpBattleSequenceSkillInfo._warnEffectRadius;
                            nNewDic.z = tmpBattleSequenceSkillInfo._warnEffectRadius;
                            //根据数据表配置的半径来影响实际的播放半径
                            nGameObject.transform.localScale = nNewDic;

                            nCoroutine = StartCoroutine(TimeOutCallback(tmpBattleSequenceSkillInfo._warnEffectTime, () => {
                                if (nGameObject != null) {
                                    BattlePrefabManager.Instance.ReturnBattleObjectToPool(tmpBattleSequenceSkillInfo._warnEffectName, nGameObject);
                                    RempveEarlyWarningEffectDic(nGameObject);
                                }
                            }));
                        }
                        else if (tmpBattleSequenceSkillInfo._isShowWarnEffect == 2) {   //锥形预警(120100)
                            Transform tmpBind = mUniter.GetBind((ROLE_EFFECT_BIND.ParticleView));
                            // The warning is placed in the unit's parent space, with the bind's
                            // world position used as its local position.
                            nGameObject.transform.SetParent(mUniter.transform.parent);
                            nGameObject.transform.localPosition = tmpBind.position;
                            Vector3 nNewDic = Vector3.one;
                            // Width and depth are packed into one value: x takes _warnEffectRect /
                            // 100 and z the remainder modulo 100. For an integer value of 1203,
                            // that gives x 12 and z 3.
                            nNewDic.x = tmpBattleSequenceSkillInfo._warnEffectRect / 100;
                            nNewDic.z = tmpBattleSequenceSkillInfo._warnEffectRect % 100;
                            //根据数据表配置的半径来影响实际的播放半径
                            nGameObject.transform.localScale = nNewDic;
                            nGameObject.transform.localRotation = Quaternion.identity;

                            //设置朝向
                            Vector3 srcPos = mUniter.transform.position;
                            // Both positions are flattened to y 0, so LookRotation turns the
                            // warning only around the vertical axis, from this unit towards its
                            // target.
                            srcPos.y = 0;
                            Vector3 targetPos = mUniter.CurTargetUnit.transform.position;
                            targetPos.y = 0;

                            Quaternion nRotation = Quaternion.LookRotation(targetPos - srcPos);
                            nGameObject.transform.rotation = nRotation;
                            nCoroutine = StartCoroutine(TimeOutCallback(tmpBattleSequenceSkillInfo._warnEffectTime, () => {
                                if (nGameObject != null) {
                                    BattlePrefabManager.Instance.ReturnBattleObjectToPool(tmpBattleSequenceSkillInfo._warnEffectName, nGameObject);
                                    RempveEarlyWarningEffectDic(nGameObject);
                                }
                            }));
                        }
                        else if (tmpBattleSequenceSkillInfo._isShowWarnEffect == 3) {   //圆柱形预警(130100)
                            Transform tmpBind = mUniter.GetBind((ROLE_EFFECT_BIND.ParticleView));
                            nGameObject.transform.SetParent(mUniter.transform.parent);
                            nGameObject.transform.localPosition = tmpBind.position;
                            Vector3 nNewDic = Vector3.one;
                            // Mode 3 scales x and z by _warnEffectRadius, like mode 1, but
                            // positions and aims the warning from this unit towards the target,
                            // like mode 2.
                            nNewDic.x = tmpBattleSequenceSkillInfo._warnEffectRadius;
                            nNewDic.z = tmpBattleSequenceSkillInfo._warnEffectRadius;
                            //根据数据表配置的半径来影响实际的播放半径
                            nGameObject.transform.localScale = nNewDic;
                            nGameObject.transform.localRotation = Quaternion.identity;

                            //设置朝向
                            Vector3 srcPos = mUniter.transform.position;
                            srcPos.y = 0;
                            Vector3 targetPos = mUniter.CurTargetUnit.transform.position;
                            targetPos.y = 0;

                            Quaternion nRotation = Quaternion.LookRotation(targetPos - srcPos);
                            nGameObject.transform.rotation = nRotation;
                            nCoroutine = StartCoroutine(TimeOutCallback(tmpBattleSequenceSkillInfo._warnEffectTime, () => {
                                if (nGameObject != null) {
                                    BattlePrefabManager.Instance.ReturnBattleObjectToPool(tmpBattleSequenceSkillInfo._warnEffectName, nGameObject);
                                    RempveEarlyWarningEffectDic(nGameObject);
                                }
                            }));
                        }
                        else if (tmpBattleSequenceSkillInfo._isShowWarnEffect == 4) {   //小熊猫技能, 与目标无关, 与自身有关
                            // Mode 4 ignores the target and places the warning at the origin of
                            // the unit's parent space, with no rotation.
                            nGameObject.transform.SetParent(mUniter.transform.parent);      //那么他的挂接点是自己
                            nGameObject.transform.localPosition = Vector3.zero;
                            nGameObject.transform.localRotation = Quaternion.identity;
                            nCoroutine = StartCoroutine(TimeOutCallback(tmpBattleSequenceSkillInfo._warnEffectTime, () => {
                                if (nGameObject != null) {
                                    BattlePrefabManager.Instance.ReturnBattleObjectToPool(tmpBattleSequenceSkillInfo._warnEffectName, nGameObject);
                                    RempveEarlyWarningEffectDic(nGameObject);
                                }
                            }));
                        }
                        // The tracking dictionary is created on first use, so
                        // StopAllEarlyWarningEffect and RempveEarlyWarningEffectDic both handle
                        // the null case.
                        if (mEarlyWarningEffectDic == null) {
                            mEarlyWarningEffectDic = new Dictionary<GameObject, Coroutine>();
                        }
                        //设置第二个列表
                        RempveEarlyWarningEffectDic(nGameObject);
                        if (nCoroutine != null) {
                            mEarlyWarningEffectDic.Add(nGameObject, nCoroutine);
                        }
                    }           
                }
            }
        }
        /// <summary>
        /// 立刻删除所有的预警特效回收到对象池中
        /// </summary>
        public void StopAllEarlyWarningEffect() {
            // Cancels every pending timeout and returns each warning object to the pool straight
            // away. Here the object's own name is used as the pool key, where the timeout uses
            // _warnEffectName.
            if (mEarlyWarningEffectDic == null) {
                return;
            }
            foreach (KeyValuePair<GameObject, Coroutine> item in mEarlyWarningEffectDic) {
                GameObject nGameObject = item.Key;
                Coroutine nCoroutine = item.Value;
                if (nCoroutine != null) {
                    StopCoroutine(nCoroutine);
                    nCoroutine = null;
                }
                if (nGameObject != null) {
                    BattlePrefabManager.Instance.ReturnBattleObjectToPool(nGameObject.name, nGameObject);
                }
                
            }
            mEarlyWarningEffectDic.Clear();
        }
        /// <summary>
        /// 移除指定的预警特效
        /// </summary>
        /// <param name="gameObject"></param>
        private void RempveEarlyWarningEffectDic(GameObject gameObject) {
            // Stops the object's pending timeout coroutine, if one is stored, and forgets the
            // object. Unknown objects and a dictionary that was never created are ignored.
            if (mEarlyWarningEffectDic == null) {
                return;
            }
            if (mEarlyWarningEffectDic.ContainsKey(gameObject)) {
                Coroutine nCoroutine = mEarlyWarningEffectDic[gameObject];
                if (nCoroutine != null) {
                    StopCoroutine(nCoroutine);
                    nCoroutine = null;
                }
                mEarlyWarningEffectDic.Remove(gameObject);
            }
        }

        /// <summary>
        /// 回调函数
        /// </summary>
        /// <returns></returns>
        private IEnumerator TimeOutCallback(float delay, Action callback) {
            // Waits using the shared Yielders cache and then invokes the callback if there is one.
            // A timer stopped through StopCoroutine never reaches the callback.
            yield return Yielders.GetWaitForSeconds(delay);
            if(callback!= null) {
                callback();
            }
        }

        private void LoadUnitActionEvents(bool nCase) {
        }
    }
}
