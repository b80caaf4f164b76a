/*
 * ItemData pairs an instance id, type, definition id and count with a config lookup.
 * ThreeObjectList and LimitObjectList are serializable holders of named prefab lists with state
 * and index settings.
 */
using System;

namespace LuaFramework {
    public class ItemData {
        public int uId;
        public int nType;
        public int nDefId;    //道具ID
        public int nCount; //数量

        /// <summary>
        /// 根据类型ID 获取对应的属性数据
        /// </summary>
        /// <returns></returns>
        public BaseDataInfo getBaseData() {
            ConfigManager cfgMrg = AppFacade.Instance.AddManager<ConfigManager> ("ConfigManager");
            BaseDataInfo data = cfgMrg.getBaseDataConfigByDefId (this.nDefId);
            if (data != null)
                return data;
            return null;
        }
        


    }

    /// <summary>
    /// [Serializable] lets serializers that honour the attribute, such as Unity's, write and read
    /// these public fields.
    /// </summary>
    [Serializable]
    public class ThreeObjectList {
        //3D对象数据
        public String name;
        public System.Collections.Generic.List<string> listPrefebName;
        public int state;
        public int order;
    }

    [Serializable]
    public partial class LimitObjectList {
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
    }
}
