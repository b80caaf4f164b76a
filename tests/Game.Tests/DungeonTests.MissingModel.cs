using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class DungeonTests
    {
        /// <summary>
        /// A map item whose model is not in the build (the chest, node 32, pointing at a missing prefab) is
        /// logged and left out; the floor still finishes loading with its other nodes.
        /// </summary>
        [Fact]
        public void AFloorWithAnItemWhoseModelIsMissingStillLoads()
        {
            using (ServerProcess srv = new ServerProcess())
            {
                LevelManager level;
                LuaManager lua = Start(srv, out level);
                try
                {
                    ConfigManager cfg = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");
                    cfg.GetCopyConfigDataByFloor(3).ItemDic[32].sModel = "Model/Copy/no_such_model";
                    EnterFloor(lua, level);
                    CopyDataManager data = AppFacade.Instance.GetManager<CopyDataManager>("CopyDataManager");
                    Assert.NotNull(data.MapMonsterDic[603]);
                    Assert.False(data.MapItemDic.ContainsKey(TriggerType.Gift) && data.MapItemDic[TriggerType.Gift].ContainsKey(32));
                }
                finally { Stop(lua); }
            }
        }
    }
}
