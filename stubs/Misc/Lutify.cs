// Stand-in for the Lutify colour-grading camera effect (a lookup texture blended over the image); no rendering here.
using UnityEngine;

public class Lutify : MonoBehaviour
{
    public enum SplitMode { None, Horizontal, Vertical }

    public Texture2D LookupTexture;
    public SplitMode Split = SplitMode.None;
    public bool ForceCompatibility;
    public FilterMode LutFiltering = FilterMode.Bilinear;
    public float Blend = 1f;
    public int _LastSelectedCategory;
    public int _ThumbWidth;
    public int _ThumbHeight;
    public RenderTexture _PreviewRT;
    public Shader Shader2D;
    public Shader Shader3D;

    Material m_material;

    public bool IsLinear { get { return false; } }

    /// <summary>The effect's material, made from the 2D shader on first use.</summary>
    public Material Material
    {
        get
        {
            if (m_material == null) m_material = new Material(Shader2D);
            return m_material;
        }
    }

    /// <summary>A lookup strip of N slices of N x N: width N*N, height N.</summary>
    public bool ValidDimensions(Texture2D tex2d)
    {
        return tex2d != null && tex2d.height > 0 && tex2d.width == tex2d.height * tex2d.height;
    }
}
