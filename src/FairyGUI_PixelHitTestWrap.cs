/// <summary>
/// Exposes FairyGUI.PixelHitTest to Lua, registered with System.Object as its base. Register binds
/// the constructor, SetEnabled, HitTest and four read/write fields to the static callbacks below.
/// Each callback reads its arguments from the Lua stack, with the object at index 1, and calls the
/// C# member. It pushes any results and returns the number pushed, which Lua takes as the count of
/// return values. Exceptions are caught in every callback and passed to toluaL_exception. The
/// integer offsets and float scales follow the same getter/setter pattern, differing only in the
/// push and cast they use.
/// </summary>
public class FairyGUI_PixelHitTestWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every binding between BeginClass and EndClass belongs to this class.
		L.BeginClass(typeof(FairyGUI.PixelHitTest), typeof(System.Object));
		L.RegFunction("SetEnabled", SetEnabled);
		L.RegFunction("HitTest", HitTest);
		L.RegFunction("New", _CreateFairyGUI_PixelHitTest);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// offsetX and offsetY are bound as integers, while scaleX and scaleY are bound as floats.
		L.RegVar("offsetX", get_offsetX, set_offsetX);
		L.RegVar("offsetY", get_offsetY, set_offsetY);
		L.RegVar("scaleX", get_scaleX, set_scaleX);
		L.RegVar("scaleY", get_scaleY, set_scaleY);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFairyGUI_PixelHitTest(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The constructor needs exactly three arguments, the data object and two numbers; any
			// other count goes to the error branch.
			if (count == 3)
			{
				FairyGUI.PixelHitTestData arg0 = (FairyGUI.PixelHitTestData)LuaInterface.ToLua.CheckObject<FairyGUI.PixelHitTestData>(L, 1);
				// A C# cast from double to int truncates toward zero, so 3.7 becomes 3 and -3.7
				// becomes -3.
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				FairyGUI.PixelHitTest obj = new FairyGUI.PixelHitTest(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// This message is what Lua code receives when New is called with the wrong number
				// of arguments.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.PixelHitTest.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEnabled(System.IntPtr L)
	{
		try
		{
			// Two slots are expected, self plus the flag, as in obj:SetEnabled(false).
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.PixelHitTest obj = (FairyGUI.PixelHitTest)LuaInterface.ToLua.CheckObject<FairyGUI.PixelHitTest>(L, 1);
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetEnabled(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int HitTest(System.IntPtr L)
	{
		try
		{
			// Three slots are expected: self, the container and a Vector2 point.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FairyGUI.PixelHitTest obj = (FairyGUI.PixelHitTest)LuaInterface.ToLua.CheckObject<FairyGUI.PixelHitTest>(L, 1);
			FairyGUI.Container arg0 = (FairyGUI.Container)LuaInterface.ToLua.CheckObject<FairyGUI.Container>(L, 2);
			// UnityEngine.Vector2 is a struct, so the C# side works on its own copy of the Lua
			// value.
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			// The point is passed by ref, so any change the hit test makes lands only in the local
			// copy arg1.
			bool o = obj.HitTest(arg0, ref arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// Pushing arg1 after the boolean is the only way the ref result reaches Lua, as in
			// local hit, pt = obj:HitTest(c, v).
			LuaInterface.ToLua.Push(L, arg1);
			// Two values were pushed, the boolean first and then the point, so Lua receives two
			// return values.
			return 2;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_offsetX(System.IntPtr L)
	{
		object o = null;

		try
		{
			// The cast that follows throws if slot 1 is null or another type, and the catch
			// reports that case with o and the offsetX message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PixelHitTest obj = (FairyGUI.PixelHitTest)o;
			int ret = obj.offsetX;
			// offsetX is an int, so it is pushed with lua_pushinteger instead of lua_pushnumber.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_offsetY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PixelHitTest obj = (FairyGUI.PixelHitTest)o;
			int ret = obj.offsetY;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scaleX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PixelHitTest obj = (FairyGUI.PixelHitTest)o;
			float ret = obj.scaleX;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_scaleY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PixelHitTest obj = (FairyGUI.PixelHitTest)o;
			float ret = obj.scaleY;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_offsetX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PixelHitTest obj = (FairyGUI.PixelHitTest)o;
			// Fractional values are truncated toward zero when stored in the int field, so 2.9
			// sets offsetX to 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.offsetX = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_offsetY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PixelHitTest obj = (FairyGUI.PixelHitTest)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.offsetY = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scaleX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PixelHitTest obj = (FairyGUI.PixelHitTest)o;
			// The incoming double is narrowed to float before it is stored in scaleX.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.scaleX = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_scaleY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.PixelHitTest obj = (FairyGUI.PixelHitTest)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.scaleY = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleY on a nil value");
		}
	}
}
