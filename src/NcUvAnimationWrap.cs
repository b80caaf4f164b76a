/*
 * Exposes the NcUvAnimation component to Lua scripts through the ToLua binding layer. Register
 * opens a Lua class table for NcUvAnimation with NcEffectAniBehaviour as its base, then binds
 * seven instance methods, an equality and a tostring metamethod, and getter/setter pairs for ten
 * fields. Each binding is a static callback that reads its arguments from the Lua stack, forwards
 * to the component and pushes any result back. Failures inside a callback are caught and handed to
 * toluaL_exception so they surface as Lua errors. Method callbacks type-check the receiver with
 * CheckObject, while field accessors only cast what ToObject returns.
 */
using System;
using LuaInterface;

public class NcUvAnimationWrap
{
	public NcUvAnimationWrap()
	{
	}

	/// <summary>
	/// Must run once against a LuaState before scripts touch NcUvAnimation; every RegFunction and
	/// RegVar call has to sit between BeginClass and EndClass so it lands in this class's table.
	/// Passing NcEffectAniBehaviour as the base type links the table to the base's bindings.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(NcUvAnimation), typeof(NcEffectAniBehaviour), null);
		L.RegFunction("SetFixedTileSize", new LuaCSFunction(NcUvAnimationWrap.SetFixedTileSize));
		L.RegFunction("CheckProperty", new LuaCSFunction(NcUvAnimationWrap.CheckProperty));
		L.RegFunction("GetAnimationState", new LuaCSFunction(NcUvAnimationWrap.GetAnimationState));
		L.RegFunction("ResetAnimation", new LuaCSFunction(NcUvAnimationWrap.ResetAnimation));
		L.RegFunction("OnUpdateEffectSpeed", new LuaCSFunction(NcUvAnimationWrap.OnUpdateEffectSpeed));
		L.RegFunction("OnUpdateToolData", new LuaCSFunction(NcUvAnimationWrap.OnUpdateToolData));
		L.RegFunction("OnResetReplayStage", new LuaCSFunction(NcUvAnimationWrap.OnResetReplayStage));
		// Lua's == on two userdata reaches this metamethod, so comparisons follow Unity object
		// equality rather than Lua reference identity.
		L.RegFunction("__eq", new LuaCSFunction(NcUvAnimationWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a get_ and set_ callback under the field's own name, so script code
		// reads and assigns these like plain fields.
		L.RegVar("m_fScrollSpeedX", new LuaCSFunction(NcUvAnimationWrap.get_m_fScrollSpeedX), new LuaCSFunction(NcUvAnimationWrap.set_m_fScrollSpeedX));
		L.RegVar("m_fScrollSpeedY", new LuaCSFunction(NcUvAnimationWrap.get_m_fScrollSpeedY), new LuaCSFunction(NcUvAnimationWrap.set_m_fScrollSpeedY));
		L.RegVar("m_fTilingX", new LuaCSFunction(NcUvAnimationWrap.get_m_fTilingX), new LuaCSFunction(NcUvAnimationWrap.set_m_fTilingX));
		L.RegVar("m_fTilingY", new LuaCSFunction(NcUvAnimationWrap.get_m_fTilingY), new LuaCSFunction(NcUvAnimationWrap.set_m_fTilingY));
		L.RegVar("m_fOffsetX", new LuaCSFunction(NcUvAnimationWrap.get_m_fOffsetX), new LuaCSFunction(NcUvAnimationWrap.set_m_fOffsetX));
		L.RegVar("m_fOffsetY", new LuaCSFunction(NcUvAnimationWrap.get_m_fOffsetY), new LuaCSFunction(NcUvAnimationWrap.set_m_fOffsetY));
		L.RegVar("m_bUseSmoothDeltaTime", new LuaCSFunction(NcUvAnimationWrap.get_m_bUseSmoothDeltaTime), new LuaCSFunction(NcUvAnimationWrap.set_m_bUseSmoothDeltaTime));
		L.RegVar("m_bFixedTileSize", new LuaCSFunction(NcUvAnimationWrap.get_m_bFixedTileSize), new LuaCSFunction(NcUvAnimationWrap.set_m_bFixedTileSize));
		L.RegVar("m_bRepeat", new LuaCSFunction(NcUvAnimationWrap.get_m_bRepeat), new LuaCSFunction(NcUvAnimationWrap.set_m_bRepeat));
		L.RegVar("m_bAutoDestruct", new LuaCSFunction(NcUvAnimationWrap.get_m_bAutoDestruct), new LuaCSFunction(NcUvAnimationWrap.set_m_bAutoDestruct));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets the static method be called back from native Lua code under ahead-of-time
	/// compilation; the int returned is the number of values left on the Lua stack for the caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFixedTileSize(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two stack slots are required: the component as self at index 1 and the flag
			// at index 2; any other count is raised as an error.
			ToLua.CheckArgsCount(L, 2);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)ToLua.CheckObject<NcUvAnimation>(L, 1);
			bool fix = LuaDLL.luaL_checkboolean(L, 2);
			ncUvAnimation.SetFixedTileSize(fix);
			// Zero results, so the Lua call evaluates to nothing.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Calls the component's CheckProperty and returns its string to Lua as a single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckProperty(IntPtr L)
	{
		int result;
		try
		{
			// Only the receiver is expected, so a method-style call with no extra arguments gives
			// a count of one.
			ToLua.CheckArgsCount(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)ToLua.CheckObject<NcUvAnimation>(L, 1);
			string s = ncUvAnimation.CheckProperty();
			// The string is pushed as the one return value counted by result = 1.
			LuaDLL.lua_pushstring(L, s);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Returns the component's animation state to Lua as an integer, unchanged from what
	/// GetAnimationState reports.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAnimationState(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)ToLua.CheckObject<NcUvAnimation>(L, 1);
			int animationState = ncUvAnimation.GetAnimationState();
			LuaDLL.lua_pushinteger(L, animationState);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Forwards a reset request to the component; nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetAnimation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)ToLua.CheckObject<NcUvAnimation>(L, 1);
			ncUvAnimation.ResetAnimation();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes three slots: the receiver, a speed value and a boolean flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateEffectSpeed(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)ToLua.CheckObject<NcUvAnimation>(L, 1);
			// luaL_checknumber yields a double, which is narrowed to float here, so a Lua value
			// such as 0.1 reaches the component as the nearest float rather than the exact double.
			float fSpeedDelta = (float)LuaDLL.luaL_checknumber(L, 2);
			bool bPlaySpeedChange = LuaDLL.luaL_checkboolean(L, 3);
			ncUvAnimation.OnUpdateEffectSpeed(fSpeedDelta, bPlaySpeedChange);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes only the receiver and forwards the call with no arguments and no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdateToolData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)ToLua.CheckObject<NcUvAnimation>(L, 1);
			ncUvAnimation.OnUpdateToolData();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Takes the receiver plus a boolean and forwards it as the restart flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnResetReplayStage(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)ToLua.CheckObject<NcUvAnimation>(L, 1);
			bool bRestart = LuaDLL.luaL_checkboolean(L, 2);
			ncUvAnimation.OnResetReplayStage(bRestart);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Backs the __eq metamethod registered above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used without a type check, so a nil operand arrives as null and a
			// non-Unity object fails the cast, which the catch turns into a Lua error.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object o = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed component compares equal to
			// null even when the Lua userdata still exists.
			bool b = lhs == o;
			// The comparison result goes back as a Lua boolean, the single value that __eq must
			// yield.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Getter for m_fScrollSpeedX; the other field getters below follow the same shape with their
	/// own field and push type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_fScrollSpeedX(IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever was read from index 1, possibly
		// null, together with the nil-index message.
		object obj = null;
		int result;
		try
		{
			// Unlike the method callbacks, accessors neither check the argument count nor
			// type-check the receiver; a nil self becomes null and the field read throws, landing
			// in the catch.
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			float m_fScrollSpeedX = ncUvAnimation.m_fScrollSpeedX;
			// Float fields widen to double for lua_pushnumber, which loses nothing; the reverse
			// trip in the setters narrows again.
			LuaDLL.lua_pushnumber(L, (double)m_fScrollSpeedX);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fScrollSpeedX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_fScrollSpeedY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			float m_fScrollSpeedY = ncUvAnimation.m_fScrollSpeedY;
			LuaDLL.lua_pushnumber(L, (double)m_fScrollSpeedY);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fScrollSpeedY on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_fTilingX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			float m_fTilingX = ncUvAnimation.m_fTilingX;
			LuaDLL.lua_pushnumber(L, (double)m_fTilingX);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fTilingX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_fTilingY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			float m_fTilingY = ncUvAnimation.m_fTilingY;
			LuaDLL.lua_pushnumber(L, (double)m_fTilingY);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fTilingY on a nil value");
		}
		return result;
	}

