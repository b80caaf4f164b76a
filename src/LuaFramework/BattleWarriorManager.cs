/*
 * Keeps one shared registry of soldier templates loaded from Lua tables, plus per-camp tallies of
 * how many instances of each battle model a fight needs. InitConfigs has to run first: it fills
 * WarriorDataDic, which GetWarriorData, UpdateWarriorDic and the Parse methods all read by mode
 * id. WarriorName_Load routes a corps' six soldier slots into the self, m_WarriorNameDic or
 * temporary tally and mirrors each change into AllWarriorNameDic, while the clean-up methods empty
 * the tallies and pass some model names to BattlePrefabManager's pool. ParseBaseCorpsInfo lays a
 * corps out as a flat unit array, and a Parse...UnitInfo method then fills each unit's stats, some
 * of them overriding health with data fetched from Lua.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public class BattleWarriorManager
    {
        /// <summary>
        /// Created eagerly when the class is first touched, and the constructor is private, so
        /// every caller shares this one instance and its dictionaries.
        /// </summary>
        private static readonly BattleWarriorManager _instance = new BattleWarriorManager();

        /// <summary>
        /// Allocates every collection up front, so the null checks in the other methods pass for
        /// each field from the start.
        /// </summary>
        private BattleWarriorManager()
        {
            m_WarriorDataDic = new Dictionary<int, UnitInfo>();
            slist = new List<int>();
            m_WarriorNameDic = new Dictionary<string, BattlePrefabResInfo>();
            m_SelfWarriorNameDic = new Dictionary<string, BattlePrefabResInfo>();
            m_AllWarriorNameDic = new Dictionary<string, BattlePrefabResInfo>();
            m_TmpWarriorNameDic = new Dictionary<string, BattlePrefabResInfo>();
        }

        public static BattleWarriorManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Model tally for camp 2, keyed by model name. Each value holds the model path, the needed
        /// count and a max count that includes three spare instances.
        /// </summary>
        private Dictionary<string, BattlePrefabResInfo> m_WarriorNameDic;
        public Dictionary<string, BattlePrefabResInfo> WarriorNameDic
        {
            get { return m_WarriorNameDic; }
        }

        /// <summary>
        /// Model tally for camp 1. Unlike the camp 2 and temporary tallies, it is cleared without
        /// passing its keys to the pool.
        /// </summary>
        private Dictionary<string, BattlePrefabResInfo> m_SelfWarriorNameDic;
        public Dictionary<string, BattlePrefabResInfo> SelfWarriorNameDic
        {
            get { return m_SelfWarriorNameDic; }
        }

        /// <summary>
        /// Total per model name over every camp. UpdateAllWarriorDic keeps it in step with the
        /// per-camp tallies; nothing writes it directly.
        /// </summary>
        private Dictionary<string, BattlePrefabResInfo> m_AllWarriorNameDic;
        public Dictionary<string, BattlePrefabResInfo> AllWarriorNameDic
        {
            get { return m_AllWarriorNameDic; }
        }

        /// <summary>
        /// Tally for any camp value other than 1 or 2.
        /// </summary>
        private Dictionary<string, BattlePrefabResInfo> m_TmpWarriorNameDic;
        public Dictionary<string, BattlePrefabResInfo> TmpWarriorNameDic
        {
            get { return m_TmpWarriorNameDic; }
        }

        /// <summary>
        /// Resets all four tallies. Only keys from the camp 2 and temporary tallies are passed to
        /// DestroyBattleObjectToPool; the self tally and the combined tally are just emptied.
        /// </summary>
        public void WarriorName_Clean()
        {
            if (m_WarriorNameDic != null)
            {
                foreach (var item in m_WarriorNameDic)
                {
                    // Pooling runs before Clear so the keys can still be enumerated, and the
                    // dictionary is not changed inside the loop, which would make the enumerator
                    // throw.
                    BattlePrefabManager.Instance.DestroyBattleObjectToPool(item.Key);
                }
                m_WarriorNameDic.Clear();
            }
            if (m_SelfWarriorNameDic != null)
            {
                m_SelfWarriorNameDic.Clear();
            }
            if (m_AllWarriorNameDic != null)
            {
                m_AllWarriorNameDic.Clear();
            }
            if (m_TmpWarriorNameDic != null)
            {
                foreach (var item in m_TmpWarriorNameDic)
                {
                    BattlePrefabManager.Instance.DestroyBattleObjectToPool(item.Key);
                }
                m_TmpWarriorNameDic.Clear();
            }
        }

        /// <summary>
        /// Clears the camp 1 tally and the combined tally together, so no camp 1 counts remain in
        /// the combined tally. Camp 2 and temporary contributions are dropped from the combined
        /// tally as well, while their own tallies are kept.
        /// </summary>
        public void ClearSelfWarriorNameDic()
        {
            if (m_SelfWarriorNameDic != null)
            {
                m_SelfWarriorNameDic.Clear();
            }
            if (m_AllWarriorNameDic != null)
            {
                m_AllWarriorNameDic.Clear();
            }
        }

        /// <summary>
        /// Dispatches by camp: 1 updates the self tally, 2 updates m_WarriorNameDic, and any other
        /// value (0, 3 or negative) updates the temporary tally. With operation true the corps'
        /// soldiers are added; with false they are subtracted from models already present.
        /// </summary>
        public void WarriorName_Load(ref BaseCorpsInfo info, bool operation, int camp)
        {
            if (camp == 1)
            {
                UpdateWarriorDic(ref m_SelfWarriorNameDic, ref info, operation);
            }
            else if (camp == 2)
            {
                UpdateWarriorDic(ref m_WarriorNameDic, ref info, operation);
            }
            else
            {
                UpdateWarriorDic(ref m_TmpWarriorNameDic, ref info, operation);
            }
        }

        /// <summary>
        /// Runs the same step for each of the six slots (five soldier slots and the summon slot)
        /// whose id is above zero. A model new to this tally is added with count equal to the
        /// slot's number and maxCount three higher. A model already present gets the signed number
        /// added to both counts, each clamped at zero. Each step is mirrored into the combined
        /// tally. Every slot id must be present in WarriorDataDic, because the GetWarriorData
        /// result is dereferenced without a null check.
        /// </summary>
        private void UpdateWarriorDic(ref Dictionary<string, BattlePrefabResInfo> warriorsInfoDic, ref BaseCorpsInfo info, bool operation)
        {
            // Spare instances added to maxCount when a model first appears: a slot of 10 gives
            // count 10 and maxCount 13.
            int warmCount = 3;
            if (info._soldier1 > 0)
            {
                UnitInfo warriorData = GetWarriorData((WarriorID)info._soldier1);
                // Entries are keyed by model name, not soldier id, so two slots or two corps that
                // share a model accumulate into one entry.
                if (!warriorsInfoDic.ContainsKey(warriorData._modeName))
                {
                    BattlePrefabResInfo dinfo = new BattlePrefabResInfo();
                    dinfo._modeName = warriorData._modeName;
                    dinfo._modePath = warriorData._path;
                    dinfo._count = info._value1;
                    dinfo._maxCount = info._value1 + warmCount;
                    warriorsInfoDic.Add(warriorData._modeName, dinfo);
                    // Passes the new entry on to the combined tally, which copies it if the model
                    // is new there and otherwise adds the signed amount.
                    UpdateAllWarriorDic(ref dinfo, info._value1 * (operation == false ? -1 : 1));
                }
                else
                {
                    BattlePrefabResInfo nowDataInfo = warriorsInfoDic[warriorData._modeName];
                    // Worked example: an entry at 10/13 minus a slot of 12 (operation false)
                    // becomes -2/1, and the clamp below leaves 0/1.
                    nowDataInfo._count += (info._value1 * (operation == false ? -1 : 1));
                    nowDataInfo._maxCount += (info._value1 * (operation == false ? -1 : 1));

                    nowDataInfo._count = nowDataInfo._count > 0 ? nowDataInfo._count : 0;
                    nowDataInfo._maxCount = nowDataInfo._maxCount > 0 ? nowDataInfo._maxCount : 0;

                    UpdateAllWarriorDic(ref nowDataInfo, info._value1 * (operation == false ? -1 : 1));
                }
            }
            // Same steps as slot 1, using _soldier2 and _value2.
            if (info._soldier2 > 0)
            {
                UnitInfo warriorData = GetWarriorData((WarriorID)info._soldier2);
                if (!warriorsInfoDic.ContainsKey(warriorData._modeName))
                {
                    BattlePrefabResInfo dinfo = new BattlePrefabResInfo();
                    dinfo._modeName = warriorData._modeName;
                    dinfo._modePath = warriorData._path;
                    dinfo._count = info._value2;
                    dinfo._maxCount = info._value2 + warmCount;
                    warriorsInfoDic.Add(warriorData._modeName, dinfo);
                    UpdateAllWarriorDic(ref dinfo, info._value2 * (operation == false ? -1 : 1));
                }
                else
                {
                    BattlePrefabResInfo nowDataInfo = warriorsInfoDic[warriorData._modeName];
                    nowDataInfo._count += (info._value2 * (operation == false ? -1 : 1));
                    nowDataInfo._maxCount += (info._value2 * (operation == false ? -1 : 1));

                    nowDataInfo._count = nowDataInfo._count > 0 ? nowDataInfo._count : 0;
                    nowDataInfo._maxCount = nowDataInfo._maxCount > 0 ? nowDataInfo._maxCount : 0;

                    UpdateAllWarriorDic(ref nowDataInfo, info._value2 * (operation == false ? -1 : 1));
                }
            }
            // Same steps, using _soldier3 and _value3.
            if (info._soldier3 > 0)
            {
                UnitInfo warriorData = GetWarriorData((WarriorID)info._soldier3);
                if (!warriorsInfoDic.ContainsKey(warriorData._modeName))
                {
                    BattlePrefabResInfo dinfo = new BattlePrefabResInfo();
                    dinfo._modeName = warriorData._modeName;
                    dinfo._modePath = warriorData._path;
                    dinfo._count = info._value3;
                    dinfo._maxCount = info._value3 + warmCount;
                    warriorsInfoDic.Add(warriorData._modeName, dinfo);
                    UpdateAllWarriorDic(ref dinfo, info._value3 * (operation == false ? -1 : 1));
                }
                else
                {
                    BattlePrefabResInfo nowDataInfo = warriorsInfoDic[warriorData._modeName];
                    nowDataInfo._count += (info._value3 * (operation == false ? -1 : 1));
                    nowDataInfo._maxCount += (info._value3 * (operation == false ? -1 : 1));

                    nowDataInfo._count = nowDataInfo._count > 0 ? nowDataInfo._count : 0;
                    nowDataInfo._maxCount = nowDataInfo._maxCount > 0 ? nowDataInfo._maxCount : 0;

                    UpdateAllWarriorDic(ref nowDataInfo, info._value3 * (operation == false ? -1 : 1));
                }
            }
            // Same steps, using _soldier4 and _value4.
            if (info._soldier4 > 0)
            {
                UnitInfo warriorData = GetWarriorData((WarriorID)info._soldier4);
                if (!warriorsInfoDic.ContainsKey(warriorData._modeName))
                {
                    BattlePrefabResInfo dinfo = new BattlePrefabResInfo();
                    dinfo._modeName = warriorData._modeName;
                    dinfo._modePath = warriorData._path;
                    dinfo._count = info._value4;
                    dinfo._maxCount = info._value4 + warmCount;
                    warriorsInfoDic.Add(warriorData._modeName, dinfo);
                    UpdateAllWarriorDic(ref dinfo, info._value4 * (operation == false ? -1 : 1));
                }
                else
                {
                    BattlePrefabResInfo nowDataInfo = warriorsInfoDic[warriorData._modeName];
                    nowDataInfo._count += (info._value4 * (operation == false ? -1 : 1));
                    nowDataInfo._maxCount += (info._value4 * (operation == false ? -1 : 1));

                    nowDataInfo._count = nowDataInfo._count > 0 ? nowDataInfo._count : 0;
                    nowDataInfo._maxCount = nowDataInfo._maxCount > 0 ? nowDataInfo._maxCount : 0;

                    UpdateAllWarriorDic(ref nowDataInfo, info._value4 * (operation == false ? -1 : 1));
                }
            }
            // Same steps, using _soldier5 and _value5.
            if (info._soldier5 > 0)
            {
                UnitInfo warriorData = GetWarriorData((WarriorID)info._soldier5);
                if (!warriorsInfoDic.ContainsKey(warriorData._modeName))
                {
                    BattlePrefabResInfo dinfo = new BattlePrefabResInfo();
                    dinfo._modeName = warriorData._modeName;
                    dinfo._modePath = warriorData._path;
                    dinfo._count = info._value5;
                    dinfo._maxCount = info._value5 + warmCount;
                    warriorsInfoDic.Add(warriorData._modeName, dinfo);
                    UpdateAllWarriorDic(ref dinfo, info._value5 * (operation == false ? -1 : 1));
                }
                else
                {
                    BattlePrefabResInfo nowDataInfo = warriorsInfoDic[warriorData._modeName];
                    nowDataInfo._count += (info._value5 * (operation == false ? -1 : 1));
                    nowDataInfo._maxCount += (info._value5 * (operation == false ? -1 : 1));

                    nowDataInfo._count = nowDataInfo._count > 0 ? nowDataInfo._count : 0;
                    nowDataInfo._maxCount = nowDataInfo._maxCount > 0 ? nowDataInfo._maxCount : 0;

                    UpdateAllWarriorDic(ref nowDataInfo, info._value5 * (operation == false ? -1 : 1));
                }
            }
            // The summon slot takes its count from _summonSoldierNum but is otherwise handled
            // exactly like the soldier slots.
            if (info._summonSoldier > 0)
            {
                UnitInfo warriorData = GetWarriorData((WarriorID)info._summonSoldier);
                if (!warriorsInfoDic.ContainsKey(warriorData._modeName))
                {
                    BattlePrefabResInfo dinfo = new BattlePrefabResInfo();
                    dinfo._modeName = warriorData._modeName;
                    dinfo._modePath = warriorData._path;
                    dinfo._count = info._summonSoldierNum;
                    dinfo._maxCount = info._summonSoldierNum + warmCount;
                    warriorsInfoDic.Add(warriorData._modeName, dinfo);
                    UpdateAllWarriorDic(ref dinfo, info._summonSoldierNum * (operation == false ? -1 : 1));
                }
                else
                {
                    BattlePrefabResInfo nowDataInfo = warriorsInfoDic[warriorData._modeName];
                    nowDataInfo._count += (info._summonSoldierNum * (operation == false ? -1 : 1));
                    nowDataInfo._maxCount += (info._summonSoldierNum * (operation == false ? -1 : 1));

                    nowDataInfo._count = nowDataInfo._count > 0 ? nowDataInfo._count : 0;
                    nowDataInfo._maxCount = nowDataInfo._maxCount > 0 ? nowDataInfo._maxCount : 0;

                    UpdateAllWarriorDic(ref nowDataInfo, info._summonSoldierNum * (operation == false ? -1 : 1));
                }
            }
        }

        /// <summary>
        /// Keeps AllWarriorNameDic as a per-model total over every camp. A model not yet present is
        /// copied from wInfo's current counts, clamped to zero, and offsetCount is not used. An
        /// existing model gets offsetCount added to both counts, clamped at zero. Example: camp 1
        /// first adds 10 of a model (10/13), which creates the combined entry at 10/13. Camp 2 then
        /// adds 4 of the same model, which creates 4/7 in its own tally and raises the combined
        /// entry to 14/17.
        /// </summary>
        private void UpdateAllWarriorDic(ref BattlePrefabResInfo wInfo, int offsetCount)
        {
            // Recreates the dictionary if the field was set to null, so the lookups below always
            // have a dictionary to work on.
            if (m_AllWarriorNameDic == null)
            {
                m_AllWarriorNameDic = new Dictionary<string, BattlePrefabResInfo>();
            }
            if (!m_AllWarriorNameDic.ContainsKey(wInfo._modeName))
            {
                // Stores a separate object, so later changes to the combined totals and to the
                // per-camp entry do not affect each other.
                BattlePrefabResInfo ainfo = new BattlePrefabResInfo();
                ainfo._modeName = wInfo._modeName;
                ainfo._modePath = wInfo._modePath;
                ainfo._count = wInfo._count;
                ainfo._maxCount = wInfo._maxCount;
                if (ainfo._count < 0) { ainfo._count = 0; }
                if (ainfo._maxCount < 0) { ainfo._maxCount = 0; }
                m_AllWarriorNameDic.Add(ainfo._modeName, ainfo);
            }
            else
            {
                BattlePrefabResInfo ainfo = m_AllWarriorNameDic[wInfo._modeName];
                ainfo._count += offsetCount;
                ainfo._maxCount += offsetCount;

                ainfo._count = ainfo._count > 0 ? ainfo._count : 0;
                ainfo._maxCount = ainfo._maxCount > 0 ? ainfo._maxCount : 0;
            }
        }

        /// <summary>
        /// Soldier templates keyed by mode id. InitConfigs fills it, and GetWarriorData and the
        /// Parse...UnitInfo methods read it. Those methods build new UnitInfo objects from the
        /// entries rather than editing them.
        /// </summary>
        private Dictionary<int, UnitInfo> m_WarriorDataDic;
        public Dictionary<int, UnitInfo> WarriorDataDic
        {
            get { return m_WarriorDataDic; }
        }

        ~BattleWarriorManager()
        {
        }

        /// <summary>
        /// Scratch list that every GetWarriorInfo call clears and refills with the nine skill ids.
        /// Because it is a shared field, overlapping GetWarriorInfo calls would overwrite each
        /// other's contents.
        /// </summary>
        private List<int> slist;
        /// <summary>
        /// Loads every soldier template from the Lua data manager into WarriorDataDic, but only
        /// while the dictionary is empty; a second call just logs and keeps the existing data.
        /// Returns false only if the dictionary is null, which the constructor prevents. Otherwise
        /// it returns true, even when no rows were loaded.
        /// </summary>
        public bool InitConfigs()
        {
            if (null == m_WarriorDataDic)
            {
                return false;
            }

            if (m_WarriorDataDic.Count <= 0)
            {
                // The Lua side returns a table, and the row count is read from its field spelled
                // "lenght", so the key must match that spelling exactly.
                object[] res = Util.CallMethod("BaseSoldierDataMgr", "FungetLength");
                LuaInterface.LuaTable luaTablelenght = (LuaInterface.LuaTable)res[0];
                int len = Util.GetLuaTableValue<int>(luaTablelenght, "lenght");

                // Rows are fetched with i + 1 because Lua table indices start at 1, so a length of
                // 3 fetches rows 1, 2 and 3.
                for (int i = 0; i < len; ++i)
                {
                    object[] res2 = Util.CallMethod("BaseSoldierDataMgr", "FunGetByIndex", i + 1);
                    LuaInterface.LuaTable tableInfo = (LuaInterface.LuaTable)res2[0];
                    int modeid = Util.GetLuaTableValue<int>(tableInfo, "id");
                    // Rows with an id of zero or below are skipped and never parsed.
                    if (modeid > 0)
                    {
                        UnitInfo info = new UnitInfo();
                        GetWarriorInfo(modeid, tableInfo, ref info);
                        // When an id repeats, the first row is kept and the later one is only
                        // logged.
                        if (!m_WarriorDataDic.ContainsKey(modeid))
                        {
                            m_WarriorDataDic.Add(modeid, info);
                        }
                        else
                        {
                            Debug.Log("---same m_WarriorDataDic id-------------");
                        }
                    }
                }
            }
            else
            {
                Debug.Log("---WarriorDataDic is init already------------");
            }

            return true;
        }

        /// <summary>
        /// Fills info from one Lua row and sorts its skills by kind. The hp and mp fields feed both
        /// the current and the maximum values, and atk, def and hp are also saved as base values.
        /// The nine skill ids always go into _skillList in slot order, zeros included. Only
        /// active-type and passive skills also go into the keyed dictionaries, each keyed by slot
        /// position 0 to 8. Always returns true.
        /// </summary>
        private bool GetWarriorInfo(int modeid, LuaInterface.LuaTable table, ref UnitInfo info)
        {
            info._modeid = modeid;

            info._name = Util.GetLuaTableValue<string>(table, "name");
            info._modeName = Util.GetLuaTableValue<string>(table, "modeName");
            info._path = Util.GetLuaTableValue<string>(table, "path");
            info._scriptName = Util.GetLuaTableValue<string>(table, "scriptName");
            info._speed = Util.GetLuaTableValue<float>(table, "speed");
            info._hp = Util.GetLuaTableValue<int>(table, "hp");
            info._maxHp = Util.GetLuaTableValue<int>(table, "hp");
            info._mp = Util.GetLuaTableValue<int>(table, "mp");
            info._maxMp = Util.GetLuaTableValue<int>(table, "mp");
            info._radius = Util.GetLuaTableValue<float>(table, "radius");
            info._height = Util.GetLuaTableValue<float>(table, "height");
            info._hpHeight = Util.GetLuaTableValue<float>(table, "hpHeight");
            info._attackDis = Util.GetLuaTableValue<float>(table, "attackDis");
            info._guardDis = Util.GetLuaTableValue<float>(table, "guardDis");
            info._atk = Util.GetLuaTableValue<int>(table, "atk");
            info._def = Util.GetLuaTableValue<int>(table, "def");
            info._mDef = Util.GetLuaTableValue<int>(table, "mDef");
            info._baseAtk = info._atk;
            info._baseDef = info._def;
            info._baseHp = info._hp;
            info._proportion = Util.GetLuaTableValue<int>(table, "proportion");
            info._scale = Util.GetLuaTableValue<float>(table, "scale");
            info._race = Util.GetLuaTableValue<int>(table, "race");
            info._fetter = Util.GetLuaTableValue<int>(table, "fetter");
            info._leader = Util.GetLuaTableValue<int>(table, "leader");
            info._utype = Util.GetLuaTableValue<int>(table, "utype");
            info._moveCollision = Util.GetLuaTableValue<int>(table, "moveCollision");
            info._stopCollision = Util.GetLuaTableValue<int>(table, "stopCollision");
            info._collisionRadius = Util.GetLuaTableValue<float>(table, "collisionRadius");
            info._baseBehaviorTree1 = Util.GetLuaTableValue<string>(table, "baseBehaviorTree1");
            info._baseBehaviorTree2 = Util.GetLuaTableValue<string>(table, "baseBehaviorTree2");
            info._ExtBehaviorTree1 = Util.GetLuaTableValue<string>(table, "ExtBehaviorTree1");
            info._ExtBehaviorTree2 = Util.GetLuaTableValue<string>(table, "ExtBehaviorTree2");
            info._ExtBehaviorTree3 = Util.GetLuaTableValue<string>(table, "ExtBehaviorTree3");
            info._AIScriptName = Util.GetLuaTableValue<string>(table, "AIScriptName");
            info._ProfessionalSkill = Util.GetLuaTableValue<int>(table, "ProfessionalSkill");
            int skill0 = Util.GetLuaTableValue<int>(table, "skill");
            int skill1 = Util.GetLuaTableValue<int>(table, "skill1");
            int skill2 = Util.GetLuaTableValue<int>(table, "skill2");
            int skill3 = Util.GetLuaTableValue<int>(table, "skill3");
            int skill4 = Util.GetLuaTableValue<int>(table, "skill4");
            int skill5 = Util.GetLuaTableValue<int>(table, "skill5");
            int skill6 = Util.GetLuaTableValue<int>(table, "skill6");
            int skill7 = Util.GetLuaTableValue<int>(table, "skill7");
            int skill8 = Util.GetLuaTableValue<int>(table, "skill8");
            info._skillList = new List<int>();
            info._skillList.Add(skill0);
            info._skillList.Add(skill1);
            info._skillList.Add(skill2);
            info._skillList.Add(skill3);
            info._skillList.Add(skill4);
            info._skillList.Add(skill5);
            info._skillList.Add(skill6);
            info._skillList.Add(skill7);
            info._skillList.Add(skill8);
            // If the ids add up to zero or less, as when every skill slot is 0, the method returns
            // early and both skill dictionaries stay null. Readers must therefore handle a null
            // _skillTreeDic and _passivitySkillTreeDic.
            int ssumi = skill0 + skill1 + skill2 + skill3 + skill4 + skill5 + skill6 + skill7 + skill8;
            if (ssumi <= 0)
            {
                return true;
            }
            slist.Clear();
            slist.Add(skill0);
            slist.Add(skill1);
            slist.Add(skill2);
            slist.Add(skill3);
            slist.Add(skill4);
            slist.Add(skill5);
            slist.Add(skill6);
            slist.Add(skill7);
            slist.Add(skill8);
            int sindex = 0;
            // sindex advances together with i, so it always equals the slot position: a key of 2
            // means the id came from the skill2 field.
            for (int i = 0; i < slist.Count; i++, ++sindex)
            {
                int sItem = slist[i];

                var sType = BattleSkillsManager.Instance.GetSkillType(sItem);
                // Example: if skill is 101 and reported as Initiative and skill2 is 205 and
                // reported as Passive, the result is _skillTreeDic {0: 101} and
                // _passivitySkillTreeDic {2: 205}. Ids whose type is neither kind are left out of
                // both.
                switch (sType)
                {
                    case SkillsType.Initiative:
                    case SkillsType.Initiative_Addition:
                    case SkillsType.Summon_Skill:
                    case SkillsType.forcibly:
                        {
                            // Each dictionary is created on first use, so a unit with passive
                            // skills but no active-type skill still has a null _skillTreeDic.
                            if (null == info._skillTreeDic)
                            {
                                info._skillTreeDic = new Dictionary<int, int>();
                            }
                            info._skillTreeDic.Add(sindex, sItem);
                        }
                        // continue skips the passive check below, so each id goes into at most one
                        // of the two dictionaries.
                        continue;
                }

                if (sType == SkillsType.Passive)
                {
                    if (null == info._passivitySkillTreeDic)
                    {
                        info._passivitySkillTreeDic = new Dictionary<int, int>();
                    }
                    info._passivitySkillTreeDic.Add(sindex, sItem);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the template for a mode id. It returns null when no templates are loaded or the
        /// id is unknown, so callers that dereference the result depend on InitConfigs having
        /// loaded that id.
        /// </summary>
        public UnitInfo GetWarriorData(WarriorID wid)
        {
            if (m_WarriorDataDic == null)
            {
                return null;
            }
            if (m_WarriorDataDic.Count <= 0)
            {
                return null;
            }
            if (m_WarriorDataDic.ContainsKey((int)wid))
            {
                return m_WarriorDataDic[(int)wid];
            }
            return null;
        }

        /// <summary>
        /// Expands a corps description into one UnitInfo per soldier, in contiguous blocks in slot
        /// order: slot 1 first, then slots 2 to 5, then the summons. Each unit records its mode id,
        /// its source slot in _stanceMarker, and whether it is a summon. For example, counts 3, 2,
        /// 0, 0, 0 with one summon give an array of 6: indices 0-2 have marker 1, 3-4 have marker
        /// 2, and index 5 has marker -1 with _summon 1. Stats are not filled here. Always returns
        /// true.
        /// </summary>
        public bool ParseBaseCorpsInfo(BaseCorpsInfo info, ref UnitSquareInfo unitSquareInfo)
        {
            // The array is sized to the sum of all six counts, so each loop below writes only its
            // own range and the last loop ends exactly at this total.
            int nFootmanCnt = info._value1 + info._value2 + info._value3 + info._value4 + info._value5 + info._summonSoldierNum;//总兵数
            int nEid = info._formation;//队形

            unitSquareInfo._units = new UnitInfo[nFootmanCnt];

            // nIndex marks the start of the next block. Each loop runs from it for that slot's
            // count, and then nIndex advances by the same count.
            int nIndex = 0;
            //基础兵种类 basecorpsinfo
            for (int i = nIndex; i < info._value1 + nIndex; ++i)
            {
                unitSquareInfo._units[i] = new UnitInfo();
                unitSquareInfo._units[i]._modeid = info._soldier1;
                unitSquareInfo._units[i]._stanceMarker = 0x1;
                unitSquareInfo._units[i]._numbering = info._type;
                unitSquareInfo._units[i]._race = info._race;
                unitSquareInfo._units[i]._summon = 0;
            }
            nIndex += info._value1;
            for (int i = nIndex; i < info._value2 + nIndex; ++i)
            {
                unitSquareInfo._units[i] = new UnitInfo();
                unitSquareInfo._units[i]._modeid = info._soldier2;
                unitSquareInfo._units[i]._stanceMarker = 0x2;
                unitSquareInfo._units[i]._numbering = info._type;
                unitSquareInfo._units[i]._race = info._race;
                unitSquareInfo._units[i]._summon = 0;
            }
            nIndex += info._value2;
            for (int i = nIndex; i < info._value3 + nIndex; ++i)
            {
                unitSquareInfo._units[i] = new UnitInfo();
                unitSquareInfo._units[i]._modeid = info._soldier3;
                unitSquareInfo._units[i]._stanceMarker = 0x3;
                unitSquareInfo._units[i]._numbering = info._type;
                unitSquareInfo._units[i]._race = info._race;
                unitSquareInfo._units[i]._summon = 0;
            }
            nIndex += info._value3;
            for (int i = nIndex; i < info._value4 + nIndex; ++i)
            {
                unitSquareInfo._units[i] = new UnitInfo();
                unitSquareInfo._units[i]._modeid = info._soldier4;
                unitSquareInfo._units[i]._stanceMarker = 0x4;
                unitSquareInfo._units[i]._numbering = info._type;
                unitSquareInfo._units[i]._race = info._race;
                unitSquareInfo._units[i]._summon = 0;
            }
            nIndex += info._value4;
            for (int i = nIndex; i < info._value5 + nIndex; ++i)
            {
                unitSquareInfo._units[i] = new UnitInfo();
                unitSquareInfo._units[i]._modeid = info._soldier5;
                unitSquareInfo._units[i]._stanceMarker = 0x5;
                unitSquareInfo._units[i]._numbering = info._type;
                unitSquareInfo._units[i]._race = info._race;
                unitSquareInfo._units[i]._summon = 0;
            }

            nIndex += info._value5;
            for (int i = nIndex; i < info._summonSoldierNum + nIndex; ++i)
            {
                unitSquareInfo._units[i] = new UnitInfo();
                unitSquareInfo._units[i]._modeid = info._summonSoldier;
                // Summons are marked with -1 instead of a slot number and flagged with _summon 1,
                // which the Parse...UnitInfo methods carry into the built unit.
                unitSquareInfo._units[i]._stanceMarker = -1;
                unitSquareInfo._units[i]._numbering = info._type;
                unitSquareInfo._units[i]._race = info._race;
                unitSquareInfo._units[i]._summon = 1;
            }

            nIndex += info._summonSoldierNum;

            // Squad-level fields are copied straight from the corps, and _space is always reset to
            // 0.
            unitSquareInfo._eid = nEid;
            unitSquareInfo._footmanCount = nFootmanCnt;
            unitSquareInfo._space = 0;
            unitSquareInfo._isuper = info._issuper;
            unitSquareInfo._armyType = info._type;
            unitSquareInfo._race = info._race;

            unitSquareInfo._troopLv = info._lev;
            unitSquareInfo._troopStar = info._star;
            unitSquareInfo._troopQuality = info._quality;
            return true;
        }

        /// <summary>
        /// Fills every unit from one shared template and scales it by the corps' monster formation
        /// parameters. After CopyTo, hp, maxHp, atk, def and mDef are set to the template value
        /// times the matching parameter, truncated toward zero by the int cast: hp 1000 with
        /// hpParam 1.5 gives 1500 for both hp and maxHp. maxHp is scaled from _hp, not from the
        /// template's _maxHp. nCorpsData and its baseMonsterFormationData must not be null.
        /// </summary>
        public bool ParseUnitInfo(ref UnitSquareInfo unitSquareInfo, UnitInfo info, CorpsData nCorpsData)
        {
            CorpsDataManager cdm = AppFacade.Instance.GetManager<CorpsDataManager>("CorpsDataManager");
            for (int i = 0; i < unitSquareInfo._units.Length; i++)
            {
                unitSquareInfo._units[i].CopyTo(info);
                unitSquareInfo._units[i]._hp = (int)(info._hp * nCorpsData.baseMonsterFormationData.hpParam);
                unitSquareInfo._units[i]._maxHp = (int)(info._hp * nCorpsData.baseMonsterFormationData.hpParam);
                unitSquareInfo._units[i]._atk = (int)(info._atk * nCorpsData.baseMonsterFormationData.atkParam);
                unitSquareInfo._units[i]._def = (int)(info._def * nCorpsData.baseMonsterFormationData.defParam);
                unitSquareInfo._units[i]._mDef = (int)(info._mDef * nCorpsData.baseMonsterFormationData.mdefParam);
            }
            return true;
        }

        /// <summary>
        /// Builds each unit's stats from its own template, looked up by the _modeid that
        /// ParseBaseCorpsInfo set; a mode id missing from WarriorDataDic makes the indexer throw
        /// KeyNotFoundException. When there is no corps id but corps data is given,
        /// UpdateUnitInfoCopyData adjusts the stats. Otherwise UpdateUnitInfo applies the camp,
        /// corps id and battle type. Always returns true.
        /// </summary>
        public bool ParseUnitInfo(ref UnitSquareInfo unitSquareInfo, int nCamp, int nCorpsId = 0, CorpsData nCorpsData = null,int nBattleType = 0)
        {
            CorpsDataManager cdm = AppFacade.Instance.GetManager<CorpsDataManager>("CorpsDataManager");
            for (int i = 0; i < unitSquareInfo._units.Length; i++)
            {
                // 创建一个特定不会销毁的模型信息 具体可以头顶血条等UI处理 只访问，不修改
                UnitInfo orgInfo = WarriorDataDic[unitSquareInfo._units[i]._modeid];
                // A new object is built from the template, so the adjustments below are made on it
                // and not on the shared entry in WarriorDataDic.
                UnitInfo unitInfo = new UnitInfo(orgInfo);
                // The summon flag that ParseBaseCorpsInfo set on the squad slot is carried over
                // before the stats are adjusted.
                unitInfo._summon = unitSquareInfo._units[i]._summon;
                if (nCorpsId <= 0 && nCorpsData != null)
                {
                    cdm.UpdateUnitInfoCopyData(ref unitSquareInfo, ref unitInfo, nCorpsData);
                }
                else
                {
                    cdm.UpdateUnitInfo(ref unitInfo, nCamp, nCorpsId, nBattleType);
                }
                unitSquareInfo._units[i].CopyTo(unitInfo);
                unitInfo = null;
            }
            return true;
        }

        /// <summary>
        /// 公会boss
        /// </summary>
        public bool ParseGuildBossUnitInfo(ref UnitSquareInfo unitSquareInfo, int nCamp, int nCorpsId = 0, CorpsData nCorpsData = null, int nBattleType = 0)
        {
            // Builds each unit as ParseUnitInfo does, then overrides its server id and health with
            // guild data fetched from Lua by the squad's _placeID. Four '#'-separated strings are
            // read as parallel lists, so entry j of each list belongs to the same soldier. Returns
            // false only when the Lua call returns null, and int.Parse throws on any item that is
            // not a number.
            var bm = UnityEngine.GameObject.Find("EnvironmentRoot/BattleRoot").GetComponent<BattleManager>();
            object[] datas = Util.CallMethod("GlobalFunc", "GetGuildCorpsInfo", unitSquareInfo._placeID);
            if (datas == null)
            {
                Debug.Log("find not battleDataTable data ");
                return false;
            }
            string soldierIdStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(datas[0], "soldierIdStr");
            string serverIdStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(datas[0], "serverIdStr");
            string remainHpStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(datas[0], "remainHpStr");
            string totalHpStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(datas[0], "totalHpStr");
            string[] soldierIdItems = soldierIdStr.Split('#');
            string[] remainHpItems = remainHpStr.Split('#');
            string[] serverIdItems = serverIdStr.Split('#');
            string[] totalHpItems = totalHpStr.Split('#');
            // Records list entries already given to a unit, so several units of the same model
            // take successive matching entries instead of all taking the first one.
            Dictionary<int,bool> checkTagDic = new Dictionary<int, bool>();

            CorpsDataManager cdm = AppFacade.Instance.GetManager<CorpsDataManager>("CorpsDataManager");
            for (int i = 0; i < unitSquareInfo._units.Length; i++)
            {
                UnitInfo orgInfo = WarriorDataDic[unitSquareInfo._units[i]._modeid];
                UnitInfo unitInfo = new UnitInfo(orgInfo);
                unitInfo._summon = unitSquareInfo._units[i]._summon;
                if (nCorpsId <= 0 && nCorpsData != null)
                {
                    cdm.UpdateUnitInfoCopyData(ref unitSquareInfo, ref unitInfo, nCorpsData);
                }
                else
                {
                    cdm.UpdateUnitInfo(ref unitInfo, nCamp, nCorpsId, nBattleType);
                }
                unitSquareInfo._units[i].CopyTo(unitInfo);

                // Example: soldier ids 11#11#12 with remaining hp 0#50#80. The first unit of model
                // 11 takes entry 0 and, because its hp is 0, gets _modeid 0. The second unit of
                // model 11 takes entry 1 with hp 50. A unit with no unclaimed match keeps the
                // values set by CopyTo.
                for (int j = 0; j < soldierIdItems.Length; j++)
                {
                    if (checkTagDic.ContainsKey(j)) { continue; }
                    if (int.Parse(soldierIdItems[j]) == orgInfo._modeid)
                    {
                        unitSquareInfo._units[i]._serverId = int.Parse(serverIdItems[j]);
                        unitSquareInfo._units[i]._hp = int.Parse(remainHpItems[j]);
                        unitSquareInfo._units[i]._maxHp = int.Parse(totalHpItems[j]);
                        // A unit with no remaining health stays in the array with mode id 0, so
                        // the array length still equals _footmanCount.
                        if (int.Parse(remainHpItems[j]) == 0)
                        {
                            unitSquareInfo._units[i]._modeid = 0;
                        }
                        checkTagDic.Add(j,true);
                        break;
                    }
                }
                unitInfo = null;
            }
            return true;
        }

        /// <summary>
        /// Builds each unit as ParseUnitInfo does, then overrides its health from one of two Lua
        /// sources: the player's own list for camp 1, or the battle list for any other camp. Each
        /// source is a set of '#'-separated strings read as parallel lists. Both are filtered to
        /// entries whose place or slot equals nCorpsData.PlaceID, so nCorpsData must not be null
        /// here despite its default. Always returns true.
        /// </summary>
        public bool ParseMagicBattleUnitInfo(ref UnitSquareInfo unitSquareInfo, int nCamp, int nCorpsId = 0, CorpsData nCorpsData = null, int nBattleType = 0)
        {
            // net data
            object[] datas = Util.CallMethod("GlobalFunc", "GetMagicBattleHp");
            string idStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(datas[0], "idStr");
            string hpStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(datas[0], "hpStr");
            string totalHpStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(datas[0], "totalHpStr");
            string slotStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(datas[0], "slotStr");
            string[] idItems = idStr.Split('#');
            string[] hpItems = hpStr.Split('#');
            string[] totalHpItems = totalHpStr.Split('#');
            string[] slotItems = slotStr.Split('#');
            List<int> allIds = new List<int>();
            List<int> allHp = new List<int>();
            List<int> allTotalHp = new List<int>();

            // bother self
            object[] selfDatas = Util.CallMethod("GlobalFunc", "GetSelfHp");
            string serverIdStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(selfDatas[0], "serverId");
            string hpRatioStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(selfDatas[0], "hpRatio");
            string placeStr = BattleSkillsManager.Instance.GetSkillInfo_Common_String(selfDatas[0], "place");
            string[] serverIdItems = serverIdStr.Split('#');
            string[] hpRatioItems = hpRatioStr.Split('#');
            string[] placeItems = placeStr.Split('#');
            List<int> selfAllIds = new List<int>();
            List<int> selfAllHpRatio = new List<int>();
            if (nCamp == 1)
            {
                // Splitting an empty string yields one empty item, so this check skips parsing
                // when the player list has no entries.
                if (placeItems[0] != string.Empty)
                {
                    for (int i = 0; i < placeItems.Length; i++)
                    {
                        // Keeps only the rows for this squad's place, in their original list
                        // order.
                        if (int.Parse(placeItems[i]) == nCorpsData.PlaceID)
                        {
                            selfAllIds.Add(int.Parse(serverIdItems[i]));
                            selfAllHpRatio.Add(int.Parse(hpRatioItems[i]));
                        }
                    }
                }
            }
            else
            {
                // Keeps the matching entries in list order, so the n-th match is later applied to
                // the n-th unit of the squad.
                for (int i = 0; i < slotItems.Length; i++)
                {
                    if (int.Parse(slotItems[i]) == nCorpsData.PlaceID)
                    {
                        allIds.Add(int.Parse(idItems[i]));
                        allHp.Add(int.Parse(hpItems[i]));
                        allTotalHp.Add(int.Parse(totalHpItems[i]));
                    }
                }
            }

            CorpsDataManager cdm = AppFacade.Instance.GetManager<CorpsDataManager>("CorpsDataManager");
            for (int i = 0; i < unitSquareInfo._units.Length; i++)
            {
                UnitInfo orgInfo = WarriorDataDic[unitSquareInfo._units[i]._modeid];
                UnitInfo unitInfo = new UnitInfo(orgInfo);
                unitInfo._summon = unitSquareInfo._units[i]._summon;
                if (nCorpsId <= 0 && nCorpsData != null)
                {
                    cdm.UpdateUnitInfoCopyData(ref unitSquareInfo, ref unitInfo, nCorpsData);
                }
                else
                {
                    cdm.UpdateUnitInfo(ref unitInfo, nCamp, nCorpsId, nBattleType);
                }
                unitSquareInfo._units[i].CopyTo(unitInfo);
                if (nCamp == 1)
                {
                    // Defaults to 1, full health, when no entry matches. An entry matches when its
                    // server id equals the unit's array index, and if several match, the last one
                    // wins.
                    int hpRatio = 1;
                    for (int j = 0; j < selfAllIds.Count; j++)
                    {
                        if (selfAllIds[j] == i)
                        {
                            hpRatio = selfAllHpRatio[j];
                        }
                    }
                    // A ratio of 0 gives the unit mode id 0. Any other ratio sets hp to the built
                    // hp times that integer ratio and maxHp to the built hp, so 1200 with ratio 1
                    // gives 1200/1200.
                    if (hpRatio == 0)
                    {
                        unitSquareInfo._units[i]._modeid = 0;
                    }
                    else
                    {
                        // The unit's array index also serves as its server id, the same value the
                        // entries were matched against above.
                        unitSquareInfo._units[i]._serverId = i;
                        unitSquareInfo._units[i]._hp = unitInfo._hp * hpRatio;
                        unitSquareInfo._units[i]._maxHp = unitInfo._hp;
                    }   
                }
                else
                {
                    // Example: five units with three matching entries of hp 0, 40 and 90. Unit 0
                    // gets mode id 0, units 1 and 2 get hp 40 and 90 with their totals as maxHp,
                    // and units 3 and 4 have no entry and get mode id 0.
                    if (allHp.Count <= i)
                    {
                        unitSquareInfo._units[i]._modeid = 0;
                        continue;
                    }
                    if (allHp[i] == 0)
                    {
                        unitSquareInfo._units[i]._modeid = 0;
                    }
                    else
                    {
                        unitSquareInfo._units[i]._serverId = allIds[i];
                        unitSquareInfo._units[i]._hp = allHp[i];
                        unitSquareInfo._units[i]._maxHp = allTotalHp[i];
                    }
                }
                unitInfo = null;
            }
            return true;
        }
    }
}
