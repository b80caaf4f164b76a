/*
 * Drives the battle's placement calls from Lua scripts and checks from C# where the player's first
 * troop ends up. The Lua globals bm, cid, tid, key, troop and key2 carry state from the first
 * script to standsAt and the second script, so the scripts must run in order. standsAt checks that
 * four views of one slot agree: the marker nearest the units' centre, each unit's place ID, the
 * embattle key Lua reports and the troop registered under tid. After the move, the test reads the
 * marker's recorded status and its child effect, and the fight shows the placed troop deals harm.
 */
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class BattleTests
    {
        /// <summary>
        /// Before the fight a Lua script takes the player's first corps off the field, places it by hand at the
        /// empty slot the embattle table gives (WereInFormations, SetEmbattleTable, SetForcesPosition), moves it
        /// to slot 3 (ReSetForcesPosition, UpdateForcesPosition) and marks that slot (selected, highlight effect);
        /// the troop then fights from there. The harmless mistakes give nil, false and a zero vector.
        /// </summary>
        [Fact]
        public void ALuaScriptPlacesATroopByHandAndMovesItToAnotherSlot()
        {
            WithBattleHost((lua, keep) =>
            {
                BattleManager bm = keep(LoadBattle(lua, new[] { 301, 302 }));
                // The old troop's embattle entry is cleared before the empty slot is asked for,
                // and the test expects that slot to be embattleFrame_01.
                lua.DoString(@"bm = UnityEngine.GameObject.Find('EnvironmentRoot/BattleRoot'):GetComponent('BattleManager')
                    local bf = UnityEngine.GameObject.Find('EnvironmentRoot/BattleRoot/battlefield'):GetComponent('BattlefieldLogic')
                    local c = bm:GetCorpsOwerDataList()[0]
                    cid, tid = c.BaseId, c.Tid
                    -- a troop's first unit has the troop's tid as its uid
                    local old = bf:FindUnit_By_ID(tid):GetAttributeManager():GetTroop()
                    bm:SetForcesPosition(old, false)
                    bm:SetEmbattleTable(bm:GetEmbattleKey(tid), 0)
                    key = bm:GetEmptyEmbattleTableString()
                    local p = bm:GetEmptyEmbattleTablePosition()
                    troop = bm:WereInFormations(cid, tid, p.x, p.y, p.z, 1, true)
                    bm:SetEmbattleTable(key, tid)
                    bm:SetForcesPosition(troop, true)");
                // The troop built by WereInFormations in the script above, read back from its Lua
                // global.
                CTroop troop = (CTroop)lua.lua["troop"];
                uint tid = troop.Tid;
                System.Action<string, int> standsAt = (key, place) =>
                {
                    Vector3 centre = troop.UnitsMap.Values.Aggregate(Vector3.zero, (c, u) => c + u.transform.position) / troop.UnitsMap.Count;
                    // Markers are numbered 1 to 12 on camp 1's side. If the units' centre lies
                    // nearest marker 3, this yields 3, which must equal place.
                    Assert.Equal(place, Enumerable.Range(1, 12).OrderBy(k => Vector3.Distance(centre, bm.GetEmbattlePosition(1, k))).First());
                    Assert.All(troop.UnitsMap.Values, u => Assert.Equal(place, u.GetAttributeManager().GetPlaceID()));
                    Assert.Equal(key, lua.lua.DoString("return bm:GetEmbattleKey(tid)")[0]);
                    Assert.Same(troop, bm.TroopObjDic[tid]);
                };
                Assert.Equal("embattleFrame_01", lua.lua["key"]);
                standsAt("embattleFrame_01", 1);

                // The old key is emptied before key2 takes tid, so only one slot holds the troop.
                // The three values returned last are the mistakes compared below.
                object[] mistakes = lua.lua.DoString(@"key2 = 'embattleFrame_03'
                    bm:ReSetForcesPosition(troop)
                    local q = bm:GetEmbattlePosition(1, key2)
                    bm:UpdateForcesPosition(troop, q.x, q.y, q.z)
                    bm:SetEmbattleTable(key, 0)
                    bm:SetEmbattleTable(key2, tid)
                    bm:SetForcesPosition(troop, true)
                    bm:SetEmbattleTableStatus(key2, true)
                    bm:SetEmbattleTableEffect(key2)
                    local other = bm:GetCorpsOwerDataList()[1]
                    return bm:WereInFormations(other.BaseId, other.Tid, 0, 0, 0, 1, true), bm:ReSetForcesPosition(nil), bm:UpdateForcesPosition(nil, 1, 2, 3)");
                standsAt("embattleFrame_03", 3);
                // The slot marker painted selected (status 1), as BattleResourcesManager records it.
                var painted = (System.Collections.Generic.Dictionary<string, int>)typeof(BattleResourcesManager)
                    .GetField("m_embattleTableInt", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(BattleResourcesManager.Instance);
                Assert.Equal(1, painted["embattleFrame_03"]);
                // Its highlight effect (Animation/effect/FX_embattle) sits on the marker.
                Assert.Equal(1, GameObject.Find("EnvironmentRoot/BattleRoot/battlefield/embattle/embattleFrame_03").transform.childCount);
                // The three values are the results of WereInFormations for the second corps,
                // ReSetForcesPosition(nil) and UpdateForcesPosition(nil, …).
                Assert.Equal(new object[] { null, false, Vector3.zero }, mistakes);

                Assert.True(bm.fightStart());
                // Harm is counted as the hp change it caused, so a value below 0 shows the moved
                // troop struck foes from its new slot.
                Assert.True(RunFramesUntil(() => bm.GetBattlefieldLodgic().m_BattlefieldReports.GetHarmValue_Troop(tid) < 0, 3000));
            });
        }
    }
}
