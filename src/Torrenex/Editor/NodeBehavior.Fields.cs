using UnityEngine;
namespace Torrenex.Editor
{
    public partial class NodeBehavior
    {
        /// <summary>
        /// The object whose world position PainterPosition reads and moves.
        /// </summary>
        public GameObject snaper;
    }
}
