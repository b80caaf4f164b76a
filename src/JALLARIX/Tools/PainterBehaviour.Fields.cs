/*
 * Keeps the painter's sprite renderers plus three serialized references: preview root, terrain
 * mesh and snaper.
 */
using UnityEngine;

namespace JALLARIX.Tools
{
    public partial class PainterBehaviour
    {
        private SpriteRenderer[] sprites;
        [SerializeField]
        private Transform previewRoot;
        [SerializeField]
        private GameObject terrainMesh;
        [SerializeField]
        private Transform snaper;
    }
}
