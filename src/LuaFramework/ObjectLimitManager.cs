/*
 * Keeps a named sliding window of loaded prefab objects for each pool, so that stepping through a
 * long list of prefab names keeps instances mostly around the current entry. GenerateLimitObjList
 * records a pool's names and depth. InitLimitObj loads up to c_deepLength entries on each side of
 * a given index and recycles the rest. NextObjectFromLimit and LastObjectFromLimit hide the
 * current object, show its neighbour and move curIndex. CheckGenerate then compares curIndex with
 * initIndex to load further ahead or behind and to recycle entries on the far side. Hidden objects
 * are parked under one child root; recycled ones move under another and are destroyed in batches.
 */
using System;
using System.Collections.Generic;
using ResManager;
using UnityEngine;

namespace LuaFramework {
    public partial class ObjectLimitManager : Manager {

        /// <summary>
        /// Shift added to an object's world position just before it is parked under the pool root.
        /// </summary>
        static Vector3 POS_DIFF = Vector3.down * 100;
        /// <summary>
        /// Seconds that DestoryObject waits before the object is actually destroyed.
        /// </summary>
        static float DEL_DELAY = 0.5f;


        public ObjectLimitManager() {
            m_limitPools = new Dictionary<string, LimitObjectList>();
        }

        private Transform PoolRootObject {
            get {
                // Created on first use under this manager with unit scale and zero local position;
                // Unity's == null is also true once the object is destroyed, so a destroyed root
                // is rebuilt.
                if (m_PoolRootObject == null) {
                    GameObject PoolObject = new GameObject("LimitObjectList");
                    PoolObject.transform.SetParent(this.transform);
                    PoolObject.transform.localScale = Vector3.one;
                    PoolObject.transform.localPosition = Vector3.zero;
                    m_PoolRootObject = PoolObject.transform;
                }
                return m_PoolRootObject;
            }
        }

        private Transform PoolRecycleObject {
            get {
                // Same lazy creation as PoolRootObject, but this root holds objects waiting to be
                // destroyed.
                if (m_PoolRecycleObject == null) {
                    GameObject PoolObject = new GameObject("RecycleObjectList");
                    PoolObject.transform.SetParent(this.transform);
                    PoolObject.transform.localScale = Vector3.one;
                    PoolObject.transform.localPosition = Vector3.zero;
                    m_PoolRecycleObject = PoolObject.transform;
                }
                return m_PoolRecycleObject;
            }
        }

        /// <summary>
        /// 创建对象池
        /// </summary>
        public void GenerateLimitObjList(string name, List<string> prefStrList, int initIndex = 0, int deepLength = 3) {
            // m_isInit records whether this call filled the window; it is reset even when the
            // check below returns early.
            m_isInit = false;
            var limitObj = new LimitObjectList();
            limitObj.listPrefebName = prefStrList;
            limitObj.c_name = name;
            limitObj.c_deepLength = deepLength;
            // Both thresholds start at the window depth; SetLimitThreshold can change them later.
            limitObj.c_appendThreshold = deepLength;
            limitObj.c_delThreshold = deepLength;
            limitObj.c_size = prefStrList.Count;
            limitObj.initIndex = initIndex;
            limitObj.generatePool = new Dictionary<int, GameObject>();
            limitObj.disposeList = new List<GameObject>();

            // Rejects a start index at or past the last entry when there are two or more names,
            // and the pool is then not registered. Example: with 5 names, initIndex 4 fails and 3
            // passes; with a single name, any index passes.
            if (prefStrList.Count >= 2 && initIndex >= (prefStrList.Count - 1)) {
                Debug.LogError("有限对象池初始化失败：错误的预制体名字个数。Limit obj list generated failed: Wrong prefeb string list.");
                return;
            }
            // With initIndex 0 the pool is registered without loading anything, until a later
            // InitLimitList or object request.
            if (initIndex > 0) {
                m_isInit = true;
                InitLimitObj(limitObj, initIndex);
            }
            // Dictionary.Add throws if a pool with this name already exists.
            m_limitPools.Add(name, limitObj);
        }

