/*
 * Keeps BattleTalkManager's talk data and hooks: for each trigger kind, BattleTalkData grouped
 * under int keys plus an Action listener, a separate list for time triggers, a running float time,
 * and a Stack of UITalkController instances with a prefab path string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class BattleTalkManager
    {
        public BattleManager mBattleManager;
        public float mCurTime;
        public Dictionary<int, List<BattleTalkData>> mHpRatioBattleTalkDatas;
        public Action<CUnit> mKillUnitLister;
        public Dictionary<int, List<BattleTalkData>> mKillUnitTalkDatas;
        public Action<float> mRemainingTroopLister;
        public Dictionary<int, List<BattleTalkData>> mRemainingTroopsTalkDatas;
        public List<BattleTalkData> mTimeBattleTalkDatas;
        public Stack<UITalkController> mUITalkControllerPools;
        public Action<CUnit> mUnitHpLister;
        public Action<CUnit> mUnitKillTroopLister;
        public Dictionary<int, List<BattleTalkData>> mUnitKillTroopTalkDatas;
        public Action<CUnit, int> mUnitUseSkillLister;
        /// <summary>
        /// Only this table holds one BattleTalkData per key; the other keyed talk tables hold
        /// lists.
        /// </summary>
        public Dictionary<int, BattleTalkData> mUnitUseSkillTalkDatas;
        public string talkPrefabPath;
    }
}
