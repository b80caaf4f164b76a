/*
 * Forwards Unity animation events to a Lua function: SetEventCall stores the callback,
 * OnTriggerEvent passes it the event's string parameter, and OnDestroy releases it.
 */
using LuaInterface;
using UnityEngine;

public class AnimationEventListener : MonoBehaviour
{
    private LuaFunction m_eventCall;

    public void SetEventCall(LuaFunction eventCall)
    {
        m_eventCall = eventCall;
    }

    public void OnTriggerEvent(AnimationEvent animationEvent)
    {
        // Events that fire before a callback is set are ignored.
        if (null != m_eventCall)
        {
            m_eventCall.BeginPCall();
            m_eventCall.Push(animationEvent.stringParameter);
            m_eventCall.PCall();
            m_eventCall.EndPCall();
        }
    }

    void OnDestroy()
    {
        if (null != m_eventCall)
        {
            m_eventCall.EndPCall();
            m_eventCall.Dispose();
            m_eventCall = null;
        }
    }
}
