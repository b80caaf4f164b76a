using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Copies of one prefab kept for reuse. Idle copies are inactive under the pool's root.
    /// </summary>
    public class GameObjectPool {
        private string poolName;
        private GameObject poolObjectPrefab;
        private Transform poolRoot;
        private int maxSize;        // 0: no ceiling
        private int limitSize;      // copies kept by UpdateSize
        private List<GameObject> allObjects = new List<GameObject>();
        private List<GameObject> availableObjects = new List<GameObject>();

        public GameObjectPool(string poolName, GameObject prefab, int initSize, int maxSize, Transform poolRoot) {
            this.poolName = poolName;
            this.poolObjectPrefab = prefab;
            this.poolRoot = poolRoot;
            this.maxSize = maxSize;
            this.limitSize = initSize;
            AddObjects(initSize);
        }

        /// <summary>Copies made and not destroyed, idle or in use.</summary>
        public int Size { get { return allObjects.Count; } }

        public int MaxSize { get { return maxSize; } }

        public GameObject Prefab { get { return poolObjectPrefab; } }

        /// <summary>
        /// Makes count more idle copies, up to the ceiling.
        /// </summary>
        public void AddObjects(int count) {
            for (int i = 0; i < count && CanGrow(); i++) {
                GameObject go = NewObject();
                go.SetActive(false);
                availableObjects.Add(go);
            }
        }

        private bool CanGrow() {
            return poolObjectPrefab != null && (maxSize <= 0 || allObjects.Count < maxSize);
        }

        private GameObject NewObject() {
            GameObject go = Object.Instantiate(poolObjectPrefab);
            go.name = poolName;
            go.transform.SetParent(poolRoot, false);
            allObjects.Add(go);
            return go;
        }

        /// <summary>
        /// An idle copy made active, or a new one while under the ceiling; null past it.
        /// </summary>
        public GameObject NextAvailableObject() {
            GameObject go = null;
            while (go == null && availableObjects.Count > 0) {
                go = availableObjects[availableObjects.Count - 1];
                availableObjects.RemoveAt(availableObjects.Count - 1);
                if (go == null) allObjects.Remove(go);
            }
            if (go == null) {
                if (!CanGrow()) return null;
                go = NewObject();
            }
            go.SetActive(true);
            return go;
        }

        /// <summary>
        /// Takes back a copy of this pool: it goes inactive under the root. False for another
        /// object.
        /// </summary>
        public bool ReturnObjectToPool(GameObject go) {
            if (go == null || !allObjects.Contains(go)) {
                return false;
            }
            go.SetActive(false);
            go.transform.SetParent(poolRoot, false);
            if (!availableObjects.Contains(go)) {
                availableObjects.Add(go);
            }
            return true;
        }

        /// <summary>
        /// Sets the number of copies to keep and, when maxSize is above 0, the ceiling.
        /// </summary>
        public void SetLimit(int size, int maxSize) {
            limitSize = size;
            if (maxSize > 0) {
                this.maxSize = maxSize;
            }
        }

        /// <summary>
        /// Destroys idle copies beyond the number to keep.
        /// </summary>
        public void UpdateSize() {
            while (allObjects.Count > limitSize && availableObjects.Count > 0) {
                GameObject go = availableObjects[availableObjects.Count - 1];
                availableObjects.RemoveAt(availableObjects.Count - 1);
                allObjects.Remove(go);
                if (go != null) Object.Destroy(go);
            }
        }

        /// <summary>
        /// Adds the pool's idle copies to the list.
        /// </summary>
        public void GetOPoolObject(ref List<GameObject> objects, string name) {
            objects.AddRange(availableObjects);
        }

        /// <summary>
        /// Destroys one copy and forgets it.
        /// </summary>
        public bool DestroyObject(GameObject go) {
            if (!allObjects.Remove(go)) {
                return false;
            }
            availableObjects.Remove(go);
            Object.Destroy(go);
            return true;
        }

        /// <summary>
        /// Destroys every copy, in use or idle.
        /// </summary>
        public void Destroy() {
            foreach (GameObject go in allObjects) {
                if (go != null) Object.Destroy(go);
            }
            allObjects.Clear();
            availableObjects.Clear();
        }
    }
}
