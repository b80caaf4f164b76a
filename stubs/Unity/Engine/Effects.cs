// Stand-in for UnityEngine.ParticleSystem, Light, RenderSettings and Gizmos: state only, nothing is drawn.
namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        bool m_playing;

        public bool isPlaying { get { return m_playing; } }
        public float time { get; set; }

        public void Play() { Play(true); }

        public void Play(bool withChildren)
        {
            m_playing = true;
            if (withChildren) ForChildren(p => p.Play(false));
        }

        public void Stop() { Stop(true); }

        public void Stop(bool withChildren)
        {
            m_playing = false;
            if (withChildren) ForChildren(p => p.Stop(false));
        }

        public void Clear() { Clear(true); }

        public void Clear(bool withChildren)
        {
            // This system holds no particles, so clearing changes nothing on it and only passes
            // the call on to the child systems; in Unity, Clear removes the particles already
            // emitted.
            if (withChildren) ForChildren(p => p.Clear(false));
        }

        /// <summary>Advances the system's time by t seconds (from 0 when restart).</summary>
        public void Simulate(float t, bool withChildren, bool restart)
        {
            time = restart ? t : time + t;
            if (withChildren) ForChildren(p => p.Simulate(t, false, restart));
        }

        void ForChildren(System.Action<ParticleSystem> act)
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
                if (p != this) act(p);
        }
    }

    public sealed class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float bounceIntensity { get; set; } = 1f;
    }

    public sealed class RenderSettings : Object
    {
        public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
    }

    // Editor drawing aids: nothing is drawn.
    public sealed class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawFrustum(Vector3 center, float fov, float maxRange, float minRange, float aspect) { }
    }
}
