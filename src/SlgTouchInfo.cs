using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 封装了场景物体接触信息
/// </summary>
public class SlgTouchInfo
{

    /// <summary>
    /// 接触的屏幕坐标位置
    /// </summary>
    public Vector2 collisionScreenPos;

    /// <summary>
    /// 接触碰撞体的的世界坐标；
    /// </summary>
    public Vector3 collisionWorldPos;
    
    /// <summary>
    ///  接触的具体地点的世界坐标位置；
    /// </summary>
    public Vector3 touchPoint;

    /// <summary>
    /// 接触的碰撞体的名字
    /// </summary>
    public string collisionName;
}
