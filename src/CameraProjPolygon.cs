/*
 * Builds a four-sided region on the XZ ground plane from corner points, shifts each edge along its
 * normal by a fixed distance, and keeps the shifted corners and their axis-aligned bounds. Update
 * must run before IsContain, min, max or the corner fields are read, because it fills the four
 * edge lines they depend on. Each edge is stored as a Vector3 holding a unit normal in x,y and a
 * plane offset in z.
 */
using UnityEngine;

public class CameraProjPolygon
{

    Vector3 lineTop;
    Vector3 lineLeft;
    Vector3 lineRight;
    Vector3 lineBottom;
    internal Vector2 min;
    internal Vector2 max;
    public Vector2 newLT;
    public Vector2 newRT;
    public Vector2 newRB;
    public Vector2 newLB;

    Vector2 GetLineNormal(Vector3 from, Vector3 to)
    {
        Vector2 normal;
        normal.x = from.z - to.z;
        normal.y = to.x - from.x;
        normal.Normalize();
        return normal;
    }

    void MakeLine(Vector3 from, Vector3 to, ref Vector3 line)
    {
        Vector2 normal = GetLineNormal(from, to);
        line.x = normal.x;
        line.y = normal.y;
        // z is the signed distance of the edge from the origin along the normal, so points p on
        // the edge satisfy Dot(p, normal) == z.
        line.z = Vector2.Dot(new Vector2(from.x, from.z), normal);
    }

    // 取交点x = dVu - VN (Vu为直线L方向单位向量, V为直线L上的任一点, d, 为交点到直线L上该点的距离)  
    internal static Vector2 intersect(Vector3 line1,Vector3 line2)
    {
        Vector2 normal1 = new Vector2(line1.y, -line1.x);
        Vector2 center1 = new Vector2(line1.x, line1.y);
        Vector2 center2 = new Vector2(line2.x, line2.y);
        // start and end lie on line1, 50 units either side of its point nearest the origin;
        // normal1 is the line's direction.
        Vector2 start = center1 * line1.z + normal1 * 50;
        Vector2 end = center1 * line1.z + normal1 * -50;
        float dis1 = Vector2.Dot(start, center2) - line2.z;
        float dis2 = Vector2.Dot(end, center2) - line2.z;
        // Both points are projected onto line2. Signed distance changes linearly along line1, so
        // the fraction dis1/(dis1-dis2) marks where line1 meets line2, and interpolating the
        // projections there gives that crossing.
        Vector2 p1 = start - center2 * dis1;
        Vector2 p2 = end - center2 * dis2;
        Vector2 line = p2 - p1;
        Vector2 res = p1 + line * dis1 / (dis1 - dis2);
        return res;
    }

    float DotLine(Vector3 line,Vector2 pos)
    {
        Vector2 normal = new Vector2(line.x, line.y);
        return Vector2.Dot(pos, normal) - line.z;
    }

    internal bool IsContain(Vector2 pos)
    {
        // A point counts as inside when no edge gives a positive value, so points exactly on an
        // edge are inside.
        if(DotLine(lineTop,pos)>0)
        {
            return false;
        }
        if (DotLine(lineBottom, pos) > 0)
        {
            return false;
        }
        if (DotLine(lineRight, pos) > 0)
        {
            return false;
        }
        if (DotLine(lineLeft, pos) > 0)
        {
            return false;
        }
        return true;
    }


    internal void Update(Vector3 pLT, Vector3 pRT, Vector3 pLB, Vector3 pRB, float extend)
    {
        // Edges follow the cycle LT, RT, RB, LB, so every normal turns the same way relative to
        // its edge.
        MakeLine(pLT, pRT, ref this.lineTop);
        MakeLine(pRT, pRB, ref this.lineRight);
        MakeLine(pRB, pLB, ref this.lineBottom);
        MakeLine(pLB, pLT, ref this.lineLeft);

        //paralleling the line for z 
        this.lineTop.z += extend;
        this.lineRight.z += extend;
        this.lineBottom.z += extend;
        this.lineLeft.z += extend;

        newLT = intersect(this.lineTop, this.lineLeft);
        newRT = intersect(this.lineTop, this.lineRight);
        newRB = intersect(this.lineBottom, this.lineRight);
        newLB = intersect(this.lineBottom, this.lineLeft);
        // Bounds start at one corner and grow through Merge over the other three, so min and max
        // enclose all four shifted corners.
        min = new Vector2(newRB.x,newRB.y);
        max = new Vector2(newRB.x, newRB.y);
        Merge(newLB);
        Merge(newLT);
        Merge(newRT);
    }

    private  void Merge(Vector2 v)
    {
        min.x = Mathf.Min(v.x, min.x);
        min.y = Mathf.Min(v.y, min.y);
        max.x = Mathf.Max(v.x, max.x);
        max.y = Mathf.Max(v.y, max.y);
    }


}
