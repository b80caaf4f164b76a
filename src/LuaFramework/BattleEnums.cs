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
    }

    public enum SkillsCDtype
    {
        Morale,
    }
}