        /// <summary>
        /// 更新有限对象池名字列表
        /// </summary>
        public void UpdateLimitPrefList(string poolName, List<string> strPref) {
            // Unknown pool names are ignored without any log.
            if (m_limitPools.ContainsKey(poolName)) {
                bool isPrefChanged = false;
                var curLimitObj = m_limitPools[poolName];
                var curPref = curLimitObj.listPrefebName;
                // 比较名字列表是否更新，如果更新则要重新生成池
                if (curPref.Count == strPref.Count) {
                    for (int i = 0; i < strPref.Count; i++) {
                        if (strPref[i] != curPref[i]) {
                            isPrefChanged = true;
                            break;
                        }
                    }
                } else {
                    isPrefChanged = true;
                }
                // 检测某个针脚是否有问题
                foreach (var item in curLimitObj.generatePool) {
                    if (null == item.Value) {
                        isPrefChanged = true;
                        break;
                    }
                }
                if (isPrefChanged) {
                    // isRemove false leaves the dictionary untouched while its keys are being
                    // enumerated, which would otherwise throw; it is cleared as a whole after the
                    // loop.
                    foreach (var index in curLimitObj.generatePool.Keys) {
                        RecycleObj(curLimitObj, index, false);
                    }
                    curLimitObj.listPrefebName = strPref;
                    curLimitObj.c_size = strPref.Count;
                    curLimitObj.generatePool.Clear();
                    // Rebuilds around the old current index, clamped to the last new entry.
                    // Example: curIndex 7 with 4 new names rebuilds at index 3.
                    InitLimitObj(curLimitObj, Math.Min(curLimitObj.curIndex, Math.Max(0, strPref.Count - 1)));
                }
            }
        }

        /// <summary>
        /// 设置有限列表的对象加载数量。（多了前摇时间加载会变慢，少了会频繁删除和生成对象）
        /// </summary>
        public bool SetLimitThreshold(string name, int appendThreshold, int delThreshold) {
            LimitObjectList limitObj;
            // TryGetValue leaves limitObj null for an unknown name, which is logged and returns
            // false.
            m_limitPools.TryGetValue(name, out limitObj);
            if (limitObj == null) {
                Debug.LogError("无法获取优先队列。Limit list 404, name:" + name);
                return false;
            }
            // JudgeCheck compares how far curIndex has moved from initIndex with the append
            // threshold to decide when the window is extended.
            limitObj.c_appendThreshold = appendThreshold;
            limitObj.c_delThreshold = delThreshold;
            return true;
        }

        /// <summary>
        /// 初始化一个有限对象池。这个操作会显示新的视图，清除原来的视图，要注意性能问题
        /// </summary>
        public void InitLimitList(string name, int initIndex) {
            LimitObjectList limitObj;
            m_limitPools.TryGetValue(name, out limitObj);
            if (limitObj != null) {
                // Unknown names do nothing; otherwise the window is rebuilt around initIndex,
                // recycling what lies outside it.
                m_isInit = true;
                InitLimitObj(limitObj, initIndex);
            }
        }

