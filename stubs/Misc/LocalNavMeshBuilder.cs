// Stand-in for the NavMesh-components sample script LocalNavMeshBuilder (with the project's GetOperationIsFinish); no navmesh is baked here.
using UnityEngine;

/// <summary>
/// Rebuilds the navmesh of the box m_Size around m_center. The host has no navmesh to bake, so an
/// update only runs its course: an asynchronous one completes on the next frame, a synchronous one
/// at once. GetOperationIsFinish reports whether the last update has completed.
/// </summary>
public class LocalNavMeshBuilder : MonoBehaviour
{
    public Vector3 m_center;
    public Vector3 m_Size = new Vector3(80.0f, 20.0f, 80.0f);

    bool m_Pending;
    bool m_Finished;

    public void UpdateNavMesh(bool asyncUpdate = false)
    {
        m_Finished = !asyncUpdate;
        m_Pending = asyncUpdate;
    }

    public bool GetOperationIsFinish()
    {
        return m_Finished;
    }

    void Update()
    {
        if (m_Pending)
        {
            m_Pending = false;
            m_Finished = true;
        }
    }
}
