// Stand-in for UnityEngine.Renderer and its kinds (MeshRenderer, SkinnedMeshRenderer, SpriteRenderer, LineRenderer, TrailRenderer), plus MeshFilter: state only.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] m_shared = new Material[0];
        Material[] m_instanced;
        int m_instancedOwner;

        public bool enabled { get; set; } = true;

        public Material[] sharedMaterials
        {
            get { return (Material[])m_shared.Clone(); }
            set { m_shared = value == null ? new Material[0] : (Material[])value.Clone(); m_instanced = null; }
        }

        public Material sharedMaterial
        {
            get { return m_shared.Length > 0 ? m_shared[0] : null; }
            set { sharedMaterials = new Material[] { value }; }
        }

        // The first access gives this renderer its own copies of the shared materials, as Unity does.
        public Material[] materials
        {
            get
            {
                // A clone made by Instantiate shares the original's materials and instances its own on first access.
                if (m_instancedOwner != GetInstanceID())
                {
                    m_instanced = null;
                    m_instancedOwner = GetInstanceID();
                }
                if (m_instanced == null)
                {
                    m_instanced = new Material[m_shared.Length];
                    for (int i = 0; i < m_shared.Length; i++)
                    {
                        Material m = m_shared[i];
                        if (m == null) continue;
                        m_instanced[i] = new Material(m);
                        m_instanced[i].name = m.name + " (Instance)";
                    }
                    m_shared = (Material[])m_instanced.Clone();
                }
                return (Material[])m_instanced.Clone();
            }
            set { sharedMaterials = value; m_instanced = (Material[])m_shared.Clone(); m_instancedOwner = GetInstanceID(); }
        }

        public Material material
        {
            get { Material[] all = materials; return all.Length > 0 ? all[0] : null; }
            set { materials = new Material[] { value }; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public sealed class LineRenderer : Renderer
    {
        Vector3[] m_positions = new Vector3[0];

        public int positionCount
        {
            get { return m_positions.Length; }
            set { System.Array.Resize(ref m_positions, value < 0 ? 0 : value); }
        }

        int m_positionsOwner;

        public void SetPosition(int index, Vector3 position)
        {
            if (m_positionsOwner != GetInstanceID())
            {
                m_positions = (Vector3[])m_positions.Clone();
                m_positionsOwner = GetInstanceID();
            }
            m_positions[index] = position;
        }
    }

    public sealed class TrailRenderer : Renderer
    {
        /// <summary>
        /// The body is empty because this stub keeps no trail points, while Unity's Clear removes
        /// the points already emitted.
        /// </summary>
        public void Clear() { }
    }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }
}
