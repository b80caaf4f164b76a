/*
 * Holds CTreant's aura function and rid with update time, a dodge passive skill function and rid
 * with cooldown and current cooldown, and a standard radius.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CTreant
    {
        public int m_AuraSkillFunction;
        public int m_AuraSkillFunction_rid;
        public float m_AuraUpdateTime;
        public int m_DodgePSkillFunction;
        public int m_DodgePSkillFunction_rid;
        public float m_PSkillCD;
        public float m_PSkillCurCD;
        public float standardRadius;
    }
}
