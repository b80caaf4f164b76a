using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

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
