/*
 * Gives UnitBuffManager a public CUnit field, null until something assigns it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    partial class UnitBuffManager
    {
        public CUnit m_unit;
    }
}
