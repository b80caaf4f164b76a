/*
 * Records one timer entry: its tick count, its stop and delete flags, and the class name and
 * target passed to the constructor.
 */
using UnityEngine;

namespace LuaFramework
{
    public partial class TimerInfo
    {
        public TimerInfo(string className, Object target)
        {
            this.className = className;
            this.target = target;
            delete = false;
        }

        public long tick;
        public bool stop;
        public bool delete;
        public string className;
    }
}
