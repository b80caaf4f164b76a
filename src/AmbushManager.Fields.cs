/*
 * AmbushManager's public state: CAmbush entries by string key, plus a removal list.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class AmbushManager
{
    public Dictionary<string, CAmbush> m_AmbushDic;
    public List<CAmbush> m_RemoveAmbushList;
}
