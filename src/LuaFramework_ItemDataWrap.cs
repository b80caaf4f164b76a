/*
 * Binds ItemData for Lua as a class with System.Object as its base. Lua gets a no-argument
 * constructor, the getBaseData method, and four integer fields (uId, nType, nDefId and nCount)
 * that can be read and written as Lua fields. Register maps each Lua name to a static callback.
 * Getters push the current int value, and setters store the number found at index 2. Every
 * callback catches exceptions and reports them as Lua errors, and the field accessors add a
 * nil-index message.
 */
using System;
using LuaInterface;

public class LuaFramework_ItemDataWrap
{
	public static void Register(LuaState L)
	{
		// RegVar binds a getter and a setter for each field, so item.nCount reads through
		// get_nCount and item.nCount = 5 goes through set_nCount.
		L.BeginClass(typeof(LuaFramework.ItemData), typeof(System.Object));
		L.RegFunction("getBaseData", getBaseData);
		L.RegFunction("New", _CreateLuaFramework_ItemData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("uId", get_uId, set_uId);
		L.RegVar("nType", get_nType, set_nType);
		L.RegVar("nDefId", get_nDefId, set_nDefId);
		L.RegVar("nCount", get_nCount, set_nCount);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaFramework_ItemData(IntPtr L)
	{
		try
		{
			// Only the empty call ItemData.New() is accepted. Passing any value, even an explicit
			// nil, raises the count above zero and reaches the throw.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.ItemData obj = new LuaFramework.ItemData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.ItemData.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getBaseData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject verifies that index 1 holds an ItemData, so a call on a different object
			// fails here rather than inside getBaseData.
			LuaFramework.ItemData obj = (LuaFramework.ItemData)ToLua.CheckObject<LuaFramework.ItemData>(L, 1);
			LuaFramework.BaseDataInfo o = obj.getBaseData();
			// The BaseDataInfo returned by getBaseData is pushed as an object that Lua can index
			// further.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uId(IntPtr L)
	{
		// o is kept outside the try so the catch can pass the object read so far, null for a nil
		// self, along with the nil-index message.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ItemData obj = (LuaFramework.ItemData)o;
			System.Int32 ret = obj.uId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nType(IntPtr L)
	{
		object o = null;
		try
		{
			// A nil self leaves o null, so reading nType throws, and the catch reports it as
			// indexing nType on a nil value.
			o = ToLua.ToObject(L, 1);
			LuaFramework.ItemData obj = (LuaFramework.ItemData)o;
			System.Int32 ret = obj.nType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nDefId(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ItemData obj = (LuaFramework.ItemData)o;
			System.Int32 ret = obj.nDefId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nDefId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ItemData obj = (LuaFramework.ItemData)o;
			System.Int32 ret = obj.nCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uId(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ItemData obj = (LuaFramework.ItemData)o;
			// The cast truncates toward zero, so item.uId = -2.5 stores -2.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.uId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nType(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ItemData obj = (LuaFramework.ItemData)o;
			// A non-number at index 2 makes luaL_checknumber raise a Lua error. Otherwise it
			// truncates like uId, so nType = 3.9 stores 3.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.nType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nDefId(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ItemData obj = (LuaFramework.ItemData)o;
			// Same rule as nType: a non-number is rejected and a fraction is dropped before the
			// value is stored into nDefId.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.nDefId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nDefId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nCount(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.ItemData obj = (LuaFramework.ItemData)o;
			// nCount follows the same truncation, so a Lua assignment of 10.99 leaves nCount at
			// 10.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.nCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nCount on a nil value");
		}
	}
}
