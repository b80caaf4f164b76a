using System.Collections.Generic;
using LuaFramework;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class UnitsTests
    {
        readonly ITestOutputHelper output;
        public UnitsTests(ITestOutputHelper o) { output = o; }

        [Fact]
        public void Explore()
        {
            Player.Reset();
            LuaManager lm = AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
            lm.InitStart();
            GameObject env = new GameObject("EnvironmentRoot");
            GameObject root = new GameObject("BattleRoot");
            root.transform.SetParent(env.transform, false);
            GameObject field = new GameObject("battlefield");
            field.transform.SetParent(root.transform, false);
            foreach (string n in new[] { "embattle", "embattle_2", "ambushManager", "terrain" })
                new GameObject(n).transform.SetParent(field.transform, false);
            new GameObject("GodEffectPoint").transform.SetParent(root.transform, false);
            root.AddComponent<BattlefieldEnter>();
            Player.RunFrames(1);
            Mina.Event.fireIn("onSceneInitFinish", 1);
            Mina.Event.processInEvents();
            Mina.Event.fireIn("onLoadingStep", 1, 1);
            Mina.Event.processInEvents();
            Player.RunFrames(60);
            BattleManager bm = root.GetComponent<BattleManager>();
            output.WriteLine("troops " + bm.TroopObjDic?.Count);
            lm.Close();
            Player.Reset();
        }
    }
}
