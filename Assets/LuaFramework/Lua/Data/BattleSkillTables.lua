-- The battle's own input (made-up rows): the soldiers the corps are made of (BattleWarriorManager),
-- the formations (CFormation "EmbattleConfig"), the skill tables ConfigManager.Init hands to
-- BattleSkillsManager, and the GlobalFunc / HandleBattleData calls of the battle classes.
-- Two small armies: own corps 301 Footmen + 302 Archers, enemy monster formation 601 (the same two).

GlobalFunc = GlobalFunc or {}

-- Soldiers: scriptName picks the unit class (CTroop.GetScriptsTemplate); "skill" is the common
-- attack (a sequence skill of utype 1); hp/atk/def as the unit starts; the behaviour trees are the
-- hero AI assets (Assets/Resources/BehaviorTreeAssets).
NewDataMgr("BaseSoldierDataMgr", {
    modeName = "", path = "", scriptName = "CFootman", speed = 3, hp = 100, mp = 0, radius = 0.5, height = 2,
    hpHeight = 2.5, attackDis = 2, guardDis = 12, atk = 10, def = 2, mDef = 1, proportion = 1, scale = 1,
    race = 1, fetter = 0, leader = 0, utype = 1, moveCollision = 1, stopCollision = 1, collisionRadius = 0.5,
    baseBehaviorTree1 = "BehaviorTreeAssets/HeroAIAttack", baseBehaviorTree2 = "BehaviorTreeAssets/HeroAISkill", ExtBehaviorTree1 = "null", ExtBehaviorTree2 = "null",
    ExtBehaviorTree3 = "null", AIScriptName = "0", ProfessionalSkill = 0,
    skill = 0, skill1 = 0, skill2 = 0, skill3 = 0, skill4 = 0, skill5 = 0, skill6 = 0, skill7 = 0, skill8 = 0,
}, {
    { id = 401, name = "Footman", modeName = "footman", path = "Prefabs/Unit/footman", scriptName = "CFootman",
      hp = 120, atk = 12, def = 4, attackDis = 2, skill = 1001 },
    { id = 402, name = "Archer", modeName = "archer", path = "Prefabs/Unit/archer", scriptName = "CElvenArcher",
      hp = 80, atk = 9, def = 1, attackDis = 14, race = 2, skill = 1002 },
    { id = 404, name = "Crossbowman", modeName = "crossbowman", path = "Prefabs/Unit/crossbowman", scriptName = "CElvenArcher",
      hp = 90, atk = 10, def = 2, attackDis = 12, race = 2, skill = 1004 },
    { id = 405, name = "Swordsman", modeName = "swordsman", path = "Prefabs/Unit/swordsman", scriptName = "CFootman",
      hp = 120, atk = 12, def = 4, attackDis = 2, skill = 1005 },
    { id = 407, name = "Raider", modeName = "raider", path = "Prefabs/Unit/raider", scriptName = "CFootman",
      hp = 100, atk = 10, def = 2, speed = 5, attackDis = 2, AIScriptName = "SimpleAI", ExtBehaviorTree1 = "BehaviorTreeAssets/HeroAITDMode", skill = 1005 },
    { id = 408, name = "Conscript", modeName = "conscript", path = "Prefabs/Unit/duelist", scriptName = "CFootman",
      hp = 20, atk = 2, def = 0, attackDis = 2, skill = 1005 },
    { id = 406, name = "Flame Lord", modeName = "flamelord", path = "Prefabs/Unit/flamelord", scriptName = "CRagnaros",
      hp = 400, atk = 20, def = 6, attackDis = 12, race = 3, ExtBehaviorTree1 = "BehaviorTreeAssets/HeroAITDMode", skill = 1006 },
    { id = 403, name = "Griffin Rider", modeName = "griffin", path = "Prefabs/Unit/griffin", scriptName = "CGriffin",
      hp = 300, atk = 25, def = 6, attackDis = 3, race = 3, leader = 1, skill = 1003 },
    { id = 409, name = "Summoner", modeName = "summoner", path = "Prefabs/Unit/duelist", scriptName = "CFootman",
      hp = 80, atk = 8, def = 1, attackDis = 6, race = 2, skill = 1008 },
    { id = 410, name = "Leaper", modeName = "leaper", path = "Prefabs/Unit/footman", scriptName = "CTiger",
      hp = 120, atk = 12, def = 4, attackDis = 2, ExtBehaviorTree1 = "BehaviorTreeAssets/HeroAIJumpSkill", skill = 1001, skill1 = 1010 },
    { id = 411, name = "Striker", modeName = "striker", path = "Prefabs/Unit/footman", scriptName = "CTiger",
      hp = 120, atk = 12, def = 4, attackDis = 2, ExtBehaviorTree1 = "BehaviorTreeAssets/HeroAISuddenStrike", skill = 1001, skill1 = 1011 },
    { id = 412, name = "Outrider", modeName = "outrider", path = "Prefabs/Unit/footman", scriptName = "CFootman",
      hp = 120, atk = 12, def = 4, speed = 6, attackDis = 2, ExtBehaviorTree1 = "BehaviorTreeAssets/HeroAIRaidSkill", skill = 1001, skill1 = 1012 },
    { id = 413, name = "Blademaster", modeName = "blademaster", path = "Prefabs/Unit/footman", scriptName = "CFootman",
      hp = 120, atk = 12, def = 4, attackDis = 2, ExtBehaviorTree1 = "BehaviorTreeAssets/HeroSwordman", skill = 1001, skill1 = 1013 },
    { id = 414, name = "Lancer", modeName = "lancer", path = "Prefabs/Unit/footman", scriptName = "CDragonKnight",
      hp = 120, atk = 12, def = 4, attackDis = 2, ExtBehaviorTree1 = "BehaviorTreeAssets/HeroDragonKnight", skill = 1001, skill1 = 1014 },
    { id = 415, name = "Stunner", modeName = "stunner", path = "Prefabs/Unit/footman", scriptName = "CFootman",
      hp = 120, atk = 12, def = 4, attackDis = 2, skill = 1001, skill1 = 1015 },
    -- 420 charms (skill 1020) the foe it strikes; 421 is a footman that can be charmed (it has the charm tree).
    { id = 420, name = "Enchantress", modeName = "enchantress", path = "Prefabs/Unit/footman", scriptName = "CFootman",
      hp = 120, atk = 12, def = 4, attackDis = 2, skill = 1001, skill1 = 1020 },
    { id = 421, name = "Thrall", modeName = "thrall", path = "Prefabs/Unit/footman", scriptName = "CFootman",
      hp = 120, atk = 12, def = 4, attackDis = 2, ExtBehaviorTree1 = "BehaviorTreeAssets/HeroAICharm", skill = 1001 },
    -- 422 channels (skill 1021, move type ChannelSkill) through the channel tree.
    { id = 422, name = "Channeler", modeName = "channeler", path = "Prefabs/Unit/footman", scriptName = "CFootman",
      hp = 120, atk = 12, def = 4, attackDis = 2, ExtBehaviorTree1 = "BehaviorTreeAssets/HeroAIChannelSkill", skill = 1001, skill1 = 1021 },
    -- 423 has a leap (skill 1022) aimed at a ground point, not at a unit.
    { id = 423, name = "Vaulter", modeName = "vaulter", path = "Prefabs/Unit/footman", scriptName = "CTiger",
      hp = 120, atk = 12, def = 4, attackDis = 2, ExtBehaviorTree1 = "BehaviorTreeAssets/HeroAIJumpSkill", skill = 1001, skill1 = 1022 },
})

