/*
 * Public material and renderer arrays, which Unity serializes, so they can be set in the
 * Inspector.
 */
using UnityEngine;

public partial class UnitMaterialsController
{
    public SkinnedMeshRenderer[] mTargetSkinnedMeshRenderers;
    public Material[] mTargetMaterials;
    public Material[] m_DefaultMaterials;
    public Material[] mEnemyCampMaterials;
}
