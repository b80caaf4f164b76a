using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    // What CunitBase.init's stage block (LF/CunitBase.cs) reads and writes besides the unit state.
    public partial class CunitBase
    {
        public float m_cureMod;
        public float m_greatMod;
        public float m_hidden_Mod;
        public bool m_HiddenOpen;
        public int m_reject;
        public int m_war_attr_max_and_min;
        public string m_NameForShowHP;
        public int m_Camp;
        public int m_type;
        public int m_soliderType;
        public int m_placeType;
        public int m_power_ext;
        public int m_magic_ext;
        public int m_def_ext;
        public int m_mdef_ext;
        public int m_battleUnitId;
        public int basePhysicalHurt;
        public int baseMagicHurt;
        public int baseEssence;
        public int baseMind;
        public int baseSkill;
        public int baseDef;
        public int baseMagicDef;
        public int dramaHp;
        public int controlStatus;
        public int checkCamp;
        public UnitGUI mGUIHp;
        public UnitGUI mGUIStatus;

        static readonly Dictionary<int, HashSet<uint>> s_occupationSkillUnits = new Dictionary<int, HashSet<uint>>();

        /// <summary>Units holding an exclusive (occupation) skill in this unit's camp.</summary>
        public HashSet<uint> ReturnOccupationSkill()
        {
            HashSet<uint> units;
            if (!s_occupationSkillUnits.TryGetValue(checkCamp, out units))
            {
                units = new HashSet<uint>();
                s_occupationSkillUnits.Add(checkCamp, units);
            }
            return units;
        }

        /// <summary>The exclusive-skill control is on while another unit of the camp holds such a skill.</summary>
        public void checkOccupationStatusByCamp(int camp)
        {
            HashSet<uint> units;
            DuZhanControlStatus = s_occupationSkillUnits.TryGetValue(camp, out units) && units.Count > 0;
        }
    }

    /// <summary>A unit's overhead health bar or status icons, as the stage block toggles them.</summary>
    public class UnitGUI
    {
        public bool Visual = true;
        public readonly List<string> statusIcons = new List<string>();

        public void StatusClear()
        {
            statusIcons.Clear();
        }
    }

    /// <summary>Per-unit runtime overrides (by sidyUid) of whether the health bar is hidden.</summary>
    public class BattleNeedPlayCtor
    {
        public class HideForRT
        {
            public bool HideHpByRunTimeOnBuf;
        }

        public readonly Dictionary<int, HideForRT> hideForRT = new Dictionary<int, HideForRT>();

        public HideForRT ReturnHideForRT(int sidyUid)
        {
            HideForRT entry;
            return hideForRT.TryGetValue(sidyUid, out entry) ? entry : null;
        }
    }

    public partial class BattleManager
    {
        public LBManager lbMgr = new LBManager();
        public BattleNeedPlayCtor m_BattleNeedPlayCtor = new BattleNeedPlayCtor();

        /// <summary>The battle manager of the running battle scene, found as the other battle classes find it.</summary>
        public static BattleManager instance
        {
            get { return GameObject.Find("EnvironmentRoot/BattleRoot").GetComponent<BattleManager>(); }
        }

        /// <summary>The name shown over a unit's health bar: its own name.</summary>
        public string ReturnFormCamp(string unitName)
        {
            return unitName;
        }

        /// <summary>A support unit joined: count it among the battle's support units.</summary>
        public void SetUnitStatus()
        {
            mSupportUnitCount++;
        }

        public int mSupportUnitCount;
    }
}
