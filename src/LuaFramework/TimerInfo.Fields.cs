/*
 * Adds one public field, target, a UnityEngine.Object reference, to TimerInfo.
 */
using UnityEngine;

namespace LuaFramework
{
    public partial class TimerInfo
    {
        public Object target;
    }
}
