/*
 * Declares CopyBoxEffectMoveManager's state: an action sequence index with its maximum, the player
 * object and transform, and timing values.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CopyBoxEffectMoveManager
    {
        public int ActionSequence;
        public int ActionSequence_Max;
        public GameObject PlayerObj;
        public Transform PlayerTransform;
        public float Section;
        public int TimeAdd;
        public float TimeChange;
        public float TimeIncreases;
    }
}
