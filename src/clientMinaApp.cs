/*
 * Bridges Mina client events to C# and Lua. Start registers the handlers by name. The
 * resource-ready handler starts the client and loads a level. The other handlers pass connection
 * status, server messages and platform events to Lua functions, which the Set methods install and
 * the Remove methods release. A handler skips its Lua call when no function is held.
 */
using UnityEngine;
using LitJson;
using LuaInterface;
using Mina;

public partial class clientMinaApp : MinaMain
{
    public clientMinaApp()
    {
    }

    private void Start()
    {
        MonoBehaviour.print("clientapp::start()");
        // Handlers are bound by method name, so renaming any of these four methods breaks its
        // registration.
        Mina.Event.registerIn("onResourceInitFinish", this, "onResourceInitFinish");
        Mina.Event.registerOut("onConnectStatus", this, "onConnectStatus");
        Mina.Event.registerOut("onEventBackFromServer", this, "onEventBackFromServer");
        Mina.Event.registerOut("onWindEventToLua", this,"onWindEventToLua");
    }

    public void onResourceInitFinish()
    {
        this.initMinaClient();
        LevelManager lm =  AppFacade.Instance.AddManager<LevelManager>("LevelManager");
        lm.LoadLevel(3, null, false);
    }

    //网络状态
    public void onConnectStatus(bool bSuccess)
    {
        if (null != m_connectStateCall)
        {
            // A Lua call runs BeginPCall, pushes the arguments in parameter order, runs PCall,
            // then runs EndPCall.
            m_connectStateCall.BeginPCall();
            m_connectStateCall.Push(bSuccess);
            m_connectStateCall.PCall();
            m_connectStateCall.EndPCall();
        }
    }

    //收到网络消息
    public void onEventBackFromServer(int eventid, int retcode, object result)
    {
        NetMessageEvent evt = new NetMessageEvent();
        evt.m_Id = eventid;
        evt.m_Obj = result;
        evt.m_Retcode = retcode;
        // C# listeners for this event id get the message first; then the Lua callback gets the
        // same id, code and result.
        EventManager.Instance.Send<NetMessageEvent>(eventid,evt);

        if (null != m_netPacketCall)
        {
            m_netPacketCall.BeginPCall();
            m_netPacketCall.Push(eventid);
            m_netPacketCall.Push(retcode);
            m_netPacketCall.Push(result);

            m_netPacketCall.PCall();
            m_netPacketCall.EndPCall();
        }
    }

    public void onWindEventToLua(string eventid,object obj)
    {
        // obj is turned into JSON by Unity's JsonUtility and parsed again by LitJson, so Lua
        // receives a JsonData tree instead of the raw object.
        string str = JsonUtility.ToJson(obj);
        JsonData jsonData = JsonMapper.ToObject(str);

        if (null != m_windEventCall)
        {
            m_windEventCall.BeginPCall();
            m_windEventCall.Push(eventid);
            m_windEventCall.Push(jsonData);

            m_windEventCall.PCall();
            m_windEventCall.EndPCall();
        }
    }

    //移除网络包回调
    public void RemoveNetPacketCall()
    {
        if (null != m_netPacketCall)
        {
            m_netPacketCall.EndPCall();
            m_netPacketCall.Dispose();
            m_netPacketCall = null;
        }
    }
    public void SetNetPacketCall(LuaFunction luaFunction)
    {
        // Releasing the old function first keeps one network callback at a time and disposes the
        // one it replaces.
        RemoveNetPacketCall();
        m_netPacketCall = luaFunction;
    }

    //移除平台消息回调
    public void RemoveWindEventCall()
    {
        if (null != m_windEventCall)
        {
            m_windEventCall.EndPCall();
            m_windEventCall.Dispose();
            m_windEventCall = null;
        }
    }
    public void SetWindEventCall(LuaFunction luaFunction)
    {
        RemoveWindEventCall();
        m_windEventCall = luaFunction;
    }

    //移除链接事件
    public void RemoveConnectStateCall()
    {
        if (null != m_connectStateCall)
        {
            m_connectStateCall.EndPCall();
            m_connectStateCall.Dispose();
            m_connectStateCall = null;
        }
    }
    public void SetConnectStateCall(LuaFunction luaFunction)
    {
        RemoveConnectStateCall();
        m_connectStateCall = luaFunction;
    }
}
