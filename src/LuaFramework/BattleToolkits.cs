/*
 * Static selection helpers that pick battle targets, either single units (CUnit) or whole troops
 * (CTroop). The unit helpers scan a unit map, or the units of troops in one camp, skip dead or
 * void units in most cases, and return one CUnit or fill a dictionary that the caller supplies.
 * The troop helpers scan a troop dictionary, read each troop's TroopsData_Record, and fill a list
 * or dictionary or set an out tid. Optional filter dictionaries drop units or troops that a caller
 * has already picked. Every Demanded_* method returns true whether or not it found anything, so
 * callers must check the out value or the filled collection.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
namespace LuaFramework
{
    public class BattleToolkits
    {
        public static List<int> TempInt = new List<int>();
        public static List<uint> TempUInt = new List<uint>();
        public BattleToolkits()
        {
        }
        #region  	General selection
        //通用选Unit
        public static bool FindUnit_With_Fetter(ref Dictionary<uint, CUnit> nUnitDic, Dictionary<uint, CUnit> nUnitsMap, int nFetter, bool isForce = false)
        {
            // Adds to nUnitDic each unit whose fetter equals nFetter. Returns false only when the
            // map is null or empty, and returns true even if no unit matched.
            if (nUnitsMap == null)
            {
                return false;
            }
            if (nUnitsMap.Count <= 0)
            {
                return false;
            }

            foreach (KeyValuePair<uint, CUnit> temp in nUnitsMap)
            {
                bool ff = temp.Value.GetStatusManager().isInSequenceSkill();                
                //////////这里慎用
                if (temp.Value.m_assault || temp.Value.m_SudenStrike || temp.Value.m_jump || temp.Value.m_raid)
                {
                    // A unit with any of the four movement flags set is skipped, unless isForce is
                    // true, in which case it can still be added.
                    if (!isForce)
                    {
                        continue;
                    }
                }
                
                int tFetter = temp.Value.GetAttributeManager().GetFetter();
                if (tFetter == nFetter)
                {
                    // Dictionary.Add throws if nUnitDic already holds this key, so nUnitDic must
                    // not already contain any of the scanned keys.
                    nUnitDic.Add(temp.Key, temp.Value);
                }
            }
            return true;
        }
        //仇恨值
        public static uint FindUnit_With_Hatred(out uint uid, Dictionary<uint, int> nHarmValue, int type)
        {
            // The out uid and the return value are always the same key. It is 0 when the map is
            // null or empty, or when no entry qualifies.
            uid = 0u;
            if (nHarmValue == null)
            {
                return uid;
            }
            else
            {
                if (nHarmValue.Count <= 0)
                {
                    return uid;
                }
            }
            // Type 0 selects the highest value, but the maximum starts at 0, so only positive
            // values can win: {7:-2, 9:0} returns 0. Any other type selects the lowest value,
            // starting from int.MaxValue.
            int nMaxValue = 0;
            CUnit rUnit = null;
            int nMinValue = int.MaxValue;
            foreach (KeyValuePair<uint, int> temp in nHarmValue)
            {
                if (type == 0)
                {
                    // The strict comparison keeps the first of several equal values in enumeration
                    // order.
                    if (temp.Value > nMaxValue)
                    {
                        nMaxValue = temp.Value;
                        uid = temp.Key;
                    }
                }
                else
                {
                    if (temp.Value < nMinValue)
                    {
                        nMinValue = temp.Value;
                        uid = temp.Key;
                    }
                }
            }
            return uid;
        }
        //轻甲
        public static void FindUnit_With_LittleArmor(ref Dictionary<uint, CUnit> nUnitDic, Dictionary<uint, CUnit> nUnitsMap)
        {
            // Adds units whose numbering is 4 or 5. Dictionary.Add throws if nUnitDic already
            // holds one of these keys.
            if (nUnitsMap == null)
            {
                return;
            }
            if (nUnitsMap.Count <= 0)
            {
                return;
            }

            foreach (KeyValuePair<uint, CUnit> temp in nUnitsMap)
            {
                int tNumbering = temp.Value.GetAttributeManager().GetNumbering();
                if (tNumbering == 4 || tNumbering == 5)
                {
                    nUnitDic.Add(temp.Key, temp.Value);
                }
            }
            return;
        }
        //最强指挥Unit
        public static CUnit FindUnit_With_Leader(Dictionary<uint, CUnit> nUnitsMap, int nLeader = 1)
        {
            if (nUnitsMap == null)
            {
                return null;
            }
            if (nUnitsMap.Count <= 0)
            {
                return null;
            }

            // The threshold starts at nLeader, so units below it are never chosen, and the method
            // returns null if none reach it. Because the comparison is >=, a later equal unit
            // replaces an earlier one: with leaders 1, 3, 3 and nLeader 1, the third unit is
            // returned.
            int tLeader = nLeader;
            CUnit rUnit = null;
            foreach (KeyValuePair<uint, CUnit> temp in nUnitsMap)
            {
                if (temp.Value.GetAttributeManager().GetLeader() >= tLeader)
                {
                    tLeader = temp.Value.GetAttributeManager().GetLeader();
                    rUnit = temp.Value;
                }
            }
            return rUnit;
        }
        //最高攻击力
        public static CUnit FindUnit_With_AttackValue(Dictionary<uint, CUnit> nUnitsMap, int type)
        {
            if (nUnitsMap == null)
            {
                return null;
            }
            if (nUnitsMap.Count <= 0)
            {
                return null;
            }

            // Compares ATK plus AttackExt for live, non-void units. Type 0 starts its maximum at
            // 0, so only a positive sum can be picked: sums of 0 and -5 give null. Any other type
            // picks the smallest sum.
            int nMaxValue = 0;
            CUnit rUnit = null;
            int nMinValue = int.MaxValue;
            foreach (KeyValuePair<uint, CUnit> temp in nUnitsMap)
            {
                if (!temp.Value.UnitIsDead() && !temp.Value.Unit_Void())
                {
                    int attackValue = temp.Value.GetAttributeManager().GetATK();
                    int attackExt = temp.Value.GetAttributeManager().GetAttackExt();
                    if (type == 0)
                    {
                        if (attackValue + attackExt > nMaxValue)
                        {
                            nMaxValue = attackValue + attackExt;
                            rUnit = temp.Value;
                        }
                    }
                    else
                    {
                        if (attackValue + attackExt < nMinValue)
                        {
                            nMinValue = attackValue + attackExt;
                            rUnit = temp.Value;
                        }
                    }
                }
            }
            return rUnit;
        }

        //最大最小气血值
        public static CUnit FindUnit_With_Hp(Dictionary<uint, CUnit> nUnitsMap,int type, Dictionary<uint, CUnit> nFilteredUnitDic = null)
        {
            if (nUnitsMap == null)
            {
                return null;
            }
            if (nUnitsMap.Count <= 0)
            {
                return null;
            }

            // The maximum starts at int.MinValue, so in type 0 any live, unfiltered unit can be
            // picked, even one with 0 HP. Any other type picks the lowest current HP.
            int nMaxValue = int.MinValue;
            CUnit rUnit = null;
            int nMinValue = int.MaxValue;
            foreach (KeyValuePair<uint, CUnit> temp in nUnitsMap)
            {
                if (!temp.Value.UnitIsDead() && !temp.Value.Unit_Void() && temp.Value != null)
                {
                    //过滤掉上一次选中的
                    if (nFilteredUnitDic != null && nFilteredUnitDic.ContainsKey(temp.Value.GetAttributeManager().GetUID()))
                    {
                        // The filter is checked against the unit's UID, so nFilteredUnitDic must
                        // be keyed by UID.
                        continue;
                    }
                    int tCurHp = temp.Value.GetAttributeManager().GetCurHp();
                    if (type == 0)
                    {
                        if (tCurHp > nMaxValue)
                        {
                            nMaxValue = tCurHp;
                            rUnit = temp.Value;
                        }
                    }
                    else
                    {
                        if (tCurHp < nMinValue)
                        {
                            nMinValue = tCurHp;
                            rUnit = temp.Value;
                        }
                    }
                }
            }
            return rUnit;
        }
        //最高，最低攻击力单位
        public static CUnit FindUnit_With_ATK(Dictionary<uint, CTroop> nTroopDic, int targetCamp, int type, Dictionary<uint, CUnit> nFilteredUnitDic = null)
        {
            // Scans every unit of every troop whose Camp equals targetCamp and picks the unit with
            // the highest (type 0) or lowest total attack. The unit is returned, not its troop,
            // and the first of equal values wins.
            if (nTroopDic == null)
            {
                return null;
            }
            if (nTroopDic.Count <= 0)
            {
                return null;
            }

            int nMaxValue = int.MinValue;
            CUnit rUnit = null;
            int nMinValue = int.MaxValue;

            foreach (KeyValuePair<uint, CTroop> kv in nTroopDic)
            {
                // Troops in other camps are skipped, so units from several troops of targetCamp
                // compete together.
                if (kv.Value != null && kv.Value.Camp != targetCamp)
                {
                    continue;
                }
                CTroop troop = kv.Value;
                foreach (KeyValuePair<uint, CUnit> unit in troop.UnitsMap)
                {
                    if (unit.Value.UnitIsDead() || unit.Value.Unit_Void() || unit.Value == null)
                    {
                        continue;
                    }
                    //过滤掉上一次选中的
                    if (nFilteredUnitDic != null && nFilteredUnitDic.ContainsKey(unit.Value.GetAttributeManager().GetUID()))
                    {
                        continue;
                    }
                    //总攻击
                    int tAtk = unit.Value.GetAttributeManager().GetATK() + unit.Value.GetAttributeManager().GetAttackExt();
                    if (type == 0)
                    {
                        if (tAtk > nMaxValue)
                        {
                            nMaxValue = tAtk;
                            rUnit = unit.Value;
                        }
                    }
                    else
                    {
                        if (tAtk < nMinValue)
                        {
                            nMinValue = tAtk;
                            rUnit = unit.Value;
                        }
                    }
                }
            }
            return rUnit;
        }
        //这部队损失最低或最高的气血值
        public static CUnit FindUnit_With_Lost_Hp(Dictionary<uint, CTroop> nTroopDic, int targetCamp, int type, Dictionary<uint, CUnit> nFilteredUnitDic = null)
        {
            if (nTroopDic == null)
            {
                return null;
            }
            if (nTroopDic.Count <= 0)
            {
                return null;
            }

            // Lost HP is MaxHp minus CurHp, for example 100 - 40 = 60. In the lowest mode, a unit
            // at full health scores 0, so it wins unless a negative value appears.
            int nMaxValue = int.MinValue;
            CUnit rUnit = null;
            int nMinValue = int.MaxValue;

            foreach (KeyValuePair<uint, CTroop> kv in nTroopDic)
            {
                if (kv.Value != null && kv.Value.Camp != targetCamp)
                {
                    continue;
                }
                CTroop troop = kv.Value;
                foreach (KeyValuePair<uint, CUnit> unit in troop.UnitsMap)
                {
                    if (unit.Value.UnitIsDead() || unit.Value.Unit_Void() || unit.Value == null)
                    {
                        continue;
                    }
                    //过滤掉上一次选中的
                    if (nFilteredUnitDic != null && nFilteredUnitDic.ContainsKey(unit.Value.GetAttributeManager().GetUID()))
                    {
                        continue;
                    }
                    //总损失 
                    int tLostHp = unit.Value.GetAttributeManager().GetMaxHp() - unit.Value.GetAttributeManager().GetCurHp();
                    if (type == 0)
                    {
                        if (tLostHp > nMaxValue)
                        {
                            nMaxValue = tLostHp;
                            rUnit = unit.Value;
                        }
                    }
                    else
                    {
                        if (tLostHp < nMinValue)
                        {
                            nMinValue = tLostHp;
                            rUnit = unit.Value;
                        }
                    }
                }
            }
            return rUnit;
        }

        //找到当前部队中的任意一个士兵
        public static CUnit FindAnyActiveUnitByTroop(Dictionary<uint, CUnit> nUnitsMap)
        {
            if (nUnitsMap == null)
            {
                return null;
            }
            if (nUnitsMap.Count <= 0)
            {
                return null;
            }
            // Returns the first unit, in enumeration order, that is non-null, alive and for which
            // Activate() is true. No stat or distance is compared, and null is returned if no unit
            // qualifies.
            CUnit rUnit = null;
            Dictionary<uint, CUnit>.Enumerator enumerator = nUnitsMap.GetEnumerator();
            while (enumerator.MoveNext())
            {
                CUnit value = enumerator.Current.Value;
                if (value != null && !value.UnitIsDead() && value.Activate())
                {
                    rUnit = value;
                    break;
                }
            }
            return rUnit;
        }

        //找到距离最远的一个兵种,返回离我最远的士兵
        public static CUnit FindUnit_Farthest_Priority_leader(Dictionary<uint, CUnit> nUnitsMap, CUnit sender)
        {
            if (nUnitsMap == null)
            {
                return null;
            }
            if (nUnitsMap.Count <= 0)
            {
                return null;
            }
            if (sender == null)
            {
                return null;
            }
            // Two farthest candidates are kept: one among units whose FoeUnit_Leader is positive,
            // and one among units whose FoeUnit_Leader is zero.
            CUnit noAttrackerRUnit = null;
            CUnit attrackerRUnit = null;
            CUnit rUnit = null;

            //用于对比出最大距离
            float fAttrakerMaxDis = -1f;
            //用于对比出最大距离
            float fNoAttrakerMaxDis = -1f;

            //找到自己
            Vector3 selfPos = sender.gameObject.transform.position;

            foreach (KeyValuePair<uint, CUnit> temp in nUnitsMap)
            {

                // Dead and void units never become candidates, so the method returns null if every
                // unit is dead or void.
                if (temp.Value.UnitIsDead() || temp.Value.Unit_Void())
                {
                    continue;
                }

                CUnit tUnit = temp.Value;
                Vector3 targetPos = tUnit.gameObject.transform.position;
                // Copying the sender's height makes the distance horizontal: self (0,0,0) and
                // target (3,10,4) give 5, not about 11.2.
                targetPos.y = selfPos.y;
                float fDis = Vector3.Distance(selfPos, targetPos);

                // Units with a negative FoeUnit_Leader fall into neither group and can never be
                // returned.
                if (tUnit.GetAttributeManager().GetFoeUnit_Leader() > 0)
                {
                    if (fDis > fAttrakerMaxDis)
                    {
                        fAttrakerMaxDis = fDis;
                        attrackerRUnit = tUnit;
                    }
                }
                else if (tUnit.GetAttributeManager().GetFoeUnit_Leader() == 0)
                {
                    if (fDis > fNoAttrakerMaxDis)
                    {
                        fNoAttrakerMaxDis = fDis;
                        noAttrackerRUnit = tUnit;
                    }
                }
            }

            //优先选择攻击指挥官的士兵
            if (attrackerRUnit != null)
            {
                // A positive-group unit always wins over a zero-group unit, even one that is
                // farther away.
                rUnit = attrackerRUnit;
            }
            else if (noAttrackerRUnit != null)
            {
                rUnit = noAttrackerRUnit;
            }
            return rUnit;
        }

        public static CUnit FindUnit_Farthest(Dictionary<uint, CUnit> nUnitsMap, Vector3 nStartPos, Dictionary<uint, CUnit> nFilteredUnitDic = null)
        {
            if (nUnitsMap == null)
            {
                return null;
            }
            if (nUnitsMap.Count <= 0)
            {
                return null;
            }

            // The distance is measured from nStartPos with the height flattened. Starting at
            // float.MinValue means the first live, unfiltered unit is always taken, and a farther
            // one then replaces it.
            CUnit rUnit = null;
            //用于对比出最大距离
            float fMaxDis = float.MinValue;

            foreach (KeyValuePair<uint, CUnit> temp in nUnitsMap)
            {
                if (temp.Value.UnitIsDead() || temp.Value.Unit_Void())
                {
                    continue;
                }
                //过滤掉上一次选中的
                if (nFilteredUnitDic != null && nFilteredUnitDic.ContainsKey(temp.Value.GetAttributeManager().GetUID()))
                {
                    continue;
                }

                CUnit tUnit = temp.Value;
                Vector3 targetPos = tUnit.gameObject.transform.position;
                targetPos.y = nStartPos.y;
                float fDis = Vector3.Distance(nStartPos, targetPos);

                if (fDis > fMaxDis)
                {
                    fMaxDis = fDis;
                    rUnit = tUnit;
                }
            }
            return rUnit;
        }

        #endregion
        #region  Troop		选择部队
        //需求部队阵营
        public static bool Demanded_Troop_Camp(ref Dictionary<uint, CTroop> nTroopDic, int nCamp, Dictionary<uint, CTroop> nTroopObjDic)
        {
            // Adds every troop of nCamp to nTroopDic, keyed by its record's Tid. Dictionary.Add
            // throws if a Tid is already present, and nTroopObjDic must not be null.
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            while (tWaitEnum.MoveNext())
            {
                CTroopsData data = tWaitEnum.Current.Value.TroopsData_Record;
                if (data.Camp == nCamp)
                {
                    nTroopDic.Add(data.Tid, tWaitEnum.Current.Value);
                }
            }
            return true;
        }

        //获得该阵营下的任意一名在世的士兵
        public static bool Demanded_Troop_Camp_Random_Unit(ref CUnit nUnit, int nCamp, Dictionary<uint, CTroop> nTroopObjDic)
        {
            // break leaves only the inner loop, so the outer scan goes on through later troops.
            // nUnit ends as the first live unit of the last matching troop that has one, and it is
            // left unchanged if no troop has a live unit. Nothing is chosen at random.
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            while (tWaitEnum.MoveNext())
            {
                CTroop troop = tWaitEnum.Current.Value;
                if (troop.Camp == nCamp)
                {
                    foreach (KeyValuePair<uint, CUnit> temp in troop.UnitsMap)
                    {
                        if (!temp.Value.UnitIsDead() && !temp.Value.Unit_Void())
                        {
                            nUnit = temp.Value;
                            break;
                        }
                    }
                }
            }
            return true;
        }

        //需求部队最大攻击
        public static bool Demanded_Troop_Max_Atk(out uint tid, List<int> nTroopList, Dictionary<uint, CTroop> nTroopObjDic)
        {
            // Ids from the int list are cast to uint, and ids missing from nTroopObjDic are
            // ignored. A troop needs AttackValue above 0 to be picked, so tid stays 0 when none
            // does, even though the method returns true.
            tid = 0u;

            int nMaxValue = 0;
            for (int i = 0; i < nTroopList.Count; i++)
            {
                uint mtid = (uint)nTroopList[i];
                if (nTroopObjDic.ContainsKey(mtid))
                {
                    CTroop troop = nTroopObjDic[mtid];
                    CTroopsData data = troop.TroopsData_Record;
                    if (data.AttackValue > nMaxValue)
                    {
                        nMaxValue = data.AttackValue;
                        tid = data.Tid;
                    }
                }
            }
            return true;
        }
        public static bool Demanded_Troop_Max_Atk(out uint tid, int nCamp, Dictionary<uint, CTroop> nTroopObjDic)
        {
            // Same selection as the list overload, but the candidates are every troop in nCamp.
            // The first troop with the highest positive AttackValue wins.
            int nMaxValue = 0;
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            tid = 0u;
            while (tWaitEnum.MoveNext())
            {
                CTroopsData data = tWaitEnum.Current.Value.TroopsData_Record;
                if (data.Camp == nCamp)
                {
                    if (data.AttackValue > nMaxValue)
                    {
                        nMaxValue = data.AttackValue;
                        tid = data.Tid;
                    }
                }
            }
            return true;
        }
        public static bool Demanded_Troop_Max_Atk(out uint tid, int nCamp, Dictionary<uint, CTroop> nTroopObjDic, Dictionary<uint, CTroop> nFilteredTroopDic, uint nFilteredTid = 0u)
        {
            // This overload alone skips null troops. It also skips ids found in nFilteredTroopDic
            // and the single nFilteredTid.
            int nMaxValue = 0;
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            tid = 0u;
            while (tWaitEnum.MoveNext())
            {
                CTroop troop = tWaitEnum.Current.Value;
                if (troop == null)
                {
                    continue;
                }
                else
                {
                    CTroopsData data = tWaitEnum.Current.Value.TroopsData_Record;
                    if (data.Camp == nCamp)
                    {
                        if (nFilteredTroopDic != null && nFilteredTroopDic.ContainsKey(data.Tid))
                        {
                            continue;
                        }
                        // A non-zero nFilteredTid skips only the troop with that id.
                        if (nFilteredTid != 0 && data.Tid == nFilteredTid)
                        {
                            continue;
                        }

                        if (data.AttackValue > nMaxValue)
                        {
                            nMaxValue = data.AttackValue;
                            tid = data.Tid;
                        }
                    }
                }
            }
            return true;
        }
        //需求远程部队
        public static bool Demanded_Troop_Career_Long(ref List<int> nTroopList, int nCamp, Dictionary<uint, CTroop> nTroopObjDic, Dictionary<uint, CTroop> nFilteredTroopDic = null)
        {
            // Appends the Tid, cast to int, of each unfiltered troop in nCamp whose ArmyType is
            // LONG_1 or LONG_2. Existing list entries are kept, so duplicates are possible if the
            // list is reused.
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            while (tWaitEnum.MoveNext())
            {
                CTroopsData data = tWaitEnum.Current.Value.TroopsData_Record;
                if (data.Camp == nCamp)
                {
                    if (nFilteredTroopDic != null && nFilteredTroopDic.ContainsKey(data.Tid))
                    {
                        continue;
                    }
                    if (data.ArmyType == (int)Army_Type.LONG_1 || data.ArmyType == (int)Army_Type.LONG_2)
                    {
                        nTroopList.Add((int)data.Tid);
                    }
                }
            }
            return true;
        }
        //需求远程部队
        public static bool Demanded_Troop_Career_Long(ref Dictionary<uint, CTroop> nTroopDic, int nCamp, Dictionary<uint, CTroop> nTroopObjDic, Dictionary<uint, CTroop> nFilteredTroopDic = null)
        {
            // Same selection as the list overload, but it fills a dictionary keyed by Tid, where
            // Dictionary.Add throws on a Tid that is already present.
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            while (tWaitEnum.MoveNext())
            {
                CTroopsData data = tWaitEnum.Current.Value.TroopsData_Record;
                if (data.Camp == nCamp)
                {
                    if (nFilteredTroopDic != null && nFilteredTroopDic.ContainsKey(data.Tid))
                    {
                        continue;
                    }
                    if (data.ArmyType == (int)Army_Type.LONG_1 || data.ArmyType == (int)Army_Type.LONG_2)
                    {
                        nTroopDic.Add(data.Tid, tWaitEnum.Current.Value);
                    }
                }
            }
            return true;
        }
        //需求近战部队
        public static bool Demanded_Troop_Career_Near(ref List<int> nTroopList, int nCamp, Dictionary<uint, CTroop> nTroopObjDic, Dictionary<uint, CTroop> nFilteredTroopDic = null)
        {
            // Near troops are those with ArmyType NEAR, JINXI or NEAR_BOSS. Ids are appended to
            // the list as ints.
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            while (tWaitEnum.MoveNext())
            {
                CTroopsData data = tWaitEnum.Current.Value.TroopsData_Record;
                if (data.Camp == nCamp)
                {
                    if (nFilteredTroopDic != null && nFilteredTroopDic.ContainsKey(data.Tid))
                    {
                        continue;
                    }
                    if (data.ArmyType == (int)Army_Type.NEAR || data.ArmyType == (int)Army_Type.JINXI || data.ArmyType == (int)Army_Type.NEAR_BOSS)
                    {
                        nTroopList.Add((int)data.Tid);
                    }
                }
            }
            return true;
        }
        //需求近战部队
        public static bool Demanded_Troop_Career_Near(ref Dictionary<uint, CTroop> nTroopDic, int nCamp, Dictionary<uint, CTroop> nTroopObjDic, Dictionary<uint, CTroop> nFilteredTroopDic = null)
        {
            // Dictionary form of the near selection. A Tid already present in nTroopDic makes Add
            // throw.
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            while (tWaitEnum.MoveNext())
            {
                CTroopsData data = tWaitEnum.Current.Value.TroopsData_Record;
                if (data.Camp == nCamp)
                {
                    if (nFilteredTroopDic != null && nFilteredTroopDic.ContainsKey(data.Tid))
                    {
                        continue;
                    }
                    if (data.ArmyType == (int)Army_Type.NEAR || data.ArmyType == (int)Army_Type.JINXI || data.ArmyType == (int)Army_Type.NEAR_BOSS)
                    {
                        nTroopDic.Add(data.Tid, tWaitEnum.Current.Value);
                    }
                }
            }
            return true;
        }
        //需求防御部队
        public static bool Demanded_Troop_Defensive(ref List<int> nTroopList, int nCamp, Dictionary<uint, CTroop> nTroopObjDic, Dictionary<uint, CTroop> nFilteredTroopDic)
        {
            // Only ArmyType DEFENSE is collected. The filter has no default value here, but null
            // is accepted and disables filtering.
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            while (tWaitEnum.MoveNext())
            {
                CTroopsData data = tWaitEnum.Current.Value.TroopsData_Record;
                if (data.Camp == nCamp)
                {
                    if (nFilteredTroopDic != null && nFilteredTroopDic.ContainsKey(data.Tid))
                    {
                        continue;
                    }
                    if (data.ArmyType == (int)Army_Type.DEFENSE)
                    {
                        nTroopList.Add((int)data.Tid);
                    }
                }
            }
            return true;
        }

        //需求部队最大数兵种
        public static bool Demanded_Troop_Max_Amount(out uint tid, List<int> nTroopList, Dictionary<uint, CTroop> nTroopObjDic, Dictionary<uint, CTroop> nFilteredTroopDic = null)
        {
            // UnitCount must exceed 0 for a troop to be picked, so tid stays 0 when every listed
            // troop is empty, missing or filtered.
            tid = 0u;

            int nMaxValue = 0;
            for (int i = 0; i < nTroopList.Count; i++)
            {
                uint mtid = (uint)nTroopList[i];
                if (nTroopObjDic.ContainsKey(mtid))
                {
                    CTroop troop = nTroopObjDic[mtid];
                    CTroopsData data = troop.TroopsData_Record;
                    if (nFilteredTroopDic != null && nFilteredTroopDic.ContainsKey(data.Tid))
                    {
                        continue;
                    }
                    if (data.UnitCount > nMaxValue)
                    {
                        nMaxValue = data.UnitCount;
                        tid = data.Tid;
                    }
                }
            }
            return true;
        }
        public static bool Demanded_Troop_Max_Amount(out uint tid, int nCamp, Dictionary<uint, CTroop> nTroopObjDic, Dictionary<uint, CTroop> nFilteredTroopDic = null)
        {
            // Camp-based form of the largest-troop search. The first troop with the highest
            // positive UnitCount wins.
            int nMaxValue = 0;
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            tid = 0u;
            while (tWaitEnum.MoveNext())
            {
                CTroopsData data = tWaitEnum.Current.Value.TroopsData_Record;
                if (data.Camp == nCamp)
                {
                    if (nFilteredTroopDic != null && nFilteredTroopDic.ContainsKey(data.Tid))
                    {
                        continue;
                    }

                    if (data.UnitCount > nMaxValue)
                    {
                        nMaxValue = data.UnitCount;
                        tid = data.Tid;
                    }
                }
            }
            return true;
        }

        //需求部队种族 
        public static bool Demanded_Troop_Race(ref List<uint> tidList, int nCamp, Army_Race nArmy_Race, Dictionary<uint, CTroop> nTroopObjDic, Dictionary<uint, CTroop> nFilteredTroopDic = null)
        {
            // The troop's int Race is compared with the enum's numeric value. Matching Tids are
            // appended to tidList.
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            while (tWaitEnum.MoveNext())
            {
                CTroopsData data = tWaitEnum.Current.Value.TroopsData_Record;
                if (data.Camp == nCamp)
                {
                    if (nFilteredTroopDic != null && nFilteredTroopDic.ContainsKey(data.Tid))
                    {
                        continue;
                    }
                    if (data.Race == (int)nArmy_Race)
                    {
                        tidList.Add(data.Tid);
                    }
                }
            }
            return true;
        }

        //这一阵营下的随机一名，在世状态士兵
        public static CUnit Demanded_Troop_Random_Unit(int nCamp, Dictionary<uint, CTroop> nTroopObjDic)
        {
            // Uses the same scan as Demanded_Troop_Camp_Random_Unit: the result is the first live
            // unit of the last matching troop that has one, or null if none has.
            CUnit rUnit = null;
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            while (tWaitEnum.MoveNext())
            {
                CTroop troop = tWaitEnum.Current.Value;
                if (troop.Camp == nCamp)
                {
                    foreach (KeyValuePair<uint, CUnit> temp in troop.UnitsMap)
                    {
                        CUnit tUnit = temp.Value;
                        if (!tUnit.UnitIsDead() && !tUnit.Unit_Void())
                        {
                            rUnit = tUnit;
                            break;
                        }
                    }
                }
            }
            return rUnit;

        }

        //军衔  大于等于等级的军衔 军衔
        public static bool Demanded_Troop_MilitaryRank(ref List<int> uidList, int nCamp, MilitaryRank nMilitaryRank, Dictionary<uint, CTroop> nTroopObjDic)
        {
            // Lists the UID, cast to int, of each unit in nCamp whose Leader is at least the
            // numeric value of nMilitaryRank. No alive check is made, so dead units are included.
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            while (tWaitEnum.MoveNext())
            {
                CTroop troop = tWaitEnum.Current.Value;
                if (troop.Camp == nCamp)
                {
                    foreach (KeyValuePair<uint, CUnit> temp in troop.UnitsMap)
                    {
                        CUnit tUnit = temp.Value;
                        if (tUnit.GetAttributeManager().GetLeader() >= (int)nMilitaryRank)
                        {
                            uidList.Add((int)tUnit.GetAttributeManager().GetUID());
                        }
                    }
                }
            }
            return true;
        }
        //需求部队最大临时气血
        public static bool Demanded_Troop_Max_Hp(out uint tid, int nCamp, Dictionary<uint, CTroop> nTroopObjDic, Dictionary<uint, CTroop> nFilteredTroopDic)
        {
            // CtroopHp must exceed 0 to be picked, and the first troop with the highest value
            // wins.
            int nMaxValue = 0;
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            tid = 0u;
            while (tWaitEnum.MoveNext())
            {
                CTroopsData data = tWaitEnum.Current.Value.TroopsData_Record;
                if (data.Camp == nCamp)
                {
                    if (nFilteredTroopDic != null && nFilteredTroopDic.ContainsKey(data.Tid))
                    {
                        continue;
                    }
                    if (data.CtroopHp > nMaxValue)
                    {
                        nMaxValue = data.CtroopHp;
                        tid = data.Tid;
                    }
                }
            }
            return true;
        }
        //需求临时气血最小军队
        public static bool Demanded_Troop_Min_Hp(out uint tid2, int nCamp, Dictionary<uint, CTroop> nTroopObjDic, Dictionary<uint, CTroop> nFilteredTroopDic = null)
        {
            // nMaxValue actually holds the running minimum. Troops with CtroopHp of 0 or less are
            // excluded, so HP values 0, 30, 10 select the troop with 10.
            int nMaxValue = int.MaxValue;
            tid2 = 0u;
            Dictionary<uint, CTroop>.Enumerator tWaitEnum = nTroopObjDic.GetEnumerator();
            while (tWaitEnum.MoveNext())
            {
                CTroopsData data = tWaitEnum.Current.Value.TroopsData_Record;
                if (data.Camp == nCamp)
                {
                    if (nFilteredTroopDic != null && nFilteredTroopDic.ContainsKey(data.Tid))
                    {
                        continue;
                    }
                    if (data.CtroopHp < nMaxValue && data.CtroopHp > 0)
                    {
                        nMaxValue = data.CtroopHp;
                        tid2 = data.Tid;
                    }
                }
            }
            return true;
        }


        //距离最远的敌方部队---前提确保nUnitMap里都是攻击者；
        public static bool Demanded_Farthest_Troop(out uint tid2, Dictionary<uint, CUnit> nUnitMap, CUnit sender)
        {
            // Returns the troop id (TID) of the farthest live, non-void unit whose camp differs
            // from the sender's, measured horizontally. Starting at -1 lets a distance of 0
            // qualify, and tid2 stays 0 when no unit qualifies.
            float fMaxDis = -1;
            tid2 = 0u;
            //找到自己
            Vector3 selfPos = sender.gameObject.transform.position;
            Dictionary<uint, CUnit>.Enumerator tWaitEnum = nUnitMap.GetEnumerator();
            while (tWaitEnum.MoveNext())
            {
                CUnit tUnit = tWaitEnum.Current.Value;
                if (tUnit.GetAttributeManager().GetCamp() != sender.GetAttributeManager().GetCamp())
                {
                    if (!tUnit.UnitIsDead() && !tUnit.Unit_Void())
                    {
                        Vector3 targetPos = tUnit.gameObject.transform.position;
                        targetPos.y = selfPos.y;
                        float fDis = Vector3.Distance(selfPos, targetPos);
                        if (fDis > fMaxDis)
                        {
                            fMaxDis = fDis;
                            tid2 = tUnit.GetAttributeManager().GetTID();
                        }
                    }
                }
            }
            return true;
        }
        #endregion

    }

}
