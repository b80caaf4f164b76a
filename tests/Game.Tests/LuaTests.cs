using System;
using LuaInterface;
using Xunit;

namespace Game.Tests
{
    public class LuaTests
    {
        static LuaState NewState()
        {
            var lua = new LuaState();
            LuaBinder.Bind(lua);
            lua.Start();
            return lua;
        }

        [Fact]
        public void EnumWrapRegisteredByBinderIsReadableFromLua()
        {
            using (var lua = NewState())
            {
                object[] r = lua.DoString("return SceneName.IntToEnum(1) == SceneName.Battle, tostring(SceneName.Login), SceneName.IntToEnum(2.9)");
                Assert.Equal(true, r[0]);
                Assert.Equal("Login", r[1]);
                Assert.Equal(SceneName.GameCopy, r[2]);
            }
        }

        [Fact]
        public void EnumValuesAreReadOnlyFromLua()
        {
            using (var lua = NewState())
            {
                var e = Assert.Throws<LuaException>(() => lua.DoString("SceneName.Main = 3"));
                Assert.Contains("read-only", e.Message);
                Assert.Equal(SceneName.Main, lua.DoString("return SceneName.Main")[0]);
            }
        }
    }
}
