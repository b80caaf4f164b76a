/*
 * Pooled battle effect that plays its particle system and child animators, then after delayTime
 * seconds hands itself back to BattlePrefabManager with its prefab name and camp. Awake caches the
 * components and the prefab name with "(Clone)" removed. PlayEffect or RePlayEffect restarts
 * playback, Update counts down only once PlayEffect has set mIsActivity, and HideEffect cuts the
 * countdown short. An optional EffectChildDelay is kept disabled while idle and enabled on each
 * play so its staggered reveal runs again.
 */
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class ActionEventsEffect : MonoBehaviour
    {
        void Awake()
        {
            // Camp defaults to 1 until PlayEffect or RePlayEffect passes the caller's camp, which
            // goes back to the pool manager with the effect.
            mCamp = 1;
            curTime = 0.0f;
            nameStr = gameObject.name;
            string clone = "(Clone)";
            // Instantiated copies are named like "Hit(Clone)"; stripping the suffix gives "Hit",
            // the key used when returning the effect and the animator state name that is played.
            nameStr = nameStr.Replace(clone, string.Empty);
            nParticleSystem = transform.GetComponent<ParticleSystem>();
            // The rotation at creation is kept as the base that InheritRoration adds onto, so
            // repeated calls do not accumulate.
            mStartQuaternion = gameObject.transform.rotation;
            mIsBindPos = true;
            mIsActivity = false;
            mEffectAnimator = gameObject.GetComponentsInChildren<Animator>();
            mAnimatorName = nameStr;
            mAnimatorName = mAnimatorName.Replace(clone, string.Empty);
            mEffectChildDelay = gameObject.GetComponent<EffectChildDelay>();
            if (mEffectChildDelay != null)
            {
                // Kept disabled while idle so that enabling it in PlayEffect fires its OnEnable
                // and restarts the delayed child reveal.
                mEffectChildDelay.enabled = false;
            }
        }
        void Start()
        {
            curTime = 0.0f;
            // A delay of zero or less falls back to 0.5 seconds; SetDelayTime and RePlayEffect can
            // still set any value later.
            if (delayTime <= 0.0f)
                delayTime = 0.5f;
        }

        // Update is called once per frame
        void Update()
        {
            if (!mIsActivity)
                return;
            curTime += Time.deltaTime;
            // With delayTime 0.5 and frames of about 0.016 s, the effect is returned on roughly
            // the 32nd frame after play.
            if (curTime >= delayTime)
            {
                // Disabling the child delay here means the next enable in PlayEffect will run its
                // OnEnable again.
                if (mEffectChildDelay != null && mEffectChildDelay.enabled)
                    mEffectChildDelay.enabled = false;
                curTime = 0.0f;
                BattlePrefabManager.Instance.ReturnActionEventsEffectToOutScreen(nameStr, this, mCamp);
            }
        }
        public void HideEffect()
        {
            // Forces the countdown to its end so the next Update returns the effect, but only
            // while mIsActivity is set.
            curTime = delayTime;
        }
        public void PlayEffect(int camp)
        {
            curTime = 0.0f;
            // With no particle system nothing plays and mIsActivity keeps its previous value.
            if (nParticleSystem == null)
                return;
            mIsActivity = true;
            mCamp = camp;
            nParticleSystem.time = 0;
            nParticleSystem.Clear();
            nParticleSystem.Play(true);
            if(mEffectAnimator != null)
            {
                for(int i = 0; i < mEffectAnimator.Length; ++i)
                {
                    // Each animator restarts the state named after the prefab, on layer 0 at
                    // normalized time 0.
                    mEffectAnimator[i].Play(mAnimatorName, 0, 0.0f);
                }
            }
            if (mEffectChildDelay != null && mEffectChildDelay.enabled == false)
                mEffectChildDelay.enabled = true;

        }
        public void RePlayEffect(float nNewDelayTime, int camp)
        {
            curTime = 0.0f;
            // Unlike PlayEffect, this replaces the countdown length and does not set mIsActivity
            // itself.
            delayTime = nNewDelayTime;
            if (nParticleSystem == null)
                return;
            nParticleSystem.time = 0;
            nParticleSystem.Clear();
            nParticleSystem.Play(true);
            mCamp = camp;
            if (mEffectAnimator != null)
            {
                for (int i = 0; i < mEffectAnimator.Length; ++i)
                {
                    mEffectAnimator[i].Play(mAnimatorName, 0, 0.0f);
                }
            }
            if (mEffectChildDelay != null && mEffectChildDelay.enabled == false)
                mEffectChildDelay.enabled = true;
        }

        public void SetDelayTime(float nNewDelayTime)
        {
            delayTime = nNewDelayTime;
        }

        public void InheritRoration(Quaternion nQuaternion)
        {
            Vector3 inheritAngles = nQuaternion.eulerAngles;
            Vector3 orignAngles = mStartQuaternion.eulerAngles;
            // Euler angles are summed componentwise: a start of (0, 90, 0) plus an inherited (0,
            // 45, 0) gives (0, 135, 0).
            Vector3 addAngles = inheritAngles + orignAngles;
            Quaternion newQurtanion = mStartQuaternion;
            newQurtanion.eulerAngles = addAngles;
            gameObject.transform.rotation = newQurtanion ;
        }
    }
}
