/*
 * Holds one public int per instance, mAeasIndex, which defaults to zero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using LuaFramework;

public partial class NavMeshSourceTag
{
    public int mAeasIndex;
}
