/*
 * Runs a pooled effect played on a model. Awake caches the ParticleSystem, every child Animator,
 * an optional sound manager, the optional child delay components and the starting rotation. It
 * also gathers the particle systems under mSetLayerObjs. PlayEffect and RePlayEffect restart
 * particles and animators from frame zero, enable the delay components, play the sound and move
 * the gathered particles to layer 31. StopEffect disables the delay components, stops any looping
 * sound and hands the effect to BattlePrefabManager under its name with "(Clone)" removed.
 */
using UnityEngine;
using System.Collections.Generic;





namespace LuaFramework
{
    /// <summary>
    /// 模型特效实体类
    /// 用于在身体上播放持续性流程控制的特效
    /// 每次调用，由对象池返回，并播放它的延时控制
    /// 播完之后放回对象池
    /// </summary>
    public partial class ModeEffect : MonoBehaviour
    {


        private float curTime;
        private ParticleSystem nParticleSystem;

        private string nameStr;
        private float delayTime;

        private Animator[] mEffectAnimator;

        private string mAnimatorName;

        //绑定位置标志
        //为true 代表该物体的世界坐标始终保持与绑点相同
        //为false 代表该物体是智能向相对物体模型进行攻击运动
        private bool mIsBindPos;

        //非激活判断
        private bool mIsActivity;

        /// <summary>
        /// 继承角度代理
        /// </summary>
        public void InheritRoration(Quaternion nQuaternion)
        {

            // Adds the given Euler angles to the starting ones component by component instead of
            // multiplying quaternions. For example, start (0, 90, 0) plus (0, 45, 0) gives (0,
            // 135, 0).
            Vector3 curEuler = nQuaternion.eulerAngles;
            Vector3 startEuler = mStartQuaternion.eulerAngles;

            Vector3 endEuler = curEuler + startEuler;


            // Only the eulerAngles assignment matters, and because it always starts from the
            // rotation captured in Awake, repeated calls do not accumulate.
            Quaternion endQuaternion = mStartQuaternion;
            endQuaternion.eulerAngles = endEuler;



            this.gameObject.transform.rotation = endQuaternion;

        }


        void Awake()
        {

            curTime = 0;
            // Once "(Clone)" is stripped, the name serves both as the pool key in StopEffect and
            // as the animator state name played by every child Animator.
            nameStr = this.gameObject.name;

            string cloneStr = "(Clone)";

            nameStr = nameStr.Replace(cloneStr, string.Empty);

            nParticleSystem = transform.GetComponent<ParticleSystem>();

            mStartQuaternion = this.gameObject.transform.rotation;


            mIsBindPos = true;

            mIsActivity = false;


            mEffectAnimator = this.gameObject.GetComponentsInChildren<Animator>();

            mAnimatorName = nameStr;

            mAnimatorName = mAnimatorName.Replace(cloneStr, string.Empty);




            m_EffectSoundManager = gameObject.GetComponent<EffectSoundManager>();


            //子类Animator延时动画播放特效
            mEffectChildAnimatorDelay = this.gameObject.GetComponent<EffectChildAnimatorDelay>();
            // Kept disabled until PlayEffect so the child delays only start when the effect is
            // actually played.
            if (mEffectChildAnimatorDelay != null)
            {

                mEffectChildAnimatorDelay.enabled = false;
            }

            //子类Animator延时动画播放特效
            mEffectChildDelay = this.gameObject.GetComponent<EffectChildDelay>();
            if (mEffectChildDelay != null)
            {

                mEffectChildDelay.enabled = false;
            }


            // mSetLayerObjs must be assigned, since a foreach over null throws. The list is
            // created lazily, so it stays null when mSetLayerObjs is empty, and PlayEffect checks
            // for that.
            foreach (GameObject go in mSetLayerObjs)
            {
                
                ParticleSystem[] childPartices=go.GetComponentsInChildren<ParticleSystem>();
                if (mChildParticles==null)
                {

                    mChildParticles  = new List<ParticleSystem>();
                }
                foreach (ParticleSystem particle in childPartices)
                {
                    mChildParticles.Add(particle);
                }
                }

            


        }


        // Use this for initialization
        void Start()
        {

            curTime = 0;

            // Like EnvironmentEffects, the 0.5 s default applies only if no positive delay was set
            // before the first frame.
            if (delayTime <= 0)
            {

                delayTime = 0.5f;

            }

        }

