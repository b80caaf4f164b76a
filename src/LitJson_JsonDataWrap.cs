using System;
using LuaInterface;

/// <summary>
/// Exposes LitJson.JsonData to Lua: the events and replies handed to Lua are read as JSON text with
/// ToJson, which a script decodes with cjson.
/// </summary>
public class LitJson_JsonDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LitJson.JsonData), typeof(System.Object));
		L.RegFunction("ToJson", ToJson);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToJson(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LitJson.JsonData obj = (LitJson.JsonData)ToLua.CheckObject<LitJson.JsonData>(L, 1);
			System.String o = obj.ToJson();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
