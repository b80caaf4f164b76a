/*
 * Staggers the appearance of a prefab's child animators. Each time the object is enabled, every
 * enabled animator found at Awake is switched off and its GameObject hidden. A coroutine per
 * animator then turns it back on after the matching delayTime entry.
 */
using UnityEngine;
using System.Collections;
using LuaFramework;

/// <summary>
/// Add to the end of the effect prefab actor
/// 挂载到特效的后面
/// </summary>

namespace LuaFramework
{
    public partial class EffectChildAnimatorDelay : MonoBehaviour
    {
        // Use this for initialization
        void Awake()
        {
            // Collected once, so animators added later are never staggered; the array includes
            // this object's own Animator if it has one.
            mEffectAnimators = gameObject.GetComponentsInChildren<Animator>();
        }

        void Start()
        {
        }

        void OnEnable()
        {
            if (mEffectAnimators != null)
            {
                for (int i = 0; i < mEffectAnimators.Length; ++i)
                {
                    if (mEffectAnimators[i] != null && mEffectAnimators[i].enabled)
                    {
                        mEffectAnimators[i].enabled = false;
                        mEffectAnimators[i].gameObject.SetActive(false);
                    }
                }
            }
            if (mEffectAnimators != null && delayTime != null)
            {
                // Animators and delays are paired by index in hierarchy order; animators beyond
                // the end of delayTime stay hidden.
                for (int i = 0; i < mEffectAnimators.Length && i < delayTime.Length; ++i)
                {
                    if (mEffectAnimators[i] != null)
                    {
                        StartCoroutine(StartAnimatior(mEffectAnimators[i], delayTime[i]));

                    }
                }
            }
        }
        // Update is called once per frame
        void Update()
        {
        }

        IEnumerator StartAnimatior(Animator nAnimator, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);
            if (nAnimator != null)
            {
                nAnimator.gameObject.SetActive(true);
                nAnimator.enabled = true;
            }
        }
    }
}
