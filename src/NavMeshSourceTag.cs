using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// NavMeshSourceTag
/// </summary>
[DefaultExecutionOrder(-200)]
public partial class NavMeshSourceTag : MonoBehaviour
{
	/// <summary>
	/// Refills sources with every registered mesh and terrain. The list is cleared first, so
	/// callers can pass a reused list.
	/// </summary>
	static public void Collect(ref List<NavMeshBuildSource> sources)
	{
		sources.Clear();

		for (int i = 0; i < m_Meshes.Count; i++)
		{
			var mf = m_Meshes[i];
			if (mf == null) continue;

			var m = mf.sharedMesh;
			if (m == null) continue;

			var s = new NavMeshBuildSource();
			s.shape = NavMeshBuildSourceShape.Mesh;
			s.sourceObject = m;
			s.transform = mf.transform.localToWorldMatrix;
			s.area = 0;/// 默认可行走的，不定义则是0bool地区
			// Area indices are matched to meshes by list position. A mesh with no matching entry
			// keeps area 0.
			if( m_AeasIndexsList!=null && i<m_AeasIndexsList.Count)
			{
				s.area = m_AeasIndexsList[i];
			}
			sources.Add(s);
		}
        // Collect terrain objects
        for (int i = 0; i < m_Terrains.Count; i++)
        {
			var ter = m_Terrains[i];
			if (ter == null) continue;

			var s = new NavMeshBuildSource();
			s.shape = NavMeshBuildSourceShape.Terrain;
			s.sourceObject = ter.terrainData;
            			// Terrain system only supports translation, so extract out the translation portion for use with the 
			//  TerrainData.
			s.transform = Matrix4x4.TRS(ter.transform.position, Quaternion.identity, Vector3.one);
            // Terrains always get area 0.
            s.area = 0;
            sources.Add(s);
        }
    }
    static private List<MeshFilter> m_Meshes = new List<MeshFilter>();
	static private List<Terrain> m_Terrains = new List<Terrain>();
	static public List<int> m_AeasIndexsList = new List<int>();

	/// <summary>
	/// Every enabled tag with a MeshFilter adds one area entry, so the area list stays aligned
	/// with the mesh list.
	/// </summary>
	private void OnEnable()
	{
		var m = GetComponent<MeshFilter>();
		if (m != null)
		{
			m_Meshes.Add(m);
			m_AeasIndexsList.Add(mAeasIndex);
		}
		var ter = GetComponent<Terrain>();
		if (ter != null)
			m_Terrains.Add(ter);
	}

	private void OnDisable()
	{
		var m = GetComponent<MeshFilter>();
		if (m != null)
		{
			int idx = m_Meshes.IndexOf(m);
			if (idx >= 0)
			{
				m_Meshes.RemoveAt(idx);
				if (idx < m_AeasIndexsList.Count)
					m_AeasIndexsList.RemoveAt(idx);
			}
		}
		var ter = GetComponent<Terrain>();
		if (ter != null)
			m_Terrains.Remove(ter);

	}
}
