/*
 * Holds CTauren's uint-keyed troop and unit dictionaries, an add-attack passive skill function
 * with its rids in an int-to-int dictionary, and an attack value.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CTauren
    {
        public Dictionary<uint, CTroop> mCurSkillSelectTroop;
        public Dictionary<uint, CUnit> m_CooperateDic;
        public int m_PSkillAddATKFunction;
        public Dictionary<int, int> m_PSkillAddATKFunctionRidDic;
        public int m_PSkillAddATKValue;
    }
}
