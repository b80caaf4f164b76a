/*
 * Defines the battle animation action names as string constants: attack, transition and skill
 * names with numbered variants, skill-end names, and single states such as idle, walk, run, hit,
 * victory and death. C# string equality is case-sensitive by default, so the value Fightidle, with
 * its lower-case i, differs from FightIdle.
 */
using UnityEngine;

namespace LuaFramework
{
    //动作常量
    public class ActionName
    {
        //攻击动作
        public const string Attack_Name = "Attack";
        //攻击动作1
        public const string Attack_Name_1 = "Attack_1";
        //攻击动作2
        public const string Attack_Name_2 = "Attack_2";
        //攻击动作3
        public const string Attack_Name_3 = "Attack_3";

        //转换动作
        public const string Transition_Name = "Transition";
        //转换动作1
        public const string Transition_Name_1 = "Transition_1";
        //转换动作2
        public const string Transition_Name_2 = "Transition_2";

        //技能动作
        public const string Skill_Name = "Skill";
        //技能动作1
        public const string Skill_Name_1 = "Skill_1";
        //技能动作2
        public const string Skill_Name_2 = "Skill_2";
        //技能动作3
        public const string Skill_Name_3 = "Skill_3";
        //技能动作4
        public const string Skill_Name_4 = "Skill_4";
        //技能动作5
        public const string Skill_Name_5 = "Skill_5";
        //技能动作结束
        public const string Skill_Name_End = "Skill_End";
        //技能动作结束1
        public const string Skill_Name_1_End = "Skill_1_End";
        //技能动作结束2
        public const string Skill_Name_2_End = "Skill_2_End";

        //绝技动作
        public const string Technique_Name = "Technique";
        //击中动作
        public const string Hit_Name = "Hit";
        //待机动作
        public const string FightIdle_Name = "Fightidle";
        //待机动作
        public const string Idle_Name = "Idle";
        //走路动作
        public const string Walk_Name = "Walk";
        //跑步动作
        public const string Run_Name = "Run";
        //胜利动作
        public const string Show_Name = "Show";
        //胜利动作
        public const string Victory_Name = "Victory";
        /// <summary>
        /// These six states have no comment of their own; each value equals the constant name
        /// without its _Name suffix.
        /// </summary>
        public const string Knee_Name = "Knee";
        /// <summary>
        /// Dead here and Deaded below are separate strings, so a match against one never matches
        /// the other.
        /// </summary>
        public const string Dead_Name = "Dead";
        public const string Fail_Name = "Fail";
        public const string Born_Name = "Born";
        public const string Roars_Name = "Roars";
        public const string Deaded_Name = "Deaded";   //死亡动作
    }
}
