/*
 * Ties battle setup and teardown to this object's lifetime: Awake adds a BattleManager and loads
 * prefab data, and OnDestroy clears them again.
 */
using UnityEngine;
using LuaFramework;

public partial class BattlefieldEnter : MonoBehaviour {

	void Awake() {
        
        Debug.Log("---------------BattlefieldEnter-Awake()---------------------");

        //出场进入战斗生成战斗管理器
        print("---------------进入战斗生成战斗管理器---------------------");
        m_battleManager = gameObject.AddComponent<BattleManager>();
        BattlePrefabManager.Instance.initData();

    }
	// Use this for initialization
	void Start () {
        // Forces one full garbage collection after Awake, as the battle begins.
        System.GC.Collect();
        Debug.Log("---------------BattlefieldEnter-Start()-----游戏内存GC---------------");
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    //退出战斗
    void OnDestroy()
    {
        print("---------------退出战斗管理器---------------------");
        BattlePrefabManager.Instance.Clear();
        BattlePrefabManager.Instance.ClearData();
        BattleEventsLister.Instance.ClearAllCallback();
        // Removes the BattleManager added in Awake, after the shared prefab data and event
        // callbacks are cleared.
        Destroy(m_battleManager);
    }
}