-- Formations by eid: maxCount slot markers follow the named keys (array part 1..maxCount), one slot a unit;
-- a unit takes a free slot carrying its stance marker (1: soldier1).
EmbattleConfig = {
    { eid = 1, count = 20, maxCount = 20, row = 4, col = 5, space = 1.5, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 },
    { eid = 2, count = 6, maxCount = 6, row = 2, col = 3, space = 2, 1, 1, 1, 1, 1, 1 },
}

-- Hits: one row per sub-skill uid. atk is the damage of the hit (harmType 2: physics), scope 1 a
-- single target, nocuity 1 the opposite side.
SkillsConfig = {
    { uid = 100001, utype = 1, name = "Hit", atk = 10, harmType = 2, scope = 1, nocuity = 1, acount = 1, radius = 2, target = 1 },
    { uid = 100101, utype = 1, name = "Slash", atk = 12, harmType = 2, scope = 1, nocuity = 1, acount = 1, radius = 2, target = 1 },
    { uid = 100201, utype = 1, name = "Arrow", atk = 9, harmType = 2, scope = 1, nocuity = 1, acount = 1, radius = 14, target = 1,
      trajectory = 2, projectile = "arrow" },
    { uid = 100401, utype = 1, name = "Bolt", atk = 10, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 12, target = 1,
      trajectory = 2, projectile = "bolt" },
    { uid = 100501, utype = 1, name = "Cut", atk = 12, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 2, target = 1 },
    { uid = 100701, utype = 1, name = "Snare", atk = 30, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 6, target = 1,
      trajectory = 1 },
    { uid = 100301, utype = 1, name = "Talon", atk = 25, harmType = 2, scope = 1, nocuity = 1, acount = 1, radius = 3, target = 1 },
    -- impacts 3 (Summon), scope 2: each foe in the circle gets an energy ball (stype 3) at its feet, which casts hit 100802 there.
    { uid = 100801, utype = 1, name = "Call spark", atk = 0, harmType = 2, scope = 2, nocuity = 1, impacts = 3, acount = 1, radius = 2, target = 1,
      summonedObjects = { { stype = 3, suide = 100802, scount = 1, lifeTime = 1, useSkillCondition = 0, moveType = 0,
        summonedObjectMode = "null", summonedObjectModePath = "null" } } },
    { uid = 100802, utype = 1, name = "Spark", atk = 40, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 2, target = 1 },
    -- The leap (skill 1010): its extra hit (type 0) lands on the enemy leapt on when the leap lands.
    { uid = 101001, utype = 1, name = "Pounce", atk = 12, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 2, target = 1,
      uidExt = { { uide = 101002 } } },
    { uid = 101002, utype = 1, name = "Landing", atk = 30, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 2, target = 1 },
    -- The dash (skill 1011): its extra hit (uidExt, type 0) lands on the unit the dasher runs into. A uidExt row is
    -- copied when the row naming it is read, and the loading reads the rows from the last: the named row comes after.
    { uid = 101101, utype = 1, name = "Dash", atk = 12, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 2, target = 1,
      uidExt = { { uide = 101102 } } },
    { uid = 101102, utype = 1, name = "Ram", atk = 30, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 2, target = 1 },
    -- The charge (skill 1014): its extra hit (type 0) lands on the enemy charged when the charge reaches it; a
    -- CDragonKnight lands only hits of trajectory 1 (Common).
    { uid = 101401, utype = 1, name = "Lance", atk = 12, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 2, target = 1, trajectory = 1,
      uidExt = { { uide = 101402 } } },
    { uid = 101402, utype = 1, name = "Impact", atk = 30, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 2, target = 1,
      trajectory = 1 },
    -- The stun (skill 1015): toAttributes lays SAttribute.Faint (7) on the enemy hit for time seconds, undone when over.
    { uid = 101501, utype = 1, name = "Stun", atk = 12, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 3, target = 1,
      toAttributes = { { attributesid = 7, time = 2, reset = 1 } } },
    -- toAttributes: the attribute entries the hit lays on its target; 36 is SAttribute.Charm, for time seconds, undone when over (reset 1).
    { uid = 102001, utype = 1, name = "Charm", atk = 5, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 6, target = 1,
      toAttributes = { { attributesid = 36, time = 1.5, reset = 1 } } },
    { uid = 102021, utype = 1, name = "Channel", atk = 40, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 6, target = 1 },
    -- The hero's thunder (trajectory 1: where it is aimed): scope 2 strikes up to acount foes within radius of that point.
    { uid = 102011, utype = 1, name = "Thunder", atk = 30, harmType = 2, scope = 2, nocuity = 1, impacts = 1, acount = 4, radius = 4, target = 1,
      trajectory = 1 },
    -- The god's wrath (skill 70001001): the thunder, twice as hard.
    { uid = 170001, utype = 1, name = "Wrath", atk = 60, harmType = 2, scope = 2, nocuity = 1, impacts = 1, acount = 4, radius = 4, target = 1,
      trajectory = 1 },
    -- The whirl (skill 1013): a harming hit (impacts 1), harder than a slash.
    { uid = 108001, utype = 1, name = "Whirl", atk = 30, harmType = 2, scope = 1, nocuity = 1, impacts = 1, acount = 1, radius = 2, target = 1 },
}
SkillsConfigExt = {}
SkillsConfigExt_1 = {}

