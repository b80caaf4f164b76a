/*
 * Checks the object loader's handling of a task that is removed while queued and then requested
 * again. Three CreateObjectAsync calls go to the world map's manager, and key 'b' is removed
 * between its two requests. After five frames the loaded list must read "a,new b": 'a' loads, and
 * 'b' loads once, through the new callback only.
 */
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class SlgTests
    {
        /// <summary>
        /// An object task removed while queued and asked for again before its turn loads once, through
        /// the new request's callback only.
        /// </summary>
        [Fact]
        public void AnObjectRemovedWhileQueuedAndAskedForAgainLoadsOnceThroughTheNewCallback()
        {
            SlgTouchController touch;
            WorldMap(new Vector3(20f, 50f, -20f), out touch);
            using (LuaState lua = NewLua())
            {
                lua.DoString(FindMgr + @"
                    loaded = {}
                    mgr:CreateObjectAsync('TerrainData/Slg/Prefabs/City', 'a', 1, 1, function(go, key) loaded[#loaded + 1] = key end)
                    mgr:CreateObjectAsync('TerrainData/Slg/Prefabs/City', 'b', 2, 2, function(go, key) loaded[#loaded + 1] = 'old ' .. key end)
                    mgr:RemoveLoadTaskByKey('b')
                    mgr:CreateObjectAsync('TerrainData/Slg/Prefabs/City', 'b', 2, 2, function(go, key) loaded[#loaded + 1] = 'new ' .. key end)");
                Player.RunFrames(5);
                Assert.Equal("a,new b", lua.DoString("return table.concat(loaded, ',')")[0]);
            }
            Player.Reset();
        }
    }
}
