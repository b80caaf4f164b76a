/*
 * Shows a battle cutscene prefab through one shared instance. InitData reads the current map's
 * prefab name from the ConfigManager's battle-CG table. PlayBattleCG then takes that prefab from
 * BattlePrefabManager's pool, parents and activates it, records the winning camp and the time-out
 * flag, and pauses the BattleManager given to SetBattleManager. DestoryCGPrefab returns the object
 * to the pool or destroys it. The string "null" marks a map with no cutscene.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    //战斗CG管理类
    public partial class BattleCGManager
    {

        public static BattleCGManager Instance { get { return _instance; } }
        /// <summary>
        /// The instance is built during type initialization, no later than the first read of
        /// Instance, so AppFacade must already provide the ConfigManager by then.
        /// </summary>
        static readonly BattleCGManager _instance = new BattleCGManager();
        private string mCGPrefabName;

        private int mVictoryCamp;//胜利方
        private bool mIsTimeOver;
        public BattleCGManager()
        {
            mCGPrefabName = "null";
            m_ConfigManager = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");
        }
        ~BattleCGManager() { }

        //初始化CG动画内部数据
        public void InitData(int mapID)
        {
            if (m_ConfigManager == null)
                return;
            if (mCGObjDic == null)
                mCGObjDic = new Dictionary<string, GameObject>();
            else
                mCGObjDic.Clear();
            Dictionary<int, BattleCGData> cgData = m_ConfigManager.GetCGBattleDataDic();

            // Only a found, non-empty entry changes mCGPrefabName; otherwise the name from an
            // earlier call, or "null", stays.
            if (cgData.ContainsKey(mapID))
            {
                BattleCGData data = cgData[mapID];
                if (data != null)
                {
                    if (data.CGPrefab != "")
                    {
                        mCGPrefabName = data.CGPrefab;
                    }
                }
            }
        }

        //释放CG动画内部数据
        public void UnInitData()
        {
            mCGObjDic.Clear();
        }

        //设置战斗管理器
        public void SetBattleManager(LuaFramework.BattleManager battleManager)
        {
            m_BattleManager = battleManager;
        }

        //播放CG动画：camp：胜利方，parentTrans：CG动画挂载点
        public bool PlayBattleCG(int camp, bool isTimeOver, Transform parentTrans)
        {
            if (mCGPrefabName.Equals("null"))
                return false;
            if (mCGObjDic != null && mCGObjDic.ContainsKey(mCGPrefabName))
                return false;

            GameObject instance = BattlePrefabManager.Instance.GetBattlePoolObject(mCGPrefabName);
            if (instance != null)
            {
                instance.transform.parent = parentTrans;
                instance.transform.position = Vector3.up * 100;
                mVictoryCamp = camp;
                mIsTimeOver = isTimeOver;
                // SetBattleManager must have been called first; the battle is paused before the
                // cutscene object is shown.
                m_BattleManager.SetPause(true);
                instance.SetActive(true);
                mCGPrefabObj = instance;
                return true;
            }
            return false;

        }
        //销毁CG动画
        public void DestoryCGPrefab()
        {
            if (mCGPrefabName.Equals("null") || mCGPrefabObj == null)
                return;
            if (mCGObjDic != null && mCGObjDic.ContainsKey(mCGPrefabName))
                mCGObjDic.Remove(mCGPrefabName);

            // If the pool does not take the object back, it is destroyed instead; the pool entry
            // for the name is destroyed either way.
            if (!BattlePrefabManager.Instance.ReturnBattleObjectToPool(mCGPrefabName, mCGPrefabObj))
                Object.Destroy(mCGPrefabObj);
            BattlePrefabManager.Instance.DestroyBattleObjectToPool(mCGPrefabName);
        }
    }

}
