-- Dungeon ("dnf"/copy) tables (made-up rows). copyId is the floor. nodeType: 0 monster,
-- 5 treasure box, 13 NPC talk (CopyMapNodeType). Positions are on the ground plane: posXs is x,
-- posYs is z.

NewDataMgr("BaseDnfRdmNodeCfgDataMgr", {
    groupId = 0, monsters = 0, itemid = 0, showtype = 0, trigger = 0, description = "", scale = 1,
    rotate = 0, isRandom = 0, preNodeId = 0, killEnergy = 0, killGift = 0, nodeParam1 = 0,
    nodeParam2 = 0, nodeParam3 = 0, isBoss = 0, refreshNode = 0, maxRefreshTimes = 0, startTime = 0,
    endTime = 0, modelPath = "", changeModelPath1 = "", changeModelPath2 = "", modelType = 1,
    isDestroy = 0, speaktype = 0, nodeParams = "", initKillTimes = 0, sweepNode = 0, speakIndex = 0,
    themeTaskType = 0, halfBodyIcon = "", repeatOccupy = 0, hideToAcceptDuty = 0, effectPath = "",
    fogEffect = "", resourceType = 0, rewardEffect = "", startAction = 0, haloHide = 0,
}, {
    { id = 11, nodeId = 11, copyId = 1, nodeType = 0, name = "Goblin Camp", monsters = 601,
      posXs = 12.5, posYs = 30, killEnergy = 5, killGift = 9001, speaktype = 1,
      modelPath = "Monster/goblin", changeModelPath1 = "Monster/goblin_snow", changeModelPath2 = "Monster/goblin_lava" },
    { id = 12, nodeId = 12, copyId = 1, nodeType = 5, name = "Old Chest", itemid = 2001, trigger = 5,
      posXs = 20, posYs = 8.5, preNodeId = 11, scale = 1.5,
      modelPath = "Item/chest", changeModelPath1 = "Item/chest_snow", changeModelPath2 = "Item/chest_lava" },
    { id = 13, nodeId = 13, copyId = 1, nodeType = 13, name = "Scout", monsters = 0, posXs = 4, posYs = 16,
      modelPath = "Npc/scout" },
    { id = 21, nodeId = 21, copyId = 2, nodeType = 0, name = "Orc Warband", monsters = 602, isBoss = 1,
      posXs = 40, posYs = 44, killEnergy = 10, killGift = 9002, preNodeId = 0,
      modelPath = "Monster/orc", changeModelPath1 = "Monster/orc_snow", changeModelPath2 = "Monster/orc_lava" },
    -- Floor 3 (map Resources/Map/copyMap/data/copymap_3): a bandit camp and a chest ("0": no effect/skin).
    { id = 31, nodeId = 31, copyId = 3, nodeType = 0, name = "Bandit Camp", monsters = 603, posXs = 30, posYs = 20,
      killEnergy = 5, killGift = 9001, modelPath = "Model/Copy/bandit", changeModelPath1 = "0", changeModelPath2 = "0",
      effectPath = "0", fogEffect = "0" },
    { id = 32, nodeId = 32, copyId = 3, nodeType = 5, name = "Iron Chest", itemid = 2002, trigger = 5, showtype = 1,
      posXs = 12, posYs = 24, modelPath = "Model/Copy/chest", changeModelPath1 = "0", changeModelPath2 = "0",
      effectPath = "0", fogEffect = "0", rewardEffect = "1" },
    { id = 33, nodeId = 33, copyId = 3, nodeType = 12, name = "Stairs Up", trigger = 1, posXs = 36, posYs = 30,
      modelPath = "Model/Copy/stairs", changeModelPath1 = "0", changeModelPath2 = "0", effectPath = "0", fogEffect = "0" },
})

NewDataMgr("BaseDnfJailDataMgr", { giftId = 0, energyCost = 0, duration = 0 }, {
    { id = 1, copyId = 1, nodeIds = "11,13", giftId = 9003, energyCost = 10, duration = 600 },
})

NewDataMgr("BaseDnfClearDataMgr", { giftId = 0, duration = 0 }, {
    { id = 1, nodeIds = "11,21", giftId = 9004, duration = 1200 },
})

-- Conditions: type 4 is "reach node param2" (ConfigManager ties its duty to that node).
NewDataMgr("BaseConditionDataMgr", { des = "", param1 = 0, param2 = 0, param3 = 0, exid = 0, giftId = 0 }, {
    { id = 1, des = "Reach the chest", type = 4, param1 = 1, param2 = 12, giftId = 9005 },
    { id = 2, des = "Defeat the goblins", type = 1, param1 = 601, param2 = 1 },
})

NewDataMgr("BaseDutyDataMgr", {
    beizhu = "", type = 1, ShowType_C = 0, isAutoStart = 0, startCondition = "", startExpress = "",
    startCheckPoint = 0, preDuty = 0, preDutyEnd = 0, duration = 0, CheckType_C = 0, ShowOnlyDis_C = 0,
    ShowConditionType_C = 0, Begin_Nodes_C = 0, End_Nodes_C = 0, State_Node_C = "", Partake_Nodes_C = "",
    leaveEffect = 0, DutyDesc_C = "", condition1 = 0, disc1 = "", condition2 = 0, disc2 = "",
    condition3 = 0, disc3 = "", condition4 = 0, disc4 = "", condition5 = 0, disc5 = "", condition6 = 0,
    disc6 = "", condition7 = 0, disc7 = "", end1Condition = "", end2Condition = "", end3Condition = "",
    end1Gift = 0, end1Desc = "", end2Gift = 0, end2Desc = "", end3Gift = 0, end3Desc = "", failedGift = 0,
    failedDesc = "", repeatType = 0, isAutoFinish = 0, finishCheckPoint = 0, nextDuty = "", isClose = 0,
    JumpTo = "", copyId = 1,
}, {
    { id = 501, name = "The Old Chest", isAutoStart = 1, Begin_Nodes_C = 13, condition1 = 1,
      disc1 = "Reach the chest", end1Condition = "1", end1Gift = 9005, nextDuty = "502" },
    { id = 502, name = "Goblin Trouble", preDuty = 501, condition1 = 2, disc1 = "Defeat the goblins",
      End_Nodes_C = 11, end1Condition = "2", end1Gift = 9001 },
    { id = 503, name = "The Iron Chest", copyId = 3, Begin_Nodes_C = 32, condition1 = 1, disc1 = "Reach the chest",
      end1Condition = "1", end1Gift = 9005 },
    { id = 504, name = "Goblin Toll", Begin_Nodes_C = 13, End_Nodes_C = 11, condition1 = 1, disc1 = "Reach the chest",
      end1Condition = "1", end1Gift = 9001 },
})
