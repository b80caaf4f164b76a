-- Weapons (artifacts), troops, monster formations, heroes and hero skills (made-up rows). The
-- ids match the server stand-in's pushes: weapons 101/102 with parts 501/502, heroes 101/102,
-- skills 3001/3002.

NewDataMgr("BaseWeaponDataMgr", { des = "", part1 = 0, part2 = 0, part3 = 0, part4 = 0, part5 = 0, part6 = 0 }, {
    { id = 101, name = "Storm Hammer", des = "Calls lightning on the front rank.", skill = 3001, part1 = 501, part2 = 502 },
    { id = 102, name = "Frost Bow", des = "Slows the enemy archers.", skill = 3002, part1 = 502 },
    -- The own hero's artifact in the test battles: its skill is the battle skill 90001030.
    { id = 103, name = "Sky Spear", des = "Thunder on the strongest enemy troop.", skill = 90001030 },
})

NewDataMgr("WeaponComboDataMgr", {
    weapon1 = 0, skill1 = 0, list1 = 0, weapon2 = 0, skill2 = 0, list2 = 0, weapon3 = 0, skill3 = 0,
    list3 = 0, weapon4 = 0, skill4 = 0, list4 = 0, times = 0, comboskill = 0,
}, {
    { id = 1, weapon1 = 101, skill1 = 3001, list1 = 1, weapon2 = 102, skill2 = 3002, list2 = 2, times = 2, comboskill = 3003 },
    { id = 2, weapon1 = 102, skill1 = 3002, list1 = 1, times = 1, comboskill = 3004 },
})

NewDataMgr("BaseCorpsDataMgr", {
    super = false, lev = 1, star = 1, des = "", race = 1, type = 1, soldier1 = 0, soldier2 = 0,
    soldier3 = 0, soldier4 = 0, soldier5 = 0, summonSoldier = 0, value1 = 0, value2 = 0, value3 = 0,
    value4 = 0, value5 = 0, summonSoldierNum = 0, formation = 1, patchId = 0, patchvalue = 0,
    sIcon = "", bIcon = "", picture = "", visible = 0,
}, {
    { id = 301, name = "Footmen", des = "Shield wall infantry.", race = 1, type = 1, soldier1 = 401, value1 = 20, sIcon = "corps_301" },
    { id = 302, name = "Archers", des = "Long range volleys.", race = 2, type = 2, soldier1 = 402, value1 = 15, sIcon = "corps_302" },
    { id = 304, name = "Crossbowmen", des = "Bolts that pierce.", race = 2, type = 2, soldier1 = 404, value1 = 12, sIcon = "corps_304" },
    { id = 305, name = "Swordsmen", des = "Blades in close order.", race = 1, type = 1, soldier1 = 405, value1 = 20, sIcon = "corps_305" },
    { id = 307, name = "Raiders", des = "They run for the keep.", race = 1, type = 1, soldier1 = 407, value1 = 2, sIcon = "corps_307" },
    { id = 317, name = "Lone raider", des = "It runs for the keep.", race = 1, type = 1, soldier1 = 407, value1 = 1, sIcon = "corps_317" },
    { id = 308, name = "Conscripts", des = "Raw recruits.", race = 1, type = 1, soldier1 = 408, value1 = 20, sIcon = "corps_308" },
    { id = 306, name = "Flame Lords", des = "Strike near, burn afar.", race = 3, type = 3, soldier1 = 406, value1 = 1, sIcon = "corps_306" },
    { id = 309, name = "Summoners", des = "Sparks called up at the foe.", race = 2, type = 2, soldier1 = 409, value1 = 4, sIcon = "corps_309" },
    { id = 310, name = "Leapers", des = "They leap on the foe.", race = 1, type = 1, soldier1 = 410, value1 = 6, sIcon = "corps_310" },
    { id = 311, name = "Strikers", des = "They dash into the foe.", race = 1, type = 1, soldier1 = 411, value1 = 6, sIcon = "corps_311" },
    { id = 312, name = "Outriders", des = "They run down the foe.", race = 1, type = 1, soldier1 = 412, value1 = 6, sIcon = "corps_312" },
    { id = 313, name = "Blademasters", des = "They close in and whirl.", race = 1, type = 1, soldier1 = 413, value1 = 6, sIcon = "corps_313" },
    { id = 314, name = "Lancers", des = "They charge the foe.", race = 1, type = 1, soldier1 = 414, value1 = 6, sIcon = "corps_314" },
    { id = 315, name = "Stunners", des = "They stun the foe.", race = 1, type = 1, soldier1 = 415, value1 = 6, sIcon = "corps_315" },
    { id = 320, name = "Enchantresses", des = "They charm the foe.", race = 1, type = 1, soldier1 = 420, value1 = 6, sIcon = "corps_320" },
    { id = 321, name = "Thralls", des = "Footmen open to charms.", race = 1, type = 1, soldier1 = 421, value1 = 6, sIcon = "corps_321" },
    { id = 322, name = "Channelers", des = "They channel on the foe.", race = 1, type = 1, soldier1 = 422, value1 = 6, sIcon = "corps_322" },
    { id = 323, name = "Vaulters", des = "They vault back to their own.", race = 1, type = 1, soldier1 = 423, value1 = 6, sIcon = "corps_323" },
    { id = 303, name = "Griffin Riders", lev = 5, star = 3, race = 3, type = 3, soldier1 = 403, value1 = 6, super = true, visible = 1 },
})

