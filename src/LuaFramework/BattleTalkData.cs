/*
 * Loads battle talk lines and soldier skill talk lines from Lua data managers and caches them by
 * id in a single shared BattleTalkConfigData instance. Each Init method asks a Lua manager for
 * rows once per id, copies every row's fields into a BattleTalkData, and stores the resulting
 * list. mAllBattleTalkDataDic and mAllSkillTalkDataDic stay null until their Init method is first
 * called, so readers must call the matching Init before they look up an id. An id whose Lua call
 * returns nothing is not cached, so it is fetched again on the next call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// Field holder for one talk row. InitTalkDataConfig fills the talk, camp, condition and timing
    /// fields. InitSoliderTalkDataConfig fills only _skillID, _talkeText, _soliderTalkid and
    /// _delayTime, so the other fields keep their default zero or null values.
    /// </summary>
    public class BattleTalkData
    {
        public int _talkID;
        public int _talkSoliderID;
        public int _camp;
        public int _loop;
        public int _soliderTalkid;
        public int _skillID;
        public float _showTime;
        public float _talkDuration;
        public float _param;
        public float _delayTime;
        public string _talkeText;
        public ETalkCondition _condition;
    }

    public class BattleTalkConfigData
    {   
        /// <summary>
        /// Keyed by the id passed to InitTalkDataConfig, and null until that method is first
        /// called.
        /// </summary>
        public Dictionary<int, List<BattleTalkData>> mAllBattleTalkDataDic;
        /// <summary>
        /// Keyed by the id passed to InitSoliderTalkDataConfig, and null until that method is first
        /// called.
        /// </summary>
        public Dictionary<int, List<BattleTalkData>> mAllSkillTalkDataDic;

        private static readonly BattleTalkConfigData _instance = new BattleTalkConfigData();

        /// <summary>
        /// The explicit static constructor stops the type from being marked beforefieldinit, so
        /// _instance is created when the type is first used.
        /// </summary>
        static BattleTalkConfigData()
        {

        }

        public static BattleTalkConfigData Instance
        {
            get
            {
                return _instance;
            }
        }
        public void InitTalkDataConfig(int nId)
        {
           
            if (mAllBattleTalkDataDic == null)
            { 
                mAllBattleTalkDataDic = new Dictionary<int, List<BattleTalkData>>();
            }
            // An id that is already cached is not reloaded, so later changes to the Lua data are
            // not seen for that id.
            if (!mAllBattleTalkDataDic.ContainsKey(nId))
            {
                object[] returnValue = Util.CallMethod("BattleTalkInfoDataMgr", "GetDataByTalkID", nId);
                // Nothing is stored for an empty result, so the same id goes back to Lua on every
                // later call until Lua returns data.
                if (returnValue == null || returnValue.Length == 0)
                {
                    return;
                }
                List<BattleTalkData> configList = new List<BattleTalkData>();
                if (returnValue != null && returnValue.Length > 0)
                {
                    LuaTable lua_dic = (LuaTable)returnValue[0];
                    LuaDictTable lua_table = lua_dic.ToDictTable();
                    // Hashtable enumeration order is unspecified, so the list order need not match
                    // the order of rows in the Lua table.
                    Hashtable tableH = lua_table.ToHashtable();
                    foreach (DictionaryEntry pair in tableH)
                    {
                        // Every value in the returned table must be a LuaTable; the cast throws
                        // for any other value.
                        LuaTable config = (LuaTable)pair.Value;
                        BattleTalkData battleTalkdata = new BattleTalkData();
                        int talkID = Util.GetLuaTableValue<int>(config, "talkID");
                        battleTalkdata._talkID = talkID;
                        battleTalkdata._talkSoliderID = Util.GetLuaTableValue<int>(config, "soldierID");
                        battleTalkdata._showTime = Util.GetLuaTableValue<float>(config, "showTime");
                        battleTalkdata._talkDuration = Util.GetLuaTableValue<float>(config, "talkDuration");
                        battleTalkdata._talkeText = Util.GetLuaTableValue<string>(config, "talkeText");
                        battleTalkdata._condition = (ETalkCondition)Util.GetLuaTableValue<int>(config, "condition");
                        battleTalkdata._camp = Util.GetLuaTableValue<int>(config, "camp");
                        battleTalkdata._param = Util.GetLuaTableValue<float>(config, "param");
                        battleTalkdata._loop = Util.GetLuaTableValue<int>(config, "loop");
                        battleTalkdata._soliderTalkid = Util.GetLuaTableValue<int>(config, "soliderTalkid");
                        battleTalkdata._delayTime = Util.GetLuaTableValue<float>(config, "delayTime");
                        configList.Add(battleTalkdata);
                    }
                }
                // Add is safe here because the ContainsKey check above has already ruled out a
                // duplicate key.
                mAllBattleTalkDataDic.Add(nId, configList);
            }
        }

        public void InitSoliderTalkDataConfig(int nId)
        {

            if (mAllSkillTalkDataDic == null)
            {
                mAllSkillTalkDataDic = new Dictionary<int, List<BattleTalkData>>();
            }
            if (!mAllSkillTalkDataDic.ContainsKey(nId))
            {
                object[] returnValue = Util.CallMethod("BaseSoldierTalkDataMgr", "GetDataBySoliderTalkid", nId);
                if (returnValue == null || returnValue.Length == 0)
                {
                    return;
                }
                List<BattleTalkData> configList = new List<BattleTalkData>();
                if (returnValue != null && returnValue.Length > 0)
                {
                    LuaTable lua_dic = (LuaTable)returnValue[0];
                    LuaDictTable lua_table = lua_dic.ToDictTable();
                    Hashtable tableH = lua_table.ToHashtable();
                    foreach (DictionaryEntry pair in tableH)
                    {
                        LuaTable config = (LuaTable)pair.Value;
                        BattleTalkData battleTalkdata = new BattleTalkData();
                        // Only four fields are read for soldier talk, and the text comes from the
                        // "des" key rather than "talkeText".
                        battleTalkdata._skillID = Util.GetLuaTableValue<int>(config, "skillID");
                        battleTalkdata._talkeText = Util.GetLuaTableValue<string>(config, "des");
                        battleTalkdata._soliderTalkid = Util.GetLuaTableValue<int>(config, "soliderTalkid");
                        battleTalkdata._delayTime = Util.GetLuaTableValue<float>(config, "delayTime");
                        configList.Add(battleTalkdata);
                    }
                }
                mAllSkillTalkDataDic.Add(nId, configList);
            }
        }
    }
}
