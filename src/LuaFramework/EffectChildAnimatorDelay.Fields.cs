using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class EffectChildAnimatorDelay
    {
        /// <summary>Delay in seconds of each child animator, by index.</summary>
        public float[] delayTime;
        public Animator[] mEffectAnimators;
    }
}
