// Stand-in for the FXMaker effect scripts NcEffectAniBehaviour and NcUvAnimation (UV scrolling of the object's material).
using UnityEngine;

public class NcEffectAniBehaviour : MonoBehaviour { }

/// <summary>Scrolls the renderer's main texture: tiling m_fTilingX/Y, offset moving by m_fScrollSpeedX/Y per second.
/// Without m_bRepeat it stops after one full cycle (and destroys its object when m_bAutoDestruct).</summary>
public class NcUvAnimation : NcEffectAniBehaviour
{
    public float m_fScrollSpeedX;
    public float m_fScrollSpeedY;
    public float m_fTilingX = 1f;
    public float m_fTilingY = 1f;
    public float m_fOffsetX;
    public float m_fOffsetY;
    public bool m_bUseSmoothDeltaTime;
    public bool m_bFixedTileSize;
    public bool m_bRepeat = true;
    public bool m_bAutoDestruct;

    Vector2 m_offset;
    float m_travelled;
    bool m_ended;

    public void SetFixedTileSize(bool bFixedTileSize) { m_bFixedTileSize = bFixedTileSize; }

    /// <summary>An empty string when the object can be animated, else what is missing.</summary>
    public string CheckProperty()
    {
        return GetComponent<Renderer>() == null ? "NcUvAnimation: no Renderer on " + name : "";
    }

    /// <summary>1 while scrolling, 0 once a non-repeating animation has ended, -1 when disabled.</summary>
    public int GetAnimationState()
    {
        if (!enabled || !gameObject.activeInHierarchy) return -1;
        return m_ended ? 0 : 1;
    }

    public void ResetAnimation()
    {
        m_offset = new Vector2(m_fOffsetX, m_fOffsetY);
        m_travelled = 0f;
        m_ended = false;
        Apply();
    }

    public void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime)
    {
        m_fScrollSpeedX *= fSpeedRate;
        m_fScrollSpeedY *= fSpeedRate;
    }

    public void OnUpdateToolData() { ResetAnimation(); }

    public void OnResetReplayStage(bool bClearOldParticle) { ResetAnimation(); }

    void Start() { ResetAnimation(); }

    void Update()
    {
        if (m_ended) return;
        float dt = Time.deltaTime;
        Vector2 step = new Vector2(m_fScrollSpeedX * dt, m_fScrollSpeedY * dt);
        m_offset += step;
        m_travelled += Mathf.Max(Mathf.Abs(step.x), Mathf.Abs(step.y));
        if (!m_bRepeat && m_travelled >= 1f)
        {
            m_ended = true;
            if (m_bAutoDestruct) Destroy(gameObject);
        }
        Apply();
    }

    void Apply()
    {
        Renderer r = GetComponent<Renderer>();
        if (r == null || r.sharedMaterial == null) return;
        float tx = m_fTilingX, ty = m_fTilingY;
        if (m_bFixedTileSize)
        {
            Vector3 s = transform.lossyScale;
            tx *= s.x;
            ty *= s.y;
        }
        r.material.SetVector("_MainTex_ST", new Vector4(tx, ty, m_offset.x - Mathf.Floor(m_offset.x), m_offset.y - Mathf.Floor(m_offset.y)));
    }
}
