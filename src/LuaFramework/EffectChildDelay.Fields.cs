using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class EffectChildDelay
    {
        /// <summary>Children shown after their delay (delayOpenTime) and hidden after theirs (delayCloseTime), by index.</summary>
        public GameObject[] delayOpenObject;
        public float[] delayOpenTime;
        public GameObject[] delayCloseObject;
        public float[] delayCloseTime;
        public bool UnScaledTime;
        public bool mIsStart;
    }
}
