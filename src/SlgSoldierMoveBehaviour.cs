/*
 * Moves this transform in local space from a start position to a target over a fixed time measured
 * with realtimeSinceStartup. A Lua move callback runs after every step and an arrive callback runs
 * on the final one. InitTargetAndSpeed turns a speed into a duration for InitTargetAndTime, and
 * ForceArrive jumps straight to the end. SetArriveCall disposes the previous arrive callback,
 * while SetMoveCall only replaces the reference.
 */
using UnityEngine;
using LuaInterface;

public partial class SlgSoldierMoveBehaviour : MonoBehaviour
{
	private void Start()
	{
	}
	
	public void InitTargetAndSpeed(Vector3 targetPos, float speed, bool bLookTarget = true)
	{
		Vector3 startPos = transform.localPosition;
		// Distance over speed: 10 units at speed 2 gives a 5 second move.
		float duration = (targetPos - startPos).magnitude / speed;
		InitTargetAndTime(startPos, targetPos, duration, bLookTarget);
	}
	
	public void InitTargetAndTime(Vector3 startPos, Vector3 targetPos, float duration, bool bLookTarget = true)
	{
		m_bNewTarget = true;
		transform.localPosition = startPos;
		m_startPos = startPos;
        m_targetPos = targetPos;
		m_duration = duration;
		m_curTime = 0;
		// Setting the baseline here makes the first Update count only the time since this call.
		m_lastTime = Time.realtimeSinceStartup;
		m_bLookTarget = bLookTarget;
        if (m_bLookTarget)
        {
            // Faces along the local-space offset, applied from the current world position.
            transform.LookAt(transform.position + (m_targetPos - startPos));
        }
	}
	
	public float GetMoveSpeed()
	{
		return (m_targetPos - m_startPos).magnitude / m_duration;
	}
	
	private void Update()
	{
        if (!m_bNewTarget)
        {
            return;
        }
        float curTime = Time.realtimeSinceStartup;
		float pass = curTime - m_lastTime;
		m_curTime += pass;
		m_lastTime = curTime;
        UpdateMove();
    }

    public void ForceArrive()
    {
        // Setting the time to the duration makes UpdateMove place the object on the target and
        // fire the arrive callback; it does nothing when no move is active.
        m_curTime = m_duration;
        UpdateMove();
    }
    
	private void UpdateMove()
    {
        if (!m_bNewTarget)
        {
            return;
        }
        if (CheckIsOver())
        {
            // The flag is cleared before the final step so Update stops after it, and the Min on
            // the ratio lands the object exactly on the target.
            m_bNewTarget = false;
        }
        transform.localPosition = Vector3.Lerp(m_startPos, m_targetPos, Mathf.Min(m_curTime / m_duration, 1f));

        //移动中回调
        LuaFunction moveCall = m_moveCall;
        if (null != moveCall)
        {
            moveCall.BeginPCall();
            moveCall.Push(this);
            moveCall.PCall();
            moveCall.EndPCall();
        }
        //最后一次回调
        if (CheckIsOver())
        {
            LuaFunction arriveCall = m_arriveCall;
            if (null != arriveCall)
            {
                arriveCall.BeginPCall();
                arriveCall.Push(this);
                arriveCall.PCall();
                arriveCall.EndPCall();
            }
        }
    }

    public bool CheckIsOver()
    {
        return m_curTime >= m_duration;
    }

    void OnDestroy()
    {
        RemoveArriveCall();
        RemoveMoveCall();
    }

    public void SetArriveCall(LuaFunction arriveCall)
    {
        RemoveArriveCall();
        m_arriveCall = arriveCall;
    }

    public void SetMoveCall(LuaFunction moveCall)
    {
        m_moveCall = moveCall;
    }

    public void RemoveMoveCall()
    {
        if (null != m_moveCall)
        {
            m_moveCall.EndPCall();
            m_moveCall.Dispose();
            m_moveCall = null;
        }
    }

    public void RemoveArriveCall()
    {
        if (null != m_arriveCall)
        {
            m_arriveCall.EndPCall();
            m_arriveCall.Dispose();
            m_arriveCall = null;
        }
    }
}
