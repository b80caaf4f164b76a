/*
 * Runs scene transitions. LoadLevel resets the transition state, optionally builds a loading
 * screen with a progress bar, and starts a coroutine that loads the scene asynchronously. While a
 * transition is active, Update watches that load and fires onSceneInitFinish once it completes;
 * with no progress bar it then ends the transition at once through UnDoLoading. With a bar, Update
 * moves the bar toward the target set by SetToProgress, and once the scene has loaded it fires
 * onLoadingStep one time per target. UnDoLoading runs the stored Lua callback and ends the
 * transition. UnDoLoadingHandler removes the loading screen as a separate step.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using LuaInterface;
using LuaFramework;
using FairyGUI;

public partial class LevelManager : Manager
{

	public LevelManager()
		:base()
	{

	}
	
	// Awake is called when the script instance is being loaded.
	void Awake()
    {
        pb = null;
        m_bInTransition = false;
        async = null;
        toPercent = 0;
        m_bInLoadingScene = false;
        m_tempo = 1f;
        m_eventStatus = false;
        m_step = 0;
        m_bGameRequire = false;
    }
    /// <summary>
    /// Ends any pending call on the stored callback, disposes it and clears the field, so no later
    /// load or UnDoLoading can invoke it again.
    /// </summary>
    void RemoveLoadSuccessCall()
    {
        if (null != _loadSuccessCall)
        {
            _loadSuccessCall.EndPCall();
            _loadSuccessCall.Dispose();
            _loadSuccessCall = null;
        }
    }

    	/// <summary>
    	/// Set bNeedLoading to false to skip the loading screen; Update then ends the transition as
    	/// soon as the scene finishes loading.
    	/// </summary>
    	public void LoadLevel(int sceneIndex, LuaFunction callFunc,bool bNeedLoading)
	{
        m_bInTransition = true;
        Util.ClearMemory();
        // Releases a callback left over from an earlier load that never finished, so only the
        // newest callback ever runs.
        RemoveLoadSuccessCall();
        _loadSuccessCall = callFunc;
        // The bar advances by Time.deltaTime, which scales with timeScale; if the game was paused
        // at 0, the bar would never move.
        Time.timeScale = 1f;
        // Clearing async keeps Update from reading the previous load's finished operation before
        // the coroutine stores a new one.
        async = null; 
        if (bNeedLoading)
        {
            toPercent = 0;
            m_tempo = 1f;
            m_eventStatus = false;
            m_step = 0;
            GComponent com = preLoadLoadingUiObj();
            // Loading type 2 uses the "pb" bar and every other type uses "pb_new"; both start at
            // zero.
            if (loadingUI.GetController("Ctrl_LoadingType").selectedIndex == 2)
            {
                pb = loadingUI.GetChild("pb").asProgress;
                pb.value = 0;
                txtValue = loadingUI.GetChild("pb").asCom.GetChild("title_Value").asTextField;
            }
            else
            {
                pb = loadingUI.GetChild("pb_new").asProgress;
                pb.value = 0;
                txtValue = loadingUI.GetChild("pb_new").asCom.GetChild("title_Value").asTextField;
            }
            object[] luascript1 = Util.CallMethod("utils", "GetTextById", 5198);  //显示版本
            txtValue.text = (string)luascript1[0];
            Torrenex.SDKCenter.GetAccount().ShowToolbar(false);
        }
        StartCoroutine(DoLoading(sceneIndex));
	}

    /// <summary>
    /// Creates the full-screen loading component only once. Later calls return that same object
    /// until UnDoLoadingHandler clears the field.
    /// </summary>
    public GComponent preLoadLoadingUiObj()
    {
        if (loadingUI == null)
        {
            loadingUI = UIPackage.CreateObject("加载界面", "地图加载界面").asCom;
            loadingUI.SetSize(GRoot.inst.width, GRoot.inst.height);
            GRoot.inst.AddChild(loadingUI);
        }
        return loadingUI;
    }

    public void AddLevel(int sceneIndex)
    {
        SceneManager.LoadSceneAsync(sceneIndex, LoadSceneMode.Additive);
     }

    public string GetSceneName()
    {
        return SceneManager.GetActiveScene().name;
    }

    /// <summary>
    /// The speed is stored as progress units per millisecond. For example, a bar at 10 with target
    /// 40 and needTime 0.5 gives 30/500 = 0.06; a 16 ms frame then adds 0.96, so the bar reaches 40
    /// after about 500 ms. The bar is not clamped and can pass the target by up to one frame's
    /// step.
    /// </summary>
    public void SetToProgress(float percent, float needTime,int step)
    {
        toPercent = percent;//目标进度值
        float value = 0;
        if (pb != null)
        {
            value = (float)pb.value;
        }
        else
        {
            value = 0;
        }
        m_tempo = (float)(toPercent - value) / (needTime * 1000);
        m_step = step;
        // Clearing this flag lets onLoadingStep fire again for the new target.
        m_eventStatus = false;
    }
    
    public void Update()
    {
        if (!m_bInTransition)
            return;
        if (async != null)
        {
            int v = (int)(async.progress * 100);
            // The m_bInLoadingScene check makes the finish event fire only once for each load.
            if (v >= 100 && async.isDone && m_bInLoadingScene)
            {
                m_bInLoadingScene = false;
                Mina.Event.fireIn("onSceneInitFinish",currentMapID);
                Mina.Event.processInEvents();
                if (pb == null)
                {
                    UnDoLoading();
                }
            }
        }
        if (pb != null)
        {
            if (toPercent > pb.value)
            {
                pb.value += (m_tempo * (Time.deltaTime * 1000));
            }
            else
            {
                // The step event waits until the scene has loaded. After that, the flag limits it
                // to one event per SetToProgress target.
                if (!m_bInLoadingScene && m_eventStatus == false)
                {
                    m_eventStatus = true;
                    Mina.Event.fireIn("onLoadingStep", currentMapID, m_step);
                    Mina.Event.processInEvents();
                }
            }
        }
    }
    /// <summary>
    /// Sets an opening target of 10 over 0.1 s, which from an empty bar is 10/100 = 0.1 units per
    /// ms. It then records the scene index that the events pass along and starts the load.
    /// </summary>
    IEnumerator DoLoading(int sceneIndex)
    {
        SetToProgress(10.0f, 0.1f, 0);
        currentMapID = sceneIndex;
        m_bInLoadingScene = true;
        async = SceneManager.LoadSceneAsync(sceneIndex);
        yield return async;
    }
    public void DoLuaString(string luaString)
    {
        if (!string.Equals(luaString, string.Empty))
        {
            LuaManager l_luaMnr = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
            l_luaMnr.DoString(luaString);
        }
    }
    /// <summary>
    /// Calls the Lua callback, then releases it. Setting pb to null and m_bInTransition to false
    /// stops all of Update's work until the next LoadLevel.
    /// </summary>
    public void UnDoLoading()
    {
        if (null != _loadSuccessCall)
        {
            _loadSuccessCall.BeginPCall();
            _loadSuccessCall.PCall();
            _loadSuccessCall.EndPCall();
            RemoveLoadSuccessCall();
        }
       
        pb = null;
        Torrenex.SDKCenter.GetAccount().ShowToolbar(true);
        m_bInTransition = false;
        DoLuaString("SceneManager:EndLoadingHandler()");
    }
    /// <summary>
    /// Detaches and disposes the loading component. The next preLoadLoadingUiObj call builds a
    /// fresh one.
    /// </summary>
    public void UnDoLoadingHandler()
    {
        GRoot.inst.RemoveChild(loadingUI, true);
        loadingUI = null;
    }
    /// <summary>
    /// The flag is reset only in Awake, so this runs once per instance. FirstLoginInit has to
    /// register ConfigManager and CorpsDataManager before the two lookups that follow it can find
    /// them.
    /// </summary>
    public void LoadGameRequire()
    {
        if (!m_bGameRequire)
        {
             m_bGameRequire = true;
            GameManager gamemgr = AppFacade.Instance.GetManager<GameManager>("GameManager");
          if(gamemgr)
          {
              gamemgr.FirstLoginInit();
          }
          ConfigManager configMgr = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");
          if(configMgr)
          {
              configMgr.Init();
          }
          CorpsDataManager corpsdataMgr = AppFacade.Instance.GetManager<CorpsDataManager>("CorpsDataManager");
          if(corpsdataMgr)
          {
              corpsdataMgr.preloadCorpsShowModelTemp();
          }
        }
    }
}
