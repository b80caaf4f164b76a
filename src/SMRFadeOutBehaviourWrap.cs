using System;
using LuaInterface;

/// <summary>
/// Exposes SMRFadeOutBehaviour to Lua: a script fades a model's skinned meshes out and is called
/// back when the fade ends.
/// </summary>
public class SMRFadeOutBehaviourWrap
{
	private static LuaInterface.LuaCSFunction _StartFadeOutfade;
	private static LuaInterface.LuaCSFunction op_ToString;
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SMRFadeOutBehaviour), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("StartFadeOut", _StartFadeOutfade ?? (_StartFadeOutfade = StartFadeOut));
		L.RegFunction("__tostring", op_ToString ?? (op_ToString = ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartFadeOut(IntPtr L)
	{
		try
		{
			// fade:StartFadeOut(delay, duration, fn); fn runs with no arguments when the fade ends.
			ToLua.CheckArgsCount(L, 4);
			SMRFadeOutBehaviour obj = (SMRFadeOutBehaviour)ToLua.CheckObject<SMRFadeOutBehaviour>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
			obj.StartFadeOut(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
