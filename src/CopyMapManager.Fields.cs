/*
 * Declares CopyMapManager's scene state: effect and model objects, camera, light and parent
 * transforms, map extents on three axes, config and copy data managers, and several flags.
 * selectObject and both performance dictionaries are created with the object; the other fields
 * have no initializer here.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using LuaInterface;
using LuaFramework;

public partial class CopyMapManager
{
    public List<GameObject> selectObject = new List<GameObject>();
    public GameObject BoxEffect;
    public GameObject FireworksEffect;
    public bool bEnterAni;
    public bool bEnterFlag;
    public bool bIsCheckArrowPos;
    public Transform cameraTrans;
    public GameObject clickAni;
    public Transform lightTrans;
    public ConfigManager m_ConfigManager;
    public CopyDataManager m_CopyDataManager;
    public bool m_bDoTaskWhenArriving;
    public bool m_bInit;
    public float mapRange_x;
    public float mapRange_y;
    public float mapRange_z;
    public Transform parentTrans;
    public Dictionary<int, GameObject> performance_MapEffectDic = new Dictionary<int, GameObject>();
    public Dictionary<int, GameObject> performance_MapModelDic = new Dictionary<int, GameObject>();
    public GameObject playerArm;
}
