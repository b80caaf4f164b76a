/*
 * Binds CorpConfigBehaviour to Lua through ToLua. Register declares the class with MonoBehaviour
 * as its base and maps Lua names to static callbacks. Each callback reads its arguments from the
 * Lua stack, with the target object at index 1, then calls or reads the C# member, pushes any
 * result and returns how many values it pushed. Exceptions are caught and turned into Lua errors
 * through toluaL_exception, so they do not unwind into the native Lua code. The three list fields
 * can be read and written from Lua, while UnitCapsuleCollider has a null setter and is read-only.
 */
using System;
using LuaInterface;

public class CorpConfigBehaviourWrap
{
	public static void Register(LuaState L)
	{
		// Names registered up to EndClass belong to this class table.
		L.BeginClass(typeof(CorpConfigBehaviour), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetShowType", SetShowType);
		L.RegFunction("SetCapsuleColliderEnabled", SetCapsuleColliderEnabled);
		// __eq and __tostring are metamethods, so Lua's == and tostring on these objects are
		// routed here.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("bipScaleList", get_bipScaleList, set_bipScaleList);
		L.RegVar("colliderCenterList", get_colliderCenterList, set_colliderCenterList);
		L.RegVar("colliderRadiusList", get_colliderRadiusList, set_colliderRadiusList);
		// A null setter makes the field read-only in Lua.
		L.RegVar("UnitCapsuleCollider", get_UnitCapsuleCollider, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetShowType(IntPtr L)
	{
		try
		{
			// Two arguments are expected: the object itself, as in obj:SetShowType(t), and the
			// CorpType. Any other count is reported as an error.
			ToLua.CheckArgsCount(L, 2);
			CorpConfigBehaviour obj = (CorpConfigBehaviour)ToLua.CheckObject<CorpConfigBehaviour>(L, 1);
			// The enum check accepts the values exposed by the CorpType wrapper, such as
			// CorpType.Battle.
			CorpConfigBehaviour.CorpType arg0 = (CorpConfigBehaviour.CorpType)ToLua.CheckObject(L, 2, typeof(CorpConfigBehaviour.CorpType));
			obj.SetShowType(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCapsuleColliderEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			CorpConfigBehaviour obj = (CorpConfigBehaviour)ToLua.CheckObject<CorpConfigBehaviour>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetCapsuleColliderEnabled(arg0);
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
			// UnityEngine.Object's == treats a destroyed object as equal to null, so Lua
			// comparisons follow Unity's lifetime rules and not only reference identity.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			// Returns 1 because one boolean was pushed.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_bipScaleList(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check, so a nil or wrong target makes the cast or the field
			// read throw, and the catch reports it.
			o = ToLua.ToObject(L, 1);
			CorpConfigBehaviour obj = (CorpConfigBehaviour)o;
			System.Collections.Generic.List<UnityEngine.Vector3> ret = obj.bipScaleList;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The target and a field-specific message are passed to the error report, which ties
			// the failure to this field.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bipScaleList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_colliderCenterList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CorpConfigBehaviour obj = (CorpConfigBehaviour)o;
			System.Collections.Generic.List<UnityEngine.Vector3> ret = obj.colliderCenterList;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colliderCenterList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_colliderRadiusList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CorpConfigBehaviour obj = (CorpConfigBehaviour)o;
			System.Collections.Generic.List<float> ret = obj.colliderRadiusList;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colliderRadiusList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UnitCapsuleCollider(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CorpConfigBehaviour obj = (CorpConfigBehaviour)o;
			UnityEngine.CapsuleCollider ret = obj.UnitCapsuleCollider;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnitCapsuleCollider on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_bipScaleList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CorpConfigBehaviour obj = (CorpConfigBehaviour)o;
			// CheckObject with the List<Vector3> type rejects a value of another type before the
			// field is assigned.
			System.Collections.Generic.List<UnityEngine.Vector3> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
			// Any list is accepted here, and TweenScale's guard then needs its length to equal
			// colliderRadiusList's for the collider branches to run.
			obj.bipScaleList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bipScaleList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_colliderCenterList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CorpConfigBehaviour obj = (CorpConfigBehaviour)o;
			System.Collections.Generic.List<UnityEngine.Vector3> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
			obj.colliderCenterList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colliderCenterList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_colliderRadiusList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			CorpConfigBehaviour obj = (CorpConfigBehaviour)o;
			// Radii use List<float>, so a Vector3 list passed here fails the type check.
			System.Collections.Generic.List<float> arg0 = (System.Collections.Generic.List<float>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<float>));
			obj.colliderRadiusList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colliderRadiusList on a nil value");
		}
	}
}
