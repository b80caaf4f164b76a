/*
 * Declares CCerberus's integer function and rid pairs for harm reduction and an injured callback,
 * plus a float injured value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CCerberus
    {
        public int m_HarmReduceFunction;
        public int m_HarmReduceFunction_rid;
        public int m_InjuredCallbackFunction;
        public int m_InjuredCallbackFunction_rid;
        public float m_InjuredValue;
    }
}
