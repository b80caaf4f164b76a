/*
 * Wraps the painter's preview root, terrain mesh and snapper. The preview's sprite renderers and
 * isometric object are looked up from the root on demand. The terrain mesh's position and scale,
 * and the snapper's position, are set by callers. In play mode the object destroys its own
 * GameObject on Awake.
 */
using UnityEngine;

namespace JALLARIX.Tools
{
    public partial class PainterBehaviour : MonoBehaviour
    {
        public SpriteRenderer[] Sprites
        {
            get { return sprites; }
        }

        void Awake()
        {
            if (Application.isPlaying)
            {
                Destroy(this.gameObject);
            }
        }

        public void UpdatePreview()
        {
            // Sprites keeps the old array until this is called again after the preview's children
            // change.
            sprites = previewRoot.GetComponentsInChildren<SpriteRenderer>();
        }

        public void SetPosition(Vector3 pos)
        {
            terrainMesh.transform.position = pos;
        }

        public void SetScale(Vector3 sc)
        {
            terrainMesh.transform.localScale = sc;
        }

        public Vector3 PainterPosition
        {
            get
            {
                return snaper.transform.position;
            }
            set
            {
                snaper.transform.position = value;
            }
        }

        public IsometricObject GetPreview()
        {
            return previewRoot.GetComponentInChildren<IsometricObject>();
        }

        public void SetPreviewActive(bool active)
        {
            previewRoot.gameObject.SetActive(active);
        }
    }
}
