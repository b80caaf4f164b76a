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
    
        [Fact]
        public void LuaCreatesWrappedObjectCallsMethodsAndSetsFields()
        {
            using (var lua = NewState())
            {
                object[] r = lua.DoString(@"
                    local c = LuaFramework.CorpsData.New()
                    c.Lv = 7
                    c:SetSkillsLv(4, 3)
                    return c, c:GetSkillLv(0), c:GetSkillLv(3), c:GetSkillLv(5), c._skill_4_Value");
                var c = Assert.IsType<LuaFramework.CorpsData>(r[0]);
                Assert.Equal(7, c.Lv);
                Assert.Equal(3, c._skill_3_Value);
                Assert.Equal(new object[] { 1.0, 3.0, 1.0, 0.0 }, new[] { r[1], r[2], r[3], r[4] });
            }
        }

        [Fact]
        public void WrongArgumentsToAWrapRaiseLuaErrors()
        {
            using (var lua = NewState())
            {
                lua.DoString("c = LuaFramework.CorpsData.New()");
                Assert.Contains("number expected", Assert.Throws<LuaException>(() => lua.DoString("c:GetSkillLv('x')")).Message);
                Assert.Contains("no overload", Assert.Throws<LuaException>(() => lua.DoString("c.GetSkillLv(1)")).Message);
                Assert.Contains("ctor", Assert.Throws<LuaException>(() => lua.DoString("LuaFramework.CorpsData.New(1)")).Message);
                // the state is still usable after the errors
                Assert.Equal(1.0, lua.DoString("return c:GetSkillLv(0)")[0]);
            }
        }

        [Fact]
        public void GenericListWrapIndexesFromZero()
        {
            using (var lua = NewState())
            {
                object[] r = lua.DoString(@"
                    local list = System.Collections.Generic.List_LuaFramework_CorpsData.New()
                    local a, b = LuaFramework.CorpsData.New(), LuaFramework.CorpsData.New()
                    list:Add(a)
                    list:Add(b)
                    list[0] = b
                    return list.Count, list[0] == b, list[1] == b, list:Contains(a)");
                Assert.Equal(new object[] { 2.0, true, true, false }, r);
                Assert.Throws<LuaException>(() => lua.DoString("local l = System.Collections.Generic.List_LuaFramework_CorpsData.New(); return l[0]"));
            }
        }
    }
}
