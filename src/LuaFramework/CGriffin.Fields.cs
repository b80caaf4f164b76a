/*
 * Stores CGriffin's list of linked CUnit objects and an integer struct-down function with its rid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using LuaFramework;
using DG.Tweening;

namespace LuaFramework
{
    public partial class CGriffin
    {
        public List<CUnit> m_linkList;
        public int m_structDownFunction;
        public int m_structDownFunction_rid;
    }
}
