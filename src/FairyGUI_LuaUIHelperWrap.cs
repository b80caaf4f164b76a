/*
 * Exposes FairyGUI.LuaUIHelper to Lua with object as its base. New builds an instance from no
 * arguments, and SetExtension forwards three checked arguments to the static method of the same
 * name. Both callbacks report managed exceptions as Lua errors.
 */
using LuaInterface;

public class FairyGUI_LuaUIHelperWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.LuaUIHelper), typeof(object));
		L.RegFunction("SetExtension", SetExtension);
		L.RegFunction("New", _CreateFairyGUI_LuaUIHelper);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFairyGUI_LuaUIHelper(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				FairyGUI.LuaUIHelper obj = new FairyGUI.LuaUIHelper();
				// The new instance goes through ToLua's PushSealed path instead of the PushObject
				// calls used by the other wrappers.
				LuaInterface.ToLua.PushSealed(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.LuaUIHelper.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetExtension(System.IntPtr L)
	{
		try
		{
			// SetExtension needs exactly three arguments: a string, a value CheckMonoType accepts
			// as a System.Type, and a Lua function. No instance is read because the target method
			// is static.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Type arg1 = LuaInterface.ToLua.CheckMonoType(L, 2);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			FairyGUI.LuaUIHelper.SetExtension(arg0, arg1, arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
