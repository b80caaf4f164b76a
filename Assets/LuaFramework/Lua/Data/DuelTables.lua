-- The unit kinds of the duels (UnitsTests), made-up rows: a soldier and a corps row per kind (soldiers 430-473, corps
-- 330-373, one soldier a corps), copies of its group's soldier and corps with the kind's unit class as scriptName
-- (CTroop.GetScriptsTemplate); a group's kinds share its model (modeName, one pool), drawn with the bones they look up.
-- The player deploys them from its corps; the foes are monster formations 607-618: n single Conscripts (corps 374) (n = 1..12) in the
-- duel slots, under victory condition 3.
local groups = {
    { soldier = 405, corps = 305, mode = "duelist", "CFootman", "CPanda", "CGoldenSwordman", "CPaviseSpearmen", "CGriffin",
      "CWerewolf", "CDragonKnight", "CTauren", "CKomodo", "CMagicLion", "CHellfire", "CSpirit", "CTiger", "CPitFiend", "COrc",
      "CDwarf", "CWolfKing", "CApes", "CFrenzyOrc", "CBehemoth", "CBalckDragon", "CHellEvilSpirit", "CPyroar", "CCerberus",
      "CUnicorn", "CTreant", "CNocturne" },
    { soldier = 404, corps = 304, mode = "shooter", "CHackbuteer", "CPsykeeper", "CFireMage", "CRavenMage", "CTroll", "CRaccoon",
      "CCentaurShooter", "CSuccubus", "Cyclops", "CElvenArcher", "CThreeEyeDemon", "CNaturesProphet", "CElvesQueen", "CSummonArchon" },
    { soldier = 406, corps = 306, mode = "warden", "CRagnaros", "CSoulKing" },
    { soldier = 409, corps = 309, mode = "summoner", "CFootman" },
}

local copy = CopyRow

local soldiers, corps = BaseSoldierDataMgr.rows, BaseCorpsDataMgr.rows
local n = 0
for _, g in ipairs(groups) do
    for _, kind in ipairs(g) do
        n = n + 1
        soldiers[#soldiers + 1] = copy(BaseSoldierDataMgr.FunGetById(g.soldier),
            { id = 429 + n, name = kind, scriptName = kind, modeName = g.mode, path = "Prefabs/Unit/duelist" })
        corps[#corps + 1] = copy(BaseCorpsDataMgr.FunGetById(g.corps), { id = 329 + n, name = kind, soldier1 = 429 + n, value1 = 1 })
    end
end
-- The foe: corps 374, one Conscript.
corps[#corps + 1] = copy(BaseCorpsDataMgr.FunGetById(308), { id = 374, value1 = 1 })
NewDataMgr("BaseSoldierDataMgr", {}, soldiers)
NewDataMgr("BaseCorpsDataMgr", {}, corps)

local formations = BaseMonsterFormationDataMgr.rows
for count = 1, 12 do
    local f = copy(BaseMonsterFormationDataMgr.FunGetById(605), { id = 606 + count })
    for slot = 1, count do f["monster" .. slot], f["info" .. slot] = 374, "1|1|1" end
    formations[#formations + 1] = f
end
NewDataMgr("BaseMonsterFormationDataMgr", {}, formations)
BaseMonsterFormationDataMgr.FuncGetById = BaseMonsterFormationDataMgr.FunGetById

-- The bolts (the common skill's projectile) of the shooters, the wardens and the shipped Crossbowmen and Flame Lords
-- are pooled by the loading.
BattlePreloadData.shooter = { { name = "bolt", path = "Projectile/bolt", count = 2, targetCamp = 0, condtionSkills = 0, resType = 0, countFlag = 0 } }
BattlePreloadData.warden = BattlePreloadData.shooter
BattlePreloadData.crossbowman = BattlePreloadData.shooter
BattlePreloadData.flamelord = BattlePreloadData.shooter
