-- Items (outfits) and level thresholds (made-up rows). Types: 1 money, 2 material, 3 other.
-- Ids 1-4 are the role's coin, gold, energy and exp (eConsumeType); 1001/1002/2001 are the bag
-- items the server pushes. 1001's safety item is 1002 (GetItemCount adds both).

NewDataMgr("BaseOutfitDataMgr", {
    des = "", qualityLv = 1, isGroup = 0, sellPrice = 0, canUse = 0, autoUse = 0, usedNeedLevel = 1,
    effectType1 = 0, effectValue1 = 0, effectType2 = 0, effectValue2 = 0, effectType3 = 0, effectValue3 = 0,
    sIcon = "", bIcon = "", gIcon = "", modelPath = "", jump = "", source = "", securityResources = 0,
}, {
    { id = 1, name = "Coin", type = 1, sIcon = "coin_s" },
    { id = 2, name = "Gold", type = 1, sIcon = "gold_s" },
    { id = 3, name = "Energy", type = 1, sIcon = "energy_s" },
    { id = 4, name = "Exp", type = 1, sIcon = "exp_s" },
    { id = 1001, name = "Iron Ore", type = 2, des = "Smelted into weapon parts.", qualityLv = 2,
      sellPrice = 5, canUse = 0, securityResources = 1002 },
    { id = 1002, name = "Protected Iron Ore", type = 2, qualityLv = 2, sellPrice = 8 },
    { id = 2001, name = "Energy Potion", type = 3, des = "Restores 20 energy.", qualityLv = 3,
      sellPrice = 20, canUse = 1, autoUse = 0, usedNeedLevel = 3, effectType1 = 3, effectValue1 = 20 },
    { id = 2002, name = "Gold Coins", type = 3, des = "Found in dungeon chests.", modelPath = "Model/Copy/coin" },
})

-- Exp needed to leave a level, by table type (eConfigLevelUp: 1 the player).
BaseLevelExpDataMgr = {
    rows = {
        { type = 1, level = 1, needExp = 50 },
        { type = 1, level = 2, needExp = 100 },
        { type = 1, level = 3, needExp = 160 },
        { type = 1, level = 4, needExp = 230 },
        { type = 1, level = 5, needExp = 300 },
        { type = 1, level = 6, needExp = 400 },
    },
}

function BaseLevelExpDataMgr.FunGetNeedExp(nType, nLevel)
    for _, row in ipairs(BaseLevelExpDataMgr.rows) do
        if row.type == nType and row.level == nLevel then return row.needExp end
    end
    return 0
end
