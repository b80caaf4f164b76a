using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Pathfinding;

namespace LuaFramework
{
    public enum SkillsCDConfig
    {
        NothingCD, //没有伤害
        Common,    //通用CD
        HarmCD,    //伤害类CD
        AssistCD,  //辅助类CD
        HarmCD_1,  //伤害类CD1 独占 优先 
        AssistCD_1,//辅助类CD1 独占 优先
        ALONE, //ALONE 可顶掉 HarmCD 或 AssistCD
    }

    /// <summary>
    /// _valueList is a reference, so copies of this struct share one list, and it is null until
    /// assigned.
    /// </summary>
    internal partial struct EmbattleStruct
    {
        public int _eid;        //编队索引
        public int _count;      //格子数量
        public int _maxCount;   //格子最大数量
        public int _row;        //格子行索引
        public int _col;        //格子列索引
        public float _space;   //格子间隔
        public List<int> _valueList;    //垂直轴间隔列表
    };
}
