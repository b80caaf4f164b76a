/*
 * Exposes LuaFramework.ShaderColorController to a ToLua-driven Lua state. Register declares the
 * class with UnityEngine.MonoBehaviour as its base, then binds nine instance methods, an equality
 * metamethod, string conversion and eighteen fields as getter/setter pairs. Each binding is a
 * static callback that receives the raw Lua state pointer. It reads the receiver from stack slot 1
 * and any argument from slot 2, forwards to the controller, and returns how many values it pushed
 * back: 0 for methods and setters, 1 for getters and __eq. Every callback wraps its body in
 * try/catch and hands failures to LuaDLL.toluaL_exception, whose return value becomes the
 * callback's result.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own, so all per-object data lives on the ShaderColorController instance
/// that Lua passes in slot 1 of each callback.
/// </summary>
public class LuaFramework_ShaderColorControllerWrap
{
	/// <summary>
	/// Must run on a LuaState before any script uses the class, because the callbacks below can
	/// only be reached through the names bound here. BeginClass opens the class scope that every
	/// RegFunction and RegVar call writes into, and EndClass closes it, so new bindings belong
	/// between those two calls.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ShaderColorController), typeof(UnityEngine.MonoBehaviour));
		// The string is the name Lua scripts call, and the delegate is the static callback that
		// runs. Renaming the string breaks existing scripts even if the C# method keeps its name.
		L.RegFunction("OnColorChangeByAction", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.OnColorChangeByAction));
		L.RegFunction("SetColorChange", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.SetColorChange));
		L.RegFunction("UpdateColorChange", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.UpdateColorChange));
		L.RegFunction("SetAlphaFadeIn", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.SetAlphaFadeIn));
		L.RegFunction("SetAlphaFadeOut", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.SetAlphaFadeOut));
		L.RegFunction("SetRenderQueueInit", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.SetRenderQueueInit));
		L.RegFunction("SetSelectRenderQueue", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.SetSelectRenderQueue));
		L.RegFunction("SetMoraleTwinkleUpBegin", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.SetMoraleTwinkleUpBegin));
		L.RegFunction("SetMoraleTwinkleDownBegin", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.SetMoraleTwinkleDownBegin));
		// __eq is Lua's equality metamethod. When Lua compares two controller values with ==, it
		// runs op_Equality below instead of comparing the userdata by identity.
		L.RegFunction("__eq", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.op_Equality));
		// Delegates to the shared ToLua.op_ToString, so tostring or print on a controller in Lua
		// uses ToLua's common conversion rather than anything specific to this class.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter and a setter under one field name: a Lua read runs the get_
		// callback and a Lua assignment runs the set_ callback. Every field registered here
		// supplies both, so all eighteen are read-write from Lua.
		L.RegVar("mHitColors", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mHitColors), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mHitColors));
		L.RegVar("mHitColorsDelayTimes", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mHitColorsDelayTimes), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mHitColorsDelayTimes));
		L.RegVar("mNoneColor", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mNoneColor), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mNoneColor));
		L.RegVar("mHitColor", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mHitColor), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mHitColor));
		L.RegVar("mMoraleUpColor", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mMoraleUpColor), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mMoraleUpColor));
		L.RegVar("mMoraleDownColor", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mMoraleDownColor), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mMoraleDownColor));
		L.RegVar("mUseSkill1Color", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mUseSkill1Color), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mUseSkill1Color));
		L.RegVar("mUseSkill2Color", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mUseSkill2Color), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mUseSkill2Color));
		L.RegVar("mUseSkill3Color", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mUseSkill3Color), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mUseSkill3Color));
		L.RegVar("mPoisonColor", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mPoisonColor), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mPoisonColor));
		L.RegVar("mFrozenColor", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mFrozenColor), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mFrozenColor));
		L.RegVar("mDeadColor", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mDeadColor), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mDeadColor));
		L.RegVar("mChangeTimes", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mChangeTimes), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mChangeTimes));
		L.RegVar("mStayTimes", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mStayTimes), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mStayTimes));
		L.RegVar("mRevertTimes", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mRevertTimes), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mRevertTimes));
		L.RegVar("mMaxDelayTime", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mMaxDelayTime), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mMaxDelayTime));
		L.RegVar("mDefaultTwinkTime", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_mDefaultTwinkTime), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_mDefaultTwinkTime));
		L.RegVar("m_MaxTwinkleingCount", new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.get_m_MaxTwinkleingCount), new LuaCSFunction(LuaFramework_ShaderColorControllerWrap.set_m_MaxTwinkleingCount));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a callback invoked from native code. Ahead-of-time
	/// builds such as IL2CPP need it to generate a native entry point, so removing it can break
	/// calls from Lua on those platforms. Every callback in this class carries it for the same
	/// reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnColorChangeByAction(IntPtr L)
	{
		// Assigned in both the try and the catch branch so there is a single return. On success it
		// holds the number of values left for Lua, here 0.
		int result;
		try
		{
			// The count includes the receiver. ctrl:OnColorChangeByAction(evt) places ctrl in slot
			// 1 and evt in slot 2, for a total of 2. A dot call that omits ctrl gives 1 and fails
			// this check before anything else runs.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)ToLua.CheckObject<LuaFramework.ShaderColorController>(L, 1);
			// Uses the non-generic CheckObject overload with an explicit type, then casts. A value
			// of another type in slot 2 is rejected here, before the controller method is called.
			UnityEngine.AnimationEvent evt = (UnityEngine.AnimationEvent)ToLua.CheckObject(L, 2, typeof(UnityEngine.AnimationEvent));
			shaderColorController.OnColorChangeByAction(evt);
			// Returning 0 means the call yields no results. A Lua caller that assigns the call's
			// value gets nil.
			result = 0;
		}
		catch (Exception e)
		{
			// Any exception from the body, including a failed argument check, is turned into a Lua
			// error here. The null third argument sends no receiver or custom message, unlike the
			// field accessors further down.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetColorChange(IntPtr L)
	{
		int result;
		try
		{
			// Expects exactly the receiver plus one argument, as in ctrl:SetColorChange(kind).
			// Extra or missing arguments fail the count before any conversion is attempted.
			ToLua.CheckArgsCount(L, 2);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)ToLua.CheckObject<LuaFramework.ShaderColorController>(L, 1);
			// The enum value is validated against typeof(EColorType) by CheckObject, which returns
			// it as object; the cast then unboxes it to EColorType for the call.
			LuaFramework.EColorType eChangeType = (LuaFramework.EColorType)ToLua.CheckObject(L, 2, typeof(LuaFramework.EColorType));
			shaderColorController.SetColorChange(eChangeType);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UpdateColorChange(IntPtr L)
	{
		int result;
		try
		{
			// Only the receiver is expected, so the count is 1. ctrl:UpdateColorChange() passes,
			// while ctrl:UpdateColorChange(x) gives 2 and raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)ToLua.CheckObject<LuaFramework.ShaderColorController>(L, 1);
			shaderColorController.UpdateColorChange();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAlphaFadeIn(IntPtr L)
	{
		int result;
		try
		{
			// Same receiver-only pattern as UpdateColorChange. Whatever the fade involves happens
			// inside the controller, and this callback returns as soon as SetAlphaFadeIn returns.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)ToLua.CheckObject<LuaFramework.ShaderColorController>(L, 1);
			shaderColorController.SetAlphaFadeIn();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAlphaFadeOut(IntPtr L)
	{
		int result;
		try
		{
			// Mirror of SetAlphaFadeIn: one argument, no results returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)ToLua.CheckObject<LuaFramework.ShaderColorController>(L, 1);
			shaderColorController.SetAlphaFadeOut();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRenderQueueInit(IntPtr L)
	{
		int result;
		try
		{
			// SetRenderQueueInit and SetSelectRenderQueue below share this receiver-only shape.
			// Each is a separate Lua entry point, and this wrapper makes neither call the other.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)ToLua.CheckObject<LuaFramework.ShaderColorController>(L, 1);
			shaderColorController.SetRenderQueueInit();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSelectRenderQueue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)ToLua.CheckObject<LuaFramework.ShaderColorController>(L, 1);
			shaderColorController.SetSelectRenderQueue();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMoraleTwinkleUpBegin(IntPtr L)
	{
		int result;
		try
		{
			// SetMoraleTwinkleUpBegin and SetMoraleTwinkleDownBegin below are bound separately.
			// Each takes only the receiver and returns nothing to Lua.
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)ToLua.CheckObject<LuaFramework.ShaderColorController>(L, 1);
			shaderColorController.SetMoraleTwinkleUpBegin();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMoraleTwinkleDownBegin(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)ToLua.CheckObject<LuaFramework.ShaderColorController>(L, 1);
			shaderColorController.SetMoraleTwinkleDownBegin();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	/// <summary>
	/// Uses ToObject rather than CheckObject, so neither operand is checked against
	/// ShaderColorController. Each is only cast to UnityEngine.Object, which lets a controller be
	/// compared with another Unity object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Both operands of the Lua == expression arrive as arguments, so exactly two values
			// are required.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Because x and y are typed as UnityEngine.Object, this == is Unity's overloaded
			// operator, not plain reference equality. Unity's operator treats a destroyed object
			// as equal to null.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so 1 is returned and Lua receives the comparison result.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mHitColors(IntPtr L)
	{
		// Declared outside the try so the catch can pass it to toluaL_exception. If slot 1 held
		// nil, obj stays null, the field access throws, and the error carries the "attempt to
		// index ... on a nil value" text.
		object obj = null;
		int result;
		try
		{
			// ToObject does not validate the type. A non-controller value in slot 1 fails at the
			// cast on the next line with InvalidCastException, which the same catch reports.
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			// The array reference is read as stored. No null or length check happens before it is
			// pushed.
			UnityEngine.Color[] mHitColors = shaderColorController.mHitColors;
			ToLua.Push(L, mHitColors);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mHitColors on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mHitColorsDelayTimes(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			// Read independently of mHitColors. This getter does not compare the two arrays'
			// lengths.
			float[] mHitColorsDelayTimes = shaderColorController.mHitColorsDelayTimes;
			ToLua.Push(L, mHitColorsDelayTimes);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mHitColorsDelayTimes on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mNoneColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			// UnityEngine.Color is a struct, so this local is a copy taken at read time. Changing
			// the value Lua receives cannot alter the field; assign through set_mNoneColor
			// instead.
			UnityEngine.Color mNoneColor = shaderColorController.mNoneColor;
			ToLua.Push(L, mNoneColor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mNoneColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mHitColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			// mHitColor is a single Color field, separate from the mHitColors array; reading one
			// does not read or touch the other.
			UnityEngine.Color mHitColor = shaderColorController.mHitColor;
			ToLua.Push(L, mHitColor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mHitColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mMoraleUpColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mMoraleUpColor = shaderColorController.mMoraleUpColor;
			ToLua.Push(L, mMoraleUpColor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mMoraleUpColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mMoraleDownColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mMoraleDownColor = shaderColorController.mMoraleDownColor;
			ToLua.Push(L, mMoraleDownColor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mMoraleDownColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mUseSkill1Color(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mUseSkill1Color = shaderColorController.mUseSkill1Color;
			ToLua.Push(L, mUseSkill1Color);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mUseSkill1Color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mUseSkill2Color(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mUseSkill2Color = shaderColorController.mUseSkill2Color;
			ToLua.Push(L, mUseSkill2Color);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mUseSkill2Color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mUseSkill3Color(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mUseSkill3Color = shaderColorController.mUseSkill3Color;
			ToLua.Push(L, mUseSkill3Color);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mUseSkill3Color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mPoisonColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mPoisonColor = shaderColorController.mPoisonColor;
			ToLua.Push(L, mPoisonColor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mPoisonColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mFrozenColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mFrozenColor = shaderColorController.mFrozenColor;
			ToLua.Push(L, mFrozenColor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mFrozenColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mDeadColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mDeadColor = shaderColorController.mDeadColor;
			ToLua.Push(L, mDeadColor);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mDeadColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mChangeTimes(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			float[] mChangeTimes = shaderColorController.mChangeTimes;
			ToLua.Push(L, mChangeTimes);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mChangeTimes on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mStayTimes(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			float[] mStayTimes = shaderColorController.mStayTimes;
			ToLua.Push(L, mStayTimes);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mStayTimes on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mRevertTimes(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			float[] mRevertTimes = shaderColorController.mRevertTimes;
			ToLua.Push(L, mRevertTimes);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mRevertTimes on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mMaxDelayTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			float mMaxDelayTime = shaderColorController.mMaxDelayTime;
			// The float is widened to double for lua_pushnumber. Widening is exact, so 0.1f
			// reaches Lua as 0.100000001490116…, not 0.1, and Lua comparisons against a literal
			// 0.1 fail.
			LuaDLL.lua_pushnumber(L, (double)mMaxDelayTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mMaxDelayTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mDefaultTwinkTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			float mDefaultTwinkTime = shaderColorController.mDefaultTwinkTime;
			LuaDLL.lua_pushnumber(L, (double)mDefaultTwinkTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mDefaultTwinkTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_MaxTwinkleingCount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			int m_MaxTwinkleingCount = shaderColorController.m_MaxTwinkleingCount;
			// Pushed as a Lua integer rather than a float number, so Lua sees an integer value.
			LuaDLL.lua_pushinteger(L, m_MaxTwinkleingCount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_MaxTwinkleingCount on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mHitColors(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			// Slot 2 is converted to a Color[], and the assignment replaces the field's array
			// reference outright. It does not write into the previously stored array, so code
			// still holding that old array keeps its old contents.
			UnityEngine.Color[] mHitColors = ToLua.CheckStructArray<UnityEngine.Color>(L, 2);
			shaderColorController.mHitColors = mHitColors;
			result = 0;
		}
		catch (Exception e)
		{
			// Same error path as the getters. The message says "index" even though this is an
			// assignment, and obj is passed along so the error can refer to the receiver.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mHitColors on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mHitColorsDelayTimes(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			// Each array setter stands alone: assigning this array leaves mHitColors and the
			// timing arrays untouched.
			float[] mHitColorsDelayTimes = ToLua.CheckNumberArray<float>(L, 2);
			shaderColorController.mHitColorsDelayTimes = mHitColorsDelayTimes;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mHitColorsDelayTimes on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mNoneColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			// Unlike the array and number setters, the color setters read slot 2 with ToColor
			// rather than a Check* helper.
			UnityEngine.Color mNoneColor = ToLua.ToColor(L, 2);
			// Assigning the struct stores a copy. Later edits to the Lua-side value do not reach
			// the field until it is assigned again.
			shaderColorController.mNoneColor = mNoneColor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mNoneColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mHitColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mHitColor = ToLua.ToColor(L, 2);
			shaderColorController.mHitColor = mHitColor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mHitColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mMoraleUpColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mMoraleUpColor = ToLua.ToColor(L, 2);
			shaderColorController.mMoraleUpColor = mMoraleUpColor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mMoraleUpColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mMoraleDownColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mMoraleDownColor = ToLua.ToColor(L, 2);
			shaderColorController.mMoraleDownColor = mMoraleDownColor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mMoraleDownColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mUseSkill1Color(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mUseSkill1Color = ToLua.ToColor(L, 2);
			shaderColorController.mUseSkill1Color = mUseSkill1Color;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mUseSkill1Color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mUseSkill2Color(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mUseSkill2Color = ToLua.ToColor(L, 2);
			shaderColorController.mUseSkill2Color = mUseSkill2Color;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mUseSkill2Color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mUseSkill3Color(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mUseSkill3Color = ToLua.ToColor(L, 2);
			shaderColorController.mUseSkill3Color = mUseSkill3Color;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mUseSkill3Color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mPoisonColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mPoisonColor = ToLua.ToColor(L, 2);
			shaderColorController.mPoisonColor = mPoisonColor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mPoisonColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mFrozenColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mFrozenColor = ToLua.ToColor(L, 2);
			shaderColorController.mFrozenColor = mFrozenColor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mFrozenColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mDeadColor(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			UnityEngine.Color mDeadColor = ToLua.ToColor(L, 2);
			shaderColorController.mDeadColor = mDeadColor;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mDeadColor on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mChangeTimes(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			// Replaces the mChangeTimes reference in one assignment. mStayTimes and mRevertTimes
			// are set by their own callbacks and are not adjusted here.
			float[] mChangeTimes = ToLua.CheckNumberArray<float>(L, 2);
			shaderColorController.mChangeTimes = mChangeTimes;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mChangeTimes on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mStayTimes(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			float[] mStayTimes = ToLua.CheckNumberArray<float>(L, 2);
			shaderColorController.mStayTimes = mStayTimes;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mStayTimes on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mRevertTimes(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			float[] mRevertTimes = ToLua.CheckNumberArray<float>(L, 2);
			shaderColorController.mRevertTimes = mRevertTimes;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mRevertTimes on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mMaxDelayTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			// luaL_checknumber raises a Lua error if slot 2 is not a number and otherwise returns
			// a double. Narrowing to float rounds it: 0.1 is stored as 0.100000001490116…, and a
			// value above float.MaxValue becomes infinity.
			float mMaxDelayTime = (float)LuaDLL.luaL_checknumber(L, 2);
			shaderColorController.mMaxDelayTime = mMaxDelayTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mMaxDelayTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mDefaultTwinkTime(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			float mDefaultTwinkTime = (float)LuaDLL.luaL_checknumber(L, 2);
			shaderColorController.mDefaultTwinkTime = mDefaultTwinkTime;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mDefaultTwinkTime on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_MaxTwinkleingCount(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.ShaderColorController shaderColorController = (LuaFramework.ShaderColorController)obj;
			// The double from Lua is cast to int, which truncates toward zero: 2.9 becomes 2 and
			// -2.9 becomes -2. An out-of-range value such as 1e10 gives an unspecified result
			// under C#'s unchecked conversion.
			int m_MaxTwinkleingCount = (int)LuaDLL.luaL_checknumber(L, 2);
			shaderColorController.m_MaxTwinkleingCount = m_MaxTwinkleingCount;
			result = 0;
		}
		catch (Exception e)
		{
			// As in every accessor, a nil receiver leaves obj null. The resulting exception is
			// reported with this field's "attempt to index" message.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index m_MaxTwinkleingCount on a nil value");
		}
		return result;
	}
}
