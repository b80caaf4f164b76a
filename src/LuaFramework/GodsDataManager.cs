/*
 * Holds the hero roster sent in one network message: the current hero id, the main skill level,
 * one GodData per listed hero filled from config lookups, and a list of skill ids. GetGodSkillData
 * fills one reused GodSkillData object from BattleSkillsManager for the skill type it finds. Awake
 * registers the handler and keeps the object across scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    public partial class GodsDataManager : Manager
    {
        public GodsDataManager()
            : base()
        {
            _godsData = new Dictionary<int,GodData>();
            _skillsList = new List<int>();
        }

        int _curGodId = 0;
        public int CurGodId
        {
            get { return _curGodId; }
            set { _curGodId = value; }
        }

        int _mainSkillLv = 0;
        public int MainSkillLv 
        {
            get { return _mainSkillLv; }
            set { _mainSkillLv = value; }
        }

        public GodData GetGodCur()
        { 
            // Returns null when the current id has no entry, for example before any roster message
            // has arrived.
            if( _godsData != null && _godsData.ContainsKey(_curGodId) )
            {
                return _godsData[_curGodId];
            }
            return null;
        }

        public GodData GetGodDataById(int godId)
        {
            if (_godsData != null && _godsData.ContainsKey(godId))
            {
                return _godsData[godId];
            }
            return null;
        }

        void Awake()
        {
            Init();
        }

        private void Init()
        {
            EventManager.Instance.AddListener<NetMessageEvent>(350, onMsgGetGodsInfo);
            DontDestroyOnLoad(gameObject);
        }

        private void onMsgGetGodsInfo(NetMessageEvent EventData)
        {
            // Only a return code of 1 is processed.
            if(EventData != null && EventData.m_Retcode == 1 )
            {
                LitJson.JsonData jd = (LitJson.JsonData)EventData.m_Obj;
                LitJson.JsonData heroInfo = Util.GetJsonValue<LitJson.JsonData>(jd, "heroInfo");
                _curGodId = Util.GetJsonValue<int>(heroInfo, "curHero");
                _mainSkillLv = Util.GetJsonValue<int>(heroInfo, "mainSkillLv");
                ConfigManager configMgr = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");
                // The hero table is rebuilt on each message, but _skillsList is never cleared, so
                // skill ids from every message accumulate.
                _godsData.Clear();
                if (heroInfo["herosList"].IsArray)
                {
                    foreach (var hero in (IEnumerable)heroInfo["herosList"])
                    {
                        GodData god = new GodData();
                        int godId = int.Parse(hero.ToString());
                        god.GodId = godId;
                        // A hero missing from the config still gets an entry that carries only its
                        // GodId. The same applies to the Skill field when the skill lookup fails.
                        BaseHeroInfo herobase = configMgr.getBaseHeroInfoById(godId);
                        if( herobase != null )
                        {
                            god.passiveSkill = herobase.passiveSkill;
                            BaseHeroSkill curSkillBase = configMgr.getBaseHeroSkillById(herobase.skill);
                            if (curSkillBase != null)
                            {
                                god.Skill = curSkillBase.affectBattle;
                            }
                        }
                        // The indexer assignment means a repeated hero id overwrites the earlier
                        // entry instead of throwing.
                        _godsData[godId] = god;
                    }
                }
                if (heroInfo["skillsList"].IsArray)
                {
                    foreach (var skillId in (IEnumerable)heroInfo["skillsList"])
                    {
                        int nSkillId = int.Parse(skillId.ToString());
                        // Duplicate skill ids are skipped, with a linear search through the list.
                        if (!_skillsList.Contains(nSkillId))
                            _skillsList.Add(nSkillId);
                    }
                
                }
            }
        }

        public Dictionary<int, GodData> GetGodsData()
        {
            return _godsData;
        }

        public List<int> GetSkillList()
        {
            return _skillsList;
        }

        /// <summary>
        /// Every call returns the same instance after resetting it, so a result kept from an
        /// earlier call is overwritten. A skill that is neither active nor passive comes back in
        /// its reset state.
        /// </summary>
        public GodSkillData GetGodSkillData(int nBaseSkillId,int skillLv)
        {
            if (m_GodSkillData == null )
            {
                 m_GodSkillData = new GodSkillData();
            }
            else
            {
                m_GodSkillData.Init();
            }
            SkillsType type = BattleSkillsManager.Instance.GetSkillType(nBaseSkillId);
            if (type == SkillsType.Initiative )
            {
                BattleSequenceSkillInfo l_skillInfo = new BattleSequenceSkillInfo();
                BattleSkillsManager.Instance.GetSequenceSkillInfo(nBaseSkillId, ref l_skillInfo);
                // Adjusts the looked-up skill info for the requested level before its name,
                // description and cooldown are copied.
                BattleSkillsManager.Instance.UpdateSkillInfo(ref l_skillInfo, skillLv, 0, 0);
                m_GodSkillData.Name = l_skillInfo._name;
                m_GodSkillData.Des = l_skillInfo._des;
                m_GodSkillData.CD = l_skillInfo._cd;
                l_skillInfo = null;
            }
            else if (type == SkillsType.Passive)
            {
                BattleSequenceSkillInfo_Pas l_skillInfo = new BattleSequenceSkillInfo_Pas();
                BattleSkillsManager.Instance.GetSequencePassiveSkillInfo(nBaseSkillId, ref l_skillInfo);
                BattleSkillsManager.Instance.UpdateSkillPasInfo(ref l_skillInfo, skillLv, 0, 0);
                m_GodSkillData.Name = l_skillInfo._name;
                m_GodSkillData.Des = l_skillInfo._des;
                // Passive skills have no cooldown, so CD is set to 0.
                m_GodSkillData.CD = 0;
                l_skillInfo = null;
            }
            return m_GodSkillData;
        }
    }
}
