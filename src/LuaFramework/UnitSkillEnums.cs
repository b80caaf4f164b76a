// Names the unit classes (CUnit subclasses) use for skill data values. The values follow the
// units that spell the same checks with literals: cooldown type 6 means "the skill's own id",
// immune action 1 means "now", move type 5 is the sudden-strike move, campFlag/rect 0 mean
// "all"/"round".
namespace LuaFramework
{
    public enum CDTypeLimitation { CDMasterSID = 6 }
    public enum SkillsCDType { CommonCD = 6 }
    public enum CountDown { CT_OTHERCD = 6 }
    public enum CDCommonSkillsType { ForceCD = 6 }
    public enum CDType { Null = 0, CLEARCD_SID = 6, withOneself = 6, AlwaysIn = 6, BY_SKILLID = 6 }
    public enum SkillCDType { NORMAL = 6 }
    public enum ForceType { Skill_UID = 6 }
    public enum SkkillCDType { Independent = 6 }
    public enum CdType { SkillID = 6 }

    public enum ImmuneStatus { ImmuneStart = 1 }
    public enum ImmuneAction { Self = 1 }
    public enum ImmuneBufInfoAction { Now = 1 }

    /// <summary>Leader value of a unit (AttributeManager.GetLeader).</summary>
    public enum LeaderFlag { NormalSolider = 0, TroopAsLeader = 1 }
    public enum UnitType { Small_BOSS = 4 }

    /// <summary>A skill's move type (MoveType numbering where they meet).</summary>
    public enum CDragonKnightMove { Assault = 3, SuddenStrike = 5 }
    public enum SkillMoveType { Nothing = 0, PushAndPull = 5, RecoverHP = 20, ResurgenceStatus = 21 }
    public enum SkillsUseType { Leap = 4 }
    public enum SkillsMoveType { MoveWithoutCollisionFront = 3 }
    public enum PlayMoveSpeedType { ImmobilizeRun = 2, ImmobilizeWalk = 3, DisposableRun = 4, DisposableWalk = 5 }
    public enum ASMoveType { ToWard_DD = 1, ToTarget_WaitSkill = 2 }

    /// <summary>A skill's _uidExtType values (UidExtType numbering where they meet).</summary>
    public enum uidExt { Success = 1, End = 2 }
    public enum Logic { NewShowInTroop = 3 }
    public enum SkillPassivenessTypeExt { SuddenStrikeCallbackSuccess = 1, SuddenStrikeCallbackFaile = 2, Both = 3 }
    public enum BattleSkillExtType { Shield = 8 }
    public enum AdditionEffectType { AdditionEffectType_Domineering = 1 }

    /// <summary>Identifier filter of a passive result: ALL turns the check off.</summary>
    public enum PRIdentifiers { ALL = 0 }

    /// <summary>Target filters and shapes passed to the grid and skill-logic collectors.</summary>
    /// <summary>Plain int constants: some units pass them straight as int arguments.</summary>
    public static class TargetType { public const int ALL = 0; public const int Enemy = 0; }
    public enum BattleGridType { Normal = 0 }
    public enum CollectionType { CollectDestination = 0 }
    public enum enmCollectType { HeroMonster = 0 }
    public enum Force { Foe = 0 }
    public enum CommonDefinition { CAMP_FRIEND = 0 }
    public enum DirectionType { Round = 0 }
    public enum AngleType { InfiniteAngle = 0 }
    public enum StateType { UnSelect = 0 }
    public enum LockType { InDestinationBuff = 0 }

    /// <summary>Animation names of CTauren's two-part skills.</summary>
    public enum HUNTER_STATE { Skill, Skill_End, Skill_1, Skill_1_End }
}

namespace Assets.Scripts.UI.Tool
{
    public enum LeaderState { NULL = 0 }
    public enum AssistantState { NULL = 0 }
    public enum SCOPE_CAMP { A_REDCAMP = 0 }
    public enum CooldownType { Forbidden = 6 }
}

namespace CSProtocol
{
    /// <summary>Identifier passed to BufferManager.CleanAttribute (0: the default identifier).</summary>
    public enum StaticState { Common = 0 }
}

namespace SLua
{
    /// <summary>Plain int constants: CHellEvilSpirit passes them straight as int arguments.</summary>
    public static class Category { public const int Leader = 0; }
    public enum ExtendType { Harm_Skill = 7 }
}
