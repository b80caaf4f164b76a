/*
 * Holds an action event effect's state: animator name, Animator array, particle system,
 * child-delay helper, camp, curTime and delayTime, activity and bind-position flags, and a start
 * rotation.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class ActionEventsEffect
    {
        public string mAnimatorName;
        public float curTime;
        public float delayTime;
        public int mCamp;
        public Animator[] mEffectAnimator;
        public EffectChildDelay mEffectChildDelay;
        public bool mIsActivity;
        public bool mIsBindPos;
        public Quaternion mStartQuaternion;
        public ParticleSystem nParticleSystem;
        public string nameStr;
    }
}
