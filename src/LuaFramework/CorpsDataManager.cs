/*
 * Keeps troop data in dictionaries keyed by troop id, and Awake hooks one JSON parser to two
 * message ids so that each message rebuilds one dictionary from its corps array. Embattle
 * placements live in a nested group-to-key-to-tid dictionary that is saved to, and read back from,
 * comma-separated lines in a file under persistentDataPath. Battle setup works on shared CorpsData
 * objects: UpdateCorpsData marks placed troops, OnUpdateCorpsOppDataList picks opponents,
 * OnUpdateReliefTroopsCorpData picks reinforcements from the enemies left over, and
 * OnUpdateWin_MagicBattleData drops the beaten opponents and frees the group. The relief step
 * relies on the opponent list already being filled for the same battle.
 */
using LitJson;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// The player's troops (corps) with their soldiers, equipment and soul hearts, the enemy troops
    /// of the coming battle, the embattle (formation) groups, and the object pools of the troop
    /// show models. The server's pushes fill the troops (200 the player's, 201 the opponent's); the
    /// getters return the manager's own objects, not copies; the battle code reads them and copies
    /// troop data into its BaseCorpsInfo/UnitSquareInfo/UnitInfo carriers.
    /// </summary>
    public partial class CorpsDataManager : Manager
    {
        /// <summary>
        /// File name under Application.persistentDataPath shared by InitEmbattleFromConfig and
        /// SaveEmbattleToConfig; the two must agree on the group,key,tid line format.
        /// </summary>
        const string EmbattleFile = "embattle.txt";

        /// <summary>
        /// Player troops keyed by CorpsId; message 200 replaces them wholesale, and they are read
        /// by the getters, the embattle helpers and preloadCorpsShowModelTemp.
        /// </summary>
        private Dictionary<int, CorpsData> m_CorpsDataDic = new Dictionary<int, CorpsData>();
        private Dictionary<int, SoldierData> m_SoldierDataDic = new Dictionary<int, SoldierData>();
        private Dictionary<int, CorpsEquipData> m_CorpsEquipDataDic = new Dictionary<int, CorpsEquipData>();
        private Dictionary<int, CorpsSoulHeartsData> m_CorpsSoulHeartsDataDic = new Dictionary<int, CorpsSoulHeartsData>();
        private Dictionary<int, CorpsHeartsWashEvent> m_CorpsHeartsWashEventDic = new Dictionary<int, CorpsHeartsWashEvent>();
        private Dictionary<int, CorpsRaceData> m_CorpsRaceDataDic = new Dictionary<int, CorpsRaceData>();

        /// <summary>
        /// Enemy troops keyed by CorpsId; message 201 rebuilds them, and
        /// OnUpdateWin_MagicBattleData removes the beaten ones.
        /// </summary>
        private Dictionary<int, CorpsData> m_EnemyCorpsDataDic = new Dictionary<int, CorpsData>();
        private Dictionary<int, SoldierData> m_EnemySoldierDataDic = new Dictionary<int, SoldierData>();
        private Dictionary<int, CorpsEquipData> m_EnemyCorpsEquipDataDic = new Dictionary<int, CorpsEquipData>();

        /// <summary>
        /// Holds the same CorpsData objects as m_EnemyCorpsDataDic, so setting DoBattle through
        /// this list also changes the dictionary's entries.
        /// </summary>
        private List<CorpsData> m_CorpsOppDataList = new List<CorpsData>();
        private List<CorpsData> m_ReliefTroopsCorpsDataList = new List<CorpsData>();
        private List<WeaponData> m_WeaponOppDataList = new List<WeaponData>();
        /// <summary>
        /// The talkId from the latest OnUpdateReliefTroopsCorpData call.
        /// </summary>
        private int m_EmReliefTroopsTalkId;

        /// <summary>Embattle group -> position key -> troop tid.</summary>
        private Dictionary<int, Dictionary<string, uint>> m_EmbattleDic = new Dictionary<int, Dictionary<string, uint>>();

        /// <summary>
        /// DontDestroyOnLoad keeps this manager and its troop data alive across scene loads; the
        /// saved placements are read once here at startup.
        /// </summary>
        void Awake()
        {
            DontDestroyOnLoad(gameObject);
            InitEmbattleFromConfig();
            // Both messages share one parser; each lambda only chooses which dictionary gets
            // overwritten.
            EventManager.Instance.AddListener<NetMessageEvent>(200, e => OnMsgGetCorpsInfo(e, m_CorpsDataDic));
            EventManager.Instance.AddListener<NetMessageEvent>(201, e => OnMsgGetCorpsInfo(e, m_EnemyCorpsDataDic));
        }

        /// <summary>
        /// Full snapshot {corps:[...]}: replaces the troops by id. A key missing from an entry leaves
        /// that field at its CorpsData default; messages whose m_Retcode is not 1 are ignored.
        /// </summary>
        static void OnMsgGetCorpsInfo(NetMessageEvent EventData, Dictionary<int, CorpsData> dic)
        {
            // Any other return code leaves the previous troops untouched.
            if (EventData == null || EventData.m_Retcode != 1)
                return;
            JsonData data = (JsonData)EventData.m_Obj;
            // Checked before Clear, so a corps value that is not an array keeps the old troops.
            if (!data["corps"].IsArray)
                return;
            // Clearing first makes the message a full replacement: a troop missing from the array
            // disappears from the dictionary.
            dic.Clear();
            foreach (var item in data["corps"] as IEnumerable)
            {
                IDictionary idt = (IDictionary)item;
                // A missing key reads as 0; a present value is parsed from its string form, so a
                // non-integer value throws and ends the loop with only the earlier troops added.
                System.Func<string, int> num = key => idt.Contains(key) ? int.Parse(idt[key].ToString()) : 0;
                CorpsData c = new CorpsData();
                c.CorpsId = num("id");
                // Parsed through int, so the tid must fit in an int; a negative value wraps to a
                // large uint.
                c.Tid = (uint)num("tid");
                c.BaseId = num("baseCorpsId");
                // An absent enable key means false; bool.Parse accepts True or False in any letter
                // case.
                c.Enable = idt.Contains("enable") && bool.Parse(idt["enable"].ToString());
                c.Lv = num("lv");
                c.Star = num("star");
                c.Exp = num("exp");
                c.Quality = num("quality");
                c.power = num("power");
                c.Formation = num("formation");
                c.Soldier_1 = num("soldier1");
                c.Soldier_2 = num("soldier2");
                c.Soldier_3 = num("soldier3");
                c.Soldier_4 = num("soldier4");
                c.Soldier_5 = num("soldier5");
                c._skill_1_Value = num("skill1Lv");
                c._skill_2_Value = num("skill2Lv");
                c._skill_3_Value = num("skill3Lv");
                c._skill_4_Value = num("skill4Lv");
                c._skill_5_Value = num("skill5Lv");
                c._skill_6_Value = num("skill6Lv");
                c._skill_7_Value = num("skill7Lv");
                c._skill_8_Value = num("skill8Lv");
                // Indexer assignment, so a repeated id in the array keeps the last entry instead
                // of throwing.
                dic[c.CorpsId] = c;
            }
        }

        public Dictionary<int, CorpsData> getDictionaryCorpsData() { return m_CorpsDataDic; }
        public int getDictionaryCorpsDataCount() { return m_CorpsDataDic.Count; }
        /// <summary>
        /// The index follows the dictionary's enumeration order, not id order; an index outside
        /// 0..Count-1 gives null.
        /// </summary>
        public CorpsData getCorpsDataByIndex(int index) { return ByIndex(m_CorpsDataDic, index); }
        public CorpsData getCorpsDataById(int id) { return ById(m_CorpsDataDic, id); }

        /// <summary>The troops by level, then star, highest first (a new dictionary in that order).</summary>
        public Dictionary<int, CorpsData> getDictionaryCorpsDataOrder()
        {
            // Example: troops (Lv 5, Star 2), (Lv 5, Star 4) and (Lv 7, Star 1) come out as Lv 7,
            // then Lv 5 Star 4, then Lv 5 Star 2; the values are the same objects as in
            // m_CorpsDataDic.
            return m_CorpsDataDic.OrderByDescending(kv => kv.Value.Lv).ThenByDescending(kv => kv.Value.Star)
                .ToDictionary(kv => kv.Key, kv => kv.Value);
        }

        /// <summary>The troops by power, highest first.</summary>
        public Dictionary<int, CorpsData> getDictionaryCorpsDataOrderPower()
        {
            // OrderByDescending is stable, so troops with equal power keep their order from
            // m_CorpsDataDic.
            return m_CorpsDataDic.OrderByDescending(kv => kv.Value.power).ToDictionary(kv => kv.Key, kv => kv.Value);
        }

        public Dictionary<int, SoldierData> getDictionarySoldierData() { return m_SoldierDataDic; }
        public int getDictionarySoldierDataCount() { return m_SoldierDataDic.Count; }
        public SoldierData getSoldierDataByIndex(int index) { return ByIndex(m_SoldierDataDic, index); }
        public SoldierData getSoldierDataById(int id) { return ById(m_SoldierDataDic, id); }

        public Dictionary<int, CorpsEquipData> getDictionaryCorpsEquipData() { return m_CorpsEquipDataDic; }
        public int getDictionaryCorpsEquipDataCount() { return m_CorpsEquipDataDic.Count; }
        public CorpsEquipData getCorpsEquipDataByIndex(int index) { return ByIndex(m_CorpsEquipDataDic, index); }
        public CorpsEquipData getCorpsEquipDataById(int id) { return ById(m_CorpsEquipDataDic, id); }

        public Dictionary<int, CorpsSoulHeartsData> getDictionaryCorpsSoulHeartsData() { return m_CorpsSoulHeartsDataDic; }
        public int getDictionaryCorpsSoulHeartsDataCount() { return m_CorpsSoulHeartsDataDic.Count; }
        public CorpsSoulHeartsData getCorpsSoulHeartsDataById(int key) { return ById(m_CorpsSoulHeartsDataDic, key); }
        public CorpsSoulHeartsData getCorpsSoulHeartsDataByIndex(int index) { return ByIndex(m_CorpsSoulHeartsDataDic, index); }

        public Dictionary<int, CorpsHeartsWashEvent> getDictionaryCorpsHeartsWashEvent() { return m_CorpsHeartsWashEventDic; }
        public int getDictionaryCorpsHeartsWashEventCount() { return m_CorpsHeartsWashEventDic.Count; }
        public CorpsHeartsWashEvent getCorpsHeartsWashEventById(int key) { return ById(m_CorpsHeartsWashEventDic, key); }
        public CorpsHeartsWashEvent getCorpsHeartsWashEventByIndex(int index) { return ByIndex(m_CorpsHeartsWashEventDic, index); }

        /// <summary>
        /// Gives null for a race that has no entry.
        /// </summary>
        public CorpsRaceData getCorpsRaceDataByRace(int race) { return ById(m_CorpsRaceDataDic, race); }

        public Dictionary<int, CorpsData> getEnemyDictionaryCorpsData() { return m_EnemyCorpsDataDic; }
        public CorpsData getEnemyCorpsDataById(int id) { return ById(m_EnemyCorpsDataDic, id); }
        public SoldierData getEnemySoldierDataById(int id) { return ById(m_EnemySoldierDataDic, id); }
        public Dictionary<int, CorpsEquipData> getEnemyDictionaryCorpsEquipData() { return m_EnemyCorpsEquipDataDic; }
        public CorpsEquipData getEnemyCorpsEquipDataById(int id) { return ById(m_EnemyCorpsEquipDataDic, id); }

        public List<CorpsData> getCorpsOppDataList() { return m_CorpsOppDataList; }
        public List<WeaponData> getWeaponOppDataList() { return m_WeaponOppDataList; }
        public List<CorpsData> getReliefTroopsCorpsDataList() { return m_ReliefTroopsCorpsDataList; }
        public int getEmReliefTroopsTalkId() { return m_EmReliefTroopsTalkId; }

        /// <summary>The enabled troops not yet placed in the embattle group.</summary>
        public List<CorpsData> getCanEmbattleCropsArg(int group)
        {
            // Null when the group has no placements, in which case every enabled troop is
            // returned.
            Dictionary<string, uint> placed = GetEmbatData(group);
            List<CorpsData> list = new List<CorpsData>();
            foreach (CorpsData corps in m_CorpsDataDic.Values)
            {
                // Placement is matched by Tid, not CorpsId, and a troop placed at any key of the
                // group is left out.
                if (corps.Enable && (placed == null || !placed.ContainsValue(corps.Tid)))
                    list.Add(corps);
            }
            return list;
        }

        /// <summary>Gives corpsData the skill levels of src (the same troop as the server knows it).</summary>
        public void SetCorpsSkillsLv(ref CorpsData corpsData, CorpsData src)
        {
            // Copies only the eight skill levels; every other field of corpsData keeps its value.
            corpsData._skill_1_Value = src._skill_1_Value;
            corpsData._skill_2_Value = src._skill_2_Value;
            corpsData._skill_3_Value = src._skill_3_Value;
            corpsData._skill_4_Value = src._skill_4_Value;
            corpsData._skill_5_Value = src._skill_5_Value;
            corpsData._skill_6_Value = src._skill_6_Value;
            corpsData._skill_7_Value = src._skill_7_Value;
            corpsData._skill_8_Value = src._skill_8_Value;
        }

        /// <summary>The troop's own level, star, quality, formation and soldier kinds over the configured ones.</summary>
        public void UpdateBaseCorpsInfo(ref BaseCorpsInfo baseCorpsInfo, CorpsData corpsData)
        {
            // Level, star and quality are always overwritten; formation and soldier ids are
            // overwritten only when the troop's value is nonzero, so a 0 from the server keeps the
            // configured value.
            baseCorpsInfo._lev = corpsData.Lv;
            baseCorpsInfo._star = corpsData.Star;
            baseCorpsInfo._quality = corpsData.Quality;
            if (corpsData.Formation != 0) baseCorpsInfo._formation = corpsData.Formation;
            if (corpsData.Soldier_1 != 0) baseCorpsInfo._soldier1 = corpsData.Soldier_1;
            if (corpsData.Soldier_2 != 0) baseCorpsInfo._soldier2 = corpsData.Soldier_2;
            if (corpsData.Soldier_3 != 0) baseCorpsInfo._soldier3 = corpsData.Soldier_3;
            if (corpsData.Soldier_4 != 0) baseCorpsInfo._soldier4 = corpsData.Soldier_4;
            if (corpsData.Soldier_5 != 0) baseCorpsInfo._soldier5 = corpsData.Soldier_5;
        }

        /// <summary>
        /// Soldier counts (value1-5, one per soldier kind) set to the units of that kind still alive
        /// in the troop's battle report, so the next round starts with the survivors.
        /// </summary>
        public void UpdateBaseCorpsFormation(ref BaseCorpsInfo baseCorpsInfo, Report_Troop troop, int battleType)
        {
            // Soldier kind ids in slot order; each report unit counts toward the first slot whose
            // id equals its _modeid.
            int[] soldiers = { baseCorpsInfo._soldier1, baseCorpsInfo._soldier2, baseCorpsInfo._soldier3, baseCorpsInfo._soldier4, baseCorpsInfo._soldier5 };
            int[] alive = new int[soldiers.Length];
            foreach (Report_Unit unit in troop.getSoldierList())
            {
                // IndexOf takes the first match, so survivors of a kind held in two slots all go
                // to the earlier slot, and units of kinds not in the troop (-1) are skipped. An
                // empty slot holds 0, so a unit with _modeid 0 counts toward the first empty slot.
                // Example: slots {11, 12, 0, 0, 0} and units (11, hp 30), (11, hp 0), (12, hp 5)
                // give values 1, 1, 0, 0, 0.
                int k = System.Array.IndexOf(soldiers, unit._modeid);
                if (k >= 0 && unit._curHp > 0) alive[k]++;
            }
            baseCorpsInfo._value1 = alive[0];
            baseCorpsInfo._value2 = alive[1];
            baseCorpsInfo._value3 = alive[2];
            baseCorpsInfo._value4 = alive[3];
            baseCorpsInfo._value5 = alive[4];
        }

        /// <summary>Marks the troop placed at position index of the embattle group for battle there.</summary>
        public void UpdateCorpsData(int index, int group)
        {
            // The key is the index as a decimal string, matching AddEmbattleData's keys; a tid of
            // 0 means the position is empty, and then no troop is changed.
            uint tid = GetEmbatDataTid(group, index.ToString());
            foreach (CorpsData corps in m_CorpsDataDic.Values)
            {
                // Marks every troop with that Tid, not only the first; nothing here clears
                // DoBattle on troops placed earlier.
                if (tid != 0 && corps.Tid == tid)
                {
                    corps.PlaceID = index;
                    corps.DoBattle = true;
                }
            }
        }

        /// <summary>The first num enemy troops become the opponents of the coming battle (of the type, against the embattle group).</summary>
        public void OnUpdateCorpsOppDataList(int num, int type, int group)
        {
            // Cleared first, so each call replaces the previous opponents.
            m_CorpsOppDataList.Clear();
            // Take follows the enemy dictionary's enumeration order; a num above the count takes
            // all, and 0 or a negative num takes none.
            foreach (CorpsData corps in m_EnemyCorpsDataDic.Values.Take(num))
            {
                corps.DoBattle = true;
                m_CorpsOppDataList.Add(corps);
            }
        }

        /// <summary>The next num enemy troops after the opponents come in as reinforcements, announced by talkId.</summary>
        public void OnUpdateReliefTroopsCorpData(int num, int talkId)
        {
            m_EmReliefTroopsTalkId = talkId;
            m_ReliefTroopsCorpsDataList.Clear();
            // Opponents are excluded by reference, so this has to run after
            // OnUpdateCorpsOppDataList for the same battle. Example: with 5 enemies, 2 opponents
            // and num 2, the reliefs are the first two of the remaining three.
            foreach (CorpsData corps in m_EnemyCorpsDataDic.Values.Where(c => !m_CorpsOppDataList.Contains(c)).Take(num))
            {
                m_ReliefTroopsCorpsDataList.Add(corps);
            }
        }

        /// <summary>After a won tower battle the beaten opponents leave the enemy side, and the group's troops are free again.</summary>
        public void OnUpdateWin_MagicBattleData(int group)
        {
            // Removed by CorpsId while the list still holds them; the list is cleared only
            // afterwards.
            foreach (CorpsData corps in m_CorpsOppDataList)
            {
                m_EnemyCorpsDataDic.Remove(corps.CorpsId);
            }
            m_CorpsOppDataList.Clear();
            // Only troops placed in this group lose DoBattle; PlaceID keeps the value
            // UpdateCorpsData set.
            Dictionary<string, uint> placed = GetEmbatData(group);
            foreach (CorpsData corps in m_CorpsDataDic.Values)
            {
                if (placed != null && placed.ContainsValue(corps.Tid))
                    corps.DoBattle = false;
            }
        }

        public void AddEmbattleData(int group, int pos, uint corpsTid)
        {
            // The position becomes its decimal string, so AddEmbattleData(1, 3, t) and
            // AddEmbattleDataByKey(1, "3", t) write the same slot.
            AddEmbattleDataByKey(group, pos.ToString(), corpsTid);
        }

        public void AddEmbattleDataByKey(int group, string key, uint corpsTid)
        {
            Dictionary<string, uint> placed;
            // The group's inner dictionary is created the first time a placement is added to it.
            if (!m_EmbattleDic.TryGetValue(group, out placed))
            {
                placed = new Dictionary<string, uint>();
                m_EmbattleDic.Add(group, placed);
            }
            // Overwrites whatever troop was at this key; nothing here checks whether the same tid
            // is already placed at another key.
            placed[key] = corpsTid;
        }

        public Dictionary<string, uint> GetEmbatData(int group)
        {
            Dictionary<string, uint> placed;
            // Gives null for an unknown group; callers check for null before reading.
            m_EmbattleDic.TryGetValue(group, out placed);
            return placed;
        }

        public uint GetEmbatDataTid(int group, string key)
        {
            Dictionary<string, uint> placed = GetEmbatData(group);
            uint tid;
            if (placed != null && placed.TryGetValue(key, out tid))
                return tid;
            // 0 for an unknown group or key, which UpdateCorpsData treats as an empty position.
            return 0;
        }

        /// <summary>Reads the embattle groups saved on this device ("group,key,tid" lines).</summary>
        public void InitEmbattleFromConfig()
        {
            // Cleared before reading, so a missing file leaves no groups at all.
            m_EmbattleDic.Clear();
            string path = Path.Combine(Application.persistentDataPath, EmbattleFile);
            if (!File.Exists(path))
                return;
            foreach (string line in File.ReadAllLines(path))
            {
                // Lines that do not split into exactly three parts are skipped; a non-numeric
                // group or tid throws and stops reading, keeping the lines already added.
                string[] parts = line.Split(',');
                if (parts.Length == 3)
                    AddEmbattleDataByKey(int.Parse(parts[0]), parts[1], uint.Parse(parts[2]));
            }
        }

        public void SaveEmbattleToConfig()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<int, Dictionary<string, uint>> group in m_EmbattleDic)
            {
                foreach (KeyValuePair<string, uint> placed in group.Value)
                    lines.Add(group.Key + "," + placed.Key + "," + placed.Value);
            }
            // Rewrites the whole file with one line per placement; for example group 1, key "3",
            // tid 42 becomes "1,3,42", which InitEmbattleFromConfig splits back.
            File.WriteAllLines(Path.Combine(Application.persistentDataPath, EmbattleFile), lines);
        }

        /// <summary>
        /// The class constraint makes a missing id come back as null.
        /// </summary>
        static T ById<T>(Dictionary<int, T> dic, int id) where T : class
        {
            T value;
            dic.TryGetValue(id, out value);
            return value;
        }

        /// <summary>The index-th entry in the dictionary's order, or null out of range.</summary>
        static T ByIndex<T>(Dictionary<int, T> dic, int index) where T : class
        {
            // ElementAt walks the values from the start, so each call takes time proportional to
            // index.
            return index >= 0 && index < dic.Count ? dic.Values.ElementAt(index) : null;
        }
    }
}
