/*
 * Loads one floor's map layout from a JSON text asset, builds the scene from it, and then drives
 * the player's arrival at targets each frame. Awake records this instance in Current and calls
 * InitData, which parses the floor file into MapData. The InitCopyMap coroutine then creates the
 * player model, its NavMeshAgent, the click ring, the camera and role placement, the objects, the
 * light and the terrains, and rebuilds the navmesh. It sets m_bInit last, and Update does nothing
 * until then. Update fires Lua events when the player comes near the selected object and manages
 * the guide arrow. Other public methods let callers show, hide or move map items, and create
 * scripted effects and models kept in two dictionaries keyed by id.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using LuaFramework;
using LuaInterface;
using LitJson;
using Mina;
using ResManager;

public partial class CopyMapManager : MonoBehaviour
{
	public class CopyNodeList
	{
		public CopyNodeList()
		{
		}
	}

	/// <summary>
	/// When true, InitData loads the map file named "test" instead of the current floor number, and
	/// InitCopyMap scales the objects root by 1.6.
	/// </summary>
	public static bool TEST = false;
	/// <summary>
	/// Prefix to which InitData appends the floor name, so floor 3 loads
	/// "Map/copyMap/data/copymap_3".
	/// </summary>
	public static string strMapImportPath = "Map/copyMap/data/copymap_";
	public static string strNewPrefabPath = "Map/copyPrefabs/Terrain/Floor";
	/// <summary>
	/// Used both as the MapData key for the object list and as the name of the GameObject that
	/// InitCopyMap creates to parent those objects.
	/// </summary>
	public static string strObjectsRoot = "ObjectsRoot";
	public static string strRobotRoot = "RobotRoot";
	/// <summary>
	/// Used both as the MapData key for the terrain list and as the name of the root GameObject
	/// that holds the terrains.
	/// </summary>
	public static string strTerrainsRoot = "TerrainsRoot";
	/// <summary>
	/// MapData key for an array whose entry 0 holds the camera transform and entry 1 holds the role
	/// transform.
	/// </summary>
	public static string strMainCamera = "Main Camera";
	public static string strMainCameraSize = "Main Camera Size";
	public static string strDirectionalLight = "Directional Light";
	/// <summary>
	/// Name given to the instantiated player model.
	/// </summary>
	public static string strRole = "Role";
	public static string strMapLoad = "load";
	public static string strRoleLine = "Model/GameCopy/Scene/PlayerLine";
	public static string clickPath = "Animation/effect/FX_UI_Progressring";
	/// <summary>
	/// Index of the navmesh area the player may walk on; it feeds RoleAreaMask.
	/// </summary>
	public static int RoleAreaIndex = 0;
	/// <summary>
	/// Bit mask computed once by the static initializer: with index 0 it is 1 &lt;&lt; 0 = 1.
	/// InitCopyMap assigns it to the player agent's areaMask. Changing RoleAreaIndex later does not
	/// recompute this value.
	/// </summary>
	public static int RoleAreaMask = 1 << RoleAreaIndex;
	/// <summary>
	/// Set in Awake, so it refers to the most recently awakened manager.
	/// </summary>
	public static CopyMapManager Current = null;

	/// <summary>
	/// Parsed floor JSON. InitCopyMap stops at once when this is null.
	/// </summary>
	private JsonData m_MapData;
	public JsonData MapData
	{
		set
		{
			m_MapData = value;
		}
		get
		{
			return m_MapData;
		}
	}

	/// <summary>
	/// Read in Update when the player reaches the selected object. When true, the click flow runs
	/// and CLICK_COPY_MONSTER is fired. When false, the position is recorded and the selection is
	/// dropped without that event.
	/// </summary>
	public void SetBDoTaskWhenArriving (bool value)
	{
		m_bDoTaskWhenArriving = value;
	}

    /// <summary>
    /// The three range getters return the maximum terrain extents that InitCopyMap accumulates.
    /// </summary>
    public float Get_RangeX()
    {
        return mapRange_x;
    }
    public float Get_RangeY()
    {
        return mapRange_y;
    }
    public float Get_RangeZ()
    {

        return mapRange_z;
    }

    /// <summary>
    /// Replaces the selection with the one given object and resets the click ring. It also sets
    /// bEnterFlag, so Update handles the arrival at this object once. clickAni must already be
    /// loaded, because HideClickAni uses it.
    /// </summary>
    public void addSelectNpc(GameObject npc)
	{
		HideClickAni();
		selectObject.Clear ();
		bEnterFlag = true;
		selectObject.Add (npc);
	}
	
	/// <summary>
	/// Empties the selection but leaves bEnterFlag as it is.
	/// </summary>
	public void clearSelectNpc()
	{
		selectObject.Clear ();
	}
    
	// Use this for initialization
	void Awake()
    {
		// Assigned before InitData, so Current is set even if loading the map text fails.
		Current = this;
        // Runs in Awake so that MapData is ready before InitCopyMap reads it.
        InitData();

        // Falls back to this object's own transform when no parent was assigned. The objects root,
        // the terrains root and AddFx effects are all placed under this parent.
        if (null == parentTrans)
        {
            parentTrans = transform;
        }
    }

    void Start()
    {
    }

	public void InitData(){
		m_CopyDataManager = AppFacade.Instance.AddManager<CopyDataManager>("CopyDataManager");
		m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
		//读取地图数据
		int mapNum = m_CopyDataManager.GetCurrentFloor();
		string floorNameStr = mapNum.ToString ();
		if(TEST)
		{
			floorNameStr = "test";
		}
		string path = strMapImportPath + floorNameStr;
		TextAsset monsterText = ResourceLoad.LoadTextAsset(path, true);
		// Parses the whole text asset into a JsonData tree that InitCopyMap indexes by key.
		MapData = LitJson.JsonMapper.ToObject(monsterText.text);
	}

    /// <summary>
    /// Moves the player by teleporting. The agent is disabled first because an enabled NavMeshAgent
    /// keeps its own position and would not follow a plain transform change. Enabling it again
    /// places it at the new point.
    /// </summary>
    public void SetRolePosition(Vector3 Value)
    {
        NavMeshAgent agent = playerArm.GetComponent<NavMeshAgent>();
        agent.enabled = false;
        playerArm.transform.position = Value;
        agent.enabled = true;
    }

    //获取角色prefab的资源地址
    public string GetPlayerPrefabModelAddr(int nGodID)
    {
        // Default model, kept when the guide check returns 1 or when the hero config has no entry
        // for the id.
        string resPath = "Model/Monster/humanleader_role";

        //新手引导所有角色都应该是一样的
        object[] os = Util.CallMethod("HandlerRookieGuideMain", "CheckIsGuideCopy", new object[] { });
        LuaTable table = (LuaTable)os[0];
        int notForcedGuide = Util.GetLuaTableValue<int>(table, "nGuide");
        if (notForcedGuide == 1)
        {
            resPath = "Model/Monster/humanleader_role";
        }
        else
        {
            //副本里显示的角色模型要从角色配置表里拿
            BaseHeroInfo binfo = (BaseHeroInfo)m_ConfigManager.getBaseHeroInfoById(nGodID);
            if (binfo != null)
            {
                resPath = binfo.model;
            }
        }
        return resPath;
    }

	//隐藏点击动画
	void HideClickAni()
	{
		// Parks the ring at the origin, returns its animator to Idle and clears bEnterAni. This
		// lets Update start the ring again on the next arrival.
		clickAni.transform.position = Vector3.zero;
		
		Transform child = clickAni.transform.Find("FX_UI_Progressring");
		Animator anim = child.GetComponent<Animator>();
		anim.SetTrigger("Idle");
		bEnterAni = false;
	}

    // Update is called once per frame
    void Update()
    {
		// m_bInit is set at the end of InitCopyMap. Before that, playerArm and clickAni may not
		// exist yet.
		if(!m_bInit)
		{
			return;
		}

		//检测型触发
		foreach (GameObject item in selectObject)
		{
			// The item needs a CapsuleCollider. For example, radius 2 with x scale 1.5 gives 2 ×
			// 1.5 + 3 = 6 world units.
			float triggerRadius = item.GetComponent<CapsuleCollider>().radius * item.transform.localScale.x + 3f; //将缩放考虑进来，暂时+3，防止钻出来

			//挪动半径,判断是否已经靠近了
			if(Vector3.Distance(item.transform.position,playerArm.transform.position) < triggerRadius)
			{
				// bEnterFlag is cleared once the arrival is fully handled, so later frames in
				// range do nothing until addSelectNpc selects again.
				if(bEnterFlag)
				{
					//停止移动
					PlayerArmy player = playerArm.GetComponent<PlayerArmy>();
					player.StopWhenClickBuilding();
					
					CopyNpcInfo info1 = item.GetComponent<CopyNpcInfo>();
					// While the ring animation is pending, the method returns before bEnterFlag is
					// cleared. This event and the stop call therefore repeat on each such frame.
					Mina.Event.fireOut("onWindEventToLua","ARRIVE_TARGET_POS",info1.tData);
					if(m_bDoTaskWhenArriving)
					{
						CopyNpcInfo info = item.GetComponent<CopyNpcInfo>();
						//寻路过来后自动开启交互流程
						if( clickAni && info.tData.nShowType == 0 && info.tData.nTrigger == 5)
						{
							//显示进度条
							Transform ProChild = clickAni.transform.Find("FX_UI_Progressring");
							if( ProChild )
							{
								Animator anim = ProChild.GetComponent<Animator>();
								AnimatorStateInfo stateinfo = anim.GetCurrentAnimatorStateInfo (0);
								// The ring is already playing for this arrival, so the method
								// waits a frame.
								if (stateinfo.IsName ("Base Layer.FX_UI_Progressring") && bEnterAni)
								{
									return;
								}
								else if ( stateinfo.IsName ("Idle") && !bEnterAni )
								{
									//按建筑大小缩放模型
									float tObjSca = 1;
									if(item.GetComponent<CopyObjectBehaviour>()!=null)
									{
										tObjSca = item.GetComponent<CopyObjectBehaviour>().footProScale;
									}

									clickAni.transform.position = info.tData.vecPostion;
									clickAni.transform.localScale = new Vector3(tObjSca,tObjSca,tObjSca);

									anim.SetTrigger("click");
									bEnterAni = true;

									//角色朝向目标
									if( playerArm != null )
									{
										// The target is looked at with the player's own height, so
										// the model turns only around the vertical axis.
										playerArm.transform.LookAt(new Vector3(item.transform.position.x,playerArm.transform.position.y,item.transform.position.z));
									}
									
									return;
								}
							}
							
							//按点击2次后清空状态
							if(!bEnterAni)
							{
								return;
							}
							HideClickAni();
						}
						
						// Sends the player position to the server before the click event goes to
						// Lua.
						RecordCurPosition();
						bEnterFlag = false;
						Debug.Log("分发点击事件！");
						Mina.Event.fireOut("onWindEventToLua","CLICK_COPY_MONSTER",info.tData);
						
						//清空选择的对象
						clearSelectNpc();
					}
					else
					{
						RecordCurPosition();
						bEnterFlag = false;
						//清空选择的对象
						clearSelectNpc();
					}
					// Handles one arrival per frame and skips the arrow logic for this frame.
					return;
				}
			}
			else
			{
				// Walking out of range while the ring is shown cancels the ring.
				if( bEnterAni )
				{
					HideClickAni();
				}
			}
		}

		//清除进度条
		if (selectObject != null && selectObject.Count == 0 && bEnterAni == true) 
		{
			HideClickAni();
		}

		//箭头指引
		foreach (KeyValuePair<int, ArrowTargetInfo> pair in m_CopyDataManager.DicArrowTarget) 
		{
			bIsCheckArrowPos = true;
			ArrowTargetInfo item = pair.Value;
			int lastIndex = item.withinIndex;
			int withinIndex = -1;
			for(int i=0; i<item.checkList.Count; i++)
			{
				ArrowTargetItem target = item.checkList[i];
				if(Vector3.Distance(target.pos, playerArm.transform.position) < target.range)
				{
					withinIndex = i;
					break;
				}
			}
			bool bWithin = (withinIndex >= 0) ? true : false;
			
			// An event fires only when the index changes. Example: stored -1 and the player enters
			// entry 2 gives bRange true with entry 2's posId. Leaving later stores -1 and sends
			// bRange false with no posId.
			if(lastIndex != withinIndex)
			{
				item.withinIndex = withinIndex;
				ArrowUpdateInfo arrowInfo = new ArrowUpdateInfo();
				arrowInfo.bRange = bWithin;
				arrowInfo.eventId = item.eventId;
				if(bWithin)
				{
					arrowInfo.posId = item.checkList[withinIndex].posId;
				}
				Mina.Event.fireOut("onWindEventToLua", "ARROW_DIS_UPDATE", arrowInfo);
			}
			
			// The arrow and ring show while the target wants an arrow and the player is in none of
			// its ranges. With several targets, the last one enumerated decides their visibility.
			bool bArrow = (item.bShowArrow && !bWithin);
			SetPayrArmTransformVisible("Arrow", bArrow);
			SetPayrArmTransformVisible("RingGuid", bArrow);
			if(bArrow)
			{
				// The loop breaks after its first pass, so the arrow always points at
				// checkList[0].
				for(int i=0; i<item.checkList.Count; i++)
				{
					ArrowTargetItem target = item.checkList[i];
					foreach (Transform child in playerArm.gameObject.transform)
					{
						if (child.name == "Arrow" && !bWithin)
						{
							child.transform.LookAt(target.pos);
						}
					}
					break;
				}
			}
		}
		
		// Once ArrowIndex is -1 after the loop has run, the arrow and ring are hidden and the flag
		// is reset, so this runs once until the loop runs again.
		if(bIsCheckArrowPos && (m_CopyDataManager.ArrowIndex == -1))
		{
			bIsCheckArrowPos = false;
			SetPayrArmTransformVisible("Arrow", false);
			SetPayrArmTransformVisible("RingGuid", false);
		}
	}

	/// <summary>
	/// Sends the floor and the position as alternating key/value arguments. Values are scaled by
	/// 100 as doubles: x 12.34 becomes "posX" 1234. World z is sent as "posY". The unscaled x and z
	/// are also stored in the data manager, which InitCopyMap reads to restore the player.
	/// </summary>
	public void RecordCurPosition()
	{
		Debug.Log("RecordCurPosition");
		List<object> args = new List<object>();
		args.Add("floorId");
		args.Add(m_CopyDataManager.GetCurrentFloor());
		
		args.Add("posX");
		args.Add(playerArm.transform.position.x * 100d);
		
		args.Add("posY");
		args.Add(playerArm.transform.position.z * 100d);
		
		m_CopyDataManager.setCurrentPosition(playerArm.transform.position.x, playerArm.transform.position.z);
		MinaClient.app.SendClientCall(312, args.ToArray());
	}

	/// <summary>
	/// Looks only at direct children of the player. Every child with the given name is switched.
	/// </summary>
	public void SetPayrArmTransformVisible(string childName, bool bType)
	{
		foreach (Transform child in playerArm.gameObject.transform)
		{
			if (child.name == childName)
			{
				child.gameObject.active = bType;
			}
		}
	}

	/// <summary>
	/// Deactivates both the map item and any effect registered under the same node id. Either may
	/// be missing.
	/// </summary>
	public void HideObject(int nNodeID)
	{
        GameObject tempObj = GetMapItemById(nNodeID);
		if (null != tempObj)
		{
            tempObj.SetActive(false);
		}

		GameObject tempEffectObj = null;
		if( m_CopyDataManager.EffectDic.TryGetValue(nNodeID, out tempEffectObj) )
		{
			tempEffectObj.SetActive(false);
		}
	}

	/// <summary>
	/// 通过节点id找到对应的对象
	/// </summary>
	/// <param name="nNodeId"></param>
	/// <returns></returns>
	public GameObject GetMapItemById(int nNodeId)
	{
        // TryGetValue leaves obj null on a miss, so the final return yields null when no
        // dictionary holds the id.
        GameObject obj = null;
		// Dictionaries are searched in enumeration order, and the first one containing the id
		// wins.
		foreach (KeyValuePair<TriggerType, Dictionary<int, GameObject>> kvp in m_CopyDataManager.MapItemDic)
		{
			if (kvp.Value.TryGetValue(nNodeId, out obj))
			{
                return obj;
			}
		}
		return obj;
	}

	/// <summary>
	/// 建筑逃跑
	/// </summary>
	/// <param name="nodeId"></param>
	public void SetObjectRunAway(int nodeId)
	{
		GameObject ob = null;
		if( m_CopyDataManager.EffectDic.TryGetValue(nodeId, out ob) )
		{
			ob.SetActive(false);
		}
		
		GameObject obj = GetMapItemById(nodeId);
		if (null != obj)
		{
			obj.SetActive(true);
			RunAwayBehaviour runAway = obj.GetComponent<RunAwayBehaviour>();
			if(null == runAway)
			{
				runAway = obj.AddComponent<RunAwayBehaviour>();
			}
            runAway.StartAction();
		}
	}

	/// <summary>
	/// Waits the given number of seconds, then starts the behaviour's action.
	/// </summary>
	IEnumerator RunAwayStar(float delay, RunAwayBehaviour runAwayBehaviour)
	{
		yield return Yielders.GetWaitForSeconds(delay);
        
        runAwayBehaviour.StartAction();
    }

	/// <summary>
	/// Applies visibility to the map item, its effect, and the monster named by the node config.
	/// </summary>
	public void SetObjectVisible(int nNodeID, bool visible)
	{
		GameObject obj = GetMapItemById(nNodeID);
		if (null != obj)
		{
			obj.SetActive(visible);
		}
		
		GameObject Effect = null;
		if(m_CopyDataManager.EffectDic.TryGetValue(nNodeID, out Effect))
		{
			Effect.SetActive(visible);
		}
		
		//显示怪物
		BaseDnfRdmNodeCfg nodeInfo = m_ConfigManager.getBaseDnfRdmNodeCfgDicById(nNodeID);
		if(null != nodeInfo)
		{
			int monsterId = nodeInfo.monsters;
            
            // A monster id of 0 means the node has no monster.
            if (monsterId != 0)
			{
                GameObject nodeObj = null;
				if (m_CopyDataManager.MapMonsterDic.TryGetValue(monsterId, out nodeObj))
				{
					nodeObj.SetActive(visible);
                    //开始动作，播放怪物从地下冒出的效果
                    if(visible)
                        m_CopyDataManager.SetModelStartAction(nodeInfo.startAction,nodeObj);
                }
			}
		}
	}

	/// <summary>
	/// 判断玩家所在点，是否是玩家可移动到的范围
	/// </summary>
	/// <param name="x"></param>
	/// <param name="z"></param>
	/// <param name="findRange"></param>
	/// <returns></returns>
	public bool HasPath(float x,float z,float findRange)
	{
		PlayerArmy player = playerArm.GetComponent<PlayerArmy>();
		if(player)
		{
			if(player.CanReach(new Vector3(x,0,z), findRange))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// targetObject is "passup", "passdown", or a node id in decimal. Any other text makes
	/// int.Parse throw FormatException. With a target found, the player walks to (x, 0, z) and is
	/// linked to that target; otherwise it simply walks there.
	/// </summary>
	public void MoveAndTrigger(int floorId, float x, float z, string targetObject)
	{
		if (null != playerArm)
		{
            GameObject obj = null;

            if (targetObject == "passup")
			{
				//向上的传送门
				if (m_CopyDataManager.m_passdoors.ContainsKey(1))
				{
					obj = m_CopyDataManager.m_passdoors[1];
				}
				else if(m_CopyDataManager.MapItemDic.ContainsKey(TriggerType.GateNext))
				{
					//找第一个传送对象
					foreach (KeyValuePair<int, GameObject> kvpNodeInfo in m_CopyDataManager.MapItemDic[TriggerType.GateNext])
					{
						obj = kvpNodeInfo.Value;
						break;
					}
				}
			}
			else if (targetObject == "passdown")
			{
				//向下的传送门
				if (m_CopyDataManager.m_passdoors.ContainsKey(2))
				{
					obj = m_CopyDataManager.m_passdoors[2];
				}
				else if(m_CopyDataManager.MapItemDic.ContainsKey(TriggerType.GatePre))
				{
					//找第一个传送对象
					foreach (KeyValuePair<int, GameObject> kvpNodeInfo in m_CopyDataManager.MapItemDic[TriggerType.GatePre])
					{
						obj = kvpNodeInfo.Value;
						break;
					}
				}
			}
			else
			{
				int targetId = int.Parse(targetObject);
                //尝试寻找建筑
                obj = GetMapItemById(targetId);
                if (obj == null)
                {
                    //尝试寻找NPC
                    foreach (KeyValuePair<int, GameObject> kv in m_CopyDataManager.MapMonsterDic)
                    {
                        NodeBaseInfo _nodeInfo = kv.Value.GetComponent<CopyNpcInfo>().tData;
                        // This compares text, not numbers. Node 105 matches "105", but "0105" does
                        // not match here even though int.Parse found id 105 for buildings.
                        string nodeStrId = _nodeInfo.nNodeId+"";
                        if (nodeStrId == targetObject)
                        {
                            obj = kv.Value;
                        }
                    }
                }
            }
			
			if (obj != null)
			{
				//设置玩家角色目标是建筑本身
				addSelectNpc(obj);

				//设置玩家随后的站位点
				PlayerArmy player = playerArm.GetComponent<PlayerArmy>();
				if(player)
				{
					player.SetDestinationWithNpc(new Vector3(x, 0, z),obj);
				}
			}
			else
			{
				//角色移动到指定位置
				PlayerArmy player = playerArm.GetComponent<PlayerArmy>();
				if(player)
				{
					player.SetDestination(new Vector3(x, 0, z));
				}
			}
		}
	}

	void MoveAndTrigger()
	{
	}

	void Destroy()
	{
	}
	
	/// <summary>
	/// Yields before items 0, 20, 40 and so on, so at most 20 prefabs load per frame. For example,
	/// 45 items load as 20, 20 and 5 over three waits. Transforms are set relative to the given
	/// parent. A failed load is logged and skipped.
	/// </summary>
	IEnumerator CreateThingAsync(List<GroundThing> thingList, Transform thingParentTrans)
	{
		for(int i = 0; i < thingList.Count; ++i)
		{
		    if( i%20 == 0 )
                yield return new WaitForEndOfFrame();

			GroundThing thingData = thingList[i];
			
			GameObject ob = ResourceLoad.LoadPrefab(thingData.path);
			if(ob)
			{
				ob.name = thingData.name;
				ob.transform.parent = thingParentTrans;
				ob.transform.localPosition = thingData.pos;
				ob.transform.localRotation = Quaternion.Euler(thingData.rot);
				ob.transform.localScale = thingData.scale;
			}
			else
			{
				Debug.LogError("ObjectRoot '" + thingData.path + "' Loading Failed!");
			}
		}
	}

    public IEnumerator InitCopyMap()
    {
        //获取副本数据
        if (MapData == null)
        {
            yield break;
        }

        // Creates the box effect when none exists. Unity's null check also treats the object as
        // missing after KillBoxOpenEffect has destroyed it.
        if (null == GetBoxOpenEffectObject())
        {
            CreateBoxOpenEffect();
        }

        if (null == FireworksEffect)
        {
            CreateFireworksEffect();
        }

        GodsDataManager godManager = AppFacade.Instance.AddManager<GodsDataManager>("GodsDataManager");
        // The model comes from the current god id via GetPlayerPrefabModelAddr.
        string resPath = GetPlayerPrefabModelAddr(godManager.CurGodId);

        //角色
        playerArm = ResourceLoad.LoadPrefab(resPath);
        playerArm.transform.parent = transform.parent;
        // Provisional placement, replaced below by the role entry from MapData.
        playerArm.transform.localPosition = new Vector3(17f, 0, 16f);
        playerArm.transform.localScale = new Vector3(1f, 1f, 1f);
        playerArm.name = strRole;


        // These four direct children start hidden. Update and other code switch Arrow and RingGuid
        // on later.
        foreach (Transform child in playerArm.gameObject.transform)
        {
            if (child.name == "Arrow" || child.name == "RingGuid" || child.name == "ExRaward" || child.name == "GetBuff")
            {
                child.gameObject.SetActive(false);
            }
        }

        yield return new WaitForEndOfFrame();


        //玩家脚本
        PlayerArmy player = playerArm.AddComponent<PlayerArmy>();
        player.mainCamera = cameraTrans;

        //加载路线指引坐标线
        GameObject lineObject = ResourceLoad.LoadPrefab(strRoleLine);
        lineObject.transform.parent = transform.parent;
        player.lineTrans = lineObject.transform;

        //玩家寻路
        NavMeshAgent player_agent = playerArm.AddComponent<NavMeshAgent>();
        player_agent.speed = 12;
        player_agent.angularSpeed = 800;
        player_agent.acceleration = 300;
        player_agent.stoppingDistance = 0;
        player_agent.autoBraking = true;
        player_agent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
        player_agent.areaMask = RoleAreaMask;

        yield return new WaitForEndOfFrame();


        //加载点击特效
        clickAni = ResourceLoad.LoadPrefab(clickPath);
        clickAni.transform.parent = transform.parent;
        clickAni.name = "ClickAnimation";
        Transform clickChild = clickAni.transform.Find("FX_UI_Progressring");
        // The ring starts in Idle, which is the state Update checks before triggering "click".
        if (clickChild)
        {
            Animator anim = clickChild.GetComponent<Animator>();
            anim.SetTrigger("Idle");
        }

        yield return new WaitForEndOfFrame();

        //Camera position
        Vector3 position = Vector3.zero;
        Vector3 rotation = Vector3.zero;
        Vector3 scale = Vector3.zero;

        //camera
        JsonData jsonObjs = MapData[strMainCamera];
        // When the camera array is not empty, it must also hold a role entry at index 1.
        if (jsonObjs.Count > 0)
        {
            JsonData jsonObj = jsonObjs[0];
            ReadJsonObj(jsonObj, ref position, ref rotation, ref scale);
            cameraTrans.position = position;
            cameraTrans.rotation = Quaternion.Euler(rotation);
            Camera cam = cameraTrans.GetComponent<Camera>();
            // The orthographic size is fixed at 13 and is not read from MapData.
            cam.orthographicSize = 13;

            //角色
            jsonObj = jsonObjs[1];
            ReadJsonObj(jsonObj, ref position, ref rotation, ref scale);
            // Keeps the camera's offset from the role when a saved position is restored. Example:
            // camera (10,20,0) and role (17,0,16) give offset (7,-20,16). A saved position of
            // (30,0,40) then puts the camera at (23,20,24).
            Vector3 offset = position - cameraTrans.position;
            playerArm.transform.position = position;
            // A saved position of Vector3.zero is treated as "none saved".
            if (m_CopyDataManager.getCurrentPosition() != Vector3.zero)
            {
                playerArm.transform.position = m_CopyDataManager.getCurrentPosition();
                cameraTrans.position = m_CopyDataManager.getCurrentPosition() - offset;
            }

            playerArm.transform.rotation = Quaternion.Euler(rotation);
            playerArm.transform.localScale = scale;

            // The camera must carry CamFollow, which then tracks the player.
            CamFollow camFollow = cameraTrans.GetComponent<CamFollow>();
            camFollow.SetTarget(playerArm.transform);
        }

        //creat objects root
        GameObject OjbectsRoot = new GameObject();
        OjbectsRoot.name = strObjectsRoot;
        OjbectsRoot.transform.parent = parentTrans;
        if (TEST)
        {
            OjbectsRoot.transform.localScale = new Vector3(1.6f, 1.6f, 1.6f);
        }

        //creat terrain root
        GameObject TerrainsRoot = new GameObject();
        TerrainsRoot.name = strTerrainsRoot;
        TerrainsRoot.transform.parent = parentTrans;

        List<GroundThing> inThingsList = new List<GroundThing>();
        List<GroundThing> outThingsList = new List<GroundThing>();
        // Captured once, so the near/far split uses the position after restoring any saved
        // location.
        Vector3 rolePosition = playerArm.transform.position;

        JsonData thingsData = MapData[strObjectsRoot];
        for (int i = 0; i < thingsData.Count; i++)
        {
            JsonData thingData = thingsData[i];
            JsonData thingPath = thingData["path"];
            if (null == thingPath)
            {
                // Entries with a null path or config are skipped.
                continue;
            }

            JsonData thingConfig = thingData["config"];
            if (null == thingConfig)
            {
                continue;
            }

            // All fields are assigned before ReadJsonObj because C# requires a struct field to be
            // definitely assigned before it is passed by ref.
            GroundThing thingInfo;
            thingInfo.name = (string)thingConfig["name"];
            thingInfo.path = (string)thingPath;
            thingInfo.pos = Vector3.zero;
            thingInfo.rot = Vector3.zero;
            thingInfo.scale = Vector3.zero;

            ReadJsonObj(thingConfig, ref thingInfo.pos, ref thingInfo.rot, ref thingInfo.scale);

            // Objects within 26 units of the role load first.
            if (Vector3.Distance(rolePosition, thingInfo.pos) <= 26)
            {
                inThingsList.Add(thingInfo);
            }
            else
            {
                outThingsList.Add(thingInfo);
            }
        }
        // Yielding the iterator makes this coroutine wait until every near object exists.
        yield return CreateThingAsync(inThingsList, OjbectsRoot.transform);

        // Far objects load in a separate coroutine while setup continues, so they can still be
        // appearing after m_bInit is set.
        StartCoroutine(CreateThingAsync(outThingsList, OjbectsRoot.transform));

        JsonData lightData = MapData[strDirectionalLight];
        if (lightData != null)
        {
            if (lightData.Count > 0)
            {
                JsonData jsonObj = lightData[0];

                JsonData posData = jsonObj["position"];
                JsonData rotData = jsonObj["rotation"];

                // The light uses the same string-encoded first-element layout as ReadJsonObj, plus
                // color, intensity and bounceIntensity strings.
                lightTrans.position = new Vector3(
                float.Parse((string)posData[0]["x"], CultureInfo.InvariantCulture),
                float.Parse((string)posData[0]["y"], CultureInfo.InvariantCulture),
                float.Parse((string)posData[0]["z"], CultureInfo.InvariantCulture)
                );

                lightTrans.rotation = Quaternion.Euler(
                float.Parse((string)rotData[0]["x"], CultureInfo.InvariantCulture),
                float.Parse((string)rotData[0]["y"], CultureInfo.InvariantCulture),
                float.Parse((string)rotData[0]["z"], CultureInfo.InvariantCulture)
                );

                JsonData colData = jsonObj["color"];
                Light light = lightTrans.GetComponent<Light>();
                light.color = new Color(
                    float.Parse((string)colData[0]["r"], CultureInfo.InvariantCulture),
                    float.Parse((string)colData[0]["g"], CultureInfo.InvariantCulture),
                    float.Parse((string)colData[0]["b"], CultureInfo.InvariantCulture),
                    float.Parse((string)colData[0]["a"], CultureInfo.InvariantCulture)
                    );
                light.intensity = float.Parse((string)jsonObj["intensity"], CultureInfo.InvariantCulture);
                light.bounceIntensity = float.Parse((string)jsonObj["bounceIntensity"], CultureInfo.InvariantCulture);
            }
        }

        yield return new WaitForEndOfFrame();

        JsonData TerrainsData = MapData[strTerrainsRoot];
        for (int i = 0; i < TerrainsData.Count; i++)
        {
            JsonData terrainData = TerrainsData[i];
            JsonData terrainPath = terrainData["path"];
            if (null == terrainPath)
            {
                continue;
            }

            string path = (string)terrainPath;

            JsonData terrainConfig = terrainData["config"];
            if (null == terrainConfig)
            {
                continue;
            }

            string name = (string)terrainConfig["name"];
            // Reuses the camera's position, rotation and scale locals, since those values are no
            // longer needed.
            ReadJsonObj(terrainConfig, ref position, ref rotation, ref scale);

            GameObject ob = ResourceLoad.LoadPrefab(path);
            if (ob)
            {
                ob.name = name;
                ob.transform.parent = TerrainsRoot.transform;
                ob.transform.localPosition = position;
                ob.transform.localRotation = Quaternion.Euler(rotation);
                ob.transform.localScale = scale;

                TerrainCollider tc = ob.GetComponent<TerrainCollider>();
                if (tc)
                {
                    // Each loaded terrain has its TerrainCollider removed.
                    UnityEngine.Object.Destroy(tc);
                }
            }
            else
            {
                Debug.LogError("Terrain '" + path + "' Loading Failed!");
            }
        }

        Terrain[] terrains = TerrainsRoot.transform.GetComponentsInChildren<Terrain>();

        foreach (Terrain child in terrains)
        {
            if (child)
            {
                int x;
                Vector3 tPos = child.transform.localPosition;
                // Truncates the local position to an int, so a terrain at 12.5 counts as 12.
                x = (int)tPos.x;
                int y = 0;
                int z;
                Vector3 tPos2 = child.transform.localPosition;
                z = (int)tPos2.z;

                //判断地图的X轴最大值
                if (mapRange_x < x + child.terrainData.size.x)
                {
                    mapRange_x = x + child.terrainData.size.x;
                }

                //判断地图的Y轴最大值
                if (mapRange_y < y + child.terrainData.size.y)
                {
                    mapRange_y = y + child.terrainData.size.y;
                }

                //判断地图的Z轴最大值
                if (mapRange_z < z + child.terrainData.size.z)
                {
                    mapRange_z = z + child.terrainData.size.z;
                }
            }
        }

        yield return new WaitForEndOfFrame();

        //Local NavMeshBuilder
        LocalNavMeshBuilder lnb = transform.transform.GetComponent<LocalNavMeshBuilder>();
        if (lnb)
        {

            //设置构建范围，重新计算寻路。
            lnb.m_Size = new Vector3(1000, 100, 1000);
            lnb.UpdateNavMesh(false);
        }
        // Unlocks Update.
        m_bInit = true;

        yield return null;
    }

    /// <summary>
    /// Reads the first element of each array. All values are strings parsed with float.Parse under
    /// the invariant culture.
    /// </summary>
    void ReadJsonObj(JsonData data, ref Vector3 pos, ref Vector3 rot, ref Vector3 sca)
    {
        JsonData posData = data["position"];
        JsonData rotData = data["rotation"];
        JsonData scaData = data["scale"];

        pos.x = float.Parse((string)posData[0]["x"], CultureInfo.InvariantCulture);
        pos.y = float.Parse((string)posData[0]["y"], CultureInfo.InvariantCulture);
        pos.z = float.Parse((string)posData[0]["z"], CultureInfo.InvariantCulture);

        rot.x = float.Parse((string)rotData[0]["x"], CultureInfo.InvariantCulture);
        rot.y = float.Parse((string)rotData[0]["y"], CultureInfo.InvariantCulture);
        rot.z = float.Parse((string)rotData[0]["z"], CultureInfo.InvariantCulture);

        sca.x = float.Parse((string)scaData[0]["x"], CultureInfo.InvariantCulture);
        sca.y = float.Parse((string)scaData[0]["y"], CultureInfo.InvariantCulture);
        sca.z = float.Parse((string)scaData[0]["z"], CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Returns false and creates nothing if the prefab fails to load. The name is the key that
    /// RemoveFx later uses to find it.
    /// </summary>
    public bool AddFx(string fxPath, string name, Vector3 pos)
    {
        //加载特效
        GameObject fxObject = ResourceLoad.LoadPrefab(fxPath);
        if (null == fxObject)
        {
            return false;
        }

        fxObject.name = name;
        fxObject.transform.parent = parentTrans;
        fxObject.transform.position = pos;
        return true;
    }

    public void RemoveFx(string name)
    {
        // Transform.Find with a plain name checks direct children of parentTrans and returns the
        // first match when names repeat.
        Transform tobj = parentTrans.Find(name);
        if (null != tobj)
        {
            GameObject.Destroy(tobj.gameObject);
        }
    }

    //特效相关
    public void CreateBoxOpenEffect()
    {
        BoxEffect = ResourceLoad.LoadPrefab("animation/effect/BoxOpenEffect");
        // The box effect is destroyed ten seconds after it is created.
        StartCoroutine(KillBoxOpenEffect(10, BoxEffect));
    }

    IEnumerator KillBoxOpenEffect(float delay, GameObject Obj)
    {
        yield return Yielders.GetWaitForSeconds(delay);
        // This resolves to the inherited Object.Destroy that takes an object, not to this class's
        // parameterless Destroy.
        Destroy(Obj);
    }

    public GameObject GetBoxOpenEffectObject()
    {
        return BoxEffect;
    }

    //打开宝箱/检测到玩家进入，播放建筑效果
    public void HideBuildingEffect(GameObject obstacle, int Type)
    {
        Transform obj = null;
        bool bIsYuan = false;
        if(Type == 4)
        {
            obj = obstacle.transform.Find("FX_dnf_juntuanshixiang");
            bIsYuan = true;
        }
        else if(Type == 2)
        {
            obj = obstacle.transform.Find("FX_dnf_buff");
            bIsYuan = true;
        }
        else if(Type == 11)
        {
            obj = obstacle.transform.Find("FX_dnf_mowujianyu_1");
            if(obj != null)
            {
                obj.gameObject.SetActive(false);
            }
            obj = obstacle.transform.Find("FX_dnf_mowujianyu_2");
            bIsYuan = true;
        }
        else if(Type == 12)
        {
            obj = obstacle.transform.Find("FX_shenmijitan");
            bIsYuan = true;
        }
        else if(Type == 9)
        {
            obj = obstacle.transform.Find("FX_zhihuizhiyuan");
            bIsYuan = true;
        }
        else if(Type == 7)
        {
            obj = obstacle.transform.Find("FX_100006");
            bIsYuan = true;
        }
        else if(Type == 3)
        {
            obj = obstacle.transform.Find("FX_dnf_xuyuanchi");
            bIsYuan = true;
        }
        else if(Type == 10)
        {
            obj = obstacle.transform.Find("FX_dnf_shenmifeiting");
            bIsYuan = true;
        }
        else if(Type == 6)
        {
            obj = obstacle.transform.Find("FX_dnf_jianzutongyong");
            ResourceBuild_OccupyAction(obstacle,Type,false);
            bIsYuan = true;
        }
        if(obj != null)
        {
         	obj.gameObject.SetActive(false);
        }
        if(bIsYuan)
        {
            obj = obstacle.transform.Find("yuan_green(Clone)");
            if(obj != null)
            {
                obj.gameObject.SetActive(false);
            }
        }
    }

    //打开物资建造烟花
    public void CreateFireworksEffect()
    {
        // Loaded once and kept inactive. Effect_Fireworks shows it by switching it off and on.
        FireworksEffect = ResourceLoad.LoadPrefab("animation/effect/FX_dnf_UseYanhua");
        FireworksEffect.gameObject.SetActive(false);
    }

    public void ResourceBuild_OccupyAction(GameObject obstacle, int Type , bool doAction)
    {
        // Has an effect only for Type 6. The building must have a "dnf_qizhi" child, or accessing
        // tr throws NullReferenceException.
        if(Type == 6)
        {
            Vector3 pos = obstacle.transform.localPosition;

            Transform tr = obstacle.transform.Find("dnf_qizhi");
            Vector3 position = tr.transform.localPosition;
            // The flag's local height is reset to 0 whether or not the action plays.
            position.y = 0;
            tr.transform.localPosition = position;
            if(doAction)
            {
                // The fireworks take the building's local position as their own local position.
                FireworksEffect.transform.localPosition = pos;
                // Switching off then on restarts components that begin on enable. The fireworks
                // follow 1.5 seconds later.
                tr.gameObject.SetActive(false);
                tr.gameObject.SetActive(true);
                StartCoroutine(Effect_Fireworks(1.5f));
            }
        }
    }

    IEnumerator Effect_Fireworks(float delay)
    {
        yield return Yielders.GetWaitForSeconds(delay);
        // Off then on replays the fireworks each time this runs.
        FireworksEffect.gameObject.SetActive(false);
        FireworksEffect.gameObject.SetActive(true);
    }

    public void CameraFollow_Close()
    {
        CamFollow camFollow = cameraTrans.GetComponent<CamFollow>();
        // Passes true to CamFollow.SetColseFollow; CameraFollow_Open passes false.
        camFollow.SetColseFollow(true);
    }

    public void CameraFollow_Open()
    {
        CamFollow camFollow = cameraTrans.GetComponent<CamFollow>();
        camFollow.SetColseFollow(false);
    }

    public void CameraFollow_Move(int speed,int beginPosX,int beginPosZ,int endPosX,int endPosZ)
    {
        CamFollow camFollow = cameraTrans.GetComponent<CamFollow>();
        // Forwards the speed and begin/end x and z to CamFollow unchanged.
        camFollow.SetCameraMoveValue(speed, beginPosX, beginPosZ, endPosX, endPosZ);
    }


    /// <summary>
    /// Positions and Size are in hundredths: PosX 1250 becomes 12.5, and Size 150 becomes uniform
    /// scale 1.5. The effect is parented to this object's parent, and its world position is set
    /// afterwards. Reusing an id makes Dictionary.Add throw ArgumentException.
    /// </summary>
    public void MapEffect_Create(int nPotlMovieId , string sEffectPath , int PosX , int PosY , int PosZ , int Size)
    {
        if (sEffectPath != null)
        {
            float tScale = Size/100f;
            float tPosX = PosX/100f;
            float tPosY = PosY/100f;
            float tPosZ = PosZ/100f;

            Vector3 tSca = new Vector3(tScale,tScale,tScale);
            GameObject prefab = ResManager.ResourceLoad.LoadResource<GameObject>(sEffectPath);
            GameObject newGo = GameObject.Instantiate(prefab) as GameObject;
            newGo.transform.parent = gameObject.transform.parent;
            newGo.transform.position = new Vector3(tPosX, tPosY, tPosZ);
            newGo.transform.localScale = tSca;

            performance_MapEffectDic.Add(nPotlMovieId, newGo);
        }
        else
        {
            Debug.LogError("C# MapEffect_Create 传入数据异常");
        }

    }

    public void MapEffect_Clear(int nPotlMovieId)
    {

        // An id of 0 destroys and forgets every scripted effect. Any other id removes just that
        // one, if present.
        if (nPotlMovieId == 0)
        {
            foreach (KeyValuePair<int, GameObject> CopyMapManager in performance_MapEffectDic)
            {
                Destroy(CopyMapManager.Value);
            }
            performance_MapEffectDic.Clear();
        }
        else
        {
            if (performance_MapEffectDic.ContainsKey(nPotlMovieId))
            {
                GameObject obj = performance_MapEffectDic[nPotlMovieId];
                Destroy(obj);
                performance_MapEffectDic.Remove(nPotlMovieId);
            }
        }

    }

    public void MapNode_Create(int nPotlMovieId, string sModelPath, int PosX, int PosY, int PosZ , int Size , int Rotate)
    {
        // Id 0 is rejected here, because MapModel_Clear reserves 0 to mean "all".
        if (nPotlMovieId != 0 && sModelPath != null)
        {
            float tScale = Size / 100f;
            float tPosX = PosX / 100f;
            float tPosY = PosY / 100f;
            float tPosZ = PosZ / 100f;

            Vector3 tSca = new Vector3(tScale, tScale, tScale);
            GameObject prefab = ResManager.ResourceLoad.LoadResource<GameObject>(sModelPath);
            GameObject newGo = GameObject.Instantiate(prefab) as GameObject;
            Vector3 tRot = new Vector3(
                0,
                Rotate,
                0
                );
            Quaternion tQ = newGo.transform.rotation;
            // Only yaw is applied, in degrees, from Rotate.
            tQ.eulerAngles = tRot;
            newGo.transform.rotation = tQ;

            newGo.transform.parent = gameObject.transform.parent;

            newGo.transform.position = new Vector3(tPosX, tPosY, tPosZ);
            newGo.transform.localScale = tSca;

            // As with effects, a duplicate id makes Add throw.
            performance_MapModelDic.Add(nPotlMovieId, newGo);
        }
        else
        {
            Debug.LogError("C# MapNode_Create 传入数据异常");
        }

    }

    public void MapNode_Action(int nPotlMovieId, string sAction)
    {

        // Sets "state" to 0 and plays the named state on every Animator under the model. An
        // unknown id does nothing.
        if (performance_MapModelDic.ContainsKey(nPotlMovieId))
        {
            GameObject obj = performance_MapModelDic[nPotlMovieId];
            Animator[] tAnimator = obj.GetComponentsInChildren<Animator>();

            foreach (Animator _ani in tAnimator)
            {
                if (_ani)
                {
                    _ani.SetInteger("state", 0);
                    _ani.Play(sAction);
                }
            }
        } 
    }

    public void MapNode_Move(int nPotlMovieId, int PosX, int PosY, int PosZ)
    {

        // The target is given in hundredths, like MapNode_Create. Each NavMeshAgent under the
        // model is enabled and sent there, and each Animator is set to "state" 2 and plays "Run".
        if (nPotlMovieId != 0)
        {
            float tPosX = PosX / 100f;
            float tPosY = PosY / 100f;
            float tPosZ = PosZ / 100f;

            if (performance_MapModelDic.ContainsKey(nPotlMovieId))
            {
                 GameObject obj = performance_MapModelDic[nPotlMovieId];

                NavMeshAgent[] _Agents = obj.GetComponentsInChildren<NavMeshAgent>();
                foreach (NavMeshAgent _agent in _Agents)
                {
                    _agent.enabled = true;
                    _agent.SetDestination(new Vector3(tPosX, tPosY, tPosZ));
                }

                Animator[] tAnimator = obj.GetComponentsInChildren<Animator>();
                foreach (Animator _ani in tAnimator)
                {
                    if (_ani)
                    {
                        _ani.SetInteger("state", 2);
                        _ani.Play("Run");
                    }
                }
            }
        }

    }


    public void MapModel_Clear(int nPotlMovieId)
    {

        // Same rule as MapEffect_Clear: 0 destroys every scripted model, and another id removes
        // that one if present.
        if (nPotlMovieId == 0)
        {
            foreach (KeyValuePair<int, GameObject> CopyMapManager in performance_MapModelDic)
            {
                Destroy(CopyMapManager.Value);
            }
            performance_MapModelDic.Clear();
        }
        else
        {
            if (performance_MapModelDic.ContainsKey(nPotlMovieId))
            {
                GameObject obj = performance_MapModelDic[nPotlMovieId];
                Destroy(obj);
                performance_MapModelDic.Remove(nPotlMovieId);
            }
        }

    }

}
