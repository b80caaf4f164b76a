/*
 * Holds CDwarf's state: CSummon objects keyed by int, a counter-attack cooldown with per-uint
 * float entries and a separate uint key list, counterattack and dead-skill integer fields with the
 * dead-skill rids in a list, and a standard radius.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CDwarf
    {
        public Dictionary<int, CSummon> mCSummonDic;
        public float m_CounterAttackCD;
        public Dictionary<uint, float> m_CounterAttackCdDic;
        public List<uint> m_CounterAttackCdDicKey;
        public int m_CounterattackFunction;
        public int m_CounterattackFunction_rid;
        public int m_DeadSkillCount;
        public int m_DeadSkillFunction;
        public List<int> m_DeadSkillFunction_rid;
        public float standardRadius;
    }
}