	/// <summary>
	/// The offset getters read whatever value is stored on the component; nothing here clamps or
	/// normalises it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_fOffsetX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			float m_fOffsetX = ncUvAnimation.m_fOffsetX;
			LuaDLL.lua_pushnumber(L, (double)m_fOffsetX);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fOffsetX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_fOffsetY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			float m_fOffsetY = ncUvAnimation.m_fOffsetY;
			LuaDLL.lua_pushnumber(L, (double)m_fOffsetY);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fOffsetY on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Boolean fields are pushed with lua_pushboolean, so Lua sees true or false rather than a
	/// number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_bUseSmoothDeltaTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			bool m_bUseSmoothDeltaTime = ncUvAnimation.m_bUseSmoothDeltaTime;
			LuaDLL.lua_pushboolean(L, m_bUseSmoothDeltaTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_bUseSmoothDeltaTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_bFixedTileSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			bool m_bFixedTileSize = ncUvAnimation.m_bFixedTileSize;
			LuaDLL.lua_pushboolean(L, m_bFixedTileSize);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_bFixedTileSize on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads m_bRepeat straight from the component; as with the other accessors, the single pushed
	/// value matches result = 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_bRepeat(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			bool m_bRepeat = ncUvAnimation.m_bRepeat;
			LuaDLL.lua_pushboolean(L, m_bRepeat);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_bRepeat on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Reads m_bAutoDestruct from the receiver; an empty or destroyed receiver reaches the catch
	/// with the nil-index message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_bAutoDestruct(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			bool m_bAutoDestruct = ncUvAnimation.m_bAutoDestruct;
			LuaDLL.lua_pushboolean(L, m_bAutoDestruct);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_bAutoDestruct on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for m_fScrollSpeedX; the setters below differ only in field name and in using
	/// luaL_checkboolean for the boolean fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_fScrollSpeedX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			// Index 2 holds the assigned value; a non-number there is raised as an error before
			// the field is touched, so the old value stays.
			float m_fScrollSpeedX = (float)LuaDLL.luaL_checknumber(L, 2);
			ncUvAnimation.m_fScrollSpeedX = m_fScrollSpeedX;
			// Setters leave nothing on the stack, hence zero results.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fScrollSpeedX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_fScrollSpeedY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			float m_fScrollSpeedY = (float)LuaDLL.luaL_checknumber(L, 2);
			ncUvAnimation.m_fScrollSpeedY = m_fScrollSpeedY;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fScrollSpeedY on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Tiling values pass straight to the field with no range check, so zero or negative tiling
	/// from Lua reaches the component as given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_fTilingX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			float m_fTilingX = (float)LuaDLL.luaL_checknumber(L, 2);
			ncUvAnimation.m_fTilingX = m_fTilingX;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fTilingX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_fTilingY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			float m_fTilingY = (float)LuaDLL.luaL_checknumber(L, 2);
			ncUvAnimation.m_fTilingY = m_fTilingY;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fTilingY on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Offset setters narrow the Lua number to float exactly as the scroll and tiling setters do.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_fOffsetX(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			float m_fOffsetX = (float)LuaDLL.luaL_checknumber(L, 2);
			ncUvAnimation.m_fOffsetX = m_fOffsetX;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fOffsetX on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_fOffsetY(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			float m_fOffsetY = (float)LuaDLL.luaL_checknumber(L, 2);
			ncUvAnimation.m_fOffsetY = m_fOffsetY;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_fOffsetY on a nil value");
		}
		return result;
	}

	/// <summary>
	/// A boolean is required at index 2, so assigning a number or nil from Lua raises an error
	/// rather than being coerced.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_bUseSmoothDeltaTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			bool m_bUseSmoothDeltaTime = LuaDLL.luaL_checkboolean(L, 2);
			ncUvAnimation.m_bUseSmoothDeltaTime = m_bUseSmoothDeltaTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_bUseSmoothDeltaTime on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Writes the field directly, so unlike the SetFixedTileSize binding it makes no call into the
	/// component's SetFixedTileSize method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_bFixedTileSize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			bool m_bFixedTileSize = LuaDLL.luaL_checkboolean(L, 2);
			ncUvAnimation.m_bFixedTileSize = m_bFixedTileSize;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_bFixedTileSize on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Stores the flag on the component as given; no other field is changed by this assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_bRepeat(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			bool m_bRepeat = LuaDLL.luaL_checkboolean(L, 2);
			ncUvAnimation.m_bRepeat = m_bRepeat;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_bRepeat on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Assigns m_bAutoDestruct; like every setter here, a failing receiver or argument leaves the
	/// field unchanged and surfaces as a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_bAutoDestruct(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			NcUvAnimation ncUvAnimation = (NcUvAnimation)obj;
			bool m_bAutoDestruct = LuaDLL.luaL_checkboolean(L, 2);
			ncUvAnimation.m_bAutoDestruct = m_bAutoDestruct;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_bAutoDestruct on a nil value");
		}
		return result;
	}
}
