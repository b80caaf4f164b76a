/*
 * Stores battle privilege buff values per camp and returns them on request. Camp 1 maps to the
 * self dictionary and any other camp value maps to the other dictionary, each keyed by the buff
 * type's integer value. InitData writes or overwrites an entry and GetPrivailegeBuffValue reads
 * one, returning 0 when nothing was stored. A single instance is created when the type
 * initializes, and its constructor looks up the config manager and creates both dictionaries.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaFramework;


/// <summary>
///  战场特权BUFF
/// </summary>
namespace LuaFramework
{
    public partial class BattlePrivilegeBuffManager
    {
        /// <summary>
        /// ResetBuffDataStruct only zeroes this struct's mGodReduceCDTime; nothing else in it is
        /// reset.
        /// </summary>
        BattlePrivilegeBuffDataStruct mBuffDataStruct;
        ///// <summary>
        ///// 战场阵营BUFF  key1  BuffType  value1 浮动值
        ///// </summary>   
        Dictionary<int, float> mSelfBattlePrivailegeBuffDataDic;
        /// <summary>
        /// Holds buffs for every camp value other than 1, including 0, 2 and any other number.
        /// </summary>
        Dictionary<int, float> mOtherBattlePrivailegeBuffDataDic;

        /// <summary>
        /// Created eagerly at type initialization, so AppFacade must already be able to return the
        /// config manager when this class is first touched.
        /// </summary>
        private static readonly BattlePrivilegeBuffManager _instance = new BattlePrivilegeBuffManager();

        public static BattlePrivilegeBuffManager Instance
        {
            get
            {
                return _instance;
            }
        }

        public BattlePrivilegeBuffManager()
        {
            m_ConfigManager = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");

            mSelfBattlePrivailegeBuffDataDic = new Dictionary<int, float>();
            mOtherBattlePrivailegeBuffDataDic = new Dictionary<int, float>();
            ResetBuffDataStruct();
        }

        ~BattlePrivilegeBuffManager()
        {
            mSelfBattlePrivailegeBuffDataDic.Clear();
            mSelfBattlePrivailegeBuffDataDic = null;
            mOtherBattlePrivailegeBuffDataDic.Clear();
            mOtherBattlePrivailegeBuffDataDic = null;
            ResetBuffDataStruct();
        }

        void ResetBuffDataStruct()
        {
            mBuffDataStruct.mGodReduceCDTime = 0;
        }
        /// <summary>
        /// 战场特权BUFF初始化数据
        /// </summary>
        public void InitData(BattlePrivilegeBuffType nBuffType, float nBuffValue, int nCamp)
        {
            if (mSelfBattlePrivailegeBuffDataDic == null)
            {
                mSelfBattlePrivailegeBuffDataDic = new Dictionary<int, float>();
            }

            // Only camp 1 is treated as self; every other value writes into the other dictionary.
            if (nCamp == 1)
            {
                // A repeated call for the same buff type replaces the old value instead of adding
                // to it: InitData(t, 0.2f, 1) followed by InitData(t, 0.3f, 1) leaves 0.3f.
                if (mSelfBattlePrivailegeBuffDataDic.ContainsKey((int)nBuffType))
                {
                    mSelfBattlePrivailegeBuffDataDic[(int)nBuffType] = nBuffValue;
                }
                else
                {
                    mSelfBattlePrivailegeBuffDataDic.Add((int)nBuffType, nBuffValue);
                }
            }
            else
            {
                if(mOtherBattlePrivailegeBuffDataDic.ContainsKey((int)nBuffType))
                {
                    mOtherBattlePrivailegeBuffDataDic[(int)nBuffType] = nBuffValue;
                }
                else
                {
                    mOtherBattlePrivailegeBuffDataDic.Add((int)nBuffType, nBuffValue);
                }
            }
        }
        /// <summary>
        /// 初始化静态配置
        /// </summary>
        public void InitConfig()
        { 

        }
        public void UnInitData()
        {

        }

        public void SetBattleManager(BattleManager battleManager)
        {
            m_BattleManager = battleManager;
        }

        /// <summary>
        /// Returns 0 when the buff type was never set for that camp or its dictionary is null, so a
        /// missing buff reads the same as a zero buff.
        /// </summary>
        public float GetPrivailegeBuffValue(BattlePrivilegeBuffType battlePrivilegeBuffType, int nCamp)
        {
            float vReturnValue = 0;
            if (nCamp == 1)
            {
                if (mSelfBattlePrivailegeBuffDataDic != null && mSelfBattlePrivailegeBuffDataDic.ContainsKey((int)battlePrivilegeBuffType))
                {
                    vReturnValue = mSelfBattlePrivailegeBuffDataDic[(int)battlePrivilegeBuffType];
                }
            }
            else
            {
                if (mOtherBattlePrivailegeBuffDataDic != null && mOtherBattlePrivailegeBuffDataDic.ContainsKey((int)battlePrivilegeBuffType))
                {
                    vReturnValue = mOtherBattlePrivailegeBuffDataDic[(int)battlePrivilegeBuffType];
                }
            }
            return vReturnValue;
        }
    }
}
