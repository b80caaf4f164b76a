/*
 * Keeps the bag as a two-level table: item type, then template id, then ItemData. The type comes
 * from the ConfigManager entry for the template. One message loads the full list, and another
 * applies changes. AddItemData is the shared get-or-create step. GetItemData creates money and
 * material entries on demand, and RemoveItemData never removes money. Templates missing from the
 * config are skipped everywhere.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    public partial class ItemDataManager : Manager
    {
        public ItemDataManager()
            : base()
        {
            m_BagData = new Dictionary<int, Dictionary<int, ItemData>>();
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
            EventManager.Instance.AddListener<NetMessageEvent>(400, onMsgRoleItemReceive);
            EventManager.Instance.AddListener<NetMessageEvent>(402, onMsgRoleItemUpdateReceive);
            // All the type lookups below depend on this config manager.
            m_ConfigManager = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            DontDestroyOnLoad(gameObject);
        }

        private void onMsgRoleItemReceive(NetMessageEvent EventData)
        {
            if (EventData != null && EventData.m_Retcode == 1)
            {
                LitJson.JsonData jd = (LitJson.JsonData)EventData.m_Obj;
                // The full list does not clear the bag first. Entries missing from the list
                // remain, and list entries with a count of 0 are not added.
                if (jd["outfits"].IsArray)
                {
                    foreach (var v in (IEnumerable)jd["outfits"])
                    {
                        LitJson.JsonData item = (LitJson.JsonData)v;
                        int nId = int.Parse(((object)item["id"]).ToString());
                        int nItemId = int.Parse(((object)item["baseOutfitID"]).ToString());
                        int nCount = int.Parse(((object)item["count"]).ToString());
                        BaseDataInfo baseInfo = m_ConfigManager.getBaseDataConfigByDefId(nItemId);
                        if (baseInfo != null)
                        {
                            int type = baseInfo.nType;
                            {
                                if (nCount != 0)
                                {
                                    // Entries are keyed by template id, so two outfits with the
                                    // same baseOutfitID collapse into one and the later one wins.
                                    ItemData itemObj = AddItemData(nItemId);
                                    itemObj.nCount = nCount;
                                    itemObj.uId = nId;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void onMsgRoleItemUpdateReceive(NetMessageEvent EventData)
        {
            if (EventData != null && EventData.m_Retcode == 1)
            {
                LitJson.JsonData jd = (LitJson.JsonData)EventData.m_Obj;
                if (jd["outfit"].IsArray)
                {
                    foreach (var v in (IEnumerable)jd["outfit"])
                    {
                        LitJson.JsonData item = (LitJson.JsonData)v;
                        if (item["id"] != null)
                        {
                            int nId = int.Parse(((object)item["id"]).ToString());
                            int nTemplateId = int.Parse(((object)item["baseOutfitID"]).ToString());
                            int nCount = int.Parse(((object)item["count"]).ToString());
                            BaseDataInfo baseInfo = m_ConfigManager.getBaseDataConfigByDefId(nTemplateId);
                            if (baseInfo != null)
                            {
                                // The entry is created first, then removed when the count is 0. If
                                // removal is refused, as for a money type, the entry stays with a
                                // count of 0. A material at 0 is deleted; a money item at 0
                                // remains.
                                ItemData itemObj = AddItemData(nTemplateId);
                                if (nCount == 0)
                                {
                                    if (!RemoveItemData(nTemplateId))
                                    {
                                        itemObj.nCount = nCount;
                                        itemObj.uId = nId;
                                    }
                                }
                                else
                                {
                                    itemObj.nCount = nCount;
                                    itemObj.uId = nId;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the template has no config. Otherwise it creates the type table and a
        /// zero-count entry if needed and returns the stored entry.
        /// </summary>
        private ItemData AddItemData(int nDefId)
        {
            BaseDataInfo baseInfo = m_ConfigManager.getBaseDataConfigByDefId(nDefId);
            if (baseInfo == null)
                return null;
            int type = baseInfo.nType;
            if (!m_BagData.ContainsKey(type))
            {
                Dictionary<int, ItemData> ItemData = new Dictionary<int, ItemData>();
                m_BagData.Add(type, ItemData);
            }
            if (!m_BagData[type].ContainsKey(nDefId))
            {
                ItemData item = new ItemData();
                item.nType = type;
                item.nDefId = nDefId;
                item.nCount = 0;
				item.uId = 0;

                m_BagData[type].Add(nDefId, item);
            }
            return m_BagData[type][nDefId];
        }

        public ItemData GetItemData(int nDefId)
        {
            BaseDataInfo baseInfo = m_ConfigManager.getBaseDataConfigByDefId(nDefId);
            if (baseInfo == null)
                return null;
            int type = baseInfo.nType;
            // Money and material types are created on demand, so they return an entry whenever
            // their config exists. Other types return only entries already in the bag.
            if (type == (int)CYSDefine.LUA_OUTFIT_TPYE.OUTFIT_TPYE_MONEY || type == (int)CYSDefine.LUA_OUTFIT_TPYE.OUTFIT_TPYE_MATERIAL)
            {
                return AddItemData(nDefId);
            }
            else if (m_BagData.ContainsKey(type))
            {
                if (m_BagData[type].ContainsKey(nDefId))
                    return m_BagData[type][nDefId];
                else
                    return null;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true when there is no config, because there is nothing to remove. Returns false
        /// for money types and for entries that are absent.
        /// </summary>
        public bool RemoveItemData(int nDefId)
        {
            BaseDataInfo baseInfo = m_ConfigManager.getBaseDataConfigByDefId(nDefId);
            if (baseInfo == null)
                return true;
            int type = baseInfo.nType;
            if (type != (int)CYSDefine.LUA_OUTFIT_TPYE.OUTFIT_TPYE_MONEY && m_BagData.ContainsKey(type))
            {
                if (m_BagData[type].ContainsKey(nDefId))
                {
                    m_BagData[type].Remove(nDefId);
                    return true;
                }
                else
                    return false;
            }
            else
                return false;


        }

        /// <summary>
        /// GetItemData creates entries only for money and material types, so other types must
        /// already be in the bag.
        /// </summary>
        public bool SetBagItem(int nDefId, int nCount)
        {
            ItemData itemObj = GetItemData(nDefId);
            itemObj.nCount = nCount;
            return true;
        }

        /// <summary>
        /// Adds the count of the item's safety item. For example, 5 of the item plus 3 of its
        /// safety item gives 8. Returns 0 when the item has no entry.
        /// </summary>
        public int GetItemCount(int nDefId)
        {
            int count = 0;
            ItemData itemData = GetItemData(nDefId);
            if (itemData != null)
            {
                count += itemData.nCount;
                ItemData data = GetItemData(itemData.getBaseData().nSafetyItemId);
                if (data != null)
                {
                    count += data.nCount;
                }
            }
            return count;
        }
        /// <summary>
        /// Returns the live table for that type, or null if no item of that type has been added.
        /// </summary>
        public Dictionary<int, ItemData> GetBagTypeData(int nType)
        {
            if (m_BagData.ContainsKey(nType))
                return m_BagData[nType];
            else
                return null;
        }


        void OnDestroy()
        {
        }

        /// <summary>
        /// Drops every type table. Money and material entries come back on demand through
        /// GetItemData.
        /// </summary>
        public void Clear()
        {
            m_BagData.Clear();
        }
    }
}
