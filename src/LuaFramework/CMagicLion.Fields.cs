/*
 * Keeps CMagicLion's passive layer count, a scale-update flag with its time and last scale, a
 * reset-cooldown cap with per-int reset counts, and a struct-down function and rid pair.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace LuaFramework
{
    public partial class CMagicLion
    {
        public int m_CurPassiveLayer;
        public bool m_IsUpdateScale;
        public float m_SetScaleTime;
        public float m_lastScale;
        public int m_maxResetCdCount;
        public Dictionary<int, int> m_resetSkillCdCount;
        public int m_structDownFunction;
        public int m_structDownFunction_rid;
    }
}
