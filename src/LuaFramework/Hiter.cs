/*
 * Describes one entry of a skill hit list: two ids, a delay, four flags, the BattleSkillInfo and
 * the source skill's _sid.
 */
using UnityEngine;

namespace LuaFramework
{
    //技能命中列表对象数据结构
    public partial class Hiter
    {
        public int _hiterID;
        public int _additionID;
        public float _delayTime;
        public bool iUse; //硬直用
        public bool iAction; //是否添加事件
        public bool iBullet;
        public BattleSkillInfo _battleSkillInfo;
        public int _sid;//来自哪个技能
        public bool _iBreakin;
    }
}
