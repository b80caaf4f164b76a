using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// The part of CorpsDataManager that keeps the object pools of the troop models (object pools
    /// through ObjectPoolManager, limit pools through ObjectLimitManager).
    /// </summary>
    public partial class CorpsDataManager
    {
        /// <summary>Pool of the troop show models made by preloadCorpsShowModelTemp.</summary>
        public static string CorpsPoolName = "CorpsPool";

        /// <summary>Pool name -> kind (0 object pool, 1 limit pool), for every pool made here.</summary>
        public Dictionary<string, int> m_poolNameMap = new Dictionary<string, int>();

        const int PoolKindObject = 0;
        const int PoolKindLimit = 1;

        public void DestroyCorpsShowModel()
        {
            foreach (string name in m_poolNameMap.Where(kv => kv.Value == PoolKindObject).Select(kv => kv.Key).ToList())
            {
                DestroyObjectToPool(name);
            }
        }

        public void CreateLimitPool(string objName, List<string> prefList)
        {
            LimitManager().GenerateLimitObjList(objName, prefList);
            m_poolNameMap[objName] = PoolKindLimit;
        }

        public void UpdateLimitPrefList(string key, string[] prefList)
        {
            LimitManager().UpdateLimitPrefList(key, new List<string>(prefList));
        }

        public void CreateObjPool(string objName, string prefResPath, int initCount, int maxCount)
        {
            if (PoolManager().CreatePool(objName, initCount, maxCount, prefResPath) != null)
                m_poolNameMap[objName] = PoolKindObject;
        }

        /// <summary>An object from the named pool, or null when there is no such pool (the caller loads it then).</summary>
        public GameObject GetPoolObject(string objName)
        {
            int kind;
            if (!m_poolNameMap.TryGetValue(objName, out kind))
                return null;
            return kind == PoolKindLimit ? LimitManager().CurObjectFromLimit(objName) : PoolManager().GetObject(objName);
        }

        public void ReturnObjectToPool(string objName, GameObject clone)
        {
            int kind;
            if (!m_poolNameMap.TryGetValue(objName, out kind))
                return;
            if (kind == PoolKindLimit)
                LimitManager().ReleaseObject(objName, clone);
            else
                PoolManager().Release(objName, clone);
        }

        public void DestroyObjectToPool(string objName)
        {
            int kind;
            if (!m_poolNameMap.TryGetValue(objName, out kind))
                return;
            if (kind == PoolKindObject)
                PoolManager().DestroyObject(objName, null);
            m_poolNameMap.Remove(objName);
        }

        static ObjectPoolManager PoolManager()
        {
            return AppFacade.Instance.AddManager<ObjectPoolManager>(ManagerName.ObjectPool);
        }

        static ObjectLimitManager LimitManager()
        {
            return AppFacade.Instance.AddManager<ObjectLimitManager>(ManagerName.ObjectLimitPool);
        }
    }
}
