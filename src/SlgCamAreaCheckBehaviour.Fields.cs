using System.Collections.Generic;
using UnityEngine;

public partial class SlgCamAreaCheckBehaviour
{
    // Folder under Resources holding Terrain, Terrain_Data_<y>_<x> and Terrain_zone_<y>_<x>.
    public string ResourcePath = "TerrainData/Slg";

    // Parent of the terrain and zone objects; this transform when unset.
    public Transform areaParentTrans;

    private LargeSceneData sceneData;
    private Vector2 position2d;
    private SceneBlock[,] blocks;

    private List<SceneBlock> waitLoad = new List<SceneBlock>();
    private List<SceneBlock> waitUnLoad = new List<SceneBlock>();
    private List<SceneBlock> _loadeds = new List<SceneBlock>();

    private CameraProjPolygon _cameraPolygon = new CameraProjPolygon();
    private Camera _camera;
    // Ground plane: normal xyz, w = n·p (the y = 0 plane).
    private Vector4 _ground = new Vector4(0, 1, 0, 0);
    private Vector3 pLT, pRT, pLB, pRB;

    private bool m_isDirty;
    private SlgObjectManager _slgObjMgr;

    private static int[,] cellTypeArr;

    // Hideable objects by cell key "x|y", and the keys hidden so far.
    private Dictionary<string, List<GameObject>> _allObjectDic = new Dictionary<string, List<GameObject>>();
    private Dictionary<string, bool> _hideDic = new Dictionary<string, bool>();
}
