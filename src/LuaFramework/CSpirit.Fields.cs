/*
 * Declares CSpirit's resurgence, attack-add and hp-change integer functions, each with a matching
 * rid field.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CSpirit
    {
        public int m_ResurgenceFunction;
        public int m_ResurgenceFunction_rid;
        public int m_addAtkFunction;
        public int m_addAtkFunction_rid;
        public int m_hpChangeFunction;
        public int m_hpChangeFunction_rid;
    }
}
