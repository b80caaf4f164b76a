/*
 * Exposes LuaFramework.GodData to Lua through ToLua, following the same pattern as the event-data
 * wrapper. Register opens the class, adds a zero-argument New, string conversion and four integer
 * properties, then closes it. Each getter reads the instance from slot 1 and pushes one integer,
 * and each setter also reads slot 2 as a number and stores it truncated to int.
 */
using System;
using LuaInterface;

public class LuaFramework_GodDataWrap
{
	/// <summary>
	/// RegVar calls only attach inside the BeginClass/EndClass pair, so adding a field means adding
	/// its getter, its setter and one line here.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.GodData), typeof(System.Object));
		L.RegFunction("New", _CreateLuaFramework_GodData);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("MainSkillLv", get_MainSkillLv, set_MainSkillLv);
		L.RegVar("GodId", get_GodId, set_GodId);
		L.RegVar("Skill", get_Skill, set_Skill);
		L.RegVar("passiveSkill", get_passiveSkill, set_passiveSkill);
		L.EndClass();
	}

	/// <summary>
	/// Any argument to New, such as New(1), is rejected with a Lua error, while a call with none
	/// pushes a fresh GodData as the one result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_GodData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.GodData obj = new LuaFramework.GodData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.GodData.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MainSkillLv(IntPtr L)
	{
		// o stays null if reading slot 1 throws; otherwise it is passed to toluaL_exception
		// together with the message naming MainSkillLv for a nil receiver.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.GodData obj = (LuaFramework.GodData)o;
			int ret = obj.MainSkillLv;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MainSkillLv on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GodId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.GodData obj = (LuaFramework.GodData)o;
			int ret = obj.GodId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GodId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Skill(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.GodData obj = (LuaFramework.GodData)o;
			int ret = obj.Skill;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Skill on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_passiveSkill(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.GodData obj = (LuaFramework.GodData)o;
			int ret = obj.passiveSkill;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index passiveSkill on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MainSkillLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.GodData obj = (LuaFramework.GodData)o;
			// Truncation applies here too, so a Lua value of 3.9 stores 3, and a non-number in
			// slot 2 raises an error before the field changes.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MainSkillLv = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MainSkillLv on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_GodId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.GodData obj = (LuaFramework.GodData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.GodId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GodId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Skill(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.GodData obj = (LuaFramework.GodData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Skill = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Skill on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_passiveSkill(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.GodData obj = (LuaFramework.GodData)o;
			// The assignment runs only after both slot reads succeed, so a failed check leaves
			// passiveSkill unchanged.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.passiveSkill = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index passiveSkill on a nil value");
		}
	}
}
