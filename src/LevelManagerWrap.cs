/*
 * Exposes the LevelManager type to Lua scripts through the ToLua binding library. Register builds
 * the Lua class table, and each private static method is a native-callable entry point that reads
 * its arguments from the Lua stack. It then calls the matching LevelManager member and pushes any
 * result back. Each method returns the count of values it pushed. Every delegate handed to Lua is
 * created once, cached in a static field and reused on later Register calls.
 */
using System;
using LuaInterface;

public class LevelManagerWrap
{
	/// <summary>
	/// Each cached delegate is kept in a static field so the same instance is reused on later
	/// registrations and stays referenced while native Lua code holds a pointer to it; a collected
	/// delegate would leave Lua calling a dead callback.
	/// </summary>
	private static LuaCSFunction loadLevelFunction;
	private static LuaCSFunction preLoadLoadingUiObjFunction;
	private static LuaCSFunction addLevelFunction;
	private static LuaCSFunction getSceneNameFunction;
	private static LuaCSFunction setToProgressFunction;
	private static LuaCSFunction updateFunction;
	private static LuaCSFunction doLuaStringFunction;
	private static LuaCSFunction unDoLoadingFunction;
	private static LuaCSFunction unDoLoadingHandlerFunction;
	private static LuaCSFunction loadGameRequireFunction;
	private static LuaCSFunction equalityFunction;
	private static LuaCSFunction toStringFunction;
	private static LuaCSFunction getCurrentMapIDFunction;
	private static LuaCSFunction setCurrentMapIDFunction;
	private static LuaCSFunction getToPercentFunction;
	private static LuaCSFunction setToPercentFunction;
	private static LuaCSFunction getTempoFunction;
	private static LuaCSFunction setTempoFunction;

