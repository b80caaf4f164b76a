/*
 * Exposes AnimationEventListener to Lua as a class derived from MonoBehaviour, with SetEventCall,
 * OnTriggerEvent, equality and tostring entries. Register builds the class table, and each
 * callback reads its arguments from the Lua stack, calls the listener and returns how many values
 * it pushed. Any exception becomes a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class AnimationEventListenerWrap {
	/// <summary>
	/// Filled on the first Register call and reused afterwards, so repeated registration passes the
	/// same delegate instances.
	/// </summary>
	private static LuaCSFunction setEventCallFunction;
	private static LuaCSFunction onTriggerEventFunction;
	private static LuaCSFunction equalityFunction;
	private static LuaCSFunction toStringFunction;

	public AnimationEventListenerWrap() {
	}

	public static void Register(LuaState L) {
		// The RegFunction calls below only attach to this class while they sit between BeginClass
		// and EndClass.
		L.BeginClass(typeof(AnimationEventListener), typeof(UnityEngine.MonoBehaviour), null);
		LuaState setEventCallState = L;
		string setEventCallName = "SetEventCall";
		if (setEventCallFunction == null) {
			setEventCallFunction = SetEventCall;
		}
		setEventCallState.RegFunction(setEventCallName, setEventCallFunction);
		LuaState onTriggerEventState = L;
		string onTriggerEventName = "OnTriggerEvent";
		if (onTriggerEventFunction == null) {
			onTriggerEventFunction = OnTriggerEvent;
		}
		onTriggerEventState.RegFunction(onTriggerEventName, onTriggerEventFunction);
		LuaState equalityState = L;
		string equalityName = "__eq";
		if (equalityFunction == null) {
			equalityFunction = op_Equality;
		}
		equalityState.RegFunction(equalityName, equalityFunction);
		LuaState toStringState = L;
		string toStringName = "__tostring";
		if (toStringFunction == null) {
			toStringFunction = ToLua.op_ToString;
		}
		toStringState.RegFunction(toStringName, toStringFunction);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEventCall(IntPtr L) {
		try {
			// Exactly two stack values: the listener at index 1 and the Lua function at index 2;
			// any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 2);
			AnimationEventListener listener = (AnimationEventListener)ToLua.CheckObject<AnimationEventListener>(L, 1);
			LuaFunction callback = ToLua.CheckLuaFunction(L, 2);
			listener.SetEventCall(callback);
			// Zero means nothing is returned to Lua.
			return 0;
		} catch (Exception ex) {
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnTriggerEvent(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			AnimationEventListener listener = (AnimationEventListener)ToLua.CheckObject<AnimationEventListener>(L, 1);
			UnityEngine.AnimationEvent animationEvent = (UnityEngine.AnimationEvent)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationEvent));
			listener.OnTriggerEvent(animationEvent);
			return 0;
		} catch (Exception ex) {
			return LuaDLL.toluaL_exception(L, ex);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			// Typing both sides as UnityEngine.Object makes Unity's overloaded == apply, so a
			// destroyed object compares equal to nil; a non-Unity argument fails the cast and
			// becomes a Lua error.
			UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool equal = left == right;
			LuaDLL.lua_pushboolean(L, equal);
			// One result: the boolean pushed above.
			return 1;
		} catch (Exception ex) {
			return LuaDLL.toluaL_exception(L, ex);
		}
	}
}
