using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The own hero's god skill in the battle of BattleTests.
    public partial class AiTests
    {
        /// <summary>
        /// The player's god (push 350: god 201, whose hero skill 3010 is the battle skill 70001001) is chosen by
        /// GlobalFunc.GetSequenceSkillsData's god; Lua pools its prefabs (initGodPrefabinfo, CreateGodPrefabToPool), which the
        /// loading places under GodEffectPoint (BattleManager.LoadResGodSkillExt), and fightStart gives the hero the skill
        /// (Artifact_Embattle). A Lua script casts it too early (refused), then waits for the hero's energy to fill: the cast
        /// strikes the foes around the aim and empties the energy, and Lua shows the cut-in and skill object, then hides them.
        /// </summary>
        [Fact]
        public void InTheBattleLuaCastsTheGodSkillOnceTheEnergyIsFullAndShowsItsCutIn()
        {
            BattleTests.WithBattleHost((lua, keep) =>
            {
                AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
                AppFacade.Instance.AddManager<GodsDataManager>("GodsDataManager");
                DataTests.Push(350, "{\"heroInfo\":{\"curHero\":201,\"mainSkillLv\":1,\"herosList\":[201],\"skillsList\":[3010]}}");
                lua.DoString(@"function GlobalFunc.GetSequenceSkillsData() return { god = 201, skillsData = { 0, 0, 0, 0 } } end
                    local bpm = LuaFramework.BattlePrefabManager.Instance
                    bpm:initData()
                    bpm:initGodPrefabinfo(201, UnityEngine.GameObject.Find('GameManager'):GetComponent('ConfigManager'):getBaseHeroInfoById(201))
                    bpm:CreateGodPrefabToPool()");
                BattleManager bm = Fight(lua, keep, 301);
                GameObject cutIn = bm.GetGodSkillCutInObject(), skill = bm.GetGodSkillObject();
                Assert.False(cutIn.activeSelf || skill.activeSelf);
                lua.DoString(@"local bm = UnityEngine.GameObject.Find('EnvironmentRoot/BattleRoot'):GetComponent('BattleManager')
                    local logic = UnityEngine.GameObject.Find('EnvironmentRoot/BattleRoot/battlefield'):GetComponent('BattlefieldLogic')
                    local hero = logic:GetHeroScript(1)
                    early = hero:UseGodSkill_Hero(70001001, logic:GetGoal(1), nil)
                    local shownFor
                    function Update(dt)
                        if cast == nil and hero:GetEnergyProgress() >= 1 then
                            cast = hero:UseGodSkill_Hero(70001001, logic:GetGoal(1), nil)
                            energy = hero:GetEnergyProgress()
                            bm:GetGodSkillCutInObject():SetActive(true)
                            bm:GetGodSkillObject():SetActive(true)
                            shownFor = 0
                        elseif shownFor and shownFor >= 0 then
                            shownFor = shownFor + dt
                            if shownFor > 1 then
                                bm:GetGodSkillCutInObject():SetActive(false)
                                bm:GetGodSkillObject():SetActive(false)
                                shownFor = -1
                            end
                        end
                    end");
                Assert.Equal(false, lua.lua["early"]);
                CUnit[] foes = Units(bm, 2).ToArray();
                int[] hp = null;
                Vector3[] at = null;
                Assert.True(Until(() => { if (lua.lua["cast"] != null) return true; hp = foes.Select(Hp).ToArray(); at = foes.Select(u => u.transform.position).ToArray(); return false; }, 1500));
                Assert.Equal(true, lua.lua["cast"]);
                Assert.Equal(0.0, System.Convert.ToDouble(lua.lua["energy"]));
                Assert.True(cutIn.activeSelf && skill.activeSelf);
                Vector3 aim = bm.GetBattlefieldLodgic().GetGoal(1).transform.position;
                System.Func<int[]> struck = () => Enumerable.Range(0, foes.Length).Where(k => hp[k] - Hp(foes[k]) >= 40).ToArray();   // wrath: 60, a blow at most 12
                Assert.True(Until(() => struck().Any(), 10));
                Assert.InRange(struck().Length, 2, 4);
                Assert.All(struck(), k => Assert.True(Vector3.Distance(at[k], aim) <= 4.5f));
                Assert.True(Until(() => !cutIn.activeSelf && !skill.activeSelf, 40));
            });
        }
    }
}
