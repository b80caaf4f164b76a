/*
 * Holds bookkeeping for prefab loads: a reference count per prefab path, and per-request data with
 * a Lua callback that OnRemove releases and clears.
 */
using UnityEngine;
using LuaInterface;

public class AssetRefItem
{
    //prerfab path
    public string prefabPath;
    //引用计数该prefab实例化加载的次数
    public int refCount;
}

public class LoadTask
{
    public string prefabPath;
    //唯一的索引键
    public string loadKey;

    //场景对象加载，lua的回调函数
    public LuaFunction luaLoadCall=null;

    //特效加载缓存的位置
    public Vector2 posVec = Vector2.zero;

    public void OnRemove()
    {
        if (null != luaLoadCall)
        {
            luaLoadCall.EndPCall();
            luaLoadCall.Dispose();
            luaLoadCall = null;
        }
    }

    //加载的状态
    public LoadState loadState;
}
