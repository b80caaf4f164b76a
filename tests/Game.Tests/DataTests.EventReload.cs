using LuaFramework;
using Xunit;

namespace Game.Tests
{
    public partial class DataTests
    {
        /// <summary>
        /// A second full event list (850, as after a reconnect) replaces the first: events it still holds
        /// take its values, new ones are added and the ones it no longer holds are gone.
        /// </summary>
        [Fact]
        public void ASecondFullEventListReplacesTheFirst()
        {
            LuaManager lm = StartLua();
            EventDataManager events = AppFacade.Instance.AddManager<EventDataManager>("EventDataManager");
            Push(850, "{\"events\":[{\"id\":1,\"baseId\":7001,\"expireTime\":1900000000},{\"id\":2,\"baseId\":7002,\"expireTime\":1900003600}]}");
            Push(850, "{\"events\":[{\"id\":1,\"baseId\":7001,\"expireTime\":1900007200},{\"id\":3,\"baseId\":7003,\"expireTime\":1900010800}]}");

            Assert.Equal(2, events.getAllEventDatas().Count);
            Assert.Equal("1900007200", events.getEventDatasById(1).expireTime);
            Assert.Equal(7003, events.getEventDatasById(3).BaseId);
            Assert.Null(events.getEventDatasById(2));
            Stop(lm);
        }
    }
}
