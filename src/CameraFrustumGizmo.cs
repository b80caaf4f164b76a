/*
 * Draws the attached camera's view volume as a yellow gizmo and keeps the object at height y = 0
 * every frame.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode()]
public partial class CameraFrustumGizmo : MonoBehaviour {

    void OnDrawGizmos()
    {
        if(_camera == null )
        {
            _camera = GetComponent<Camera>();
        }
        
        Gizmos.color = Color.yellow;
        Matrix4x4 savedMatrix = Gizmos.matrix;
        // Drawing in the camera's local space lets the volume start at the origin; the saved
        // matrix is put back afterwards so later gizmos are unaffected.
        Gizmos.matrix = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one);
        
        if (_camera.orthographic)
        {
            float _spread = _camera.farClipPlane - _camera.nearClipPlane;
            // The orthographic volume is a box centred midway between the clip planes, e.g. near
            // 0.3 and far 100 give centre 50.15 and depth 99.7; its width is twice
            // orthographicSize times aspect.
            float _center = (_camera.farClipPlane + _camera.nearClipPlane) * 0.5f;
            Gizmos.DrawWireCube(new Vector3(0f, 0f, _center),
            new Vector3(_camera.orthographicSize * 2f * _camera.aspect, _camera.orthographicSize * 2f, _spread));
        }
        else
        {
            Gizmos.DrawFrustum(Vector3.zero, _camera.fieldOfView, _camera.farClipPlane, _camera.nearClipPlane, _camera.aspect);
        }

        Gizmos.matrix = savedMatrix;
    }

    void Update()
    {
        Vector3 _pos = transform.position;
        // Any vertical movement is discarded and only x and z are kept.
        if (_pos.y != 0)
        {
            transform.position = new Vector3(transform.position.x, 0, transform.position.z);
        }
    }
}
