using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class EffectChildDelay
    {
        /// <summary>Children shown after their delay (delayOpenTime) and hidden after theirs (delayCloseTime), by index.</summary>
        public GameObject[] delayOpenObject = new GameObject[0];
        public float[] delayOpenTime = new float[0];
        public GameObject[] delayCloseObject = new GameObject[0];
        public float[] delayCloseTime = new float[0];
        public bool UnScaledTime;
        public bool mIsStart;
    }
}
