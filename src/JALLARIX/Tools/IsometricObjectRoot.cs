/*
 * Removes IsometricObject components from this object and its children, and can remove this
 * component itself, with DestroyImmediate so each removal happens at once rather than at frame
 * end.
 */
using UnityEngine;

namespace JALLARIX.Tools
{
    public class IsometricObjectRoot : MonoBehaviour
    {
        public void RemoveIsometricObjectComponent()
        {
            var _components = GetComponentsInChildren<IsometricObject>();
            foreach (var _c in _components)
            {
                DestroyImmediate(_c);
            }
        }

        public void Destroy()
        {
            DestroyImmediate(this);
        }
    }
}
