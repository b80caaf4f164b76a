/*
 * Holds CRaccoon's add-attribute function and rid with cooldown and current cooldown, plus a
 * clean-attribute function and rid pair.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CRaccoon
    {
        public int m_AddAttributeFunction;
        public float m_AddAttributeFunction_cd;
        public float m_AddAttributeFunction_curCd;
        public int m_AddAttributeFunction_rid;
        public int m_CleanAttributeFunction;
        public int m_CleanAttributeFunction_rid;
    }
}
