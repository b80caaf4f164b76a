/*
 * Holds MomentAnimator's one reference, its EffectSoundManager.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class MomentAnimator
    {
        public EffectSoundManager m_EffectSoundManager;
    }
}
