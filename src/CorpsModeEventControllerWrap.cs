/*
 * Binds CorpsModeEventController to Lua through ToLua, so scripts can call the same effect
 * handlers that animation events call. Register maps each public method, plus the __eq and
 * __tostring metamethods, to a static callback. Every method callback checks the argument count,
 * resolves the controller at stack index 1 and the AnimationEvent at index 2, calls the method and
 * returns 0 because it pushes nothing back. Exceptions, including failed type checks, are caught
 * and raised as Lua errors via toluaL_exception.
 */
using System;
using LuaInterface;

public class CorpsModeEventControllerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(CorpsModeEventController), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("DestroyChildEffects", DestroyChildEffects);
		L.RegFunction("onEffectLink", onEffectLink);
		L.RegFunction("onEffectLinkRotation", onEffectLinkRotation);
		L.RegFunction("onEffectLinkPos", onEffectLinkPos);
		L.RegFunction("onEffectLinkPosAndRotation", onEffectLinkPosAndRotation);
		L.RegFunction("onBodyEffectLinkStart", onBodyEffectLinkStart);
		L.RegFunction("onBodyEffectLinkStop", onBodyEffectLinkStop);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DestroyChildEffects(IntPtr L)
	{
		try
		{
			// Only the object itself is expected, as in ctrl:DestroyChildEffects().
			ToLua.CheckArgsCount(L, 1);
			CorpsModeEventController obj = (CorpsModeEventController)ToLua.CheckObject<CorpsModeEventController>(L, 1);
			obj.DestroyChildEffects();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onEffectLink(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsModeEventController obj = (CorpsModeEventController)ToLua.CheckObject<CorpsModeEventController>(L, 1);
			// CheckObject rejects a value that is not an AnimationEvent, such as a plain Lua
			// table.
			UnityEngine.AnimationEvent arg0 = (UnityEngine.AnimationEvent)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationEvent));
			// The handler reads objectReferenceParameter and floatParameter from this event, so
			// both should be filled in before the call.
			obj.onEffectLink(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onEffectLinkRotation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsModeEventController obj = (CorpsModeEventController)ToLua.CheckObject<CorpsModeEventController>(L, 1);
			UnityEngine.AnimationEvent arg0 = (UnityEngine.AnimationEvent)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationEvent));
			obj.onEffectLinkRotation(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onEffectLinkPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsModeEventController obj = (CorpsModeEventController)ToLua.CheckObject<CorpsModeEventController>(L, 1);
			UnityEngine.AnimationEvent arg0 = (UnityEngine.AnimationEvent)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationEvent));
			obj.onEffectLinkPos(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onEffectLinkPosAndRotation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsModeEventController obj = (CorpsModeEventController)ToLua.CheckObject<CorpsModeEventController>(L, 1);
			UnityEngine.AnimationEvent arg0 = (UnityEngine.AnimationEvent)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationEvent));
			obj.onEffectLinkPosAndRotation(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onBodyEffectLinkStart(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsModeEventController obj = (CorpsModeEventController)ToLua.CheckObject<CorpsModeEventController>(L, 1);
			UnityEngine.AnimationEvent arg0 = (UnityEngine.AnimationEvent)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationEvent));
			// onBodyEffectLinkStart returns early without an error when the event carries no
			// object.
			obj.onBodyEffectLinkStart(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onBodyEffectLinkStop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpsModeEventController obj = (CorpsModeEventController)ToLua.CheckObject<CorpsModeEventController>(L, 1);
			UnityEngine.AnimationEvent arg0 = (UnityEngine.AnimationEvent)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationEvent));
			obj.onBodyEffectLinkStop(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's Object == is used, so a destroyed controller compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			// One boolean was pushed, so one value is returned.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
