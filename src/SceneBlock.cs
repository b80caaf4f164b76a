/*
 * Manages one cell of a tiled scene: its terrain tile and the prefab objects listed in the cell's
 * JSON zone data. Load creates a parent object, reads the zone data once, places the terrain by
 * the cell's x,y index, spawns objects marked to load at once and queues the rest, then links the
 * terrain with adjacent loaded cells so their edges match. Update spawns one queued object per
 * call, spreading the work over frames. Each spawned object that can hide is registered with the
 * loader under an integer grid key; ClearObjects undoes those registrations, and UnloadInGame also
 * releases the terrain data and clears adjacent cells' links.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using System.Text;

using UnityEngine;

internal partial class SceneBlock
{
    internal enum LoadState
    {
        WaitLoad,
        Loaded,
        WaitUnload,
        Unload
    }

    /// <summary>
    /// The order left, top, right, bottom matches the argument order of Terrain.SetNeighbors, so a
    /// value cast to int indexes neighbors directly.
    /// </summary>
    internal enum Neighbor
    {
        left,
        top,
        right,
        bottom
    }
    #region 成员变量



    internal int _x;

    internal int _y;

    internal LoadState state = LoadState.Unload;

    private TerrainData _tData;

    private ZoneItem _zoneItem;

    /// <summary>
    /// Indices into _zoneItem.prefabs waiting to be spawned by Update, taken from the front.
    /// </summary>
    List<int> m_loadList = new List<int>();

    /// <summary>
    /// Indexed by (int)Neighbor; a null entry means no terrain is linked on that side.
    /// </summary>
    Terrain[] neighbors = new Terrain[4];

    #endregion

    #region 构造


    public SceneBlock(SlgCamAreaCheckBehaviour loader,int x, int y)
    {
        m_zoneObjDic = new Dictionary<string, List<GameObject>>();
        this._loader = loader;
        _x = x;
        _y = y;
    }

   

    #endregion

    #region 邻接设置


    public void SetTerrainNeighbors(Neighbor n, Terrain t)
    {
        // The link is always stored, but reaches Unity only when this cell's terrain exists;
        // otherwise the UpdateNeighbors call at the end of Load applies it.
        neighbors[(int)n] = t;
        if (null != _tObj)
        {
            UpdateNeighbors();
        }
    }

    private void UpdateNeighbors()
    {
        Terrain ter = _tObj.GetComponent<Terrain>();
        ter.SetNeighbors(neighbors[0], neighbors[1], neighbors[2], neighbors[3]);
    }

    #endregion

    #region 坐标运算


    public Vector2 GetCenter()
    {
        // Scene origin plus cell index times cell size plus half a cell: with origin (0,0),
        // cellSize (100,100) and cell (2,3) the result is (250,350).
        var sd = _loader.GetSceneData();
        Vector2 v = new Vector2(sd.position.x, sd.position.z);
        v.x += sd.cellSize.x * _x;
        v.y += sd.cellSize.y * _y;
        v += sd.cellSize * 0.5f;
        return v;
    }

    #endregion

    #region 地表加载

    public void LoadTerrain()
    {
        string terrainDataPath = _loader.GetTerrainPath(_x, _y);


        _tData = ResManager.ResourceLoad.LoadResource<TerrainData>(terrainDataPath);

        _tObj= UnityEngine.Terrain.CreateTerrainGameObject(_tData);


        TerrainCollider tc = _tObj.GetComponent<TerrainCollider>();

        // The collider is added, and given the terrain data, only when the created object lacks
        // them.
        if (null == tc)
        {
            Debug.Log("terrainCollider is null");
            tc = _tObj.AddComponent<TerrainCollider>();
        }

        if(null==tc.terrainData)
        {
            Debug.Log("terrainData is null");
            tc.terrainData = this._tData;
        }

        var tertarin = _tObj.GetComponent<Terrain>();
        // heightmapMaximumLOD 0 keeps the full-resolution heightmap.
        tertarin.heightmapMaximumLOD = 0;

        LargeSceneData sd = _loader.GetSceneData();
        tertarin.basemapDistance = sd.basemapDistance;
        tertarin.materialType =(Terrain.MaterialType) sd.materialType;

        _tObj.layer=sd.layer;

        // The tile sits at the cell's lower corner, the same origin GetCenter offsets by half a
        // cell.
        Vector3 pos = sd.position;
        pos.x += sd.cellSize.x * _x;
        pos.z += sd.cellSize.y * _y;

        _tObj.transform.position = pos;

        _tObj.transform.parent = _loader.areaParentTrans;
    }

    public void Load()
    {

        // The parent is created once and kept at the identity transform, so the scale and rotation
        // set on spawned children come through unchanged.
        if (null == _parent)
        {
            _parent = new GameObject("zone_" + _x + "_" + _y);

            _parent.transform.parent = _loader.areaParentTrans;

            _parent.transform.position = Vector3.zero;
            _parent.transform.localScale = Vector3.one;
            _parent.transform.rotation = Quaternion.identity;
        }

        // Zone data is parsed once and reused on later loads; if the text asset is missing it
        // stays null and LoadObjects spawns nothing.
        if (null == _zoneItem)
        {
            TextAsset asset = ResManager.ResourceLoad.LoadTextAsset(_loader.GetPrefabPath(_x, _y), true);
            if(null != asset)
            {
                _zoneItem = JsonUtility.FromJson<ZoneItem>(asset.ToString());
            }
        }
        LoadTerrain();
        LoadObjects();
        state = LoadState.Loaded;

        // Each adjacent block receives this tile on its facing side (the left block gets it as its
        // right). This block's own neighbors array was filled as adjacent blocks loaded, and the
        // last line applies it.
        SceneBlock left = _loader.GetNeighbor(Neighbor.left,this);
        if (null != left)
        {
            left.SetTerrainNeighbors(Neighbor.right, _tObj.GetComponent<Terrain>());
        }

        SceneBlock top = _loader.GetNeighbor(Neighbor.top, this);
        if (null != top)
        {
            top.SetTerrainNeighbors(Neighbor.bottom, _tObj.GetComponent<Terrain>());
        }

        SceneBlock right = _loader.GetNeighbor(Neighbor.right, this);
        if (null != right)
        {
            right.SetTerrainNeighbors(Neighbor.left, _tObj.GetComponent<Terrain>());
        }

        SceneBlock bottom = _loader.GetNeighbor(Neighbor.bottom, this);
        if (null != bottom)
        {
            bottom.SetTerrainNeighbors(Neighbor.top, _tObj.GetComponent<Terrain>());
        }
        UpdateNeighbors();
    }

    #endregion


   public void Update()
    {

        // Spawns at most one queued prefab per call, taken from the front of the queue.
        if(m_loadList.Count!=0)
        {
          LoadObjectByIndex(m_loadList[0]);
          m_loadList.RemoveAt(0);
        }
    }
    #region 资源加载


    internal void UnloadInGame()
    {
        ClearObjects();
        // Destroying the parent also destroys every spawned object, since each was parented to it.
        GameObject.Destroy(this._parent);

        _parent = null;

        GameObject.Destroy(this._tObj);
        _tObj = null;

        ResManager.ResourceLoad.UnloadResource(_tData);
        _tData = null;
        // Clears this tile from each adjacent block's facing slot so they stop linking to the
        // destroyed terrain.
        SceneBlock left = _loader.GetNeighbor(Neighbor.left, this);
        if (null != left)
        {
            left.SetTerrainNeighbors(Neighbor.right, null);
        }

        SceneBlock top = _loader.GetNeighbor(Neighbor.top, this);
        if (null != top)
        {
            top.SetTerrainNeighbors(Neighbor.bottom, null);
        }

        SceneBlock right = _loader.GetNeighbor(Neighbor.right, this);
        if (null != right)
        {
            right.SetTerrainNeighbors(Neighbor.left, null);
        }

        SceneBlock bottom = _loader.GetNeighbor(Neighbor.bottom, this);
        if (null != bottom)
        {
            bottom.SetTerrainNeighbors(Neighbor.top, null);
        }
    }

   public void LoadObjectByIndex(int index)
    {
        // Out-of-range indices are ignored. The prefab is flagged loaded before creation, so
        // LoadObjects does not retry it if creation fails, until ClearObjects resets the flag.
        if (index >= _zoneItem.prefabs.Count)
        {
            return;
        }
        PrefabItem pi = _zoneItem.prefabs[index];
        pi.bLoaded = true;
        GameObject asset = _loader.CreateSceneObject(pi.prefabPath);
        if (null == asset)
        {
            Debug.Log("prefabPath " + pi.prefabPath);
            return;
        }

        asset.name = pi.prefabName;

        asset.transform.parent = _parent.transform;

        asset.transform.position = pi.position;
        asset.transform.localScale = pi.scale;
        asset.transform.rotation = Quaternion.Euler(pi.rotate);

        SlgObjectBehaviour[] lists = asset.transform.GetComponentsInChildren<SlgObjectBehaviour>();
        foreach(SlgObjectBehaviour item in lists)
        {
            // Only components with bCanHidden are registered with the loader.
            if (!item.bCanHidden) continue;
            Vector3 pos = item.transform.position;
            // The key floors world x and z and joins them with '|': a position of (12.7, 0, -3.2)
            // gives "12|-4".
            int x = (int)Math.Floor((double)pos.x);
            int y = (int)Math.Floor((double)pos.z);

            StringBuilder isokey = new StringBuilder();
            isokey.Append(x);
            isokey.Append('|');
            isokey.Append(y);
            string key = isokey.ToString();

            _loader.InsertIsoObject(key, item.gameObject);

            // m_zoneObjDic mirrors each registration made with the loader so ClearObjects can
            // remove exactly those entries.
            List<GameObject> tmplist = null;
            if (!m_zoneObjDic.ContainsKey(key))
            {
                tmplist = new List<GameObject>();

                m_zoneObjDic.Add(key, tmplist);

            }
            else
            {
                tmplist = m_zoneObjDic[key];
            }

            tmplist.Add(item.gameObject);
        }
    }

    public  void LoadObjects()
    {
        if (null == _zoneItem )
        {
            return;
        }
        for (int i = 0; i < _zoneItem.prefabs.Count; i++)
        {
            // Already loaded prefabs are skipped; those with bLoadNow spawn now and the rest are
            // queued for Update.
            PrefabItem pi = _zoneItem.prefabs[i];
            if (pi.bLoaded) continue;
            if (pi.bLoadNow)
            {
                LoadObjectByIndex(i);
            }
            else
            {
                m_loadList.Add(i);
            }
        }
    }

    /// <summary>  
    /// 删除指定的Object逻辑对象信息  
    /// </summary>  
    public   void ClearObjects()
    {
        // Does nothing until zone data and the parent exist.
        if (null == _zoneItem || null == _parent)
        {
            return;
        }

        foreach (var item in m_zoneObjDic)
        {
            string key = item.Key;
            List<GameObject> list = item.Value;
            foreach (var item2 in list)
            {
                _loader.RemoveIsoObject(key, item2);
            }

        }
        m_zoneObjDic.Clear();

        // Resetting bLoaded and emptying the queue lets a later Load spawn every prefab again.
        for (int i = 0; i < _zoneItem.prefabs.Count; i++)
        {
            PrefabItem pi = _zoneItem.prefabs[i];
            if (!pi.bLoaded) continue;
            pi.bLoaded = false;
        }
        m_loadList.Clear();
    }
    #endregion

    #region 便捷属性

    public Terrain TerrainObject { get { return _tObj.GetComponent<Terrain>(); } }

    #endregion

    #region 编辑器模式下操作

    /// <summary>
    /// Uses DestroyImmediate, which works outside play mode; unlike UnloadInGame it neither
    /// releases the terrain data nor clears adjacent blocks' links.
    /// </summary>
    internal void UnloadInEditor()
    {
        ClearObjects();
        GameObject.DestroyImmediate(this._parent);

        _parent = null;

        GameObject.DestroyImmediate(this._tObj);
        _tObj = null;
    }

    public void SetVisible(bool v)
    {
        _parent.SetActive(v);
        _tObj.SetActive(v);
    }
    #endregion
}
