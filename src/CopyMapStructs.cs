using UnityEngine;

/// <summary>A static object of a copy map: its prefab and its placement, read from the map's json.</summary>
public struct GroundThing
{
    public string name;
    public string path;
    public Vector3 pos;
    public Vector3 rot;
    public Vector3 scale;
}

/// <summary>Per-object settings of a copy map model: the scale of its click effect and of its foot circle.</summary>
public class CopyObjectBehaviour : MonoBehaviour
{
    public float footProScale = 1f;
    public float footCircleScale = 0.3f;
}
