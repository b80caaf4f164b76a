/*
 * Builds and runs one troop of battle units and the morale they share. init creates one unit per
 * UnitSquareInfo slot, keyed by the uid Tid plus slot index, and initFormation then places them.
 * An outside caller runs UpdateExt each step: it ticks live units and queues destroyed ones, and
 * on the next call it removes them, reporting kills and reporting the wipe-out once. Unity's
 * Update separately adds survival time, tracks the center of the live units and plays queued
 * morale effects. Morale is an integer held within -20 to 20 and is pushed to every living unit on
 * each change. Removed units leave the map only when a delayed coroutine returns them to the pool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class CTroop : MonoBehaviour
    {
        /// <summary>
        /// The record is created in Awake and filled by initDTroopsdata at the end of init. Every
        /// UpdateExt call refreshes it, and OnDestroy sets it to null, so reading it after
        /// destruction yields null.
        /// </summary>
        public CTroopsData TroopsData_Record
        {
            get
            {
                return m_troopsData_Record;
            }
        }

        /// <summary>
        /// Race picks the branch in InitUnitPrivilegeBuff (1, 5, or any other value) and is passed
        /// to the wipe-out event; init copies it from the square info.
        /// </summary>
        public int Race
        {
            set
            {
                _race = value;
            }
            get
            {
                return _race;
            }
        }

        public int ArmyType
        {
            set
            {
                _armyType = value;
            }
            get
            {
                return _armyType;
            }
        }

        /// <summary>
        /// ISuper and BossTroop are copied from the square info by init and are not read elsewhere
        /// in this class.
        /// </summary>
        public bool ISuper
        {
            set
            {
                _isuper = value;
            }
            get
            {
                return _isuper;
            }
        }

        public bool BossTroop
        {
            set
            {
                _bossTroop = value;
            }
            get
            {
                return _bossTroop;
            }
        }

        public int CorpsID
        {
            set
            {
                _corpsid = value;
            }
            get
            {
                return _corpsid;
            }
        }

        /// <summary>
        /// Tid is the base of the unit uids, since init gives slot i the uid Tid + i. The battle
        /// reports and the battle manager also key this troop by it.
        /// </summary>
        public uint Tid
        {
            set
            {
                _tid = value;
            }
            get
            {
                return _tid;
            }
        }

        public int Cid
        {
            set
            {
                _cid = value;
            }
            get
            {
                return _cid;
            }
        }

        /// <summary>
        /// init does not set Camp, but CreateOneUnit reads it during init to choose the prefab pool
        /// and each unit's camp. It must therefore be assigned through this setter before init;
        /// otherwise it keeps the 0 set in Awake.
        /// </summary>
        public int Camp
        {
            set
            {
                _camp = value;
            }
            get
            {
                return _camp;
            }
        }

        public int TroopLv
        {
            set
            {
                _troopLv = value;
            }
            get
            {
                return _troopLv;
            }
        }

        public int TroopStar
        {
            set
            {
                _troopStar = value;
            }
            get
            {
                return _troopStar;
            }
        }

        public int TroopQuality
        {
            set
            {
                _troopQuality = value;
            }
            get
            {
                return _troopQuality;
            }
        }

        /// <summary>
        /// UnitCount is the count passed to init, not the live size of UnitsMap; formation
        /// placement and HandleOnGetUnitCount use this stored value.
        /// </summary>
        public int UnitCount
        {
            set
            {
                _unitCount = value;
            }
            get
            {
                return _unitCount;
            }
        }

        /// <summary>
        /// Live units keyed by uid. PlayDead_IE removes an entry after the death delay,
        /// RemoveAllUnit and OnDestroy clear the map, and init replaces it. A dying unit therefore
        /// stays in the map while it waits.
        /// </summary>
        public Dictionary<uint, CUnit> UnitsMap
        {
            get
            {
                return _unitsMap;
            }
        }

        /// <summary>
        /// UpdateExt sets WipeOut to true the first time it finds the map empty, so the wipe-out
        /// reports fire once. SetIdle and SetFightIdle clear it again. While it is set, Update
        /// stops adding survival time and stops recomputing the center.
        /// </summary>
        public bool WipeOut
        {
            set
            {
                m_wipeOut = value;
            }
            get
            {
                return m_wipeOut;
            }
        }

        /// <summary>
        /// InitUnitPrivilegeBuff sets this for races 1 and 5, and init resets it to 0. Only race 1
        /// adds it into the morale change.
        /// </summary>
        public float PrivilegeBuffValue
        {
            set
            {
                m_PrivilegeBuffValue = value;
            }
            get
            {
                return m_PrivilegeBuffValue;
            }
        }

        /// <summary>
        /// For a support troop, CreateOneUnit takes prefabs from the camp 3 pool instead of Camp's
        /// pool and flags each unit as a support unit.
        /// </summary>
        public bool SupportTroop
        {
            get
            {
                return m_SupportTroop;
            }
            set
            {
                m_SupportTroop = value;
            }
        }

        /// <summary>
        /// Awake runs before init, so the record and the removal queue already exist when init and
        /// UpdateExt use them; initMorale creates the morale lists later.
        /// </summary>
        void Awake()
        {
            _resetPosition = false;

            _WereInFormations = false;

            m_troopsData_Record = new CTroopsData();

            _camp = 0;

            m_pause = false;

            RemoveTroopList = new List<uint>();

            m_HandleOnPlacePostion = Vector3.zero;
            m_SupportTroop = false;
            m_PrivilegeBuffValue = 0.0f;
        }

        /// <summary>
        /// Start runs before the first Update, which can be after init. It clears the pause, skip
        /// and wipe-out flags on the troop only, not on its units.
        /// </summary>
        void Start()
        {
            m_pause = false;

            m_skipStatus = false;

            m_wipeOut = false;
        }

        void OnDestroy()
        {
            // The battle manager is told of the withdrawal first, while Tid and CorpsID are still
            // readable; only then are the collections cleared and dropped.
            m_battleManager.Withdraw_A_War_Callback(Tid, CorpsID);

            UnitsMap.Clear();

            RemoveTroopList.Clear();

            m_MoraleShowList.Clear();

            m_MoraleShowOffsetList.Clear();

            m_troopsData_Record = null;

            _unitsMap = null;

            RemoveTroopList = null;

            m_MoraleShowList = null;

            m_MoraleShowOffsetList = null;
        }

        public void UpdateLifeTime_Troop(ref BattlefieldReports nBattlefieldReports)
        {
            // Hands the survival time the record has built up through Update's UpdateLifeTime
            // calls to the report, under this troop's Tid.
            nBattlefieldReports.UpdateLifeTime_Troop(Tid, m_troopsData_Record.SurvivalTime);
        }

        /// <summary>
        /// Calls CleanAllAttribute on every unit still in the map, including units waiting out
        /// their death delay; a null map does nothing.
        /// </summary>
        public void CleanAllUnitsBuffer()
        {
            if (UnitsMap != null)
            {
                Dictionary<uint, CUnit>.Enumerator enumerator = UnitsMap.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    CUnit nUnit = enumerator.Current.Value;

                    nUnit.CleanAllAttribute();
                }
            }

            return;
        }

        /// <summary>
        /// Pushes each unit's current properties into the report; RemoveUnit does the same for a
        /// single unit at the moment it is killed.
        /// </summary>
        public void UpdateUnitPropertyReport(ref BattlefieldReports nBattlefieldReports)
        {
            if (UnitsMap != null)
            {
                Dictionary<uint, CUnit>.Enumerator enumerator = UnitsMap.GetEnumerator();

                while (enumerator.MoveNext())
                {
                    CUnit nUnit = enumerator.Current.Value;

                    nBattlefieldReports.UpdateUnitPropertyInfoDic(nUnit);
                }
            }

            return;
        }

        /// <summary>
        /// Per-step troop logic, called from outside with a shared report rather than by Unity.
        /// Paused troops and finished games do nothing. An empty map means the troop is gone: the
        /// first such call records final data and survival time, reports total destruction and
        /// raises the wipe-out event, and WipeOut keeps these from repeating. Otherwise the uids
        /// queued on the previous call are removed before the units tick again, so a unit is
        /// removed one call after it is seen destroyed.
        /// </summary>
        public void UpdateExt(ref BattlefieldReports nBattlefieldReports)
        {
            if (m_pause)
            {
                return;
            }

            if (m_battleManager != null && m_battleManager.IsGameOver)
            {
                return;
            }

            // The map empties only after PlayDead_IE removes the last unit, which happens after
            // that unit's death delay, so the wipe-out report comes that long after the last
            // death.
            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                if (WipeOut == false)
                {
                    m_troopsData_Record.UpdateDTroopsdata(this);

                    UpdateLifeTime_Troop(ref nBattlefieldReports);

                    nBattlefieldReports.Total_Destruction_Of_An_Army(Tid);

                    m_battleManager.GetBattlefieldLodgic().TroopWipeOutEvent(Camp,Race,Tid);
                }

                WipeOut = true;

                return;
            }

            m_troopsData_Record.UpdateDTroopsdata(this);

            // While UnitIsDestroy stays true, a unit that is still in the map during its death
            // delay is queued again on every call. RemoveUnit's To_Be_Destroyed and sacrifice
            // checks make the kill report, the morale loss and the death coroutine happen only
            // once for that unit.
            for (int i = 0; i < RemoveTroopList.Count; i++)
            {
                RemoveUnit(RemoveTroopList[i], ref nBattlefieldReports);
            }

            RemoveTroopList.Clear();

            // Once, after 60 seconds of total battle time, morale doubles: m_Morale 7 becomes 14,
            // 12 becomes 24 and is capped to 20, and -15 becomes -20. The value before doubling
            // goes in as the offset. The shown value adds m_Morale_Update and is capped to the
            // same range again. Passing true skips the show queue and the color change.
            if (nBattlefieldReports.GetTotalTime() >= 60.0f && m_MoraleStatus == false)
            {
                // Only initMorale clears m_MoraleStatus, so the doubling does not repeat unless
                // initMorale runs again.
                m_MoraleStatus = true;

                int value = 20;

                int offset = m_Morale;

                m_Morale = (m_Morale * 2);

                // These two comparisons clamp to the closed range -20 to 20; the same pattern
                // appears at the other morale clamps in this class.
                m_Morale = (m_Morale > -value) ? m_Morale : -value;

                m_Morale = (m_Morale < value) ? m_Morale : value;

                int nMoraleValue = m_Morale + m_Morale_Update;

                nMoraleValue = (nMoraleValue > -value) ? nMoraleValue : -value;

                nMoraleValue = (nMoraleValue < value) ? nMoraleValue : value;

                UpdateMorale(nMoraleValue, value, offset, true);
            }

            // Live units tick here. Destroyed ones are only queued, by their attribute UID, for
            // removal at the start of the next call. RemoveUnit looks that UID up in UnitsMap, so
            // it has to match the key the unit was stored under in init.
            Dictionary<uint, CUnit>.Enumerator enumer = UnitsMap.GetEnumerator();

            while (enumer.MoveNext())
            {
                if (enumer.Current.Value.UnitIsDestroy() == false)
                {
                    enumer.Current.Value.UpdateExt();
                }
                else
                {
                    RemoveTroopList.Add(enumer.Current.Value.GetAttributeManager().GetUID());
                }
            }
        }

        /// <summary>
        /// Unity's frame update, independent of UpdateExt. It runs only when the troop is not
        /// paused and the battle logic reports ready, started and not over.
        /// </summary>
        void Update()
        {
            if (m_pause)
            {
                return;
            }

            if (m_battleManager.GetBattlefieldLodgic().ReadyFight_Bool == false || m_battleManager.GetBattlefieldLodgic().StartFight_Bool == false || m_battleManager.GetBattlefieldLodgic().OverFight == true)
            {
                return;
            }

            if (UnitsMap != null && UnitsMap.Count <= 0)
            {

            }

            // After wipe-out, survival time and the troop center stop changing, so
            // GetTroopPosition_Center keeps returning the last center.
            if (WipeOut == false)
            {
                if (m_troopsData_Record != null)
                {
                    m_troopsData_Record.UpdateLifeTime(Time.deltaTime);
                }

                UpdateMoralePosition(Vector3.zero, UnitsMap, ref m_placePosition);
            }

            // MoraleShowTime grows by deltaTime each frame and stops at MoraleShowIntervalTime
            // (1.5 from initMorale); UpdateShowMorale sets it back to 0 each time it plays an
            // effect.
            MoraleShowTime = (MoraleShowTime < MoraleShowIntervalTime) ? MoraleShowTime + Time.deltaTime : MoraleShowIntervalTime;

            UpdateShowMorale(ref m_MoraleShowList, ref m_MoraleShowOffsetList, m_placePosition, ref MoraleShowTime);

            // Ages the timed morale offset at the head of its list; see the parameterless
            // UpdateMoraleValue below.
            UpdateMoraleValue();
        }

        /// <summary>
        /// Plays one effect for the oldest queued morale change and drops it from both parallel
        /// lists, which UpdateMorale appends to together. The value is the troop's resulting
        /// morale, not the change, so the tier shows the level: -5 picks DOWN_02, 8 picks UP_03 and
        /// 2 picks UP_01. At exactly 0, the offset (the change that led there) decides the
        /// direction, and an offset of 0 counts as up.
        /// </summary>
        private void UpdateShowMorale(ref List<int> nMoraleShowList, ref List<int> nMoraleShowOffsetList, Vector3 nPosition, ref float nMoraleShowTime)
        {
            if (nMoraleShowList != null && nMoraleShowList.Count > 0 && nMoraleShowOffsetList != null && nMoraleShowOffsetList.Count > 0)
            {
                Vector3 targetPositon = nPosition;

                int value = nMoraleShowList[0];

                int offset = nMoraleShowOffsetList[0];

                // When skipping, PlayMorale_IE spawns nothing, but the entry is still removed
                // below, so skipped changes are not replayed later.
                bool nSkip = GetSkip();

                // The bands run -7 and below, -6 to -4, -3 to -1, 7 and above, 4 to 6, 1 to 3, and
                // finally 0.
                if (value <= -7)
                {
                    PlayMorale_IE(targetPositon, "FX_UI_MoraleDOWN_03", 1.5f,nSkip);
                }
                else if (value <= -4 && value > -7)
                {
                    PlayMorale_IE(targetPositon, "FX_UI_MoraleDOWN_02", 1.5f,nSkip);
                }
                else if (value < 0)
                {
                    PlayMorale_IE(targetPositon, "FX_UI_MoraleDOWN_01", 1.5f,nSkip);
                }
                else if (value >= 7)
                {
                    PlayMorale_IE(targetPositon, "FX_UI_MoraleUP_03", 1.5f,nSkip);
                }
                else if (value >= 4 && value < 7)
                {
                    PlayMorale_IE(targetPositon, "FX_UI_MoraleUP_02", 1.5f,nSkip);
                }
                else if (value > 0)
                {
                    PlayMorale_IE(targetPositon, "FX_UI_MoraleUP_01", 1.5f,nSkip);
                }
                else if (value == 0)
                {
                    if (offset < 0)
                    {
                        PlayMorale_IE(targetPositon, "FX_UI_MoraleDOWN_01", 1.5f,nSkip);
                    }
                    else
                    {
                        PlayMorale_IE(targetPositon, "FX_UI_MoraleUP_01", 1.5f,nSkip);
                    }
                }

                // Removing both heads together keeps the two lists aligned index for index.
                nMoraleShowList.RemoveAt(0);

                nMoraleShowOffsetList.RemoveAt(0);

                nMoraleShowTime = 0.0f;
            }
        }

        /// <summary>
        /// Seeds the bounding box with the first unit in enumeration order, whether or not that
        /// unit is alive or active. It then widens the box over every unit that is alive and active
        /// and writes the box center to placePosition. Example: a seed at x 0 and live units at x 4
        /// and 10 give a box from 0 to 10 and a center x of 5. If no unit is alive and active,
        /// placePosition keeps its old value.
        /// </summary>
        private void UpdateMoralePosition(Vector3 anchor, Dictionary<uint, CUnit> nUnitsMap, ref Vector3 placePosition)
        {
            if (nUnitsMap == null || nUnitsMap.Count <= 0)
            {
                return;
            }

            Vector3 min = Vector3.zero;

            Vector3 max = Vector3.zero;

            foreach (KeyValuePair<uint, CUnit> pair in nUnitsMap)
            {
                min = pair.Value.transform.position;

                max = pair.Value.transform.position;

                break;
            }

            foreach (KeyValuePair<uint, CUnit> pair in nUnitsMap)
            {
                if (pair.Value.UnitIsDead() == false && pair.Value.Activate() == true)
                {
                    calculateCenter(ref placePosition, pair.Value.transform.position, ref min, ref max);
                }
            }
        }

        /// <summary>
        /// Handles only the head key of m_MoraleOffsetList each frame, so later keys do not age
        /// until the head leaves. An enabled entry whose m_reset is 0 or less leaves after one
        /// second as head. A disabled entry whose m_reset is 1 or more leaves after m_time plus one
        /// second. An entry that fits neither case, such as a disabled one with m_reset 0, stays at
        /// the head until the other overload changes it. Returns true whenever a head entry was
        /// processed, removed or not.
        /// </summary>
        private bool UpdateMoraleValue()
        {
            if (m_MoraleOffsetDic == null || m_MoraleOffsetList == null)
            {
                return false;
            }

            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return false;
            }

            if (m_MoraleOffsetList.Count <= 0)
            {
                return false;
            }

            string nKey = m_MoraleOffsetList[0];

            // Both UpdateMoraleValue methods add keys to the dictionary and the list together and
            // remove them together, so the head key has an entry here.
            MoraleOffset morale = m_MoraleOffsetDic[nKey];

            morale.m_timeCur = morale.m_timeCur + Time.deltaTime;

            if (morale.m_timeCur >= 1.0f && morale.m_reset <= 0 && morale.m_enable == true)
            {
                m_MoraleOffsetDic.Remove(nKey);

                m_MoraleOffsetList.Remove(nKey);
            }
            else if (morale.m_timeCur >= ((morale.m_time) + 1.0f) && morale.m_reset >= 1 && morale.m_enable == false)
            {
                m_MoraleOffsetDic.Remove(nKey);

                m_MoraleOffsetList.Remove(nKey);
            }

            // A key removed above is not written back. MoraleOffset is a value type,
            // so the timer change is lost unless it is written back.
            if (m_MoraleOffsetDic.ContainsKey(nKey))
            {
                m_MoraleOffsetDic[nKey] = morale;
            }

            return true;
        }

        /// <summary>
        /// Registers or refreshes a timed morale offset under nKey and applies its value once
        /// enough refreshes arrive. With reset 0 or less, a new key starts at m_index 1 and
        /// disabled. An existing key instead gets its timer zeroed, its time, value and type
        /// replaced, and m_index raised by one. The value applies when m_index reaches the
        /// threshold on a disabled entry, or when reset is 1 or more on an enabled entry. Applying
        /// flips m_enable. Every path returns false.
        /// </summary>
        public bool UpdateMoraleValue(string nKey, int value, float time, int reset, int nType)
        {
            if (m_MoraleOffsetDic == null)
            {
                return false;
            }

            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return false;
            }

            MoraleOffset morale;
            MoraleOffset data;

            // With reset 1 or more nothing is stored, so the key must already be present or the
            // direct lookup below throws KeyNotFoundException.
            if (reset <= 0)
            {
                if (m_MoraleOffsetDic.ContainsKey(nKey) == true)
                {
                    m_MoraleOffsetDic.TryGetValue(nKey, out morale);

                    // m_reset stores nType rather than the reset argument, and the parameterless
                    // UpdateMoraleValue tests it to decide when the entry expires.
                    morale.m_key = nKey;

                    morale.m_timeCur = 0.0f;

                    morale.m_time = time;

                    morale.m_value = value;

                    morale.m_reset = nType;

                    morale.m_index = morale.m_index + 1;

                    m_MoraleOffsetDic[nKey] = morale;
                }
                else
                {
                    data.m_key = nKey;

                    data.m_timeCur = 0.0f;

                    data.m_value = value;

                    data.m_time = time;

                    data.m_reset = nType;

                    data.m_enable = false;

                    data.m_index = 1;

                    m_MoraleOffsetDic.Add(nKey, data);

                    m_MoraleOffsetList.Add(nKey);
                }
            }

            int nMaxValue = 20;

            // This is the ceiling of Count / 4: 10 units give 2 + 1 = 3, 8 units give 2 and 1 unit
            // gives 1. It is compared with m_index, so a key must be refreshed that many times
            // before its first application.
            int nThreadHoldTime = (UnitsMap.Count / 4) + ((UnitsMap.Count % 4 == 0) ? 0 : 1);

            MoraleOffset morale1 = m_MoraleOffsetDic[nKey];

            int nTimeCur = morale1.m_index;

            bool nSwitch = morale1.m_enable;

            // Trace with 10 units, so a threshold of 3: two reset-0 calls only count, and the
            // third applies the value and enables the entry. A fourth reset-0 call then finds it
            // enabled and applies nothing. An enabled entry of type 0 or less is removed after a
            // second as head. An enabled entry of type 1 or more waits for a reset-1 call, which
            // applies the value again and disables it.
            if ((nTimeCur >= nThreadHoldTime && reset <= 0 && nSwitch == false) || (reset >= 1 && nSwitch != false))
            {
                // Type 0 or less changes the base m_Morale directly. Other types accumulate in
                // m_Morale_Update, which has no cap of its own; only the shown sum is capped.
                // Example: m_Morale 18 and a value of 5 show 20 while m_Morale_Update becomes 5.
                if (nType <= 0)
                {
                    m_Morale = (m_Morale + value);

                    m_Morale = (m_Morale > -nMaxValue) ? m_Morale : -nMaxValue;

                    m_Morale = (m_Morale < nMaxValue) ? m_Morale : nMaxValue;

                    UpdateMorale(m_Morale, nMaxValue, value, false);
                }
                else
                {
                    m_Morale_Update += value;

                    int nMoraleValue = m_Morale + m_Morale_Update;

                    nMoraleValue = (nMoraleValue > -nMaxValue) ? nMoraleValue : -nMaxValue;

                    nMoraleValue = (nMoraleValue < nMaxValue) ? nMoraleValue : nMaxValue;

                    UpdateMorale(nMoraleValue, nMaxValue, value, false);
                }

                morale1.m_enable = !nSwitch;

                m_MoraleOffsetDic[nKey] = morale1;
            }

            return false;
        }

        /// <summary>
        /// Widens the min/max box to take in v and rewrites center as the box midpoint on every
        /// call, so after the last call center is the middle of all points seen. Example: min and
        /// max both at (0,0,0) with v at (4,0,-2) give min (0,0,-2), max (4,0,0) and center
        /// (2,0,-1).
        /// </summary>
        private void calculateCenter(ref Vector3 center, Vector3 v, ref Vector3 min, ref Vector3 max)
        {
            if (v.x < min.x)
            {
                min.x = v.x;
            }

            if (v.y < min.y)
            {
                min.y = v.y;
            }

            if (v.z < min.z)
            {
                min.z = v.z;
            }

            if (v.x > max.x)
            {
                max.x = v.x;
            }

            if (v.y > max.y)
            {
                max.y = v.y;
            }

            if (v.z > max.z)
            {
                max.z = v.z;
            }

            center.x = (min.x + max.x) * 0.5f;
            center.y = (min.y + max.y) * 0.5f;
            center.z = (min.z + max.z) * 0.5f;
        }

        /// <summary>
        /// Returns the center Update last computed, or the position given to initFormation if
        /// Update has not recomputed it yet.
        /// </summary>
        public Vector3 GetTroopPosition_Center()
        {
            return m_placePosition;
        }

        /// <summary>
        /// Creates fresh morale collections and zeroes both parts of morale, which discards any
        /// queued effects or offsets. MoraleShowTime starts at the interval cap. init calls this
        /// last, so the morale methods that use these collections need init to have run.
        /// </summary>
        private void initMorale(int num, int camp)
        {
            m_MoraleShowList = new List<int>();

            m_MoraleShowOffsetList = new List<int>();

            m_MoraleStatus = false;

            MoraleShowIntervalTime = 1.5f;

            MoraleShowTime = 1.5f;

            m_MoraleOffsetDic = new Dictionary<string, MoraleOffset>();

            m_MoraleOffsetList = new List<string>();

            m_Morale = 0;

            m_Morale_Update = 0;

            if (m_SupportTroop)
            {
                return;
            }

        }

        /// <summary>
        /// Applies the camp-wide privilege morale. The change is this camp's ESelfMoraleAdd minus
        /// the enemy camp's EEnemyMoraleReduce, where camp 1 faces camp 2 and any other camp faces
        /// camp 1; race 1 also adds its corps buff. The float is cast to int, which drops the
        /// fraction toward zero: 2.7 adds 2 and -1.5 adds -1. It needs init first, since
        /// UpdateMorale writes to the lists that initMorale creates.
        /// </summary>
        public void InitUnitPrivilegeBuff()    //初始化单个特权加成系数  
        {

            int nRace = this.Race;

            switch (nRace)
            {
                case 1:
                    {
                        m_PrivilegeBuffValue = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EHumanCorpsBuff, this.Camp);    //得到基础系数
                        
                        int nSelfCamp = Camp;
                        int nEnemyCamp = (Camp == 1) ? 2 : 1;

                        float nSelfBuffAdd = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.ESelfMoraleAdd, nSelfCamp);

                        float nNemyBuffAdd = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EEnemyMoraleReduce, nEnemyCamp);

                        float nTempBuffValue = nSelfBuffAdd - nNemyBuffAdd + m_PrivilegeBuffValue;

                        // A total such as 0.4 passes this test but adds 0. UpdateMorale is still
                        // called and queues the unchanged morale with offset 0, which plays an up
                        // effect when morale is 0.
                        if (nTempBuffValue != 0.0f)
                        {
                            int time = 20;

                            m_Morale += (int)nTempBuffValue;

                            m_Morale = (m_Morale > -time) ? m_Morale : -time;

                            m_Morale = (m_Morale < time) ? m_Morale : time;

                            UpdateMorale(m_Morale, time, (int)nTempBuffValue, false);
                            
                        }

                        break;
                    }
                    
                case 5:
                    {

                        // For race 5 the corps value is stored but, unlike race 1, not added to
                        // the morale change.
                        m_PrivilegeBuffValue = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EHellCorpsBuff, Camp);    //万魔军团

                        int nSelfCamp = Camp;
                        int nEnemyCamp = (Camp == 1) ? 2 : 1;

                        float nSelfBuffAdd = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.ESelfMoraleAdd, nSelfCamp);

                        float nNemyBuffAdd = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EEnemyMoraleReduce, nEnemyCamp);

                        float nTempBuffValue = nSelfBuffAdd - nNemyBuffAdd;

                        if (nTempBuffValue != 0.0f)
                        {
                            int time = 20;

                            m_Morale += (int)nTempBuffValue;

                            m_Morale = (m_Morale > -time) ? m_Morale : -time;

                            m_Morale = (m_Morale < time) ? m_Morale : time;

                            UpdateMorale(m_Morale,time, (int)nTempBuffValue,false);
                            
                        }

                        break;
                    }

                // Other races leave m_PrivilegeBuffValue at the 0 that init set.
                default:
                    {

                        int nSelfCamp = Camp;
                        int nEnemyCamp = (Camp == 1) ? 2 : 1;

                        float nSelfBuffAdd = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.ESelfMoraleAdd, nSelfCamp);

                        float nNemyBuffAdd = BattlePrivilegeBuffManager.Instance.GetPrivailegeBuffValue(BattlePrivilegeBuffType.EEnemyMoraleReduce, nEnemyCamp);

                        float nTempBuffValue = nSelfBuffAdd - nNemyBuffAdd;

                        if(nTempBuffValue != 0.0f)
                        {
                            int time = 20;

                            m_Morale += (int)nTempBuffValue;

                            m_Morale = (m_Morale > -time) ? m_Morale : -time;

                            m_Morale = (m_Morale < time) ? m_Morale : time;

                            UpdateMorale(m_Morale, time, (int)nTempBuffValue,false);
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// Run once per troop, after Camp is set. It binds the battle manager, copies identity
        /// fields from the square info and builds a new UnitsMap. It creates one unit per slot
        /// whose model id is above 0 and records each slot's UnitInfo. It then fills the troop
        /// record, counts leaders and initialises morale.
        /// </summary>
        public void init(ref UnitSquareInfo unitSquareInfo, int count, BattleManager gameMgr, LordStruct nLord, bool nSupportTroop = false)
        {
            m_battleManager = gameMgr;

            m_wipeOut = false;

            m_skipStatus = false;

            m_pause = false;

            Cid = unitSquareInfo._cid;

            Tid = unitSquareInfo._tid;

            TroopLv = unitSquareInfo._troopLv;

            TroopStar = unitSquareInfo._troopStar;

            TroopQuality = unitSquareInfo._troopQuality;

            CorpsID = unitSquareInfo._corpsid;

            ISuper = unitSquareInfo._isuper;

            BossTroop = unitSquareInfo._bossTroop;

            ArmyType = unitSquareInfo._armyType;

            Race = unitSquareInfo._race;

            m_SupportTroop = nSupportTroop;

            UnitCount = count;

            _unitsMap = new Dictionary<uint, CUnit>();

            GameObject obj = null;

            uint uid = 0;

            m_PrivilegeBuffValue = 0.0f;

            // uid is Tid plus the slot index counted over all slots, so Tid 1000 with an empty
            // slot 1 gives uids 1000 and 1002.
            for (int i = 0; i < unitSquareInfo._units.Length; i++)
            {
                uid = Tid + (uint)i;

                if (unitSquareInfo._units[i]._modeid > 0)
                {
                    obj = CreateOneUnit(uid, Tid, i, unitSquareInfo._placeID, unitSquareInfo._units[i], gameMgr, nLord, m_SupportTroop);

                    // A repeated uid is logged and not added to the map, though its unit object
                    // has already been taken from the pool.
                    if (UnitsMap.ContainsKey(uid) == false)
                    {
                        CUnit nUnit = obj.GetComponent<CUnit>();

                        UnitsMap.Add(uid, nUnit);

                        // Each unit's radius is offered to the battle logic through SetMaxRadius.
                        m_battleManager.GetBattlefieldLodgic().SetMaxRadius(nUnit.GetAttributeManager().GetRadius());

                        if (nUnit != null && nUnit.GetEffectManager() != null)
                        {
                            nUnit.GetEffectManager().InitAuraEffectInfo(unitSquareInfo._auraPath);

                            // When a pooled object's transform is already present, its entry in
                            // the transform-to-unit table is overwritten, so the entry points at
                            // the unit just created.
                            if (m_battleManager.mAllUnitTransDic.ContainsKey(nUnit.transform) == false)
                            {
                                m_battleManager.mAllUnitTransDic.Add(nUnit.transform, nUnit);
                            }
                            else
                            {
                                m_battleManager.mAllUnitTransDic[nUnit.transform] = nUnit;
                            }
                        }
                    }
                    else
                    {
                        Debug.Log("--------------same-unitID--------");
                    }

                    UnitInfo tempUnitInfo = new UnitInfo(unitSquareInfo._units[i]);

                    // The copied UnitInfo is kept and the caller's slot is set to null, so passing
                    // the same UnitSquareInfo to init again would read _modeid from a null slot.
                    unitSquareInfo._units[i] = null;

                    m_troopsData_Record.UnitInfoMap_Record.Add((int)uid, tempUnitInfo);
                }
            }

            // Runs after the loop so the record sees every created unit.
            m_troopsData_Record.initDTroopsdata(this);

            // Starts at 1 and adds one for each unit whose leader value is 1 or more, so two
            // leaders give 3.
            int nLeaderNum = 1;
            GetTroopLeader(ref nLeaderNum);

            initMorale(nLeaderNum, Camp);//初始化士气          

        }

        private void GetTroopLeader(ref int nLeaderNum)
        {
            foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
            {
                if (item.Value.GetAttributeManager().GetLeader() >= 1)
                {
                    nLeaderNum = nLeaderNum + 1;
                }
            }
        }

        /// <summary>
        /// Stores the formation id, spacing and position so HandleOnPlacePostion can redo the
        /// layout later, and seeds m_placePosition before Update first recomputes it. Each unit's
        /// spot comes from its stance marker and the count given to init, not the live map size.
        /// </summary>
        public void initFormation(int eid, float space, Vector3 pos, CFormation mgr, Quaternion nQuaternion)
        {
            _space = space;

            m_placePosition = pos;

            _eid = eid;

            mgr.Embattle(eid, space, pos, nQuaternion);

            foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
            {
                CUnit unit = item.Value;

                Vector3 positon = mgr.Compute(eid, unit.GetAttributeManager().GetStanceMarker(), _unitCount, pos);

                unit.HandleOnInitPostion(positon, nQuaternion);
            }

        }

        /// <summary>
        /// Takes a pooled object for the unit's model, attaches the matching CUnit script and
        /// parents it under this troop. It then copies the UnitInfo stats into the unit's attribute
        /// and initiative managers. Support units come from the camp 3 pool but still get Camp as
        /// their unit camp.
        /// </summary>
        private GameObject CreateOneUnit(uint uid, uint tid, int i, int placeID, UnitInfo unitInfo, BattleManager gameMgr, LordStruct nLord, bool nSupportTroop = false)
        {
            GameObject nowBhObject = null;

            if (!nSupportTroop)
            {
                nowBhObject = BattlePrefabManager.Instance.GetUnitToOutScreen(unitInfo._modeName, Camp);
            }
            else
            {
                nowBhObject = BattlePrefabManager.Instance.GetUnitToOutScreen(unitInfo._modeName, 3);
            }

            nowBhObject.tag = TagStr;

            CUnit scripts = GetScriptsTemplate(unitInfo._scriptName, nowBhObject);

            scripts.transform.parent = transform;

            scripts.SetUnitCamp(Camp);

            scripts.GetAttributeManager().SetLeader(unitInfo._leader);

            scripts.GetAttributeManager().SetRace(unitInfo._race);

            scripts.GetAttributeManager().SetFetter(unitInfo._fetter);

            scripts.GetAttributeManager().SetUType(unitInfo._utype);

            scripts.GetAttributeManager().SetModeName(unitInfo._modeName);

            scripts.GetAttributeManager().SetTroop(this);

            scripts.GetAttributeManager().SetBossTroop(unitInfo._bossTroop);

            scripts.GetAttributeManager().SetMoveCollision(unitInfo._moveCollision);

            scripts.GetAttributeManager().SetStopCollision(unitInfo._stopCollision);

            scripts.GetAttributeManager().SetCollisionRadius(unitInfo._collisionRadius);


            // The name is unitInfo's string form followed by an underscore and the slot index.
            scripts.init(tid,
                        uid,
                        string.Empty + unitInfo + "_" + i,
                        unitInfo._modeid,
                        unitInfo._scriptName,
                        gameMgr,
                        unitInfo);

            scripts.GetAttributeManager().SetSupportUnit(nSupportTroop);

            scripts.GetAttributeManager().SetPlaceID(placeID);

            scripts.GetAttributeManager().SetNumbering(unitInfo._numbering);

            scripts.GetAttributeManager().SetStanceMarker(unitInfo._stanceMarker);

            scripts.GetAttributeManager().SetSpeed(unitInfo._speed, 20.0f);

            scripts.GetAttributeManager().SetHp(unitInfo._hp, unitInfo._maxHp);

            scripts.GetAttributeManager().SetMp(unitInfo._mp, unitInfo._maxMp);

            // Attack is passed as 0 here and is set through the initiativeness manager further
            // down.
            scripts.GetAttributeManager().SetAandD(0, unitInfo._def, unitInfo._mDef);

            scripts.GetAttributeManager().SetBaseInfo(unitInfo._baseAtk, unitInfo._baseDef, unitInfo._baseHp);

            scripts.GetAttributeManager().SetSummon(unitInfo._summon);

            // Units with a nonzero _summon start inactive. Inactive units are left out of the
            // troop center and do not keep the troop alive in UpdateTroopWipeOut. SetVoidUnitDead
            // kills them once no active unit is left alive.
            scripts.GetAttributeManager().SetActivate((unitInfo._summon == 0) ? true : false);

            scripts.GetInitiativenessManager().SetCommonAtkValue(unitInfo._atk);

            scripts.GetAttributeManager().SetLordStruct_Info(nLord.m_power, nLord.m_def, nLord.m_Intelligence, nLord.m_mdef);

            scripts.GetAttributeManager().SetBaseCritValue(unitInfo._crit);

            scripts.GetAttributeManager().SetCritValue(unitInfo._crit);

            scripts.GetAttributeManager().SetCritValueMod(unitInfo._critRatio);

            scripts.GetAttributeManager().SetAntiriotValue(unitInfo._defCrit);

            scripts.GetAttributeManager().SetAntiriotMod(unitInfo._defCritRatio);

            scripts.GetAttributeManager().SetHitRate(unitInfo._hit);

            scripts.GetAttributeManager().SetBaseHitRate(unitInfo._hit);

            scripts.GetAttributeManager().SetHitRateMod(unitInfo._hitRatio);

            // The same dodge value and the same modifier are used for both long and near distance.
            scripts.GetAttributeManager().SetDodge_With_Long_Distance_Warrion(unitInfo._dodge);

            scripts.GetAttributeManager().SetDodge_With_Near_Distance_Warrion(unitInfo._dodge);

            scripts.GetAttributeManager().SetDodge_With_Long_Distance_Warrion_Mod(unitInfo._dodgeRatio);

            scripts.GetAttributeManager().SetDodge_With_Near_Distance_Warrion_Mod(unitInfo._dodgeRatio);

            scripts.GetAttributeManager().SetArmorBreakValue(unitInfo._pPenetrability);

            scripts.GetAttributeManager().SetTenacity(0.0f);

            scripts.GetAttributeManager().SetTenacityBite(0.0f);

            scripts.GetAttributeManager().SetCritHarm(0.0f);

            scripts.GetAttributeManager().SetCureProCorrect(unitInfo._recoveryRate);

            scripts.GetAttributeManager().SetCureValueCorrect(0.0f);

            // Damage reductions are stored negated as damage corrections, so a _pDamageReduce of
            // 0.2 becomes -0.2.
            scripts.GetAttributeManager().SetPhyDamageCorrect(-unitInfo._pDamageReduce);

            scripts.GetAttributeManager().SetMagDamageCorrect(-unitInfo._sDamageReduce);

            scripts.GetAttributeManager().SetUnitRHAGP(unitInfo._radius, unitInfo._height, 0.0f, unitInfo._guardDis, unitInfo._proportion);

            scripts.GetAttributeManager().SetHpHeight(unitInfo._hpHeight);

            scripts.GetAttributeManager().SetLifeTime(unitInfo._lifeTime);

            scripts.SetHpSliderComponnet("HpSlider");

            scripts.SetUnitModeScale(unitInfo._scale);

            scripts.GetAttributeManager().SetServerSoliderID(unitInfo._soldierId);

            // The five behavior tree strings are added in this order, base trees before extended
            // ones.
            scripts.AddBehaviorTreeStrToList(unitInfo._baseBehaviorTree1);

            scripts.AddBehaviorTreeStrToList(unitInfo._baseBehaviorTree2);

            scripts.AddBehaviorTreeStrToList(unitInfo._ExtBehaviorTree1);

            scripts.AddBehaviorTreeStrToList(unitInfo._ExtBehaviorTree2);

            scripts.AddBehaviorTreeStrToList(unitInfo._ExtBehaviorTree3);

            // In battle type 9, a unit whose AI script name is "0" gets one extra tree path; any
            // other name is set as the unit's AI script below.
            if (BattleResourcesManager.Instance.BattleType == 9 && unitInfo._AIScriptName.Equals("0"))
            {
                scripts.AddBehaviorTreeStrToList("BehaviorTreeAssets/HeroAITDMode");
            }

            if (!unitInfo._AIScriptName.Equals("0"))
            {
                scripts.GetAttributeManager().SetAIScript(unitInfo._AIScriptName);
            }

            // Units for which Unit_Void is true are hidden right after setup.
            if (scripts.Unit_Void() == true)
            {
                scripts.SetHiddeUnit();
            }

            return nowBhObject;
        }
       
        /// <summary>
        /// Plays idle on every unit and clears WipeOut, so a later empty map reports the wipe-out
        /// again; with no units it returns before clearing the flag.
        /// </summary>
        public void SetIdle()
        {
            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return;
            }

            WipeOut = false;

            foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
            {
                item.Value.ShowIdle(false,false);
            }
        }
		
		/// <summary>
		/// Same as SetIdle but plays the fight idle animation.
		/// </summary>
		public void SetFightIdle()
        {
            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return;
            }

            WipeOut = false;

            foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
            {
                item.Value.ShowFightIdle(false, false);
            }
        }

        /// <summary>
        /// Plays victory on every unit still in the map, including units waiting out their death
        /// delay; SetFail below does the same with the fail animation.
        /// </summary>
        public void SetVictory()
        {
            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return;
            }

            foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
            {
                item.Value.ShowVictory();
            }
        }

        public void SetFail()
        {
            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return;
            }

            foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
            {
                item.Value.ShowFail();
            }
        }

        /// <summary>
        /// Pushes an absolute morale value to the whole troop. Nothing happens unless at least one
        /// living unit has a leader value below 3, so a troop whose living units are all at 3 or
        /// more is unaffected. For ordinary changes it queues the value and offset for the effect
        /// display. Each living unit then has the value set and the morale skill hook run with
        /// nCount, which is 20 at every call in this class. Ordinary changes also get a color
        /// change.
        /// </summary>
        private void UpdateMorale(int value, int nCount, int offset, bool doubleValue)
        {
            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return;
            }

            bool nSwitch = true;

            // 检测此兵团是否有剩余将领
            foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
            {
                if (item.Value.UnitIsDead() == false && item.Value.GetAttributeManager().GetLeader() < 3)
                {
                    nSwitch = false;
                    break;
                }
            }

            if (nSwitch == true)
            {
                return;
            }

            if (doubleValue == false)
            {
                m_MoraleShowList.Add(value);

                m_MoraleShowOffsetList.Add(offset);
            }

            foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
            {
                // Dead units still in the map are skipped.
                if (item.Value.UnitIsDead() == false)
                {
                    item.Value.GetAttributeManager().SetMorale(value);

                    item.Value.UseSkill_Unit_Morale(item.Value, value, nCount);

                    if (doubleValue == false)
                    {
                        item.Value.SetMoraleColorChange(value);
                    }


                }
            }
        }

        public float HandleOnGetTroopSpace()
        {
            return _space;
        }

        /// <summary>
        /// Returns the count given to init, not how many units are left.
        /// </summary>
        public int HandleOnGetUnitCount()
        {
            return _unitCount;
        }

        /// <summary>
        /// Re-lays the formation at new coordinates using the eid and spacing stored by
        /// initFormation, so initFormation must have run first. Returns Vector3.zero when there are
        /// no units, which callers cannot tell apart from a placement at the origin.
        /// </summary>
        public Vector3 HandleOnPlacePostion(float x, float y, float z, Quaternion nQuaternion)
        {
            if (UnitsMap == null)
            {
                return Vector3.zero;
            }
            if (UnitsMap.Count <= 0)
            {
                return Vector3.zero;
            }

            m_HandleOnPlacePostion.x = x;
            m_HandleOnPlacePostion.y = y;
            m_HandleOnPlacePostion.z = z;

            initFormation(_eid, _space, m_HandleOnPlacePostion, CFormation.Instance,nQuaternion);

            return m_HandleOnPlacePostion;
        } 

        /// <summary>
        /// Passes the flag to every unit, then sets the troop flag that stops both UpdateExt and
        /// Update.
        /// </summary>
        public void SetPause(bool nPause)
        {
            if (UnitsMap != null)
            {

                foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
                {
                    item.Value.SetPause(nPause);
                }

            }

            m_pause = nPause;
        }

        public bool GetSkip()
        {
            return m_skipStatus;
        }

        /// <summary>
        /// The skip flag suppresses morale effects in PlayMorale_IE. With no units the flag is left
        /// as it was.
        /// </summary>
        public void SetSkip(bool nSkip)
        {
            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return;
            }

            foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
            {
                item.Value.SetSkip(nSkip);
            }

            m_skipStatus = nSkip;
        }

        /// <summary>
        /// Calls SetUnitDead(true, 0) on every unit in the map.
        /// </summary>
        public void SetDead()
        {
            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return;
            }

            foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
            {
                item.Value.SetUnitDead(true, 0.0f);
            }
        }

        /// <summary>
        /// Morale change for a killed unit whose leader value is above 0; other units change
        /// nothing. This troop drops by one: 5 becomes 4, -19 becomes -20, and -20 stays at -20.
        /// The troop found through the unit's foe Tid gains one, up to 20, through its private
        /// fields directly. Only the lower cap is applied to this troop's shown sum, and only the
        /// upper cap to the foe's.
        /// </summary>
        public void UpdateMorale(CUnit nUnit)
        {
            int time = 20;

            if (nUnit.GetAttributeManager().GetLeader() > 0)
            {
                m_Morale = (m_Morale > -time) ? m_Morale - 1 : -time;

                int nMoraleValue = m_Morale + m_Morale_Update;

                nMoraleValue = (nMoraleValue > -time) ? nMoraleValue : -time;

                UpdateMorale(nMoraleValue, time, -1, false);

                CTroop mTroop = m_battleManager.FindTroop(nUnit.GetAttributeManager().GetFoeUnit_Tid());

                if (mTroop != null)
                {
                    mTroop.m_Morale = (mTroop.m_Morale < time) ? mTroop.m_Morale + 1 : time;

                    int nMoraleValue1 = mTroop.m_Morale + mTroop.m_Morale_Update;

                    nMoraleValue1 = (nMoraleValue1 < time) ? nMoraleValue1 : time;

                    mTroop.UpdateMorale(nMoraleValue1, time, 1, false);
                }
            }
        }

        /// <summary>
        /// Returns true when the map is empty or no unit is both alive and active.
        /// </summary>
        private bool UpdateTroopWipeOut()
        {
            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return true;
            }

            bool isAllUnitsDead = true;

            foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
            {
                CUnit nUnit = item.Value;

                if (nUnit.UnitIsDead() == false && nUnit.Activate() == true)
                {
                    isAllUnitsDead = false;
                    break;
                }
            }

            if (isAllUnitsDead)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gives every inactive unit the sacrifice flag and zero hp. That flag makes RemoveUnit
        /// skip the kill report and morale loss when these units are removed later.
        /// </summary>
        private void SetVoidUnitDead()
        {
            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return;
            }

            foreach (KeyValuePair<uint, CUnit> item in UnitsMap)
            {
                if (item.Value.Activate() == false)
                {
                    int nMaxHp = item.Value.GetAttributeManager().GetMaxHp();

                    item.Value.GetAttributeManager().SetSacrifice(true);

                    item.Value.GetAttributeManager().SetHp(0, nMaxHp);
                }
            }
        }

        /// <summary>
        /// Does nothing for an unknown uid. The kill report and morale loss run only for a unit
        /// that is not already scheduled and not sacrificed. The wipe-out check runs on every call
        /// for a known uid.
        /// </summary>
        public void RemoveUnit(uint uid, ref BattlefieldReports nBattlefieldReports)
        {
            if (UnitsMap.ContainsKey(uid))
            {
                CUnit nUnit = UnitsMap[uid];

                if (nUnit.To_Be_Destroyed == false && nUnit.GetAttributeManager().GetSacrifice() == false)
                {
                    UpdateMorale(nUnit);

                    nBattlefieldReports.UpdateBeKilled_Num(Tid, 1, Camp, nUnit.GetAttributeManager().GetUID());

                    nBattlefieldReports.UpdateUnitPropertyInfoDic(nUnit);
                }

                RemoveUnit(ref nUnit);

                bool nUpdateWipeOut = UpdateTroopWipeOut();

                if(nUpdateWipeOut == true)
                {
                    SetVoidUnitDead();
                }
            }
        }

        //--删除一个兵
        private void RemoveUnit(ref CUnit unit)
        {
            // To_Be_Destroyed keeps a second death coroutine from starting; the entry stays in
            // UnitsMap until PlayDead_IE removes it after the two-second delay.
            if (unit.To_Be_Destroyed == false)
            {
                unit.To_Be_Destroyed = true;

                unit.RemoveSelfToGridManager();

                StartCoroutine(PlayDead_IE(unit, 2f));
            }
        }

        /// <summary>
        /// Returns every unit to the pool at once and clears the map; AI is removed only in the
        /// Battle scene. Returns false when there was nothing to remove.
        /// </summary>
        public bool RemoveAllUnit(SceneName nSceneName)
        {
            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return false;
            }

            Dictionary<uint, CUnit>.Enumerator enumerator = UnitsMap.GetEnumerator();

            while (enumerator.MoveNext())
            {
                CUnit nUnit = enumerator.Current.Value;

                nUnit.RemoveSelfToGridManager();

                if (nSceneName == SceneName.Battle)
                {
                    nUnit.RemoveLogicAI();
                }

                BattlePrefabManager.Instance.ReturnUnitToOutScreen(nUnit.GetAttributeManager().GetModeName(), nUnit);
            }

            UnitsMap.Clear();

            return true;

        }

        /// <summary>
        /// Returns the unit's GameObject, or null when the map is empty or has no entry for uid.
        /// </summary>
        public GameObject FindUnit(uint uid)
        {
            if (UnitsMap == null || UnitsMap.Count <= 0)
            {
                return null;
            }

            if (UnitsMap.ContainsKey(uid))
            {
                return UnitsMap[uid].gameObject;
            }

            return null;
        }

        /// <summary>
        /// Maps a script name to a CUnit subclass, reusing that component if the object already has
        /// one and adding it otherwise. "CFootman" shares the default label, so any unknown name
        /// also gets CFootman.
        /// </summary>
        public CUnit GetScriptsTemplate(string scripts, GameObject obj)
        {
            CUnit nScript = null;
            switch (scripts)
            {
                case "CFootman":
                default:
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CFootman>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CFootman>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CFootman>();
                        }
                    }
                    break;

                case "CPanda":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CPanda>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CPanda>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CPanda>();
                        }
                    }
                    break;

                case "CGoldenSwordman":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CGoldenSwordman>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CGoldenSwordman>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CGoldenSwordman>();
                        }
                    }
                    break;

                case "CHackbuteer":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CHackbuteer>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CHackbuteer>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CHackbuteer>();
                        }
                    }
                    break;

                case "CPaviseSpearmen":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CPaviseSpearmen>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CPaviseSpearmen>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CPaviseSpearmen>();
                        }
                    }
                    break;

                case "CGriffin":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CGriffin>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CGriffin>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CGriffin>();
                        }
                    }
                    break;

                case "CPsykeeper":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CPsykeeper>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CPsykeeper>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CPsykeeper>();
                        }
                    }
                    break;

                case "CWerewolf":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CWerewolf>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CWerewolf>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CWerewolf>();
                        }
                    }
                    break;

                case "CSummonArchon":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CSummonArchon>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CSummonArchon>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CSummonArchon>();
                        }
                    }
                    break;

                case "CDragonKnight":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CDragonKnight>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CDragonKnight>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CDragonKnight>();
                        }
                    }
                    break;

                case "CTauren":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CTauren>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CTauren>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CTauren>();
                        }
                    }
                    break;

                case "CKomodo":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CKomodo>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CKomodo>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CKomodo>();
                        }
                    }
                    break;

                case "CRagnaros":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CRagnaros>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CRagnaros>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CRagnaros>();
                        }
                    }
                    break;

                case "CMagicLion":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CMagicLion>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CMagicLion>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CMagicLion>();
                        }
                    }
                    break;

                case "CFireMage":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CFireMage>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CFireMage>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CFireMage>();
                        }
                    }
                    break;

                case "CRavenMage":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CRavenMage>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CRavenMage>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CRavenMage>();
                        }
                    }
                    break;

                case "CHellfire":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CHellfire>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CHellfire>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CHellfire>();
                        }
                    }
                    break;

                case "CTroll":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CTroll>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CTroll>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CTroll>();
                        }
                    }
                    break;

                case "CRaccoon":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CRaccoon>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CRaccoon>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CRaccoon>();
                        }
                    }
                    break;

                case "CCentaurShooter":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CCentaurShooter>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CCentaurShooter>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CCentaurShooter>();
                        }
                    }
                    break;

                case "CSuccubus":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CSuccubus>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CSuccubus>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CSuccubus>();
                        }
                    }
                    break;

                case "CSpirit":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CSpirit>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CSpirit>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CSpirit>();
                        }
                    }
                    break;

                case "CTiger":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CTiger>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CTiger>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CTiger>();
                        }
                    }
                    break;

                case "CPitFiend":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CPitFiend>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CPitFiend>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CPitFiend>();
                        }
                    }
                    break;

                case "COrc":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<COrc>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<COrc>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<COrc>();
                        }
                    }
                    break;

                case "Cyclops":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<Cyclops>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<Cyclops>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<Cyclops>();
                        }
                    }
                    break;

                case "CElvenArcher":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CElvenArcher>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CElvenArcher>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CElvenArcher>();
                        }
                    }
                    break;

                case "CDwarf":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CDwarf>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CDwarf>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CDwarf>();
                        }
                    }
                    break;

                case "CThreeEyeDemon":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CThreeEyeDemon>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CThreeEyeDemon>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CThreeEyeDemon>();
                        }
                    }
                    break;

                case "CWolfKing":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CWolfKing>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CWolfKing>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CWolfKing>();
                        }
                    }
                    break;

                case "CNaturesProphet":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CNaturesProphet>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CNaturesProphet>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CNaturesProphet>();
                        }
                    }
                    break;

                case "CApes":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CApes>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CApes>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CApes>();
                        }
                    }
                    break;

                case "CFrenzyOrc":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CFrenzyOrc>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CFrenzyOrc>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CFrenzyOrc>();
                        }
                    }
                    break;

                case "CBehemoth":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CBehemoth>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CBehemoth>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CBehemoth>();
                        }
                    }
                    break;

                case "CBalckDragon":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CBalckDragon>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CBalckDragon>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CBalckDragon>();
                        }
                    }
                    break;

                case "CHellEvilSpirit":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CHellEvilSpirit>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CHellEvilSpirit>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CHellEvilSpirit>();
                        }
                    }
                    break;

                case "CPyroar":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CPyroar>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CPyroar>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CPyroar>();
                        }
                    }
                    break;

                case "CElvesQueen":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CElvesQueen>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CElvesQueen>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CElvesQueen>();
                        }
                    }
                    break;

                case "CCerberus":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CCerberus>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CCerberus>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CCerberus>();
                        }
                    }
                    break;

                case "CUnicorn":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CUnicorn>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CUnicorn>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CUnicorn>();
                        }
                    }

                    break;

                case "CTreant":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CTreant>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CTreant>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CTreant>();
                        }
                    }
                    break;

                case "CNocturne":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CNocturne>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CNocturne>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CNocturne>();
                        }
                    }
                    break;

                case "CSoulKing":
                    {
                        CUnit scriptsTemplate = obj.transform.GetComponent<CSoulKing>();

                        if (scriptsTemplate == null)
                        {
                            nScript = obj.AddComponent<CSoulKing>();
                        }
                        else
                        {
                            nScript = obj.GetComponent<CSoulKing>();
                        }
                    }
                    break;
            }

            return nScript;
        }

        /// <summary>
        /// Waits the delay as a number of fixed updates worked out by Yielders, then removes the
        /// unit from the map. If that empties the map and the foe troop still exists, it calls
        /// SetSkillList in GlobalFunc with the foe camp, the foe troop's Cid and this Cid. It also
        /// raises EKillTroop for the foe unit if that unit is alive. Finally it clears the unit's
        /// AI and data and returns the object to the pool.
        /// </summary>
        IEnumerator PlayDead_IE(CUnit nUnit, float delay)
        {
            int delayFixedCount = 0;

            Yielders.GetFixedUpdateCount(ref delayFixedCount, delay);

            for (int i = 0; i < delayFixedCount; i++)
            {
                yield return Yielders.FixedUpdate;
            }

            // Unity's overloaded null check also treats a destroyed unit as null, and in that case
            // the entry is left in UnitsMap.
            if (nUnit != null)
            {
                UnitsMap.Remove(nUnit.GetAttributeManager().GetUID());

                // Only the death that empties the map triggers the kill-troop notification; the
                // next UpdateExt then finds the map empty and reports the wipe-out.
                if (UnitsMap.Count == 0)
                {
                    if (m_battleManager.FindTroop(nUnit.m_Foe_Unit._tid) != null)
                    {
                        int nCamp = nUnit.m_Foe_Unit._camp;

                        Util.CallMethod("GlobalFunc", "SetSkillList", nUnit.m_Foe_Unit._camp, m_battleManager.FindTroop(nUnit.m_Foe_Unit._tid).Cid, Cid);

                        CUnit Foe_Lord_Unit = m_battleManager.GetBattlefieldLodgic().FindUnit_By_ID(nUnit.m_Foe_Unit._uid);

                        if (Foe_Lord_Unit != null && Foe_Lord_Unit.UnitIsDead() == false)
                        {
                            BattleEventsLister.Instance.NotifyEventsCallback(BattleEventsEnum.EKillTroop, Foe_Lord_Unit);
                        }

                    }
                }

                nUnit.RemoveLogicAI();
                
                nUnit.ClearUnitData();

                string mPath = nUnit.GetAttributeManager().GetModeName();

                GameObject mt = nUnit.gameObject;

                BattlePrefabManager.Instance.ReturnUnitToOutScreen(mPath, nUnit);
            }

        }

        /// <summary>
        /// Not a coroutine itself. It spawns the named pooled effect under this troop, 7 units
        /// above the given position, and starts a coroutine that returns it after delay. Nothing
        /// happens when skipping or when the pool returns null.
        /// </summary>
        public void PlayMorale_IE(Vector3 targetPositon, string nameStr, float delay,bool nSkip)
        {
            if(nSkip == true)
            {
                return;
            }

            GameObject obj = BattlePrefabManager.Instance.GetBattlePoolObject(nameStr);

            if (obj != null)
            {
                obj.transform.parent = transform;

                obj.transform.position = targetPositon + Vector3.up * 7.0f;

                StartCoroutine(ReturnMoraleToPool_IE(obj, nameStr, delay));
            }
        }

        /// <summary>
        /// Coroutines started by this troop stop if its GameObject is destroyed or deactivated, and
        /// then this return, like the cleanup in PlayDead_IE, does not run.
        /// </summary>
        IEnumerator ReturnMoraleToPool_IE(GameObject obj, string nameStr, float delay)
        {
            yield return Yielders.GetWaitForSeconds(delay);

            BattlePrefabManager.Instance.ReturnBattleObjectToPool(nameStr, obj);
        }
    }
}
