-- Battle configuration tables that ConfigManager.Init reads as Lua globals (made-up rows).
-- Camps: 1 own side, 2 enemy. Map 1 is the battle map that formations 601/602 name.

EndingCondition = {
    { conditionID = 1, kills = 0, fightingTime = 180, specialType = 0, percent = 0, ntype = 1, camp = 1 },
    { conditionID = 2, kills = 20, fightingTime = 120, specialType = 1, percent = 0.5, ntype = 2, camp = 2 },
}

AllVictoryConditions = {
    { conditionID = 1, fightingTime = 180, specialTarget = 0, percent = 0,
      victoryConditionTable = { { camp = 1, conditionTypes = { 1, 2 } }, { camp = 2, conditionTypes = { 1 } } } },
    -- A field battle: a camp wins when the other has no unit left.
    { conditionID = 3, fightingTime = 180, specialTarget = 0, percent = 0,
      victoryConditionTable = { { camp = 1, conditionTypes = { 1 } }, { camp = 2, conditionTypes = { 1 } } } },
    -- Tower defence: the attackers (camp 2) win when the defenders' buildings are all down.
    { conditionID = 2, fightingTime = 180, specialTarget = 0, percent = 0,
      victoryConditionTable = { { camp = 2, conditionTypes = { 4 } } } },
}

-- Troop slot layouts by formation "tdot": rows 1..12 place the enemy's slot markers (embattle_2/embattleFrame_01..12),
-- rows 13..24 the player's (embattle/embattleFrame_01..12).
local function slots(enemy, own)
    local rows = {}
    for i = 1, 12 do
        local ex, ez = enemy(i)
        local ox, oz = own(i)
        rows[i] = { x = ex, y = 0, z = ez, rx = 0, ry = 0, rz = 0 }
        rows[12 + i] = { x = ox, y = 0, z = oz, rx = 0, ry = 0, rz = 0 }
    end
    return rows
end
local function col(i, step) return ((i - 1) % 4) * step - 1.5 * step end
local function row(i, step) return math.floor((i - 1) / 4) * step end
BaseTdot = {
    -- Two armies facing each other, four slots a row: the enemy's rows from z 8 on, the player's from z -8 back.
    { embattle_id = 1, embattle = slots(function(i) return col(i, 12), 8 + row(i, 10) end,
                                        function(i) return col(i, 12), -8 - row(i, 10) end) },
    -- Duels: each enemy slot 4 m in front of the player's of the same number, the pairs 20 m apart.
    { embattle_id = 2, embattle = slots(function(i) return col(i, 20), row(i, 20) - 16 end,
                                        function(i) return col(i, 20), row(i, 20) - 20 end) },
}

Ambush = {
    { ambush_id = 1, AmbushTable = {
        { x = 10, y = 0, z = 25, rx = 0, ry = 180, rz = 0, radius = 6, rect = 0, perpetually = 0, intervalTime = 3,
          sid = 302, lev = 3, inlev = 1, aCamp = 2, modeidPath = "Ambush/archers" } } },
    -- A one-shot snare of the enemy's before the player's first slot.
    { ambush_id = 2, AmbushTable = {
        { x = -22, y = 0, z = -11.5, rx = 0, ry = 0, rz = 0, radius = 6, rect = 0, perpetually = 0, intervalTime = 3,
          sid = 1007, lev = 1, inlev = 1, aCamp = 2, modeidPath = "Ambush/snare" } } },
}

Terrains = {
    { mapid = 1,
      terrain01 = { { x = 0, y = 0, z = 0, rx = 0, ry = 0, rz = 0, sx = 1, sy = 1, sz = 1, name = "ground_grass" } },
      terrain02 = { { x = 0, y = 0, z = 40, rx = 0, ry = 0, rz = 0, sx = 60, sy = 4, sz = 2, name = "wall_north" } },
      terrain03 = { { x = 12, y = 0, z = 5, rx = 0, ry = 45, rz = 0, sx = 1, sy = 1, sz = 1, name = "rock_01" } } },
    { mapid = 2,
      terrain01 = { { x = 0, y = 0, z = 0, rx = 0, ry = 0, rz = 0, sx = 1, sy = 1, sz = 1, name = "ground_grass" } } },
}

