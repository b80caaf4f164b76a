/*
 * Fixes the morale ID, a morale maximum of 40 and a morale time of 60.
 */
using UnityEngine;

namespace LuaFramework
{
    //战斗常量
    public class Constant
    {
        public const int MoraleID = 50020000;//士气ID
        public const int MoraleCount = 40;//士气最大值
        public const float MoraleTime = 60.0f;//士气时间
    }
}
