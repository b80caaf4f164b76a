/*
 * Lays a thin object flat on the XZ plane so that it spans from a start point to an end point. Its
 * z scale is stretched with the distance, and its material texture tiles along that length. Only
 * SetLine changes the object, and both helper calculations use the stored points while ignoring
 * height.
 */
using UnityEngine;

[RequireComponent(typeof(UnityEngine.AI.NavMeshAgent))]
public class MoveLine : MonoBehaviour
{
    private Material material;

    private bool isMove;

    private Vector2 moveDir;

    private Vector2 resetOffset;

    private void Awake()
    {
        isMove = false;
        moveDir = new Vector2(0, 0.01f);
        resetOffset = new Vector2(0, 100);
        this.material = this.GetComponent<Renderer>().material;
    }

    private void Update()
    {
    }

    Vector3 startPos;
    Vector3 endPos;

    /// <summary>
    /// x stays at 90 degrees for every line, and only y is replaced with the computed heading.
    /// </summary>
    Vector3 rotation=new Vector3(90,0,0);
    public void SetLine(Vector3 startPos, Vector3 endPos)
    {
        this.startPos = startPos;
        this.endPos = endPos;
        transform.localScale = Vector3.one * 0.05f;
        transform.position=startPos;
        transform.eulerAngles=Vector3.zero;
        Vector3 originScale=transform.localScale;
        // len is twice the XZ distance: for points 10 apart, len is 20, so the z scale becomes
        // 0.05 × 20 = 1 and the texture repeats 20 times.
        float len=CalLineLong()*2;
        originScale.z=originScale.z*len;
        transform.localScale=originScale;
        rotation.y=CalLineAngle();
        transform.eulerAngles=rotation;
        material.mainTextureScale=new Vector2(1,len);
        // Translate in Space.Self moves along the heading without applying scale, so moving len/4,
        // which is half the distance, puts the pivot halfway between the points: 5 units for
        // points 10 apart.
        transform.Translate(0, 0, len/4, Space.Self);
        isMove = true;
    }
	/// <summary>
	// A 为起点，B为终点
	// OA	OB
	// (xA,zA),(xB,zB)
	// 余弦长度
	// L^2 = xA^2+xB^2+zA^2+zB^2-(2*xA*xB+2*zA*zB)
	/// </summary>
	/// <returns>The line long.</returns>
    float CalLineLong()
    {
        float len=Mathf.Sqrt(Mathf.Pow(startPos.x-endPos.x,2)+Mathf.Pow(startPos.z-endPos.z,2));
        return len;
    }

	//OA	OB
	// sina = |ZA-ZB|/beeline		beanline²=(xA-xB)²+(zA-zB)²
	float CalLineAngle()
	{
		float beeline=Mathf.Sqrt(Mathf.Pow(startPos.x-endPos.x,2)+Mathf.Pow(startPos.z-endPos.z,2));
		
		// The asin of |dz| over the distance gives the angle from the x axis, between 0 and 90
		// degrees, before it is mapped by quadrant.
		float sina=Mathf.Asin(Mathf.Abs(startPos.z-endPos.z) / beeline);
		
		float angle=sina * 180/Mathf.PI;

        // Each branch turns that angle into a yaw measured from +z toward +x. An end point
        // straight along +x gives asin 0, takes the first branch and yields yaw 90. On boundary
        // ties the first matching branch wins.
        if (endPos.x - startPos.x >= 0 && endPos.z - startPos.z >= 0)
        {
            angle = -angle+90;
        }
        else if (endPos.x - startPos.x <= 0 && endPos.z - startPos.z >= 0)
        {
            angle =angle-90;
        }
        else if (endPos.x - startPos.x <= 0 && endPos.z - startPos.z <= 0)
        {
            angle = -angle + 270;
        }
        else if (endPos.x - startPos.x >= 0 && endPos.z - startPos.z <= 0)
        {
            angle =angle+90;
        }

		return angle;
	}
}
