using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using LuaFramework;

public partial class clientMinaApp
{
    // Lua callbacks set through SetConnectStateCall / SetNetPacketCall / SetWindEventCall.
    LuaFunction m_connectStateCall = null;
    LuaFunction m_netPacketCall = null;
    LuaFunction m_windEventCall = null;
}
