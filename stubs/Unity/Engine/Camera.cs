// Stand-in for UnityEngine.Camera: no rendering; keeps its settings and does the projection math between world, viewport and screen.
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        float m_aspect = -1f;
        bool m_customView;
        Matrix4x4 m_view;
        bool m_customProjection;
        Matrix4x4 m_projection;

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public RenderTexture targetTexture { get; set; }
        public TransparencySortMode transparencySortMode { get; set; }

        // Normalized viewport rectangle on the screen.
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        public int pixelWidth { get { return (int)(ScreenWidth * rect.width); } }
        public int pixelHeight { get { return (int)(ScreenHeight * rect.height); } }

        float ScreenWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        float ScreenHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        public float aspect
        {
            get
            {
                if (m_aspect > 0f) return m_aspect;
                return pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f;
            }
            set { m_aspect = value; }
        }

        // First enabled, active camera tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (Camera c in SceneComponents.All<Camera>())
                    if (c.isActiveAndEnabled && c.gameObject.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        // World to camera space: Unity's camera space is right-handed, looking down -Z.
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                if (m_customView) return m_view;
                Matrix4x4 flip = Matrix4x4.identity;
                flip.m22 = -1f;
                return flip * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
            }
            set { m_view = value; m_customView = true; }
        }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (m_customProjection) return m_projection;
                if (orthographic)
                {
                    float h = orthographicSize, w = orthographicSize * aspect;
                    return Matrix4x4.Ortho(-w, w, -h, h, nearClipPlane, farClipPlane);
                }
                return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
            }
            set { m_projection = value; m_customProjection = true; }
        }

        public void ResetProjectionMatrix() { m_customProjection = false; }

        // ---- world -> viewport / screen ----
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 cam = worldToCameraMatrix.MultiplyPoint(position);
            Vector4 clip = projectionMatrix * new Vector4(cam.x, cam.y, cam.z, 1f);
            float w = clip.w == 0f ? 1f : clip.w;
            return new Vector3((clip.x / w + 1f) * 0.5f, (clip.y / w + 1f) * 0.5f, -cam.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(position));
        }

        // ---- viewport / screen -> world ----
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            // Point on the near plane in camera space, then moved out to distance z along the view axis.
            Matrix4x4 invProj = projectionMatrix.inverse;
            Vector3 near = invProj.MultiplyPoint(new Vector3(position.x * 2f - 1f, position.y * 2f - 1f, -1f));
            Vector3 cam;
            if (orthographic || near.z == 0f)
                cam = new Vector3(near.x, near.y, -position.z);
            else
                cam = near * (position.z / -near.z);
            return worldToCameraMatrix.inverse.MultiplyPoint(cam);
        }

        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 from = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 to = ViewportToWorldPoint(new Vector3(position.x, position.y, farClipPlane));
            return new Ray(from, to - from);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            return new Vector3(position.x * pixelWidth + rect.x * ScreenWidth, position.y * pixelHeight + rect.y * ScreenHeight, position.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            float w = pixelWidth > 0 ? pixelWidth : 1, h = pixelHeight > 0 ? pixelHeight : 1;
            return new Vector3((position.x - rect.x * ScreenWidth) / w, (position.y - rect.y * ScreenHeight) / h, position.z);
        }
    }
}
