/*
 * Names the keys of a skill sequence frame entry as string constants, from atk, percent, value,
 * time and delay through offsets, lifeTime, skill level and probability. Each value is the key
 * text itself and matches the constant's suffix, except where noted.
 */
using UnityEngine;

namespace LuaFramework
{
    //SkillConfig 部分英雄还没有绑定blood血条,模型故未重点编辑,如果整个项目设计修改,故不在这里写具体路径常量Appearance.asset
    //主要一些 模型 脚本 动作 的 名

    //战斗函数生命周期帧信息变化名
    public class BattleSequenceSkillInfoFrameName
    {
        public const string BattleSequenceSkillInfo_sequence_atk = "atk";  //类型
        public const string BattleSequenceSkillInfo_sequence_percent = "percent";  //类型
        public const string BattleSequenceSkillInfo_sequence_value = "value";  //类型
        public const string BattleSequenceSkillInfo_sequence_time = "time";  //类型
        public const string BattleSequenceSkillInfo_sequence_delay = "delay";  //类型
        public const string BattleSequenceSkillInfo_sequence_des = "des";  //类型
        public const string BattleSequenceSkillInfo_sequence_value_c = "value_c";  //类型
        public const string BattleSequenceSkillInfo_sequence_value_h = "value_h";  //类型
        public const string BattleSequenceSkillInfo_sequence_offset = "offset";  //类型
        public const string BattleSequenceSkillInfo_sequence_offset2 = "offset2";  //类型
        public const string BattleSequenceSkillInfo_sequence_lifeTime = "lifeTime";  //类型
        /// <summary>
        /// atkParam, defParam, mdefParam and hpParam are the four keys in the sample object after
        /// the list, each shown there with 1.0.
        /// </summary>
        public const string BattleSequenceSkillInfo_sequence_atkParam = "atkParam";  //类型
        public const string BattleSequenceSkillInfo_sequence_defParam = "defParam";  //类型
        public const string BattleSequenceSkillInfo_sequence_mdefParam = "mdefParam";  //类型
        /// <summary>
        /// The constant name ends in Paramt, but its value is hpParam, the key the sample object
        /// uses.
        /// </summary>
        public const string BattleSequenceSkillInfo_sequence_hpParamt = "hpParam";  //类型
        public const string BattleSequenceSkillInfo_sequence_skillLock = "skillLock";  //类型
        public const string BattleSequenceSkillInfo_sequence_skillLv = "skillLv";  //类型
        public const string BattleSequenceSkillInfo_sequence_skillIntensive = "skillIntensive";  //类型
        public const string BattleSequenceSkillInfo_sequence_probability = "probability";  //类型
        /// <summary>
        /// The value is the lower-case attributedata, not the constant's AtrtributeData spelling,
        /// and the value is what a lookup compares.
        /// </summary>
        public const string BattleSequenceSkillInfo_sequence_AtrtributeData = "attributedata";  //类型

        //{"atkParam":1.0,"defParam":1.0,"mdefParam":1.0,"hpParam":1.0}	
    }
}
