/*
 * Holds CPitFiend's passive layer count, a struct-down function and rid pair, and a weapon
 * ParticleSystem.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

namespace LuaFramework
{
    public partial class CPitFiend
    {
        public int m_CurPassiveLayer;
        public int m_structDownFunction;
        public int m_structDownFunction_rid;
        public ParticleSystem m_wpEffect;
    }
}
