/*
 * Exercises the C#–Lua bridge in two ways: the first group of tests builds a bare LuaState through
 * NewState and drives the registered wraps directly, while the rest start a LuaManager through
 * StartLua, run Lua through it and end with Stop. StartLua clears the player and collects every
 * log line into the caller's list, so tests can check which messages Lua printed. Lua numbers come
 * back to C# as doubles, which is why most expected numeric results are written as 1.0, 2.0 and so
 * on.
 */
using System;
using System.Collections.Generic;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class LuaTests
    {
        /// <summary>
        /// Bind runs before Start, so the wrapped types such as SceneName and CorpsData are
        /// registered by the time the state starts.
        /// </summary>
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
            // Each bare state is disposed at the end of its test, so no state is shared between
            // tests.
            using (var lua = NewState())
            {
                // The third expression passes a non-integer, 2.9, and the test expects it to yield
                // the GameCopy member rather than an error.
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
                // Assigning to an enum member from Lua must raise an error mentioning read-only,
                // and the next line checks the member kept its value.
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
                // The expected results: after SetSkillsLv(4, 3), GetSkillLv(3) and the field
                // _skill_3_Value read 3, indices 0 and 5 read 1, and _skill_4_Value reads 0.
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
                // A string where a number is expected fails on type checking.
                Assert.Contains("number expected", Assert.Throws<LuaException>(() => lua.DoString("c:GetSkillLv('x')")).Message);
                // A dot call passes no self, so no overload matches the argument count.
                Assert.Contains("no overload", Assert.Throws<LuaException>(() => lua.DoString("c.GetSkillLv(1)")).Message);
                // New takes no arguments, so passing one is reported as a constructor error.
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
                // Indices are zero-based: list[0] = b replaces a, so Count stays 2, both slots
                // hold b and Contains(a) is false.
                object[] r = lua.DoString(@"
                    local list = System.Collections.Generic.List_LuaFramework_CorpsData.New()
                    local a, b = LuaFramework.CorpsData.New(), LuaFramework.CorpsData.New()
                    list:Add(a)
                    list:Add(b)
                    list[0] = b
                    return list.Count, list[0] == b, list[1] == b, list:Contains(a)");
                Assert.Equal(new object[] { 2.0, true, true, false }, r);
                // Reading index 0 of an empty list raises a Lua error instead of returning nil.
                Assert.Throws<LuaException>(() => lua.DoString("local l = System.Collections.Generic.List_LuaFramework_CorpsData.New(); return l[0]"));
            }
        }
    
        /// <summary>LuaManager added to the GameManager object and started, the log lines it wrote collected.</summary>
        static LuaManager StartLua(List<string> log)
        {
            Player.Reset();
            // The handler adds each message text to the caller's list, letting tests look for
            // lines printed by Lua.
            Application.logMessageReceived += (condition, stackTrace, type) => log.Add(condition);
            // The manager is created through the facade and then started with InitStart, which
            // returns it ready for DoString calls.
            LuaManager lm = AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
            lm.InitStart();
            return lm;
        }

        /// <summary>
        /// Closes the Lua state first, then resets the player so the next test starts clean.
        /// </summary>
        static void Stop(LuaManager lm)
        {
            lm.Close();
            Player.Reset();
        }

        [Fact]
        public void LuaManagerRunsMainLuaAndAddsTheLooper()
        {
            var log = new List<string>();
            LuaManager lm = StartLua(log);
            Assert.Contains("Main", log);
            Assert.NotNull(lm.GetComponent<LuaLooper>());
            Assert.Equal(SceneName.Battle, lm.lua.DoString("return SceneName.Battle")[0]);
            Stop(lm);
        }

        [Fact]
        public void CSharpCallsLuaFunctionsAndReadsTheirResults()
        {
            LuaManager lm = StartLua(new List<string>());
            // CallMethod wraps the function's results in an array; calling a function that does
            // not exist returns null.
            Assert.Equal(new object[] { "Version" }, Util.CallMethod("utils", "GetTextById", 5198));
            Assert.Equal(new object[] { "77" }, Util.CallMethod("utils", "GetTextById", 77));
            Assert.Null(Util.CallMethod("utils", "NoSuchFunction"));
            lm.DoString("Cfg = { rows = { { id = 3, name = 'a', tags = { 5, 6 } } } }");
            // Lua tables are one-based, so index 1 is the only row.
            LuaTable row = (LuaTable)lm.GetLuaTable("Cfg.rows")[1];
            Assert.Equal(3, Util.GetLuaTableValue<int>(row, "id"));
            Assert.Equal("a", Util.GetLuaTableValue<string>(row, "name"));
            Assert.Equal(new object[] { 5.0, 6.0 }, Util.GetLuaTableValue<object[]>(row, "tags"));
            // A key missing from the row reads as the default value, 0 for int.
            Assert.Equal(0, Util.GetLuaTableValue<int>(row, "missing"));
            Stop(lm);
        }

        [Fact]
        public void LuaFunctionsPassedToWrapsRunAsDelegates()
        {
            LuaManager lm = StartLua(new List<string>());
            // Levels 5, 2, 9 are added; Find returns the first with Lv below 5, which is 2;
            // RemoveAll drops only the 9 and returns 1; Sort by a.Lv - b.Lv orders the rest as
            // 2,5; the preload callback runs once, so loaded is 1.
            object[] r = lm.lua.DoString(@"
                local names = System.Collections.Generic.List_string.New()
                names:Add('Sound/UI/click')
                local list = System.Collections.Generic.List_LuaFramework_CorpsData.New()
                for _, lv in ipairs({ 5, 2, 9 }) do
                    local c = LuaFramework.CorpsData.New()
                    c.Lv = lv
                    list:Add(c)
                end
                local found = list:Find(function(c) return c.Lv < 5 end)
                local removed = list:RemoveAll(function(c) return c.Lv > 8 end)
                list:Sort(function(a, b) return a.Lv - b.Lv end)
                local seen = {}
                list:ForEach(function(c) seen[#seen + 1] = c.Lv end)
                local loaded = 0
                ResManager.ResourceLoad.PreloadResource(names, false, function() loaded = loaded + 1 end)
                return found.Lv, removed, table.concat(seen, ','), loaded");
            Assert.Equal(new object[] { 2.0, 1.0, "2,5", 1.0 }, r);
            LuaFunction add = lm.lua.GetFunction("utils.GetTextById");
            // The factory table maps a delegate type to a creator that takes the Lua function, an
            // optional self table and a flag for passing self.
            var provider = (FairyGUI.ListItemProvider)DelegateFactory.dict[typeof(FairyGUI.ListItemProvider)](add, null, false);
            Assert.Equal("Version", provider(5198));
            // a predicate must return a boolean
            lm.lua.DoString("bad = System.Collections.Generic.List_LuaFramework_CorpsData.New(); bad:Add(LuaFramework.CorpsData.New())");
            // Returning the number 1 from a predicate is rejected with a boolean expected error.
            Assert.Contains("boolean expected", Assert.Throws<LuaException>(() => lm.lua.DoString("bad:Find(function(c) return 1 end)")).Message);
            Stop(lm);
        }

        [Fact]
        public void ALuaBuiltListOfPrefabNamesMakesALimitPool()
        {
            LuaManager lm = StartLua(new List<string>());
            // Managers live on the GameManager object, which is how the Lua code below finds this
            // component with GameObject.Find.
            AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            object[] r = lm.lua.DoString(@"
                local corps = UnityEngine.GameObject.Find('GameManager'):GetComponent('CorpsDataManager')
                local names = System.Collections.Generic.List_string.New()
                names:Add('Prefabs/Unit/archer')
                names:Add('Prefabs/Unit/footman')
                corps:CreateLimitPool('units', names)
                return corps:GetPoolObject('units')");
            // The pool hands out an object built from the first name in the list, archer.
            Assert.StartsWith("archer", Assert.IsType<GameObject>(r[0]).name);
            Stop(lm);
        }

        [Fact]
        public void ReloadRestartsLuaAndToolFrameRunsItsFunction()
        {
            var log = new List<string>();
            LuaManager lm = StartLua(log);
            LuaState first = lm.lua;
            lm.DoString("leftover = 1");
            // Reloading replaces the state: the old one is no longer alive, the restart line is
            // logged, globals like leftover are gone and a LuaLooper is present again.
            LuaReloadHelper.ReloadAllFile();
            Assert.NotSame(first, lm.lua);
            Assert.False(first.IsAlive);
            Assert.Contains("restart", log);
            Assert.Null(lm.lua["leftover"]);
            Assert.NotNull(lm.GetComponent<LuaLooper>());
            LuaReloadHelper.OpenToolFrame();
            Assert.Contains("Fun_OpenToolFrame", log);
            Stop(lm);
        }
    
        [Fact]
        public void LuaManagerOpensTheModulesScriptsRequire()
        {
            LuaManager lm = StartLua(new List<string>());
            object[] r = lm.lua.DoString(@"
                local t = require('cjson').decode('{""a"":[1,2]}')
                return t.a[2], require('cjson.safe').decode('{bad'), bit.band(12, 10)");
            Assert.Equal(new object[] { 2.0, null, 8.0 }, r);
            // The plain cjson module raises on the same bad input that cjson.safe turned into nil.
            Assert.Throws<LuaException>(() => lm.lua.DoString("require('cjson').decode('{bad')"));
            Assert.Throws<LuaException>(() => lm.lua.DoString("require('pb').decode('x', '')"));
            Stop(lm);
        }
    
        [Fact]
        public void DelegateFactoryBindsSelfAndSharesTheEmptyCallback()
        {
            LuaManager lm = StartLua(new List<string>());
            lm.DoString("Counter = { n = 0 }; function Counter:Add(k) self.n = self.n + k end");
            LuaFunction add = lm.lua.GetFunction("Counter.Add");
            LuaTable counter = lm.GetLuaTable("Counter");
            // With the flag true the counter table is passed as self on each call, so adding 4
            // then 3 leaves n at 7.
            var withSelf = (Action<int>)DelegateFactory.dict[typeof(Action<int>)](add, counter, true);
            withSelf(4);
            withSelf(3);
            Assert.Equal(7.0, lm.lua["Counter.n"]);
            // A null function yields one shared empty Action, the same instance every time, and
            // invoking it does nothing.
            Delegate empty = DelegateFactory.dict[typeof(Action)](null, null, false);
            Assert.Same(empty, DelegateFactory.dict[typeof(Action)](null, null, false));
            ((Action)empty)();
            Stop(lm);
        }
    
        [Fact]
        public void StartUpStartsLuaThroughGameManager()
        {
            var log = new List<string>();
            Player.Reset();
            Application.logMessageReceived += (condition, stackTrace, type) => log.Add(condition);
            // The START_UP command is registered before StartUp is sent, so startup creates the
            // game manager, which in turn starts Lua.
            AppFacade.Instance.RegisterCommand(NotiConst.START_UP, typeof(StartUpCommand));
            AppFacade.Instance.StartUp();
            LuaManager lm = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
            Assert.NotNull(AppFacade.Instance.GetManager<GameManager>(ManagerName.Game));
            Assert.Contains("Main", log);
            Assert.NotNull(lm.GetComponent<LuaLooper>());
            // Two frames later the state started by startup must still be alive.
            Player.RunFrames(2);
            Assert.True(lm.lua.IsAlive);
            Player.Reset();
        }
    }
}
