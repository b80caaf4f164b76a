/*
 * Keeps a table of event records keyed by event id, fed by two network messages. One message sends
 * the full list, which replaces the table. The other adds, deletes or updates single records by a
 * type code. Awake registers both handlers and keeps the object alive across scene loads. Messages
 * with a return code other than 1 are ignored. The getters hand out the live table and its
 * records, so callers see later updates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using LitJson;

namespace LuaFramework
{
    public partial class EventDataManager : Manager
    {
        public EventDataManager()
            : base()
        {
            m_EventData = new Dictionary<int, EventDatas>();
        }

        void Awake()
        {
            Init();
        }

        void Update()
        {
          
        }

        private void Init()
        {
            // Handler for the full list.
            EventManager.Instance.AddListener<NetMessageEvent>(850, onMsgGetEventData);
            // Handler for single-record changes.
            EventManager.Instance.AddListener<NetMessageEvent>(851, onMsgUpateEventData);
            // Keeps the listeners and the table across scene changes.
            DontDestroyOnLoad(gameObject);
        }

        private void onMsgGetEventData(NetMessageEvent EventData)
        { 
            if(EventData != null && EventData.m_Retcode == 1 )
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                // If "events" is not an array, the existing table is kept, because the clear
                // happens only inside this branch.
                if (jd["events"].IsArray)
                {
                    m_EventData.Clear();
                    foreach (var v in (IEnumerable)jd["events"])
                    {
                        EventDatas _EventData=new EventDatas();
                        IDictionary baseInfo = ((IDictionary)v);
                        // A key missing from a record leaves that field at whatever a new
                        // EventDatas starts with. A value that is not an integer makes int.Parse
                        // throw, which stops the loop and leaves the table holding only the
                        // records already added.
                        if (baseInfo.Contains("id"))
                        {
                            _EventData.eventId = int.Parse(baseInfo["id"].ToString());
                        }
                        if (baseInfo.Contains("ownerId"))
                        {
                            _EventData.OwnerId = int.Parse(baseInfo["ownerId"].ToString());
                        }
                        if (baseInfo.Contains("baseId"))
                        {
                            _EventData.BaseId = int.Parse(baseInfo["baseId"].ToString());
                        }
                        if (baseInfo.Contains("module"))
                        {
                            _EventData.moduleId = int.Parse(baseInfo["module"].ToString());
                        }
                        if (baseInfo.Contains("type"))
                        {
                            _EventData.eventType = int.Parse(baseInfo["type"].ToString());
                        }
                        if (baseInfo.Contains("expireTime"))
                        {
                            _EventData.expireTime =baseInfo["expireTime"].ToString();
                        }
                        if (baseInfo.Contains("paramsList"))
                        {
                            JsonData developerList = (JsonData)baseInfo["paramsList"];
                            updateparamsList(ref _EventData, developerList);
                        }
                        // The table is cleared before the loop, so each full list replaces the
                        // previous one.
                        m_EventData.Add(_EventData.eventId, _EventData);
                    }
                }
            }
        }

        /// <summary>
        /// Type 1 adds a record, type 2 removes one, and type 3 changes one in place. Any other
        /// type does nothing.
        /// </summary>
        private void onMsgUpateEventData(NetMessageEvent EventData)
        {
            if (EventData != null && EventData.m_Retcode == 1)
            {
                JsonData jd = (JsonData)EventData.m_Obj;
                int nType =int.Parse(((object)jd["type"]).ToString());
                if(nType == 1)//添加
                {
                    EventDatas _EventData = new EventDatas();
                    // LitJson's JsonData implements IDictionary, so Contains and the indexer work
                    // directly on the event object.
                    IDictionary baseInfo = jd["event"];
                    if (baseInfo.Contains("id"))
                    {
                        _EventData.eventId = int.Parse(baseInfo["id"].ToString());
                    }
                    if (baseInfo.Contains("ownerId"))
                    {
                        _EventData.OwnerId = int.Parse(baseInfo["ownerId"].ToString());
                    }
                    if (baseInfo.Contains("baseId"))
                    {
                        _EventData.BaseId = int.Parse(baseInfo["baseId"].ToString());
                    }
                    if (baseInfo.Contains("module"))
                    {
                        _EventData.moduleId = int.Parse(baseInfo["module"].ToString());
                    }
                    if (baseInfo.Contains("type"))
                    {
                        _EventData.eventType = int.Parse(baseInfo["type"].ToString());
                    }
                    if (baseInfo.Contains("expireTime"))
                    {
                        _EventData.expireTime =baseInfo["expireTime"].ToString();
                    }
                    if (baseInfo.Contains("paramsList"))
                    {
                        JsonData developerList = (JsonData)baseInfo["paramsList"];
                        updateparamsList(ref _EventData, developerList);
                    }
                    // Dictionary.Add throws if this id is already stored, so an add is expected to
                    // carry a new id.
                    m_EventData.Add(_EventData.eventId, _EventData);
                }
                if (nType == 2 )//删除
                {
                    IDictionary baseInfo = jd["event"];
                    if (baseInfo.Contains("id"))
                    {
                        int eventId = int.Parse(baseInfo["id"].ToString());
                        // Deleting an id that is not stored does nothing.
                        if (m_EventData.ContainsKey(eventId) )
                        {
                            m_EventData.Remove(eventId);
                        }
                    }
                }
                if(nType == 3 )
                {
                    IDictionary baseInfo = jd["event"];
                    if (baseInfo.Contains("id"))
                    {
                        int eventId = int.Parse(baseInfo["id"].ToString());
                        EventDatas _EventData;
                        // getEventDatasById can return null, so EventDatas is a reference type.
                        // Editing _EventData therefore changes the stored record directly. Only
                        // keys present in the message overwrite fields, and the record stays under
                        // the same key because the id is parsed from the same field.
                        if (m_EventData.ContainsKey(eventId) && m_EventData.TryGetValue(eventId, out _EventData))
                        {
                            if (baseInfo.Contains("id"))
                            {
                                _EventData.eventId = int.Parse(baseInfo["id"].ToString());
                            }
                            if (baseInfo.Contains("ownerId"))
                            {
                                _EventData.OwnerId = int.Parse(baseInfo["ownerId"].ToString());
                            }
                            if (baseInfo.Contains("baseId"))
                            {
                                _EventData.BaseId = int.Parse(baseInfo["baseId"].ToString());
                            }
                            if (baseInfo.Contains("module"))
                            {
                                _EventData.moduleId = int.Parse(baseInfo["module"].ToString());
                            }
                            if (baseInfo.Contains("type"))
                            {
                                _EventData.eventType = int.Parse(baseInfo["type"].ToString());
                            }
                            if (baseInfo.Contains("expireTime"))
                            {
                                _EventData.expireTime =baseInfo["expireTime"].ToString();
                            }
                            // A parameter list in an update replaces the old list completely
                            // rather than merging with it.
                            if (baseInfo.Contains("paramsList"))
                            {
                                JsonData developerList = (JsonData)baseInfo["paramsList"];
                                updateparamsList(ref _EventData, developerList);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The old parameters are cleared first. A non-array value therefore leaves the record with
        /// an empty list.
        /// </summary>
        void updateparamsList(ref EventDatas _EventData, JsonData data)
        {
            _EventData.pEventParams.Clear();
            if (data.IsArray)
            {
                foreach (var v in (IEnumerable)data)
                {
                    _EventData.pEventParams.Add(int.Parse(v.ToString()));
                }
            }
        }

        /// <summary>
        /// Returns the live table, so changes made by the caller alter this manager's state.
        /// </summary>
        public Dictionary<int, EventDatas> getAllEventDatas()
        {
            return m_EventData;
        }

        public int getAllEventDatasCount(int nId)
        {
            return m_EventData.Count;
        }

        /// <summary>
        /// Returns null for an unknown id.
        /// </summary>
        public EventDatas getEventDatasById(int nId)
        {
            if (m_EventData.ContainsKey(nId))
                return m_EventData[nId];
            return null;
        }

        /// <summary>
        /// Walks the dictionary's enumeration order, which the dictionary does not promise and
        /// which may shift after removals. Index 0 returns the first record enumerated. A negative
        /// or too-large index returns null.
        /// </summary>
        public EventDatas getEventDatasByIndex(int nIndex)
        {
            int i = 0;
            foreach (KeyValuePair<int, EventDatas> kvp in m_EventData)
            {
                if (i == nIndex)
                {
                    return kvp.Value;
                }
                ++i;
            }
            return null;
        }

        void OnDestroy()
        {
        }

    }
}
