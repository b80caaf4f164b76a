using System;
using LuaInterface;

/// <summary>
/// Lets a script reach the SDK's account and purchase modules through the SDKCenter singleton.
/// </summary>
public class Torrenex_SDKCenterWrap
{
	private static LuaCSFunction _GetAccount;
	private static LuaCSFunction _GetPurchase;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Torrenex.SDKCenter), typeof(System.Object));
		L.RegFunction("GetAccount", _GetAccount != null ? _GetAccount : _GetAccount = new LuaCSFunction(GetAccount));
		L.RegFunction("GetPurchase", _GetPurchase != null ? _GetPurchase : _GetPurchase = new LuaCSFunction(GetPurchase));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAccount(IntPtr L)
	{
		try
		{
			// Static, so scripts call it with a dot: Torrenex.SDKCenter.GetAccount().
			ToLua.CheckArgsCount(L, 0);
			Torrenex.Account o = Torrenex.SDKCenter.GetAccount();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPurchase(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Torrenex.Purchase o = Torrenex.SDKCenter.GetPurchase();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
