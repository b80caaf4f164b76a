/*
 * Exposes FairyGUI.DragDropManagerCom to Lua. Register declares the class and maps Lua names to
 * static callbacks. Each callback reads its arguments from the Lua stack, calls the matching C#
 * member, pushes any result and returns how many values it pushed. Every callback catches
 * exceptions and turns them into Lua errors through toluaL_exception.
 */
using System;
using LuaInterface;

public class FairyGUI_DragDropManagerComWrap
{
	/// <summary>
	/// Delegate cache: each field is assigned on the first Register call, so later calls reuse the
	/// same delegate instances instead of creating new ones.
	/// </summary>
	private static LuaInterface.LuaCSFunction startDragFunction;
	private static LuaInterface.LuaCSFunction setAgentFunction;
	private static LuaInterface.LuaCSFunction cancelFunction;
	private static LuaInterface.LuaCSFunction createFunction;
	private static LuaInterface.LuaCSFunction toStringFunction;
	private static LuaInterface.LuaCSFunction getInstFunction;
	private static LuaInterface.LuaCSFunction getDragAgentFunction;
	private static LuaInterface.LuaCSFunction getDraggingFunction;

	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.DragDropManagerCom), typeof(System.Object));
		L.RegFunction("StartDrag", startDragFunction ?? (startDragFunction = StartDrag));
		L.RegFunction("SetAgent", setAgentFunction ?? (setAgentFunction = SetAgent));
		L.RegFunction("Cancel", cancelFunction ?? (cancelFunction = Cancel));
		L.RegFunction("New", createFunction ?? (createFunction = _CreateFairyGUI_DragDropManagerCom));
		L.RegFunction("__tostring", toStringFunction ?? (toStringFunction = LuaInterface.ToLua.op_ToString));
		// A null setter makes these properties read-only from Lua. inst is read statically, while
		// dragAgent and dragging read the instance at stack index 1.
		L.RegVar("inst", getInstFunction ?? (getInstFunction = get_inst), null);
		L.RegVar("dragAgent", getDragAgentFunction ?? (getDragAgentFunction = get_dragAgent), null);
		L.RegVar("dragging", getDraggingFunction ?? (getDraggingFunction = get_dragging), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateFairyGUI_DragDropManagerCom(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the parameterless constructor is bound; any argument makes New raise a Lua
			// error.
			if (count == 0)
			{
				FairyGUI.DragDropManagerCom obj = new FairyGUI.DragDropManagerCom();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.DragDropManagerCom.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StartDrag(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by stack size, with self at index 1. Three values call
			// StartDrag with -1 as the last argument, and four values pass the Lua number cast to
			// int, so 2.7 becomes 2.
			if (count == 3)
			{
				FairyGUI.DragDropManagerCom obj = (FairyGUI.DragDropManagerCom)ToLua.CheckObject<FairyGUI.DragDropManagerCom>(L, 1);
				FairyGUI.GObject arg0 = (FairyGUI.GObject)ToLua.CheckObject<FairyGUI.GObject>(L, 2);
				// ToVarObject accepts any Lua value here, so the second argument is not
				// type-checked.
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				obj.StartDrag(arg0, arg1, -1);
				return 0;
			}
			else if (count == 4)
			{
				FairyGUI.DragDropManagerCom obj = (FairyGUI.DragDropManagerCom)ToLua.CheckObject<FairyGUI.DragDropManagerCom>(L, 1);
				FairyGUI.GObject arg0 = (FairyGUI.GObject)ToLua.CheckObject<FairyGUI.GObject>(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
				obj.StartDrag(arg0, arg1, arg2);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: FairyGUI.DragDropManagerCom.StartDrag");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetAgent(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: self and the agent component.
			ToLua.CheckArgsCount(L, 2);
			FairyGUI.DragDropManagerCom obj = (FairyGUI.DragDropManagerCom)ToLua.CheckObject<FairyGUI.DragDropManagerCom>(L, 1);
			FairyGUI.GComponent arg0 = (FairyGUI.GComponent)ToLua.CheckObject<FairyGUI.GComponent>(L, 2);
			obj.SetAgent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Cancel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FairyGUI.DragDropManagerCom obj = (FairyGUI.DragDropManagerCom)ToLua.CheckObject<FairyGUI.DragDropManagerCom>(L, 1);
			obj.Cancel();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_inst(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, FairyGUI.DragDropManagerCom.inst);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dragAgent(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check, so a nil self leaves o null and the next member access
			// throws. The catch then passes o to toluaL_exception with the nil-index message.
			o = ToLua.ToObject(L, 1);
			FairyGUI.DragDropManagerCom obj = (FairyGUI.DragDropManagerCom)o;
			FairyGUI.GComponent ret = obj.dragAgent;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dragAgent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dragging(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FairyGUI.DragDropManagerCom obj = (FairyGUI.DragDropManagerCom)o;
			bool ret = obj.dragging;
			// The C# bool is pushed as a native Lua boolean rather than as a wrapped object.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dragging on a nil value");
		}
	}
}
