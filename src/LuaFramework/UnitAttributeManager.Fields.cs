/*
 * Gives UnitAttributeManager a public CUnit field, null until something assigns it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    partial class UnitAttributeManager
    {
        public CUnit m_unit;
    }
}
