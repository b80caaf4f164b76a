/*
 * Queues prefab creation by string key and runs it one object per frame in a coroutine, handing
 * each new object and its key to a Lua callback. CreateObjectAsync registers a task in
 * m_loadByPosDic, but only a task within LOADZONE of the centre set by SetCenterVec is queued at
 * once. After the centre moves, Update re-checks every registered task at most once a second. A
 * task cancelled after queueing stays in m_loadList, and the coroutine skips it. Released objects
 * are deactivated, moved under an offscreen root and destroyed.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using ResManager;
using LuaInterface;
using LuaFramework;

public partial class SlgObjectManager : Manager
{
    /// <summary>
    /// Half-width of the square load area. With centre (4,0), a task at (10,3) passes because
    /// |10-4|=6 and |3-0|=3 are both at most 7.
    /// </summary>
    public static int LOADZONE = 7;
    private Vector2 m_centerVec = new Vector2();

    //加载任务记录
    private Dictionary<string, LoadTask> m_loadByPosDic = new Dictionary<string, LoadTask>();

    //加载任务队列
    private List<LoadTask> m_loadList = new List<LoadTask>();
    private Dictionary<string, bool> m_cancelDic = new Dictionary<string, bool>();

    void Start()
    {
        if (null == _recycleRoot)
        {
            _recycleRoot = new GameObject("RecycleRoot");
            // The recycle root sits 1000 units below the origin.
            _recycleRoot.transform.position = Vector3.up * -1000;
            _recycleRoot.transform.parent = this.transform;
        }
        m_bLoading = false;
    }

    void OnDestroy()
    {

    }

    public void RemoveAllData()
    {
        RemoveAllAsync();
    }

    /// <summary>
    /// Takes tasks from the front of the list. AddLoadList inserts at the front, so the most
    /// recently queued task loads first. It yields only after a real load, so skipped tasks cost no
    /// frame.
    /// </summary>
    IEnumerator LoadingObject()
    {
        while (m_loadList.Count > 0)
        {
            LoadTask loadTask = m_loadList[0];
            m_loadList.RemoveAt(0);
            string loadKey = loadTask.loadKey;
            // A task cancelled while queued is no longer the one registered for its key.
            LoadTask registered;
            bool cancelled = !m_loadByPosDic.TryGetValue(loadKey, out registered) || registered != loadTask;
            if (!cancelled)
            {
                // Unregistering before the load frees the key, so a later CreateObjectAsync with
                // the same key can register a new task.
                m_loadByPosDic.Remove(loadKey);
            }
            if (cancelled)
            {
                loadTask.OnRemove();
                // Drops the cancel mark that RemoveLoadTaskByKey set for this key.
                m_cancelDic.Remove(loadKey);
            }
            else
            {
                GameObject go = CreateObject(loadTask.prefabPath);
                LuaFunction loadCall = loadTask.luaLoadCall;
                if (null != loadCall)
                {
                    loadCall.BeginPCall();
                    loadCall.Push(go);
                    loadCall.Push(loadKey);
                    loadCall.PCall();
                    loadCall.EndPCall();
                }
                loadTask.OnRemove();
                yield return null;
            }
        }
        // Cleared so that the next AddLoadList starts a new coroutine.
        m_bLoading = false;
    }

    /// <summary>
    /// Calls OnRemove on registered tasks only. A task that was cancelled but is still queued is
    /// dropped without OnRemove when the list is cleared.
    /// </summary>
    public void RemoveAllAsync()
    {
        foreach (var item in m_loadByPosDic)
        {
            item.Value.OnRemove();
        }

        m_loadByPosDic.Clear();
        m_loadList.Clear();
        m_cancelDic.Clear();
        StopAllCoroutines();
        m_bLoading = false;
    }

    /// <summary>
    /// A queued (Loading) task stays in m_loadList and is marked in m_cancelDic; the coroutine
    /// later skips it and calls its OnRemove. Any other task gets OnRemove immediately. In both
    /// cases the key is unregistered.
    /// </summary>
    public void RemoveLoadTaskByKey(string loadKey)
    {
        if (m_loadByPosDic.ContainsKey(loadKey))
        {
            LoadTask loadTask = m_loadByPosDic[loadKey];
            if (loadTask.loadState == LoadState.Loading)
            {
                if (!m_cancelDic.ContainsKey(loadKey))
                {
                    m_cancelDic.Add(loadKey, true);
                }
            }
            else
            {
                loadTask.OnRemove();
            }
            m_loadByPosDic.Remove(loadKey);
        }
    }

    /// <summary>
    /// While a task is registered for the key, a repeat call is ignored even if its path or
    /// position differs. A task outside the zone stays registered as WaitLoad until
    /// CheckAllNeedLoad picks it up.
    /// </summary>
    public void CreateObjectAsync(string prefabPath, string loadKey, float x, float y, LuaFunction loadCall)
    {
        //已经加载的 / 正在加载的
        if (m_loadByPosDic.ContainsKey(loadKey))
        {
            return;
        }
        LoadTask loadTask = new LoadTask();
        loadTask.prefabPath = prefabPath;
        loadTask.loadKey = loadKey;
        loadTask.posVec.x = x;
        loadTask.posVec.y = y;
        loadTask.luaLoadCall = loadCall;
        loadTask.loadState = LoadState.WaitLoad;
        m_loadByPosDic.Add(loadKey, loadTask);

        if (CheckNeedLoad(loadTask))
        {
            AddLoadList(loadTask);
        }
    }

    private void AddLoadList(LoadTask loadTask)
    {
        loadTask.loadState = LoadState.Loading;
        // m_bLoading keeps the coroutine, which is started by name, to a single instance.
        m_loadList.Insert(0, loadTask);
        if (!m_bLoading)
        {
            m_bLoading = true;
            StartCoroutine("LoadingObject");
        }
    }

    private bool CheckNeedLoad(LoadTask loadTask)
    {
        // Excludes tasks that are already queued so they are not added twice.
        if (loadTask.loadState == LoadState.Loading)
        {
            return false;
        }
        if (Mathf.Abs(loadTask.posVec.x - m_centerVec.x) > LOADZONE)
        {
            return false;
        }
        if (Mathf.Abs(loadTask.posVec.y - m_centerVec.y) > LOADZONE)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Scans every registered task against the current centre and queues those now in range.
    /// </summary>
    private void CheckAllNeedLoad()
    {
        List<LoadTask> loadTaskList = new List<LoadTask>();
        foreach (var item in m_loadByPosDic)
        {
            if (CheckNeedLoad(item.Value))
            {
                loadTaskList.Add(item.Value);
            }
        }

        int i;
        int len = loadTaskList.Count;
        for (i = 0; i < len; i++)
        {
            AddLoadList(loadTaskList[i]);
        }
        loadTaskList.Clear();
    }

    /// <summary>
    /// Only records the centre. The actual check happens in Update, subject to the one-second
    /// throttle.
    /// </summary>
    public void SetCenterVec(float x, float y)
    {
        m_centerVec.x = x;
        m_centerVec.y = y;
        m_bWaitChek = true;
        return;
    }

    public GameObject CreateObject(string prefabPath)
    {
        return ResourceLoad.LoadPrefab(prefabPath);
    }

    /// <summary>
    /// Moving the object under the recycle root detaches it from its parent at once, while Destroy
    /// only takes effect at the end of the frame.
    /// </summary>
    public void ReleaseObject(GameObject go)
    {
        if (go.activeSelf == true)
        {
            go.SetActive(false);
        }
        go.transform.parent = _recycleRoot.transform;
        Destroy(go);
    }

    public void ClearAllChild(GameObject go)
    {
        Transform tra = go.transform;
        // Walks from the last child, because ReleaseObject reparents each child and so shrinks
        // this child list.
        for (int i = tra.childCount - 1; i >= 0; --i)
        {
            Transform traChild = tra.GetChild(i);
            this.ReleaseObject(traChild.gameObject);
        }
    }

    public void BindCollision2GO(GameObject go, Vector3 collisionSize, Vector3 collisionCenter, LuaFunction collisionFunc)
    {
        // Existing components are reused, and the click callback is replaced by collisionFunc.
        SlgCollisionBehaviour slgCollisionBehaviour = go.GetComponent<SlgCollisionBehaviour>();
        if (null == slgCollisionBehaviour)
        {
            slgCollisionBehaviour = go.AddComponent<SlgCollisionBehaviour>();
        }

        slgCollisionBehaviour.SetCollisionSize(collisionSize, collisionCenter);
        slgCollisionBehaviour.SetClickCall(collisionFunc);
    }

    /// <summary>
    /// Makes sure the object has both the attack effect and soldier movement components, adding
    /// only those that are missing.
    /// </summary>
    public void BindAttackModelScript(GameObject go)
    {
        SlgAtkEffectBehaviour slgAtkEffectBehaviour = go.GetComponent<SlgAtkEffectBehaviour>();
        if (null == slgAtkEffectBehaviour)
        {
            slgAtkEffectBehaviour = go.AddComponent<SlgAtkEffectBehaviour>();
        }
        SlgSoldierMoveBehaviour slgMoveBevaviour = go.GetComponent<SlgSoldierMoveBehaviour>();
        if (null == slgMoveBevaviour)
        {
            slgMoveBevaviour = go.AddComponent<SlgSoldierMoveBehaviour>();
        }
    }

    void Update()
    {
        if (m_bWaitChek)
        {
            float fNow = Time.realtimeSinceStartup;
            // The check runs at most once per second of real time. A centre change that arrives
            // sooner stays pending through m_bWaitChek until a second has passed.
            if (fNow - m_lastCheckTime > 1.0f)
            {
                m_lastCheckTime = fNow;
                CheckAllNeedLoad();
                m_bWaitChek = false;
            }
        }
    }
}