-- Sequence skills (what a unit casts): utype 1 = initiative; sequence lists the hit uids.
SequenceSkillsConfig = {
    -- 10001000: the common attack a unit falls back on before its own is set (InitiativenessManager).
    { sid = 10001000, utype = 1, des = "Common attack", cd = 1000, cdtype = 6, actionName = "Attack", radius = 2, nocuity = 1,
      actionTime_1 = 0.3, sequence = { { uid = 100001 } } },
    -- The footman's attack shows its number and the struck soldier's HP bar (isShowNum 1, isShowHpBar 1).
    { sid = 1001, utype = 1, des = "Footman attack", cd = 1000, cdtype = 6, actionName = "Attack", radius = 2, nocuity = 1,
      actionTime_1 = 0.3, isShowNum = 1, isShowHpBar = 1, sequence = { { uid = 100101 } } },
    { sid = 1002, utype = 1, des = "Archer volley", cd = 1500, cdtype = 6, actionName = "Attack", radius = 14, nocuity = 1,
      actionTime_1 = 0.4, sequence = { { uid = 100201 } } },
    { sid = 1004, utype = 1, des = "Crossbow shot", cd = 1500, cdtype = 6, actionName = "Attack", radius = 12, nocuity = 1,
      actionTime_1 = 0.4, sequence = { { uid = 100401 } } },
    { sid = 1005, utype = 1, des = "Sword cut", cd = 1000, cdtype = 6, actionName = "Attack", radius = 2, nocuity = 1,
      actionTime_1 = 0.3, sequence = { { uid = 100501 } } },
    { sid = 1007, utype = 1, des = "Snare", cd = 0, cdtype = 6, actionName = "null", radius = 6, nocuity = 1,
      sequence = { { uid = 100701 } } },
    { sid = 1006, utype = 1, des = "Flame blow and bolt", cd = 1500, cdtype = 6, actionName = "Attack", radius = 12, nocuity = 1,
      actionTime_1 = 0.3, sequence = { { uid = 100501 }, { uid = 100401 } } },
    { sid = 1003, utype = 1, des = "Griffin strike", cd = 1200, cdtype = 6, actionName = "Attack", radius = 3, nocuity = 1,
      actionTime_1 = 0.3, sequence = { { uid = 100301 } } },
    -- 1010: moveType 4 (Skill_Jump): the caster leaps onto an enemy (destinationType 3) within 10 and lands on it.
    { sid = 1010, utype = 1, des = "Leap", cd = 4000, cdtype = 6, actionName = "Skill", radius = 10, nocuity = 1, destinationType = 3,
      moveType = 4, actionTime_2 = 0.5, sequence = { { uid = 101001 } } },
    -- 1011: moveType 5 (SuddenStrike): the caster dashes ahead (running) until it runs into a unit, which takes the
    -- dash's extra hit. No action of its own (actionName "null"): the caster stays in the skill until the end action.
    { sid = 1011, utype = 1, des = "Dash", cd = 4000, cdtype = 6, actionName = "null", radius = 4, nocuity = 1, destinationType = 3,
      moveType = 5, actionTime_3 = 0.3, immuneBufInfo = "null", sequence = { { uid = 101101 } } },
    -- 1012: moveType 12 (Skill_Raid): the caster runs at an enemy within 12 until in reach; the skill holds the caster
    -- for its 2 s, and a cd longer than that lets it strike in between (a raid ready again while held is re-entered
    -- and refused over and over).
    { sid = 1012, utype = 1, des = "Raid", cd = 3000, cdtype = 6, actionName = "Skill", radius = 12, nocuity = 1, destinationType = 3,
      moveType = 12, actionTime_2 = 2, sequence = { { uid = 100101 } } },
    -- 1013: moveType 2 (Skill_Move): the caster walks into the skill's reach, then strikes.
    { sid = 1013, utype = 1, des = "Whirl", cd = 4000, cdtype = 6, actionName = "Skill", radius = 4, nocuity = 1, destinationType = 3,
      moveType = 2, actionTime_1 = 0.3, sequence = { { uid = 108001 } } },
    -- 1014: moveType 3 (Skill_Assault): the caster charges the enemy (in its skill action) until it reaches it.
    { sid = 1014, utype = 1, des = "Charge", cd = 2000, cdtype = 6, actionName = "Skill", radius = 10, nocuity = 1, destinationType = 3,
      moveType = 3, actionTime_2 = 2, sequence = { { uid = 101401 } } },
    -- 1020: the enchantress charms a foe within 6 (hit 102001).
    { sid = 1020, utype = 1, des = "Charm", cd = 4000, cdtype = 6, actionName = "Skill", radius = 6, nocuity = 1, destinationType = 3,
      actionTime_1 = 0.3, sequence = { { uid = 102001 } } },
    -- 1021: moveType 11 (ChannelSkill): the caster stands and channels its skill on a foe within 6.
    { sid = 1021, utype = 1, des = "Channel", cd = 4000, cdtype = 6, actionName = "Skill", radius = 6, nocuity = 1, destinationType = 3,
      moveType = 11, actionTime_1 = 0.3, sequence = { { uid = 102021 } } },
    -- 1022: moveType 4 (Skill_Jump) aimed at the centre of the caster's own troop (destinationType 16): a point, no unit.
    { sid = 1022, utype = 1, des = "Vault", cd = 1000, cdtype = 6, actionName = "Skill", radius = 10, nocuity = 1, destinationType = 16,
      moveType = 4, actionTime_2 = 0.5, sequence = { { uid = 101001 } } },
    -- 90001020: a hero's artifact (super, 9xxxxxxx) skill: thunder on the foe troop with the most hp (skills_auto_location 6).
    { sid = 90001020, utype = 1, des = "Thunder", cd = 3000, cdtype = 6, radius = 4, nocuity = 1, skills_auto_location = 6,
      sequence = { { uid = 102011 } } },
    -- 90001030: the own hero's artifact (weapon 103), the same thunder.
    { sid = 90001030, utype = 1, des = "Sky Spear", cd = 3000, cdtype = 6, radius = 4, nocuity = 1, skills_auto_location = 6,
      sequence = { { uid = 102011 } } },
    -- 70001001: god 201's skill (7xxxxxxx: no cooldown, cast when the hero's energy is full): wrath on the foe troop with the most hp.
    { sid = 70001001, utype = 1, des = "Wrath", cd = 0, cdtype = 6, radius = 4, nocuity = 1, skills_auto_location = 6,
      sequence = { { uid = 170001 } } },
    -- 1015: no move type: the caster strikes an enemy within 3 where it stands, held in its skill action 0.3 + 0.6 s.
    { sid = 1015, utype = 1, des = "Stun", cd = 2000, cdtype = 6, actionName = "Skill", radius = 3, nocuity = 1, destinationType = 3,
      actionTime_1 = 0.3, actionTime_2 = 0.6, sequence = { { uid = 101501 } } },
    { sid = 1008, utype = 1, des = "Summon spark", cd = 1500, cdtype = 6, actionName = "Attack", radius = 6, nocuity = 1,
      actionTime_1 = 0.3, sequence = { { uid = 100801 } } },
}
MoraleConfig = {}
PassiveConditions = {}
PassiveResults = {}
PassiveSkillsConfig = {}

