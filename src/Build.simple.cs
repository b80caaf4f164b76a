/*
 * Runs the city view. It loads a static table of clickable buildings from Lua once, and turns a
 * press and release on the same building collider into a CLICK_MAIN_CITY event for Lua. It flashes
 * a sprite under the clicked building and, when Lua asks for a zoom, eases the main camera toward
 * the current building. zoomCamera and set_m_currBuild feed LateUpdate, which reports
 * ZOOM_FINISHED; the next press hands a running flash to a fade back to white.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;
using LuaFramework;
using FairyGUI;

public partial class Build : MonoBehaviour
{
    static Build()
    {
        CameraHight = 20f;
        TypeDict = new Dictionary<string, CityBuildInfo>();
    }

    void Awake()
    {
        luaManager = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
        m_currBuild = null;
        m_isMoveCamera = false;
        m_zoomOffset = 0.0f;
        m_isChanging = false;
        m_IsChangingBack = false;
        now = 255f;
        nowColor = new Color(1, 1, 1,1);
    }

	private void InitStaticBuilding()
	{
		// TypeDict is static, so only the first Build to start loads it and later instances reuse
		// its entries.
		if (TypeDict.Count != 0) {
			return;
		}
		object[] lenObj = Util.CallMethod ("BaseBuildingDataMgr", "FungetLength");
		LuaTable listLenTable = (LuaTable)lenObj[0];
		// Entries are fetched by 1-based index to match Lua table indexing.
		int dictLen = Util.GetLuaTableValue<int> (listLenTable, "lenght");

		for (int index = 0; index < dictLen; ++index) {
			object[] buildInfoObj = Util.CallMethod ("BaseBuildingDataMgr", "FunGetByIndex",index+1);
			LuaTable buildInfoTable = (LuaTable)buildInfoObj [0];
			CityBuildInfo buildInfo = new CityBuildInfo();
			string objectName = Util.GetLuaTableValue<string> (buildInfoTable,"objectName");
			buildInfo.type = Util.GetLuaTableValue<int> (buildInfoTable,"type");
			buildInfo.id   = Util.GetLuaTableValue<int> (buildInfoTable,"id");
			buildInfo.zoom   = Util.GetLuaTableValue<int> (buildInfoTable,"zoom");
			// Rows whose objectName is "0" or empty are skipped; a repeated name makes
			// Dictionary.Add throw.
			if (objectName != "0" && objectName != string.Empty) {
				TypeDict.Add (objectName, buildInfo);
			}
		}	
	}
		
    void Start()
	{
		InitStaticBuilding ();
    }
    //lua call
    public void zoomCamera(float offset)
    {
        // LateUpdate reads this flag and uses m_currBuild, so a building must be set first by
        // set_m_currBuild or a click.
        m_isMoveCamera = true;
        m_zoomOffset = offset;
    }
    //lua call
    public void set_m_currBuild(string sName)
    {
        if (TypeDict.ContainsKey(sName))
        {
            // Names not in TypeDict are ignored and leave m_currBuild unchanged.
            m_currBuild = transform.Find(sName).transform;
        }
        
    }
    void LateUpdate()
    {

        if (m_isMoveCamera)
        {
            Vector3 newPos = m_currBuild.position;
            newPos.y = CameraHight - m_zoomOffset;
            newPos.z = m_currBuild.position.z;
            // Height is 20 minus the offset. Offsets below 3.1 put the camera 3.5 behind the
            // building in z, those below 10.1 put it 2.5 behind, and larger ones keep its z. In
            // both bands x is capped at 37; for example, offset 5 gives y 15 and z minus 2.5.
            if (m_zoomOffset < 3.1f)
            {
                newPos.z = m_currBuild.position.z - 3.5f;
                if (newPos.x > 37)
                {
                    newPos.x = 37;
                }
            }
            else if(m_zoomOffset < 10.1f)
            {
                newPos.z = m_currBuild.position.z - 2.5f;
                if (newPos.x > 37)
                {
                    newPos.x = 37;
                }
            }
            // Zero and negative offsets also clamp x to 8.4..31.7 and redo the z choice. For -5, y
            // is 25 and z ends 2.5 behind; at -10.1 or below, the 3.5 set above stays.
            if (m_zoomOffset < 0.01f)
            {
                if (newPos.x > 31.7f)
                {
                    newPos.x = 31.7f;
                }
                if (newPos.x < 8.4f)
                {
                    newPos.x = 8.4f;
                }
                if (m_zoomOffset > -3.1f)
                {
                    newPos.z = m_currBuild.position.z - 3.5f;
                }
                else if (m_zoomOffset > -10.1f)
                {
                    newPos.z = m_currBuild.position.z - 2.5f;
                }
            }


            // Lerp by smothing*deltaTime closes a fraction of the gap each frame, so the 0.01 snap
            // below is what ends the move and notifies Lua.
            mainCamera.transform.position = Vector3.Lerp(mainCamera.transform.position, newPos, smothing * Time.deltaTime);
            if (Vector3.Distance(mainCamera.transform.position, newPos) < 0.01f)
            {
                mainCamera.transform.position = newPos;
                m_isMoveCamera = false;
                Mina.Event.fireOut("onWindEventToLua", new object[] { "ZOOM_FINISHED", null });
            }
        }
    }
    void Update()
    {

        if (Input.GetMouseButtonDown(0)) // 单击左键
        {
            // The press only records which building was hit; the click is decided on release. Any
            // press also stops a camera move and starts fading back an active flash.
            m_currTouchName = string.Empty;
            
            m_isMoveCamera = false;
            if (m_isChanging)
            {
                m_isChanging = false;
                m_IsChangingBack = true;
            }

            // 处于UI层
            if (Stage.isTouchOnUI)
            {
                GObject hiter = Stage.inst.touchTarget.gOwner;
                // Over UI with no owning GObject the press is ignored; over a GObject it still
                // raycasts into the 3D scene.
                if (hiter == null)
                    return;
            }

            Ray ray = mainCamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit rch;
            if (Physics.Raycast(ray, out rch, Mathf.Infinity))
            {
                Vector3 screenPos = mainCamera.WorldToScreenPoint(rch.collider.transform.position);
                screenPos.y = Screen.height - screenPos.y;

                Vector2 pos = GRoot.inst.GlobalToLocal(screenPos);
                string key = rch.collider.name;
                if (TypeDict.ContainsKey(key))
                {
                    m_currTouchName = key;
                }
                else
                {
                    m_currTouchName = string.Empty;
                }

            }
        }


		if (Input.GetMouseButtonUp (0)) { // 鼠标细节操作（）

			m_isMoveCamera = false;

			// 点击到UI上没穿透到3D
			if (Stage.isTouchOnUI) {
				GObject hiter = Stage.inst.touchTarget.gOwner;
				if (hiter == null) 
					return;
			}

			// 组建3D射线触发碰撞事件
			Ray ray = mainCamera.ScreenPointToRay (Input.mousePosition); // 方位3D世界三维空间中的射线位置
			RaycastHit rch;
			if (Physics.Raycast (ray, out rch, Mathf.Infinity)) {

				Vector3 screenPos = mainCamera.WorldToScreenPoint (rch.collider.transform.position);
				// Unity screen y grows upward while FairyGUI's grows downward, so y is flipped
				// before converting to GRoot coordinates.
				screenPos.y = Screen.height - screenPos.y;
					
				Vector2 pos = GRoot.inst.GlobalToLocal (screenPos);
				string key = rch.collider.name;
				// The release must land on the same registered building as the press, so dragging
				// from one building to another does nothing.
				if (TypeDict.ContainsKey(key)&&key == m_currTouchName)
				{

					CityBuildInfo buildInfo = TypeDict[rch.collider.name];

					m_currBuild = rch.collider.transform;
					buildInfo.x = pos.x;
					buildInfo.y = pos.y;
                    buildInfo.hitPos = rch.collider.transform.localPosition;
                    // Lua is told of the click only when the release is not over UI; the flash
                    // below still starts.
                    if (!Stage.isTouchOnUI)
                    {
                        Mina.Event.fireOut("onWindEventToLua", new object[] { "CLICK_MAIN_CITY", buildInfo });
                    }
                    m_currTouchName = string.Empty;
                    Transform lzc = null;
                    if ("chengbao" == m_currBuild.name){
                        lzc = m_currBuild.Find("Bind_Foot").Find("lzc");
                    }
                    // Whenever Bind_Foot exists, its first child is taken as the flashing sprite
                    // (the castle, chengbao, keeps its lzc found above), so Bind_Foot needs at least one child.
                    Transform a = m_currBuild.Find("Bind_Foot");
                    if (a && "chengbao" != m_currBuild.name)
                    {
                        lzc = a.GetChild(0);
                    }
                    if (lzc)
                    {
                        m_changing = lzc.gameObject.GetComponent<SpriteRenderer>();
                        if (m_changing)
                        {
                            m_IsChangingBack = false;
                            m_isChanging = true;
                        }
                    }
                }
			}
			else
			{
				
				m_isChanging = false;

			}
		}
        if(m_isChanging&&m_changing)
        {
            // PingPong gives a 0-to-1-to-0 ramp lasting 2*time seconds, cycling the sprite between
            // grey levels Origin and Target; now keeps the current level for the fade back.
            float lerp = Mathf.PingPong(Time.time, time) / time;
            m_changing.color = Color.Lerp(new Color(Origin, Origin, Origin), new Color(Target, Target, Target), lerp);
            now = m_changing.color.r;
        }
         if(m_IsChangingBack)
        {
            m_isChanging = false;
            if(m_changing)
            {
                // Ramps between white and the last flash level; once red is within 0.04 of 1, it
                // snaps to white and releases the sprite.
                float lerp = Mathf.PingPong(Time.time, 1.05263f) / 1.05263f;
                 m_changing.color = Color.Lerp(Color.white, new Color(now, now, now), lerp);
                if(1-m_changing.color.r<=0.04f)
                {
                    m_changing.color = Color.white;
                    m_changing = null;
                    m_IsChangingBack = false;
                }
                
            }
            
            
        }
    }
    
}
