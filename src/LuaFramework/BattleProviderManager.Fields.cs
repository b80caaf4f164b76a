/*
 * Gives BattleProviderManager a single public field that holds a CUnit reference.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class BattleProviderManager
    {
        public CUnit m_unit;
    }
}