	/// <summary>
	/// Must run once per LuaState before scripts touch LevelManager; the null-coalescing pattern on
	/// each line creates a delegate only on the first call.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class table with Manager as the base type, so members not found here are
		// looked up through Manager's registration; EndClass below closes this scope and must
		// follow it.
		L.BeginClass(typeof(LevelManager), typeof(Manager));
		L.RegFunction("LoadLevel", (loadLevelFunction != null) ? loadLevelFunction : (loadLevelFunction = new LuaCSFunction(LevelManagerWrap.LoadLevel)));
		L.RegFunction("preLoadLoadingUiObj", (preLoadLoadingUiObjFunction != null) ? preLoadLoadingUiObjFunction : (preLoadLoadingUiObjFunction = new LuaCSFunction(LevelManagerWrap.preLoadLoadingUiObj)));
		L.RegFunction("AddLevel", (addLevelFunction != null) ? addLevelFunction : (addLevelFunction = new LuaCSFunction(LevelManagerWrap.AddLevel)));
		L.RegFunction("GetSceneName", (getSceneNameFunction != null) ? getSceneNameFunction : (getSceneNameFunction = new LuaCSFunction(LevelManagerWrap.GetSceneName)));
		L.RegFunction("SetToProgress", (setToProgressFunction != null) ? setToProgressFunction : (setToProgressFunction = new LuaCSFunction(LevelManagerWrap.SetToProgress)));
		L.RegFunction("Update", (updateFunction != null) ? updateFunction : (updateFunction = new LuaCSFunction(LevelManagerWrap.Update)));
		L.RegFunction("DoLuaString", (doLuaStringFunction != null) ? doLuaStringFunction : (doLuaStringFunction = new LuaCSFunction(LevelManagerWrap.DoLuaString)));
		L.RegFunction("UnDoLoading", (unDoLoadingFunction != null) ? unDoLoadingFunction : (unDoLoadingFunction = new LuaCSFunction(LevelManagerWrap.UnDoLoading)));
		L.RegFunction("UnDoLoadingHandler", (unDoLoadingHandlerFunction != null) ? unDoLoadingHandlerFunction : (unDoLoadingHandlerFunction = new LuaCSFunction(LevelManagerWrap.UnDoLoadingHandler)));
		L.RegFunction("LoadGameRequire", (loadGameRequireFunction != null) ? loadGameRequireFunction : (loadGameRequireFunction = new LuaCSFunction(LevelManagerWrap.LoadGameRequire)));
		// Lua's == on two LevelManager userdata is routed to op_Equality, which compares them as
		// Unity objects rather than by userdata identity.
		L.RegFunction("__eq", (equalityFunction != null) ? equalityFunction : (equalityFunction = new LuaCSFunction(LevelManagerWrap.op_Equality)));
		L.RegFunction("__tostring", (toStringFunction != null) ? toStringFunction : (toStringFunction = new LuaCSFunction(ToLua.op_ToString)));
		// RegVar pairs a getter with a setter, so Lua reads and writes currentMapID, toPercent and
		// m_tempo as plain fields while each access calls into C#.
		L.RegVar("currentMapID", (getCurrentMapIDFunction != null) ? getCurrentMapIDFunction : (getCurrentMapIDFunction = new LuaCSFunction(LevelManagerWrap.get_currentMapID)), (setCurrentMapIDFunction != null) ? setCurrentMapIDFunction : (setCurrentMapIDFunction = new LuaCSFunction(LevelManagerWrap.set_currentMapID)));
		L.RegVar("toPercent", (getToPercentFunction != null) ? getToPercentFunction : (getToPercentFunction = new LuaCSFunction(LevelManagerWrap.get_toPercent)), (setToPercentFunction != null) ? setToPercentFunction : (setToPercentFunction = new LuaCSFunction(LevelManagerWrap.set_toPercent)));
		L.RegVar("m_tempo", (getTempoFunction != null) ? getTempoFunction : (getTempoFunction = new LuaCSFunction(LevelManagerWrap.get_m_tempo)), (setTempoFunction != null) ? setTempoFunction : (setTempoFunction = new LuaCSFunction(LevelManagerWrap.set_m_tempo)));
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a native callback, which ahead-of-time compiled platforms need
	/// before it can be passed to Lua as a function pointer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadLevel(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the receiver at stack index 1 (a colon call such as
			// mgr:LoadLevel(id, fn, true)), so four means three real arguments.
			ToLua.CheckArgsCount(L, 4);
			LevelManager levelManager = (LevelManager)ToLua.CheckObject<LevelManager>(L, 1);
			// The Lua number arrives as a double and the cast truncates toward zero, so a script
			// passing 3.9 loads map 3.
			int mapID = (int)LuaDLL.luaL_checknumber(L, 2);
			// Argument 3 must be a Lua function; the LuaFunction wrapper is handed to LevelManager
			// as stored, and that type decides when to invoke it.
			LuaFunction function = ToLua.CheckLuaFunction(L, 3);
			bool direct = LuaDLL.luaL_checkboolean(L, 4);
			levelManager.LoadLevel(mapID, function, direct);
			// Zero tells Lua that nothing was pushed, so the Lua call yields no values.
			result = 0;
		}
		catch (Exception exception)
		{
			// Any failure, including a bad argument count or type, is turned into a Lua error here
			// instead of letting a managed exception cross into native code.
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int preLoadLoadingUiObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LevelManager levelManager = (LevelManager)ToLua.CheckObject<LevelManager>(L, 1);
			FairyGUI.GComponent o = levelManager.preLoadLoadingUiObj();
			// The GComponent is pushed as userdata, and one pushed value is reported on the next
			// line.
			ToLua.PushObject(L, o);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddLevel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LevelManager levelManager = (LevelManager)ToLua.CheckObject<LevelManager>(L, 1);
			int mapId = (int)LuaDLL.luaL_checknumber(L, 2);
			levelManager.AddLevel(mapId);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSceneName(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LevelManager levelManager = (LevelManager)ToLua.CheckObject<LevelManager>(L, 1);
			string sceneName = levelManager.GetSceneName();
			// The C# string is pushed as a Lua string; the next line reports that one value is
			// returned.
			LuaDLL.lua_pushstring(L, sceneName);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetToProgress(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LevelManager levelManager = (LevelManager)ToLua.CheckObject<LevelManager>(L, 1);
			// Both progress values are narrowed from double to float, and duration is truncated to
			// an int, so 2.7 becomes 2.
			float value = (float)LuaDLL.luaL_checknumber(L, 2);
			float to = (float)LuaDLL.luaL_checknumber(L, 3);
			int duration = (int)LuaDLL.luaL_checknumber(L, 4);
			levelManager.SetToProgress(value, to, duration);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LevelManager levelManager = (LevelManager)ToLua.CheckObject<LevelManager>(L, 1);
			levelManager.Update();
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DoLuaString(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LevelManager levelManager = (LevelManager)ToLua.CheckObject<LevelManager>(L, 1);
			// Argument 2 must be a string; the text is handed to LevelManager unchanged.
			string luaContent = ToLua.CheckString(L, 2);
			levelManager.DoLuaString(luaContent);
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnDoLoading(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LevelManager levelManager = (LevelManager)ToLua.CheckObject<LevelManager>(L, 1);
			levelManager.UnDoLoading();
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnDoLoadingHandler(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LevelManager levelManager = (LevelManager)ToLua.CheckObject<LevelManager>(L, 1);
			levelManager.UnDoLoadingHandler();
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadGameRequire(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LevelManager levelManager = (LevelManager)ToLua.CheckObject<LevelManager>(L, 1);
			levelManager.LoadGameRequire();
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so an argument that is not a UnityEngine.Object makes
			// this cast throw, and the catch block turns that into a Lua error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's overloaded equality, so a destroyed object compares equal to nil,
			// and two references to the same live object compare equal.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_currentMapID(IntPtr L)
	{
		// Declared outside the try so the catch block can pass the receiver to the error helper,
		// which then reports a nil receiver with the message given.
		object obj = null;
		int result;
		try
		{
			// No type check is made here: a nil receiver yields null, and reading the field then
			// throws NullReferenceException, which the catch reports as indexing a nil value.
			obj = ToLua.ToObject(L, 1);
			LevelManager levelManager = (LevelManager)obj;
			int currentMapID = levelManager.currentMapID;
			// The int goes to Lua as an integer, so scripts see a whole number.
			LuaDLL.lua_pushinteger(L, currentMapID);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index currentMapID on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_toPercent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LevelManager levelManager = (LevelManager)obj;
			float toPercent = levelManager.toPercent;
			// The float is widened to double for Lua, so a value such as 0.1f reads back in Lua as
			// roughly 0.100000001.
			LuaDLL.lua_pushnumber(L, toPercent);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index toPercent on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_tempo(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LevelManager levelManager = (LevelManager)obj;
			float m_tempo = levelManager.m_tempo;
			LuaDLL.lua_pushnumber(L, m_tempo);
			result = 1;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index m_tempo on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_currentMapID(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LevelManager levelManager = (LevelManager)obj;
			// Index 1 is the receiver and index 2 is the assigned value; a non-number value throws
			// inside luaL_checknumber, and a fractional one is truncated, so 7.5 stores 7.
			int currentMapID = (int)LuaDLL.luaL_checknumber(L, 2);
			levelManager.currentMapID = currentMapID;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index currentMapID on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_toPercent(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LevelManager levelManager = (LevelManager)obj;
			// The double from Lua is narrowed to float before storing, so values beyond float
			// precision are rounded.
			float toPercent = (float)LuaDLL.luaL_checknumber(L, 2);
			levelManager.toPercent = toPercent;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index toPercent on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_tempo(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LevelManager levelManager = (LevelManager)obj;
			// As with toPercent, the incoming double is narrowed to float, and a nil receiver
			// fails when the field is assigned.
			float m_tempo = (float)LuaDLL.luaL_checknumber(L, 2);
			levelManager.m_tempo = m_tempo;
			result = 0;
		}
		catch (Exception exception)
		{
			result = LuaDLL.toluaL_exception(L, exception, obj, "attempt to index m_tempo on a nil value");
		}
		return result;
	}
}
