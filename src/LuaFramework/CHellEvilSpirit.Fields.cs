/*
 * Declares CHellEvilSpirit's harm-reduce and injured-callback integer function and rid pairs and a
 * float injured value, the same field set that CCerberus carries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;
using BehaviorDesigner.Runtime;

namespace LuaFramework
{
    public partial class CHellEvilSpirit
    {
        public int m_HarmReduceFunction;
        public int m_HarmReduceFunction_rid;
        public int m_InjuredCallbackFunction;
        public int m_InjuredCallbackFunction_rid;
        public float m_InjuredValue;
    }
}
