/*
 * Holds only CThreeEyeDemon's struct-down function integer and its rid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CThreeEyeDemon
    {
        public int m_structDownFunction;
        public int m_structDownFunction_rid;
    }
}
