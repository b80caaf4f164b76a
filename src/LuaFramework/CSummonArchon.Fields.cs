/*
 * Holds CSummonArchon's def function and rid pair, a close attack distance and a uint-keyed CUnit
 * dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CSummonArchon
    {
        public int m_DefFunction;
        public int m_DefFunction_rid;
        public float m_attackCloseDis;
        public Dictionary<uint, CUnit> m_partDictObj;
    }
}
