/*
 * Starts the game's sound controller the way the program does, then checks from C# and Lua how
 * scene music follows the map that finished loading and how the battle pool caps and frees sounds
 * by priority. It also covers UI sounds, corps voices, loop sounds and music ducking. StartSound
 * clears the static quitting flag by reflection and runs StartUpCommand, so
 * SoundController.Instance is the new controller. Tests that use pooled battle sounds first call
 * InitBattleSoundData and LoadAudioResource. Time moves by Player.RunFrames at 1/30 s. The battle
 * and music clips last 1 s and the UI click half a second, which sets how long each test waits for
 * a sound to end.
 */
using System.Linq;
using System.Reflection;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Scene music, the battle sound pool and UI sounds. The video is in EffectsTests.
    public class SoundTests
    {
        // The controller as the program starts it (StartUpCommand). Its OnDestroy at an earlier Player.Reset
        // marks the application as quitting, which only a new process clears in the game.
        static SoundController StartSound()
        {
            Player.Reset();
            Mina.Event.clearFiredEvents();
            typeof(SoundController).GetField("_applicationIsQuitting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            new StartUpCommand().Execute(null);
            SoundController sound = GameObject.Find("SoundControllerObj").GetComponent<SoundController>();
            // Instance has to be the controller found on SoundControllerObj, not one left over
            // from before.
            Assert.Same(SoundController.Instance, sound);
            return sound;
        }

        /// <summary>
        /// Registers the bindings before starting, so scripts can reach SoundController.Instance as
        /// a global.
        /// </summary>
        static LuaState NewLua()
        {
            var lua = new LuaState();
            LuaBinder.Bind(lua);
            lua.Start();
            return lua;
        }

        [Fact]
        public void TheMusicChangesWithTheMapThatFinishedLoading()
        {
            SoundController sound = StartSound();

            // The start's first map, loaded as clientMinaApp does: LevelManager fires onSceneInitFinish(3).
            AppFacade.Instance.GetManager<LevelManager>("LevelManager").LoadLevel(3, null, false);
            // The music is set up only once the map has finished loading, so this polls for up to
            // 3 s.
            Assert.True(Player.RunUntil(() => sound.BGMAudioSource != null, 3f));
            Assert.Equal("slgMapBGM", sound.BGMAudioSource.clip.name);

            // The main city (4): its music and its ambient loop.
            Mina.Event.fireIn("onSceneInitFinish", 4);
            Mina.Event.processInEvents();
            AudioSource city = sound.BGMAudioSource;
            Assert.Equal("mainCityBGM", city.clip.name);
            Assert.True(city.isPlaying && city.loop);
            Assert.Equal("mainCityEffectBGM", sound.mEffectBGMSource.clip.name);
            Assert.True(sound.mEffectBGMSource.isPlaying);
            // 45 frames are 1.5 s, past the 1 s clip, so a clip still playing here shows that it
            // loops.
            Player.RunFrames(45);
            Assert.True(city.isPlaying, "the 1 s clip loops");

            // A battle (1): the battle music replaces it and the ambient loop goes.
            Mina.Event.fireIn("onSceneInitFinish", 1);
            Mina.Event.processInEvents();
            // One frame lets the old music object be destroyed. Unity's == null is true for a
            // destroyed object, which is why city is compared with == and not checked with
            // Assert.Null.
            Player.RunFrames(1);
            Assert.Equal("battleBGM", sound.BGMAudioSource.clip.name);
            Assert.True(sound.BGMAudioSource.isPlaying);
            Assert.Null(sound.mEffectBGMSource);
            Assert.True(city == null, "the city music's object is gone");
        }

        [Fact]
        public void ABattlesSoundPoolCapsSimultaneousSoundsByPriority()
        {
            SoundController sound = StartSound();
            // As BattleManager readies a battle: the pool, then the common battle sounds.
            sound.InitBattleSoundData();
            sound.LoadAudioResource("Audio/BattleAudio/Common");

            string[] ids = { "20028500", "20028501", "20028502", "20028503", "20028504", "20030800" };
            // Each unit has its own AudioSource and sits 10 units further along x, so a pooled
            // source's position shows which unit it plays for.
            UnitSoundManager[] units = ids.Select((id, i) =>
            {
                GameObject go = new GameObject("Unit" + i);
                go.transform.position = new Vector3(i * 10f, 0f, 0f);
                UnitSoundManager unit = go.AddComponent<UnitSoundManager>();
                unit.m_soundSource = go.AddComponent<AudioSource>();
                return unit;
            }).ToArray();
            int vhigh = (int)SoundController.ePriority.ePriority_VHigh;
            System.Func<AudioSource[]> playing = () => sound.mPreAudioSourceList.Where(s => s.isPlaying).ToArray();

            // Six units' animations ask for a very-high sound at once: five play.
            for (int i = 0; i < units.Length; i++)
                units[i].onAnimatorSoundPlay3DShot(new AnimationEvent { stringParameter = ids[i], intParameter = vhigh });
            // The first five ids fill the cap of five very-high sounds, so the sixth, 20030800, is
            // refused.
            Assert.Equal(5, playing().Length);
            Assert.Equal(5, sound.mPriorityCurCount[vhigh]);
            // The pooled source moves to the unit that asked: 20028504 plays at Unit4's x of 40.
            Assert.Equal(new Vector3(40f, 0f, 0f), playing().Single(s => s.clip.name == "20028504").transform.position);
            Assert.DoesNotContain(playing(), s => s.clip.name == "20030800");

            // A low-priority hit sound still gets a source.
            units[5].onHitSoundPlay3D("20030800", (int)SoundController.ePriority.ePriority_Low);
            Assert.Equal(6, playing().Length);

            // When the 1 s clips end their sources return to the pool and the caps free up.
            Player.RunFrames(35);
            // 35 frames are about 1.17 s, past the 1 s clips.
            Assert.Empty(playing());
            Assert.All(sound.mPreAudioSourceList, s => Assert.False(s.enabled));
            Assert.Equal(0, sound.mPriorityCurCount[vhigh]);
            Assert.Equal(0, sound.mAllCurAudioCount);
            // With the counts back at zero, the very-high sound that was refused earlier now
            // plays.
            units[5].onAnimatorSoundPlay3DShot(new AnimationEvent { stringParameter = ids[5], intParameter = vhigh });
            Assert.Single(playing());
        }

        [Fact]
        public void AUISoundFromLuaPlaysAndStops()
        {
            SoundController sound = StartSound();
            using (LuaState lua = NewLua())
            {
                // PlayUISound keys its source in mUIVoiceDic by resource path, and the clip takes
                // the file's name.
                lua.DoString("SoundController.Instance:PlayUISound('Sound/UI/click')");
                AudioSource ui = sound.mUIVoiceDic["Sound/UI/click"];
                Assert.Equal("click", ui.clip.name);
                Assert.True(ui.isPlaying);
                Assert.False(ui.loop);
                lua.DoString("SoundController.Instance:StopUISound('Sound/UI/click')");
                Assert.False(ui.isPlaying);

                // Played again, it ends by itself after its half second.
                lua.DoString("SoundController.Instance:PlayUISound('Sound/UI/click')");
                Assert.True(ui.isPlaying);
                // 20 frames, about 0.67 s, run past the half-second click.
                Player.RunFrames(20);
                Assert.False(ui.isPlaying);
            }
        }
        [Fact]
        public void ACorpsVoiceLineCutsOffTheLastWhileUISoundsPlayTogether()
        {
            SoundController sound = StartSound();
            using (LuaState lua = NewLua())
            {
                // Corps voices share one source under the key "CorpsVoice", so a new line swaps
                // the clip on that same source, while the click keeps a source of its own.
                lua.DoString("sc = SoundController.Instance; sc:PlayCorpsVoice('Sound/Voice/corps_1'); sc:PlayUISound('Sound/UI/click')");
                AudioSource voice = sound.mUIVoiceDic["CorpsVoice"];
                Assert.Equal("corps_1", voice.clip.name);
                lua.DoString("sc:PlayCorpsVoice('Sound/Voice/corps_2')");
                Assert.Same(voice, sound.mUIVoiceDic["CorpsVoice"]);
                Assert.Equal("corps_2", voice.clip.name);
                Assert.True(voice.isPlaying);
                Assert.True(sound.mUIVoiceDic["Sound/UI/click"].isPlaying);

                // StopAllUISound stops the corps voice as well as the UI sounds.
                lua.DoString("sc:StopAllUISound()");
                Assert.False(voice.isPlaying);
                Assert.False(sound.mUIVoiceDic["Sound/UI/click"].isPlaying);
            }
        }

        [Fact]
        public void A2DSoundFromAnAnimationEventPlaysFlatOnTheUnitAndIsCountedUntilItEnds()
        {
            SoundController sound = StartSound();
            sound.InitBattleSoundData();
            sound.LoadAudioResource("Audio/BattleAudio/Common");
            UnitSoundManager unit = new GameObject("Unit").AddComponent<UnitSoundManager>();
            AudioSource source = unit.m_soundSource = unit.gameObject.AddComponent<AudioSource>();

            // Plays on the unit's own source with spatialBlend 0, which is fully 2D. The id is
            // counted in AudioDictionary until the clip ends, and then its entry is removed.
            unit.onAnimatorSoundPlay2D(new AnimationEvent { stringParameter = "20028502" });
            Assert.True(source.isPlaying);
            Assert.Equal(0f, source.spatialBlend);
            Assert.Equal(1, sound.AudioDictionary["20028502"]);
            Player.RunFrames(35);
            Assert.False(source.isPlaying);
            Assert.False(sound.AudioDictionary.ContainsKey("20028502"));
        }

        [Fact]
        public void PausingTheBattlePausesItsPooledSoundsAndResumingGoesOn()
        {
            SoundController sound = StartSound();
            sound.InitBattleSoundData();
            sound.LoadAudioResource("Audio/BattleAudio/Common");
            UnitSoundManager unit = new GameObject("Unit").AddComponent<UnitSoundManager>();
            unit.m_soundSource = unit.gameObject.AddComponent<AudioSource>();
            // The hit sound takes a pooled source. 15 frames are half of its 1 s clip.
            unit.onHitSoundPlay3D("20028501", 1);
            AudioSource pooled = sound.mPreAudioSourceList.Single(s => s.isPlaying);
            Player.RunFrames(15);

            // As BattlefieldLogic pauses: the sounds, and time.
            sound.SoundAllPause(true);
            // With the sounds paused and timeScale at 0, 60 frames neither advance the clip nor
            // release its source.
            Time.timeScale = 0f;
            Player.RunFrames(60);
            Assert.False(pooled.isPlaying);
            Assert.True(pooled.enabled, "still held");

            Time.timeScale = 1f;
            // Resuming continues from the halfway point, so 20 frames (about 0.67 s) finish the
            // remaining 0.5 s and return the source to the pool.
            sound.SoundAllPause(false);
            Assert.True(pooled.isPlaying);
            Player.RunFrames(20);
            Assert.False(pooled.enabled);
            Assert.Equal(0, sound.mAllCurAudioCount);
        }

        [Fact]
        public void AfterABattleEndsItsSoundsAreRefusedUntilTheNextBattleReadiesThem()
        {
            SoundController sound = StartSound();
            sound.InitBattleSoundData();
            sound.LoadAudioResource("Audio/BattleAudio/Common");
            UnitSoundManager unit = new GameObject("Unit").AddComponent<UnitSoundManager>();
            unit.m_soundSource = unit.gameObject.AddComponent<AudioSource>();
            unit.onHitSoundPlay3D("20028500", 2);
            GameObject pooled = sound.mPreAudioSourceList.Single(s => s.isPlaying).gameObject;

            // GameOverStop tears down the pool. Its destroyed objects read as null one frame
            // later.
            sound.GameOverStop();
            Player.RunFrames(1);
            Assert.True(pooled == null, "the pool's objects are gone");
            Assert.Equal(0, sound.mAllCurAudioCount);
            // Battle sounds are refused until InitBattleSoundData runs again.
            unit.onHitSoundPlay3D("20028501", 2);
            Assert.Equal(0, sound.mAllCurAudioCount);

            // The next battle, as BattleManager readies it.
            sound.InitBattleSoundData();
            sound.LoadAudioResource("Audio/BattleAudio/Common");
            // A readied pool holds 30 sources.
            Assert.Equal(30, sound.mPreAudioSourceList.Count);
            unit.onHitSoundPlay3D("20028501", 2);
            Assert.Single(sound.mPreAudioSourceList, s => s.isPlaying);
        }

        [Fact]
        public void MusicAndEffectsSwitchedOffFromLuaHoldTheMusicPausedAndSilenceEffects()
        {
            SoundController sound = StartSound();
            sound.InitBattleSoundData();
            sound.LoadAudioResource("Audio/BattleAudio/Common");
            GameObject unit = new GameObject("Unit");
            AudioSource voice = unit.AddComponent<AudioSource>();
            using (LuaState lua = NewLua())
            {
                // Both switches are plain members that Lua can set.
                lua.DoString("sc = SoundController.Instance; sc.BGMIsOpen = false; sc.EffectIsOpen = false");
                // The next map's music is set up but waits paused.
                Mina.Event.fireIn("onSceneInitFinish", 2);
                Mina.Event.processInEvents();
                Assert.Equal("dnfBGM", sound.BGMAudioSource.clip.name);
                Assert.False(sound.BGMAudioSource.isPlaying);
                // Effects off: a UI sound runs silent, a battle sound is not started.
                lua.DoString("sc:PlayUISound('Sound/UI/click')");
                Assert.Equal(0f, sound.mUIVoiceDic["Sound/UI/click"].volume);
                // Called directly with effects off, the battle sound is neither started nor
                // counted.
                sound.SoundPlay3DOneShot("20028500", voice, SoundController.eResType.BattleCommon, 0);
                Assert.Equal(0, sound.mAllCurAudioCount);

                // BGMReplay starts the held music once music is switched back on.
                lua.DoString("sc.BGMIsOpen = true; sc:BGMReplay()");
                Assert.True(sound.BGMAudioSource.isPlaying);
            }
        }

        [Fact]
        public void TheSameSoundAskedTwiceAtOnceStartsOnceAndAgainAfterItsWindow()
        {
            SoundController sound = StartSound();
            sound.InitBattleSoundData();
            sound.LoadAudioResource("Audio/BattleAudio/Common");
            UnitSoundManager a = new GameObject("A").AddComponent<UnitSoundManager>();
            a.m_soundSource = a.gameObject.AddComponent<AudioSource>();
            UnitSoundManager b = new GameObject("B").AddComponent<UnitSoundManager>();
            b.m_soundSource = b.gameObject.AddComponent<AudioSource>();

            // A second request for the same id in the same frame is dropped, so only one is
            // counted.
            a.onHitSoundPlay3D("20030800", 1);
            b.onHitSoundPlay3D("20030800", 1);
            Assert.Equal(1, sound.mAllCurAudioCount);
            // After 4 frames, about 0.13 s, the window has passed and a repeat starts a second
            // pooled source.
            Player.RunFrames(4);
            b.onHitSoundPlay3D("20030800", 1);
            Assert.Equal(2, sound.mAllCurAudioCount);
            Assert.Equal(2, sound.mPreAudioSourceList.Count(s => s.isPlaying && s.clip.name == "20030800"));
        }

        [Fact]
        public void ABuffEffectsLoopSoundStartsAfterItsDelayLoopsAndStops()
        {
            SoundController sound = StartSound();
            sound.InitBattleSoundData();
            sound.LoadAudioResource("Audio/BattleAudio/Common");
            GameObject fx = new GameObject("BuffFx");
            fx.AddComponent<ParticleSystem>();
            AudioSource source = fx.AddComponent<AudioSource>();
            EffectSoundManager fxSound = fx.AddComponent<EffectSoundManager>();
            // The sound is set up by hand: a looping 3D sound on the object's own source, started
            // 0.2 s after StateBuffEffect.PlayEffect.
            fxSound.m_soundStr = "20028503";
            fxSound.m_soundSource = source;
            fxSound.n_is3DSound = true;
            fxSound.m_IsLoop = true;
            fxSound.mResType = SoundController.eResType.BattleCommon;
            fxSound.m_soundDelayTime = 0.2f;
            LuaFramework.StateBuffEffect buff = fx.AddComponent<LuaFramework.StateBuffEffect>();

            buff.PlayEffect();
            // 3 frames (0.1 s) fall before the 0.2 s delay, and 8 frames (about 0.27 s) fall after
            // it.
            Player.RunFrames(3);
            Assert.False(source.isPlaying);
            Player.RunFrames(5);
            Assert.True(source.isPlaying && source.loop);
            Assert.Equal("20028503", source.clip.name);
            // 40 more frames, about 1.33 s, run past the 1 s clip.
            Player.RunFrames(40);
            Assert.True(source.isPlaying, "loops past the 1 s clip");

            // Stopping the loop also leaves the sound count at zero.
            fxSound.StopLoopSound();
            Assert.False(source.isPlaying);
            Assert.Equal(0, sound.mAllCurAudioCount);
        }

        [Fact]
        public void AnAnimationEventDucksTheMusicForItsTime()
        {
            SoundController sound = StartSound();
            // Sets up map 3's music so there is a volume to duck.
            Mina.Event.fireIn("onSceneInitFinish", 3);
            Mina.Event.processInEvents();
            GameObject skill = new GameObject("SkillFx");
            EffectSoundManager fxSound = skill.AddComponent<EffectSoundManager>();

            // intParameter 40 gives a volume of 0.4, and after 35 frames (about 1.17 s, past the
            // floatParameter of 1) the volume is back at 1.
            fxSound.OnAnimatorSetBGMScale(new AnimationEvent { stringParameter = "duck", intParameter = 40, floatParameter = 1f });
            Assert.Equal(0.4f, sound.BGMAudioSource.volume, 3);
            Player.RunFrames(35);
            Assert.Equal(1f, sound.BGMAudioSource.volume, 3);
        }
    }
}