        public void InitLimitObj(LimitObjectList curList, int initIndex) {
            if (curList == null) {
                return;
            }
            // fr and br are the number of entries loaded before and after initIndex, each capped
            // so the window stays inside the list.
            int fr = curList.c_deepLength;
            // Example: depth 3 with initIndex 1 gives fr 1, so only index 0 is loaded before.
            if (initIndex <= (fr - 1)) {
                fr = initIndex;
            }
            int br = curList.c_deepLength;
            // Example: 10 names, depth 3 and initIndex 8 give 10 - 8 = 2, which is less than 4, so
            // br becomes 1 and only index 9 is loaded after.
            if ((curList.listPrefebName.Count - initIndex) < (br + 1)) {
                br = curList.listPrefebName.Count - initIndex - 1;
            }
            // 处理入池出池操作
            for (int i = 0; i < curList.listPrefebName.Count; i++) {
                // Every index outside initIndex - fr through initIndex + br is recycled before
                // loading, so a jump far away drops the old window entirely.
                if (i >= (initIndex - fr) && i <= (initIndex + br)) {
                    continue;
                }
                RecycleObj(curList, i);
            }
            for (int frNum = 0; frNum < fr; frNum++) {
                int curBackIndex = initIndex - frNum - 1;
                // Both branches load the prefab again: either the slot is missing, or it holds a
                // null or destroyed object; appendObject hides the result and parks it.
                if (!curList.generatePool.ContainsKey(curBackIndex)) {
                    string strPref = curList.listPrefebName[curBackIndex];
                    GameObject curObj = ResourceLoad.LoadPrefab(strPref);
                    appendObject(curObj, curList, curBackIndex);
                } else if (null == curList.generatePool[curBackIndex]) {
                    string strPref = curList.listPrefebName[curBackIndex];
                    GameObject curObj = ResourceLoad.LoadPrefab(strPref);
                    appendObject(curObj, curList, curBackIndex);
                }
            }
            for (int brNum = 0; brNum < br; brNum++) {
                int curBackIndex = initIndex + brNum + 1;
                if (!curList.generatePool.ContainsKey(curBackIndex)) {
                    string strPref = curList.listPrefebName[curBackIndex];
                    GameObject curObj = ResourceLoad.LoadPrefab(strPref);
                    appendObject(curObj, curList, curBackIndex);
                } else if (null == curList.generatePool[curBackIndex]) {
                    string strPref = curList.listPrefebName[curBackIndex];
                    GameObject curObj = ResourceLoad.LoadPrefab(strPref);
                    appendObject(curObj, curList, curBackIndex);
                }
            }
            // The entry at initIndex is loaded last and stays hidden like its neighbours until
            // CurObjectFromLimit or a step method shows it.
            if (curList.listPrefebName.Count > 0) {
                if (!curList.generatePool.ContainsKey(initIndex)) {
                    string pref = curList.listPrefebName[initIndex];
                    GameObject curObj = ResourceLoad.LoadPrefab(pref);
                    appendObject(curObj, curList, initIndex);
                } else if (null == curList.generatePool[initIndex]) {
                    string strPref = curList.listPrefebName[initIndex];
                    GameObject curObj = ResourceLoad.LoadPrefab(strPref);
                    appendObject(curObj, curList, initIndex);
                }
            }
            // 切换继承引用处理
            if (curList.generatePool.ContainsKey(curList.curIndex)) {
                var prev = curList.generatePool[curList.curIndex];
                backObject(prev);
            }
            curList.curIndex = initIndex;
            curList.initIndex = initIndex;
            string all = "当前队列对象：" + initIndex + ",总共:";
            foreach (var item in curList.generatePool) {
                all = all + item.Key + ",";
            }
        }

        /// <summary>
        /// Returns the object at curIndex, made active and loaded first if its slot is empty or
        /// holds a destroyed object; an unknown pool logs and returns null.
        /// </summary>
        public GameObject CurObjectFromLimit(string name) {
            GameObject curObj = null;
            LimitObjectList limitObj;
            m_limitPools.TryGetValue(name, out limitObj);
            if (limitObj == null) {
                Debug.LogError("无法获取优先队列。Limit list 404, name:" + name);
                return curObj;
            }
            int curIndex = limitObj.curIndex;
            // 生成当前对象
            if (!limitObj.generatePool.ContainsKey(curIndex)) {
                string strPref = limitObj.listPrefebName[curIndex];
                GameObject curPrefebObj = ResourceLoad.LoadPrefab(strPref);
                appendObject(curPrefebObj, limitObj, curIndex);
            } else if (null == limitObj.generatePool[curIndex]) {
                string strPref = limitObj.listPrefebName[curIndex];
                GameObject curPrefebObj = ResourceLoad.LoadPrefab(strPref);
                appendObject(curPrefebObj, limitObj, curIndex);
            }
            curObj = limitObj.generatePool[curIndex];
            if (curObj && !curObj.activeSelf) {
                curObj.SetActive(true);
            }
            // 如果当前对象为空，则从新初始化池并且初始化当前的对象
            if (!curObj) {
                InitLimitList(name, curIndex);
                curObj = limitObj.generatePool[curIndex];
                if (curObj && !curObj.activeSelf) {
                    curObj.SetActive(true);
                }
            }
            return curObj;
        }

        public void ReleaseObject(string name, GameObject gb) {
            // Hides gb and parks it under the pool root without removing it from any pool's
            // dictionary, so it can be shown again by index.
            backObject(gb);
        }

