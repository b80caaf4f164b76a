/*
 * Exposes CHeroAI_Parme to Lua through ToLua. Register opens the class table and binds a
 * zero-argument constructor, a __tostring metamethod and the integer properties nSid and nCamp,
 * then closes the table. Each binding is a static callback that takes its target from Lua stack
 * slot 1 and returns how many results it pushed. Exceptions thrown inside a callback are turned
 * into Lua errors by the catch blocks.
 */
using UnityEngine;
using System;
using LuaInterface;

public class CHeroAI_ParmeWrap
{
	/// <summary>
	/// Delegates are created once and kept in static fields, so repeated Register calls reuse the
	/// same instances instead of allocating new ones.
	/// </summary>
	private static LuaCSFunction newFunc = null;

	private static LuaCSFunction toStringFunc = null;

	private static LuaCSFunction getSidFunc = null;

	private static LuaCSFunction setSidFunc = null;

	private static LuaCSFunction getCampFunc = null;

	private static LuaCSFunction setCampFunc = null;

	public static void Register(LuaState L)
	{
		// The registrations that follow sit between this call and EndClass and become members of
		// the CHeroAI_Parme class table.
		L.BeginClass(typeof(CHeroAI_Parme), typeof(System.Object), null);
		LuaState newState = L;
		string newName = "New";
		if (newFunc == null)
		{
			newFunc = new LuaCSFunction(_CreateCHeroAI_Parme);
		}
		newState.RegFunction(newName, newFunc);
		LuaState toStringState = L;
		string toStringName = "__tostring";
		if (toStringFunc == null)
		{
			toStringFunc = new LuaCSFunction(ToLua.op_ToString);
		}
		toStringState.RegFunction(toStringName, toStringFunc);
		LuaState sidState = L;
		string sidName = "nSid";
		if (getSidFunc == null)
		{
			getSidFunc = new LuaCSFunction(get_nSid);
		}
		LuaCSFunction sidGetter = getSidFunc;
		if (setSidFunc == null)
		{
			setSidFunc = new LuaCSFunction(set_nSid);
		}
		sidState.RegVar(sidName, sidGetter, setSidFunc);
		LuaState campState = L;
		string campName = "nCamp";
		if (getCampFunc == null)
		{
			getCampFunc = new LuaCSFunction(get_nCamp);
		}
		LuaCSFunction campGetter = getCampFunc;
		if (setCampFunc == null)
		{
			setCampFunc = new LuaCSFunction(set_nCamp);
		}
		campState.RegVar(campName, campGetter, setCampFunc);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCHeroAI_Parme(IntPtr L)
	{
		try
		{
			// Only a call with no arguments builds an object; New(5) leaves a stack top of 1 and
			// raises the ctor error.
			int argc = LuaDLL.lua_gettop(L);
			if (argc == 0)
			{
				CHeroAI_Parme obj = new CHeroAI_Parme();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CHeroAI_Parme.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nSid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// A nil or wrong-typed first slot makes this cast or the field read throw; the catch
			// passes obj along so the nil-index message can be reported.
			CHeroAI_Parme target = (CHeroAI_Parme)obj;
			int ret = target.nSid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index nSid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_nCamp(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CHeroAI_Parme target = (CHeroAI_Parme)obj;
			int ret = target.nCamp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index nCamp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_nSid(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CHeroAI_Parme target = (CHeroAI_Parme)obj;
			// luaL_checknumber rejects non-numbers, and the int cast truncates toward zero, so
			// assigning 3.7 stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			target.nSid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index nSid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_nCamp(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CHeroAI_Parme target = (CHeroAI_Parme)obj;
			// Same conversion as set_nSid: assigning -2.5 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			target.nCamp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index nCamp on a nil value");
		}
	}
}
