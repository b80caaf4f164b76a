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
        public Action mKillUnitLister;
        public Dictionary<int, List<BattleTalkData>> mKillUnitTalkDatas;
        public Action mRemainingTroopLister;
        public Dictionary<int, List<BattleTalkData>> mRemainingTroopsTalkDatas;
        public List<BattleTalkData> mTimeBattleTalkDatas;
        public Stack<UITalkController> mUITalkControllerPools;
        public Action mUnitHpLister;
        public Action mUnitKillTroopLister;
        public Dictionary<int, List<BattleTalkData>> mUnitKillTroopTalkDatas;
        public Action mUnitUseSkillLister;
        public Dictionary<int, BattleTalkData> mUnitUseSkillTalkDatas;
        public string talkPrefabPath;
    }
}
