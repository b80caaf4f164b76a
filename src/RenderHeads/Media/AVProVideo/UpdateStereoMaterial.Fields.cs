/*
 * Holds the camera and renderer, assigned in the inspector via SerializeField, and a private int
 * id.
 */
using UnityEngine;

namespace RenderHeads.Media.AVProVideo
{
	public partial class UpdateStereoMaterial
	{
		[SerializeField]
		private Camera _camera;
		[SerializeField]
		private MeshRenderer _renderer;
		private int _cameraPositionId;
	}
}
