/*
 * Binds SlgSoldierMoveBehaviour, a MonoBehaviour, into Lua. Register creates the class table and
 * maps each Lua name to one static callback. InitTargetAndSpeed and InitTargetAndTime pick an
 * overload from the number of stack values, and the facing flag defaults to true when it is
 * omitted. The remaining callbacks check for a fixed argument count, then forward to the
 * component: they read speed or completion state, force arrival, or set and clear the arrive and
 * move Lua callbacks. Any exception becomes a Lua error.
 */
using System;
using LuaInterface;
using UnityEngine;

public class SlgSoldierMoveBehaviourWrap
{
	/// <summary>
	/// Delegate cache filled lazily by Register, so repeated registrations reuse one delegate per
	/// callback.
	/// </summary>
	private static LuaCSFunction _m0;

	private static LuaCSFunction _m1;

	private static LuaCSFunction _m2;

	private static LuaCSFunction _m3;

	private static LuaCSFunction _m4;

	private static LuaCSFunction _m5;

	private static LuaCSFunction _m6;

	private static LuaCSFunction _m7;

	private static LuaCSFunction _m8;

	private static LuaCSFunction _m9;

	private static LuaCSFunction _ma;

	/// <summary>
	/// BeginClass records MonoBehaviour as the Lua-side base type. Every binding must be made
	/// before EndClass closes the table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SlgSoldierMoveBehaviour), typeof(MonoBehaviour), null);
		LuaState L2 = L;
		string name = "InitTargetAndSpeed";
		object obj = _m0;
		if (obj == null)
		{
			obj = (_m0 = InitTargetAndSpeed);
		}
		L2.RegFunction(name, (LuaCSFunction)obj);
		LuaState L3 = L;
		string name2 = "InitTargetAndTime";
		object obj2 = _m1;
		if (obj2 == null)
		{
			obj2 = (_m1 = InitTargetAndTime);
		}
		L3.RegFunction(name2, (LuaCSFunction)obj2);
		LuaState L4 = L;
		string name3 = "GetMoveSpeed";
		object obj3 = _m2;
		if (obj3 == null)
		{
			obj3 = (_m2 = GetMoveSpeed);
		}
		L4.RegFunction(name3, (LuaCSFunction)obj3);
		LuaState L5 = L;
		string name4 = "ForceArrive";
		object obj4 = _m3;
		if (obj4 == null)
		{
			obj4 = (_m3 = ForceArrive);
		}
		L5.RegFunction(name4, (LuaCSFunction)obj4);
		LuaState L6 = L;
		string name5 = "CheckIsOver";
		object obj5 = _m4;
		if (obj5 == null)
		{
			obj5 = (_m4 = CheckIsOver);
		}
		L6.RegFunction(name5, (LuaCSFunction)obj5);
		LuaState L7 = L;
		string name6 = "SetArriveCall";
		object obj6 = _m5;
		if (obj6 == null)
		{
			obj6 = (_m5 = SetArriveCall);
		}
		L7.RegFunction(name6, (LuaCSFunction)obj6);
		LuaState L8 = L;
		string name7 = "SetMoveCall";
		object obj7 = _m6;
		if (obj7 == null)
		{
			obj7 = (_m6 = SetMoveCall);
		}
		L8.RegFunction(name7, (LuaCSFunction)obj7);
		LuaState L9 = L;
		string name8 = "RemoveMoveCall";
		object obj8 = _m7;
		if (obj8 == null)
		{
			obj8 = (_m7 = RemoveMoveCall);
		}
		L9.RegFunction(name8, (LuaCSFunction)obj8);
		LuaState L10 = L;
		string name9 = "RemoveArriveCall";
		object obj9 = _m8;
		if (obj9 == null)
		{
			obj9 = (_m8 = RemoveArriveCall);
		}
		L10.RegFunction(name9, (LuaCSFunction)obj9);
		LuaState L11 = L;
		string name10 = "__eq";
		object obj10 = _m9;
		if (obj10 == null)
		{
			obj10 = (_m9 = op_Equality);
		}
		L11.RegFunction(name10, (LuaCSFunction)obj10);
		LuaState L12 = L;
		string name11 = "__tostring";
		object obj11 = _ma;
		if (obj11 == null)
		{
			obj11 = (_ma = ToLua.op_ToString);
		}
		L12.RegFunction(name11, (LuaCSFunction)obj11);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitTargetAndSpeed(IntPtr L)
	{
		try
		{
			// lua_gettop counts every value on the stack, including the instance. For example,
			// soldier:InitTargetAndSpeed(pos, 2.5) gives 3, and adding a boolean gives 4.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				SlgSoldierMoveBehaviour slgSoldierMoveBehaviour = (SlgSoldierMoveBehaviour)ToLua.CheckObject<SlgSoldierMoveBehaviour>(L, 1);
				Vector3 posTarget = ToLua.ToVector3(L, 2);
				float speed = (float)LuaDLL.luaL_checknumber(L, 3);
				// The three-value form omits facing, so true is passed.
				slgSoldierMoveBehaviour.InitTargetAndSpeed(posTarget, speed, true);
				return 0;
			}
			if (num == 4)
			{
				SlgSoldierMoveBehaviour slgSoldierMoveBehaviour2 = (SlgSoldierMoveBehaviour)ToLua.CheckObject<SlgSoldierMoveBehaviour>(L, 1);
				Vector3 posTarget2 = ToLua.ToVector3(L, 2);
				float speed2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool facing = LuaDLL.luaL_checkboolean(L, 4);
				slgSoldierMoveBehaviour2.InitTargetAndSpeed(posTarget2, speed2, facing);
				return 0;
			}
			// Any count other than 3 or 4 reaches here and raises a Lua error naming the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SlgSoldierMoveBehaviour.InitTargetAndSpeed");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitTargetAndTime(IntPtr L)
	{
		try
		{
			// Same dispatch on the stack count: 4 means instance, begin position, target and time;
			// 5 adds an explicit facing flag.
			int num = LuaDLL.lua_gettop(L);
			if (num == 4)
			{
				SlgSoldierMoveBehaviour slgSoldierMoveBehaviour = (SlgSoldierMoveBehaviour)ToLua.CheckObject<SlgSoldierMoveBehaviour>(L, 1);
				Vector3 beginPos = ToLua.ToVector3(L, 2);
				Vector3 posTarget = ToLua.ToVector3(L, 3);
				float time = (float)LuaDLL.luaL_checknumber(L, 4);
				// With facing omitted, true is passed, matching InitTargetAndSpeed.
				slgSoldierMoveBehaviour.InitTargetAndTime(beginPos, posTarget, time, true);
				return 0;
			}
			if (num == 5)
			{
				SlgSoldierMoveBehaviour slgSoldierMoveBehaviour2 = (SlgSoldierMoveBehaviour)ToLua.CheckObject<SlgSoldierMoveBehaviour>(L, 1);
				Vector3 beginPos2 = ToLua.ToVector3(L, 2);
				Vector3 posTarget2 = ToLua.ToVector3(L, 3);
				float time2 = (float)LuaDLL.luaL_checknumber(L, 4);
				bool facing = LuaDLL.luaL_checkboolean(L, 5);
				slgSoldierMoveBehaviour2.InitTargetAndTime(beginPos2, posTarget2, time2, facing);
				return 0;
			}
			// Counts other than 4 or 5 raise a Lua error here.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SlgSoldierMoveBehaviour.InitTargetAndTime");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMoveSpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SlgSoldierMoveBehaviour slgSoldierMoveBehaviour = (SlgSoldierMoveBehaviour)ToLua.CheckObject<SlgSoldierMoveBehaviour>(L, 1);
			float moveSpeed = slgSoldierMoveBehaviour.GetMoveSpeed();
			// The float speed is widened to a Lua number; this callback returns one value.
			LuaDLL.lua_pushnumber(L, moveSpeed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ForceArrive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SlgSoldierMoveBehaviour slgSoldierMoveBehaviour = (SlgSoldierMoveBehaviour)ToLua.CheckObject<SlgSoldierMoveBehaviour>(L, 1);
			slgSoldierMoveBehaviour.ForceArrive();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckIsOver(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SlgSoldierMoveBehaviour slgSoldierMoveBehaviour = (SlgSoldierMoveBehaviour)ToLua.CheckObject<SlgSoldierMoveBehaviour>(L, 1);
			// Returns one Lua boolean from the component's check.
			bool b = slgSoldierMoveBehaviour.CheckIsOver();
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetArriveCall(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SlgSoldierMoveBehaviour slgSoldierMoveBehaviour = (SlgSoldierMoveBehaviour)ToLua.CheckObject<SlgSoldierMoveBehaviour>(L, 1);
			// CheckLuaFunction rejects anything that is not a Lua function, so a nil or a table
			// raises a Lua error instead of storing a callback.
			LuaFunction func = ToLua.CheckLuaFunction(L, 2);
			slgSoldierMoveBehaviour.SetArriveCall(func);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMoveCall(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SlgSoldierMoveBehaviour slgSoldierMoveBehaviour = (SlgSoldierMoveBehaviour)ToLua.CheckObject<SlgSoldierMoveBehaviour>(L, 1);
			LuaFunction func = ToLua.CheckLuaFunction(L, 2);
			slgSoldierMoveBehaviour.SetMoveCall(func);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveMoveCall(IntPtr L)
	{
		try
		{
			// Clearing a callback takes only the instance, so any extra argument is rejected by
			// the count check.
			ToLua.CheckArgsCount(L, 1);
			SlgSoldierMoveBehaviour slgSoldierMoveBehaviour = (SlgSoldierMoveBehaviour)ToLua.CheckObject<SlgSoldierMoveBehaviour>(L, 1);
			slgSoldierMoveBehaviour.RemoveMoveCall();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveArriveCall(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SlgSoldierMoveBehaviour slgSoldierMoveBehaviour = (SlgSoldierMoveBehaviour)ToLua.CheckObject<SlgSoldierMoveBehaviour>(L, 1);
			slgSoldierMoveBehaviour.RemoveArriveCall();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == decides the result; arguments of other types fail
			// the cast and are reported through the catch.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
