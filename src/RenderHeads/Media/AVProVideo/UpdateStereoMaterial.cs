/*
 * Each frame sends a camera's world position to this object's mesh material as a shader vector.
 */
using UnityEngine;

namespace RenderHeads.Media.AVProVideo
{
	public partial class UpdateStereoMaterial : MonoBehaviour
	{
		private void Awake()
		{
			// The cached ID lets Update set the property without a string lookup.
			_cameraPositionId = Shader.PropertyToID("_cameraPosition");
		}

		private void Update()
		{
			Camera camera = _camera;
			if (camera == null)
			{
				// Camera.main is used when no camera is assigned.
				camera = Camera.main;
			}
			if (_renderer == null)
			{
				_renderer = base.gameObject.GetComponent<MeshRenderer>();
			}
			if (camera != null && _renderer != null)
			{
				// Reading material gives this renderer its own instance, leaving the shared
				// material unchanged.
				_renderer.material.SetVector(_cameraPositionId, camera.transform.position);
			}
		}
	}
}
