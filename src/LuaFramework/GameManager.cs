/*
 * Bootstraps the game. On Awake it keeps itself alive across scenes, stops the screen from
 * sleeping, registers LevelManager, starts Lua, fires onResourceInitFinish, and in debug mode sets
 * up Lua reloading. Update maps F4 to a Lua reload and the Submit button to the tool frame.
 * FirstLoginInit, reached from LevelManager.LoadGameRequire, registers the data managers.
 * OnDestroy closes Lua.
 */
using UnityEngine;
using LuaFramework;
using LuaInterface;
using Mina;

namespace LuaFramework
{
    public class GameManager : Manager
    {
        public GameManager():base()
        {

        }

        void Awake()
		{
            Init();
        }

        void Update()
		{
            if (Input.GetKeyUp(KeyCode.F4))
            {
                Debug.Log("you type F4, We refresh LUA files." + AppConst.LuaBundleMode);
                LuaReloadHelper.ReloadAllFile();
            }

            // GetButton stays true on every frame the button is held, unlike GetKeyUp above, so
            // OpenToolFrame runs once per frame while Submit is down.
            if (Input.GetButton("Submit"))
            {
                Debug.Log("you type Submit, We Try To Open ToolFrame." + AppConst.LuaBundleMode);
                LuaReloadHelper.OpenToolFrame();
            }
        }

        /// <summary>
        /// 初始化游戏管理器
        /// </summary>
        void Init()
        {
            DontDestroyOnLoad(gameObject);  //防止销毁自己
            // -1 equals SleepTimeout.NeverSleep in Unity.
            Screen.sleepTimeout = -1;
            AppFacade.Instance.AddManager<LevelManager>("LevelManager");
            LuaManager.InitStart();
            Mina.Event.fireIn("onResourceInitFinish");
            Mina.Event.processInEvents();
            if (AppConst.DebugMode)
            {
                LuaReloadHelper.Init();
            }
        }

        public void FirstLoginInit()
        {
            // ConfigManager is registered first; ItemDataManager's Init also fetches it through
            // AddManager when it starts.
            AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            AppFacade.Instance.AddManager<ItemDataManager>("ItemDataManager");
            AppFacade.Instance.AddManager<RoleDataManager>("RoleDataManager");
            AppFacade.Instance.AddManager<CopyDataManager>("CopyDataManager");
            AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            AppFacade.Instance.AddManager<WeaponDataManager>("WeaponDataManager");
            AppFacade.Instance.AddManager<GodsDataManager>("GodsDataManager");
            AppFacade.Instance.AddManager<EventDataManager>("EventDataManager");

        }

        void OnDestroy()
		{
			if (LuaManager != null) LuaManager.Close();
            Debug.Log("~GameManager was destroyed");
        }

        void OnApplicationQuit()
        {
            // Clears the package data only when running in the editor.
            if( Application.isEditor == true)
            {
                ExUIPackage.ClearAllData();
            }
        }
    }
}
