/*
 * Holds the units in one grid cell, keyed by a uint.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class BattleGridCell
    {
        public Dictionary<uint, CUnit> m_dictUnit;
    }
}
