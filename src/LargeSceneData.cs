/*
 * Plain data records with no behavior: a scene description, per-prefab placement entries, and
 * zones that group those entries under integer coordinates.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class LargeSceneData
{
    public Vector3 position = new Vector3();
    public Vector2Int size = new Vector2Int();
    public Vector2 cellSize = new Vector2();
    public float basemapDistance;
    public int materialType;
    public int layer;
}

/// <summary>
/// [Serializable] lets Unity's serializer store these records; LargeSceneData above has no such
/// attribute.
/// </summary>
[Serializable]
public class PrefabItem
{
    public bool bLoaded = false;
    public Vector3 position;
    public Vector3 rotate;
    public Vector3 scale;
    public String prefabPath;
    public String prefabName;
    public bool bLoadNow;
}

[Serializable]
public class ZoneItem
{
    /// <summary>
    /// new int() is just 0, so a fresh zone starts at (0, 0).
    /// </summary>
    public int zoneX = new int();
    public int zoneY = new int();
    public List<PrefabItem> prefabs = new List<PrefabItem>();
}
