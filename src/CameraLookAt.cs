/*
 * Turns the camera toward the target each frame once both are set.
 */
using UnityEngine;

public partial class CameraLookAt : MonoBehaviour
{
	void Start()
	{

	}

	void Update()
	{
		if (mTarget != null && mCamera != null)
		{
			mCamera.LookAt(mTarget);
		}
	}
}