        public void DestoryObject(string name, int index) {
            // The dictionary indexers throw KeyNotFoundException for an unknown pool or index.
            var limitObj = m_limitPools[name];
            var curObj = limitObj.generatePool[index];
            if (curObj != null) {
                limitObj.generatePool.Remove(index);
                // The slot is removed at once, but the object stays in the scene for DEL_DELAY
                // seconds.
                UnityEngine.Object.Destroy(curObj, DEL_DELAY);
            }
        }

        /// <summary>
        /// Clears every pool's window but keeps the pools, their names and curIndex, so a later
        /// InitLimitList or CurObjectFromLimit loads objects again.
        /// </summary>
        public void DestoryAll() {
            foreach (var item in m_limitPools) {
                var limitObj = item.Value;
                foreach (var item2 in limitObj.generatePool) {
                    GameObject curObj = item2.Value;
                    if (null != curObj) {
                        if (curObj.activeSelf) {
                            curObj.SetActive(false);
                        }
                        // Objects are moved under the recycle root and hidden before Destroy,
                        // which Unity carries out at the end of the frame.
                        curObj.transform.SetParent(PoolRecycleObject, false);
                        disposeObject(curObj);
                    }
                }
                limitObj.generatePool.Clear();
            }
        }

        /// <summary>
        /// Steps forward one entry: it hides the current object, shows the next one, moves curIndex
        /// and lets CheckGenerate adjust the window.
        /// </summary>
        public GameObject NextObjectFromLimit(string name) {
            GameObject curObj = null;
            LimitObjectList limitObj;
            m_limitPools.TryGetValue(name, out limitObj);
            if (limitObj == null) {
                Debug.LogError("无法获取优先队列。Limit list 404, name:" + name);
                return curObj;
            }
            int curIndex = limitObj.curIndex;
            // ensure not out of range
            if ((limitObj.c_size - curIndex) <= 1) {
                Debug.LogError("获取下一对象越界。Limit list out of range, name:" + name + ",curIndex:" + curIndex);
                return curObj;
            }
            // pre switch
            if (limitObj.generatePool.ContainsKey(curIndex)) {
                GameObject prew = limitObj.generatePool[curIndex];
                backObject(prew);
            } else {
                // pre gene
                string strPref = limitObj.listPrefebName[curIndex];
                GameObject curPrefebObj = ResourceLoad.LoadPrefab(strPref);
                appendObject(curPrefebObj, limitObj, curIndex);
            }
            curIndex += 1;
            // cur gene
            if (!limitObj.generatePool.ContainsKey(curIndex)) {
                string strPref = limitObj.listPrefebName[curIndex];
                GameObject curPrefebObj = ResourceLoad.LoadPrefab(strPref);
                appendObject(curPrefebObj, limitObj, curIndex);
            } else if (null == limitObj.generatePool[curIndex]) {
                string strPref = limitObj.listPrefebName[curIndex];
                GameObject curPrefebObj = ResourceLoad.LoadPrefab(strPref);
                appendObject(curPrefebObj, limitObj, curIndex);
            }
            curObj = limitObj.generatePool[curIndex];
            if (curObj && !curObj.activeSelf) {
                curObj.SetActive(true);
            }
            // 如果为空则立即创建这一针
            if (!curObj) {
                string strPref = limitObj.listPrefebName[curIndex];
                GameObject curPrefebObj = ResourceLoad.LoadPrefab(strPref);
                appendObject(curPrefebObj, limitObj, curIndex);
            }

            // curIndex is stored before CheckGenerate, which measures how far it has moved from
            // initIndex.
            limitObj.curIndex = curIndex;
            CheckGenerate(limitObj);
            return curObj;
        }

