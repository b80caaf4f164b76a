/*
 * Keeps CTiger's current passive layer and a struct-down function and rid pair.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CTiger
    {
        public int m_CurPassiveLayer;
        public int m_structDownFunction;
        public int m_structDownFunction_rid;
    }
}
