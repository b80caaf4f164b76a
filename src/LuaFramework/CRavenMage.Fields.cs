/*
 * Keeps CRavenMage's current and max passive layers, a close attack distance and a struct-down
 * function and rid pair.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CRavenMage
    {
        public int m_CurPassiveLayer;
        public int m_MaxPassiveLayer;
        public float m_attackCloseDis;
        public int m_structDownFunction;
        public int m_structDownFunction_rid;
    }
}
