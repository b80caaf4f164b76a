/*
 * Swaps the materials of every listed skinned mesh renderer between three preset sets: target,
 * default and enemy camp. Each swap assigns the same array to every renderer. It does nothing when
 * the renderer list or the chosen set is null or empty, so a missing set leaves the current
 * materials in place.
 */
using UnityEngine;

public partial class UnitMaterialsController : MonoBehaviour
{
    void Awake()
    {
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ChangeTargetMaterials()
    {
        if (mTargetSkinnedMeshRenderers != null && mTargetSkinnedMeshRenderers.Length > 0 && mTargetMaterials != null && mTargetMaterials.Length > 0)
        {
            for (int i = 0; i < mTargetSkinnedMeshRenderers.Length; i++)
            {
                mTargetSkinnedMeshRenderers[i].materials = mTargetMaterials;
            }
        }
    }
    /// <summary>
    /// SetDefaultMaterials restores m_DefaultMaterials after either of the other two swaps.
    /// </summary>
    public void SetDefaultMaterials()
    {
        if (mTargetSkinnedMeshRenderers != null && mTargetSkinnedMeshRenderers.Length > 0 && m_DefaultMaterials != null && m_DefaultMaterials.Length > 0)
        {
            for (int i = 0; i < mTargetSkinnedMeshRenderers.Length; i++)
            {
                mTargetSkinnedMeshRenderers[i].materials = m_DefaultMaterials;
            }
        }
    }
    public void ChangeCampMaterials()
    {
        if (mTargetSkinnedMeshRenderers != null && mTargetSkinnedMeshRenderers.Length > 0 && mEnemyCampMaterials != null && mEnemyCampMaterials.Length > 0)
        {
            for (int i = 0; i < mTargetSkinnedMeshRenderers.Length; i++)
            {
                mTargetSkinnedMeshRenderers[i].materials = mEnemyCampMaterials;
            }
        }
    }
}
