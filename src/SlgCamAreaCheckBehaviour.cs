/*
 * Streams a grid of terrain blocks in and out around the camera's footprint on the ground. Awake
 * reads the scene layout JSON and projects the four viewport corners onto the ground to build
 * _cameraPolygon. It then creates a SceneBlock for every grid cell, queues the blocks whose
 * centres fall inside the polygon, and loads the shared ground cell table. Once IsDirty has been
 * set, Update recomputes the footprint and moves blocks between waitLoad, _loadeds and waitUnLoad
 * by their SceneBlock state. It then performs at most one load and one unload per frame. Objects
 * are also tracked under "x|y" keys so they can be hidden by position.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ResManager;
public partial class SlgCamAreaCheckBehaviour : MonoBehaviour
{

    public static readonly string TERRAIN_DATA_JSON_File_NAME = "Terrain";

    public static readonly string GROUND_CELL_FILE_NAME = "Ground";

    /// <summary>
    /// Byte width of one int, used to size the two-int header of the ground cell file.
    /// </summary>
    private static int INT_SIZE = 4;

    public LargeSceneData GetSceneData()
    {
        return sceneData;
    }

    /// <summary>
    /// Grid indices are zero-based, but file names are one-based and row first: x=2, y=0 gives
    /// ".../Terrain_Data_1_3".
    /// </summary>
    public string GetTerrainPath(int x, int y)
    {
        return (ResourcePath + "/" + "Terrain_Data_" + (y + 1) + "_" + (x + 1));
    }

    [ContextMenu("Unload", false, 1000002)]
    public void Unload()
    {
        // blocks is only allocated by LoadSceneDataJson, so before that this editor action does
        // nothing.
        if (blocks == null)
            return;
        for (int y = 0; y < sceneData.size.y; y++)
        {
            for (int x = 0; x < sceneData.size.x; x++)
            {
                blocks[y, x].UnloadInEditor();
            }
        }
    }

    /// <summary>
    /// Top is +y and bottom is -y. The method returns null past the grid edge, for example for the
    /// left neighbour of x=0.
    /// </summary>
    internal SceneBlock GetNeighbor(SceneBlock.Neighbor n, SceneBlock blk)
    {
        int x = blk._x;
        int y = blk._y;
        if (n == SceneBlock.Neighbor.top) { y += 1; }
        if (n == SceneBlock.Neighbor.left) { x -= 1; }
        if (n == SceneBlock.Neighbor.right) { x += 1; }
        if (n == SceneBlock.Neighbor.bottom) { y -= 1; }

        if (x < 0 || x >= sceneData.size.x) return null;
        if (y < 0 || y >= sceneData.size.y) return null;

        return blocks[y,x];
    }

    private Terrain GetNeighborTerrain(SceneBlock.Neighbor n, SceneBlock blk)
    {
        SceneBlock bl = GetNeighbor(n, blk);
        if (bl != null)
        {
            return bl.TerrainObject;
        }
        return null;
    }

    [ContextMenu("Load for preview", false, 1000001)]
    public void Preview()
    {
        // Re-reading the JSON reallocates blocks. Every block is then loaded, whatever the camera
        // footprint.
        LoadSceneDataJson();

        //创建 block
        for (int y = 0; y < sceneData.size.y; y++)
        {
            for (int x = 0; x < sceneData.size.x; x++)
            {
                blocks[y, x] = new SceneBlock(this, x, y);
            }
        }

        for (int y = 0; y < sceneData.size.y; y++)
        {
            for (int x = 0; x < sceneData.size.x; x++)
            {
                blocks[y, x].Load();
            }
        }
    }

    /// <summary>
    /// Turns the footprint's bounding box, taken relative to the scene origin, into an inclusive
    /// block index range clamped to the grid. With a cell size of 100, relMin.x=130 gives
    /// floor(1.8)=1 and relMax.x=480 gives floor(4.3)=4, so x runs from 1 to 4. A narrow box can
    /// give max&lt;min, for example relMin.x=160 and relMax.x=200 give 2 and 1, and then the
    /// callers' loops do not run. The range only bounds the search; callers still test each block
    /// centre with IsContain.
    /// </summary>
    private void GetLoopRange(ref Vector2Int min, ref Vector2Int max)
    {
        Vector2 relMin = _cameraPolygon.min - position2d;
        Vector2 relMax = _cameraPolygon.max - position2d;

        min.x = (int)Math.Floor(((relMin.x / sceneData.cellSize.x) + 0.5f));
        min.y = (int)Math.Floor(((relMin.y / sceneData.cellSize.y) + 0.5f));

        max.x = (int)Math.Floor(((relMax.x / sceneData.cellSize.x) - 0.5f));
        max.y = (int)Math.Floor(((relMax.y / sceneData.cellSize.y) - 0.5f));

        min.x = Math.Max(min.x,0);
        min.y = Math.Max(min.y,0);

        max.x = Math.Min(sceneData.size.x - 1, max.x);
        max.y = Math.Min(sceneData.size.y - 1, max.y);
    }
  

    /// <summary>
    /// The table is static, so it is loaded once and shared by all instances.
    /// </summary>
    private static void InitGroundCells()
    {
        if (null != cellTypeArr)
        {
            return;
        }
        TextAsset textAsset = ResourceLoad.LoadTextAsset(("TerrainData/Slg/" + GROUND_CELL_FILE_NAME), true);
        if (null != textAsset)
        {
            Byte[] byteArr = textAsset.bytes;
            int[] intArr = new int[2];
            int intArrSize = intArr.Length * INT_SIZE;
            // The header holds width then height. The rest is copied as raw bytes in machine byte
            // order into the [width,height] array, so the second index varies fastest: the third
            // int after the header lands in [0,2].
            Buffer.BlockCopy(byteArr, 0, intArr, 0, intArrSize);
            int width = intArr[0];
            int height = intArr[1];

            if (0 != width && 0 != height)
            {
                cellTypeArr = new int[width, height];
                Buffer.BlockCopy(byteArr, intArrSize, cellTypeArr, 0, (byteArr.Length - intArrSize));
                return;
            }
        }
        // If the file is missing or has a zero dimension, an empty table makes GetGroundCellType
        // return 0 for every non-negative cell.
        cellTypeArr = new int[0, 0];
    }
    /// <summary>
    /// Runs after ProcessSceneVisiblity, because it reads _cameraPolygon. Blocks are only marked
    /// WaitLoad here; ProcessAllQueue loads them later in Update.
    /// </summary>
    private void InitAll()
    {
        // 得到当前摄像机的运动范围
        Vector2Int loop_min = new Vector2Int();
        Vector2Int loop_max = new Vector2Int();
        GetLoopRange(ref loop_min, ref loop_max);

        for (int y = 0; y < sceneData.size.y; y++)
        {
            for (int x = 0; x < sceneData.size.x; x++)
            {
                blocks[y, x] = new SceneBlock(this, x, y);
            }
        }


        //加载视野范围内的所有地块
        for (int y = loop_min.y; y <= loop_max.y; y++)
        {
            for (int x = loop_min.x; x <= loop_max.x; x++)
            {
                if (_cameraPolygon.IsContain(blocks[y, x].GetCenter()))
                {
                    SceneBlock tmpBlk = blocks[y, x];
                    waitLoad.Add(tmpBlk);
                    tmpBlk.state = SceneBlock.LoadState.WaitLoad;
                }
            }
        }
    }

    void LoadSceneDataJson()
    {
        string jsonStr = ResourceLoad.LoadTextAsset(ResourcePath + "/" + TERRAIN_DATA_JSON_File_NAME, true).ToString();

        sceneData = JsonUtility.FromJson<LargeSceneData>(jsonStr);
        // The grid lies on the world XZ plane, so the scene's z becomes the 2D y. blocks is
        // indexed [y, x].
        position2d = new Vector2(sceneData.position.x, sceneData.position.z);
        blocks = new SceneBlock[sceneData.size.y, sceneData.size.x];
    }
    /// <summary>
    /// The order matters: sceneData must exist before ProcessSceneVisiblity reads cellSize, and the
    /// polygon must exist before InitAll filters blocks by it.
    /// </summary>
    void Awake()
    {
        if (("LargeSceneTestCamera" == gameObject.name))
        {
            Application.targetFrameRate = 60;
        }
        _slgObjMgr = LuaFramework.LuaHelper.GetSlgObjectManager();
        if (null == areaParentTrans)
        {
            areaParentTrans = transform;
        }
        LoadSceneDataJson();

        ProcessSceneVisiblity();
        InitAll();
        InitGroundCells();
    }

    /// <summary>
    /// Feeds fixed sample vectors to CameraProjPolygon.intersect and discards the result.
    /// </summary>
    void Test()
    {
        Vector3 camPosition = new Vector3(0.7071f, 0.7071f, 1);
        Vector3 camRotation = new Vector3(0, 1, -0.5f);
        CameraProjPolygon.intersect(camPosition, camRotation);
    }
    /// <summary>
    /// Needs a Camera on this same GameObject. Viewport (0,1) is the top-left corner and (1,0) the
    /// bottom-right; each corner ray's ground hit becomes a corner of the footprint polygon.
    /// </summary>
    void ProcessSceneVisiblity()
    {
        _camera = this.gameObject.GetComponent<Camera>();

        Ray leftTop = _camera.ViewportPointToRay(new Vector3(0f, 1f, 0));
        Ray rightTop = _camera.ViewportPointToRay(new Vector3(1f, 1f, 0));
        Ray leftBottom = _camera.ViewportPointToRay(new Vector3(0f, 0f, 0));
        Ray rightBottom = _camera.ViewportPointToRay(new Vector3(1f, 0f, 0));

        pLT = probeGround(leftTop);
        pRT = probeGround(rightTop);
        pLB = probeGround(leftBottom);
        pRB = probeGround(rightBottom);

        _cameraPolygon.Update(pLT, pRT, pLB, pRB, sceneData.cellSize.x);
    }

    //计算射线相交点转换为xy平面点
    public Vector3 probeGround(Ray r)
    {
        return SlgMathUtil.ProbeGround(r,_ground);
    }
    /// <summary>
    /// Write-only. Setting it true makes the next Update recompute the footprint and reassign
    /// blocks, and Update then clears it.
    /// </summary>
    public bool IsDirty
    {
        set
        {
            m_isDirty = value;
        }
    }
    /// <summary>
    /// The 2D corners are mapped back to world x and z at the ground height _ground.w.
    /// </summary>
    void DrawDebugRect(Vector2 newRT, Vector2 newLT, Vector2 newRB, Vector2 newLB)
    {
        Debug.DrawLine(new Vector3(newLT.x, _ground.w, newLT.y), new Vector3(newRT.x, _ground.w, newRT.y), Color.red);
        Debug.DrawLine(new Vector3(newLT.x, _ground.w, newLT.y), new Vector3(newLB.x, _ground.w, newLB.y), Color.red);
        Debug.DrawLine(new Vector3(newLB.x, _ground.w, newLB.y), new Vector3(newRB.x, _ground.w, newRB.y), Color.red);
        Debug.DrawLine(new Vector3(newRB.x, _ground.w, newRB.y), new Vector3(newRT.x, _ground.w, newRT.y), Color.red);
    }

    /// <summary>
    /// The ordinary Update handles at most one load and one unload. ProcessAllQueue(true) then
    /// drains both queues, so no transition is left pending on return.
    /// </summary>
    public void UpdateImmediately()
    {
        Update();
        ProcessAllQueue(true);
    }
    void Update()
    {
        if (m_isDirty)
        {
            ProcessSceneVisiblity();
            ProcessLoadAndUnload();
            m_isDirty = false;
        }

        ProcessAllQueue(false);

        // Loaded blocks get their per-frame Update after queue processing, including a block
        // loaded this same frame.
        foreach (var item in _loadeds)
        {
            item.Update();
        }
    }

    /// <summary>
    /// Only blocks in the Loaded state are unloaded here; blocks still sitting in waitLoad or
    /// waitUnLoad are left alone.
    /// </summary>
    private void OnDestroy()
    {
        for (int i = 0; i < _loadeds.Count; i++)
        {
            SceneBlock bl = _loadeds[i];
            if (bl.state == SceneBlock.LoadState.Loaded)
            {
                bl.state = SceneBlock.LoadState.WaitUnload;
                bl.UnloadInGame();
            }
        }
        _loadeds.Clear();
    }

    /// <summary>
    /// With bDealAll false, each queue yields at most one block per frame, spreading the loading
    /// cost. A loaded block moves to _loadeds, and an unloaded one is set to Unload.
    /// </summary>
    private void ProcessAllQueue(bool bDealAll)
    {
        //处理等待加载队列
        while (waitLoad.Count > 0)
        {
            waitLoad[0].Load();
            _loadeds.Add(waitLoad[0]);
            waitLoad.RemoveAt(0);
            if (!bDealAll)
            {
                break;
            }
        }
        //处理等待卸载队列
        while (waitUnLoad.Count > 0)
        {
            waitUnLoad[0].UnloadInGame();
            waitUnLoad[0].state = SceneBlock.LoadState.Unload;
            waitUnLoad.RemoveAt(0);
            if (!bDealAll)
            {
                break;
            }
        }
    }
    /// <summary>
    /// Runs three passes. A block inside the footprint that is Unload gets queued; one that is
    /// WaitUnload has its pending unload cancelled and returns to _loadeds as Loaded without
    /// reloading. A loaded block now outside moves to waitUnLoad. A queued load now outside is
    /// dropped back to Unload.
    /// </summary>
    public void ProcessLoadAndUnload()
    {
        //计算重叠的范围
        Vector2Int loop_min = new Vector2Int();
        Vector2Int loop_max = new Vector2Int();
        GetLoopRange(ref loop_min, ref loop_max);
        //加载视野范围内的所有地块
        SceneBlock bl;

        for (int y = loop_min.y; y <= loop_max.y; y++)
        {
            for (int x = loop_min.x; x <= loop_max.x; x++)
            {
                bl = blocks[y, x];
                if (_cameraPolygon.IsContain(bl.GetCenter()))
                {
                    if (bl.state == SceneBlock.LoadState.Unload)
                    {
                        waitLoad.Add(bl);
                        bl.state = SceneBlock.LoadState.WaitLoad;
                    }

                    if (bl.state == SceneBlock.LoadState.WaitUnload)
                    {
                        waitUnLoad.Remove(bl);
                        bl.state = SceneBlock.LoadState.Loaded;
                        _loadeds.Add(bl);
                    }
                }

            }
        }


        //清空了视野范围内的地块
        int count = 0;
        SceneBlock tmpBlk;
        // The index is not advanced after RemoveAt, because the next block shifts into the same
        // slot.
        while (count < _loadeds.Count)
        {
            tmpBlk = _loadeds[count];
            if (!_cameraPolygon.IsContain(tmpBlk.GetCenter()))
            {
                if (tmpBlk.state == SceneBlock.LoadState.Loaded)
                {
                    _loadeds.RemoveAt(count);
                    tmpBlk.state = SceneBlock.LoadState.WaitUnload;
                    waitUnLoad.Add(tmpBlk);
                }
                else
                {
                    UnityEngine.Debug.LogError("error");
                }
            }
            else
            {
                count++;
            }
        }

        //还没加载时就移出了视野范围内的地块
        int i = 0;
        SceneBlock bo;
        // Uses the same remove-without-advancing walk as the loaded list above.
        while (i < waitLoad.Count)
        {
            bo = waitLoad[i];
            if (!_cameraPolygon.IsContain(bo.GetCenter()))
            {
                if (bo.state == SceneBlock.LoadState.WaitLoad)
                {
                    waitLoad.RemoveAt(i);
                    bo.state = SceneBlock.LoadState.Unload;
                }
                else
                {
                    Debug.LogError("error");
                }
            }
            else
            {
                i++;
            }
        }
    }

    /// <summary>
    /// Uses the same one-based, row-first naming as GetTerrainPath, with the "Terrain_zone_"
    /// prefix.
    /// </summary>
    internal string GetPrefabPath(int x, int y)
    {
        return (ResourcePath + "/" + "Terrain_zone_" + (y + 1) + "_" + (x + 1));
    }

    public GameObject CreateSceneObject(string prefabPath)
    {
        return _slgObjMgr.CreateObject(prefabPath);
    }

    public void ReleaseSceneObj(GameObject go)
    {
        _slgObjMgr.ReleaseObject(go);
    }

    /// <summary>
    /// If the key is already hidden, a new object starts inactive, so hiding also covers objects
    /// added after HideObjInPosition.
    /// </summary>
    public void InsertIsoObject(string sKey, GameObject go)
    {
        List<GameObject> goList;
        if (!_allObjectDic.ContainsKey(sKey))
        {
            goList = new List<GameObject>();
            _allObjectDic.Add(sKey, goList);
        }
        else
        {
            goList = _allObjectDic[sKey];
        }
        go.SetActive(!_hideDic.ContainsKey(sKey));
        goList.Add(go);
    }

    /// <summary>
    /// Removing an object leaves the key's list and any hidden mark in place.
    /// </summary>
    public void RemoveIsoObject(string sKey, GameObject go)
    {
        if (_allObjectDic.ContainsKey(sKey))
        {
            List<GameObject> goList = _allObjectDic[sKey];
            goList.Remove(go);
        }
    }

    /// <summary>
    /// Coordinates are floored into the key, so (3.7, -0.2) becomes "3|-1". Once a key is hidden,
    /// later calls for it do nothing.
    /// </summary>
    public void HideObjInPosition(float x, float y)
    {
        int xIdx = (int)Math.Floor(x);
        int yIdx = (int)Math.Floor(y);
        string sKey = string.Format("{0}|{1}", xIdx, yIdx);
        if (!_hideDic.ContainsKey(sKey))
        {
            _hideDic[sKey] = true;
            if (_allObjectDic.ContainsKey(sKey))
            {
                List<GameObject> goList = _allObjectDic[sKey];
                foreach (GameObject go in goList)
                {
                    go.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// 获取格子类型数据
    /// </summary>
    /// <param name="cellX"></param>
    /// <param name="cellY"></param>
    /// <returns>格子类型(0:无数据, 1:不能放置, -1为越界)</returns>
    public static int GetGroundCellType(int cellX, int cellY)
    {
        // Only negative indices give -1. An index past the table's upper bound gives 0, the same
        // value as a cell without data. The table must already be loaded by InitGroundCells.
        if (cellX < 0 || cellY < 0)
        {
            return -1;
        }

        // The first index is x and is checked against dimension 0, the width read from the file
        // header.
        if (cellX >= cellTypeArr.GetLength(0))
        {
            return 0;
        }

        if (cellY >= cellTypeArr.GetLength(1))
        {
            return 0;
        }

        return cellTypeArr[cellX, cellY];
    }

}
