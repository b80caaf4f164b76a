/*
 * Exposes LuaFramework.RoleData to Lua scripts through ToLua: Register declares the class, a
 * zero-argument New constructor, a __tostring hook and one getter/setter pair per field, and each
 * pair is a static callback that works directly on the Lua stack. A getter takes the RoleData
 * receiver from stack slot 1, reads one member and pushes it as a Lua integer, number, string,
 * boolean or 64-bit value, returning 1 for that single result. A setter takes the receiver from
 * slot 1 and the new value from slot 2, converts the value to the member's C# type, assigns it and
 * returns 0. Every callback catches .NET exceptions and hands them to toluaL_exception, so a
 * failure is reported to Lua as an error instead of unwinding through native code. Register has to
 * run on a LuaState before any script uses these names.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state of its own: every member is static, and every callback works only on the Lua
/// stack it is handed plus the RoleData instance found there.
/// </summary>
public class LuaFramework_RoleDataWrap
{
	/// <summary>
	/// Builds the Lua-side class for RoleData in one pass; it takes the managed LuaState, while the
	/// callbacks it registers later receive the raw native state pointer when Lua invokes them.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class and names System.Object as its base type; every RegFunction and RegVar
		// call below attaches to this open class.
		L.BeginClass(typeof(LuaFramework.RoleData), typeof(System.Object), null);
		// Binds the Lua name New to the constructor callback, so RoleData.New() from Lua returns a
		// fresh instance while RoleData.New(5) raises an error.
		L.RegFunction("New", _CreateLuaFramework_RoleData);
		// Routes Lua's tostring(obj) to ToLua's shared op_ToString helper instead of a
		// type-specific function.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar binds one Lua field name to its getter and setter; Lua names are
		// case-sensitive, so a script writing obj.userId would not reach this pair.
		L.RegVar("UserId", get_UserId, set_UserId);
		L.RegVar("RoleId", get_RoleId, set_RoleId);
		L.RegVar("Exp", get_Exp, set_Exp);
		L.RegVar("Level", get_Level, set_Level);
		L.RegVar("MaxExp", get_MaxExp, set_MaxExp);
		L.RegVar("Name", get_Name, set_Name);
		L.RegVar("Icon", get_Icon, set_Icon);
		L.RegVar("Ticket", get_Ticket, set_Ticket);
		L.RegVar("AllianceId", get_AllianceId, set_AllianceId);
		L.RegVar("ArrayIndex", get_ArrayIndex, set_ArrayIndex);
		L.RegVar("BornCountry", get_BornCountry, set_BornCountry);
		L.RegVar("Vip", get_Vip, set_Vip);
		L.RegVar("VipExp", get_VipExp, set_VipExp);
		L.RegVar("OldVip", get_OldVip, set_OldVip);
		L.RegVar("OldVipExp", get_OldVipExp, set_OldVipExp);
		L.RegVar("Energy", get_Energy, set_Energy);
		L.RegVar("OldEnergy", get_OldEnergy, set_OldEnergy);
		L.RegVar("Coin", get_Coin, set_Coin);
		L.RegVar("Gold", get_Gold, set_Gold);
		L.RegVar("Power", get_Power, set_Power);
		L.RegVar("Forces", get_Forces, set_Forces);
		L.RegVar("Intro", get_Intro, set_Intro);
		L.RegVar("Sex", get_Sex, set_Sex);
		L.RegVar("SignInMonth", get_SignInMonth, set_SignInMonth);
		// The underscore is part of the Lua name: scripts must write obj.Pos_x and obj.Pos_y
		// exactly.
		L.RegVar("Pos_x", get_Pos_x, set_Pos_x);
		L.RegVar("Pos_y", get_Pos_y, set_Pos_y);
		L.RegVar("OldExp", get_OldExp, set_OldExp);
		L.RegVar("OldLevel", get_OldLevel, set_OldLevel);
		L.RegVar("OldMaxExp", get_OldMaxExp, set_OldMaxExp);
		L.RegVar("CurHero", get_CurHero, set_CurHero);
		L.RegVar("Strong", get_Strong, set_Strong);
		L.RegVar("Intelligence", get_Intelligence, set_Intelligence);
		L.RegVar("Knowledge", get_Knowledge, set_Knowledge);
		L.RegVar("Leadership", get_Leadership, set_Leadership);
		L.RegVar("DevPower", get_DevPower, set_DevPower);
		L.RegVar("CorpPower", get_CorpPower, set_CorpPower);
		L.RegVar("WeaponPower", get_WeaponPower, set_WeaponPower);
		L.RegVar("HeroPower", get_HeroPower, set_HeroPower);
		L.RegVar("TechnologyPower", get_TechnologyPower, set_TechnologyPower);
		L.RegVar("PrivilegePower", get_PrivilegePower, set_PrivilegePower);
		L.RegVar("GloryPower", get_GloryPower, set_GloryPower);
		L.RegVar("SoldierPower", get_SoldierPower, set_SoldierPower);
		L.RegVar("WallPower", get_WallPower, set_WallPower);
		L.RegVar("TreasurePower", get_TreasurePower, set_TreasurePower);
		L.RegVar("Nobility", get_Nobility, set_Nobility);
		L.RegVar("NobilityGotTime", get_NobilityGotTime, set_NobilityGotTime);
		// These two names begin with a lowercase letter, unlike the rest, and Lua code must use
		// that same spelling.
		L.RegVar("maxBuildQueueCount", get_maxBuildQueueCount, set_maxBuildQueueCount);
		L.RegVar("maxTecQueueCount", get_maxTecQueueCount, set_maxTecQueueCount);
		L.RegVar("RechargeGiftState", get_RechargeGiftState, set_RechargeGiftState);
		L.RegVar("InternalAffairs", get_InternalAffairs, set_InternalAffairs);
		L.RegVar("Prosperity", get_Prosperity, set_Prosperity);
		L.RegVar("OldProsperity", get_OldProsperity, set_OldProsperity);
		L.RegVar("IsShowFirst", get_IsShowFirst, set_IsShowFirst);
		// RegTime is the only field bridged as a 64-bit integer; all other numeric fields go
		// through int or float conversion.
		L.RegVar("RegTime", get_RegTime, set_RegTime);
		// Closes the class opened by BeginClass; registrations placed after this call would not be
		// attached to RoleData.
		L.EndClass();
	}

	/// <summary>
	/// Backs RoleData.New. The attribute marks the static method as a callback native Lua code may
	/// call, which ahead-of-time runtimes need for delegates handed to native code; the int
	/// returned is the number of results left on the stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_RoleData(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed to New, because the call's stack
			// holds only those arguments.
			int count = LuaDLL.lua_gettop(L);

			// Only the parameterless constructor is exposed, so zero is the single accepted count.
			if (count == 0)
			{
				LuaFramework.RoleData obj = new LuaFramework.RoleData();
				// PushObject wraps the new instance for Lua, which is how later field reads and
				// writes find it in slot 1.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other count lands here; for example New(1, 2) gives a count of 2 and raises
				// this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.RoleData.New");
			}
		}
		catch (Exception e)
		{
			// An exception thrown while constructing is converted to a Lua error so it never
			// propagates into the native caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter behind obj.UserId in Lua. Lua passes the indexed object first, so slot 1 is the
	/// receiver; the int is pushed with lua_pushinteger and the returned 1 tells Lua one value was
	/// produced.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_UserId(System.IntPtr L)
	{
		// Declared before the try so the catch can still pass whatever was fetched, possibly null,
		// to the error handler.
		object o = null;

		try
		{
			// ToObject reads slot 1 as a managed object without checking its type; the cast on the
			// next line does that and throws if slot 1 holds something other than a RoleData.
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			// When slot 1 was nil, obj is null and this read throws, sending control to the catch
			// below.
			int ret = obj.UserId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The nil-index message describes the null-receiver case; o is forwarded as well so
			// the handler receives the actual receiver value.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserId on a nil value");
		}
	}

	/// <summary>
	/// Same stack contract as get_UserId: receiver in slot 1, RoleId pushed as a Lua integer,
	/// result count 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_RoleId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.RoleId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RoleId on a nil value");
		}
	}

	/// <summary>
	/// Pushes Exp as an integer; a nil receiver throws on the read and the catch names Exp in its
	/// message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Exp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Exp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Exp on a nil value");
		}
	}

	/// <summary>
	/// Reads Level from the receiver and pushes it unchanged, so whatever set_Level last stored
	/// (already truncated to int) comes back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Level(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Level;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for MaxExp; nothing is compared against Exp or Level here, it only copies the
	/// stored int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_MaxExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.MaxExp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxExp on a nil value");
		}
	}

	/// <summary>
	/// Getter for Name; unlike the integer getters it pushes through lua_pushstring, so Lua sees a
	/// string value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			string ret = obj.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Reached when slot 1 is nil or not a RoleData; the message names Name so the failing
			// field is identifiable from Lua.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	/// <summary>
	/// Pushes Icon as a Lua integer, following the get_UserId pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Icon(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Icon;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Icon on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for Ticket; one value pushed, count 1 returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Ticket(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Ticket;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Ticket on a nil value");
		}
	}

	/// <summary>
	/// Reads AllianceId and pushes it as an integer; the value is passed through unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_AllianceId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.AllianceId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AllianceId on a nil value");
		}
	}

	/// <summary>
	/// Pushes ArrayIndex as a plain Lua integer; no offset is added, so a stored 0 reads back as 0
	/// in Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_ArrayIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.ArrayIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ArrayIndex on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for BornCountry with the slot-1 receiver contract shared by every getter in
	/// this class.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_BornCountry(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.BornCountry;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BornCountry on a nil value");
		}
	}

	/// <summary>
	/// Pushes Vip as an integer; pairs with set_Vip, which truncates any fractional input before
	/// storing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Vip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Vip;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Vip on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for VipExp.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_VipExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.VipExp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index VipExp on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for OldVip; it is a separate field from Vip and is read independently.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_OldVip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.OldVip;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldVip on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for OldVipExp, read from its own field, not derived from VipExp.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_OldVipExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.OldVipExp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldVipExp on a nil value");
		}
	}

	/// <summary>
	/// Pushes Energy as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Energy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Energy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Energy on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for OldEnergy; set and read separately from Energy.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_OldEnergy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.OldEnergy;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldEnergy on a nil value");
		}
	}

	/// <summary>
	/// Pushes Coin as a Lua integer; the value is whatever set_Coin or C# code last stored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Coin(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Coin;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Coin on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for Gold, same contract as get_Coin.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Gold(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Gold;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Gold on a nil value");
		}
	}

	/// <summary>
	/// Pushes the stored Power value; it is read as one field, not added up from the individual
	/// power fields below.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Power(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Power;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Power on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for Forces.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Forces(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Forces;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Forces on a nil value");
		}
	}

	/// <summary>
	/// Getter for Intro; like get_Name it pushes a string rather than a number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Intro(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			string ret = obj.Intro;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Intro on a nil value");
		}
	}

	/// <summary>
	/// Pushes Sex as an integer, with no mapping to text on this side.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Sex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Sex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sex on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for SignInMonth.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SignInMonth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.SignInMonth;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SignInMonth on a nil value");
		}
	}

	/// <summary>
	/// Pushes Pos_x as a Lua integer; pairs with get_Pos_y for the second coordinate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Pos_x(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Pos_x;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Pos_x on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for Pos_y.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Pos_y(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Pos_y;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Pos_y on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for OldExp, independent of Exp.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_OldExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.OldExp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldExp on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for OldLevel, independent of Level.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_OldLevel(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.OldLevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldLevel on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for OldMaxExp, independent of MaxExp.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_OldMaxExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.OldMaxExp;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldMaxExp on a nil value");
		}
	}

	/// <summary>
	/// Pushes CurHero as an integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_CurHero(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.CurHero;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurHero on a nil value");
		}
	}

	/// <summary>
	/// Float getter for Strong. lua_pushnumber takes a double, so the float is widened; 0.1f, for
	/// example, reads in Lua as 0.10000000149011612 because that is the float's exact value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Strong(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			float ret = obj.Strong;
			// Widening float to double is exact, so no further rounding happens beyond what was
			// stored.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Strong on a nil value");
		}
	}

	/// <summary>
	/// Float getter for Intelligence; widened to double exactly as in get_Strong.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Intelligence(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			float ret = obj.Intelligence;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Intelligence on a nil value");
		}
	}

	/// <summary>
	/// Float getter for Knowledge, pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Knowledge(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			float ret = obj.Knowledge;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Knowledge on a nil value");
		}
	}

	/// <summary>
	/// Float getter for Leadership, pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Leadership(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			float ret = obj.Leadership;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Leadership on a nil value");
		}
	}

	/// <summary>
	/// Back to an integer field: DevPower is pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_DevPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.DevPower;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DevPower on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for CorpPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_CorpPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.CorpPower;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpPower on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for WeaponPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_WeaponPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.WeaponPower;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WeaponPower on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for HeroPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_HeroPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.HeroPower;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeroPower on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for TechnologyPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_TechnologyPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.TechnologyPower;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TechnologyPower on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for PrivilegePower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_PrivilegePower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.PrivilegePower;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PrivilegePower on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for GloryPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_GloryPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.GloryPower;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GloryPower on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for SoldierPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_SoldierPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.SoldierPower;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SoldierPower on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for WallPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_WallPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.WallPower;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WallPower on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for TreasurePower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_TreasurePower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.TreasurePower;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TreasurePower on a nil value");
		}
	}

	/// <summary>
	/// Pushes Nobility as a Lua integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Nobility(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Nobility;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Nobility on a nil value");
		}
	}

	/// <summary>
	/// Pushes NobilityGotTime as a 32-bit integer; it goes through the int path, not the 64-bit one
	/// used for RegTime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_NobilityGotTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.NobilityGotTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NobilityGotTime on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for maxBuildQueueCount; the Lua name keeps the lowercase first letter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_maxBuildQueueCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.maxBuildQueueCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxBuildQueueCount on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for maxTecQueueCount.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_maxTecQueueCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.maxTecQueueCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxTecQueueCount on a nil value");
		}
	}

	/// <summary>
	/// Pushes RechargeGiftState as an integer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_RechargeGiftState(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.RechargeGiftState;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RechargeGiftState on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for InternalAffairs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_InternalAffairs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.InternalAffairs;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index InternalAffairs on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for Prosperity.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Prosperity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.Prosperity;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Prosperity on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for OldProsperity, independent of Prosperity.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_OldProsperity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int ret = obj.OldProsperity;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldProsperity on a nil value");
		}
	}

	/// <summary>
	/// Getter for IsShowFirst; the only boolean field, pushed as a Lua true or false.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_IsShowFirst(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			bool ret = obj.IsShowFirst;
			// lua_pushboolean yields a real Lua boolean, so Lua tests like if obj.IsShowFirst then
			// behave as expected.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsShowFirst on a nil value");
		}
	}

	/// <summary>
	/// Getter for RegTime, the only long field. A Lua double holds integers exactly only up to 2^53
	/// = 9007199254740992, so 9007199254740993 would round to ...992 as a plain number; this getter
	/// uses ToLua's 64-bit path.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_RegTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			long ret = obj.RegTime;
			// tolua_pushint64 carries the full long to Lua, and set_RegTime reads it back with the
			// matching tolua_checkint64.
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RegTime on a nil value");
		}
	}

	/// <summary>
	/// Setter behind obj.UserId = v in Lua: receiver in slot 1, new value in slot 2. It returns 0
	/// because an assignment gives Lua no results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_UserId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			// luaL_checknumber raises a Lua argument error if slot 2 is not a number; the double
			// is then cast to int, truncating toward zero, so 3.9 stores 3 and -3.9 stores -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The assignment runs only after both slot 1 and slot 2 were read successfully, so a
			// bad argument leaves the field unchanged.
			obj.UserId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UserId on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for RoleId; same slot layout and truncation as set_UserId.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_RoleId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RoleId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RoleId on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Exp; Lua 250.5 is stored as 250.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Exp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			// Under C#'s unchecked rules, casting a double outside the int range, such as 3e9,
			// does not produce a specified int result.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Exp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Exp on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Level; it only stores the value, with no check against MaxExp or
	/// OldLevel.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Level(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Level = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for MaxExp.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_MaxExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxExp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxExp on a nil value");
		}
	}

	/// <summary>
	/// Setter for Name; unlike the numeric setters it reads slot 2 with ToLua.CheckString.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Name(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			// CheckString raises a Lua argument error when slot 2 is not acceptable as a string,
			// so the assignment below is skipped.
			string arg0 = ToLua.CheckString(L, 2);
			obj.Name = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Icon, truncating fractional input toward zero.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Icon(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Icon = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Icon on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Ticket.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Ticket(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Ticket = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Ticket on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for AllianceId.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_AllianceId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AllianceId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index AllianceId on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for ArrayIndex; the value is stored as given, with no range check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_ArrayIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ArrayIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ArrayIndex on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for BornCountry.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_BornCountry(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.BornCountry = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BornCountry on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Vip; writing Vip leaves OldVip untouched.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Vip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Vip = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Vip on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for VipExp.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_VipExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.VipExp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index VipExp on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for OldVip.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_OldVip(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OldVip = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldVip on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for OldVipExp.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_OldVipExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OldVipExp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldVipExp on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Energy; nothing here keeps OldEnergy in step.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Energy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Energy = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Energy on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for OldEnergy.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_OldEnergy(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OldEnergy = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldEnergy on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Coin; a Lua value of 99.99 is stored as 99.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Coin(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Coin = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Coin on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Gold.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Gold(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Gold = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Gold on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Power; it does not recompute from or update the individual power fields.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Power(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Power = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Power on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Forces.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Forces(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Forces = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Forces on a nil value");
		}
	}

	/// <summary>
	/// Setter for Intro, reading slot 2 with CheckString like set_Name.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Intro(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			// A non-string argument makes CheckString raise before obj.Intro changes.
			string arg0 = ToLua.CheckString(L, 2);
			obj.Intro = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Intro on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Sex.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Sex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Sex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sex on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for SignInMonth.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SignInMonth(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SignInMonth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SignInMonth on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Pos_x; each coordinate is written by its own setter, so setting one
	/// leaves the other as it was.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Pos_x(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Pos_x = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Pos_x on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Pos_y.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Pos_y(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Pos_y = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Pos_y on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for OldExp.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_OldExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OldExp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldExp on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for OldLevel.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_OldLevel(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OldLevel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldLevel on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for OldMaxExp.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_OldMaxExp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OldMaxExp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldMaxExp on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for CurHero.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_CurHero(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.CurHero = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurHero on a nil value");
		}
	}

	/// <summary>
	/// Float setter for Strong. The double from slot 2 is narrowed to float, which keeps about 24
	/// bits of precision: 16777217 is stored as 16777216.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Strong(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			// Unlike the int setters, this cast keeps fractions, so 2.5 stays 2.5.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Strong = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Strong on a nil value");
		}
	}

	/// <summary>
	/// Float setter for Intelligence, with the same narrowing as set_Strong.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Intelligence(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Intelligence = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Intelligence on a nil value");
		}
	}

	/// <summary>
	/// Float setter for Knowledge.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Knowledge(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Knowledge = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Knowledge on a nil value");
		}
	}

	/// <summary>
	/// Float setter for Leadership.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Leadership(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Leadership = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Leadership on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for DevPower; here a fractional value is truncated, unlike the float setters
	/// just above.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_DevPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DevPower = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DevPower on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for CorpPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_CorpPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.CorpPower = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CorpPower on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for WeaponPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_WeaponPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.WeaponPower = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WeaponPower on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for HeroPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_HeroPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.HeroPower = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HeroPower on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for TechnologyPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_TechnologyPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.TechnologyPower = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TechnologyPower on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for PrivilegePower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_PrivilegePower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.PrivilegePower = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PrivilegePower on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for GloryPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_GloryPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.GloryPower = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index GloryPower on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for SoldierPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_SoldierPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SoldierPower = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SoldierPower on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for WallPower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_WallPower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.WallPower = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index WallPower on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for TreasurePower.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_TreasurePower(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.TreasurePower = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index TreasurePower on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Nobility.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Nobility(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Nobility = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Nobility on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for NobilityGotTime; it goes through the 32-bit int cast, so values beyond
	/// 2147483647 do not fit.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_NobilityGotTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.NobilityGotTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NobilityGotTime on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for maxBuildQueueCount; nothing here stops zero or negative values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_maxBuildQueueCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxBuildQueueCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxBuildQueueCount on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for maxTecQueueCount.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_maxTecQueueCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxTecQueueCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxTecQueueCount on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for RechargeGiftState.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_RechargeGiftState(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RechargeGiftState = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RechargeGiftState on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for InternalAffairs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_InternalAffairs(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.InternalAffairs = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index InternalAffairs on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for Prosperity; OldProsperity is not updated alongside it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Prosperity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Prosperity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Prosperity on a nil value");
		}
	}

	/// <summary>
	/// Integer setter for OldProsperity.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_OldProsperity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OldProsperity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OldProsperity on a nil value");
		}
	}

	/// <summary>
	/// Setter for IsShowFirst, the only boolean field; slot 2 is read with luaL_checkboolean
	/// instead of a number check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_IsShowFirst(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			// luaL_checkboolean reads slot 2 as a boolean and returns it as a C# bool, with no
			// cast needed.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.IsShowFirst = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsShowFirst on a nil value");
		}
	}

	/// <summary>
	/// Setter for RegTime, the 64-bit counterpart of get_RegTime; reading slot 2 as int64 avoids
	/// the double rounding that luaL_checknumber would bring above 2^53.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_RegTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaFramework.RoleData obj = (LuaFramework.RoleData)o;
			// tolua_checkint64 reads slot 2 as a 64-bit integer, so a value pushed by get_RegTime
			// round-trips without loss.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.RegTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RegTime on a nil value");
		}
	}
}
