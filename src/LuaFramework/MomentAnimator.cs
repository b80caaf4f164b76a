/*
 * Runs a pooled, self-returning burst effect. Each frame Update adds the elapsed time to curTime.
 * Once curTime reaches delayTime, it resets the timer, moves every particle system in the
 * hierarchy to layer 13, and hands itself to BattlePrefabManager under its name without "(Clone)".
 * PlayEffect resets the timer and the scale, plays particles and sound, and picks layer 31 or 0
 * from the unit's leader value.
 */
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// 模型特效实体类
    /// 用于在身体上播放持续性流程控制的特效
    /// 每次调用，由对象池返回，并播放它的延时控制
    /// 播完之后放回对象池
    /// </summary>
    public partial class MomentAnimator : MonoBehaviour
    {

        private float curTime;
        private ParticleSystem nParticleSystem;

        private string nameStr;
        private float delayTime;

        //需要处理layer的粒子特效们
        private ParticleSystem[] kids;

        //用于记录自身的模型大小
        private Vector3 mStartScale;



        void Awake()
        {

            curTime = 0;
            nameStr = this.gameObject.name;

            string cloneStr = "(Clone)";

            nameStr = nameStr.Replace(cloneStr, string.Empty);

            nParticleSystem = transform.GetComponent<ParticleSystem>();

            // GetComponentsInChildren includes this object's own ParticleSystem, so SetLayer
            // changes the root too.
            kids = this.gameObject.GetComponentsInChildren<ParticleSystem>();

            // Captured once so each PlayEffect undoes any scaling applied while the effect was in
            // use.
            mStartScale = this.gameObject.transform.localScale;



            m_EffectSoundManager = gameObject.GetComponent<EffectSoundManager>();

        }


        // Use this for initialization
        void Start()
        {

            curTime = 0;

            // With the 0.5 s default at 60 frames per second, the effect returns to the pool after
            // about 30 frames.
            if (delayTime <= 0)
            {

                delayTime = 0.5f;

            }

        }

        // Update is called once per frame
        void Update()
        {


            // The countdown runs whenever the component is enabled, even if PlayEffect was never
            // called.
            curTime += Time.deltaTime;
            if (curTime >= delayTime)
            {

                curTime = 0;

                SetLayer(13);



                BattlePrefabManager.Instance.ReturnMomentAnimatorToOutScreen(nameStr, this);


            }
        }



        public void PlayEffect(CUnit nUnit = null )
        {

            curTime = 0;
            if (nParticleSystem == null)
            {

                return;

            }

            gameObject.transform.localScale = mStartScale;

            nParticleSystem.Play();



            // A null unit, or a leader value of 1 or less, puts the particles on layer 0; a leader
            // value above 1 puts them on layer 31.
            if (nUnit != null && nUnit.GetAttributeManager().GetLeader() > 1)
            {
                SetLayer(31);

            }
            else
            {
                SetLayer(0);
            }

            if (m_EffectSoundManager != null)
            {
                m_EffectSoundManager.PlaySound();
            }



        }



        /// <summary>
        /// Skips destroyed entries, so particle systems removed after Awake do not stop the loop.
        /// </summary>
        public void SetLayer(int layer)
        {

            if (kids != null)
            {
                foreach (ParticleSystem i in kids)
                {
                    if (i != null && i.gameObject != null)
                    {

                        i.gameObject.layer = layer;

                    }
                }
            }

        }



    }
}
