/*
 * Records whether one energy ball is in use, and its _sid.
 */
using UnityEngine;

namespace LuaFramework
{
    //能量球数据结构
    public partial class EnergyBall
    {
        public bool iUse;//是否使用
        public int _sid;
        public EnergyBall() { }
    }
}
