/*
 * Stores CWolfKing's uint-keyed child summon dictionary and a child-summon function and rid pair,
 * the same set as CPyroar.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CWolfKing
    {
        public Dictionary< uint, CUnit > mChildSummonDic;
        public int m_childSummonFunction;
        public int m_childSummonFunction_rid;
    }
}
