/*
 * Holds CUnicorn's dodge passive skill function and rid pair, its cooldown and current cooldown,
 * and a standard radius.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CUnicorn
    {
        public int m_DodgePSkillFunction;
        public int m_DodgePSkillFunction_rid;
        public float m_PSkillCD;
        public float m_PSkillCurCD;
        public float standardRadius;
    }
}
