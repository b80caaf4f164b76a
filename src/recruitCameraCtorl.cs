/*
 * Drives a recruit reveal: each DoiTweenMoveTo call tweens this object to the next waypoint, and
 * when the tween ends a pooled model for the recruited corps or item is parented under a numbered
 * "recruitNN" slot, scaled and given a CRecruitModelShow. Update watches that component and raises
 * WND_EVENT_RECRUIT_NEXT to Lua once its show action finishes, so Lua can request the next step;
 * WND_EVENT_RECRUIT_FINISH is raised when the base id is -1. Pools are tracked by name in
 * objectPoolDic and torn down together by ClearRecruitObjectPoolDic, which also rewinds the
 * waypoint index.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaFramework;
using Mina;
using FairyGUI;
using Event = Mina.Event;

public partial class recruitCameraCtorl : MonoBehaviour
{

    public virtual void Awake()
    {
        pRecuitEffect = transform.GetComponent<ParticleSystem>();
        m_isShowCamera = false;

        // The pool manager is fetched once here, so pool calls depend on Awake having run first.
        objectPoolManager = AppFacade.Instance.GetManager<ObjectPoolManager>("ObjectPoolManager");
        objectPoolDic = new Dictionary<string, GameObject>();

    }

	// Use this for initialization
	void Start () 
	{

        
        
	}
	

    public void DoiTweenMoveTo(int nCorpsBased, int nCorpsSuper, string resPath)
    {
        // Once wayPointsIndex reaches the waypoint count the call does nothing, including not
        // setting m_isShowCamera.
        if (wayPoints.Length > wayPointsIndex)
        {
            m_isShowCamera = true;
            m_CorpsBased = nCorpsBased;
            m_CorpsSuper = nCorpsSuper;

            // A base id of -1 in the first three steps finishes at once without moving; later -1
            // steps still tween and finish in AnimationEnd.
            if (m_CorpsBased == -1 && wayPointsIndex <= 2)
            {
                Event.fireOut("onWindEventToLua", new object[]{
                    "WND_EVENT_RECRUIT_FINISH",
                    new object()
                });
            }
            else
            {
                // The pool name joins base id and step index as text, e.g. base 5 at step 3 gives
                // "Item53" for super type 9 and "Corps53" otherwise.
                if (m_CorpsSuper == 9)
                    m_CorpsName = "Item" + m_CorpsBased + wayPointsIndex;
                else
                    m_CorpsName = "Corps" + m_CorpsBased + wayPointsIndex;

                m_CorpsRes = resPath;

                // iTween calls AnimationEnd by its string name on completion, so renaming that
                // method breaks the sequence.
                iTween.MoveTo(gameObject, iTween.Hash("position", wayPoints[wayPointsIndex], "easeType", "easeOutExpo", "loopType", "none", "delay", 0.1, "oncomplete", "AnimationEnd"));
            }
        }
    }

    void AnimationEnd()
    {
        if (m_CorpsBased == -1)
        {
            Event.fireOut("onWindEventToLua", new object[]{
				    "WND_EVENT_RECRUIT_FINISH",
				    new object()
			    });

            return;
        }

        Debug.Log("AnimationEnd end : ");

        // Creates a pool only when the name is not yet recorded in objectPoolDic.
        AddRecruitObjectPoolDic(m_CorpsName, m_CorpsRes);

        pRecruitModelobj = GetRecruitPoolObject(m_CorpsName);

        if (pRecruitModelobj != null)
        {
            if (m_CorpsSuper == 9)
            {
                UIPanel uiPanel = pRecruitModelobj.transform.Find("UIPanel").GetComponent<UIPanel>();
                if (uiPanel)
                {
                    ConfigManager configManager = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");
                    BaseDataInfo baseDataInfo = configManager.getBaseDataConfigByDefId(m_CorpsBased);

                    if (baseDataInfo != null)
                    {
                        uiPanel.ui.GetChild("icon").asLoader.url = baseDataInfo.sIcon;
                        uiPanel.ui.GetController("Ctrl_Quality").selectedIndex = baseDataInfo.nQuality;
                    }
                }

            }

            // Recording the object here is what lets ClearRecruitObjectPoolDic return it and
            // destroy its pool later.
            objectPoolDic.Add(m_CorpsName, pRecruitModelobj);
            wayPointsIndex ++;

            // The index was just incremented, so step 0 lands in "recruit01" and step 9 in
            // "recruit10".
            string recruitIndex = "recruit0" + wayPointsIndex ;
            if (wayPointsIndex == 10)
            {
                recruitIndex = "recruit10";
            }

            pRecruitModelobj.transform.parent = GameObject.Find(recruitIndex).transform;
            pRecruitModelobj.transform.localPosition = new Vector3(0, 0, 0.013f);

            // Base id 13 is scaled to 0.32 and 19 to 0.37; every other id uses 0.41.
            if (m_CorpsBased == 13)
            {
                pRecruitModelobj.transform.localScale = new Vector3(0.32f, 0.32f, 0.32f);
            }
			else if(m_CorpsBased == 19)
			{
				pRecruitModelobj.transform.localScale = new Vector3(0.37f, 0.37f, 0.37f);
			}
            else
            {
                pRecruitModelobj.transform.localScale = new Vector3(0.41f, 0.41f, 0.41f);
            }

            pRecruitModelobj.transform.localRotation = Quaternion.Euler(new Vector3(90, 180, 180));
            pRecruitModelobj.AddComponent<CRecruitModelShow>();

            // Clearing the flag lets Update start polling the new model's show action.
            m_isShowCamera = false;
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (pRecruitModelobj != null && !m_isShowCamera)
        {
            CRecruitModelShow crecruitModel = pRecruitModelobj.GetComponent<CRecruitModelShow>();
            if (crecruitModel)
            {
                if (crecruitModel.getShowActionFinish())
                {
                    // Setting the flag first makes the NEXT event fire only once per model.
                    m_isShowCamera = true;

                    Event.fireOut("onWindEventToLua", new object[]{
				    "WND_EVENT_RECRUIT_NEXT",
				    new object()
			    });
                }
            }
        }
    }

    void OnDestroy()
    {
        Debug.Log("退出展示,OnDestroy()");
    }

    /// <summary>
    /// 创建对象池
    /// </summary>
    void CreateRecruitObjPool(string poolName, string resPath, int initSize, int maxSize)
    {
        objectPoolManager.CreatePool(poolName, initSize, maxSize, resPath);
    }

    /// <summary>
    /// 获得对象
    /// </summary>
    GameObject GetRecruitPoolObject(string poolName)
    {
        return objectPoolManager.GetObject(poolName);
    }

    /// <summary>
    /// 归还对象
    /// </summary>
    void ReturnObjectToPool(string poolName, GameObject obj)
    {
        objectPoolManager.Release(poolName, obj);
    }

    void DestroyRecruitObjectToPool(string poolName)
    {
        objectPoolManager.DestroyObject(poolName, null);
    }

    /// <summary>
    /// New pools start with one instance and a maximum of two; a null dictionary skips creation.
    /// </summary>
    public void AddRecruitObjectPoolDic(string poolName, string resPath)
    {
        if (objectPoolDic != null && !objectPoolDic.ContainsKey(poolName))
        {
            CreateRecruitObjPool(poolName, resPath, 1, 2);
        }
    }

    public void ClearRecruitObjectPoolDic()
    {
        if (objectPoolDic != null)
        {
            foreach (KeyValuePair<string, GameObject> kvp in objectPoolDic)
            {

                // Each recorded object is returned before its pool is destroyed.
                ReturnObjectToPool(kvp.Key, kvp.Value);
                DestroyRecruitObjectToPool(kvp.Key);
            }

            objectPoolDic.Clear();
        }
		pRecruitModelobj = null;
        // Resetting to zero makes the next DoiTweenMoveTo start again from the first waypoint.
        wayPointsIndex = 0; 
    }


    void playRecuitEffect()
    {
        // Guards against the ParticleSystem lookup in Awake having found nothing.
        if (pRecuitEffect)
        {
            pRecuitEffect.Play();
        }
    }

    



}
