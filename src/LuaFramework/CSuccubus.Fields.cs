/*
 * Stores CSuccubus's counterattack function and rid integer pair and a skill bullet angle.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public partial class CSuccubus
    {
        public int m_CounterattackFunction;
        public int m_CounterattackFunction_rid;
        public float m_SkillBulletAngle;
    }
}
