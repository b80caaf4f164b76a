/*
 * Lets Lua scripts call an ItemDataManager, registered with Manager as its base class, through six
 * methods plus equality and string conversion. Each method callback checks the exact argument
 * count, with the manager itself at index 1, converts Lua numbers to int, forwards the call to the
 * manager and pushes back an item, a bool, an int or a dictionary. No state is kept here: every
 * call goes straight to the object Lua passes in, and exceptions become Lua errors.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class LuaFramework_ItemDataManagerWrap
{
	public static void Register(LuaState L)
	{
		// Registering __eq makes Lua's == between two of these objects run op_Equality below.
		L.BeginClass(typeof(LuaFramework.ItemDataManager), typeof(Manager));
		L.RegFunction("GetItemData", GetItemData);
		L.RegFunction("RemoveItemData", RemoveItemData);
		L.RegFunction("SetBagItem", SetBagItem);
		L.RegFunction("GetItemCount", GetItemCount);
		L.RegFunction("GetBagTypeData", GetBagTypeData);
		L.RegFunction("Clear", Clear);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ItemDataManager obj = (LuaFramework.ItemDataManager)ToLua.CheckObject<LuaFramework.ItemDataManager>(L, 1);
			// Lua numbers are doubles, and the cast truncates them toward zero, so an id of 12.8
			// is looked up as 12.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			LuaFramework.ItemData o = obj.GetItemData(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveItemData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ItemDataManager obj = (LuaFramework.ItemDataManager)ToLua.CheckObject<LuaFramework.ItemDataManager>(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The bool returned by the removal is pushed back, so Lua receives one boolean result.
			bool o = obj.RemoveItemData(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBagItem(IntPtr L)
	{
		try
		{
			// Expects three values: the manager, then two ints passed to SetBagItem in that order.
			// Any other count is rejected before anything is read.
			ToLua.CheckArgsCount(L, 3);
			LuaFramework.ItemDataManager obj = (LuaFramework.ItemDataManager)ToLua.CheckObject<LuaFramework.ItemDataManager>(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.SetBagItem(arg0,arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ItemDataManager obj = (LuaFramework.ItemDataManager)ToLua.CheckObject<LuaFramework.ItemDataManager>(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Same truncation as the other int arguments. The count comes back to Lua as an
			// integer.
			System.Int32 o = obj.GetItemCount(arg0);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBagTypeData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ItemDataManager obj = (LuaFramework.ItemDataManager)ToLua.CheckObject<LuaFramework.ItemDataManager>(L, 1);
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			System.Collections.Generic.Dictionary<System.Int32,LuaFramework.ItemData> o = obj.GetBagTypeData(arg0);
			// The dictionary returned by GetBagTypeData goes to Lua through PushSealed as a single
			// object.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			// Only the manager itself is passed. Clear pushes nothing, so the callback returns 0.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ItemDataManager obj = (LuaFramework.ItemDataManager)ToLua.CheckObject<LuaFramework.ItemDataManager>(L, 1);
			obj.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both operands are read without a type check and cast to UnityEngine.Object, so the
			// comparison uses that type's == operator. An operand that is not a UnityEngine.Object
			// makes the cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
