namespace LuaFramework
{
    /// <summary>Tags HeroAI reads from a skill's _utype (the SkillsType numbering).</summary>
    public enum SkillTag
    {
        /// <summary>A forcible skill: still used while the unit is controlled (unmovable, silenced...).</summary>
        Mailed = SkillsType.forcibly,
    }

    /// <summary>When a sequence skill fires: the values of its _conditionType. The cooperate and combined
    /// (zoarium) kinds share ConditionType's numbers, since both read the same field.</summary>
    public enum Battle_SequenceSkillTimingType
    {
        CooperateTimeCooperator = ConditionType.CooperateType,
        ZoariumTimeCooperator = ConditionType.ZoariumType,
        SkillCount = 4,
        AttackTimes = 5,
        Death = 6,
        DefenceTimes = 7,
        HpChangeSelf = 8,
        HpReduceRate = 9,
        HpLessThanLimitOne = 10,
    }

    /// <summary>How a sequence skill moves its caster (_moveType); 0, the value of a skill without one, is no move.</summary>
    public enum Battle_SequenceSkillMoveType
    {
        NoMove = 0,
    }

    /// <summary>Battle type numbers as BattleResourcesManager.BattleType holds them (the MENU_BATTLE_TYPE numbering).</summary>
    public static class BattleType
    {
        /// <summary>The eight-boss attack/defence battle: the one number MENU_BATTLE_TYPE leaves free.</summary>
        public const int Type_EightBoss = 6;
        public const int TDMode = (int)MENU_BATTLE_TYPE.TYPE_TDMode;
    }
}

namespace ProtoObject
{
    /// <summary>Camp numbers of an attack/defence battle: the attacker is camp 1, the defender camp 2.</summary>
    public enum CampType
    {
        Camp_Attack = 1,
        Camp_Defence = 2,
    }
}
