/********************************************************************
	filename: 	WeaponDataManager.cs
	created:	2016-08-15	
	des:		玩家军工信息管理器
*********************************************************************/
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace LuaFramework
{
    public partial class WeaponDataManager : Manager
    {
        /// <summary>
        /// Both lists are created here, so the getters and lookups return empty lists, not null,
        /// before any message has arrived.
        /// </summary>
        public WeaponDataManager()
        {
            m_WeaponData = new List<WeaponData>();
            m_WeaponPartData = new List<WeaponPartData>();
        }

        void Awake()
        {
            // Unity calls Awake once per component instance, so the message handlers are
            // registered once for each manager object.
            Init();
        }

        // Update is called once per frame
        void Update()
        {

        }

        void Init()
        {
            // Message 150 rebuilds both lists from a full payload, 153 changes a single weapon
            // part, and 154 changes a single weapon.
            EventManager.Instance.AddListener<NetMessageEvent>(150, onMsgGetWeaponInfo);
            EventManager.Instance.AddListener<NetMessageEvent>(153, onMsgPushWeaponPartUpdate);
            EventManager.Instance.AddListener<NetMessageEvent>(154, onMsgPushWeaponUpdate);
            
            // 保证切场景不销毁
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// Messages are ignored when the event is null or its m_Retcode is not 1.
        /// </summary>
        void onMsgGetWeaponInfo(NetMessageEvent EventData)
        {
            if (EventData != null)
            {
                if (EventData.m_Retcode == 1)
                {
                    // The payload must be a JsonData; any other object makes this cast throw.
                    JsonData data = (JsonData)EventData.m_Obj;
                    // The weapon list is cleared and refilled only when "weapons" is an array;
                    // otherwise the existing list is kept as it is.
                    if (data["weapons"].IsArray)
                    {
                        m_WeaponData.Clear();
                        ConfigManager configManager = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");

                        foreach (var item in data["weapons"] as IEnumerable)
                        {
                            WeaponData tempData = new WeaponData();

                            // Each element is read as a dictionary, and a key that is absent
                            // leaves that field at its WeaponData default. A value that is not
                            // integer text makes int.Parse throw, which ends the handler with the
                            // list holding only the entries added so far.
                            IDictionary idt = (IDictionary)item;

                            if (idt.Contains("id"))
                            {
                                tempData.WeaponId = int.Parse(idt["id"].ToString());
                            }

                            if (idt.Contains("ownerId"))
                            {
                                tempData.OwnerId = int.Parse(idt["ownerId"].ToString());
                            }

                            if (idt.Contains("baseWeaponId"))
                            {
                                tempData.BaseId = int.Parse(idt["baseWeaponId"].ToString());
                            }

                            if (idt.Contains("part1"))
                            {
                                tempData.PartId1 = int.Parse(idt["part1"].ToString());
                            }

                            if (idt.Contains("part2"))
                            {
                                tempData.PartId2 = int.Parse(idt["part2"].ToString());
                            }

                            if (idt.Contains("part3"))
                            {
                                tempData.PartId3 = int.Parse(idt["part3"].ToString());
                            }

                            if (idt.Contains("part4"))
                            {
                                tempData.PartId4 = int.Parse(idt["part4"].ToString());
                            }

                            if (idt.Contains("part5"))
                            {
                                tempData.PartId5 = int.Parse(idt["part5"].ToString());
                            }

                            if (idt.Contains("part6"))
                            {
                                tempData.PartId6 = int.Parse(idt["part6"].ToString());
                            }

                            if (idt.Contains("star"))
                            {
                                tempData.Star = int.Parse(idt["star"].ToString());
                            }

                            if (idt.Contains("unLocked"))
                            {
                                // bool.Parse accepts only "true" or "false" in any letter case and
                                // throws on other text such as "1".
                                tempData.unLocked = bool.Parse(idt["unLocked"].ToString());
                            }

                            if (idt.Contains("lv"))
                            {
                                tempData.Lv = int.Parse(idt["lv"].ToString());
                            }

                            if (idt.Contains("advLv"))
                            {
                                tempData.advLv = int.Parse(idt["advLv"].ToString());
                            }

                            if (idt.Contains("power"))
                            {
                                tempData.power = int.Parse(idt["power"].ToString());
                            }

                            // 技能
                            int nSkillId = 0;
                            // The skill id is taken from the base weapon config: a BaseId whose
                            // config entry has nSkill 7 gives SkillId 7, and a BaseId with no
                            // config entry gives 0.
                            BaseWeaponInfo weaponInfo = configManager.getBaseWeaponInfoById(tempData.BaseId);
                            if(weaponInfo != null)
                            {
                                nSkillId = weaponInfo.nSkill;
                            }
                            tempData.SkillId = nSkillId;

                            m_WeaponData.Add(tempData);
                        }
                    }

                    // Parts are handled separately from weapons: if "weaponParts" is not an array,
                    // the part list is kept even when the weapon list was rebuilt.
                    if (data["weaponParts"].IsArray)
                    {
                        m_WeaponPartData.Clear();

                        foreach (var item in data["weaponParts"] as IEnumerable)
                        {
                            WeaponPartData tempData = new WeaponPartData();
                            IDictionary idt = (IDictionary)item;

                            if (idt.Contains("id"))
                            {
                                tempData.WeaponPartId = int.Parse(idt["id"].ToString());
                            }

                            if (idt.Contains("ownerId"))
                            {
                                tempData.OwnerId = int.Parse(idt["ownerId"].ToString());
                            }

                            if (idt.Contains("basePartId"))
                            {
                                tempData.BaseId = int.Parse(idt["basePartId"].ToString());
                            }

                            if (idt.Contains("star"))
                            {
                                tempData.Star = int.Parse(idt["star"].ToString());
                            }

                            m_WeaponPartData.Add(tempData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The message's "type" selects the action on a single part: 1 adds it, 2 removes it, 3
        /// updates it in place. Any other value changes nothing.
        /// </summary>
        void onMsgPushWeaponPartUpdate(NetMessageEvent EventData)
        {
            if (EventData != null)
            {
                if (EventData.m_Retcode == 1)
                {
                    JsonData data = (JsonData)EventData.m_Obj;
                    int nOpreaType = int.Parse(data["type"].ToString());
                    if (nOpreaType == 1)
                    {
                        WeaponPartData tempData = new WeaponPartData();
                        // JsonData implements IDictionary, so the nested object can be queried
                        // with Contains and the indexer.
                        IDictionary idt = data["weaponPart"];

                        if (idt.Contains("id"))
                        {
                            tempData.WeaponPartId = int.Parse(idt["id"].ToString());
                        }

                        if (idt.Contains("ownerId"))
                        {
                            tempData.OwnerId = int.Parse(idt["ownerId"].ToString());
                        }

                        if (idt.Contains("basePartId"))
                        {
                            tempData.BaseId = int.Parse(idt["basePartId"].ToString());
                        }

                        if (idt.Contains("star"))
                        {
                            tempData.Star = int.Parse(idt["star"].ToString());
                        }

                        // The part is appended without checking whether its id is already listed;
                        // lookups by id return the first copy.
                        m_WeaponPartData.Add(tempData);
                    }
                    else if (nOpreaType == 2)
                    {
                        IDictionary idt = data["weaponPart"];

                        if (idt.Contains("id"))
                        {
                            int nWeaponPartId = int.Parse(idt["id"].ToString());
                            // Only the first entry with this id is removed, and a message without
                            // an "id" key removes nothing.
                            for (int i = 0; i < m_WeaponPartData.Count; i++)
                            {
                                if (m_WeaponPartData[i].WeaponPartId == nWeaponPartId)
                                {
                                    m_WeaponPartData.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    else if (nOpreaType == 3)
                    {
                        IDictionary idt = data["weaponPart"];

                        if (idt.Contains("id"))
                        {
                            int nWeaponPartId = int.Parse(idt["id"].ToString());
                            // The first entry with a matching id is changed in place; keys absent
                            // from the message leave their fields untouched. Assigning through the
                            // list indexer compiles only because WeaponPartData is a class, so the
                            // stored object itself is changed.
                            for (int i = 0; i < m_WeaponPartData.Count; i++)
                            {
                                if (m_WeaponPartData[i].WeaponPartId == nWeaponPartId)
                                {
                                    if (idt.Contains("id"))
                                    {
                                        // The id is written back with the value it was matched on,
                                        // so it stays the same.
                                        m_WeaponPartData[i].WeaponPartId = int.Parse(idt["id"].ToString());
                                    }

                                    if (idt.Contains("ownerId"))
                                    {
                                        m_WeaponPartData[i].OwnerId = int.Parse(idt["ownerId"].ToString());
                                    }

                                    if (idt.Contains("basePartId"))
                                    {
                                        m_WeaponPartData[i].BaseId = int.Parse(idt["basePartId"].ToString());
                                    }

                                    if (idt.Contains("star"))
                                    {
                                        m_WeaponPartData[i].Star = int.Parse(idt["star"].ToString());
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like the part push handler, but for weapons: 1 adds a weapon and derives its
        /// SkillId from config, 2 removes the first weapon with the id, 3 updates the first one in
        /// place.
        /// </summary>
        void onMsgPushWeaponUpdate(NetMessageEvent EventData)
        {
            if (EventData != null)
            {
                if (EventData.m_Retcode == 1)
                {
                    // The config manager is fetched for every accepted message but used only by
                    // the add branch.
                    ConfigManager configManager = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");
                    JsonData data = (JsonData)EventData.m_Obj;
                    int nOpreaType = int.Parse(data["type"].ToString());
                    if (nOpreaType == 1)
                    {
                        WeaponData tempData = new WeaponData();
                        IDictionary idt = data["weapon"];

                        if (idt.Contains("id"))
                        {
                            tempData.WeaponId = int.Parse(idt["id"].ToString());
                        }

                        if (idt.Contains("ownerId"))
                        {
                            tempData.OwnerId = int.Parse(idt["ownerId"].ToString());
                        }

                        if (idt.Contains("baseWeaponId"))
                        {
                            tempData.BaseId = int.Parse(idt["baseWeaponId"].ToString());
                        }

                        if (idt.Contains("part1"))
                        {
                            tempData.PartId1 = int.Parse(idt["part1"].ToString());
                        }

                        if (idt.Contains("part2"))
                        {
                            tempData.PartId2 = int.Parse(idt["part2"].ToString());
                        }

                        if (idt.Contains("part3"))
                        {
                            tempData.PartId3 = int.Parse(idt["part3"].ToString());
                        }

                        if (idt.Contains("part4"))
                        {
                            tempData.PartId4 = int.Parse(idt["part4"].ToString());
                        }

                        if (idt.Contains("part5"))
                        {
                            tempData.PartId5 = int.Parse(idt["part5"].ToString());
                        }

                        if (idt.Contains("part6"))
                        {
                            tempData.PartId6 = int.Parse(idt["part6"].ToString());
                        }

                        if (idt.Contains("star"))
                        {
                            tempData.Star = int.Parse(idt["star"].ToString());
                        }

                        if (idt.Contains("unLocked"))
                        {
                            tempData.unLocked = bool.Parse(idt["unLocked"].ToString());
                        }

                        if (idt.Contains("lv"))
                        {
                            tempData.Lv = int.Parse(idt["lv"].ToString());
                        }

                        if (idt.Contains("advLv"))
                        {
                            tempData.advLv = int.Parse(idt["advLv"].ToString());
                        }

                        if (idt.Contains("power"))
                        {
                            tempData.power = int.Parse(idt["power"].ToString());
                        }

                        // 技能
                        int nSkillId = 0;
                        BaseWeaponInfo weaponInfo = configManager.getBaseWeaponInfoById(tempData.BaseId);
                        if (weaponInfo != null)
                        {
                            nSkillId = weaponInfo.nSkill;
                        }
                        tempData.SkillId = nSkillId;

                        // The weapon is appended without a duplicate check, in the same way as
                        // parts.
                        m_WeaponData.Add(tempData);
                    }
                    else if (nOpreaType == 2)
                    {
                        IDictionary idt = data["weapon"];
                        if (idt.Contains("id"))
                        {
                            int nWeaponId = int.Parse(idt["id"].ToString());
                            // The first weapon whose WeaponId matches is removed; a missing "id"
                            // key or an unknown id leaves the list unchanged.
                            for (int i = 0; i < m_WeaponData.Count; i++)
                            {
                                if (m_WeaponData[i].WeaponId == nWeaponId)
                                {
                                    m_WeaponData.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                    else if (nOpreaType == 3)
                    {
                        IDictionary idt = data["weapon"];
                        if (idt.Contains("id"))
                        {
                            int nWeaponId = int.Parse(idt["id"].ToString());
                            for (int i = 0; i < m_WeaponData.Count; i++)
                            {
                                if (m_WeaponData[i].WeaponId == nWeaponId)
                                {
                                    // Only fields present in the message are overwritten. SkillId
                                    // is not recalculated here, so it keeps its earlier value even
                                    // when baseWeaponId changes.
                                    if (idt.Contains("id"))
                                    {
                                        m_WeaponData[i].WeaponId = int.Parse(idt["id"].ToString());
                                    }

                                    if (idt.Contains("ownerId"))
                                    {
                                        m_WeaponData[i].OwnerId = int.Parse(idt["ownerId"].ToString());
                                    }

                                    if (idt.Contains("baseWeaponId"))
                                    {
                                        m_WeaponData[i].BaseId = int.Parse(idt["baseWeaponId"].ToString());
                                    }

                                    if (idt.Contains("part1"))
                                    {
                                        m_WeaponData[i].PartId1 = int.Parse(idt["part1"].ToString());
                                    }

                                    if (idt.Contains("part2"))
                                    {
                                        m_WeaponData[i].PartId2 = int.Parse(idt["part2"].ToString());
                                    }

                                    if (idt.Contains("part3"))
                                    {
                                        m_WeaponData[i].PartId3 = int.Parse(idt["part3"].ToString());
                                    }

                                    if (idt.Contains("part4"))
                                    {
                                        m_WeaponData[i].PartId4 = int.Parse(idt["part4"].ToString());
                                    }

                                    if (idt.Contains("part5"))
                                    {
                                        m_WeaponData[i].PartId5 = int.Parse(idt["part5"].ToString());
                                    }

                                    if (idt.Contains("part6"))
                                    {
                                        m_WeaponData[i].PartId6 = int.Parse(idt["part6"].ToString());
                                    }

                                    if (idt.Contains("star"))
                                    {
                                        m_WeaponData[i].Star = int.Parse(idt["star"].ToString());
                                    }

                                    if (idt.Contains("unLocked"))
                                    {
                                        m_WeaponData[i].unLocked = bool.Parse(idt["unLocked"].ToString());
                                    }

                                    if (idt.Contains("lv"))
                                    {
                                        m_WeaponData[i].Lv = int.Parse(idt["lv"].ToString());
                                    }

                                    if (idt.Contains("advLv"))
                                    {
                                        m_WeaponData[i].advLv = int.Parse(idt["advLv"].ToString());
                                    }

                                    if (idt.Contains("power"))
                                    {
                                        m_WeaponData[i].power = int.Parse(idt["power"].ToString());
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        // 得到军工的数据
        public List<WeaponData> getListWeaponData()
        {
            // This returns the manager's own list object, so the caller sees later message
            // updates, and changes made by the caller alter the manager's state.
            return m_WeaponData;
        }

        // 根据军工ID得到数据
        public WeaponData getListWeaponDataById(int nWeaponId)
        {
            // A linear search that returns the first weapon with this WeaponId, or null when none
            // matches.
            for(int i = 0; i < m_WeaponData.Count; i++)
            {
                if (m_WeaponData[i].WeaponId == nWeaponId)
                {
                    return m_WeaponData[i];
                }
            }
            return null;
        }

        // 根据军工ID得到数据
        public WeaponData getListWeaponDataByBaseId(int nBaseWeaponId)
        {
            // Several owned weapons can share a base id; only the first in list order is returned.
            for (int i = 0; i < m_WeaponData.Count; i++)
            {
                if (m_WeaponData[i].BaseId == nBaseWeaponId)
                {
                    return m_WeaponData[i];
                }
            }
            return null;
        }

        // 根据军工技能ID得到军工信息
        public WeaponData getListWeaponDataByBaseSkillId(int nBaseWeaponSkillId)
        {
            // Weapons whose base id had no config entry carry SkillId 0, so searching for 0 can
            // return one of them.
            for (int i = 0; i < m_WeaponData.Count; i++)
            {
                if (m_WeaponData[i].SkillId == nBaseWeaponSkillId)
                {
                    return m_WeaponData[i];
                }
            }
            return null;
        }

        // 得到军工部件数据
        public List<WeaponPartData> getListWeaponPartData()
        {
            // Returns the live part list, not a copy.
            return m_WeaponPartData;
        }

        // 根据军工部件ID得到数据
        public WeaponPartData getListWeaponPartDataById(int nWeaponPartId)
        {
            // Returns the first part with this id, or null.
            for (int i = 0; i < m_WeaponPartData.Count; i++)
            {
                if (m_WeaponPartData[i].WeaponPartId == nWeaponPartId)
                {
                    return m_WeaponPartData[i];
                }
            }
            return null;
        }

        // 得到当前军工的所有组合信息
        public void getWeaponComboById(ref List<WeaponComboData> comboDataList, int nType, int nWeaponId1, int nWeaponId2, int nWeaponId3, int nWeaponId4)
        {
            // A combo config entry is added when each of its positive weapon slots equals at least
            // one positive input. With nType 1 the inputs are owned WeaponIds; each is resolved to
            // WeaponData and compared by BaseId, so unknown ids never match. With nType 2 the
            // inputs are base ids compared directly, owned or not. With any other nType no slot
            // can match, so only combos whose four slots are all 0 or negative are added, and such
            // combos are added for every input.
            ConfigManager configManager = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");

            // The lowest star is declared outside the combo loop, so each added combo records the
            // lowest star among all inputs looked up so far, across every entry checked before it.
            // A value of 0 counts as unset: with stars 3 then 5 it stays 3, but a weapon with star
            // 0 lets the next lookup replace it.
            int nMinTarStar = 0;
            // 遍历当前组合表
            foreach(KeyValuePair<int, BaseWeaponComboInfo> a in configManager.getBaseWeaponComboInfo())
            {
                bool bAdd = true;

                int[] weaponArray = { a.Value.weapon1, a.Value.weapon2, a.Value.weapon3, a.Value.weapon4 };
                // Each slot is checked against all four inputs, so order does not matter: slots
                // {10,20,0,0} are matched by inputs {20,10,0,0}.
                int[] weaponIdArray = { nWeaponId1, nWeaponId2, nWeaponId3, nWeaponId4 };
                for (int i = 0; i < weaponArray.Length; i++)
                {
                    if (weaponArray[i] > 0)
                    {
                        bool bFind = false;
                        // The inner loop stops at the first matching input, so inputs after it are
                        // not looked up for that slot and do not affect the star.
                        for (int j = 0; j < weaponIdArray.Length; j++)
                        {
                            if (weaponIdArray[j] > 0)
                            {
                                if (nType == 1)
                                {
                                    WeaponData myData = getListWeaponDataById(weaponIdArray[j]);
                                    if (myData != null)
                                    {
                                        if (nMinTarStar == 0 || nMinTarStar > myData.Star)
                                        {
                                            nMinTarStar = myData.Star;
                                        }

                                        // Combo slots hold base weapon ids, so the slot is
                                        // compared with the owned weapon's base id.
                                        if (weaponArray[i] == myData.BaseId)
                                        {
                                            bFind = true;
                                            break;
                                        }
                                    }
                                }
                                else if (nType == 2)
                                {
                                    // For nType 2 the star comes from the first owned weapon with
                                    // this base id, even when that input does not match the
                                    // current slot.
                                    WeaponData myData = getListWeaponDataByBaseId(weaponIdArray[j]);
                                    if (myData != null)
                                    {
                                        if (nMinTarStar == 0 || nMinTarStar > myData.Star)
                                        {
                                            nMinTarStar = myData.Star;
                                        }
                                    }

                                    if (weaponArray[i] == weaponIdArray[j])
                                    {
                                        bFind = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // One unmatched slot rejects the whole combo and skips its remaining
                        // slots.
                        if (!bFind)
                        {
                            bAdd = false;
                            break;
                        }
                    }
                }

                if (bAdd)
                {
                    // Results are appended to the caller's list, which is not cleared first; a
                    // null list makes Add throw.
                    WeaponComboData tempCombo = new WeaponComboData();
                    tempCombo.ComboInfo = a.Value;
                    tempCombo.Star = nMinTarStar;
                    comboDataList.Add(tempCombo);
                }
            }
        }

        // 得到当前军工的所有组合信息
        public void getWeaponComboBySkillId(ref List<WeaponComboData> comboDataList, int nSkillId1, int nSkillId2, int nSkillId3, int nSkillId4)
        {
            // The skill-based variant: the combo's skill1 to skill4 must each, when positive,
            // equal one of the given skill ids. Matching compares ids directly, whether or not a
            // weapon with that skill is owned. The star comes from the first owned weapon carrying
            // each looked-up skill id, kept as a running minimum across combos, as in
            // getWeaponComboById.
            ConfigManager configManager = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");

            int nMinTarStar = 0;
            // 遍历当前组合表
            foreach (KeyValuePair<int, BaseWeaponComboInfo> a in configManager.getBaseWeaponComboInfo())
            {
                bool bAdd = true;

                int[] weaponArray = { a.Value.skill1, a.Value.skill2, a.Value.skill3, a.Value.skill4 };
                int[] weaponIdArray = { nSkillId1, nSkillId2, nSkillId3, nSkillId4 };

                for (int i = 0; i < weaponArray.Length; i++)
                {
                    if (weaponArray[i] > 0)
                    {
                        bool bFind = false;
                        for (int j = 0; j < weaponIdArray.Length; j++)
                        {
                            if (weaponIdArray[j] > 0)
                            {                                
                                // The star lookup happens before the match test, so an input is
                                // counted toward the star even when it does not fill the current
                                // slot.
                                WeaponData myData = getListWeaponDataByBaseSkillId(weaponIdArray[j]);
                                if (myData != null)
                                {
                                    if (nMinTarStar == 0 || nMinTarStar > myData.Star)
                                    {
                                        nMinTarStar = myData.Star;
                                    }
                                }

                                if (weaponArray[i] == weaponIdArray[j])
                                {
                                    bFind = true;
                                    break;
                                }
                            }
                        }

                        if (!bFind)
                        {
                            bAdd = false;
                            break;
                        }
                    }
                }

                if (bAdd)
                {
                    WeaponComboData tempCombo = new WeaponComboData();
                    tempCombo.ComboInfo = a.Value;
                    tempCombo.Star = nMinTarStar;
                    comboDataList.Add(tempCombo);
                }
            }
        }

        // 得到军工技能合成信息
        public void getWeaponComboBySkillId(int nComboskill, ref List<BaseWeaponComboInfo> comboSkillDataList)
        {
            // Every config entry whose comboskill equals the argument is appended, in the
            // dictionary's enumeration order; the caller's list is not cleared first.
            ConfigManager configManager = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");

            foreach (KeyValuePair<int, BaseWeaponComboInfo> a in configManager.getBaseWeaponComboInfo())
            {
                if(a.Value.comboskill == nComboskill)
                {
                    comboSkillDataList.Add(a.Value);
                }
            }
        }

        void OnDestroy()
        {
        }
    }
}
