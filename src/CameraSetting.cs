using UnityEngine;

public partial class CameraSetting : MonoBehaviour
{
	void Awake ()
	{
		// Needs this exact scene path to exist at Awake.
		mainCamera = GameObject.Find ("MainCity/Main Camera").GetComponent <Camera> ();
	}
	// Use this for initialization
	void Start ()
	{
		mainCamera.transparencySortMode = TransparencySortMode.Orthographic;
	}

	// Update is called once per frame
	void Update ()
	{
	}

	void LateUpdate ()
	{
        // Resets so projection follows current camera settings before the view is replaced.
        mainCamera.ResetProjectionMatrix ();
        Matrix4x4 viewMat = mainCamera.transform.worldToLocalMatrix;
        // Flip Z axis since Unity looks at the negative Z direction
        viewMat.SetRow (2, -viewMat.GetRow (2));
		// Cuts world Z's effect to 1% and lowers view Y one unit per world Z unit, turning depth
		// into vertical screen offset.
		viewMat.SetColumn (2, 0.01f * viewMat.GetColumn (2) - new Vector4 (0f, 1f, 0f, 0f));
        mainCamera.worldToCameraMatrix = viewMat;
	}
}
