/*
 * Binds SlgSpriteBehaviour into Lua with one method, ChangeSprite, and the __eq and __tostring
 * metamethods. ChangeSprite chooses between the Sprite and string overloads by checking the type
 * of its second argument at call time.
 */
using System;
using LuaInterface;
using UnityEngine;

public class SlgSpriteBehaviourWrap
{
	private static LuaCSFunction _m0;

	private static LuaCSFunction _m1;

	private static LuaCSFunction _m2;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SlgSpriteBehaviour), typeof(MonoBehaviour), null);
		LuaState L2 = L;
		string name = "ChangeSprite";
		object obj = _m0;
		if (obj == null)
		{
			obj = (_m0 = ChangeSprite);
		}
		L2.RegFunction(name, (LuaCSFunction)obj);
		LuaState L3 = L;
		string name2 = "__eq";
		object obj2 = _m1;
		if (obj2 == null)
		{
			obj2 = (_m1 = op_Equality);
		}
		L3.RegFunction(name2, (LuaCSFunction)obj2);
		LuaState L4 = L;
		string name3 = "__tostring";
		object obj3 = _m2;
		if (obj3 == null)
		{
			obj3 = (_m2 = ToLua.op_ToString);
		}
		L4.RegFunction(name3, (LuaCSFunction)obj3);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ChangeSprite(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Both branches need exactly two stack values, the instance and the input. The Sprite
			// check runs first, so a Sprite userdata goes to the Sprite overload and a Lua string
			// falls through to the string overload.
			if (num == 2 && TypeChecker.CheckTypes<Sprite>(L, 2))
			{
				SlgSpriteBehaviour slgSpriteBehaviour = (SlgSpriteBehaviour)ToLua.CheckObject<SlgSpriteBehaviour>(L, 1);
				Sprite input = (Sprite)ToLua.ToObject(L, 2);
				slgSpriteBehaviour.ChangeSprite(input);
				return 0;
			}
			if (num == 2 && TypeChecker.CheckTypes<string>(L, 2))
			{
				SlgSpriteBehaviour slgSpriteBehaviour2 = (SlgSpriteBehaviour)ToLua.CheckObject<SlgSpriteBehaviour>(L, 1);
				string input2 = ToLua.ToString(L, 2);
				slgSpriteBehaviour2.ChangeSprite(input2);
				return 0;
			}
			// Any other count or argument type raises a Lua error naming the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SlgSpriteBehaviour.ChangeSprite");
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
			// Untyped reads cast to UnityEngine.Object so that Unity's == decides equality; other
			// types fail the cast and are reported through the catch.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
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
