/*
 * Walks the player's army over the NavMesh to a clicked ground point or NPC, and shows the path as
 * a LineRenderer, a target marker and step markers. A click handled in Update raycasts into the
 * scene and calls SetTarget. SetTarget sets the agent destination, switches the animator to
 * moving, places the marker and clears old step markers. While isActive, Update ends the move on
 * arrival or when the army has not moved for more than 8 frames. It also redraws the line from the
 * path corners, builds step markers when none exist, and destroys each marker the army passes.
 * StopWhenClickBuilding halts everything and sets isFreeze, which blocks clicks on nearby NPCs
 * until the next accepted move.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using ResManager;
using LuaFramework;
using Mina;
using FairyGUI;

/// <summary>
/// 玩家的军队类
/// </summary>
public partial class PlayerArmy : MonoBehaviour
{
    public static string stepPath = "Map/copyMap/Step";

    public static string targetPath = "Map/copyMap/TargetPoint";

	private void Start()
	{
        // lineTrans is expected to carry the LineRenderer that draws the path, and it becomes the
        // parent of the target marker and of every step marker.
        _lineRendere = lineTrans.GetComponent<LineRenderer>();
        agent = GetComponent<NavMeshAgent>();

        // Switches the agent on if it is not active and enabled, before any destination is set
        // from a click.
        if (!agent.isActiveAndEnabled)
        {
            agent.ActivateCurrentOffMeshLink(true);
            agent.enabled = true;
        }
        _target = ResourceLoad.LoadPrefab(targetPath) as GameObject;
        _target.transform.parent = lineTrans;
	}

    /// <summary>
    /// Unlike arrival, this sets isFreeze and also destroys the step markers; the freeze is cleared
    /// only when a click is accepted.
    /// </summary>
    public void StopWhenClickBuilding()
    {
        isActive = false;
        isFreeze = true;
        _lineRendere.positionCount = 0;
        _lineRendere.gameObject.SetActive(false);
        _target.gameObject.SetActive(false);
        Animator ta = transform.GetComponent<Animator>();
        if (ta)
        {
            ta.SetInteger("state", 0);
        }
        agent.Stop();
        ClearStepNodes();
    }

    public void SetDestination(Vector3 target)
    {
        // Looking at the point at the army's own height changes only the yaw, so the army never
        // tilts toward the target.
        transform.LookAt(new Vector3(target.x, transform.position.y, target.z));
        SetTarget(new Vector3(target.x, transform.position.y, target.z), null);
    }

    public void SetDestinationWithNpc(Vector3 target,GameObject gm)
    {
        transform.LookAt(new Vector3(target.x, transform.position.y, target.z));
        SetTarget(new Vector3(target.x, transform.position.y, target.z),gm);
    }

    private void Update()
    {
        if (isActive)
        {
            if (agent.hasPath)
            {
                // Arrival means fewer than 0.2 units remain on a live path; the line, the marker
                // and the walk animation are turned off and the agent is halted.
                if (Mathf.Abs(agent.remainingDistance) < 0.2f)
                {
                    isActive = false;
                    _lineRendere.positionCount = 0;
                    _lineRendere.gameObject.SetActive(false);
                    _target.SetActive(false);
                    Animator ta = transform.GetComponent<Animator>();
                    if (ta)
                    {
                        ta.SetInteger("state", 0);
                    }
                    agent.Stop();
                }
            }

            if (isActive)
            {
                // Stuck detection compares exact positions between frames, and stopCount counts
                // consecutive frames with no movement at all.
                if (transform.position.Equals(originPos))
                {
                    stopCount++;
                }
                else
                {
                    stopCount = 0;
                }

                originPos = transform.position;
            }


            // After more than 8 still frames in a row, that is on the ninth, the move ends the
            // same way as on arrival and the counter is reset.
            if (isActive && stopCount > 8)
            {
                isActive = false;
                _lineRendere.positionCount = 0;
                _lineRendere.gameObject.SetActive(false);
                _target.SetActive(false);

                Animator ta = transform.GetComponent<Animator>();
                if (ta)
                {
                    ta.SetInteger("state", 0);
                }

                agent.Stop();

                stopCount = 0;
            }

            // The line is redrawn every frame from the agent's current corners, written in reverse
            // order so that it runs from the destination back to the army.
            if (_lineRendere.gameObject.activeInHierarchy)
            {
                var corners = agent.path.corners;
                Vector3[] tempVectors = corners;
                _lineRendere.positionCount = corners.Length;
                for (int i = 0; i < corners.Length; i++)
                {
                    _lineRendere.SetPosition(i, corners[corners.Length - 1 - i]);
                }


                // Markers are built only when none exist and the lock is clear. SetTarget ends by
                // clearing both, so each new destination gets markers along its fresh path.
                if (!isResetLock && _stepNotes.Count == 0)
                {
                    float tempAvoid = 1;
                    for (int i = 0; i < corners.Length - 1; i++)
                    {
                        // tempAvoid is the distance from this segment's start to its first marker,
                        // computed as avoid minus what was carried over. Example with avoid 2: the
                        // first segment gives 2 − 1 = 1. A 5-unit segment then gives random = (5 −
                        // 1) / 2 = 2, places markers at 1, 3 and 5, and carries 5 − (2 × 2 + 1) =
                        // 0, so the next segment's first marker sits 2 units in.
                        tempAvoid = avoid - tempAvoid;
                        if (i % 2 == 0)
                        {
                            Debug.DrawLine(corners[i + 1], corners[i], Color.red, 10f);
                        }
                        else
                        {
                            Debug.DrawLine(corners[i + 1], corners[i], Color.blue, 10f);
                        }

                        Vector3 direction = corners[i + 1] - corners[i];
                        Vector3 zeroPoint = direction / direction.magnitude;
                        int random = (int)((direction.magnitude - tempAvoid) / avoid);

                        bool isinit = false;
                        // A segment shorter than the gap places no marker and only reduces the
                        // carried gap by its length.
                        if (direction.magnitude < tempAvoid)
                        {
                            tempAvoid -= direction.magnitude;
                            random = 0;

                        }
                        else
                        {

                            if (random == 0)
                            {
                                isinit = true;
                            }

                            for (int j = 0; j < random + 1; j++)
                            {
                                // On the last segment the final marker is dropped, so no step
                                // marker sits on the destination where the target marker is shown.
                                if (i == corners.Length - 2 && j == random)
                                {
                                    break;
                                }
                                GameObject noteStep = ResourceLoad.LoadPrefab(stepPath) as GameObject;
                                noteStep.transform.parent = lineTrans;
                                noteStep.transform.position = corners[i] + zeroPoint * tempAvoid + j * (zeroPoint * avoid);

                                _stepNotes.Add(noteStep);
                            }

                            // Both branches store the distance from the last placed marker to the
                            // segment's end; with random at 0 the general formula gives the same
                            // value.
                            if (isinit)
                            {
                                tempAvoid = direction.magnitude - tempAvoid;
                            }
                            else
                            {
                                tempAvoid = direction.magnitude - (random * avoid + tempAvoid);
                            }
                        }
                    }
                }

                if (_stepNotes.Count > 0)
                {
                    for (int k = 0; k < _stepNotes.Count; k++)
                    {
                        GameObject noteStep = (GameObject)_stepNotes[k];
                        // Markers within 1.5 units of the army are destroyed and removed from the
                        // list as it walks past them.
                        if (Vector3.Distance(transform.position, noteStep.transform.position) < 1.5f)
                        {
                            noteStep.SetActive(false);
                            Destroy(noteStep);
                            _stepNotes.RemoveAt(k);
                        }
                    }
                }
            }
        }

        if (Input.GetMouseButtonDown(0))
        {
            // A click that lands on UI continues only when the touched object's owner is named
            // Panel_CopyTouch. Any other owner, or no owner, swallows the click.
            if (Stage.isTouchOnUI)
            {

                if (Stage.inst.touchTarget.gOwner == null)
                {
                    return;
                }
                else
                {
                    string tName = Stage.inst.touchTarget.gOwner.name;
                    switch (tName)
                    {
                          case "Panel_CopyTouch":
                            {
                                break;
                            }
                        default:
                            {
                                return;
                            }
                    }
                }

            }
            Camera cam = mainCamera.GetComponent<Camera>();
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // The ray has no length limit. The Lua click event fires as soon as anything is hit,
            // before the hit is checked further.
            if (Physics.Raycast(ray, out hit, Mathf.Infinity))
            {
                 Mina.Event.fireOut("onWindEventToLua",new object[]{"CLICK_COPY_TOUCH",null});
                Transform gm = hit.transform;
                // Any hit other than the map object must carry CopyNpcInfo, otherwise the click is
                // ignored.
                if (!gm.name.Equals(CopyMapManager.strMapLoad))
                {
                    CopyNpcInfo npcInfo = gm.GetComponent<CopyNpcInfo>();
                    if (null == npcInfo)
                        return;

                    float fRadius = 0;
                    NavMeshObstacle tempNav = gm.GetComponent<NavMeshObstacle>();
                    if (tempNav != null)
                    {
                        fRadius = tempNav.radius;
                    }
                    else
                    {
                        fRadius = gm.GetComponent<CapsuleCollider>().radius;
                    }
                    // Reach distance is the obstacle radius, or the capsule collider radius if
                    // there is no obstacle, times the x scale plus 3: radius 1 at scale 2 gives 5.
                    // While frozen, a click on an NPC closer than this does nothing.
                    float fDis = fRadius * gm.transform.localScale.x + 3;
                    if(isFreeze && Vector3.Distance(gm.transform.position ,transform.position)<fDis && !gm.name.Equals(CopyMapManager.strMapLoad))
                        return;
                }
                // The move goes to the exact hit point; an NPC hit also passes the NPC, so
                // SetTarget can place the marker on it.
                target = hit.point;

                isFreeze = false;
                CopyNpcInfo cNpcInfo = gm.GetComponent<CopyNpcInfo>();
                if (cNpcInfo == null)
                {
                    SetTarget(target, null);
                }
                else
                {
                    SetTarget(target, gm.gameObject);
                }

                Mina.Event.fireOut("onWindEventToLua",new object[]{"CLICK_COPY_PLAYERMOVE",true});
            }
        }
    }

    /// <summary>
    /// Samples points on a circle of radius r around the target at y 0, stepping r/10 radians. With
    /// the default of 10 the step is 1 radian, giving seven points at 0 through 6. The first point
    /// with a complete path returns true; otherwise the result is false.
    /// </summary>
    public bool CanReach(Vector3 target, float r = 10)
    {
        NavMeshPath path = new NavMeshPath();
        bool isSu = false;
        for (float zeta = 0; zeta < Mathf.PI * 2; zeta += r / 10f)
        {
            float x = r * Mathf.Cos(zeta) + target.x;
            float z = r * Mathf.Sin(zeta) + target.z;
            Vector3 pos = new Vector3(x, 0, z);
            agent.CalculatePath(pos, path);
            if (path.status == NavMeshPathStatus.PathComplete)
            {
                return true;
            }
        }

        return isSu;
    }

    private void SetTarget(Vector3 target, GameObject gm)
    {
        isActive = true;

        // Height is flattened to 0 before the point reaches the agent.
        if(target.y!=0)
        {
            target=new Vector3(target.x,0,target.z);
        }






        agent.SetDestination(target);

        Animator ta = transform.GetComponent<Animator>();
        if (ta)
        {
            // Animator state 2 is set for moving here, and every stop path sets it back to 0.
            ta.SetInteger("state", 2);
        }

        _lineRendere.gameObject.SetActive(true);
        _target.gameObject.SetActive(true);

        agent.Resume();
        if (gm != null)
        {
            // For an NPC the marker goes on its Center child if there is one, otherwise on the
            // NPC's position at the army's height, with scale 6.5. nTrigger 5 moves the marker to
            // the data position. A head bind child resizes the marker to the distance from the
            // NPC's root to that child plus 0.5.
            Transform npcNav = gm.transform.Find("Center");
            if (npcNav)
            {
                _target.transform.position = npcNav.position;
                _target.transform.localScale = new Vector3(6.5f, 6.5f, 6.5f);
            }
            else
            {
                _target.transform.position = new Vector3(gm.transform.position.x, transform.position.y, gm.transform.position.z);
                _target.transform.localScale = new Vector3(6.5f, 6.5f, 6.5f);
            }

            CopyNpcInfo npcInfo = gm.GetComponent<CopyNpcInfo>();
            if(null != npcInfo && npcInfo.tData != null && npcInfo.tData.nTrigger == 5)
            {
                _target.transform.position = npcInfo.tData.vecPostion;
            }

            Transform tempHead = gm.transform.Find("Bip/Particle_View/Head_Bind");
            if (tempHead == null)
            {
                tempHead = gm.transform.Find("Head_Bind");
            }

            if (tempHead != null)
            {
                float fSize = Vector3.Distance(tempHead.transform.position, gm.transform.position) + 0.5f;
                _target.transform.localScale = new Vector3(fSize, fSize, fSize);
            }
        }
        else
        {

            // A ground click gets a smaller marker at the clicked point, placed at the army's
            // height.
            _target.transform.position = new Vector3(target.x, transform.position.y, target.z);
            _target.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
        }


        if (!isResetLock)
        {
            isResetLock = true;
        }

		{
			var corners = agent.path.corners;
            // Clearing the markers also resets the lock, so the next Update rebuilds the step
            // markers along the new path.
            ClearStepNodes();
        }
    }

    /// <summary>
    /// Destroys every step marker, empties the list and clears isResetLock; with no markers it only
    /// clears the lock.
    /// </summary>
    void ClearStepNodes()
    {
        if (_stepNotes.Count > 0)
        {
            for (int i = 0; i <_stepNotes.Count; i++)
            {
                GameObject noteStep = (GameObject)_stepNotes[i];
                noteStep.SetActive(false);
                Destroy(noteStep);
            }
        }
        _stepNotes.Clear();
        isResetLock = false;
    }
}
