using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// desc:这是一个持续性作用到目标上的单位
    /// </summary>
    class UnitBuff
    {

        /// <summary>
        /// Private constructor: instances can only be made inside this class; all hooks are empty.
        /// </summary>
        private UnitBuff()
        {
        }

        /// <summary>
        /// 这个方法每帧调用
        /// </summary>
        public void Update()
        {

        }

        /// <summary>
        /// 当buff 被使用时执行
        /// </summary>
        public void OnAdd()
        {

        }

        /// <summary>
        /// 当Buff 解除时执行
        /// </summary>
        public void OnRemove()
        {
        }
    }
}
