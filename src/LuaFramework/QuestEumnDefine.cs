namespace LuaFramework
{
    /// <summary>
    /// Starts at 1, so 0 is not a skill type.
    /// </summary>
    public enum SkillsType
    {
        /// <summary>
        /// 主动技能
        /// </summary>
        Initiative = 1,
        /// <summary>
        /// 被动技能
        /// </summary>
        Passive = 2,
        /// <summary>
        /// 附加技能
        /// </summary>
        Initiative_Addition = 3,
        /// <summary>
        /// 召唤技能
        /// </summary>
        Summon_Skill = 4,
        /// <summary>
        /// 强制性技能类型 需要手动加到原型技能表中
        /// </summary>
        forcibly = 5,
    }

    public enum SkillsTypeMini : int
    {
        Common,
        Summon,
    }

    /// <summary>
    /// Categories are spaced 10,000,000 apart, which leaves a block of values above each one.
    /// </summary>
    public enum Skills_NoRane
    {
        /// <summary>
        /// 没有效果
        /// </summary>
        Skills_Nothing = 0,
        /// <summary>
        /// 普通攻击
        /// </summary>
        Skills_Common = 50000000,
        /// <summary>
        /// 埋伏技能
        /// </summary>
        Skills_Ambush = 60000000,
        /// <summary>
        /// 神力技能
        /// </summary>
        Skills_God = 70000000,
        /// <summary>
        /// 神器链接技能
        /// </summary>
        Skills_ArtifactLink = 80000000,
        /// <summary>
        /// 神器技能
        /// </summary>
        Skills_Artifact = 90000000,
    }

    public enum WarriorID
    {
        Nothing = 0,   //空
    }
    /// <summary>
    /// 军种分类
    /// </summary>
    public enum WarriorType
    {
        Nothing,        //空
        Near_Distance_Warrior,//近距离  近程
        Long_Distance_Warrior,//远距离  远程
    }

    /// <summary>
    /// 军衔等级分类
    /// </summary>
    public enum MilitaryRank
    {
        Sapper, // 工兵
        Platoon, // 排长
        CompanyCommander,// 连长
        BattalionCommander,// 营长
        RegimentalCommander,// 团长
        brigadier,// 旅长
    }

    public enum ITEM_TYPE : int
    {
        USER_ATR = 1,   // 用户属性
        USER_MTER = 7,  // 碎片
    }
    
    public enum ROLE_ATTR : int
    {
        Attr_Coin = 1,  // 货币
        Attr_Gold = 2,   // 钻石
        Attr_Energy = 3,   // 体力
        Attr_RoleExp = 13,	//玩家等级经验
        Attr_CorpsExp = 24,	//兵团等级经验
    }
    /// <summary>
    /// 该枚举的使用情况是在动画事件中，根据该枚举绑定到指定节点上，也可以在模型动画状态机上 能做特效选择处理 自身当成动画点
    /// </summary>
    public enum ROLE_EFFECT_BIND : int
    {
        Foot, // 脚
        Body, // 身体
        Head, // 头
        WeaponRight, // 武器右
        WeaponLeft, // 武器左
        Hit, // 被击
        Mouth, // 嘴巴
        HandRight, // 右手
        HandLeft,  // 左手
        WeaponMid,// 武器中
        FXweaponLeft, // 武器左上 拖尾
        FXweaponRight, // 武器右下 拖尾
        /// <summary>
        /// WeaponPoint and ParticleView have explicit values 55 and 99, so appending after
        /// FXweaponRight (11) does not move them.
        /// </summary>
        WeaponPoint = 55, // * 改到人物身体的上方 “天”点
        ParticleView = 99,// * 主根骨骼 攻防盾正使用在股骨上发出粒子特效
    };

    // 任务状态
    public enum TaskState
    {
        CanAccept,      // 可接受
        Accepted,       // 已接受
        CanFinish,      // 已完成
        FinishAndReward, // 完成并领奖
    }

    /// <summary> 主题任务种类 </summary>
    public enum ThemeTaskType
    {
        Grassland = 1,
        Hill = 2,
        Lava = 3,
        Forest = 4,
    }

    /// <summary>
    /// 副本完成状态
    /// </summary>
    public enum Duty_ShowType
    {
        main,
        theme,
        normal,
        branch,
        Secret,
        chapter,
        daily,
        hide
    }
        /// <summary>
        /// Implementers provide TimerUpdate, which whatever drives the timer is expected to call.
        /// </summary>
        public interface ITimerBehaviour
    {
        void TimerUpdate();
    }


}