Buildings = {
    { mapid = 1, buildingTable = {
        { x = 0, y = 0, z = 30, rx = 0, ry = 180, rz = 0, refreshID = 1, camp = 2, modelPath = "Building/tower",
          buildingType = 1, hp = 3000, radius = 4, specialTime = 0 } } },
    -- Map 2 (tower defence): the defenders' keep (type 0), the attackers' obelisk (an energy tower, type 3,
    -- losing a point a second) and their den (a monster point, type 1, sending one troop).
    { mapid = 2, buildingTable = {
        { x = 0, y = 0, z = -10, rx = 0, ry = 0, rz = 0, refreshID = 0, camp = 1, modelPath = "Building/keep",
          buildingType = 0, hp = 2, radius = 2, specialTime = 0 },
        { x = 20, y = 0, z = 20, rx = 0, ry = 180, rz = 0, refreshID = 0, camp = 2, modelPath = "Building/obelisk",
          buildingType = 3, hp = 3, radius = 2, specialTime = 1 },
        { x = -20, y = 0, z = 20, rx = 0, ry = 180, rz = 0, refreshID = 2, camp = 2, modelPath = "Building/den",
          buildingType = 1, hp = 1, radius = 3, specialTime = 0 } } },
}

RefreshMonsterData = {
    { refreshID = 1, roundCount = 2, RefresDataTable = {
        { coprsID = 301, refresTime = 10, roundFlag = 0 },
        { coprsID = 302, refresTime = 20, roundFlag = 1 } } },
    { refreshID = 2, roundCount = 1, RefresDataTable = {
        { coprsID = 305, refresTime = 1, roundFlag = 1 } } },
}

SpecialBattlesData = {
    { specialID = 1,
      CorpsData = {
        { corpsid = 301, camp = 1, placeid = 1, tid = 1, cid = 101, skill1Lv = 1, skill2Lv = 1, skill3Lv = 0, skill4Lv = 0,
          skill1BreakLv = 0, skill2BreakLv = 0, skill3BreakLv = 0, skill4BreakLv = 0 },
        { corpsid = 303, camp = 2, placeid = 1, tid = 2, cid = 102, skill1Lv = 2, skill2Lv = 1, skill3Lv = 1, skill4Lv = 0,
          skill1BreakLv = 1, skill2BreakLv = 0, skill3BreakLv = 0, skill4BreakLv = 0 } },
      WeaponData = { { weaponid = 101, camp = 1 } } },
}

BattleCGDatas = {
    { mapid = 1, CGPrefab = "cg_gate", CGPrefabPath = "Prefabs/CG/cg_gate" },
}

-- Keyed by despise id (formations' "despise").
BattleDespicableData = {
    [1] = {
        levelDespicableTable = {
            { LvDifferenceMin = 5, LvDifferenceMax = 10, damageAddition = 0.1, damageReduction = 0.05, condition = 1, conditionCamp = 1 } },
        powerDespicableTable = {
            { PowRatioMin = 2, PowRatioMax = 4, damageAddition = 0.2, damageReduction = 0.1, condition = 2, conditionCamp = 2 } } },
}

GodSkillsChargedData = {
    { MapId = 1, EnergyMax = 100, EnergyGrow = 2, TimeCharged = 1, SelfLoseHpCharged = 3, EnemyLoseHpCharged = 2,
      SelfTroopDeadCharged = 10, EnemyTroopDeadCharged = 8 },
}

-- Resources to preload for a battle, by the prefab that needs them.
BattlePreloadData = {
    Footmen = { { name = "fx_hit", path = "Effect/fx_hit", count = 4, targetCamp = 0, condtionSkills = 0, resType = 1, countFlag = 0 } },
    archer = { { name = "arrow", path = "Projectile/arrow", count = 20, targetCamp = 2, condtionSkills = 0, resType = 0, countFlag = 1 } },
    -- The summoner's energy balls (BattleSkillsLogic takes them from the pool "summon").
    summoner = { { name = "summon", path = "Model/Monster/summon", count = 2, targetCamp = 0, condtionSkills = 0, resType = 0, countFlag = 0 } },
}

-- Monster shouts on the dungeon map, numbered from 1 by kind.
SpeakContent = {
    Ordinary = { { talk = { CH = "冲啊！", EN = "Charge!" } }, { talk = { CH = "守住！", EN = "Hold!" } } },
    Elite = { { talk = { CH = "你逃不掉。", EN = "You cannot escape." } } },
    Boss = { { talk = { CH = "跪下！", EN = "Kneel!" } } },
}
