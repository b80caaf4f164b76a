using UnityEngine;
using System.Collections.Generic;
using LuaFramework;

public partial class recruitCameraCtorl
{
    // The camera's stops, one per shown unit; set by Lua through the Wrap.
    public Transform[] wayPoints;
    public int wayPointsIndex;

    ParticleSystem pRecuitEffect;
    bool m_isShowCamera;
    ObjectPoolManager objectPoolManager;
    Dictionary<string, GameObject> objectPoolDic;
    int m_CorpsBased;
    int m_CorpsSuper;
    string m_CorpsName;
    string m_CorpsRes;
    GameObject pRecruitModelobj;
}
