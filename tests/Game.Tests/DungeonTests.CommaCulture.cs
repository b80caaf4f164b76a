using System.Globalization;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class DungeonTests
    {
        /// <summary>
        /// A player whose system writes decimals with a comma (de-DE) enters the floor: the layout's dot decimals
        /// (copymap_3: the ground at y -0.5, the light's intensity 1.2) are read as written.
        /// </summary>
        [Fact]
        public void UnderACommaCultureTheFloorsLayoutKeepsItsDotDecimals()
        {
            CultureInfo was = CultureInfo.CurrentCulture;
            using (ServerProcess srv = new ServerProcess())
            {
                LevelManager level;
                LuaManager lua = Start(srv, out level);
                try
                {
                    CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                    EnterFloor(lua, level);
                    Assert.Equal(-0.5f, GameObject.Find("EnvironmentRoot/CopySceneRoot/manager/TerrainsRoot/load").transform.localPosition.y);
                    Assert.Equal(1.2f, CopyMapManager.Current.lightTrans.GetComponent<Light>().intensity);
                }
                finally
                {
                    CultureInfo.CurrentCulture = was;
                    Stop(lua);
                }
            }
        }
    }
}
