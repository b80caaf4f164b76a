using System;
using System.Collections.Generic;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // How a shooter's shots land, and how a skill of no action of its own ends.
    public partial class UnitsTests
    {
        // A duel kind (corps `corps`, Data/DuelTables.lua), the player's lineup on the empty duel field, whose common
        // attack is set (as its init sets it) to 1032, made up here: a bolt (atk 10, physical) and a true bolt (103101:
        // atk 10, true harm, so it harms more); a Flame Lord (400 hp, its own reach 12, so it stays) 4 m before it.
        static BattleManager ShooterDuel(out LuaManager lm, out CUnit own, out CUnit foe, int corps, string more = "")
        {
            BattleManager bm = EnterBattle(out lm, DuelField + @"
                function GlobalFunc.GetEmbattleData() return { other = 0, embattlelimitData = { " + corps + " }, embattleData = { " + corps + @" } } end
                BattlePreloadData.duelist = BattlePreloadData.shooter
                SkillsConfig[#SkillsConfig + 1] = { uid = 103101, utype = 1, name = 'True bolt', atk = 10, harmType = 0, scope = 1, nocuity = 1,
                    impacts = 1, acount = 1, radius = 12, target = 1, trajectory = 2, projectile = 'bolt' }
                SequenceSkillsConfig[#SequenceSkillsConfig + 1] = { sid = 1032, utype = 1, des = 'Bolt and true bolt', cd = 1500, cdtype = 6,
                    actionName = 'Attack', radius = 12, nocuity = 1, actionTime_1 = 0.4, sequence = { { uid = 100401 }, { uid = 103101 } } }
                " + more, new[] { corps });
            own = bm.TroopObjDic.Values.Single(t => t.Camp == 1).UnitsMap.Values.Single();
            own.GetInitiativenessManager().SetCommonAtk(1032);
            foe = Deploy(bm, 100001, 2, 306, "CFootman", 1, 1).UnitsMap.Values.Single();
            return bm;
        }

        // Each shot of an attack flies with its own entry: the foe's hp drops (EUnitHpChange, as the battle's
        // listeners hear it) by the bolt's and the true bolt's harm in turn, not by the bolt's twice. The shooters
        // (corps 357-370) shoot from where they stand; the black dragon (corps 350) walks up to its reach and shoots
        // its bullet entries from there.
        [Theory]
        [InlineData("CHackbuteer", 357)]
        [InlineData("CPsykeeper", 358)]
        [InlineData("CFireMage", 359)]
        [InlineData("CRavenMage", 360)]
        [InlineData("CTroll", 361)]
        [InlineData("CRaccoon", 362)]
        [InlineData("CCentaurShooter", 363)]
        [InlineData("CSuccubus", 364)]
        [InlineData("Cyclops", 365)]
        [InlineData("CElvenArcher", 366)]
        [InlineData("CThreeEyeDemon", 367)]
        [InlineData("CNaturesProphet", 368)]
        [InlineData("CElvesQueen", 369)]
        [InlineData("CSummonArchon", 370)]
        [InlineData("CBalckDragon", 350)]
        public void AShootersAttackShootsEachEntryOfItsCommonSkill(string kind, int corps)
        {
            BattleManager bm = ShooterDuel(out LuaManager lm, out CUnit own, out CUnit foe, corps);
            Assert.Equal(kind, own.GetType().Name);
            List<int> hps = new List<int> { foe.GetAttributeManager().GetCurHp() };
            Action<CUnit> heard = u => { if (u == foe) hps.Add(u.GetAttributeManager().GetCurHp()); };
            BattleEventsLister.Instance.RegisterEventsCallback(BattleEventsEnum.EUnitHpChange, heard);
            Fight(bm);

            Debug.unityLogger.logEnabled = Logs;
            Assert.True(BattleTests.RunFramesUntil(() => own.GetAttributeManager().GetAttackCount() == 2, 600));
            Player.RunFrames(30);                                                        // the second attack's shots land
            Debug.unityLogger.logEnabled = true;
            BattleEventsLister.Instance.UnRegisterEventsCallback(BattleEventsEnum.EUnitHpChange, heard);
            int[] drops = hps.Zip(hps.Skip(1), (a, b) => a - b).ToArray();
            Assert.True(drops.Length >= 4 && drops[0] == drops[2] && drops[1] == drops[3] && drops[1] > drops[0],
                "hp " + string.Join(", ", hps));
            lm.Close();
            Player.Reset();
        }

        // A skill of no action of its own (1031, made up here: actionName "null", ready 0.1 s into the fight), cast by
        // the AI before the unit's first attack: the unit is not left casting, so it goes on to attack. The kinds are
        // the duels' (Data/DuelTables.lua).
        [Theory]
        [InlineData("CFootman", 330)]
        [InlineData("CPaviseSpearmen", 333)]
        [InlineData("CWerewolf", 335)]
        [InlineData("CSpirit", 341)]
        [InlineData("COrc", 344)]
        [InlineData("CHackbuteer", 357)]
        [InlineData("CPsykeeper", 358)]
        [InlineData("CRavenMage", 360)]
        [InlineData("CTroll", 361)]
        [InlineData("CRaccoon", 362)]
        [InlineData("CCentaurShooter", 363)]
        [InlineData("CSuccubus", 364)]
        [InlineData("Cyclops", 365)]
        [InlineData("CElvenArcher", 366)]
        [InlineData("CThreeEyeDemon", 367)]
        [InlineData("CNaturesProphet", 368)]
        [InlineData("CElvesQueen", 369)]
        [InlineData("CSummonArchon", 370)]
        [InlineData("CGriffin", 334)]
        [InlineData("CDragonKnight", 336)]
        [InlineData("CTauren", 337)]
        [InlineData("CKomodo", 338)]
        [InlineData("CMagicLion", 339)]
        [InlineData("CTiger", 342)]
        [InlineData("CPitFiend", 343)]
        [InlineData("CFrenzyOrc", 348)]
        [InlineData("CUnicorn", 354)]
        [InlineData("CNocturne", 356)]
        [InlineData("CHellfire", 340)]
        [InlineData("CDwarf", 345)]
        [InlineData("CWolfKing", 346)]
        [InlineData("CApes", 347)]
        [InlineData("CBehemoth", 349)]
        [InlineData("CBalckDragon", 350)]
        [InlineData("CHellEvilSpirit", 351)]
        [InlineData("CPyroar", 352)]
        [InlineData("CCerberus", 353)]
        public void AUnitsSkillWithoutActionOfItsOwnLetsItAttackAfterwards(string kind, int corps)
        {
            BattleManager bm = ShooterDuel(out LuaManager lm, out CUnit own, out CUnit foe, corps, @"
                SequenceSkillsConfig[#SequenceSkillsConfig + 1] = { sid = 1031, utype = 1, des = 'Quiet bolt', cd = 100, cdtype = 6,
                    actionName = 'null', radius = 12, nocuity = 1, destinationType = 3, sequence = { { uid = 100401 } } }");
            Assert.Equal(kind, own.GetType().Name);
            own.GetInitiativenessManager().AddOneSkill_Unit(1031, 1, own.GetAttributeManager().GetLeader());   // as a unit is given a skill in battle
            Fight(bm);
            Debug.unityLogger.logEnabled = Logs;
            Assert.True(BattleTests.RunFramesUntil(() => own.CurSkillId == 1031, 300));
            Assert.Equal(0, own.GetAttributeManager().GetAttackCount());
            Assert.True(BattleTests.RunFramesUntil(() => own.GetAttributeManager().GetAttackCount() > 0, 300));
            Debug.unityLogger.logEnabled = true;
            lm.Close();
            Player.Reset();
        }

        // The Flame Lords' own CRagnaros (corps 306), bound to its place, fights in tower defence (battle type 9), whose
        // tree casts no skills: such a skill (1033, made up here: actionName "null", no cooldown) is cast on the foe as
        // the skill tree's HeroUseSkill casts it, at the fight's start; the Flame Lord is not left casting, so it attacks.
        [Fact]
        public void AFlameLordsSkillWithoutActionOfItsOwnLetsItAttackAfterwards()
        {
            BattleManager bm = ShooterDuel(out LuaManager lm, out CUnit own, out CUnit foe, 306, @"
                SequenceSkillsConfig[#SequenceSkillsConfig + 1] = { sid = 1033, utype = 1, des = 'Quiet bolt', cd = 0, cdtype = 6,
                    actionName = 'null', radius = 12, nocuity = 1, destinationType = 3, sequence = { { uid = 100401 } } }
                function GlobalFunc.GetCorpsOppData() return { monsterId = 605, btype = 1, battleType = 9, isAi = 0, specialBattleID = 0 } end");
            Assert.IsType<CRagnaros>(own);
            own.GetInitiativenessManager().AddOneSkill_Unit(1033, 1, own.GetAttributeManager().GetLeader());   // as a unit is given a skill in battle
            Fight(bm);
            Debug.unityLogger.logEnabled = Logs;
            Assert.True(own.UseSkill_Unit(1033, foe, 0));
            Assert.True(BattleTests.RunFramesUntil(() => own.GetAttributeManager().GetAttackCount() > 0, 300));
            Debug.unityLogger.logEnabled = true;
            lm.Close();
            Player.Reset();
        }
    }
}
