using System;
using LuaInterface;

/// <summary>
/// Exposes UnityEngine.Object to Lua: the static Destroy, so scripts end objects and components
/// (a component's OnDestroy runs as it goes).
/// </summary>
public class UnityEngine_ObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Object), typeof(System.Object));
		L.RegFunction("Destroy", Destroy);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			// Static: UnityEngine.Object.Destroy(obj); the object goes at the end of the frame.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Object.Destroy(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
