/// <summary>
/// Exposes the ShaderColorController_Show component to Lua via tolua: Register declares it as a
/// MonoBehaviour subclass and binds SetFresnelScale, __eq and __tostring, reusing delegates cached
/// in static fields. Each callback reads arguments from the Lua stack, calls into C#, returns the
/// count of pushed results, and turns exceptions into Lua errors.
/// </summary>
public class LuaFramework_ShaderColorController_ShowWrap
{
	private static LuaInterface.LuaCSFunction s_SetFresnelScale;
	private static LuaInterface.LuaCSFunction s_op_Equality;
	private static LuaInterface.LuaCSFunction s_op_ToString;

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ShaderColorController_Show), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetFresnelScale", s_SetFresnelScale ?? (s_SetFresnelScale = SetFresnelScale));
		L.RegFunction("__eq", s_op_Equality ?? (s_op_Equality = op_Equality));
		L.RegFunction("__tostring", s_op_ToString ?? (s_op_ToString = LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFresnelScale(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ShaderColorController_Show obj = (LuaFramework.ShaderColorController_Show)LuaInterface.ToLua.CheckObject<LuaFramework.ShaderColorController_Show>(L, 1);
			// The cast truncates the Lua number toward zero, so 2.7 becomes 2.
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetFresnelScale(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == applies, so a destroyed component compares equal to nil.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
