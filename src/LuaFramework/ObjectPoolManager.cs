using System.Collections.Generic;
using ResManager;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Named pools of prefab copies, under an "ObjectPool" object beneath this manager.
    /// </summary>
    public class ObjectPoolManager : Manager {
        private Transform m_PoolRootObject = null;
        private Dictionary<string, GameObjectPool> m_GameObjectPools = new Dictionary<string, GameObjectPool>();

        private Transform PoolRootObject {
            get {
                if (m_PoolRootObject == null) {
                    var objectPool = new GameObject("ObjectPool");
                    objectPool.transform.SetParent(transform);
                    objectPool.transform.localScale = Vector3.one;
                    objectPool.transform.localPosition = Vector3.zero;
                    m_PoolRootObject = objectPool.transform;
                }
                return m_PoolRootObject;
            }
        }

        public GameObjectPool CreatePool(string poolName, int initSize, int maxSize, string resPath) {
            GameObject prefab = null;
            return CreatePool(poolName, initSize, maxSize, resPath, ref prefab);
        }

        /// <summary>
        /// Makes the pool with initSize copies of the prefab at resPath; an existing pool gets
        /// initSize more copies (and the new ceiling when above 0). prefab is set to the prefab.
        /// </summary>
        public GameObjectPool CreatePool(string poolName, int initSize, int maxSize, string resPath, ref GameObject prefab) {
            GameObjectPool pool;
            if (m_GameObjectPools.TryGetValue(poolName, out pool)) {
                pool.SetLimit(pool.Size + initSize, maxSize);
                pool.AddObjects(initSize);
                prefab = pool.Prefab;
                return pool;
            }
            prefab = ResourceLoad.LoadResource<GameObject>(resPath);
            if (prefab == null) {
                Debug.LogError("CreatePool error, prefab not found: " + resPath);
                return null;
            }
            pool = new GameObjectPool(poolName, prefab, initSize, maxSize, PoolRootObject);
            m_GameObjectPools[poolName] = pool;
            return pool;
        }

        public GameObjectPool GetPool(string poolName) {
            GameObjectPool pool;
            m_GameObjectPools.TryGetValue(poolName, out pool);
            return pool;
        }

        public GameObject GetObject(string poolName) {
            GameObjectPool pool = GetPool(poolName);
            return pool == null ? null : pool.NextAvailableObject();
        }

        public bool Release(string poolName, GameObject go) {
            GameObjectPool pool = GetPool(poolName);
            return pool != null && pool.ReturnObjectToPool(go);
        }

        /// <summary>
        /// Destroys one copy of the pool; with go null, the whole pool.
        /// </summary>
        public bool DestroyObject(string poolName, GameObject go) {
            GameObjectPool pool = GetPool(poolName);
            if (pool == null) {
                return false;
            }
            if (go != null) {
                return pool.DestroyObject(go);
            }
            pool.Destroy();
            m_GameObjectPools.Remove(poolName);
            return true;
        }

        /// <summary>Copies the pool holds; 0 for no pool.</summary>
        public int GetPoolSize(string poolName) {
            GameObjectPool pool = GetPool(poolName);
            return pool == null ? 0 : pool.Size;
        }

        public int GetPoolMaxSize(string poolName) {
            GameObjectPool pool = GetPool(poolName);
            return pool == null ? 0 : pool.MaxSize;
        }

        /// <summary>
        /// Sets how many copies the pool keeps (applied by UpdateObjectPoolSize) and, above 0, its
        /// ceiling.
        /// </summary>
        public void SetPoolLimit(string poolName, int size, int maxSize) {
            GameObjectPool pool = GetPool(poolName);
            if (pool != null) {
                pool.SetLimit(size, maxSize);
            }
        }

        /// <summary>
        /// Trims every pool's idle copies down to its limit.
        /// </summary>
        public void UpdateObjectPoolSize() {
            foreach (var pool in m_GameObjectPools.Values) {
                pool.UpdateSize();
            }
        }

        public void DestroyAllObject() {
            foreach (var pool in m_GameObjectPools.Values) {
                pool.Destroy();
            }
            m_GameObjectPools.Clear();
        }
    }
}
