/*
 * Holds CNocturne's add-attribute function with rid and two cooldown floats, a uint-keyed CUnit
 * dictionary, a dead-skill count and function whose rids sit in an int-to-int dictionary, and a
 * unit-dead passive skill function and rid pair.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CNocturne
    {
        public int m_AddAttributeFunction;
        public float m_AddAttributeFunction_cd;
        public float m_AddAttributeFunction_curCd;
        public int m_AddAttributeFunction_rid;
        public Dictionary<uint, CUnit> m_CooperateDic;
        public int m_DeadSkillCount;
        public int m_DeadSkillFunction;
        public Dictionary<int, int> m_DeadSkillFunction_rid;
        public int m_UnitDeadPSkillFunction;
        public int m_UnitDeadPSkillFunction_rid;
    }
}
