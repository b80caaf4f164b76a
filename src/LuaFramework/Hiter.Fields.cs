/*
 * Holds Hiter's one reference, the CUnit in _hiter.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class Hiter
    {
        public CUnit _hiter;
    }
}
