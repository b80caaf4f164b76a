/*
 * Holds CNaturesProphet's add-attribute function and rid with its cooldown and current cooldown
 * floats, plus an appearance path and a skill bullet angle.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CNaturesProphet
    {
        public int m_AddAttributeFunction;
        public float m_AddAttributeFunction_cd;
        public float m_AddAttributeFunction_curCd;
        public int m_AddAttributeFunction_rid;
        public string m_AppearancePath;
        public float m_SkillBulletAngle;
    }
}
