using System.Collections.Generic;
using UnityEngine;

internal partial class SceneBlock
{
    private SlgCamAreaCheckBehaviour _loader;
    // The block's terrain object and the parent of its zone prefabs, while loaded.
    private GameObject _tObj;
    private GameObject _parent;
    // Hideable objects of this zone by cell key, to unregister them on unload.
    private Dictionary<string, List<GameObject>> m_zoneObjDic;
}
