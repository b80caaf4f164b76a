namespace LuaFramework
{
    /// <summary>
    /// Item definition ids of the role's currencies, mirrored into the bag by RoleDataManager.
    /// </summary>
    public enum eConsumeType
    {
        gain = 1,       //金币 (coin)
        gems = 2,       //钻石 (gold)
        energy = 3,     //体力
        exp = 4,        //经验
    }

    /// <summary>
    /// Level-up table kinds (BaseLevelExp "type"), the first key of ConfigManager.getLevelUpExp.
    /// </summary>
    public enum eConfigLevelUp
    {
        user = 1,       //主公等级
    }

    /// <summary>
    /// Dungeon map node type (BaseDnfRdmNodeCfg "nodeType"). 0 nodes are monsters kept in
    /// MapMonsterDic; the others are map items.
    /// </summary>
    public enum CopyMapNodeType
    {
        MONSTER = 0,            //世界BOSS（小怪）
        REGIMENT = 1,           //部队节点
        JAIL = 2,               //监狱节点
        TRIGGER_CASTLE = 3,     //城门城墙部队
        GUN = 4,                //箭塔
        ITEM = 5,               //开宝箱节点
        TRIGGER_REGIMENT = 6,   //触发点部队
        NPC = 7,                //NPC部队
        BGNPC = 8,              //背景行走NPC
        ITEMJALL = 9,           //宝箱囚笼
        ITEM_RESOURCES = 10,    //资源点
        BGNPC_TRIGGER = 11,     //背景走动NPC触发点
        NPC_TRIGGER = 12,       //剧情NPC触发点
        NPC_TALK = 13,          //NPC对话
        MONSTER_TALK = 14,      //可触发的怪物对话
    }

    /// <summary>
    /// Theme task of a random dungeon node (BaseDnfRdmNodeCfg "themeTaskType"); 0 is none.
    /// </summary>
    public enum RandomNodeThemeType
    {
        RANDOMGRASSLAND = 1,
        RANDOMHILL = 2,
        RANDOMLAVA = 3,
        RANDOMFOREST = 4,
    }

    /// <summary>
    /// Kind of a dungeon jail link (node "nodeParam1").
    /// </summary>
    public enum Config_JailType
    {
        REINFORCEMENTS = 1,     //援军
    }

    /// <summary>
    /// Battle side of a configured troop ("camp"): 1 own side, 2 enemy.
    /// </summary>
    public enum Config_BattleCamp
    {
        DEFAULTCAMP = 1,
        ENEMYCAMP = 2,
    }

    /// <summary>
    /// Node type of a random dungeon node (RandomNodeItemConfig.nodeType); 0 is a monster, as in
    /// CopyMapNodeType.
    /// </summary>
    public enum CopyNodeType
    {
        Monster = 0,
        Buff = 1,
        Item = 2,
    }

    /// <summary>
    /// Source group of a pushed random node ("sourceType").
    /// </summary>
    public enum CopyNodeGroupType
    {
    }
}
