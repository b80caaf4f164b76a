/*
 * Runs a pooled scene effect. Awake caches the ParticleSystem and an optional EffectSoundManager
 * on the same object. PlayEffect with a name records the pool key, follow target, optional parent
 * and delay, then starts particles and sound. While a follow target is set, Update copies its x
 * and z each frame and keeps this object's own height. StopEffect stops any looping sound and
 * hands the object back to BattlePrefabManager's pool under the recorded name, so a named
 * PlayEffect must come first.
 */
using UnityEngine;

using FairyGUI;

namespace LuaFramework
{
    /// <summary>
    /// 场景特效实体类
    /// 用于单次播放特效，并做回收处理
    /// </summary>
    public class EnvironmentEffects : MonoBehaviour
    {

        /// <summary>
        /// The pool key passed back in StopEffect; it is set only by the four-argument PlayEffect.
        /// </summary>
        private string m_effectMode;
        private float m_delayTime;
        /// <summary>
        /// When null, Update leaves the position alone.
        /// </summary>
        private GameObject followObject;


        private float m_curTime;
        private ParticleSystem nParticleSystem;

        private EffectSoundManager m_EffectSoundManager;


        void Awake()
        {

            followObject = null;
            m_curTime = 0;
            nParticleSystem = transform.GetComponent<ParticleSystem>();

            m_EffectSoundManager = gameObject.GetComponent<EffectSoundManager>();

        }


        // Use this for initialization
        void Start()
        {

            m_curTime = 0;

            // Start runs once, so the 0.5 s default replaces a non-positive delay only up to the
            // first frame. A zero set later through SetDelayTime is kept.
            if (m_delayTime <= 0)
            {

                m_delayTime = 0.5f;

            }

        }

        // Update is called once per frame
        void Update()
        {

            if (followObject != null)
            {

                Vector3 targetPos = followObject.transform.position;
                // For example, a target at (3, 1, 7) and this effect at height 2 give (3, 2, 7),
                // so the effect slides along the ground plane without copying the target's height.
                Vector3 newPos = targetPos.x * Vector3.right + this.transform.position.y * Vector3.up + targetPos.z * Vector3.forward;
                this.transform.position = newPos;

            }
        }




        /// <summary>
        /// Assigning transform.parent keeps the world position, so the next line is what moves the
        /// effect onto the parent's position.
        /// </summary>
        public void SetParentExt(Transform tf)
        {
            this.transform.parent = tf;
            this.transform.position = tf.position;
        }


        public void SetFollowObject(GameObject nFollowObject)
        {

            followObject = nFollowObject;

        }


        /// <summary>
        /// A null parent leaves the current parent untouched. The delay is stored before play, so
        /// DelayTime already holds the new value when particles start.
        /// </summary>
        public void PlayEffect(string name, float dealy, GameObject nFollowObject, GameObject parent = null)
        {
            m_effectMode = name;
            SetFollowObject(nFollowObject);
            if (parent != null)
            {
                SetParentExt(parent.transform);
            }
            SetDelayTime(dealy);
            PlayEffect();
        }

        public void PlayEffect()
        {

            m_curTime = 0;

            // Without a ParticleSystem the sound is skipped too, because the method returns before
            // reaching it.
            if (nParticleSystem == null)
            {

                return;

            }

            nParticleSystem.Play();

            if (m_EffectSoundManager)
            {
                m_EffectSoundManager.PlaySound();
            }


        }


        /// <summary>
        /// Same steps as PlayEffect, but it also replaces the stored delay.
        /// </summary>
        public void RePlayEffect(float nNewDelayTime)
        {

            m_curTime = 0;
            m_delayTime = nNewDelayTime;

            if (nParticleSystem == null)
            {

                return;

            }

            nParticleSystem.Play();

            if (m_EffectSoundManager)
            {
                m_EffectSoundManager.PlaySound();
            }


        }


        /// <summary>
        /// 设置延时时间
        /// </summary>
        /// <param name="nNewDelayTime">N new delay time.</param>
        public void SetDelayTime(float nNewDelayTime)
        {

            m_delayTime = nNewDelayTime;

        }


        public void StopEffect()
        {


            if (m_EffectSoundManager)
            {

                m_EffectSoundManager.StopLoopSound();

            }

            // Uses m_effectMode as the pool key, which is why the named PlayEffect must have set
            // it.
            BattlePrefabManager.Instance.ReturnBattleObjectToPool(m_effectMode, this.transform.gameObject);

        }


        public string EffectMode
        {
            get
            {
                return this.m_effectMode;
            }

        }




        /// <summary>
        /// 持续时间
        /// </summary>
        public float DelayTime
        {
            get
            {
                return this.m_delayTime;
            }
        }


        /// <summary>
        /// 当前时间
        /// </summary>
        /// <value>The current time.</value>
        public float CurTime
        {
            get
            {
                return this.m_curTime;
            }
            set
            {

                this.m_curTime = value;

            }
        }




    }
}
