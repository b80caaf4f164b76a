using System;

namespace LuaFramework {
    /// <summary>
    /// Settings for a bounded list of prefab names; curIndex wraps back to the start once c_size is
    /// reached, as the field comments note.
    /// </summary>
    [Serializable]
    public class LimitObjectList {
        //3D对象数据
        public string c_name;
        public int c_deepLength;//滤镜最大值
        public int c_appendThreshold;//动态生成阈值 列表代轮步数 超出滤镜最大值会被替换
        public int c_delThreshold;//析构阈值  
        public int c_size;//8192//最大值，达到最大值时，会从头开始复写
        public int initIndex;//初始化下标
        public int curIndex;
        public int processCount;
        public System.Collections.Generic.List<string> listPrefebName;
        public int state;
        public System.Collections.Generic.Dictionary<int, UnityEngine.GameObject> generatePool;//slot index -> loaded object
        public System.Collections.Generic.List<UnityEngine.GameObject> disposeList;//objects waiting to be destroyed
    }
}
