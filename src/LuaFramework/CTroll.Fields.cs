/*
 * Holds CTroll's attack-speed and fervor function and rid pairs, a fervor layer with its interval
 * and countdown floats, temporary attack offsets, a berserker blood int, and current and previous
 * target uids.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CTroll
    {
        public int m_AtkExtOffset_Temp;
        public int m_AtkSpeedFunction;
        public int m_AtkSpeedFunction_rid;
        public int m_Berserker_Blood;
        public int m_CurFervorLayer;
        public int m_FervorFunction;
        public int m_FervorFunction_rid;
        public int m_commonAtkOffset_Temp;
        public float m_intervalUpdateTime_Fervor;
        public float m_mCountDown_Fervor;
        public uint m_target_Uid;
        public uint m_target_Uid_Pre;
    }
}
