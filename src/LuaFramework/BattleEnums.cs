namespace LuaFramework
{
    /// <summary>
    /// Side of a unit: 1 is the player's side, 2 the enemy's (BattleOver's winning camp); the other
    /// names are the callers' aliases of these two.
    /// </summary>
    public enum Camp
    {
        nothing = 0,
        Self = 1, Player = 1, Own = 1, Friend = 1, Front = 1, Camp_Player = 1, Camp_Friend = 1,
        Enemy = 2, Camp_Enemy = 2, Rear = 2,
    }

    /// <summary>Unit status, mapped to an animation by StatusManager.GetActionName.</summary>
    public enum ROLE_STATE
    {
        Default, Idle, Stand, FightIdle, Show, Walk, Run, Born, Dead, Deaded, Victory, Fail, Roars, Knee,
    }

    /// <summary>Kind of the clip being played (StatusManager.GetAnimation).</summary>
    public enum ROLE_ANIMATION
    {
        Nothing, Attack, Skill, Skill_End, Transition,
    }

    public enum BattleEventsEnum
    {
        EUnitHpChange, ETroopDead, EKillUnit, EKillTroop, EUnitUseSkill,
    }

    public enum ConditionType
    {
        ForceConjure = 1, CooperateType = 2, ZoariumType = 3,
        Cooperate_Skill = CooperateType, Zoarium_Skill = ZoariumType,
    }

    public enum BATTLEFIGHT_TYPE
    {
        Harm, Assist,
    }

    /// <summary>Race of a troop, from a skill's auto location minus 100 or 200.</summary>
    public enum Army_Race
    {
        None = 0,
    }

    public enum CFormationType
    {
        Will, Line, Square, Rank, Circle, Surround,
    }

    public enum BattlePrivilegeBuffType
    {
        ENone, ESuddenStrikeExt, EGodSkillHarmAdd, ESelfMoraleAdd, EEnemyMoraleReduce, EHellCorpsBuff, EHumanCorpsBuff,
        EArtifactHarmAdd, EArtifactHarmReduce, EGodCD, EArtifactStartCD,
    }

    public enum BattleEndingConditionType
    {
        EndingCondition_CountDown = 1, EndingCondition_CountDown_MagicTower, EndingCondition_CountDown_Customization,
        EndingCondition_CountDown_Customization_1,
    }

    /// <summary>Index of a unit's behaviour tree in CUnit.m_arrayBehaviorTree; Length is the count. The numbers are
    /// the slots HeroBehaviorManager.Init gives each loaded tree (ExternalBehaviorTree.BehaviorTreeType).</summary>
    public enum BehaviorTreeType
    {
        Attack = 0, Skill = 1, SkillSword = 2, SkillDragonKnight = 3, SkillJump = 4, SuddenStrike = 5, Charm = 6, TDMode = 7,
        ChannelSkill = 8, SkillRaid = 9, Length = 10,
    }

    public enum MonsterType
    {
        Ordinary, Elite, Boss,
    }

    /// <summary>Troop kind by its numbering (AttributeManager.GetNumbering / ArmyType).</summary>
    public enum Army_Type
    {
        NEAR = 1, LONG_1, LONG_2, JINXI, NEAR_BOSS, DEFENSE, Army_Shoot, Army_Magic,
    }

    /// <summary>Where an area skill collects its targets from.</summary>
    public enum CollectionAnchors
    {
        Front,
        Center,
    }

    /// <summary>A skill's cdtype: 6 keeps the cooldown under the skill's own id (the unit classes test cdtype == 6).</summary>
    public enum SkillsCDtype
    {
        Morale = 6,
    }
}

namespace LuaFramework
{
    /// <summary>Camp of a summoned object: the attacking side is camp 1, the defending side camp 2.</summary>
    public enum ECampType
    {
        EAttack = 1,
        EDefence = 2,
    }

    /// <summary>A skill's _utype as the reports count it (SkillsType numbering).</summary>
    public enum UType
    {
        Initiative = 1,
        Passive_Skill = 2,
        Boss_Generals_Skill = 6,
    }

    /// <summary>A skill's _uidExtType values that take a privilege buff (UidExtType numbering).</summary>
    public enum Uid_AdvanceType
    {
        CLAN_DEBUFF = 10,
        GOD_ATK = 11,
        NO_ACTION = 12,
        FIXED = 13,
    }

    public enum Sattributes
    {
        MaxCrit = 150,
    }
}

namespace GALNETRA
{
    /// <summary>Camp damage multipliers of AttributeManager's damage formulas.</summary>
    public static class Menu
    {
        public const float DefMul = 1f;
        public const float AtkMul = 1f;
    }
}

namespace LuaFramework
{
    /// <summary>Who uses a skill whose resources are loaded outside a troop (passed as its leader value).</summary>
    public enum BattleBarrageEmitItemUseType
    {
        Ambush_Skill = 0,
    }

    /// <summary>_uidExtType of a skill that makes its targets immune to damage skill effects (after the UidExtType values).</summary>
    public enum BuffType
    {
        EImmuneDamageSkillEffect = 14,
    }
}

namespace LuaFramework
{
    /// <summary>Slot of a value in UnitAttributeManager's attribute array (0 to 199).</summary>
    public enum Attribute
    {
    }
}
