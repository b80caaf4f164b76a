/*
 * Maps each BattleEventsEnum to a list of callbacks, kept separately for unit callbacks and for
 * use-skill callbacks that also receive an int.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class BattleEventsLister
    {
        public Dictionary<BattleEventsEnum, List<Action<CUnit>>> mUnitEventsCallbackDic;
        public Dictionary<BattleEventsEnum, List<Action<CUnit, int>>> mUnitUseSkillCallbackDic;
    }
}
