/*
 * Public per-army state: the path, line and target references, the NavMeshAgent, and freeze and
 * lock flags.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.AI;
using FairyGUI;
using LuaFramework;

public partial class PlayerArmy
{
    /// <summary>The footstep markers laid along the current path.</summary>
    public ArrayList _stepNotes = new ArrayList();
    public LineRenderer _lineRendere;
    public GameObject _target;
    public NavMeshAgent agent;
    public float avoid;
    public bool isActive;
    public bool isFreeze;
    public bool isResetLock;
    public Transform lineTrans;
    public Vector3 originPos;
    public int stopCount;
    public Vector3 target;
    public Transform mainCamera;
}
