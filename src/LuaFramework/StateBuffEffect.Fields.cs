/*
 * Declares StateBuffEffect's public settings: animators with a name, a particle system, a sound
 * manager, a bind flag, a counter, a delay, an unscaled flag and a name string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class StateBuffEffect
    {
        public bool IsUnScale;
        public float delayTime;
        public string mAnimatorName;
        public Animator[] mEffectAnimator;
        public bool mIsBind;
        public EffectSoundManager m_EffectSoundManager;
        public int m_curCount;
        public ParticleSystem nParticleSystem;
        public string nameStr;
    }
}
