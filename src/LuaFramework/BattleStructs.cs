namespace LuaFramework
{
    /// <summary>A unit's hp/mp/morale/crit/miss as last shown, and the change since (CUnit, UIPanelManager).</summary>
    public struct BaseUnitInfoStruct
    {
        public int b_hp;
        public int b_mp;
        public int b_morale;
        public bool b_crit;
        public bool b_miss;
    }

    /// <summary>Taunt status and the unit the taunted unit must attack.</summary>
    public struct TauntStruct
    {
        public bool mIsTauntStatus;
        public CUnit mTauntTarget;
    }

    /// <summary>Charges that cancel a killing hit bigger than m_deadly_Value.</summary>
    public struct DeadlyStruct
    {
        public int m_deadly;
        public int m_deadly_Value;
    }

    public struct BattlePrivilegeBuffDataStruct
    {
        public int mGodReduceCDTime;
    }

    public struct Burn_Struct
    {
        public int m_Layer;
        public int m_MaxLayer;
        public float m_Multiple;
    }

    public struct Crit_Common_Satisfy
    {
        public bool m_Crit_Common_Satisfy;
        public int m_Crit_Common_Satisfy_Count;
    }

    public struct DamnationStruct
    {
        public int m_buffLayers;
        public int m_buffMaxLayers;
    }

    public struct Atk_Speed_Ext_Struct
    {
        public string m_key;
        public int m_count;
        public int m_MaxCount;
    }

}
