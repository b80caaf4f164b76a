using System;
using LuaInterface;

public class LuaFramework_LuaManagerWrap
{
	/// <summary>
	/// Builds the Lua-side class table for LuaManager with Manager as its base, so members
	/// inherited from Manager resolve through the base. Every function must be registered between
	/// BeginClass and EndClass, which closes the table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(global::LuaFramework.LuaManager), typeof(global::Manager), null);
		L.RegFunction("InitStart", InitStart);
		L.RegFunction("ReStart", ReStart);
		L.RegFunction("OpenToolInLua", OpenToolInLua);
		L.RegFunction("disPose", disPose);
		L.RegFunction("DoFile", DoFile);
		L.RegFunction("collect", collect);
		L.RegFunction("DoString", DoString);
		L.RegFunction("CallFunction", CallFunction);
		L.RegFunction("GetLuaTable", GetLuaTable);
		L.RegFunction("LuaGC", LuaGC);
		L.RegFunction("Close", Close);
		// Lua's __eq metamethod is routed to op_Equality, so == between two wrapped values in Lua
		// compares the Unity objects rather than the userdata.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback invoked from native code, which ahead-of-time
	/// compiled platforms need. Like each wrapper here, it expects the instance at stack index 1
	/// and returns how many values it pushed: 0 here, since InitStart returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitStart(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::LuaFramework.LuaManager luaManager = (global::LuaFramework.LuaManager)ToLua.CheckObject<global::LuaFramework.LuaManager>(L, 1);
			luaManager.InitStart();
			result = 0;
		}
		catch (Exception e)
		{
			// Converts the C# exception into a Lua error and returns that call's result unchanged,
			// so Lua sees a failure instead of a normal return.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReStart(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::LuaFramework.LuaManager luaManager = (global::LuaFramework.LuaManager)ToLua.CheckObject<global::LuaFramework.LuaManager>(L, 1);
			luaManager.ReStart();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpenToolInLua(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::LuaFramework.LuaManager luaManager = (global::LuaFramework.LuaManager)ToLua.CheckObject<global::LuaFramework.LuaManager>(L, 1);
			luaManager.OpenToolInLua();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int disPose(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::LuaFramework.LuaManager luaManager = (global::LuaFramework.LuaManager)ToLua.CheckObject<global::LuaFramework.LuaManager>(L, 1);
			luaManager.disPose();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DoFile(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two values are required: the instance and the file name. A missing or extra
			// argument throws and ends in the catch below.
			ToLua.CheckArgsCount(L, 2);
			global::LuaFramework.LuaManager luaManager = (global::LuaFramework.LuaManager)ToLua.CheckObject<global::LuaFramework.LuaManager>(L, 1);
			string fileName = ToLua.CheckString(L, 2);
			luaManager.DoFile(fileName);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int collect(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::LuaFramework.LuaManager luaManager = (global::LuaFramework.LuaManager)ToLua.CheckObject<global::LuaFramework.LuaManager>(L, 1);
			luaManager.collect();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DoString(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::LuaFramework.LuaManager luaManager = (global::LuaFramework.LuaManager)ToLua.CheckObject<global::LuaFramework.LuaManager>(L, 1);
			// A non-string at index 2 makes CheckString throw, so DoString is never reached with a
			// bad argument.
			string str = ToLua.CheckString(L, 2);
			luaManager.DoString(str);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CallFunction(IntPtr L)
	{
		int result;
		try
		{
			// No fixed count is checked here. The top index gives the total number of values on
			// the stack, so any number of extra arguments may follow the function name.
			int num = LuaDLL.lua_gettop(L);
			global::LuaFramework.LuaManager luaManager = (global::LuaFramework.LuaManager)ToLua.CheckObject<global::LuaFramework.LuaManager>(L, 1);
			string str = ToLua.CheckString(L, 2);
			// Everything after the instance and the name becomes the argument array. For example,
			// with 5 values on the stack, num - 2 is 3, and those 3 values are read from indices 3
			// to 5.
			object[] args = ToLua.ToParamsObject(L, 3, num - 2);
			object[] array = luaManager.CallFunction(str, args);
			// All results go back as one array value, so the wrapper returns 1 however many
			// results the call produced.
			ToLua.Push(L, (Array)array);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLuaTable(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			global::LuaFramework.LuaManager luaManager = (global::LuaFramework.LuaManager)ToLua.CheckObject<global::LuaFramework.LuaManager>(L, 1);
			string key = ToLua.CheckString(L, 2);
			LuaTable luaTable = luaManager.GetLuaTable(key);
			// The table is pushed through the LuaBaseRef overload, which hands Lua the referenced
			// table itself.
			ToLua.Push(L, (LuaBaseRef)luaTable);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LuaGC(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::LuaFramework.LuaManager luaManager = (global::LuaFramework.LuaManager)ToLua.CheckObject<global::LuaFramework.LuaManager>(L, 1);
			luaManager.LuaGC();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Close(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			global::LuaFramework.LuaManager luaManager = (global::LuaFramework.LuaManager)ToLua.CheckObject<global::LuaFramework.LuaManager>(L, 1);
			luaManager.Close();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so neither side must be a LuaManager. A
			// value that is not a UnityEngine.Object makes the cast throw.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so this uses Unity's overloaded ==
			// instead of plain reference comparison.
			bool b = obj == x;
			// A single boolean is pushed and 1 returned, which is the one result __eq needs.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
