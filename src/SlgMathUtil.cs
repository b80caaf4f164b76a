/*
 * Static helpers that map a camera ray onto a ground plane, and a world position into FairyGUI
 * local coordinates.
 */
using UnityEngine;
public class SlgMathUtil
{
    public SlgMathUtil()
    {
    }

    public static Vector3 ProbeGround(Ray r, Vector4 ground)
    {
        Vector3 plane = new Vector3(ground.x, ground.y, ground.z);
        // ground holds the plane normal in xyz and its offset in w; dist solves Dot(p, n) == w
        // along the ray. Ground (0,1,0,0) and a ray from (0,10,0) pointing down give dist 10 and
        // the point (0,0,0).
        float ds = ground.w - Vector3.Dot(r.origin, plane);
        float dir = Vector3.Dot(r.direction, plane);
        float dist = ds / dir;

        Vector3 pos = r.origin + r.direction * dist;

        return pos;
    }



    /// <summary>
    /// 场景物体的世界坐标映射到Fgui坐标，Fgui主要用在我们做一些挂载操作时使用；
    /// </summary>
    /// <param name="camera"></param>
    /// <param name="worldPoint"></param>
    /// <param name="target"></param>
    /// <returns></returns>
    public static Vector2 World2FguiObjPoint(Camera camera, Vector3 worldPoint, FairyGUI.GObject target)
    {
        if (target == null)
        {
            target = FairyGUI.GRoot.inst;
        }
        Vector3 screenPos = camera.WorldToScreenPoint(worldPoint);

        Vector2 fGuiPoint = Vector2.zero;

        fGuiPoint.x = screenPos.x;

        // Unity screen y grows upward while FairyGUI's global y grows downward, so y is flipped
        // against the screen height.
        fGuiPoint.y = UnityEngine.Screen.height - screenPos.y;

        Vector2 pos = target.GlobalToLocal(fGuiPoint);

        return pos;
    }



}
