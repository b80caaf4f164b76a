using System.Threading;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class EffectsTests
    {
        /// <summary>
        /// A particle effect carrying ParticaleAnimator plays on while the game is paused (time scale 0): each paused frame
        /// advances it by the real time since the frame before. Half a second of play before the pause is not added to
        /// the first paused frame.
        /// </summary>
        [Fact]
        public void APausedParticleEffectAdvancesOnlyByTheRealTimeOfThePausedFrames()
        {
            Player.Reset();
            GameObject go = new GameObject("fx");
            ParticleSystem particle = go.AddComponent<ParticleSystem>();
            go.AddComponent<ParticaleAnimator>();
            float from = Time.realtimeSinceStartup;
            Assert.True(Player.RunUntil(() => Time.realtimeSinceStartup - from > 0.5f, 5f));
            Assert.Equal(0f, particle.time);                      // unpaused, the particle system runs by itself

            Time.timeScale = 0f;
            try
            {
                Player.RunFrames(1);
                Assert.InRange(particle.time, 0f, 0.2f);
                float paused = particle.time;
                from = Time.realtimeSinceStartup;
                Thread.Sleep(300);
                Player.RunFrames(1);
                Assert.InRange(particle.time - paused, 0.25f, Time.realtimeSinceStartup - from + 0.1f);
            }
            finally { Player.Reset(); }
        }
    }
}
