/*
 * Tests the client's data managers. Each test starts Lua, adds managers through AppFacade, and
 * feeds them server frames, then checks what the managers and Lua scripts read back. Most frames
 * are built by Push and sent straight through EventManager; the login test instead receives them
 * over a socket from ServerProcess. Tests open with StartLua or Player.Reset and close with Stop
 * or Player.Reset, in a finally block where they also register listeners or open sockets. Floor,
 * duty, battle and speech tables are read only after ConfigManager.Init, while item rows and
 * dungeon nodes are read without it. Lua scripts reach the managers as components of the
 * GameManager object.
 */
using System.Collections.Generic;
using LitJson;
using LuaFramework;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The data managers as a login makes them (GameManager.FirstLoginInit's AddManager calls), fed with
    /// the messages the server stand-in sends and answering from the Lua data tables under
    /// Assets/LuaFramework/Lua/Data.
    /// </summary>
    public partial class DataTests
    {
        /// <summary>
        /// Every caller starts Lua this way before adding its managers, because the config rows
        /// these tests read come from the Lua data tables.
        /// </summary>
        static LuaManager StartLua()
        {
            Player.Reset();
            // The manager is registered under ManagerName.Lua and started with InitStart. Stop
            // later closes the same instance, and tests run Lua chunks through its lm.lua.
            LuaManager lm = AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
            lm.InitStart();
            return lm;
        }

        /// <summary>
        /// Undoes StartLua in reverse order: Lua is closed first, then Player is reset.
        /// </summary>
        static void Stop(LuaManager lm)
        {
            lm.Close();
            Player.Reset();
        }

        /// <summary>
        /// A server frame's JSON parsed as MinaClient does (e, r, p) and sent to the C# listeners as
        /// clientMinaApp.onEventBackFromServer does.
        /// </summary>
        internal static void Push(int e, string p, int r = 1)
        {
            // The frame is built as text and then parsed, so p must be valid JSON and is inserted
            // unquoted. For example, Push(550, "{\"nodeId\":11}") parses
            // {"e":550,"r":1,"p":{"nodeId":11}}.
            JsonData msg = JsonMapper.ToObject("{\"e\":" + e + ",\"r\":" + r + ",\"p\":" + p + "}");
            NetMessageEvent evt = new NetMessageEvent();
            // The message id also selects the EventManager channel, so only listeners registered
            // for that id see the event. The payload arrives as parsed JsonData, not as text.
            evt.m_Id = (int)msg["e"];
            evt.m_Obj = msg["p"];
            // A return code other than 1 is passed through unchanged; the bag test sends r 0 to
            // show a listener leaving its data alone on a failed reply.
            evt.m_Retcode = (int)msg["r"];
            // Tests assert straight after Push, so each listener's effect is expected by the time
            // Send returns.
            EventManager.Instance.Send<NetMessageEvent>(evt.m_Id, evt);
        }

        /// <summary>
        /// Collects the ids of window events handed out through Mina.Event under the name
        /// onWindEventToLua. The data object is dropped because only the ids are compared.
        /// </summary>
        class WindEvents
        {
            public readonly List<string> ids = new List<string>();
            public void onWindEventToLua(string id, object obj) { ids.Add(id); }
        }

        /// <summary>
        /// Reads an item row without ConfigManager.Init, so this lookup does not depend on the
        /// tables Init builds.
        /// </summary>
        [Fact]
        public void ConfigManagerReadsAnItemRowFromTheLuaTable()
        {
            LuaManager lm = StartLua();
            ConfigManager cfg = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            BaseDataInfo potion = cfg.getBaseDataConfigByDefId(2001);
            Assert.Equal("Energy Potion", potion.sName);
            Assert.Equal(3, potion.nType);
            Assert.Equal(20, potion.dicEffect[3]);
            // A second lookup of 2001 returns the very same BaseDataInfo object, so the row is
            // kept rather than rebuilt per call. An id the table lacks, 999, gives null.
            Assert.Same(potion, cfg.getBaseDataConfigByDefId(2001));
            Assert.Null(cfg.getBaseDataConfigByDefId(999));
            Stop(lm);
        }

        /// <summary>
        /// Init builds the floor, duty, battle, speech and weapon combo tables. Each assert samples
        /// one of them for floor 1, duty 501 or battle 1.
        /// </summary>
        [Fact]
        public void ConfigInitBuildsTheDungeonDutyAndBattleTablesFromLua()
        {
            LuaManager lm = StartLua();
            ConfigManager cfg = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            cfg.Init();

            CopyConfig floor1 = cfg.GetCopyConfigDataByFloor(1);
            // Node 11 is stored with posXs "12.5" and posYs "30" (see
            // DungeonNodeKeepsItsXAndYPositions). Here those values appear as x and z of a Vector3
            // whose y is 0.
            Assert.Equal(new Vector3(12.5f, 0, 30), floor1.MonsDic[11].vecPostion);
            Assert.Equal(new List<int> { 11 }, floor1.ItemDic[12].nPreNodeIds);
            Assert.True(floor1.DialogNpcDic.ContainsKey(13));
            // Jail monsters are looked up by floor and a second key, clear monsters by floor
            // alone. Both return node ids in list order.
            Assert.Equal(new List<int> { 11, 13 }, cfg.GetJailMonsters(1, 1));
            Assert.Equal(new List<int> { 11, 21 }, cfg.GetClearMonsters(1));
            Assert.Equal("The Old Chest", cfg.GetBaseDuty(501).name);
            Assert.True(cfg.GetBaseDutyInNode(12).ContainsKey(501));      // its condition is "reach node 12"
            Assert.Equal(new List<int> { 1, 2 }, cfg.GetBattleVictoryCondition(1).mVictoryConditionInfoList[0].conditionTypeList);
            Assert.Equal("Charge!", cfg.GetSpeakContent(MonsterType.Ordinary, 1, SystemLanguage.English));
            // The combo table has two rows in the Lua data.
            Assert.Equal(2, cfg.getBaseWeaponComboInfo().Count);
            Stop(lm);
        }

        /// <summary>
        /// Reads two separate columns of item 2001's row without Init. The sell price is 20 and the
        /// use flag is 1.
        /// </summary>
        [Fact]
        public void ItemRowKeepsSellPriceAndCanUseApart()
        {
            LuaManager lm = StartLua();
            ConfigManager cfg = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            BaseDataInfo potion = cfg.getBaseDataConfigByDefId(2001);
            Assert.Equal(20, potion.nSellPrice);
            Assert.Equal(1, potion.nCanUse);
            Stop(lm);
        }

        /// <summary>
        /// Dungeon node rows keep their coordinates as the strings written in the table, not as
        /// numbers.
        /// </summary>
        [Fact]
        public void DungeonNodeKeepsItsXAndYPositions()
        {
            LuaManager lm = StartLua();
            ConfigManager cfg = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            BaseDnfRdmNodeCfg node = cfg.getBaseDnfRdmNodeCfgDicById(11);
            Assert.Equal("12.5", node.posXs);
            Assert.Equal("30", node.posYs);
            // An id the table lacks, here 0, gives null rather than an empty node.
            Assert.Null(cfg.getBaseDnfRdmNodeCfgDicById(0));
            Stop(lm);
        }

        /// <summary>
        /// A 301 payload that enters floor 1 in mode 1 with empty monster, building and rdmNode
        /// lists. saigaio2 holds "11" and saigaio1 is empty, which the skin test relies on.
        /// </summary>
        const string EnterFloor1 = "{\"mode\":1,\"floorObj\":{\"baseID\":1,\"gotCount\":0,\"killCount\":0,\"occupiedCount\":0,"
            + "\"saigaio1\":\"\",\"saigaio2\":\"11\",\"posX\":0,\"posY\":0,\"giftsGotList\":[]},"
            + "\"monsters\":[],\"buildings\":[],\"rdmNodes\":[]}";

        /// <summary>
        /// ConfigManager is added and initialised before CopyDataManager. Lua must already be
        /// running because Init builds its tables from Lua.
        /// </summary>
        static CopyDataManager StartDungeon()
        {
            ConfigManager cfg = AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            cfg.Init();
            return AppFacade.Instance.AddManager<CopyDataManager>("CopyDataManager");
        }

        [Fact]
        public void AMonsterInTheSecondSkinListTakesTheSecondSkin()
        {
            LuaManager lm = StartLua();
            CopyDataManager copy = StartDungeon();
            // The entry push alone sets the current floor to 1; no reply from a server is
            // involved.
            Push(301, EnterFloor1);
            Assert.Equal(1, copy.GetCurrentFloor());
            ConfigManager cfg = AppFacade.Instance.GetManager<ConfigManager>("ConfigManager");
            // The check reads the config's own floor-1 MonsDic entry for node 11 after the push.
            // The chosen skin is therefore expected in that shared config entry, not in a copy
            // held by CopyDataManager.
            Assert.Equal("Monster/goblin_lava", cfg.GetCopyConfigDataByFloor(1).MonsDic[11].sModel);
            Stop(lm);
        }

        [Fact]
        public void APushedSkinChangeIsRecordedWithThePushedSkin()
        {
            LuaManager lm = StartLua();
            CopyDataManager copy = StartDungeon();
            Push(301, EnterFloor1);
            // Push 550 sets saigao per node in ModelData. The later 0 overwrites the 2, so each
            // push replaces the node's value rather than being ignored when it is 0.
            Push(550, "{\"nodeId\":11,\"saigao\":2}");
            Assert.Equal(2, copy.ModelData[11].saigao);
            Push(550, "{\"nodeId\":11,\"saigao\":0}");
            Assert.Equal(0, copy.ModelData[11].saigao);
            Stop(lm);
        }

        [Fact]
        public void BagFillsFromPushesAndCountsTheSafetyItem()
        {
            LuaManager lm = StartLua();
            ItemDataManager bag = AppFacade.Instance.AddManager<ItemDataManager>("ItemDataManager");
            // 1001's safety item is 1002 (see the Lua wrap test), 2001 is the energy potion, and
            // 999 has no config row.
            Push(400, "{\"outfits\":[{\"id\":1,\"baseOutfitID\":1001,\"count\":3},{\"id\":2,\"baseOutfitID\":1002,\"count\":10},"
                + "{\"id\":3,\"baseOutfitID\":2001,\"count\":1},{\"id\":4,\"baseOutfitID\":999,\"count\":5}]}");
            // Push 402 replaces entry 2's count of 10 with 12 instead of adding to it.
            Push(402, "{\"outfit\":[{\"id\":2,\"baseOutfitID\":1002,\"count\":12}]}");

            // GetItemCount(1001) adds 1001's own 3 to its safety item's 12: 3 + 12 = 15.
            Assert.Equal(15, bag.GetItemCount(1001));          // 3 and 12 of its safety item 1002
            // Bag type 2 holds 1001 and 1002 in that order; the potion is not in it.
            Assert.Equal(new[] { 1001, 1002 }, new List<int>(bag.GetBagTypeData(2).Keys));
            // Lookup is by base id, and the entry keeps the server's id 3 as uId.
            Assert.Equal(3, bag.GetItemData(2001).uId);
            Assert.Equal(0, bag.GetItemCount(999));             // not in config: never stored

            // Count 0 removes the potion's entry but leaves item 1 with an entry at 0. No earlier
            // push named item 1, so this push adds it.
            Push(402, "{\"outfit\":[{\"id\":3,\"baseOutfitID\":2001,\"count\":0},{\"id\":9,\"baseOutfitID\":1,\"count\":0}]}");
            Assert.Null(bag.GetItemData(2001));                 // removed
            Assert.Equal(0, bag.GetItemData(1).nCount);         // money stays, at 0

            // Had this failed reply been applied, 1001's count would go from 3 to 7 and the total
            // to 7 + 12 = 19.
            Push(400, "{\"outfits\":[{\"id\":1,\"baseOutfitID\":1001,\"count\":7}]}", r: 0);
            Assert.Equal(15, bag.GetItemCount(1001));          // a failed reply changes nothing
            Stop(lm);
        }

        [Fact]
        public void RoleProfileFillsFromLoginAndUpdatesFireWindowEvents()
        {
            LuaManager lm = StartLua();
            RoleDataManager roles = AppFacade.Instance.AddManager<RoleDataManager>("RoleDataManager");
            // ItemDataManager is fetched, not added, so the coin asserts below need one already
            // registered with AppFacade.
            ItemDataManager bag = AppFacade.Instance.GetManager<ItemDataManager>("ItemDataManager");
            var wind = new WindEvents();
            // Fired events are cleared before registering and again in finally, so wind.ids only
            // gathers events from this test's pushes.
            Mina.Event.clearFiredEvents();
            Mina.Event.registerOut("onWindEventToLua", wind, "onWindEventToLua");
            try
            {
                Push(3, "{\"role\":{\"userId\":10001,\"id\":20001,\"name\":\"Commander\",\"level\":5,\"exp\":120,\"coin\":1000,"
                    + "\"gold\":50,\"energy\":80,\"vipLv\":1,\"strong\":12.5,\"regTime\":1700000000}}");
                RoleData role = roles.getRoleData();
                Assert.Equal(20001, role.RoleId);
                Assert.Equal("Commander", role.Name);
                // MaxExp comes from the exp table. After the level-6 push it reads 400, and the
                // 5/300 pair moves to OldLevel/OldMaxExp.
                Assert.Equal(300, role.MaxExp);                     // level 5 of the player's exp table
                Assert.Equal(12.5f, role.Strong);
                // The role's coin is also kept as the bag count under eConsumeType.gain: 1000
                // here, 1200 after frame 10.
                Assert.Equal(1000, bag.GetItemCount((int)eConsumeType.gain));

                Push(10, "{\"coin\":1200,\"exp\":150,\"level\":6}");
                Push(18, "{\"powerType\":2,\"totalPower\":4600,\"power\":800}");
                // The window events raised by frames 10 and 18 are read only after
                // processOutEvents has run.
                Mina.Event.processOutEvents();
                Assert.Equal(1200, bag.GetItemCount((int)eConsumeType.gain));
                Assert.Equal(new[] { 5, 300, 6, 400 }, new[] { role.OldLevel, role.OldMaxExp, role.Level, role.MaxExp });
                // OldExp keeps the exp held before frame 10 (120), not the 150 it sent.
                Assert.Equal(120, role.OldExp);
                // Frame 18 sets Power from totalPower and WeaponPower from power; powerType is not
                // checked.
                Assert.Equal(new[] { 4600, 800 }, new[] { role.Power, role.WeaponPower });
                // managers of earlier tests still listen (EventManager keeps them), so an event may come twice
                Assert.Equal(new[] { "WND_EVENT_UPDATE_LEVEL", "WND_EVENT_UPDATE_POWER" }, System.Linq.Enumerable.Distinct(wind.ids));
            }
            finally
            {
                // Deregistering before Stop keeps this listener from collecting window events in
                // later tests.
                Mina.Event.deregisterOut(wind);
                Mina.Event.clearFiredEvents();
                Stop(lm);
            }
        }

        /// <summary>
        /// Frame 150 fills weapons and parts. Frame 153 with type 1 adds part 12. Frame 154 with
        /// type 3 changes only weapon 1's lv and power, leaving its part 11 in place.
        /// </summary>
        [Fact]
        public void WeaponsFillFromTheListAndTakePartAndWeaponUpdates()
        {
            LuaManager lm = StartLua();
            AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            WeaponDataManager weapons = AppFacade.Instance.AddManager<WeaponDataManager>("WeaponDataManager");
            Push(150, "{\"weapons\":[{\"id\":1,\"ownerId\":20001,\"baseWeaponId\":101,\"part1\":11,\"star\":1,\"unLocked\":true,\"lv\":2,\"power\":700},"
                + "{\"id\":2,\"ownerId\":20001,\"baseWeaponId\":102,\"star\":0,\"unLocked\":false,\"lv\":1,\"power\":0}],"
                + "\"weaponParts\":[{\"id\":11,\"ownerId\":20001,\"basePartId\":501,\"star\":1}]}");
            Push(153, "{\"type\":1,\"weaponPart\":{\"id\":12,\"ownerId\":20001,\"basePartId\":502,\"star\":0}}");
            Push(154, "{\"type\":3,\"weapon\":{\"id\":1,\"lv\":3,\"power\":760}}");

            Assert.Equal(2, weapons.getListWeaponData().Count);
            WeaponData hammer = weapons.getListWeaponDataByBaseId(101);
            Assert.Equal(new[] { 1, 3, 760, 11 }, new[] { hammer.WeaponId, hammer.Lv, hammer.power, hammer.PartId1 });
            // The skill lookup goes through the weapon's config row: BaseWeapon 101 carries skill
            // 3001, which is why ConfigManager is added first.
            Assert.Same(hammer, weapons.getListWeaponDataByBaseSkillId(3001));   // skill from BaseWeapon 101
            Assert.Equal(502, weapons.getListWeaponPartDataById(12).BaseId);
            // Two parts: part 11 from the list plus part 12 from the type-1 push.
            Assert.Equal(2, weapons.getListWeaponPartData().Count);
            Stop(lm);
        }

        /// <summary>
        /// Two 350 pushes show the two merge rules. The hero list is replaced by the second push,
        /// while skills are merged, and 3002, sent by both, appears once.
        /// </summary>
        [Fact]
        public void HeroesFillFromPushWithTheirConfiguredSkills()
        {
            LuaManager lm = StartLua();
            AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            GodsDataManager gods = AppFacade.Instance.AddManager<GodsDataManager>("GodsDataManager");
            Push(350, "{\"heroInfo\":{\"curHero\":101,\"mainSkillLv\":2,\"herosList\":[101,102],\"skillsList\":[3001,3002]}}");
            Push(350, "{\"heroInfo\":{\"curHero\":102,\"mainSkillLv\":2,\"herosList\":[102],\"skillsList\":[3002]}}");

            Assert.Equal(102, gods.GetGodCur().GodId);
            Assert.Null(gods.GetGodDataById(101));                  // heroes are replaced
            Assert.Equal(new List<int> { 3001, 3002 }, gods.GetSkillList());   // skills accumulate
            Assert.Equal(1, gods.GetGodDataById(102).Skill);        // affectBattle of its skill 3002
            Stop(lm);
        }

        /// <summary>
        /// A full login over a socket. clientMinaApp receives frames from ServerProcess and passes
        /// them to the managers; the test waits for the corps push before reading anything.
        /// </summary>
        [Fact]
        public void ALoginAgainstTheServerStandInFillsTheDataManagers()
        {
            Player.Reset();
            GameObject gm = new GameObject("GameManager");
            // Lua scripts below find the managers as components of this object by its name
            // GameManager.
            Object.DontDestroyOnLoad(gm);
            LuaManager lm = AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
            lm.InitStart();
            clientMinaApp app = gm.AddComponent<clientMinaApp>();
            Player.RunFrames(1);                                // Start registers onEventBackFromServer
            // the managers GameManager.FirstLoginInit adds
            AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            AppFacade.Instance.AddManager<ItemDataManager>("ItemDataManager");
            AppFacade.Instance.AddManager<RoleDataManager>("RoleDataManager");
            AppFacade.Instance.AddManager<WeaponDataManager>("WeaponDataManager");
            AppFacade.Instance.AddManager<GodsDataManager>("GodsDataManager");
            CorpsDataManager corps = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            var srv = new ServerProcess();
            var client = new Mina.MinaClient();
            try
            {
                client.ConnectServer("127.0.0.1", srv.TcpPort);
                // Every wait is asserted true, so a connection or push that never comes fails here
                // instead of letting later asserts read empty managers.
                Assert.True(Player.RunUntil(() => client.IsConnecting(), 5));
                client.SendClientCall(3, "account", "u1");      // the login: reply 3, then the pushes
                GodsDataManager gods = AppFacade.Instance.GetManager<GodsDataManager>("GodsDataManager");
                Assert.True(Player.RunUntil(() => corps.getEnemyDictionaryCorpsData().Count > 0, 5));   // the last push

                RoleData role = AppFacade.Instance.GetManager<RoleDataManager>("RoleDataManager").getRoleData();
                ItemDataManager bag = AppFacade.Instance.GetManager<ItemDataManager>("ItemDataManager");
                WeaponDataManager weapons = AppFacade.Instance.GetManager<WeaponDataManager>("WeaponDataManager");
                Assert.Equal("Commander", role.Name);
                Assert.Equal(300, role.MaxExp);
                Assert.Equal(new[] { 4600, 800 }, new[] { role.Power, role.WeaponPower });
                Assert.Equal(1200, bag.GetItemCount((int)eConsumeType.gain));
                Assert.Equal(15, bag.GetItemCount(1001));
                Assert.Equal(760, weapons.getListWeaponDataByBaseId(101).power);
                Assert.Equal(502, weapons.getListWeaponPartDataById(12).BaseId);
                Assert.Equal(101, gods.GetGodCur().GodId);
                Assert.Equal(new[] { 301, 302 }, new List<int>(corps.getDictionaryCorpsData().Keys));
                // Both opponents taken from the enemy troops read Star 2.
                corps.OnUpdateCorpsOppDataList(2, 1, 1);             // the opponent's troops, as an opponent battle takes them
                Assert.Equal(new[] { 2, 2 }, corps.getCorpsOppDataList().ConvertAll(c => c.Star));

                // A Lua script reads the weapons (skills from the config) and heroes the login pushed (150, 153, 154, 350).
                const string weaponsLua = @"local gm = UnityEngine.GameObject.Find('GameManager')
                    local w, g, t = gm:GetComponent('WeaponDataManager'), gm:GetComponent('GodsDataManager'), {}
                    local list = w:getListWeaponData()
                    for i = 0, list.Count - 1 do local d = list[i] t[#t + 1] = d.WeaponId .. ':' .. d.BaseId .. ':' .. d.Lv .. ':' .. d.SkillId end
                    local one = w:getListWeaponDataById(1)
                    t[#t + 1] = one.BaseId .. '/' .. w:getListWeaponPartDataById(one.PartId1).BaseId .. '/' .. tostring(w:getListWeaponDataById(9)) .. '/' .. tostring(w:getListWeaponPartDataById(9))
                    local cur, skills = g:GetGodCur(), g:GetSkillList()
                    t[#t + 1] = g.CurGodId .. ':' .. g.MainSkillLv .. ':' .. cur.GodId .. ':' .. cur.Skill .. ':' .. g:GetGodDataById(102).GodId .. ':' .. tostring(g:GetGodDataById(9))
                    t[#t + 1] = skills.Count .. ':' .. skills[0] .. ':' .. skills[1]
                    return table.concat(t, ' ')";
                // Lua sees the C# lists as zero-based (list[0], skills[0]) and missing ids as nil.
                // The expected string lists each weapon as id:base:lv:skill; then weapon 1's base,
                // its part's base and two missing lookups; then the hero line; then the skill
                // count and ids.
                Assert.Equal("1:101:3:3001 2:102:1:3002 101/501/nil/nil 101:2:101:1:102:nil 2:3001:3002", lm.lua.DoString(weaponsLua)[0]);
                // A push sent straight through EventManager while the session is open reaches the
                // same manager the Lua wrap reads.
                Push(154, "{\"type\":3,\"weapon\":{\"id\":2,\"lv\":4}}");     // a weapon levels up mid-session
                // Lua numbers come back to C# as double, hence 4.0.
                Assert.Equal(4.0, lm.lua.DoString("return UnityEngine.GameObject.Find('GameManager'):GetComponent('WeaponDataManager'):getListWeaponDataById(2).Lv")[0]);
            }
            finally
            {
                client.destroy();
                srv.Dispose();
                Mina.Event.deregisterOut(app);
                Stop(lm);
            }
        }

        /// <summary>
        /// Frame 850 fills the event list. Frame 851 with type 1 adds an event, type 3 updates one
        /// by id (here only expireTime is sent) and type 2 removes one.
        /// </summary>
        [Fact]
        public void TimedEventsFillAddAndRemove()
        {
            LuaManager lm = StartLua();
            EventDataManager events = AppFacade.Instance.AddManager<EventDataManager>("EventDataManager");
            Push(850, "{\"events\":[{\"id\":1,\"ownerId\":20001,\"baseId\":7001,\"module\":1,\"type\":1,\"expireTime\":1900000000,\"paramsList\":[5,10]}]}");
            Push(851, "{\"type\":1,\"event\":{\"id\":2,\"ownerId\":20001,\"baseId\":7002,\"module\":2,\"type\":1,\"expireTime\":1900003600,\"paramsList\":[]}}");
            Push(851, "{\"type\":3,\"event\":{\"id\":1,\"expireTime\":1900007200}}");

            Assert.Equal(2, events.getAllEventDatas().Count);
            Assert.Equal(7002, events.getEventDatasById(2).BaseId);
            // expireTime is kept as a string, so the pushed number 1900007200 compares as
            // "1900007200".
            Assert.Equal("1900007200", events.getEventDatasById(1).expireTime);
            Push(851, "{\"type\":2,\"event\":{\"id\":2}}");
            Assert.Null(events.getEventDatasById(2));
            Stop(lm);
        }
        [Fact]
        public void LuaReadsTheBagTheProfileAndTheConfigThroughTheWraps()
        {
            // ItemDataManager is not added in this test; the script reaches it through
            // GetComponent on GameManager only.
            LuaManager lm = StartLua();
            AppFacade.Instance.AddManager<ConfigManager>("ConfigManager");
            AppFacade.Instance.AddManager<RoleDataManager>("RoleDataManager");
            AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            Push(3, "{\"role\":{\"id\":20001,\"name\":\"Commander\",\"level\":5,\"coin\":1000}}");
            Push(400, "{\"outfits\":[{\"id\":3,\"baseOutfitID\":2001,\"count\":2}]}");
            object[] r = lm.lua.DoString(@"
                local gm = UnityEngine.GameObject.Find('GameManager')
                local cfg, roles, bag, corps = gm:GetComponent('ConfigManager'), gm:GetComponent('RoleDataManager'),
                    gm:GetComponent('ItemDataManager'), gm:GetComponent('CorpsDataManager')
                local potion = bag:GetItemData(2001)
                local role = roles:getRoleData()
                corps:AddEmbattleData(2, 3, 1011)
                return bag:GetItemCount(1), potion.nCount, potion:getBaseData().sName, role.Name, role.MaxExp,
                    cfg:getBaseDataConfigByDefId(1001).nSafetyItemId, corps:GetEmbatDataTid(2, '3')");
            // Lua numbers arrive as doubles, hence 1000.0. Item 1 reads 1000 from frame 3's coin.
            // GetEmbatDataTid finds the 1011 placed at place 3 of group 2, although
            // AddEmbattleData was given 3 as a number and the lookup uses the string '3'.
            Assert.Equal(new object[] { 1000.0, 2.0, "Energy Potion", "Commander", 300.0, 1002.0, 1011.0 }, r);
            Stop(lm);
        }

        [Fact]
        public void EmbattleGroupsSurviveASaveAndOnlyUnplacedTroopsCanJoin()
        {
            Player.Reset();
            // Embattle groups are saved to embattle.txt under persistentDataPath. The file is
            // deleted before and after, so no earlier run feeds the reload.
            string saved = System.IO.Path.Combine(Application.persistentDataPath, "embattle.txt");
            System.IO.File.Delete(saved);
            CorpsDataManager corps = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            // Troop 13 is disabled and is never offered; 11 and 12 are.
            Push(200, "{\"corps\":[{\"id\":11,\"tid\":11,\"enable\":true},{\"id\":12,\"tid\":12,\"enable\":true},{\"id\":13,\"tid\":13,\"enable\":false}]}");
            corps.AddEmbattleData(1, 3, 11);
            // Group 1 already has 11 at place 3, so only 12 can join it. Group 2 has nothing
            // placed and offers both enabled troops.
            Assert.Equal(new[] { 12 }, corps.getCanEmbattleCropsArg(1).ConvertAll(c => c.CorpsId));
            Assert.Equal(2, corps.getCanEmbattleCropsArg(2).Count);
            // After this call troop 11, the one at place 3 of group 1, is in battle with PlaceID
            // 3.
            corps.UpdateCorpsData(3, 1);
            Assert.True(corps.getCorpsDataById(11).DoBattle);
            Assert.Equal(3, corps.getCorpsDataById(11).PlaceID);
            corps.SaveEmbattleToConfig();

            Player.Reset();
            // A new manager after the reset reads the saved file. Place "3" of group 1 gives 11,
            // an empty place gives 0, and group 2, never filled, gives null.
            corps = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            Assert.Equal(11u, corps.GetEmbatDataTid(1, "3"));
            Assert.Equal(0u, corps.GetEmbatDataTid(1, "4"));
            Assert.Null(corps.GetEmbatData(2));
            System.IO.File.Delete(saved);
            Player.Reset();
        }

        /// <summary>
        /// Enemy troops from frame 201 supply both lists. Opponents 21 and 22 are taken and marked
        /// in battle, and 23 is left as a reinforcement with talk id 9.
        /// </summary>
        [Fact]
        public void OpponentsAndReinforcementsComeFromTheEnemyTroopsAndLeaveOnAWin()
        {
            Player.Reset();
            CorpsDataManager corps = AppFacade.Instance.AddManager<CorpsDataManager>("CorpsDataManager");
            Push(201, "{\"corps\":[{\"id\":21},{\"id\":22},{\"id\":23}]}");
            Push(200, "{\"corps\":[{\"id\":11,\"tid\":1011}]}");
            CorpsData own = corps.getCorpsDataById(11);
            corps.AddEmbattleData(4, 1, 1011);
            corps.UpdateCorpsData(1, 4);

            corps.OnUpdateCorpsOppDataList(2, 1, 4);
            corps.OnUpdateReliefTroopsCorpData(5, 9);
            Assert.Equal(new[] { 21, 22 }, corps.getCorpsOppDataList().ConvertAll(c => c.CorpsId));
            Assert.True(corps.getEnemyCorpsDataById(21).DoBattle);
            Assert.Equal(new[] { 23 }, corps.getReliefTroopsCorpsDataList().ConvertAll(c => c.CorpsId));
            Assert.Equal(9, corps.getEmReliefTroopsTalkId());

            // A win for group 4 removes the opponents from the enemy troops, empties the opponent
            // list and takes the own troop out of battle.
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
            // Pools are keyed by name; a name with no pool gives null.
            Assert.Null(corps.GetPoolObject("footman"));       // no pool: the caller loads it
            corps.CreateObjPool("footman", "footman", 1, 2);
            GameObject model = corps.GetPoolObject("footman");
            Assert.NotNull(model);
            corps.ReturnObjectToPool("footman", model);
            // A returned model is handed out again rather than a new one being made.
            Assert.Same(model, corps.GetPoolObject("footman"));
            corps.DestroyCorpsShowModel();
            Assert.Null(corps.GetPoolObject("footman"));
            // DestroyCorpsShowModel leaves no pool name behind, so a later request gives null
            // again.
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
            // Each pair is a soldier's model id and current hp. 999 is neither of the troop's
            // configured soldier ids 401 and 402.
            foreach (int[] u in new[] { new[] { 401, 30 }, new[] { 401, 0 }, new[] { 401, 12 }, new[] { 402, 5 }, new[] { 999, 40 } })
            {
                Report_Unit unit = new Report_Unit();
                unit._modeid = u[0];
                unit._curHp = u[1];
                troop.soldierList.Add(unit);
            }
            corps.UpdateBaseCorpsFormation(ref info, troop, 1);
            // Survivors are counted per configured soldier. 401 has units at 30, 0 and 12 hp, so 2
            // survive; 402 has one at 5. The 999 unit adds to no slot, and _value3 reads 0.
            Assert.Equal(new[] { 2, 1, 0 }, new[] { info._value1, info._value2, info._value3 });
            Player.Reset();
        }
    }
}
