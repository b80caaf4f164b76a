/*
 * Exposes the Reports_Skills class to Lua through the ToLua binding. Register declares the type, a
 * constructor, two methods and seven read-write fields. Every other method here is a native
 * callback that Lua invokes with its arguments on the Lua stack. Each callback reads arguments by
 * stack position, converts them to C# types, calls the object or reads or writes its field, pushes
 * any result and returns how many values it pushed. No exception leaves a callback, because each
 * catch passes it to toluaL_exception so it surfaces as a Lua error. Register must run on the
 * LuaState before Lua code uses Reports_Skills.
 */
using System;
using LuaInterface;
 
public class Reports_SkillsWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass opens the type's table with System.Object as its base, and EndClass closes
		// it, so every RegFunction and RegVar for this type must sit between the two calls.
		L.BeginClass(typeof(Reports_Skills), typeof(System.Object));
		L.RegFunction("UpdateInfo", UpdateInfo);
		L.RegFunction("UpdateUseSkillCount", UpdateUseSkillCount);
		// Lua builds objects by calling Reports_Skills.New(...) through this name, and only the
		// five-argument form is accepted.
		L.RegFunction("New", _CreateReports_Skills);
		// __tostring is the Lua metamethod behind tostring(), and it is routed to ToLua's generic
		// conversion.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter callback, so Lua reads and writes the field as
		// s._tid rather than through method calls.
		L.RegVar("_tid", get__tid, set__tid);
		L.RegVar("_sid", get__sid, set__sid);
		L.RegVar("_name", get__name, set__name);
		L.RegVar("_harmValue", get__harmValue, set__harmValue);
		L.RegVar("_cureValue", get__cureValue, set__cureValue);
		L.RegVar("_useCount", get__useCount, set__useCount);
		L.RegVar("_useSkillCount", get__useSkillCount, set__useSkillCount);
		L.EndClass();
	}
 
	/// <summary>
	/// Marks the static method as a callback from native code, which Mono ahead-of-time builds need
	/// before the Lua runtime can call it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateReports_Skills(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed, so the constructor dispatches
			// on exact arity.
			int count = LuaDLL.lua_gettop(L);
 
			// Only exactly five arguments build an object: New(1, 2, "x", 3, 4) passes, while four
			// or six arguments fall through to the throw below.
			if (count == 5)
			{
				// luaL_checknumber raises a Lua error for a non-number and otherwise returns a
				// double, which the cast truncates toward zero, so 2.9 becomes 2.
				UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 1);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg2 = ToLua.CheckString(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 5);
				Reports_Skills obj = new Reports_Skills(arg0, arg1, arg2, arg3, arg4);
				// Pushing the new object and returning 1 hands Lua exactly one result, the
				// userdata for obj.
				ToLua.PushObject(L, obj);
				return 1;
			}
 
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Reports_Skills.New");
		}
		catch (Exception e)
		{
			// Turns any C# exception, including one thrown by the constructor, into a Lua error
			// instead of letting it cross into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateInfo(System.IntPtr L)
	{
		try
		{
			// Three stack slots are needed: the receiver from a colon call such as s:UpdateInfo(a,
			// b), then the two numbers.
			ToLua.CheckArgsCount(L, 3);
			// CheckObject raises a Lua error unless slot 1 holds a Reports_Skills.
			Reports_Skills obj = (Reports_Skills)ToLua.CheckObject<Reports_Skills>(L, 1);
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			int num2 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.UpdateInfo(num, num2);
			// Returning zero means Lua sees the call as returning nothing.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateUseSkillCount(System.IntPtr L)
	{
		try
		{
			// Only the receiver is expected, so calling s:UpdateUseSkillCount() with any extra
			// argument fails the count check.
			ToLua.CheckArgsCount(L, 1);
			Reports_Skills obj = (Reports_Skills)ToLua.CheckObject<Reports_Skills>(L, 1);
			obj.UpdateUseSkillCount();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__tid(System.IntPtr L)
	{
		// o is declared outside the try so that the catch can pass whatever was read, including
		// null, to the error report.
		object o = null;
 
		try
		{
			// ToObject does not check the type. A wrong object fails the cast below, and a nil
			// receiver fails on the field read; both end in the catch.
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			UInt32 ret = obj._tid;
			// The UInt32 widens to a double, which holds every UInt32 exactly, so a value such as
			// 3000000000 reaches Lua unchanged. The int fields below use lua_pushinteger instead.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The receiver and the fixed message let the error name _tid when the receiver was
			// nil.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _tid on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__sid(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			int ret = obj._sid;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sid on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__name(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			string ret = obj._name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _name on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__harmValue(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			int ret = obj._harmValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _harmValue on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__cureValue(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			int ret = obj._cureValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cureValue on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__useCount(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			int ret = obj._useCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _useCount on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__useSkillCount(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			int ret = obj._useSkillCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _useSkillCount on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__tid(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			// Slot 1 is the receiver and slot 2 is the assigned value, as in s._tid = 5.
			UInt32 arg0 = (UInt32)LuaDLL.luaL_checknumber(L, 2);
			obj._tid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _tid on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__sid(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._sid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _sid on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__name(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			// CheckString checks slot 2 before the field is assigned, so a failed check leaves
			// _name as it was.
			string arg0 = ToLua.CheckString(L, 2);
			obj._name = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _name on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__harmValue(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._harmValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _harmValue on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__cureValue(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._cureValue = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _cureValue on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__useCount(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._useCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _useCount on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__useSkillCount(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			Reports_Skills obj = (Reports_Skills)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj._useSkillCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index _useSkillCount on a nil value");
		}
	}
}
