/*
 * Gives other code read-only access to the area's half width and half height, so it can read these
 * extents but not change them.
 */
using UnityEngine;

namespace JALLARIX.Tools
{
    public partial class EditorAreaBound : MonoBehaviour
    {
        public float HalfWidth
        {
            get
            {
                return halfWidth;
            }
        }

        public float HalfHeight
        {
            get
            {
                return halfHeight;
            }
        }
    }
}
