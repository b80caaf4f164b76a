/*
 * Holds one skill's cooldown data: its id, two whole-number times, and ratio and flat corrections
 * that match the inputs of BattleAlgorithm's GetMaxCDTime and GetNowCDTime.
 */
using UnityEngine;

namespace LuaFramework
{
    //技能CD时间struct
    public class CDStruct
    {
        public int sid;//技能ID
        public int curTime;//技能基础cd时间
        public int maxTime;//技能当前cd时间
        public float maxCDProCorrect;//最大CD比率修正，一般是指靠buff增加的属性
        public float maxCDValCorrect;//最大CD时间修正，一般是指靠buff增加的属性
        public float nowCDProCorrect;//当前CD比率修正，一般是指靠buff增加的属性
        public float nowCDValCorrect;//当前CD时间修正，一般是指靠buff增加的属性
        public CDStruct() { }
    }
}
