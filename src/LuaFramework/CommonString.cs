/*
 * Keeps shared battle strings; Null_Name holds the same "null" text that BattleCGManager uses to
 * mark a missing cutscene.
 */
using UnityEngine;

namespace LuaFramework
{
    //通用战斗常量
    public class CommonString
    {
        //通用字符串
        public const string Null_Name = "null";                 //空
        public const string ZERONUMBER_Name = "0";                 //0
        /// <summary>
        /// Matches the suffix Unity adds to the name of an object created with Object.Instantiate.
        /// </summary>
        public const string Clone_Name = "(Clone)";             //克隆预设
        public const string Ambush_Name = "Ambush";             //伏兵后缀
        public const string Hero_Name = "Hero";                 //主角名
        public const string CommonSkillsLogic_Name = "CommonSkillsLogic";    //机关脚本名
        public const string EmbattleFrame_Name = "embattleFrame_";   //阵营前缀名
        public const string EmptyStr = "";   //空字符串
    }
}
