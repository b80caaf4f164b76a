using System.Collections.Generic;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The data managers as a login makes them (GameManager.FirstLoginInit's AddManager calls), fed with
    /// the messages the server stand-in sends and answering from the Lua data tables under
    /// Assets/LuaFramework/Lua/Data. (DataTests.Managers.cs holds the part that waits for the
    /// managers to come into the build.)
    /// </summary>
    public partial class DataTests
    {
        [Fact]
        public void EmbattleGroupsSurviveASaveAndOnlyUnplacedTroopsCanJoin()
        {
            Player.Reset();
            string saved = System.IO.Path.Combine(Application.persistentDataPath, "embattle.txt");
            System.IO.File.Delete(saved);
            CorpsDataManager corps = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            foreach (uint tid in new uint[] { 11, 12, 13 })
            {
                CorpsData c = new CorpsData();
                c.CorpsId = (int)tid;
                c.Tid = tid;
                c.Enable = tid != 13;
                corps.getDictionaryCorpsData().Add(c.CorpsId, c);
            }
            corps.AddEmbattleData(1, 3, 11);
            Assert.Equal(new[] { 12 }, corps.getCanEmbattleCropsArg(1).ConvertAll(c => c.CorpsId));
            Assert.Equal(2, corps.getCanEmbattleCropsArg(2).Count);
            corps.UpdateCorpsData(3, 1);
            Assert.True(corps.getCorpsDataById(11).DoBattle);
            Assert.Equal(3, corps.getCorpsDataById(11).PlaceID);
            corps.SaveEmbattleToConfig();

            Player.Reset();
            corps = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            Assert.Equal(11u, corps.GetEmbatDataTid(1, "3"));
            Assert.Equal(0u, corps.GetEmbatDataTid(1, "4"));
            Assert.Null(corps.GetEmbatData(2));
            System.IO.File.Delete(saved);
            Player.Reset();
        }

        [Fact]
        public void OpponentsAndReinforcementsComeFromTheEnemyTroopsAndLeaveOnAWin()
        {
            Player.Reset();
            CorpsDataManager corps = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            foreach (int id in new[] { 21, 22, 23 })
            {
                CorpsData c = new CorpsData();
                c.CorpsId = id;
                corps.getEnemyDictionaryCorpsData().Add(id, c);
            }
            CorpsData own = new CorpsData();
            own.CorpsId = 11;
            own.Tid = 1011;
            corps.getDictionaryCorpsData().Add(11, own);
            corps.AddEmbattleData(4, 1, 1011);
            corps.UpdateCorpsData(1, 4);

            corps.OnUpdateCorpsOppDataList(2, 1, 4);
            corps.OnUpdateReliefTroopsCorpData(5, 9);
            Assert.Equal(new[] { 21, 22 }, corps.getCorpsOppDataList().ConvertAll(c => c.CorpsId));
            Assert.True(corps.getEnemyCorpsDataById(21).DoBattle);
            Assert.Equal(new[] { 23 }, corps.getReliefTroopsCorpsDataList().ConvertAll(c => c.CorpsId));
            Assert.Equal(9, corps.getEmReliefTroopsTalkId());

            corps.OnUpdateWin_MagicBattleData(4);
            Assert.Equal(new[] { 23 }, new List<int>(corps.getEnemyDictionaryCorpsData().Keys));
            Assert.Empty(corps.getCorpsOppDataList());
            Assert.False(own.DoBattle);
            Player.Reset();
        }

        [Fact]
        public void TroopModelPoolsHandOutTheirModelsUntilDestroyed()
        {
            Player.Reset();
            CorpsDataManager corps = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            Assert.Null(corps.GetPoolObject("footman"));       // no pool: the caller loads it
            corps.CreateObjPool("footman", "footman", 1, 2);
            GameObject model = corps.GetPoolObject("footman");
            Assert.NotNull(model);
            corps.ReturnObjectToPool("footman", model);
            Assert.Same(model, corps.GetPoolObject("footman"));
            corps.DestroyCorpsShowModel();
            Assert.Null(corps.GetPoolObject("footman"));
            Assert.Empty(corps.m_poolNameMap);
            Player.Reset();
        }

        [Fact]
        public void ABattleReportLeavesTheTroopItsSurvivingSoldiers()
        {
            Player.Reset();
            CorpsDataManager corps = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            BaseCorpsInfo info = new BaseCorpsInfo();
            info._soldier1 = 401;
            info._soldier2 = 402;
            info._value1 = 20;
            info._value2 = 10;
            Report_Troop troop = new Report_Troop();
            troop.soldierList = new List<Report_Unit>();
            foreach (int[] u in new[] { new[] { 401, 30 }, new[] { 401, 0 }, new[] { 401, 12 }, new[] { 402, 5 }, new[] { 999, 40 } })
            {
                Report_Unit unit = new Report_Unit();
                unit._modeid = u[0];
                unit._curHp = u[1];
                troop.soldierList.Add(unit);
            }
            corps.UpdateBaseCorpsFormation(ref info, troop, 1);
            Assert.Equal(new[] { 2, 1, 0 }, new[] { info._value1, info._value2, info._value3 });
            Player.Reset();
        }
    }
}
