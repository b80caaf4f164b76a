/*
 * Gathers the transforms of the cameras under this object when it wakes, so they can be shown or
 * hidden together, and sets the scene's ambient light to a grey level.
 */
using UnityEngine;

public partial class EnvironmentCameraController : MonoBehaviour
{
	private void Awake()
	{
        Camera[] cameraCompList = GetComponentsInChildren<Camera>();
        for (int i = 0; i < cameraCompList.Length; i++)
        {
            m_cameraTransList.Add(cameraCompList[i].transform);
        }
	}
	
    public void SetCameraVisible(bool bVisible)
    {
        for (int i = 0; i < m_cameraTransList.Count; i++)
        {
            m_cameraTransList[i].gameObject.SetActive(bVisible);
        }
    }

    public void SetAmbientLight(float colorVal)
    {
        // Equal red, green and blue give a grey: 1 is white and 0 is black.
        RenderSettings.ambientLight = new Color(colorVal, colorVal, colorVal);
    }
}
