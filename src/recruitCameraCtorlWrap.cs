/// <summary>
/// Exposes the recruitCameraCtorl component to Lua through tolua, so scripts can run its Awake,
/// start a tween move, add to or clear its pool dictionary, and read or write its wayPoints array
/// and wayPointsIndex. Register builds the Lua class table and maps Lua equality to Unity's object
/// comparison. Each wrapper takes the instance from stack slot 1 and the remaining arguments in
/// order. It then forwards to the component and returns the number of values it pushed. Managed
/// exceptions are caught and re-raised as Lua errors.
/// </summary>
public class recruitCameraCtorlWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Declaring UnityEngine.MonoBehaviour as the base type links this class table to that
		// type's Lua binding.
		L.BeginClass(typeof(recruitCameraCtorl), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Awake", new LuaInterface.LuaCSFunction(Awake));
		L.RegFunction("DoiTweenMoveTo", new LuaInterface.LuaCSFunction(DoiTweenMoveTo));
		L.RegFunction("AddRecruitObjectPoolDic", new LuaInterface.LuaCSFunction(AddRecruitObjectPoolDic));
		L.RegFunction("ClearRecruitObjectPoolDic", new LuaInterface.LuaCSFunction(ClearRecruitObjectPoolDic));
		// __eq is mapped to op_Equality, so Lua == between two instances uses Unity's Object
		// comparison rather than reference identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Both wayPoints and wayPointsIndex have a getter and a setter, so Lua can read and assign
		// them.
		L.RegVar("wayPoints", new LuaInterface.LuaCSFunction(get_wayPoints), new LuaInterface.LuaCSFunction(set_wayPoints));
		L.RegVar("wayPointsIndex", new LuaInterface.LuaCSFunction(get_wayPointsIndex), new LuaInterface.LuaCSFunction(set_wayPointsIndex));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Awake(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required, the instance, which lets Lua call Awake
			// explicitly.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			recruitCameraCtorl obj = (recruitCameraCtorl)LuaInterface.ToLua.CheckObject<recruitCameraCtorl>(L, 1);
			obj.Awake();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DoiTweenMoveTo(System.IntPtr L)
	{
		try
		{
			// Four stack slots are required, in order: the instance, two numbers truncated to int,
			// and a string.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			recruitCameraCtorl obj = (recruitCameraCtorl)LuaInterface.ToLua.CheckObject<recruitCameraCtorl>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			obj.DoiTweenMoveTo(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddRecruitObjectPoolDic(System.IntPtr L)
	{
		try
		{
			// Three stack slots are required: the instance followed by two strings.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			recruitCameraCtorl obj = (recruitCameraCtorl)LuaInterface.ToLua.CheckObject<recruitCameraCtorl>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.AddRecruitObjectPoolDic(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearRecruitObjectPoolDic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			recruitCameraCtorl obj = (recruitCameraCtorl)LuaInterface.ToLua.CheckObject<recruitCameraCtorl>(L, 1);
			obj.ClearRecruitObjectPoolDic();
			return 0;
		}
		catch(System.Exception e)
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
			// ToObject does no type check, so a value that is not a UnityEngine.Object makes this
			// cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null, so a destroyed
			// component compares equal to nil.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_wayPoints(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			recruitCameraCtorl obj = (recruitCameraCtorl)o;
			UnityEngine.Transform[] ret = obj.wayPoints;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// The getter and setter for wayPoints share the same nil-index message, so a nil self
			// reads the same whichever one failed.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index wayPoints on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_wayPointsIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			recruitCameraCtorl obj = (recruitCameraCtorl)o;
			int ret = obj.wayPointsIndex;
			// The index is pushed as a Lua integer, not a float.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index wayPointsIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_wayPoints(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			recruitCameraCtorl obj = (recruitCameraCtorl)o;
			// CheckObjectArray requires argument 2 to convert to a Transform array, and the
			// assignment replaces the whole field.
			UnityEngine.Transform[] arg0 = LuaInterface.ToLua.CheckObjectArray<UnityEngine.Transform>(L, 2);
			obj.wayPoints = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index wayPoints on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_wayPointsIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			recruitCameraCtorl obj = (recruitCameraCtorl)o;
			// A fractional Lua number is truncated toward zero before it is stored, so 2.5 becomes
			// 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.wayPointsIndex = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index wayPointsIndex on a nil value");
		}
	}
}
