using System.Collections.Generic;

namespace LuaFramework
{
    /// <summary>
    /// The part of CorpsDataManager that fills the battle carriers (UnitSquareInfo, UnitInfo) and
    /// reads the battle tables (skills, soldiers).
    /// </summary>
    public partial class CorpsDataManager
    {
        /// <summary>
        /// Name and description of a troop skill at a level: the troop's own skill when it has one,
        /// else its front-rank skill, else its back-rank skill.
        /// </summary>
        public CorpsSkillData getCorpsSkillData(int corpsSkillLv, int corpsLv, int corpsSkillID_Front, int corpsSkillID_Back, int corpsSkillID_Self)
        {
            int sid = corpsSkillID_Self != 0 ? corpsSkillID_Self : (corpsSkillID_Front != 0 ? corpsSkillID_Front : corpsSkillID_Back);
            if (sid == 0)
                return null;
            CorpsSkillData data = new CorpsSkillData();
            data.BaseId = sid;
            BattleSequenceSkillInfo info = new BattleSequenceSkillInfo();
            if (BattleSkillsManager.Instance.GetSequenceSkillInfo(sid, ref info))
            {
                BattleSkillsManager.Instance.UpdateSkillInfo(ref info, corpsSkillLv, 0, 0);
                data.Name = info._name;
                data.Des = info._des;
            }
            return data;
        }

        /// <summary>Each unit's hp from the battle report, unit by unit in place order.</summary>
        public void UpdateUnitSquareInfo_Hp(ref UnitSquareInfo unitSquareInfo, Report_Troop troop, int battleType)
        {
            List<Report_Unit> units = troop.getSoldierList();
            for (int i = 0; i < unitSquareInfo._units.Length && i < units.Count; i++)
            {
                unitSquareInfo._units[i]._hp = units[i]._curHp;
            }
        }

        /// <summary>The unit takes its troop's camp and the troop's skill levels (target is the troop).</summary>
        public void UpdateUnitInfoCopyData(ref UnitSquareInfo unitSquareInfo, ref UnitInfo unitInfo, CorpsData target)
        {
            unitInfo._camp = unitSquareInfo._camp;
            SetUnitSkillLevels(unitInfo, target);
        }

        /// <summary>
        /// The unit of a troop given by id (the player's own for camp 1, else the enemy's) takes
        /// the camp and the troop's skill levels; an unknown troop leaves the skill levels alone.
        /// </summary>
        public void UpdateUnitInfo(ref UnitInfo unitInfo, int camp, int corpsId, int battleType = 0)
        {
            unitInfo._camp = camp;
            CorpsData corps = camp == (int)Config_BattleCamp.DEFAULTCAMP ? getCorpsDataById(corpsId) : getEnemyCorpsDataById(corpsId);
            if (corps != null)
                SetUnitSkillLevels(unitInfo, corps);
        }

        static void SetUnitSkillLevels(UnitInfo unitInfo, CorpsData corps)
        {
            if (unitInfo._skillList == null)
                return;
            // Levels by skill id go to _skillInfoExtDic (what InitSkillTree reads); _skillTreeDic
            // maps slot to skill id and stays as the soldier table gave it.
            if (unitInfo._skillInfoExtDic == null)
                unitInfo._skillInfoExtDic = new Dictionary<int, int>();
            for (int i = 0; i < unitInfo._skillList.Count; i++)
            {
                unitInfo._skillInfoExtDic[unitInfo._skillList[i]] = corps.GetSkillLv(i + 1);
            }
        }

        /// <summary>
        /// Pools the show model of each of the player's troops (its first soldier's model), so the
        /// troop screens take them from GetPoolObject instead of loading them.
        /// </summary>
        public void preloadCorpsShowModelTemp()
        {
            ConfigManager config = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");
            foreach (CorpsData corps in m_CorpsDataDic.Values)
            {
                BaseCorpsInfo info = config.getBaseCorpsConfigId(corps.BaseId);
                UnitInfo soldier;
                if (info != null && BattleWarriorManager.Instance.WarriorDataDic.TryGetValue(info._soldier1, out soldier)
                    && !string.IsNullOrEmpty(soldier._path) && !m_poolNameMap.ContainsKey(soldier._path))
                {
                    CreateObjPool(soldier._path, soldier._path, 1, 1);
                }
            }
        }
    }
}
