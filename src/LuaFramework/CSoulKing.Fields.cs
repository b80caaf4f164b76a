/*
 * Holds CSoulKing's near, long and count common-skill ints, a CProjectile and its parent object,
 * and a uint-keyed CUnit dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CSoulKing
    {
        public int m_CommonSkill_Long;
        public int m_CommonSkill_Near;
        public int m_CommonSkill_Num;
        public CProjectile m_Projectile;
        public GameObject m_ProjectileParenct;
        public Dictionary<uint, CUnit> m_partDictObj;
    }
}
