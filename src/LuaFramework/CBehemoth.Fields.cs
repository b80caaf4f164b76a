/*
 * Stores two ints for CBehemoth: a troop-dead function and its rid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CBehemoth
    {
        public int m_TroopDeadFunction;
        public int m_TroopDeadFunction_rid;
    }
}