        /// <summary>
        /// Mirror of NextObjectFromLimit that steps back one entry; index 0 has no previous entry,
        /// so that case logs and returns null.
        /// </summary>
        public GameObject LastObjectFromLimit(string name) {
            GameObject curObj = null;
            LimitObjectList limitObj;
            m_limitPools.TryGetValue(name, out limitObj);
            if (limitObj == null) {
                Debug.LogError("无法获取优先队列。Limit list 404, name:" + name);
                return curObj;
            }
            int curIndex = limitObj.curIndex;
            // ensure not out of range
            if (curIndex <= 0) {
                Debug.LogError("获取上一对象越界。Limit list out of range, name:" + name + ",curIndex:" + curIndex);
                return curObj;
            }
            // pre switch
            if (limitObj.generatePool.ContainsKey(curIndex)) {
                GameObject prew = limitObj.generatePool[curIndex];
                backObject(prew);
            } else {
                // pre gene
                string strPref = limitObj.listPrefebName[curIndex];
                GameObject curPrefebObj = ResourceLoad.LoadPrefab(strPref);
                appendObject(curPrefebObj, limitObj, curIndex);
            }
            curIndex -= 1;
            // cur gene
            if (!limitObj.generatePool.ContainsKey(curIndex)) {
                string strPref = limitObj.listPrefebName[curIndex];
                GameObject curPrefebObj = ResourceLoad.LoadPrefab(strPref);
                appendObject(curPrefebObj, limitObj, curIndex);
            } else if (null == limitObj.generatePool[curIndex]) {
                string strPref = limitObj.listPrefebName[curIndex];
                GameObject curPrefebObj = ResourceLoad.LoadPrefab(strPref);
                appendObject(curPrefebObj, limitObj, curIndex);
            }
            curObj = limitObj.generatePool[curIndex];
            if (curObj && !curObj.activeSelf) {
                curObj.SetActive(true);
            }
            // 如果为空则立即创建这一针
            if (!curObj) {
                string strPref = limitObj.listPrefebName[curIndex];
                GameObject curPrefebObj = ResourceLoad.LoadPrefab(strPref);
                appendObject(curPrefebObj, limitObj, curIndex);
            }

            limitObj.curIndex = curIndex;
            CheckGenerate(limitObj);
            return curObj;
        }

        /// <summary>
        /// Extends the window in the direction of travel once JudgeCheck reports enough movement,
        /// recycles entries on the far side, and then re-centres initIndex on curIndex; it returns
        /// true in every case.
        /// </summary>
        private bool CheckGenerate(LimitObjectList curList) {
            int curIndex = curList.curIndex;
            int check = JudgeCheck(curList);
            if (check == 2) {
                // 需要生成前面对象
                int fr = curList.c_deepLength;
                // Example: depth 3 with curIndex 2 caps fr at 2, loading indices 1 and 0.
                if (curIndex <= (fr - 1)) {
                    fr = curIndex;
                }
                for (int frNum = 0; frNum < fr; frNum++) {
                    int curBackIndex = curIndex - frNum - 1;
                    if (!curList.generatePool.ContainsKey(curBackIndex)) {
                        string strPref = curList.listPrefebName[curBackIndex];
                        GameObject curObj = ResourceLoad.LoadPrefab(strPref);
                        appendObject(curObj, curList, curBackIndex);
                    } else if (null == curList.generatePool[curBackIndex]) {
                        string strPref = curList.listPrefebName[curBackIndex];
                        GameObject curObj = ResourceLoad.LoadPrefab(strPref);
                        appendObject(curObj, curList, curBackIndex);
                    }
                }
                // 删除后面溢出对象
                int br = curList.c_deepLength;
                // Recycles a band of depth + 1 entries starting just past the new forward edge.
                // Example: depth 3 with curIndex 4 recycles indices 8 to 11 where they exist.
                if ((curList.listPrefebName.Count - curList.initIndex) > br) {
                    int curBackIndex = (curIndex + br) + 1;
                    int brEnd = curBackIndex + br + 1;
                    for (int brNum = curBackIndex; brNum < brEnd; brNum++) {
                        if (curList.generatePool.ContainsKey(brNum)) {
                            RecycleObj(curList, brNum);
                        }
                    }
                }
                curList.initIndex = curIndex;
            } else if (check == 1) {
                // 需要生成后面对象
                int br = curList.c_deepLength;
                // Caps the forward load at the end of the list, the same way InitLimitObj does.
                if ((curList.listPrefebName.Count - curIndex) < br + 1) {
                    br = curList.listPrefebName.Count - curIndex - 1;
                }
                for (int brNum = 0; brNum < br; brNum++) {
                    int curBackIndex = curIndex + brNum + 1;
                    if (!curList.generatePool.ContainsKey(curBackIndex)) {
                        string strPref = curList.listPrefebName[curBackIndex];
                        GameObject curObj = ResourceLoad.LoadPrefab(strPref);
                        appendObject(curObj, curList, curBackIndex);
                    } else if (null == curList.generatePool[curBackIndex]) {
                        string strPref = curList.listPrefebName[curBackIndex];
                        GameObject curObj = ResourceLoad.LoadPrefab(strPref);
                        appendObject(curObj, curList, curBackIndex);
                    }
                }
                // 删除前面溢出对象
                int fr = curList.c_deepLength;
                // Recycles entries behind the new back edge. Example: depth 3 with curIndex 9
                // gives curBackIndex 6 and frEnd 3, so indices 3 to 5 are recycled and 6 to 8 are
                // kept.
                if (curList.initIndex >= fr) {
                    int curBackIndex = (curIndex - fr) <= 0 ? 0 : (curIndex - fr);
                    int frEnd = (curBackIndex - fr) <= 0 ? 0 : (curBackIndex - fr);
                    for (int frNum = frEnd; frNum < curBackIndex; frNum++) {
                        if (curList.generatePool.ContainsKey(frNum)) {
                            RecycleObj(curList, frNum);
                        }
                    }
                }
                curList.initIndex = curIndex;

            }
            return true;
        }