        // Update is called once per frame
        void Update()
        {
            if (mIsActivity == false)
            {

                return;

            }

        }


        /// <summary>
        /// Moves curTime to the end of the delay, marking the effect's time as used up.
        /// </summary>
        public void HideEffect()
        {

            curTime = delayTime;

        }

        public void PlayEffect()
        {

            curTime = 0;

            // Without a root ParticleSystem nothing else happens: mIsActivity, animators, delay
            // components and sound are all left as they were.
            if (nParticleSystem == null)
            {

                return;

            }
            mIsActivity = true;

            nParticleSystem.Play();

            if (mEffectAnimator != null)
            {

                for (int index = 0; index < mEffectAnimator.Length; index++)
                {

                    // Layer 0 at normalized time 0 restarts the state from its start on every
                    // play, even if it is already running.
                    mEffectAnimator[index].Play(mAnimatorName, 0, 0.0f);

                }


            }

            if (mEffectChildAnimatorDelay != null)
            {

                // The delay components are enabled only if StopEffect or Awake left them disabled.
                if (!mEffectChildAnimatorDelay.enabled)
                {
                    mEffectChildAnimatorDelay.enabled = true;

                }

            }
            if (mEffectChildDelay != null)
            {

                if (!mEffectChildDelay.enabled)
                {
                    mEffectChildDelay.enabled = true;

                }

            }

            if (m_EffectSoundManager != null)
            {
                m_EffectSoundManager.PlaySound();
            }

            if (this.mChildParticles != null && mChildParticles.Count>0)
            {

                foreach (ParticleSystem partice in mChildParticles)
                {
                    if (partice!=null&& partice.gameObject != null)
                    {

                        // The collected child particles are moved to layer 31 each time the effect
                        // plays.
                        partice.gameObject.layer = 31;
                    }
                }



            }

        }


        /// <summary>
        /// Matches PlayEffect except that it also replaces delayTime and does not set mIsActivity.
        /// </summary>
        public void RePlayEffect(float nNewDelayTime)
        {

            curTime = 0;
            delayTime = nNewDelayTime;

            if (nParticleSystem == null)
            {

                return;

            }

            nParticleSystem.Play();

            if (mEffectAnimator != null)
            {

                for (int index = 0; index < mEffectAnimator.Length; index++)
                {

                    mEffectAnimator[index].Play(mAnimatorName, 0, 0.0f);

                }


            }

            if (mEffectChildAnimatorDelay != null)
            {

                if (!mEffectChildAnimatorDelay.enabled)
                {
                    mEffectChildAnimatorDelay.enabled = true;

                }

            }
            if (mEffectChildDelay != null)
            {

                if (!mEffectChildDelay.enabled)
                {
                    mEffectChildDelay.enabled = true;

                }

            }
            if (m_EffectSoundManager != null)
            {
                m_EffectSoundManager.PlaySound();
            }

            if (this.mChildParticles != null && mChildParticles.Count > 0)
            {

                foreach (ParticleSystem partice in mChildParticles)
                {
                    if (partice != null && partice.gameObject != null)
                    {

                        partice.gameObject.layer = 31;
                    }
                }



            }
        }


        /// <summary>
        /// 设置延时时间
        /// </summary>
        /// <param name="nNewDelayTime">N new delay time.</param>
        public void SetDelayTime(float nNewDelayTime)
        {

            delayTime = nNewDelayTime;

        }



        /// <summary>
        /// The particle system itself is not stopped here; only the child delays and any looping
        /// sound are, before handing the effect over.
        /// </summary>
        public void StopEffect()
        {

            //停止子类的动作
            if (mEffectChildAnimatorDelay != null)
            {

                if (mEffectChildAnimatorDelay.enabled)
                {
                    mEffectChildAnimatorDelay.enabled = false;

                }

            }

            if (mEffectChildDelay != null)
            {

                if (mEffectChildDelay.enabled)
                {
                    mEffectChildDelay.enabled = false;

                }


            }


            if (m_EffectSoundManager)
            {

                m_EffectSoundManager.StopLoopSound();

            }

            // Passes this component and the name without "(Clone)", the same key used in Awake.
            BattlePrefabManager.Instance.ReturnModeEffectToOutScreen(nameStr, this);

        }

    }

}
