// Part of the Unity stand-in: walks the objects in the scene for queries that search it (Camera.main, Physics).
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class SceneComponents
    {
        internal static IEnumerable<T> All<T>() where T : Component
        {
            foreach (GameObject go in FrameLoop.SceneObjects())
                foreach (T c in go.GetComponents<T>())
                    yield return c;
        }
    }
}