        /// 0 -- 不需要操作
        /// 1 -- 生成下面对象
        /// 2 -- 生成上面对象
        private int JudgeCheck(LimitObjectList limitObj) {
            // Example: with initIndex 2 and threshold 3, curIndex 5 returns 1 unless 5 is the last
            // index; with initIndex 6, curIndex 3 returns 2.
            if ((limitObj.curIndex - limitObj.initIndex) >= limitObj.c_appendThreshold && limitObj.curIndex < limitObj.c_size - 1) {
                return 1;
            }
            if ((limitObj.initIndex - limitObj.curIndex) >= limitObj.c_appendThreshold && limitObj.curIndex > 0) {
                return 2;
            }
            return 0;
        }

        // 把物体插入对象池
        private void appendObject(GameObject go, LimitObjectList curList, int index) {
            // The object is hidden before it is registered, and an existing slot is overwritten in
            // place.
            if (go.activeSelf) {
                go.SetActive(false);
            }
            if (!curList.generatePool.ContainsKey(index)) {
                curList.generatePool.Add(index, go);
            } else {
                curList.generatePool[index] = go;
            }
            // The world position is shifted first; SetParent with worldPositionStays false then
            // keeps the resulting local values under the pool root.
            go.transform.position += POS_DIFF;
            go.transform.SetParent(PoolRootObject, false);
        }
        // 将对象退回池子中
        private void backObject(GameObject cur) {
            // Unity's bool conversion is false for null and destroyed objects, so those are
            // skipped.
            if (cur) {
                if (cur.activeSelf) {
                    cur.SetActive(false);
                }
                cur.transform.position += POS_DIFF;
                cur.transform.SetParent(PoolRootObject, false);
            }
        }
        // 回收对象到回收站
        private void RecycleObj(LimitObjectList list, int index, bool isRemove = true) {
            if (list.generatePool.ContainsKey(index)) {
                GameObject curObj = list.generatePool[index];
                if (curObj != null) {
                    if (curObj.activeSelf) {
                        curObj.SetActive(false);
                    }
                    curObj.transform.SetParent(PoolRecycleObject, false);
                    list.disposeList.Add(curObj);
                }
                // isRemove false lets a caller that is iterating generatePool recycle without
                // changing it.
                if (isRemove) {
                    list.generatePool.Remove(index);
                }
            }
            // 超过 1 渐进删除回收站中的游戏物体
            if (list.disposeList.Count > 1) {
                foreach (var item in list.disposeList) {
                    disposeObject(item);
                }
                list.disposeList.Clear();
            }
        }

        private void disposeObject(GameObject go) {
            // Destroys at once, unlike DestoryObject, which waits DEL_DELAY.
            UnityEngine.Object.Destroy(go);
        }


        void Start() {

        }

        void Update() {

        }

    }
}
