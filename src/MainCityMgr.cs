/*
 * Drives loading for map ID 4: step 0 sets progress to 100 and step 1 closes loading, and any
 * other step or map is ignored. Awake fetches the level manager and registers both event handlers.
 * OnDestroy deregisters them and stops the EffectLoopSound when a SoundController instance exists.
 */
using UnityEngine;


public partial class MainCityMgr : Manager
{
    public MainCityMgr()
    {
    }

	public void onSceneInitFinish(int mapID){

    }
    
    public void onLoadingStep(int mapID, int step)
    {
        if (mapID != 4)
            return;
        switch (step)
        {
            case 0:
                {
                    m_levelManager.SetToProgress(100f, 0.1f, 1);
                    break;
                }
            case 1:
                {
                    m_levelManager.UnDoLoading();
                    break;
                }
            default:
                break;
        }
    }

    private void Awake()
    {
        m_levelManager = AppFacade.Instance.AddManager<LevelManager>("LevelManager");
        Mina.Event.registerIn("onSceneInitFinish", this, "onSceneInitFinish");
        Mina.Event.registerIn("onLoadingStep", this, "onLoadingStep");
        
    }


    private void OnDestroy()
    {
        Debug.Log("-------------------注销回调函数---------------"); 

        Mina.Event.deregisterIn("onSceneInitFinish", this, "onSceneInitFinish");
        Mina.Event.deregisterIn("onLoadingStep", this, "onLoadingStep");
        
        // The null check lets destruction proceed when no SoundController exists.
        if (null != SoundController.Instance)
        {
            SoundController.Instance.SoundStop("EffectLoopSound");
        }
    }


}
