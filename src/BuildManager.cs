/*
 * Holds six camera presets and applies them to the main camera, reports loading progress for map
 * ID 4, and tracks whether the mouse is being dragged. The constructor fills the preset tables.
 * Awake fetches the level and corps managers from AppFacade. Start applies preset 0 and subscribes
 * onSceneInitFinish and onLoadingStep, and OnDestroy unsubscribes them. SaveCamera overwrites
 * preset 0 with the live camera, so a later ChangeCamera(0) restores that view.
 */
using UnityEngine;

public partial class BuildManager : Manager {

	public BuildManager()
	{
		smothing = 5f;
		// The three preset tables share the index 0 to 5. cameraPos[i] and cameraRotation[i]
		// (Euler degrees) go with row i of cameraValue, whose columns are field of view, near clip
		// and far clip.
		cameraPos = new Vector3[6]{new Vector3(10.56f,20.00f,-12.72f),new Vector3(2585.4f,6.1f,-183.1f),new Vector3(-9750.00f,20.00f,-5345.00f),new Vector3(0.00f,0.00f,-3.00f),new Vector3(1135.49f,3.48f,14.95f),new Vector3(-1500.0f,1.00f,-10.0f)};
		cameraRotation = new Vector3[6]{new Vector3(80.00f,0.00f,0.00f),new Vector3(3.72f,0f,0f),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(3.60f,-180.00f,0.00f),new Vector3(0.00f,0.00f,0.00f)};
		cameraValue = new float[6,3]{{34f,3.24f,10000f},{17.4f,0.3f,10000f},{28.8f,0.01f,8000f},{17.4f,0.3f,10000f},{25f,0.3f,1000f},{60.0f,0.3f,10000f}};

	}




    private void Awake()
    {
        // The level manager is stored here, before Start registers the loading events whose
        // handlers call it.
        m_levelManager = AppFacade.Instance.AddManager<LevelManager>("LevelManager");
        corpsDataManager = AppFacade.Instance.AddManager<LuaFramework.CorpsDataManager>("CorpsDataManager");

    }

    public void onSceneInitFinish(int mapID)
    {
        if (mapID == 4)
       {
            initConfigs(null);

            m_levelManager.SetToProgress(30f, 1f, 1);
         }
   }

    public void onLoadingStep(int mapID, int step)
    {
        // Steps for any other map return here and leave progress untouched. For map 4 the first
        // argument climbs 20, 40, 60, 80, 90, 100 over steps 0 to 5.
        if (mapID != 4)
            return;

        switch (step)
        {
            case 0:
                {
                    m_levelManager.SetToProgress(20f, 0f, 2);
					Debug.Log("-----------------------------MainCity----Wtf------------------");
                    break;
                }
            case 1:
                {
					m_levelManager.SetToProgress(40f, 0f, 2);
					Debug.Log("-----------------------------MainCity----initMapRes------------------");
                    break;
                }
            case 2:
                {
                    m_levelManager.SetToProgress(60f, 0f, 3);
					initConfigs(null);
					Debug.Log("-----------------------------MainCity----initConfigs------------------");
                    break;
                }
            case 3:
                {
                    m_levelManager.SetToProgress(80f, 0f, 4);
                    break;
                }
            case 4:
                {
                    m_levelManager.SetToProgress(90f, 0f, 5);
                    break;
                }
            case 5:
                {
                    m_levelManager.SetToProgress(100f, 0f, 6);
                    break;
                }
            case 6:
                {
                    // Step 6 is the last handled step: it runs a Lua string, then closes loading.
                    // Steps above 6 fall to default and do nothing.
                    m_levelManager.DoLuaString("GlobalFunc:LoadingMainCityUi(true)");
                    m_levelManager.UnDoLoading();
					Debug.Log("-----------------------------MainCity----loadingend------------------");
                    break;
                }
            default:
                break;
        }
    }

    public void initConfigs(GameObject goal)
    {
    }

    public void ChangeCamera(int _type)
    {
        // _type must be 0 to 5, since each table holds six entries; any other value throws
        // IndexOutOfRangeException.
        Camera.main.transform.position = cameraPos[_type];
        Camera.main.transform.rotation = Quaternion.Euler(cameraRotation[_type]);
        Camera.main.fieldOfView = cameraValue[_type, 0];
        Camera.main.nearClipPlane = cameraValue[_type, 1];
        Camera.main.farClipPlane = cameraValue[_type, 2];
    }

	private void Start(){

		ChangeCamera (0);

        // Each event registered here is deregistered in OnDestroy with the same name, target and
        // method string, so the two lists must be kept in step.
        Mina.Event.registerIn("onSceneInitFinish", this, "onSceneInitFinish");
        Mina.Event.registerIn("onLoadingStep", this, "onLoadingStep");

    }


	private void OnDestroy(){
		
        Debug.Log("-------------------注销回调函数---------------"); 

        Mina.Event.deregisterIn("onSceneInitFinish", this, "onSceneInitFinish");
        Mina.Event.deregisterIn("onLoadingStep", this, "onLoadingStep");
    }



    /// <summary>
    /// isMapMove stays set once any mouse motion is seen while the button is held. A release clears
    /// both flags.
    /// </summary>
    private void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            isButtonDown = true;
        }
        if (Input.GetMouseButtonUp(0) == true)
        {
            isButtonDown = false;
            isMapMove = false;
        }
        // Motion is only sampled while the button is held and none has yet been seen. Because the
        // down check runs before the up check, a press and release in the same frame leaves both
        // flags false.
        if (isButtonDown == true && isMapMove == false)
        {
            isMapMove = HasMouseMoved();
        }

    }

    bool HasMouseMoved()
    {
        return Input.GetAxis("Mouse X") != 0 || Input.GetAxis("Mouse Y") != 0;
    }

    public void LegionLotteryCamera_Shake(float shake, float shakeAngle)
    {
        // The shake component is looked up by object name on every call.
        LuaFramework.CameraShake cameraShake = GameObject.Find("Stage Camera").gameObject.GetComponent<LuaFramework.CameraShake>();
        cameraShake.Shake(shake, shakeAngle);
    }

    public void SaveCamera()
    {
        cameraPos[0] = Camera.main.transform.position;
        cameraRotation[0] = Camera.main.transform.rotation.eulerAngles;
		cameraValue[0,0] = Camera.main.fieldOfView;
		cameraValue[0,1] = Camera.main.nearClipPlane;
		cameraValue[0,2] = Camera.main.farClipPlane;
    }

	static BuildManager()
	{
		CameraHight = 20f;
	}

}
