// Stand-in for UnityEngine's rendering objects (Shader, Material, Texture, Texture2D, RenderTexture, Sprite, Mesh, FilterMode, TransparencySortMode): state only, nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }

    public enum TransparencySortMode { Default = 0, Perspective = 1, Orthographic = 2, CustomAxis = 3 }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> s_ids = new Dictionary<string, int>();

        public static int PropertyToID(string name)
        {
            lock (s_ids)
            {
                int id;
                if (!s_ids.TryGetValue(name, out id))
                {
                    id = s_ids.Count + 1;
                    s_ids.Add(name, id);
                }
                return id;
            }
        }
    }

    public class Material : Object
    {
        Dictionary<int, object> m_props = new Dictionary<int, object>();
        int m_propsOwner;

        // A copy made by Instantiate takes its own property table on its first write.
        Dictionary<int, object> Props()
        {
            if (m_propsOwner != GetInstanceID())
            {
                m_props = new Dictionary<int, object>(m_props);
                m_propsOwner = GetInstanceID();
            }
            return m_props;
        }

        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source)
        {
            shader = source.shader;
            renderQueue = source.renderQueue;
            name = source.name;
            foreach (KeyValuePair<int, object> kv in source.m_props) Props()[kv.Key] = kv.Value;
        }

        // Copies the other material's property values over this one's; shader and name stay.
        public void CopyPropertiesFromMaterial(Material mat)
        {
            foreach (KeyValuePair<int, object> kv in mat.m_props) Props()[kv.Key] = kv.Value;
        }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = -1;

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

        public Vector2 mainTextureScale
        {
            get { object v; return m_props.TryGetValue(Shader.PropertyToID("_MainTex_ST_Scale"), out v) ? (Vector2)v : Vector2.one; }
            set { Props()[Shader.PropertyToID("_MainTex_ST_Scale")] = value; }
        }

        public void SetFloat(string name, float value) { Props()[Shader.PropertyToID(name)] = value; }
        public void SetFloat(int nameID, float value) { Props()[nameID] = value; }
        public float GetFloat(string name) { object v; return m_props.TryGetValue(Shader.PropertyToID(name), out v) && v is float f ? f : 0f; }

        public void SetColor(string name, Color value) { Props()[Shader.PropertyToID(name)] = value; }
        public void SetColor(int nameID, Color value) { Props()[nameID] = value; }
        public Color GetColor(string name) { object v; return m_props.TryGetValue(Shader.PropertyToID(name), out v) && v is Color c ? c : new Color(0f, 0f, 0f, 0f); }

        public void SetVector(string name, Vector4 value) { Props()[Shader.PropertyToID(name)] = value; }
        public void SetVector(int nameID, Vector4 value) { Props()[nameID] = value; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public sealed class Texture2D : Texture
    {
        internal Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class RenderTexture : Texture
    {
        internal RenderTexture() { }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public int depth { get; set; }
    }

    public sealed class Sprite : Object
    {
        /// <summary>
        /// These are settable here, while Unity's Sprite.texture and textureRect are read-only and
        /// fixed when the sprite is made.
        /// </summary>
        public Texture2D texture { get; set; }
        public Rect textureRect { get; set; }
    }

    /// <summary>
    /// It holds no vertices or triangles, unlike Unity's Mesh.
    /// </summary>
    public sealed class Mesh : Object
    {
    }
}
