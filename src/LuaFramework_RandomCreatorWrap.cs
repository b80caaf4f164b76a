/// <summary>
/// Exposes LuaFramework.RandomCreator to Lua scripts through tolua bindings. Register opens a Lua
/// class for the type and creates one delegate per callback the first time it runs. It binds them
/// as the methods GetZ1 to GetZ4, GetRandom and SetStartSeed, the constructor New, a __tostring
/// handler and a read-only Instance property. Each callback reads its arguments from the Lua stack
/// by position, with the RandomCreator object at index 1, then calls the matching C# member, pushes
/// any result and returns how many values it pushed. Any exception thrown inside a callback is
/// passed to toluaL_exception and surfaces as a Lua error instead of escaping into native code.
/// </summary>
public class LuaFramework_RandomCreatorWrap
{
	/// <summary>
	/// The delegates are cached in static fields, so repeated Register calls reuse the same
	/// instances and each delegate stays referenced after it has been handed to Lua.
	/// </summary>
	private static LuaInterface.LuaCSFunction getZ1Function;
	private static LuaInterface.LuaCSFunction getZ2Function;
	private static LuaInterface.LuaCSFunction getZ3Function;
	private static LuaInterface.LuaCSFunction getZ4Function;
	private static LuaInterface.LuaCSFunction getRandomFunction;
	private static LuaInterface.LuaCSFunction setStartSeedFunction;
	private static LuaInterface.LuaCSFunction createFunction;
	private static LuaInterface.LuaCSFunction toStringFunction;
	private static LuaInterface.LuaCSFunction getInstanceFunction;

	public LuaFramework_RandomCreatorWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class table. The RegFunction and RegVar calls below attach to it until
		// EndClass closes it, so they must stay between these two calls.
		L.BeginClass(typeof(LuaFramework.RandomCreator), typeof(object), null);

		if (getZ1Function == null)
		{
			getZ1Function = new LuaInterface.LuaCSFunction(GetZ1);
		}
		L.RegFunction("GetZ1", getZ1Function);

		if (getZ2Function == null)
		{
			getZ2Function = new LuaInterface.LuaCSFunction(GetZ2);
		}
		L.RegFunction("GetZ2", getZ2Function);

		if (getZ3Function == null)
		{
			getZ3Function = new LuaInterface.LuaCSFunction(GetZ3);
		}
		L.RegFunction("GetZ3", getZ3Function);

		if (getZ4Function == null)
		{
			getZ4Function = new LuaInterface.LuaCSFunction(GetZ4);
		}
		L.RegFunction("GetZ4", getZ4Function);

		if (getRandomFunction == null)
		{
			getRandomFunction = new LuaInterface.LuaCSFunction(GetRandom);
		}
		L.RegFunction("GetRandom", getRandomFunction);

		if (setStartSeedFunction == null)
		{
			setStartSeedFunction = new LuaInterface.LuaCSFunction(SetStartSeed);
		}
		L.RegFunction("SetStartSeed", setStartSeedFunction);

		if (createFunction == null)
		{
			createFunction = new LuaInterface.LuaCSFunction(_CreateLuaFramework_RandomCreator);
		}
		L.RegFunction("New", createFunction);

		if (toStringFunction == null)
		{
			toStringFunction = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString);
		}
		L.RegFunction("__tostring", toStringFunction);

		if (getInstanceFunction == null)
		{
			getInstanceFunction = new LuaInterface.LuaCSFunction(get_Instance);
		}
		// Passing null as the setter makes Instance read-only from Lua.
		L.RegVar("Instance", getInstanceFunction, null);

		L.EndClass();
	}

	/// <summary>
	/// Marks the method as callable from native code, which ahead-of-time compiled platforms
	/// require for static callbacks.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateLuaFramework_RandomCreator(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count. Only a call with no arguments, such as
			// RandomCreator.New(), builds an object; any other count raises a Lua error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				LuaFramework.RandomCreator obj = new LuaFramework.RandomCreator();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.RandomCreator.New");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetZ1(System.IntPtr L)
	{
		try
		{
			// An argument count of one means only self, so Lua must call this with colon syntax,
			// as in obj:GetZ1(); GetZ2 to GetZ4 follow the same pattern.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.RandomCreator obj = (LuaFramework.RandomCreator)LuaInterface.ToLua.CheckObject<LuaFramework.RandomCreator>(L, 1);
			ulong result = obj.GetZ1();
			// The result goes through the 64-bit push helper because a Lua number, which is a
			// double, cannot hold every ulong value exactly.
			LuaInterface.LuaDLL.tolua_pushuint64(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetZ2(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.RandomCreator obj = (LuaFramework.RandomCreator)LuaInterface.ToLua.CheckObject<LuaFramework.RandomCreator>(L, 1);
			ulong result = obj.GetZ2();
			LuaInterface.LuaDLL.tolua_pushuint64(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetZ3(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.RandomCreator obj = (LuaFramework.RandomCreator)LuaInterface.ToLua.CheckObject<LuaFramework.RandomCreator>(L, 1);
			ulong result = obj.GetZ3();
			LuaInterface.LuaDLL.tolua_pushuint64(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetZ4(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.RandomCreator obj = (LuaFramework.RandomCreator)LuaInterface.ToLua.CheckObject<LuaFramework.RandomCreator>(L, 1);
			ulong result = obj.GetZ4();
			LuaInterface.LuaDLL.tolua_pushuint64(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRandom(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.RandomCreator obj = (LuaFramework.RandomCreator)LuaInterface.ToLua.CheckObject<LuaFramework.RandomCreator>(L, 1);
			// luaL_checknumber returns a double, and the cast to uint drops the fraction, so a Lua
			// argument of 7.9 reaches GetRandom as 7.
			uint range = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int result = obj.GetRandom(range);
			LuaInterface.LuaDLL.lua_pushinteger(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SetStartSeed(System.IntPtr L)
	{
		try
		{
			// Expects five stack slots: the object at index 1, then the seed words z1 to z4 at
			// indexes 2 to 5, each read as a 64-bit unsigned value.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			LuaFramework.RandomCreator obj = (LuaFramework.RandomCreator)LuaInterface.ToLua.CheckObject<LuaFramework.RandomCreator>(L, 1);
			ulong z1 = LuaInterface.LuaDLL.tolua_checkuint64(L, 2);
			ulong z2 = LuaInterface.LuaDLL.tolua_checkuint64(L, 3);
			ulong z3 = LuaInterface.LuaDLL.tolua_checkuint64(L, 4);
			ulong z4 = LuaInterface.LuaDLL.tolua_checkuint64(L, 5);
			obj.SetStartSeed(z1, z2, z3, z4);
			// Returns 0 because nothing is pushed back to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		try
		{
			// Takes no arguments from the stack and pushes whatever the static Instance property
			// returns.
			LuaInterface.ToLua.PushObject(L, LuaFramework.RandomCreator.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
