/*
 * Stores the area's half width and half height as serialized private fields.
 */
using UnityEngine;

namespace JALLARIX.Tools
{
    public partial class EditorAreaBound
    {
        [SerializeField]
        private float halfWidth;
        [SerializeField]
        private float halfHeight;
    }
}
