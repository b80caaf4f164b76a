/// <summary>
/// Exposes RenderImage to Lua through tolua, so scripts can build one from a GGraph, give it a
/// background, add, remove and switch models, and read its model root and camera. Register builds
/// the Lua class table. Each wrapper then reads its arguments from the Lua stack by position, with
/// the instance at slot 1. It calls the RenderImage member and returns how many values it pushed
/// back. Any managed exception is caught and re-raised as a Lua error.
/// </summary>
public class RenderImageWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass, which open
		// and close the Lua class table for RenderImage.
		L.BeginClass(typeof(RenderImage), typeof(object));
		L.RegFunction("Dispose", new LuaInterface.LuaCSFunction(Dispose));
		L.RegFunction("SetBackground", new LuaInterface.LuaCSFunction(SetBackground));
		L.RegFunction("AddModelAt", new LuaInterface.LuaCSFunction(AddModelAt));
		L.RegFunction("RemoveModelAt", new LuaInterface.LuaCSFunction(RemoveModelAt));
		L.RegFunction("SetModelState", new LuaInterface.LuaCSFunction(SetModelState));
		// The constructor wrapper is registered under the name New, so Lua creates instances with
		// RenderImage.New(graph).
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateRenderImage));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Passing null as the setter makes modelRoot and camera read-only from Lua.
		L.RegVar("modelRoot", new LuaInterface.LuaCSFunction(get_modelRoot), null);
		L.RegVar("camera", new LuaInterface.LuaCSFunction(get_camera), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateRenderImage(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments on the stack. Only exactly one, the GGraph,
			// is accepted, and any other count raises a Lua error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				FairyGUI.GGraph arg0 = (FairyGUI.GGraph)LuaInterface.ToLua.CheckObject<FairyGUI.GGraph>(L, 1);
				RenderImage obj = new RenderImage(arg0);
				// Returns 1 because exactly one value, the new object, is left on the Lua stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: RenderImage.New");
			}
		}
		catch (System.Exception e)
		{
			// Turns any managed exception into a Lua error instead of letting it escape the
			// callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required: the instance itself, as in img:Dispose().
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			RenderImage obj = (RenderImage)LuaInterface.ToLua.CheckObject<RenderImage>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBackground(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count, including self. A count of 2 passes one
			// GObject and 3 passes two, so img:SetBackground(a, b) has a count of 3.
			if (count == 2)
			{
				RenderImage obj = (RenderImage)LuaInterface.ToLua.CheckObject<RenderImage>(L, 1);
				FairyGUI.GObject arg0 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 2);
				obj.SetBackground(arg0);
				return 0;
			}
			else if (count == 3)
			{
				RenderImage obj = (RenderImage)LuaInterface.ToLua.CheckObject<RenderImage>(L, 1);
				FairyGUI.GObject arg0 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 2);
				FairyGUI.GObject arg1 = (FairyGUI.GObject)LuaInterface.ToLua.CheckObject<FairyGUI.GObject>(L, 3);
				obj.SetBackground(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: RenderImage.SetBackground");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddModelAt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			RenderImage obj = (RenderImage)LuaInterface.ToLua.CheckObject<RenderImage>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The Lua number is cast to int, which truncates toward zero, so 1.9 becomes 1.
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.GameObject o = obj.AddModelAt(arg0, arg1);
			// The GameObject returned by AddModelAt is the single result handed back to Lua.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveModelAt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			RenderImage obj = (RenderImage)LuaInterface.ToLua.CheckObject<RenderImage>(L, 1);
			// The index is truncated to int the same way as in AddModelAt, so 2.7 becomes 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveModelAt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetModelState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			RenderImage obj = (RenderImage)LuaInterface.ToLua.CheckObject<RenderImage>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetModelState(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_modelRoot(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass the raw self value to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			// ToObject does no type check. A nil self leaves o null, and the property read then
			// throws into the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			RenderImage obj = (RenderImage)o;
			UnityEngine.Transform ret = obj.modelRoot;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index modelRoot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_camera(System.IntPtr L)
	{
		object o = null;

		try
		{
			// The camera is pushed with PushSealed, while modelRoot uses Push.
			o = LuaInterface.ToLua.ToObject(L, 1);
			RenderImage obj = (RenderImage)o;
			UnityEngine.Camera ret = obj.camera;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index camera on a nil value");
		}
	}
}
