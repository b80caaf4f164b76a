using UnityEngine;

namespace LuaFramework
{
    //脚本名字
    public class ScriptsName
    {//脚本名
        /// <summary>
        /// Each value is a unit script class name; the trailing comments give the unit it plays in
        /// game. Changing a value must match the class name.
        /// </summary>
        public const string CTroll_Name = "CTroll";                 //症状脚本
        public const string CAmbush_Name = "CAmbush";               //伏兵脚本
        public const string CHero_Name = "CHero";                   //主角名
        public const string CFootman_Name = "CFootman";             //诸葛连弩兵
        public const string CCrossbowman_Name = "CCrossbowman";     //火枪兵
        public const string CGoldenSwordman_Name = "CGoldenSwordman";   //金刀军
        public const string CHackbuteer_Name = "CHackbuteer";       //秘剑封侯
        public const string CPaviseSpearmen_Name = "CPaviseSpearmen";   //独孤求败
        public const string CGriffin_Name = "CGriffin";               //橙色 - 惊雷骑兵
        public const string CPsykeeper_Name = "CPsykeeper";           //橙色 - 虎啸豹影
        public const string CWerewolf_Name = "CWerewolf";             //橙色 - 枪神
        public const string CSummonArchon_Name = "CSummonArchon";     //橙色 - 噬天灭地
        public const string CDragonKnight_Name = "CDragonKnight";     //橙色 - 一骑当万
        public const string CTauren_Name = "CTauren";                 //橙色 - 堪破真理
        public const string CKomodo_Name = "CKomodo";                 //紫色 - 稻草人
        public const string CRaccoonStriker_Name = "CRaccoonStriker"; //紫色 - 士兵丙
        public const string CWereTiger_Name = "CWereTiger";           //紫色 - 弓神
        public const string CMagicLion_Name = "CMagicLion";           //紫色 - 战锤银狼
        public const string CFireMage_Name = "CFireMage";             //紫色 - 沸血战车
        public const string CRavenMage_Name = "CRavenMage";           //紫色 - 倚天剑
        public const string CHellfire_Name = "CHellfire";             //紫色 - 虬髯弓
        public const string CRaccoon_Name = "CRaccoon";               //蓝色 - 赤焰孤鸣
        public const string CCentaurShooter_Name = "CCentaurShooter"; //蓝色 - 紫轩辕
        public const string CSuccubus_Name = "CSuccubus";             //蓝色 - 绯雨
        public const string CTiger_Name = "CTiger";                   //蓝色 - 土鸡
        public const string CPitFiend_Name = "CPitFiend";             //蓝色 - 陆吾
        public const string COrc_Name = "COrc";                       //蓝色 - 兽语
        /// <summary>
        /// This value has no leading C.
        /// </summary>
        public const string Cyclops_Name = "Cyclops";                 //蓝色 - 火神
        /// <summary>
        /// This constant lacks the _Name suffix that the others carry.
        /// </summary>
        public const string CElvenArcher = "CElvenArcher";            //蓝色 - 木神
        public const string CDwarf_Name = "CDwarf";                   //蓝色 - 金神
        /// <summary>
        /// The value ends in Demon, while the constant name ends in Demo.
        /// </summary>
        public const string CThreeEyeDemo_Name = "CThreeEyeDemon";    //蓝色 - 雷神
        public const string CWolfKing_Name = "CWolfKing";             //白色 - 水神
        public const string CNaturesProphet_Name = "CNaturesProphet"; //白色 - 大白狼
        public const string CPanda_Name = "CPanda";                   //白色 - 熊猫
        public const string CApes_Name = "CApes";                     //白色 - 元始
        public const string CRagnaros_Name = "CRagnaros";             //白色 - 战神
        public const string CFrenzyOrc_Name = "CFrenzyOrc";           //白色 - 蓝色长剑
        public const string CBehemoth_Name = "CBehemoth";             //白色 - RedWeapon
        public const string CBalckDragon_Name = "CBalckDragon";       //白色 - YellowWeapon
        public const string CHellEvilSpirit_Name = "CHellEvilSpirit"; //白色 - 顿悟
        public const string CPyroar_Name = "CPyroar";                 //白色 - 通玄
        public const string CElvesQueen_Name = "CElvesQueen";         //白色 - 识别
        public const string CSpirit_Name = "CSpirit";                 //白色 - debugger
        public const string CCerberus_Name = "CCerberus";             //白色 - 流动之声
        public const string CUnicorn_Name = "CUnicorn";               //白色 - 噬灵
        public const string CTreant_Name = "CTreant";                 //白色 - 到达
        public const string CNocturne_Name = "CNocturne";             //白色 - 树爷爷
        public const string CSoulKing_Name = "CSoulKing";             //白色 - 树
    }
}
