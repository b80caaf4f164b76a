/*
 * Represents one scheduled time that runs an optional Lua function when a caller reports the clock
 * has moved past it. Callers pass successive old and new times to CheckIsDone, then call Dispose
 * to release the function.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

public class AlarmClockItem
{
    private double m_time;

    private LuaInterface.LuaFunction m_luaHandler;

    // stroe make clock data
    private Dictionary<string, object> m_userData = new Dictionary<string, object>();

    public AlarmClockItem(double time)
    {
        m_time = time;
    }

    public AlarmClockItem(double time, LuaFunction handler)
    {
        m_time = time;
        m_luaHandler = handler;
    }

    public bool CheckIsDone(double oldTime, double newTime)
    {
        // The window is half-open: with m_time 10, a step from 8 to 10 rings, and a following step
        // from 10 to 12 does not.
        if (m_time > oldTime && m_time <= newTime)
        {
            Debug.Log("DoRinging DoRinging DoRinging ");
            DoRinging();
            return true;
        }

        return false;
    }

    public void DoRinging()
    {
        if (null != m_luaHandler)
        {
            m_luaHandler.BeginPCall();
            m_luaHandler.PCall();
            m_luaHandler.EndPCall();
        }
    }


    public void Dispose()
    {
        if (null != m_luaHandler)
        {
            m_luaHandler.EndPCall();
            m_luaHandler.Dispose();
            m_luaHandler = null;
        }
    }
}
