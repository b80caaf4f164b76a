// Stand-in for UnityEngine.SceneManagement: scenes hold no content here (none are written); a load
// completes over a few frames and, in Single mode, destroys every root not marked DontDestroyOnLoad.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal string m_name;
        internal int m_buildIndex;

        internal Scene(string name, int buildIndex) { m_name = name; m_buildIndex = buildIndex; }

        public string name { get { return m_name; } }
        public int buildIndex { get { return m_buildIndex; } }

        /// <summary>
        /// Equality here compares the name and build index, so two loads of the same scene are
        /// equal; Unity compares scene handles, which differ from one load to the next.
        /// </summary>
        public static bool operator ==(Scene a, Scene b) { return a.m_name == b.m_name && a.m_buildIndex == b.m_buildIndex; }
        public static bool operator !=(Scene a, Scene b) { return !(a == b); }
        public override bool Equals(object other) { return other is Scene s && s == this; }
        public override int GetHashCode() { return (m_name ?? "").GetHashCode() ^ m_buildIndex; }
    }

    public class SceneManager
    {
        /// <summary>Scenes have no files: a scene loaded by build index is named "Scene&lt;index&gt;".</summary>
        static Scene s_active = StartScene();

        static Scene StartScene() { return new Scene("Scene0", 0); }

        internal static void Reset() { s_active = StartScene(); sceneLoaded = null; }

        /// <summary>Raised when a load has put its scene in place (where the scene's own objects would wake).</summary>
        public static event UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return s_active; }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single); }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            // Any build index gives a scene here, named from the number; Unity logs an error and
            // returns null for an index that is not in the build settings.
            return Load(new Scene("Scene" + sceneBuildIndex, sceneBuildIndex), mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            return Load(new Scene(sceneName, -1), mode);
        }

        static AsyncOperation Load(Scene scene, LoadSceneMode mode)
        {
            SceneLoad op = new SceneLoad { m_scene = scene, m_mode = mode };
            op.Begin();
            return op;
        }

        sealed class SceneLoad : AsyncOperation
        {
            const int Frames = 3;
            internal Scene m_scene;
            internal LoadSceneMode m_mode;
            int m_frames;

            internal override bool Tick()
            {
                m_frames++;
                m_progress = Math.Min(0.9f, m_frames * 0.9f / Frames);
                if (m_frames < Frames || !allowSceneActivation) return false;
                if (m_mode == LoadSceneMode.Single)
                {
                    FrameLoop.UnloadScene();
                    s_active = m_scene;
                }
                Complete();
                if (sceneLoaded != null) sceneLoaded(m_scene, m_mode);
                return true;
            }
        }
    }
}
