/*
 * Exposes SlgAtkEffectBehaviour to Lua with BaseActionEventBehaviour as its base class, adding two
 * methods that take an AnimationEvent, plus __eq and __tostring. Register creates each delegate
 * once and reuses it on later calls.
 */
using System;
using LuaInterface;

public class SlgAtkEffectBehaviourWrap {
	static LuaCSFunction OnTriggerSlgEvent = null;
	static LuaCSFunction onEffectLinkDead = null;
	static LuaCSFunction op_Equality = null;
	static LuaCSFunction op_ToString = null;

	public static void Register(LuaState L) {
		L.BeginClass(typeof(SlgAtkEffectBehaviour), typeof(BaseActionEventBehaviour),null);

		if (OnTriggerSlgEvent == null) {
			OnTriggerSlgEvent = new LuaCSFunction(_OnTriggerSlgEvent); 
		}

		if (onEffectLinkDead == null) {
			onEffectLinkDead = new LuaCSFunction(_onEffectLinkDead); 
		}

		if (op_Equality == null) {
			op_Equality = new LuaCSFunction(_op_Equality);		
		}

		if (op_ToString == null) {
			op_ToString = new LuaCSFunction(LuaInterface.ToLua.op_ToString);		
		}

		L.RegFunction("OnTriggerSlgEvent", OnTriggerSlgEvent);
		L.RegFunction("onEffectLinkDead", onEffectLinkDead);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _OnTriggerSlgEvent(IntPtr L) {
		try {
			// Two arguments are required because a Lua colon call such as
			// obj:OnTriggerSlgEvent(ev) passes the object in slot 1 and the event in slot 2.
			ToLua.CheckArgsCount(L, 2);
			SlgAtkEffectBehaviour obj = (SlgAtkEffectBehaviour)ToLua.CheckObject<SlgAtkEffectBehaviour>(L, 1);
			UnityEngine.AnimationEvent arg0 = (UnityEngine.AnimationEvent)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationEvent));
			obj.OnTriggerSlgEvent(arg0);
			// Nothing is pushed, so the Lua call returns no values.
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _onEffectLinkDead(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			SlgAtkEffectBehaviour obj = (SlgAtkEffectBehaviour)ToLua.CheckObject<SlgAtkEffectBehaviour>(L, 1);
			UnityEngine.AnimationEvent arg0 = (UnityEngine.AnimationEvent)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationEvent));
			obj.onEffectLinkDead(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _op_Equality(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check; the cast to UnityEngine.Object means the comparison
			// below uses that type's overloaded == operator, not plain reference equality.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
