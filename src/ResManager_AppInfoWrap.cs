/*
 * Binds ResManager.AppInfo to Lua. Register sets up a no-argument constructor, a CopyFrom method
 * and five read-write fields, and the remaining methods are the native callbacks behind them. Each
 * callback reads Lua stack slots, converts them, works on the object and returns how many values
 * it pushed. Each catch turns an exception into a Lua error. curLanguage carries values of type
 * ResManager.LanguageType, and ResManager_LanguageTypeWrap registers the Lua binding for that
 * enum.
 */
using System;
using LuaInterface;
 
public class ResManager_AppInfoWrap
{
	public static void Register(LuaState L)
	{
		// The nested type ResManager.AppInfo is registered with System.Object as its base, and
		// each member below attaches to it until EndClass.
		L.BeginClass(typeof(ResManager.AppInfo), typeof(System.Object));
		L.RegFunction("CopyFrom", CopyFrom);
		L.RegFunction("New", _CreateResManager_AppInfo);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("appVersion", get_appVersion, set_appVersion);
		L.RegVar("assetTotalHash", get_assetTotalHash, set_assetTotalHash);
		L.RegVar("curLevel", get_curLevel, set_curLevel);
		L.RegVar("curLanguage", get_curLanguage, set_curLanguage);
		L.RegVar("updateNotice", get_updateNotice, set_updateNotice);
		L.EndClass();
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateResManager_AppInfo(System.IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
 
			// Only a bare AppInfo.New() builds an object; passing any argument makes the call fail
			// with the throw below.
			if (count == 0)
			{
				ResManager.AppInfo obj = new ResManager.AppInfo();
				ToLua.PushObject(L, obj);
				return 1;
			}
 
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ResManager.AppInfo.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CopyFrom(System.IntPtr L)
	{
		try
		{
			// Two slots are needed, the receiver and the source, as in a:CopyFrom(b). CheckObject
			// raises a Lua error unless each slot holds an AppInfo.
			ToLua.CheckArgsCount(L, 2);
			ResManager.AppInfo obj = (ResManager.AppInfo)ToLua.CheckObject<ResManager.AppInfo>(L, 1);
			ResManager.AppInfo arg0 = (ResManager.AppInfo)ToLua.CheckObject<ResManager.AppInfo>(L, 2);
			// obj comes from slot 1 and arg0 from slot 2, so a:CopyFrom(b) calls CopyFrom on a
			// with b as its argument.
			obj.CopyFrom(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_appVersion(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			// ToObject takes slot 1 without a type check. A nil receiver fails on the field read
			// and ends in the catch with a message naming appVersion.
			o = ToLua.ToObject(L, 1);
			ResManager.AppInfo obj = (ResManager.AppInfo)o;
			string ret = obj.appVersion;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index appVersion on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_assetTotalHash(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			ResManager.AppInfo obj = (ResManager.AppInfo)o;
			string ret = obj.assetTotalHash;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetTotalHash on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_curLevel(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			ResManager.AppInfo obj = (ResManager.AppInfo)o;
			int ret = obj.curLevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index curLevel on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_curLanguage(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			ResManager.AppInfo obj = (ResManager.AppInfo)o;
			ResManager.LanguageType ret = obj.curLanguage;
			// The enum goes through ToLua.Push, the same call the LanguageType getters use, so Lua
			// receives the same kind of value they produce.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index curLanguage on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_updateNotice(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			ResManager.AppInfo obj = (ResManager.AppInfo)o;
			string ret = obj.updateNotice;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index updateNotice on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_appVersion(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			ResManager.AppInfo obj = (ResManager.AppInfo)o;
			// CheckString checks slot 2 before the assignment, so a failed check leaves appVersion
			// unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			obj.appVersion = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index appVersion on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_assetTotalHash(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			ResManager.AppInfo obj = (ResManager.AppInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.assetTotalHash = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetTotalHash on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_curLevel(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			ResManager.AppInfo obj = (ResManager.AppInfo)o;
			// The double from luaL_checknumber is truncated toward zero, so setting curLevel to
			// 3.7 stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.curLevel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index curLevel on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_curLanguage(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			ResManager.AppInfo obj = (ResManager.AppInfo)o;
			// CheckObject with the enum type raises a Lua error unless slot 2 holds a LanguageType
			// value, such as one read from the enum's getters or from curLanguage itself.
			ResManager.LanguageType arg0 = (ResManager.LanguageType)ToLua.CheckObject(L, 2, typeof(ResManager.LanguageType));
			obj.curLanguage = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index curLanguage on a nil value");
		}
	}
 
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_updateNotice(System.IntPtr L)
	{
		object o = null;
 
		try
		{
			o = ToLua.ToObject(L, 1);
			ResManager.AppInfo obj = (ResManager.AppInfo)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.updateNotice = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index updateNotice on a nil value");
		}
	}
}
