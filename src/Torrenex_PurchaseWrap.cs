/*
 * Registers Torrenex.Purchase with Lua: SetOtherInfo records string pairs, StartPurchase begins
 * the purchase, and two setters install the finish and cancel handlers. Every handler takes the
 * purchase from slot 1. No constructor is registered, so scripts use an instance obtained
 * elsewhere, such as from SDKCenter.GetPurchase.
 */
using System;
using LuaInterface;

/// <summary>
/// Lets a script start a purchase through the SDK's purchase module and hand it Lua functions for
/// the result.
/// </summary>
public class Torrenex_PurchaseWrap
{
	/// <summary>
	/// Cached delegates. Register builds each one once and reuses it on later registrations.
	/// </summary>
	private static LuaCSFunction _SetOtherInfo;
	private static LuaCSFunction _StartPurchase;
	private static LuaCSFunction _set_DidPurchaseFinishedCallback;
	private static LuaCSFunction _set_DidPurchaseCancelCallback;

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Torrenex.Purchase), typeof(System.Object));
		L.RegFunction("SetOtherInfo", _SetOtherInfo != null ? _SetOtherInfo : _SetOtherInfo = new LuaCSFunction(SetOtherInfo));
		L.RegFunction("StartPurchase", _StartPurchase != null ? _StartPurchase : _StartPurchase = new LuaCSFunction(StartPurchase));
		// Write-only from Lua like the account handlers; the billing stand-in decides the result.
		L.RegVar("DidPurchaseFinishedCallback", null, _set_DidPurchaseFinishedCallback != null ? _set_DidPurchaseFinishedCallback : _set_DidPurchaseFinishedCallback = new LuaCSFunction(set_DidPurchaseFinishedCallback));
		L.RegVar("DidPurchaseCancelCallback", null, _set_DidPurchaseCancelCallback != null ? _set_DidPurchaseCancelCallback : _set_DidPurchaseCancelCallback = new LuaCSFunction(set_DidPurchaseCancelCallback));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetOtherInfo(IntPtr L)
	{
		try
		{
			// Self plus key and value, e.g. purchase:SetOtherInfo('productId', id).
			ToLua.CheckArgsCount(L, 3);
			Torrenex.Purchase obj = (Torrenex.Purchase)ToLua.CheckObject<Torrenex.Purchase>(L, 1);
			// The key comes from slot 2 and the value from slot 3, and they are forwarded in that
			// order.
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SetOtherInfo(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartPurchase(IntPtr L)
	{
		try
		{
			// Only self is accepted. StartPurchase takes no arguments, so any details reach the
			// purchase through SetOtherInfo.
			ToLua.CheckArgsCount(L, 1);
			Torrenex.Purchase obj = (Torrenex.Purchase)ToLua.CheckObject<Torrenex.Purchase>(L, 1);
			obj.StartPurchase();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DidPurchaseFinishedCallback(IntPtr L)
	{
		object obj = null;

		try
		{
			// A nil purchase makes the assignment throw, and the catch then reports the nil-index
			// message for this field.
			obj = ToLua.ToObject(L, 1);
			Torrenex.Purchase o = (Torrenex.Purchase)obj;
			// Slot 2 is converted to a DidPurchaseFinish delegate. If the conversion fails, the
			// previous handler is left as it was.
			Torrenex.Purchase.DidPurchaseFinish arg0 = (Torrenex.Purchase.DidPurchaseFinish)ToLua.CheckDelegate<Torrenex.Purchase.DidPurchaseFinish>(L, 2);
			o.DidPurchaseFinishedCallback = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DidPurchaseFinishedCallback on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DidPurchaseCancelCallback(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			Torrenex.Purchase o = (Torrenex.Purchase)obj;
			// Same conversion, for the cancel handler's DidPurchaseCancel type.
			Torrenex.Purchase.DidPurchaseCancel arg0 = (Torrenex.Purchase.DidPurchaseCancel)ToLua.CheckDelegate<Torrenex.Purchase.DidPurchaseCancel>(L, 2);
			o.DidPurchaseCancelCallback = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// The error text names the field being set.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index DidPurchaseCancelCallback on a nil value");
		}
	}
}
