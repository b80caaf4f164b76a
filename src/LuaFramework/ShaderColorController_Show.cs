/*
 * Sets _FresnelScale to zero and the render queue to 3000 on every material of the
 * SkinnedMeshRenderers cached in Awake, and lazily looks up a CUnit on the same object.
 */
using UnityEngine;
using LuaFramework;

namespace LuaFramework{
	public partial class ShaderColorController_Show : MonoBehaviour {
		void Awake()
		{
			m_SkinnedMeshRenderers = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();

		}

		/// <summary>
		/// 设置菲涅尔光参数
		/// </summary>
		public void SetFresnelScale(int scale)
		{
			if(m_SkinnedMeshRenderers != null && m_SkinnedMeshRenderers.Length > 0)
			{
				for(int i=0; i<m_SkinnedMeshRenderers.Length; ++i)
				{
					if(m_SkinnedMeshRenderers[i].materials != null)
					{
						for(int j=0; j<m_SkinnedMeshRenderers[i].materials.Length; ++j)
						{
							m_SkinnedMeshRenderers[i].materials[j].SetFloat("_FresnelScale", 0f);
							m_SkinnedMeshRenderers[i].materials[j].renderQueue = 3000;
						}
					}
				}
			}

		}

		CUnit GetParentUnit()
		{
			
			if(m_unit == null)
			{
				// The lookup repeats on each call until it finds a component.
				m_unit = gameObject.GetComponent<CUnit>();
			}
			
			return m_unit;
			
		}

	}
}
