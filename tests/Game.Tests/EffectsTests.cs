/*
 * Tests, driven through the same Unity Player loop, of the OBB reader on a real deflated zip, the
 * alarm clock as Lua scripts use it, effects and tints started by animation events, a monster
 * fade, and video played from Lua. Tests that script Lua first reset the Player, register their
 * manager with AppFacade as start-up does, then build a state with NewLua and dispose it at the
 * end. The OBB test points a native setting at a temporary file and clears it in finally. Frame
 * counts below assume the Player's step of a thirtieth of a second, as the 0.5 s and 1 s messages
 * show.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Alarms, effects and unit visuals, the OBB reader and video.
    public partial class EffectsTests
    {
        /// <summary>
        /// Native hook that sets a device setting by key; the OBB test uses it to aim the reader at
        /// its own file and passes null to clear it.
        /// </summary>
        [DllImport("scxcore", CallingConvention = CallingConvention.Cdecl)]
        static extern void ScxTestSetSetting(string key, string value);

        [Fact]
        public void ObbEntriesAreReadWhole()
        {
            // An OBB with a large deflated entry under res/: inflating streams hand back less than asked per Read.
            string dir = Path.Combine(Path.GetTempPath(), "obb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string obb = Path.Combine(dir, "main.obb");
            byte[] payload = new byte[300000];
            new System.Random(7).NextBytes(payload);
            // Every third byte is made the same, so deflate has something to shrink while the
            // entry stays large and its inflating stream returns it over several reads.
            for (int i = 0; i < payload.Length; i += 3) payload[i] = 65;
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(obb)))
            {
                zip.PutNextEntry(new ZipEntry("res/ui/main.ab"));
                zip.Write(payload, 0, payload.Length);
                zip.CloseEntry();
            }
            // Set only after the zip is closed and before ObbReader.Instance is fetched; the
            // finally clears it so later tests see no temporary path.
            ScxTestSetSetting("device.obbPath", obb);
            try
            {
                ObbReader reader = ObbReader.Instance;
                // The entry was written as res/ui/main.ab, yet Contains finds it by the path under
                // res/ with a backslash separator.
                Assert.True(reader.Contains("ui\\main.ab"));
                // ReadAll must return all 300000 bytes in order, not just what the first read of
                // the stream gave back.
                Assert.Equal(payload, reader.ReadAll(reader.AssetsPath + "/ui/main.ab"));
                // A path with no entry yields null rather than an exception.
                Assert.Null(reader.ReadAll("ui/none.ab"));
            }
            finally { ScxTestSetSetting("device.obbPath", null); }
        }
        /// <summary>
        /// Binds before Start, the order LuaBinder needs so scripts see the bound types; the caller
        /// owns the state and disposes it.
        /// </summary>
        static LuaState NewLua()
        {
            var lua = new LuaState();
            LuaBinder.Bind(lua);
            lua.Start();
            return lua;
        }

        [Fact]
        public void AlarmsFireTheirLuaFunctionAtTheirSecondAndAResyncReplaysMissedSeconds()
        {
            Player.Reset();
            // As StartUpCommand adds it.
            AppFacade.Instance.AddManager<AlarmClockManager>(ManagerName.AlarmClock);
            using (LuaState lua = NewLua())
            {
                // Trace: the clock starts at 100.2 with alarms at 101, 103 and 104, and 102 is
                // removed before it can ring; the jump to 103.5 rings a then b, in order, and
                // leaves c for 104.
                lua.DoString(@"
                    fired = {}
                    local function ring(key) return function() fired[#fired + 1] = key end end
                    clock = AlarmClockManager.Instance
                    clock:SetStartTime(100.2)
                    clock:AddACTime('a', AlarmClockItem.New(101, ring('a')))
                    clock:AddACTime('b', AlarmClockItem.New(103, ring('b')))
                    clock:AddACTime('c', AlarmClockItem.New(104, ring('c')))
                    clock:AddACTime('gone', AlarmClockItem.New(102, ring('gone')))
                    clock:RemoveACItem('gone')
                    -- the server says 103.5: the seconds 101..103 pass at once
                    clock:SetStartTime(103.5)");
                object[] r = lua.DoString("return table.concat(fired, ','), clock:GetTime(), clock:GetAccurateTime()");
                Assert.Equal("a,b", r[0]);
                // GetTime gives the whole second (103), GetAccurateTime the fraction too (103.5).
                Assert.Equal(103.0, Convert.ToDouble(r[1]));
                Assert.Equal(103.5, Convert.ToDouble(r[2]), 3);

                // 104 comes with the clock (real time, about half a second on), and rings once.
                Assert.True(Player.RunUntil(() => (string)lua.DoString("return table.concat(fired, ',')")[0] == "a,b,c", 3f));
                // Resyncing two seconds ahead after c has rung rings nothing, so a fired alarm
                // does not stay to ring again.
                lua.DoString("clock:SetStartTime(clock:GetAccurateTime() + 2)");
                Assert.Equal("a,b,c", lua.DoString("return table.concat(fired, ',')")[0]);
            }
        }

        [Fact]
        public void AnAlarmReAddedFromItsOwnRingSurvivesTheTickAndABackwardResyncRingsNothing()
        {
            Player.Reset();
            AppFacade.Instance.AddManager<AlarmClockManager>(ManagerName.AlarmClock);
            using (LuaState lua = NewLua())
            {
                // every(n) re-adds the key 'tick' from inside its own ring; the jump from 200 to
                // 203.5 must therefore ring 201, 202 and 203, each added during the same resync,
                // and stop before 204.
                lua.DoString(@"
                    rung = {}
                    clock = AlarmClockManager.Instance
                    clock:SetStartTime(200)
                    function every(n)
                        clock:AddACTime('tick', AlarmClockItem.New(n, function() rung[#rung + 1] = n; every(n + 1) end))
                    end
                    every(201)
                    clock:SetStartTime(203.5)");
                Assert.Equal("201,202,203", lua.DoString("return table.concat(rung, ',')")[0]);
                // Going back to 150.25 rings nothing and sets the clock there: 150 whole, 150.25
                // accurate.
                lua.DoString("clock:SetStartTime(150.25)");
                object[] r = lua.DoString("return #rung, clock:GetTime(), clock:GetAccurateTime()");
                Assert.Equal(3.0, Convert.ToDouble(r[0]));
                Assert.Equal(150.0, Convert.ToDouble(r[1]));
                Assert.Equal(150.25, Convert.ToDouble(r[2]), 3);
            }
        }

        [Fact]
        public void AnAnimationEventShowsTheEffectAtItsBoneAndItIsDestroyedAfterItsDelay()
        {
            Player.Reset();
            GameObject model = new GameObject("Corps");
            GameObject bone = new GameObject("Bind_Hit");
            bone.transform.SetParent(model.transform);
            // With the model at x 10, the bone's world position is (10, 1.5, 0.5), the point the
            // clone must be shown at.
            bone.transform.localPosition = new Vector3(0f, 1.5f, 0.5f);
            model.transform.position = new Vector3(10f, 0f, 0f);
            CorpsModeEventController events = model.AddComponent<CorpsModeEventController>();

            GameObject prefab = new GameObject("HitEffect");
            CorpsEffectController effect = prefab.AddComponent<CorpsEffectController>();
            effect.mBoneStr = "Bind_Hit";
            effect.mDestoryTime = 1f;

            // The prefab travels in the event's object parameter; the controller clones it under
            // the bone its mBoneStr names.
            events.onEffectLinkPos(new AnimationEvent { objectReferenceParameter = prefab });
            Transform shown = bone.transform.Find("HitEffect(Clone)");
            Assert.NotNull(shown);
            Assert.Equal(14, shown.gameObject.layer);
            Assert.Equal(new Vector3(10f, 1.5f, 0.5f), shown.position);

            // 15 frames are 0.5 s, inside mDestoryTime of 1 s; 35 frames in all pass it.
            Player.RunFrames(15);
            Assert.True(shown != null, "still shown at 0.5 s");
            Player.RunFrames(20);
            Assert.True(shown == null, "destroyed after 1 s");
            // Only the clone is destroyed; the prefab stays.
            Assert.True(prefab != null);
        }

        [Fact]
        public void ASkillTintFromAnAnimationEventFadesInToItsColourThenRevertsAndFreesItsSlot()
        {
            Player.Reset();
            GameObject unit = new GameObject("Unit");
            GameObject body = new GameObject("Body");
            body.transform.SetParent(unit.transform);
            SkinnedMeshRenderer skin = body.AddComponent<SkinnedMeshRenderer>();
            skin.sharedMaterials = new[] { new Material((Shader)null) };
            ShaderColorController tint = unit.AddComponent<ShaderColorController>();
            int skill = (int)EColorType.EUseSkill1Color;
            tint.mColors[skill] = new Color(1f, 0f, 0f, 0.4f);
            // Arrays of 10 cover the skill index used; only that index gets times.
            tint.mChangeTimes = new float[10];
            tint.mStayTimes = new float[10];
            tint.mRevertTimes = new float[10];
            // Trace: change 0.5 s (15 frames), stay 0.2 s (6), revert 0.5 s (15), 36 frames in
            // all; after 8 frames the change value is about 8/15, after 17 it is 1, after 47 it is
            // back to 0.
            tint.mChangeTimes[skill] = 0.5f;
            tint.mStayTimes[skill] = 0.2f;
            tint.mRevertTimes[skill] = 0.5f;
            // Unity's materials property hands back the renderer's own material instance, which
            // the asserts read.
            Material m = skin.materials[0];

            tint.OnColorChangeByAction(new AnimationEvent { intParameter = skill });
            Assert.Equal(new Color(1f, 0f, 0f, 0.4f), m.GetColor("_Color3"));
            Player.RunFrames(8);
            Assert.InRange(m.GetFloat("_Change_Value1"), 0.4f, 0.6f);
            Player.RunFrames(9);
            // Change phase over: the tint is full and the body at the colour's alpha.
            Assert.Equal(1f, m.GetFloat("_Change_Value1"), 3);
            Assert.Equal(0.4f, m.GetFloat("_TransVal"), 3);
            // The same tint again while it runs is ignored.
            tint.OnColorChangeByAction(new AnimationEvent { intParameter = skill });
            Assert.Equal(1f, m.GetFloat("_Change_Value1"), 3);

            Player.RunFrames(30);
            Assert.Equal(0f, m.GetFloat("_Change_Value1"), 3);
            Assert.Equal(EColorType.ENoneColor, tint.mCurDefaultColorType);
        }

        [Fact]
        public void AMonsterFadeReachesTransparentThenCallsBack()
        {
            Player.Reset();
            GameObject monster = new GameObject("Monster");
            GameObject body = new GameObject("Body");
            body.transform.SetParent(monster.transform);
            SpriteRenderer sprite = body.AddComponent<SpriteRenderer>();
            sprite.color = new Color(1f, 0.5f, 0.25f, 1f);
            GameObject aura = new GameObject("Aura");
            aura.transform.SetParent(monster.transform);
            aura.AddComponent<ParticleSystem>();
            MonsterTransparencyCtrl ctrl = monster.AddComponent<MonsterTransparencyCtrl>();

            int done = 0;
            // Trace: after 3 frames the alpha is untouched; after 14 the sprite is mid-fade, the
            // aura object already inactive and the callback not yet called; after 29 it is fully
            // transparent, its colour otherwise kept, and the callback has run once.
            ctrl.SetMonsterFadeOut(() => done++, 0.2f);
            Player.RunFrames(3);
            Assert.Equal(1f, sprite.color.a);
            Player.RunFrames(11);
            Assert.InRange(sprite.color.a, 0.3f, 0.7f);
            Assert.False(aura.activeSelf);
            Assert.Equal(0, done);
            Player.RunFrames(15);
            Assert.Equal(new Color(1f, 0.5f, 0.25f, 0f), sprite.color);
            Assert.Equal(1, done);

            // No frames are run: the show restores alpha and aura at once.
            ctrl.SetMonsterShow();
            Assert.Equal(1f, sprite.color.a);
            Assert.True(aura.activeSelf);
        }

        [Fact]
        public void LuaLoadsPlaysLoopsAndStopsAVideoAndItsEventsReachLua()
        {
            Player.Reset();
            Mina.Event.clearFiredEvents();
            // As StartUpCommand adds it; clientMinaApp hands the window events to Lua.
            AppFacade.Instance.AddManager<VideoManager>(ManagerName.Video);
            new GameObject("MinaApp").AddComponent<clientMinaApp>();
            GameObject screen = new GameObject("VideoScreen");
            FairyGUI.GLoader loader = new FairyGUI.GLoader();
            using (LuaState lua = NewLua())
            {
                // Exposed as a global so the script can hand it to InitVideoObj.
                lua["loader"] = loader;
                lua.DoString(@"
                    app, screen = UnityEngine.GameObject.Find('MinaApp'):GetComponent('clientMinaApp'), UnityEngine.GameObject.Find('VideoScreen')
                    got = {}
                    app:SetWindEventCall(function(id, data) got[#got + 1] = id end)
                    video = LuaFramework.VideoManager.Instance
                    video:InitVideoObj(screen, loader)
                    video:LoadVideo('Video/placeholder.mp4')");
                Func<string> got = () => (string)lua.DoString("return table.concat(got, ',')")[0];
                // The test expects the media player on the screen object passed to InitVideoObj.
                RenderHeads.Media.AVProVideo.MediaPlayer mp = screen.GetComponent<RenderHeads.Media.AVProVideo.MediaPlayer>();
                Player.RunFrames(3);
                // m_AutoStart: playing from the open; the first frame reaches the loader.
                Assert.Equal("WND_EVENT_VIDEO_FIRSTFRAMEREADY,WND_EVENT_VIDEO_READYFIRSTFRAME", got());
                Assert.True(mp.Control.IsPlaying());
                Assert.NotNull(loader.texture);

                // Looping: it plays on past the clip's end; then it plays out and says so.
                int clipFrames = (int)(RenderHeads.Media.AVProVideo.MediaPlayer.ClipSeconds * 30) + 10;
                lua.DoString("video:setLoadVideoLoop(true)");
                Player.RunFrames(clipFrames);
                Assert.True(mp.Control.IsPlaying());
                lua.DoString("video:setLoadVideoLoop(false)");
                Player.RunFrames(clipFrames);
                Assert.False(mp.Control.IsPlaying());
                Assert.EndsWith(",WND_EVENT_VIDEO_FINISHEDPLAYING", got());

                // A finished video can be played again from Lua.
                lua.DoString("video:playLoadVideo()");
                Player.RunFrames(3);
                Assert.True(mp.Control.IsPlaying());
                lua.DoString("video:stopLoadVideo(); video:releaseGloaderTexture()");
                Player.RunFrames(3);
                Assert.False(mp.Control.IsPlaying());
                Assert.Null(loader.texture);

                // A file that is not there does not open.
                lua.DoString("video:LoadVideo('Video/none.mp4')");
                // A failed open leaves the player with no control; the Lua callback is cleared
                // before the using block disposes the state it belongs to.
                Assert.Null(mp.Control);
                lua.DoString("app:SetWindEventCall(nil)");
            }
        }
    }
}
