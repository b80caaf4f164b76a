/*
 * Holds ModeEffect's layer objects, child particles, the two child delay components, a start
 * rotation and its EffectSoundManager.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class ModeEffect
    {
        /// <summary>
        /// Starts as an empty array, not null, so a loop over it works before anything assigns it.
        /// </summary>
        public GameObject[] mSetLayerObjs = new GameObject[0];
        public List<ParticleSystem> mChildParticles;
        public EffectChildAnimatorDelay mEffectChildAnimatorDelay;
        public EffectChildDelay mEffectChildDelay;
        public Quaternion mStartQuaternion;
        public EffectSoundManager m_EffectSoundManager;
    }
}