-- Skill display names by sequence skill id.
SkillMovieDataMgr = {}
local skillNames = { [1001] = "Slash", [1002] = "Volley", [1003] = "Dive" }
function SkillMovieDataMgr.FunGetNameBySkillId(sid)
    return { name = skillNames[sid] or tostring(sid) }
end

-- The battle asks Lua which battle it is: a copy battle against monster formation 601.
function GlobalFunc.GetCorpsOppData()
    return { monsterId = 601, btype = 1, battleType = 1, isAi = 0, specialBattleID = 0 }
end

-- The corps ids the player may deploy, per list key (embattlelimitData / embattleData).
function GlobalFunc.GetEmbattleData()
    return { other = 0, embattlelimitData = { 301, 302 }, embattleData = { 301, 302 } }
end

-- The own hero's weapon (artifact) skills switched on (four slots, 0 = empty) and its god (hero id, 0 = none): none.
function GlobalFunc.GetSequenceSkillsData()
    return { god = 0, skillsData = { 0, 0, 0, 0 } }
end

function GlobalFunc:UpdateSequenceSkillsData()
end

function GlobalFunc.GetMobilizationData()
    return { MyMobilization = {}, OtherMobilization = {} }
end

-- The battle UI: 0 when loading ends, 2 when the fight is over.
function GlobalFunc:ShowBattleUi(state)
    print("GlobalFunc:ShowBattleUi", state)
end

function GlobalFunc:LoadingBattleUi(state)
    print("GlobalFunc:LoadingBattleUi", state)
end

HandleBattleData = HandleBattleData or {}

-- The soldiers' final properties after the battle (BattlefieldReports.SetWarEnd).
function HandleBattleData.setCheckSoldierPropertyData(unitPropertyInfoDic, battleType)
    HandleBattleData.lastSoldierPropertyData = unitPropertyInfoDic
    HandleBattleData.lastBattleType = battleType
end

-- Privilege buffs by id ("501" weapon harm add, ...): none.
function HandleBattleData.GetBattleBenefitInfo()
    return {}
end
