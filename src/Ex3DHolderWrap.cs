/*
 * Registers Ex3DHolder with tolua, using FairyGUI.GComponent as its base. It exposes SetModel,
 * SetParticle, a __tostring metamethod and a readable and writable CanRotation. Each wrapper reads
 * its arguments from the Lua stack, with slot 1 as the holder, and calls the matching Ex3DHolder
 * member. Any exception goes back to Lua as a Lua error. SetModel picks its overload from the
 * argument count, while SetParticle accepts exactly four stack values.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes Ex3DHolder, the 3D model holder of ui://Extension/3D模型UI容器, to Lua: a script shows a
/// model or an effect in it and lets a swipe turn the model. GComponent members come through the
/// registered base type.
/// </summary>
public class Ex3DHolderWrap
{
	/// <summary>
	/// The static caches hold each delegate, so the ?? assignments in Register create it once and
	/// reuse it afterwards.
	/// </summary>
	private static LuaInterface.LuaCSFunction _SetModelholder;
	private static LuaInterface.LuaCSFunction _SetParticleholder;
	private static LuaInterface.LuaCSFunction _get_CanRotationholder;
	private static LuaInterface.LuaCSFunction _set_CanRotationholder;
	private static LuaInterface.LuaCSFunction op_ToString;
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Ex3DHolder), typeof(FairyGUI.GComponent));
		L.RegFunction("SetModel", _SetModelholder ?? (_SetModelholder = SetModel));
		L.RegFunction("SetParticle", _SetParticleholder ?? (_SetParticleholder = SetParticle));
		L.RegFunction("__tostring", op_ToString ?? (op_ToString = ToLua.op_ToString));
		L.RegVar("CanRotation", _get_CanRotationholder ?? (_get_CanRotationholder = get_CanRotation), _set_CanRotationholder ?? (_set_CanRotationholder = set_CanRotation));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetModel(IntPtr L)
	{
		try
		{
			// lua_gettop counts the holder too. A colon call with three arguments gives 4, and one
			// with four gives 5; any other count ends in the throw below.
			int count = LuaDLL.lua_gettop(L);

			// holder:SetModel(path, scale, eulerAngles [, isListModel]); the angles and scale are
			// Vector3 tables.
			if (count == 4)
			{
				Ex3DHolder obj = (Ex3DHolder)ToLua.CheckObject<Ex3DHolder>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
				obj.SetModel(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				Ex3DHolder obj = (Ex3DHolder)ToLua.CheckObject<Ex3DHolder>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
				UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
				// Raises a Lua argument error if slot 5 is not a boolean.
				bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.SetModel(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Raises the message as a Lua error instead of returning normally.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Ex3DHolder.SetModel");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetParticle(IntPtr L)
	{
		try
		{
			// Throws unless the stack holds exactly four values, counting the holder, e.g.
			// holder:SetParticle(path, v1, v2).
			ToLua.CheckArgsCount(L, 4);
			Ex3DHolder obj = (Ex3DHolder)ToLua.CheckObject<Ex3DHolder>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 4);
			obj.SetParticle(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CanRotation(IntPtr L)
	{
		object o = null;

		try
		{
			// Unlike SetModel, this uses ToObject without a type check. A nil or wrong value fails
			// at the cast or the property read, and the catch reports the nil-index message.
			o = ToLua.ToObject(L, 1);
			Ex3DHolder obj = (Ex3DHolder)o;
			bool ret = obj.CanRotation;
			LuaDLL.lua_pushboolean(L, ret);
			// One boolean pushed, so one result.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CanRotation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CanRotation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Ex3DHolder obj = (Ex3DHolder)o;
			// The new value comes from slot 2, and non-booleans raise an error before the property
			// is touched.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.CanRotation = arg0;
			// Nothing is pushed, so Lua gets no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CanRotation on a nil value");
		}
	}
}
