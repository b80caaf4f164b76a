using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Members take implicit values counting from zero, so inserting one in the middle shifts every
    /// later value.
    /// </summary>
    public enum ReourceShowType
    {
        None,
        UpDownMove,
    }
    /// <summary>
    /// Values are explicit and sparse, with gaps between 78 and 95, 103 and 148, and 188 and 200,
    /// so new members need an unused number stated explicitly.
    /// </summary>
    public enum SAttribute
    {
        Nothing = 0,                                        //无
        ATK = 1,                                        //攻击力
        DEF = 2,                                        //防御力
        HP = 3,                                         //HP
        MP = 4,                                         //MP
        ATKSpeed = 5,                                   //攻击速度
        MoveSpeed = 6,                                  //移动速度
        Faint = 7,                                      //昏迷
        HP_With_ATK = 8,                                //吸血效果/仅来自/自身作用/己方
        IMPACT = 9,                                     //百分比减伤
        Crit = 10,                                      //暴击伤害
        Parry = 11,                                     //格挡
        Dodge = 12,                                     //闪避
        HP_With_ATK_Opp = 13,                           //吸血效果/仅来自/自身作用/对方
        Attract = 14,                                   //吸引
        Forbidden_Magic = 15,                           //沉默状态
        Shield_Real = 16,                               //护盾
        Discount_Harm = 17,                             //伤害减免 
        HP_Cur = 18,                                    //当前血量
        MP_Cur = 19,                                    //当前魔法
        Levitate = 20,                                  //浮空状态
        UpdateSenderStatus = 21,                        //召唤类型状态set
        HP_Suck = 22,                                   //生命虹吸
        To_Assault = 23,                                //闪动靠近
        StrikeTofly = 24,                               //击飞状态
        BreakIn = 25,                                   //破防状态
        Remove_SbuffCategory_Harm = 26,                 //移除负面状态
        Remove_SbuffCategory_Assist = 27,               //移除正面状态
        ATK_LODIS_DOUBEL = 28,                          //增加远距离伤害
        Jump = 29,                                      //瞬移状态
        Damnation = 30,                                 //诅咒状态
        Damnation_Additional_Harm = 31,                 //诅咒额外增伤
        Skill_Crit_With_Damnation = 32,                 //诅咒额外暴击伤害
        SuddenStrike = 33,                              //隐身状态
        CleanAttributeByIdentifiers = 34,               //清除属性列表
        HurtDiminishing = 35,                           //近战减伤
        Charm = 36,                                     //魅惑状态
        BacktrikeHarm = 37,                             //背后一击伤害加成
        BacktrikeStatue = 38,                           //背后一击状态
        TigersHarmCountStatus = 39,                     //伤害计数状态
        HP_Loss = 40,                                   //单位减少血量
        MP_Loss = 41,                                   //单位减少魔法
        ADD_Harm_By_Anemia = 42,                        //按生命虚弱层数增伤
        ADD_Harm_By_Sequelae_Count = 43,                //按重伤层数增伤       /自身作用
        Skill_Crit_With_Sequelae = 44,                  //按重伤层数增加暴击
        HP_With_ATK_And_Distance = 45,                  //吸血效果/仅来自/自身作用/对方/普攻技能且长距离生效
        Strangle_With_Percent_Hp = 46,                  //溺毙；根据目标maxhp基础值，布值
        UpdateSenderUseUid = 47,                        //召唤类型Uid set
        HP_With_ATK_By_Morale = 48,                     //按士气值影响吸血
        CleanSuddenStrikeStatus = 49,                   //移除单位身上的所有隐身
        Binding = 50,                                   //捆绑
        Dodge_WithLong_Distance_Warrior = 51,         //对远程职业额外闪避
        DwarfHarmCountStatus = 52,                      //差异化小怪
        HitRate = 53,                                   //命中 
        CritValue = 54,                                 //暴击值
        CritHarm = 55,                                  //暴击伤害
        SkilCdCut = 56,                                 //技能CD减免
        Taunt = 57,                                     //嘲讽状态
        HP_With_ATK_By_TargetCount = 58,                //吸血效果/仅来自/自身作用/对方/按照作用单位数量 提升吸血
        HP_With_ATK_Condition_Attribute = 59,           //吸血效果/仅来自/自身作用/对方/判断对方是否携带指定属性
        HP_With_ATK_Condition_Sequelae = 60,            //吸血效果/仅来自/自身作用/对方/判断对方是否携带指定后遗症  除开子弹类型技能
        HP_With_ATK_Condition_BuffType = 61,            //吸血效果/仅来自/自身作用/对方/判断对方是否携带指定SBuffType状态  不推荐
        SkillMaxCdCut = 62,                             //减少技能Cd时间
        MaxHpChange = 63,                               //改变最大hp属性值
        HP_With_ATK_Condition_HPPecent = 64,            //吸血效果/仅来自/自身作用/对方/半分吸血
        AttributeCallback = 65,                         //攻击时判定条件几率状态
        UidExtType_Before_sAttribute = 66,              //受击前回调next属性
        SetCurHp = 67,                                   //设置当前hp
        SkillDamageOffset_Attribute = 68,               //技能(按属性区分)伤害修正
        ATKAttributeModify = 69,                        //攻击属性修改
        PhySuckBlood_Attribute = 70,                    //物理吸血属性
        HP_With_ATK_EXT = 71,                           //吸血效果/仅来自/自身作用/对方 额外
        ConditionBuffBlindness = 72,                    //触发BUFF失明
        To_Raid = 73,                                   //突袭(移动 前放技能)
        Dodge_WithNear_Distance_Warrior = 74,           //对近程职业额外闪避
        MDEF = 75,                                      //魔防
        GhostStatus = 76,                               //虚化
        HP_With_ATK_Ext_By_Hp_Percent = 77,             //吸血效果 根据伤害判断百分比加深
        CritHarmExt = 78,                               //隐藏属性-普通技能附加伤害
        /// <summary>
        /// Fear jumps to 95, leaving 79 to 94 unused; anything that indexes by this value must
        /// allow for the gap.
        /// </summary>
        Fear = 95,                                      //恐惧状态
        Deepne_Bleed_With_Harm = 100,                   //深度出血 /流血类debuff状态
        Feed = 101,                                     //喂食状态
        Feed_Additional_Harm = 102,                     //增伤
        Burn = 103,                                     //灼烧
        HP_With_ATK_By_Skill_Ext = 148,                 //吸血效果/仅来自/自身作用/对方/按照cast技能 提升吸血 独立于 58
        Crit_Common_Satisfy = 149,                      //普通攻击达成条件
        Crit_Common = 150,                              //普通暴击不计入暴击率
        Morale = 151,                                   //士气设置
        HP_With_ATK_By_Skill = 160,                     //吸血效果/仅来自/自身作用/对方/按照cast技能 提升吸血
        Focus_Gold = 161,                                 //聚焦-金
        Focus_Additional_Status = 162,                    //聚焦-状态
        Focus_Silver = 163,                                //聚焦-木
        Invincible = 180,                               //无敌状态
        Remove_SbuffCategory_Harm_Higher = 181,         //高级驱散：移除指定id的负面状态
        Hide_Blood_Slot = 182,                          //隐藏血条
        Unit_Hide = 183,                                //单位隐藏     ai层面  为unit.enabled = state setactive效果一致  外加Trigger
        Cooperate = 184,                                //协助关联
        Unit_Dead = 185,                                //单位死亡
        AssignedDamagePercent = 188,                    //分担伤害百分比
        Tipsy = 200,                                     //小鸡醉酒
        /// <summary>
        /// Strengthen_Flame and ADD_Cure_Value have no explicit value, so they follow Tipsy as 201
        /// and 202; moving Tipsy moves both.
        /// </summary>
        Strengthen_Flame ,                              //火焰加强
        ADD_Cure_Value                                     //加强治疗
    }

    //召唤类型状态
    public enum SummonedObjectType
    {
        Nothing,
        SummonedObjectType_Weapon,
        SummonedObjectType_Human,
        SummonedObjectType_EnergyBall,
        SummonedObjectType_Unit,
        Weapon = SummonedObjectType_Weapon, EnergyBall = SummonedObjectType_EnergyBall, Unit = SummonedObjectType_Unit,
    }
    /// <summary>
    /// Nothing is the only member declared, so zero is the only named value.
    /// </summary>
    public enum PassiveConditionsType
    {
        Nothing = 0,       //空
    }
    //被动buff的set函数才可调用self类变量
    public enum PassiveResultsType
    {
        Nothing = 0,//空
        Result_Recover_HP = 1,//回复血量
        Result_Recover_MP = 2,//回复魔法
        Result_ADD_ATK = 3,//提升物攻
        Result_ADD_DEF = 4,//提升物防
        Result_ADD_ATK_DIS = 5,//提升攻击距离
        Result_ADD_ATK_HARM_OPP = 6,//增加对敌人的攻击力
        Result_ADD_ATK_ASSIST_OPP = 7,//提升 伤害类技能 心方 intension加成
        Result_ADD_ATK_HARM_SELF = 8,//提升自身 伤害类技能 intension加成
        Result_ADD_ATK_ASSIST_SELF = 9,//提升自身 辅助类技能 intension加成
        Result_DISCOUNT_HARM = 10,//伤害减免
        Result_ADD_DEADLY = 11,//提升暴击[忍术]
        Result_ADD_ATK_POWER = 12,//金木水火土 属性加成
        Result_ADD_MOVE_SPEED = 13,//提升自身 移动速度
        Result_ADD_ATK_SPEED = 14,//提升自身 攻速
        Result_ADD_DODGE_WITH_Long_Distance_Warrior = 15,//提升自身 来自远程的闪避
        Result_DISCOUNT_MOVE_SPEED_LEVITATE = 16,//浮空使自身 移动加速
        Result_ADD_ATK_SPEED_SELF = 17,//根据自身当前血量比计算攻速加成
        Result_ADD_FANATICISM = 18,//狂热
        Result_ADD_ATK_HARM_OPP_ATK = 19,//提升对敌伤害同时，按范围内的同类型职业数量提升额外的增伤
        Result_ADD_Attributes = 20,//属性加成(血量，物攻，物防，魔攻，魔防，移速)
        Result_Resurgence_DragonKnight = 21,//龙骑死亡复活
        Result_Skill_Counterattack = 22,//反击 群获
        Result_Dead_Skill = 23,//自爆技能
        Result_Recover_HP_Kill = 24,//击杀回复血量
        Result_Skill_IMPACT = 30,//预留接口，无实际用处
        Result_Skill_Strengthen = 31,//作用于、主动技能、被动技能，技能强化
        Result_Time_ADD_Attribute = 32,//ADD_APTK ADD_AMDEF... 特殊使用效果
        Restul_ADD_CleanAttribute = 33,//清除属性，驳壳枪2 获取UID类型的UID
        Result_ADD_HARM_By_Hp_Attribute = 34,//根据自身的hp比例提供武攻
        Result_ADD_HARM_By_Hp = 35,//根据自身的hp比例提供攻击
        Result_ADD_ArmorBreak = 36,//破甲，属性类型，武攻提升
        /// <summary>
        /// The spelling "Coun" is part of the member name as declared, so code referring to it must
        /// use it unchanged.
        /// </summary>
        Result_ADD_Sequelaes_By_Harm_Coun = 37,//层数之后产生重伤
        Result_ADD_Attribute_By_Kill_Count = 38,//击杀数提升属性加成，武攻、武防
        Result_ADD_Attribute_By_Main_Target = 39,//嘲讽状态下提高 伤害减免 火盾+30%
        Result_Harm_Recover_HP_Self = 40,//提供受伤恢复血量  加强回复加血技能
        Result_ADD_Attribute_By_Harm_Count = 41,//根据受击次数增加属性 龙滚
        Result_ADD_MAX_HP = 42,//增加优先级较高的 最大生命上限
        Result_ADD_CRIT_HARM_EXT = 43,//增加优先级较高的 暴击伤害
        Result_ADD_Attribute_By_ChildSummon_Count = 44,//根据召唤出的单位数增加相应的属性 武防+20%
        Result_ADD_UID = 45,//增加状态类型的uid
        Result_Troop_Dead = 46,//负面装置，连环炸死带走自己
        Result_BuffType_Damage_Percent = 47,//根据Buff类型增加额外伤害
        Result_Injured_Callback = 48,//受伤回调
        Result_Harm_Reduce_probability = 49,//被击概率减免
        Result_ADD_DEF_By_RaceTroop_Count = 50,//范围内每种另一种类型的单位，武攻武防均加
        Result_ADD_PhyDamageCorrect=51,  //物伤修正
        Result_ADD_MagDamageCorrect=52,  //魔伤修正
        Result_SkllDamageCallback = 53,     //技能伤害回调
        Result_ADD_AttributesCount = 54,//属性加成，根据全队人数调整加成(血量，物攻，物防，魔攻，魔防，移速)
        Result_AuraSkill = 55,   //光环技能UID赋予
        Result_ADD_ATK_By_RaceTroop_Count = 56,//提高攻击力，根据范围内不同职业数量
        Result_ADD_DODGE_WITH_Near_Distance_Warrior = 57,//对近程职业额外提高闪避
        Result_ADD_Attribute_By_Compare_Def = 58, //根据自身防御力比较，增加额外属性
        Result_ADD_Attribute_By_Compare_ATK = 59, //根据自身攻击力比较，增加额外属性
        Result_ADD_Attribute_By_Compare_MaxHp = 60, //根据自身最大hp比较，增加额外属性
        Result_HpReduceListen = 61,//血量减少监听
        Result_Add_Attribute_By_Unit_Dead = 62, //当附近有单位死亡的时候可以叠加属性
        Result_Dead_Skill_By_Buff_Layers = 63,  //根据特定buff，任意一层触发单位死亡技能
        Result_ADD_ATK_By_BaseATK = 64, //根据最大攻击力比较，增加百分比属性
        Result_ADD_DEF_By_BaseDEF = 65, //根据最大防御力比较，增加百分比属性
        Result_ADD_MAX_HP_By_BaseHP = 66, //根据最大生命力比较，增加百分比属性

        Result_ADD_UseSkill_Start = 67, //根据区间随机，触发自我技能
        Result_Resurgence_Summon = 100,//永生体死亡复活
        Result_Multitude_ATK = 101,//群攻
        Result_Berserker_Blood = 102,//蛮王之血，血量低于30%时，增加移动速度和攻击力
        Result_ADD_Fervor = 103,//熔岩战士满血时获得增益

        Result_ADD_Cure_Value = 104,//属性加成，根据当前治疗量。

        Result_ADD_UseSkill_With_Dodge = 105,//闪避使用技能
        Result_Weapon_Mastery_Stick = 500,//武器精通，获得棍
        Result_Weapon_Mastery_Nunchucks = 501,//武器精通，获得双节棍
        Result_Weapon_Mastery_Gloves = 502,//武器精通，获得拳套

        Result_ADD_Hp_Limit = 1000,  //提升hp
        Result_Skill_ATK, Result_ShieldDestroyCallBack,
    }

    /// <summary>
    /// A value type, so assigning it copies every field; a change made to a copy does not reach the
    /// original.
    /// </summary>
    public struct FeedStruct
    {
        public int m_buffLayers;
        public float m_percent;
        public int m_offset;
    };
    public struct Discount_harm_Struct
    {
        public int m_physicalHarmValue;
        public float m_PhysicalHarmPercent;
        public int m_magicHarmValue;
        public float m_magicHarmPercent;
    };

    public struct FocusStruct
    {
        public int m_buffLayers_1;
        public int m_buffLayers_2;
        public int m_buffLayers_3;
    };
    public struct LordStruct
    {
        public float m_power;
        public float m_def;
        public float m_Intelligence;
        public float m_mdef;
    };
    public struct DwarfHarmCount
    {
        public int m_buffMaxLayers;
        public int m_bufflayers;
    };
    public struct TigersHarmCount
    {
        public int m_buffMaxLayers;
        public int m_bufflayers;
    };
    public struct LevitateStruct
    {
        public bool m_levitate_status;
        public int m_move_speed_levitate;
        public int m_levitate;
        public int m_move_harm_levitate;
        public float m_move_height_levitate;
        public string m_effectMode_Opp;
    };
    public struct StrikeToFlyStruct
    {
        public bool m_strikeTofly;
        public bool m_strikeTofly_isUp;
        public float m_move_height_strikeTofly;
    };
    public struct ParryStruct
    {
        public int m_parryValue;
        public int m_parry;
    };
    public struct Shield_Struct
    {
        public int m_shield_Value;
        public float m_shield_Percent;
        /// <summary>
        /// Shield_Struct holds a BattleFightInfo_Attribute field, so copying the struct also copies
        /// whatever that field's type carries.
        /// </summary>
        public BattleFightInfo_Attribute mAttribute;
    };

    public struct Strengthen_Flame
    {
        public bool m_Strengthen_Flame_Status;
        public int m_Strengthen_Flame_Multiple_Near;
        public int m_Strengthen_Flame_Multiple_Long;
        public int m_BattleUid;
    };

    public struct SkillDamageOffsetStruct
    {
        //参数
        public float phyDamagePercent;                          //只对物理技能伤害 增伤或者减伤  百分比
        public float magicDamagePercent;                        //只对魔法技能伤害 增伤或者减伤   百分比
    }
    /** buff状态*/
    public enum Identifiers
    {
        Nothing,                    //无
        Levitate_Slowing,           //减速浮空
        Levitate_Status,            //浮空
        Damnation_Status,           //诅咒
        SuddenStrike_Status,         //隐身        切换
        RaccoonFast_Status,         //浣熊加速
        HurtDiminishing_Status,     //伤痕
        Backtrike_Statue,           //背后一击状态 及移除
        HarmCountBleed_Status,      //按次数流血
        Feed_Status,                //喂食
        PitFiendBurn_Status,        //坑人魔炸弹
        PitFiendHurtDiminishing,    //坑人魔中弹
        Focus_Status_Gold,           //聚焦-金
        Focus_Status_Silver,         //聚焦-木
        RaccoonFast_Status_MoveSpeed, //浣熊加速-移速
        Assault_Status,              //近身一击obj
        SelfStrengthenSkill_Statue, //主动加强 Buff obj
        SelfStrengthenSkill_StatueExt,//主动加强 Buff 攻击力
        SelfStrengthenSkill_TargetFlag,//主动加强 Buff 目标mark
        SelfStrengthenSkill_TargetFlag2,//主动加强 Buff 目标mark2
        SelfStrengthenSkill_TargetFlagExt,//主动加强 Buff 目标mark  obj
        SelfStrengthenSkill_TargetFlagExt2,//主动加强 Buff 目标mark2 obj
        Forbidden_Magic,//沉默
        Faint,//超载
        UseUidExtTypeBeforeStatus,//根据UidExt_Type==1  切换
        Raid_Status, //突袭
        StrengthenSelfAttrbite, //自身属性强化
        StrengthenSelfAttrbiteExt, //自身属性强化 OBJ
        Ghost_Status, //虚化
        GhostStrengthen, //虚化 增伤
        GhostStrengthenExt, //虚化 OBJ
        RagnarosBurn_Status=66, //灼烧 obj
        RagnarosBurn_Status_Se=67, //灼烧 增伤
        /// <summary>
        /// Morale_Status is fixed at 99, so it stays put when members are inserted before it.
        /// </summary>
        Morale_Status = 99 //自身士气
    }
    //附加效果
    public enum Sequelae
    {
        Nothing,            //空
        RecoveryHp=1,         //回复类HP      2
        RecoveryMp=2,         //回复类MP      3
        DecreaseHp=3,         //减少类HP      4
        DecreaseMp=4,         //减少类MP      5
        Decrease_HP_With_ATK=5,//吸血类            6
        Bleed_Opp=6,          //流血效果 最大层数  1
        Bleed_OPP_ByHarm=7,   //伤害X% 
        RecoveryHpHarm=8,     //恢复生命
        Burn_Opp=9,           //灼烧效果 最大层数   1
        RecoveryHp_Skill=10,  //回复生命 无精灵动画
        Burn_Ext_Opp = 66,    //灼烧 附带特效 重创状态
    }
    //附加效果【条件模式】
    public enum SequelaeCondition
    {
        Nothing,//默认
        ConditionHP,//判断目标HP状态
    }
    //技能选择方式
    public enum SelectType
    {
        Manual,//手动
        Auto,//自动
    }
    //技能影响类型
    public enum Impacts
    {
        Harm = 1,//伤害
        Assist = 2,//辅助
        Summon = 3,//召唤
        SummonNew = 4
    }
    //作用对象
    public enum STarget
    {
        Self = 1,//作用自己
        Other = 2,//作用其他单位
        Target = 3,//技能的作用目标
        Custom = 4, //自定义类型
        Extent,
    }
    //作用范围
    public enum ScopeType
    {
        Single = 1,//单体
        Part = 2,//AOE
        FullField = 3,//全场
        Team = 4,//固定队伍
        Race = 5,//固定种族
        Behind = 6,//后排
        Sector = 7,//扇形范围
        MultipleSingle = 8,//多单体
        MultiplePart = 9,//多群体
        ChildSummon = 10,//召唤单位
        SelfOffsetPosPart = 11,//自己偏移位置作用AOE(脚底)
        HorizontalEmbattle = 12,//直线型法杖
        VerticalEmbattle = 13,//直线型法杖
        AroundEmbattle = 14,//以自己为中心 点开始往外发散
        Self, ArmyMember, FullFieldExceptSelf, Across, Local, Enemy, TeamMember, TeamMemberExceptSelf, FrontalLine, HaveSequelaes, HaveNoSequelaes, ContinuousMove, Self_Move, SelfAndBullet, Bullet_ContainingSelf, RoundEnemy, StandardBoss, Lancer, Tracer, TracerNoUnitID, TracerNoUnitGroup, Stab, EnemySingle, TigerSkill,
    }
    //技能运动轨迹
    public enum Trajectory
    {
        Common = 1,//普通
        Bullet = 2,//子弹打击
        Link = 3,//链子型
        Disperse = 4, //发散型
        MultipleBullet = 5,//多子弹打击
        HorizontalEmbattle = 6,//直线型法杖
        MultipleTarget = 7,//多目标
        VerticalEmbattle = 8, //纵向型法杖
        SelfAroundEmbattle = 9,//自身为中心 发散型法杖
        Missile = 10,//炸弹
        Channel = 11, //持续作用 光柱
    };
    /// <summary>
    /// Starts at 1; 0 has no member, so an unset value has no name.
    /// </summary>
    public enum Nocuity
    {
        Opposite = 1,
        Friendly = 2,
        Both = 3,
        Self = 4,
        Opposite_Harm_Friendly_Assist_Half = 5, //对敌人有伤害，对友军有治疗，且治疗效果一半
        Team = 6
    }
    public enum Nocuity_Sequence
    {
        Opposite = 1,
        Friendly = 2,
        Both = 3
    }

    public enum SkillTreeChangeType
    {
        None = 0,
        Sword = 1,                  //赖斯
        DragonKnight = 2,           //娜迦
        SkillJump = 3,              //科拉克
        SuddenStrike =  4,          //玛雅
        ChannelSkill = 5,           //法老
        SkillRaid = 6               //库克
    };


    //服务器的SBuffType
    public enum SBuffType 
    {  
        Nothing = 0,                          //默认
        SBuffType_Suppress,                   //压制
        SBuffType_Dizziness,                  //眩晕
        SBuffType_Immobilize,                 //定身
        SBuffType_Speed,                      //加速
        SBuffType_Bleed,                      //流血
        SBuffType_Damnation,                  //诅咒
        SBuffType_Burn,                       //灼烧
        SBuffType_Silencing,                  //沉默
        SBuffType_ATK_Speed,                  //攻速
        SBuffType_Poisoning,                  //中毒
        SBuffType_Shield_Real,                //护盾
        SBuffType_Charm,                      //魅惑
        SBuffType_Taunt,                      //嘲讽
        SBuffType_HarmCount,                  //伤害
        SBuffType_SkillDamage,                //技能伤害修正
        SBuffType_AttributeModify,            //攻击修正
        /// <summary>
        /// 捆绑
        /// </summary>
        SBuffType_Bind,
        /// <summary>
        /// 用于SBuff中特殊标记某个Sbuff当做单独一个类型使用
        /// </summary>
        SBuffType_Other = 99,
        Invalid, SkillDamageOffsetBuf,
    };
    //服务器的SBuffSbuffCategory
    public enum SBuffSbuffCategory
    {
        SbuffCategory_Nothing,               //默认
        SbuffCategory_Assist,               //增益状态
        SbuffCategory_Harm,                 //减益状态
    }

    public enum SBuffLev
    {
        Nothing,
        SBuffLev_Low,
        SBuffLev_Middle,
        SBuffLev_High,
    }

    public enum Effect_Shock
    {
        yellow = 1,    //黄
        blue = 2,      //蓝
        green = 3,     //绿
        gray = 99      //灰
    }
    public enum Effect_Question
    {
        yellow = 1,      //黄
        blue = 2,        //蓝
        green = 3,       //绿
        gray = 99        //灰
    }

    public enum MoveType
    {
        Stop_Move,//停止
        Normal_Move,//普通
        Skill_Move,//技能移动
        Skill_Assault,//技能突进
        Skill_Jump,//技能瞬移
        SuddenStrike,//[暗杀]
        Skill_Jump_Behind,//技能瞬移到对方后方
        Skill_Jump_Front,  //技能瞬移到对方前方
        AI_Move,  //ai给予方向
        Charm_Move,  //受到魅惑
        Taunt_Move, //受到嘲讽
        ChannelSkill, //持续性管道技能
        Skill_Raid, //跑到对面进攻
        Hold_Position, Break_Move, Hold_Position_Flash, MOVETYPE_INPLACE, MOVETYPE_FIRE, MOVETYPE_SOUL, MOVETYPE_SHAKE, Projectile_Disperse, Projectile, Projectile_ADD, Projectile_Ray, Projectile_Ray_GoBack, TowardsTarget, HitfixationMove, FixationMove,
    }

    /** 属性字段*/
    public enum StringAttribute
    {
        Name,
        TID,
        ModeName,
        Camp,
        Script,
        Fetter,
        ATT_6,
        ATT_7,
        ATT_8,
        ATT_9,
        ATT_10,
        ATT_11,
        ATT_12,
        ATT_13,
        ATT_14,
        ATT_15,
        ATT_16,
        ATT_17,
        ATT_18,
        ATT_19,
        Count
    }

    public enum UidExtType
    {
        UidExtType_Normal = 0, //普通
        UidExtType_Useing = 1, //使用中
        UidExtType_End = 2, //使用结束，可重用
        UidExtType_Spawn = 3, //变身结果
        UidExtType_Leader = 4, //我被当成对方的统帅  技能要返回leader uid 且避免被目标反复使用
        UidExtType_TargetDead = 5, //当有单位死亡后，该状态为1 状态为4的同时 避免上面两个问题
        UidExtType_Before = 6, //受击前替代
        UidExtType_HarmCallback = 7, //伤害计算完成后替代
        UidExtType_AttributeCallbak = 8,//属性计算完成替代
        UidExtType_StrengthenCommonAttack = 9,//普攻强化
        UidExtType_HellCorpsBuff = 10,//地狱佣兵buff 
        UidExtType_GodBuff = 11,//神力替换
        UidExtType_SuddenStrikeExt = 12,//突袭技能替换
        jump, nipBalistic, jumpMutation, Top = 19, Bottom, Contact, Part, UidExtType_0 = 0, UidExtType_1 = 1, UidExtType_2 = 2,
    }

    public enum TriggerType
    {
        Normal,                  //无
        GateNext,                //死亡产生出场口
        GatePre,                 //移动产生出场口
        BuildOccupy,             //占领建筑
        MonsterBuild,            //怪兽初始化点
        Gift,                    //获取奖励
        Buff,                    //走上buff区域
        BuildOpenFrame,          //查看建筑口子
        OTHER, BREAK, BUILDDUY, OWNER, NextCopy, QieCuo, NewBuilding, GIFT, ANSWER,
        /// <summary>
        /// COUNT equals the number of trigger types before it and only stays correct if it remains
        /// last.
        /// </summary>
        COUNT,
    }

    /// <summary>
    /// The implicit values clash with explicit ones. Enemy_Farthest_Troop is 14, so
    /// Opposite_Troop_Unit_Require_Random_Leader is 15. Friend_Troop_Center is set to 16, so
    /// Opposite_MinimumHp_Unit_Require_Leader is 17. After
    /// Friend_Troop_Max_Hp_Unit_Require_Near_Distance_Warrior = 54,
    /// Opposite_Troop_Max_Atk_Unit_Require_Long_Distance_Warrior is 55. After
    /// Friend_Troop_Max_Atk_Unit_Max_Atk = 56, Opposite_Troop_Max_Atk is 57.
    /// </summary>
    public enum DesType
    {
        All,                          //全部单位
        Self,                        //自己
        Friend,                   //友军
        Enemy,                  //敌人
        Opposite_Troop_Unit_Require_Leader ,// 望所使用技能之对方 军团 指定类型 领袖 范围内 
        Opposite_Troop_Unit_Require_LittleArmor ,// 望所使用技能之对方 军团 指定类型 低级护甲 范围内
        Enemy_MaximumHp_Troop, // 用于求打对方军团之血量最大
        Friend_MinimumHp_Troop, // 用于求对方军团之血量最小
        Enemy_MaxHarmer, // 用于求敌人之伤害最大者
        Enemy_DIR ,    // 用于攻击敌人
        Friend_Support, // 用于友军有血量丢失的
        Enemy_MinHp, // 用于求敌人之血量最小
        Enemy_Dis, // 用于求敌人之距离最近
        Enemy_MaxCount_Troop_Center, // 用于求对方军团之类型最近
        Enemy_Farthest_Troop,  //最远敌军
        Opposite_Troop_Unit_Require_Random_Leader,//随机大将
        Friend_Troop_Min_Hp_Unit_Min_Hp = 51,//壁虎特征技能支援
        Friend_Troop_Center = 16,//己方军团的中心点/目前针对随机支援增益技能难以瞄准问题（大招未后摇，then goto 技能结束

        Opposite_MinimumHp_Unit_Require_Leader, // 望所使用技能之对方 军团 满足条件 统帅 中血量最小
        Friend_Defensive_Troop ,// 用于防御
        Enemy_MaxATK_Troop,//对方ATK最高
        Enemy_SecondATK_Troop,//对方ATK次高
        Enemy_Farthes,//离我最远
        Enemy_LittleArmor_Leader,//最脆弱领袖
        Lost_Hp_Max,//优先损失血量最大单位
        ATK_MAX_Unit,//我方攻击最大单位

        /// <summary>
        /// Random is pinned at 50. Every member that follows declares its own value, so the
        /// implicit count from Random onward is never used.
        /// </summary>
        Random = 50,//随机目标/新指令

        Friend_Troop_Max_Hp_Unit_Require_Near_Distance_Warrior = 54,// 望所使用技能之我方 军团 满足条件 近距离 中 血量最大
        Opposite_Troop_Max_Atk_Unit_Require_Long_Distance_Warrior ,// 望所使用技能之对方 军团 满足条件 远距离 中 攻击力最大
        Opposite_Troop_Max_Amount_Unit_Max_Hp = 53,// 对方数量最多军团 血量最大 认为是对方大将
        Opposite_Troop_Max_Atk_Unit_Max_Atk = 52, // 对方攻击力最强的军团 攻击力最高
        Friend_Troop_Max_Atk_Unit_Max_Atk = 56, // 我方攻击力最强的军团 攻击力最高 认为是自己的大将。
        Opposite_Troop_Max_Atk, // 打 对方攻击力 最大 军团

        //种族类型
        Friend_Troop_Race_Nothing = 100,// 友军无种族
        Friend_Troop_Race_Human, // 友军人类
        Friend_Troop_Race_Orcs,  // 兽人
        Friend_Troop_Race_Forest, // 森林

        Friend_Troop_Race_Ghost, // 不死族
        Friend_Troop_Race_Hell, // 炼狱
        Friend_Troop_Race_Machine, // 机械族
        Friend_Troop_Race_Nagas, // 纳迦

        Opposite_Troop_Race_Nothing = 200, // 对方不明
        Opposite_Troop_Race_Human,  // 对方人类
        Opposite_Troop_Race_Orcs,  // 对方兽人
        Opposite_Troop_Race_Forest, // 对方森林

        Opposite_Troop_Race_Ghost, // 对方不死军团
        Opposite_Troop_Race_Hell, // 对方炼狱军团
        Opposite_Troop_Race_Machine,// 对方机械族军团
        Opposite_Troop_Race_Nagas, // 对方纳迦军团
        enemy, NoSeted,
    }

    public enum SummonUseSkillCondition
    {
        ENothing,
        ETargetDead,
        ETargetDeadBySid,
        ETargetDeadBySidBySender,
        ELoopOnLiftTime,
        EScopeHaveLeader,
        ELoopOnLiftTimeUseOnAwake,
    }

    public enum Harm_Type
    {
        Real,
        Magic,
        Physics,
    }

    public enum PathfindType
    {
        Line,
        AStar,
    }

    public enum EBattleGameModes
    {
        ENormalMode = 0,
        EPvpMode = 1,
        ETDMode = 2,
        /// <summary>
        /// ECampaignMode skips 3 and is set to 4.
        /// </summary>
        ECampaignMode = 4,
    }

    public enum EBattleResType
    {
        EPrefabRes,
        EAudioRes,
    }

    public enum EBuildingType
    {
        BaseBuilding,
        MonsterPoint,
        MainBuilding,
        EnergyTower,
        Base = BaseBuilding, MonsterRefreshPoint = MonsterPoint, TowerGroup = MainBuilding,
    }

    public enum EColorType
    {
        ENoneColor,
        EHitColor,
        EMoraleUpColor,
        EMoraleDownColor,
        EUseSkill1Color,
        EUseSkill2Color,
        EUseSkill3Color,
        EPoisonColor,
        EFrozenColor,
        EDeadColor,
        /// <summary>
        /// ETypeCount equals the number of colours before it and only stays correct while it is
        /// last.
        /// </summary>
        ETypeCount,
    }

    public enum ELOADINGTYPE
    {
        EInitEnemyData,
        EPreLoadSelfData,
        EPreLoadSelfSkillsAB,
        EPreLoadEnemySkillsAB,
        EInitCorpsExtData,
        EInitWeaponAndGod,
        ELoadBattleResABFinish,
        ELoadOtherPrefabObj,
        EInitSelfUnitObjToPool,
        EInitEnemyUnitObjToPool,
        EInitTroopOnWar,
        EInitBattleTalkData,
        EInitScenceObj,
        EInitCorpsExtObjToPool,
        EInitSelfSkillsObjToPool,
        EInitEnemySkllsObjToPool,
        EInitBattleBuilding,
        EInitGodAndWeaponToPool,
        EInitLogicalData,
        EInitBattleUI,
        /// <summary>
        /// ELoadingTypeCount counts the loading stages before it and must stay last. Stages run
        /// from 0 in declared order.
        /// </summary>
        ELoadingTypeCount,
    }

    public enum EObjectPoolType
    {
        ECommon,
        EBattle,
    }

    public enum ETalkCondition
    {
        ETime,
        EUnitHpRatio,
        ERemainingTroops,
        EKillUnit,
        EUnitUseSkill,
        EKillTroop,
        ETimeStamp,
    }

    public enum EVictoryConditionType
    {
        EUnitAllDead = 1,
        ETimeOver = 2,
        ETargetDead = 3,
        EBuildAllDead = 4,
        ESelfBuildAllDead = 5,
        ESelfUnitAllDead = 6,
    }

    public enum EffectType
    {
        ENone,
        EActionEventsEffect,
        EMomentAnimator,
        EParticaleAnimator,
        EStateBuffEffect,
        EBodyEffect,
        EEnvironmentEffects,
        EEarlyWarning,
    }

    public enum PowerType
    {
        Corp = 1,
        Weapon = 2,
        Hero = 3,
        LordDev = 4,
        Technology = 5,
        Privilege = 6,
        Glory = 7,
        Soldier = 8,
        Wall = 9,
        Treasure = 10,
    }

    public enum MENU_BATTLE_TYPE
    {
        TYPE_PVE = 0,
        TYPE_PVP = 1,
        TYPE_TRAINING = 2,
        TYPE_MagicTower = 3,
        TYPE_MagicBattle = 4,
        TYPE_MysteryAltar = 5,
        TYPE_CORPBIO = 7,
        TYPE_GUILDBOSS = 8,
        TYPE_TDMode = 9,
        TYPE_Energy = 10,
        TYPE_SpecialBattle = 11,
    }

    public enum MENU_WIN_TYPE
    {
        WIN_CITY,
        WIN_COPY,
        WIN_TRAIN,
        WIN_MagicTower,
        WIN_MagicBattle,
        WIN_MysteryAltar,
        WIN_SLG,
        WIN_CORPBIO,
        WINN_GuildBoss,
    }
}
