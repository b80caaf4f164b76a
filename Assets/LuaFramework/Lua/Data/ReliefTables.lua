-- Reinforcements (made-up rows): monster formation 630 (map 1, one troop of footmen) names relief set 630 in its
-- reliefTroops; that set's one row (BattleReliefTroopsManager) sends formation 631 (Relief footmen: corps 390 of
-- soldier 490, in slot 3) to camp 2 at fight time 2 s (type 1: a normal relief, not a reverse one; talkId 0: no talk).
local copy = CopyRow

local soldiers, corps, formations = BaseSoldierDataMgr.rows, BaseCorpsDataMgr.rows, BaseMonsterFormationDataMgr.rows
soldiers[#soldiers + 1] = copy(BaseSoldierDataMgr.FunGetById(401), { id = 490, name = "Relief footman" })
corps[#corps + 1] = copy(BaseCorpsDataMgr.FunGetById(301), { id = 390, name = "Relief footmen", soldier1 = 490, value1 = 6, sIcon = "corps_390" })
formations[#formations + 1] = copy(BaseMonsterFormationDataMgr.FunGetById(601), { id = 630, monster2 = 0, info2 = "0|0|0", reliefTroops = 630 })
formations[#formations + 1] = copy(BaseMonsterFormationDataMgr.FunGetById(601), { id = 631, monster1 = 0, info1 = "0|0|0",
    monster2 = 0, info2 = "0|0|0", monster3 = 390, info3 = "3|1|1" })
NewDataMgr("BaseSoldierDataMgr", {}, soldiers)
NewDataMgr("BaseCorpsDataMgr", {}, corps)
NewDataMgr("BaseMonsterFormationDataMgr", {}, formations)
BaseMonsterFormationDataMgr.FuncGetById = BaseMonsterFormationDataMgr.FunGetById

-- Relief sets by id: GetDataByReliefTroopsId gives the set's rows (formation: the monster formation sent).
local reliefSets = {
    [630] = { { reliefTroopsId = 630, formation = 631, type = 1, time = 2, location = 3, talkId = 0, camp = 2 } },
}
BaseReliefTroopsDataMgr = {}
function BaseReliefTroopsDataMgr.GetDataByReliefTroopsId(id)
    return reliefSets[id]
end