-- Monster formations: monsterN is the troop in slot N and infoN its "level|star|quality".
local formationDefaults = {
    auraEffectInfo = "", bossPos = 0, bosshp = 0, atkParam = 1, defParam = 1, mdefParam = 1, hpParam = 1,
    bossparam = 1, atkBossParam = 1, defBossParam = 1, mdefBossParam = 1, skillLv = 1, skillLock = 0,
    skillIntensive = 0, weapon1 = 0, weapon1Lv = 0, weapon2 = 0, weapon2Lv = 0, weapon3 = 0, weapon3Lv = 0,
    weapon4 = 0, weapon4Lv = 0, battleLv = 1, tdot = 1, ambush = 0, mapid = 1, conditions = 1,
    intelligence = 0, knowledge = 0, reliefTroops = 0, despise = 0, battleTalkId = 0, roleLv = 1,
}
for i = 1, 12 do
    formationDefaults["monster" .. i] = 0
    formationDefaults["info" .. i] = "0|0|0"
end
local formations = NewDataMgr("BaseMonsterFormationDataMgr", formationDefaults, {
    { id = 601, monster1 = 301, info1 = "3|1|2", monster2 = 302, info2 = "3|1|1", battleLv = 3, roleLv = 3, conditions = 3 },
    { id = 602, monster1 = 303, info1 = "6|3|4", bossPos = 1, bosshp = 5000, weapon1 = 101, weapon1Lv = 2,
      auraEffectInfo = "Effect/aura_red,Effect/aura_dust", battleLv = 6, roleLv = 6 },
    -- A battle on map 1 with the snare (ambush 2).
    { id = 604, monster1 = 305, info1 = "1|1|1", ambush = 2, mapid = 1, conditions = 1 },
    -- An empty field for duels: no troops of its own, the duel slot layout (tdot 2); a side wins when the other has no unit left.
    { id = 605, tdot = 2, conditions = 3 },
    -- Tower defence on map 2 (victory condition 2).
    { id = 603, monster1 = 307, info1 = "1|1|1", mapid = 2, conditions = 2 },
    -- The same field with no troops of its own.
    { id = 606, mapid = 2, conditions = 2 },
    -- The same field with one raider (corps 317), whose run takes the keep's first hit point only.
    { id = 622, monster1 = 317, info1 = "1|1|1", mapid = 2, conditions = 2 },
    -- Map 1 against thralls (corps 321, which charms can turn).
    { id = 620, monster1 = 321, info1 = "3|1|1", battleLv = 3, roleLv = 3, conditions = 3 },
    -- Footmen whose hero wields an artifact: weaponN is the artifact's skill id (90001020), weaponNLv its level.
    { id = 621, monster1 = 301, info1 = "3|1|1", weapon1 = 90001020, weapon1Lv = 1, battleLv = 3, roleLv = 3, conditions = 3 },
})
-- This table is read with "FuncGetById".
BaseMonsterFormationDataMgr.FuncGetById = formations.FunGetById

NewDataMgr("BaseHeroDataMgr", {
    passiveSkill = 0, resourse1 = "", resourse2 = "", resourse3 = "", resourse1Perfabs = "",
    resourse2Perfabs = "", resourse3Perfabs = "", bSkill = 0, model = "", robotmodel = "",
}, {
    { id = 101, skill = 3001, passiveSkill = 3002, model = "Hero/paladin", robotmodel = "Hero/paladin_ai" },
    { id = 102, skill = 3002, model = "Hero/ranger", robotmodel = "Hero/ranger_ai" },
    -- A god (push 350): its skill's battle skill is the god skill 70001001; its cut-in, skill object and light
    -- (resourseN the path, resourseNPerfabs the pool) are blank prefabs.
    { id = 201, skill = 3010, model = "Hero/paladin", resourse1 = "Prefabs/God/god_cutin", resourse1Perfabs = "god_cutin",
      resourse2 = "Prefabs/God/god_skill", resourse2Perfabs = "god_skill", resourse3 = "Prefabs/God/god_light", resourse3Perfabs = "god_light" },
})

NewDataMgr("BaseHeroSkillDataMgr", { benefit = 0, cdt = 0, affectBattle = 0 }, {
    { id = 3001, type = 1, benefit = 1, cdt = 20, affectBattle = 1 },
    { id = 3002, type = 2, benefit = 1, cdt = 0, affectBattle = 1 },
    { id = 3010, type = 1, benefit = 1, cdt = 0, affectBattle = 70001001 },
})
