/*
 * Holds CRagnaros's near, long and count common-skill ints, a CProjectile with its parent
 * GameObject, a close attack distance and a uint-keyed CUnit dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public partial class CRagnaros
    {
        public int m_CommonSkill_Long;
        public int m_CommonSkill_Near;
        public int m_CommonSkill_Num;
        public CProjectile m_Projectile;
        public GameObject m_ProjectileParenct;
        public float m_attackCloseDis;
        public Dictionary<uint, CUnit> m_partDictObj;
    }
}
