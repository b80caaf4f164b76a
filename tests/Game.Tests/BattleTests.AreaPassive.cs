using System.Collections.Generic;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class BattleTests
    {
        /// <summary>
        /// A footman of the player's casts an area hit (the thunder, 102011: up to 4 foes within 4 of the aim) that carries
        /// its passive of type Result_ADD_ATK_HARM_OPP (+50% physical harm on a foe with hp left) at a foe of formation 601
        /// standing among others (BattleSkillsLogic.Skill_Logic_IE). Every foe struck gets the same +50% on its harm, and
        /// the hit's own bonus stays as it was, so the next cast starts from it again.
        /// </summary>
        [Fact]
        public void AnAreaHitsHarmBonusFromAPassiveIsTheSameOnEveryFoeItStrikes()
        {
            WithBattleHost((lua, keep) =>
            {
                BattleManager bm = keep(LoadBattle(lua, new[] { 301 }));
                Assert.True(bm.Attend_Custom_War(1));
                Player.RunFrames(30);
                Assert.True(bm.fightStart());
                Player.RunFrames(1);
                CUnit sender = bm.TroopObjDic.Values.First(t => t.Camp == 1).UnitsMap.Values.First();
                CUnit[] foes = bm.TroopObjDic.Values.Where(t => t.Camp == 2).SelectMany(t => t.UnitsMap.Values).ToArray();
                CUnit aim = foes.OrderByDescending(f => foes.Count(o => Vector3.Distance(o.transform.position, f.transform.position) <= 3.5f)).First();

                PassivenessManager passives = sender.GetPassivenessManager();
                if (passives.m_passivitySkillTreeDic == null) passives.m_passivitySkillTreeDic = new Dictionary<int, BattleSequenceSkillInfo_Pas>();
                passives.m_passivitySkillTreeDic[5001] = new BattleSequenceSkillInfo_Pas
                {
                    _passiveConditionsList = new List<PassiveConditions> { new PassiveConditions() },
                    _passiveResultsList = new List<PassiveResults> { new PassiveResults { _prType = (int)PassiveResultsType.Result_ADD_ATK_HARM_OPP, _percent = 50, _compare_c = 1 } },
                };
                BattleSkillInfo thunder = new BattleSkillInfo(90001020);
                BattleSkillsManager.Instance.GetSkillInfo(BattleSkillsManager.Instance.GetSequenceSkillInfo(90001020)._battleSkillInfoVec[0], ref thunder);
                thunder._passivenessList = new List<int> { 5001 };

                for (int cast = 0; cast < 2; cast++)
                {
                    Dictionary<uint, CUnit> units = new Dictionary<uint, CUnit>();
                    Dictionary<uint, CTroop> troops = new Dictionary<uint, CTroop>();
                    Dictionary<CUnit, int> had = foes.ToDictionary(f => f, f => f.FightInfo == null ? 0 : f.FightInfo.Count);
                    Assert.True(bm.GetBattlefieldLodgic().m_skillLogic.Skill_Logic_IE(aim, aim.transform.position, false, thunder, sender, ref units, ref troops));
                    BattleHarmInfo[] hits = foes.Where(f => f.FightInfo != null && f.FightInfo.Count > had[f]).Select(f => (BattleHarmInfo)f.FightInfo.Last()).ToArray();
                    Assert.InRange(hits.Length, 2, 4);
                    Assert.All(hits, h => Assert.Equal(0.5f, h._additionalDamagePercent_Phy, 3));
                    Assert.Equal(0f, thunder._additionalDamagePercent_Phy);
                }
            });
        }
    }
}
