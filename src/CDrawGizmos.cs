using UnityEngine;

/// <summary>
/// Shows a trap's trigger area in the editor's scene view: the rectangle or circle CAmbush last
/// set. Gizmos are drawn only in the editor, so in the game it only keeps the shape.
/// </summary>
public class CDrawGizmos : MonoBehaviour
{
    public bool DrawRect;
    public bool DrawCircle;
    public float Radius;
    public Vector3[] RectCorners = new Vector3[4];

    public void SetRect(Vector3 rect1, Vector3 rect2, Vector3 rect3, Vector3 rect4)
    {
        RectCorners[0] = rect1;
        RectCorners[1] = rect2;
        RectCorners[2] = rect3;
        RectCorners[3] = rect4;
    }
}
