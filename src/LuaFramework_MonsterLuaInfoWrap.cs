/*
 * Binds the C# type LuaFramework.MonsterLuaInfo into a ToLua LuaState so Lua scripts can create
 * instances and read or write its nineteen fields. Register declares the class and attaches a
 * zero-argument constructor, a tostring hook and one getter/setter pair per field. At run time Lua
 * calls these static callbacks with the instance at stack index 1 and, for setters, the new value
 * at index 2. Each callback converts between Lua and C# types and returns how many values it
 * pushed. Each callback also catches C# exceptions and turns them into Lua errors. Register has to
 * run on a LuaState before Lua code can reach any of this.
 */
using System;
using LuaInterface;
using DG.Tweening;
public class LuaFramework_MonsterLuaInfoWrap
{
    /// <summary>
    /// The field names given to RegVar are the exact keys Lua scripts use, so renaming one here
    /// breaks every script that reads it, even if the C# field keeps its name.
    /// </summary>
    public static void Register(LuaState L)
    {
        // BeginClass opens the class with System.Object as its base, and every RegFunction and
        // RegVar until EndClass attaches to it, so a registration moved after EndClass would be
        // left off this type.
        L.BeginClass(typeof(LuaFramework.MonsterLuaInfo), typeof(System.Object));
        // Lua creates instances with MonsterLuaInfo.New(), which reaches
        // _CreateLuaFramework_MonsterLuaInfo below.
        L.RegFunction("New", _CreateLuaFramework_MonsterLuaInfo);
        // tostring on an instance is routed to ToLua's shared op_ToString helper rather than to a
        // function defined in this class.
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // Each RegVar links one Lua field name to a getter and a setter: reading info.nCopyId
        // calls get_nCopyId, and assigning info.nCopyId = 5 calls set_nCopyId.
        L.RegVar("nCopyId", get_nCopyId, set_nCopyId);
        L.RegVar("nNodeId", get_nNodeId, set_nNodeId);
        L.RegVar("nType", get_nType, set_nType);
        L.RegVar("nTrigger", get_nTrigger, set_nTrigger);
        L.RegVar("nShowType", get_nShowType, set_nShowType);
        L.RegVar("CopyNodeName", get_CopyNodeName, set_CopyNodeName);
        L.RegVar("Des", get_Des, set_Des);
        L.RegVar("Posx", get_Posx, set_Posx);
        L.RegVar("Posz", get_Posz, set_Posz);
        L.RegVar("Remainder", get_Remainder, set_Remainder);
        L.RegVar("isDestroy", get_isDestroy, set_isDestroy);
        L.RegVar("IsRandom", get_IsRandom, set_IsRandom);
        L.RegVar("RandomId", get_RandomId, set_RandomId);
        L.RegVar("PreNodeId", get_PreNodeId, set_PreNodeId);
        // PreNodeIds is the only array-typed field, so its getter and setter use ToLua's array
        // conversions instead of a single primitive push or check call.
        L.RegVar("PreNodeIds", get_PreNodeIds, set_PreNodeIds);
        L.RegVar("nMonsterGroupId", get_nMonsterGroupId, set_nMonsterGroupId);
        L.RegVar("SpeakType", get_SpeakType, set_SpeakType);
        L.RegVar("nRemainCount", get_nRemainCount, set_nRemainCount);
        L.RegVar("isMonsterKilled", get_isMonsterKilled, set_isMonsterKilled);
        // EndClass closes the class opened by BeginClass, and the two calls must stay paired
        // around the registrations.
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets this static method serve as a LuaCSFunction called from native Lua code,
    /// which ahead-of-time compiled Mono targets need; every callback in this class carries it.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateLuaFramework_MonsterLuaInfo(IntPtr L)
    {
        try
        {
            // lua_gettop counts the arguments Lua passed, and only the empty call is accepted:
            // MonsterLuaInfo.New() gives a count of 0 and builds an object, while
            // MonsterLuaInfo.New(1) gives a count of 1 and fails.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                LuaFramework.MonsterLuaInfo obj = new LuaFramework.MonsterLuaInfo();
                // PushObject places the new instance on the Lua stack, and returning 1 tells Lua
                // the call produced one result.
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                // Any argument count other than zero raises a Lua error carrying this message
                // instead of constructing anything.
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.MonsterLuaInfo.New");
            }
        }
        catch(Exception e)
        {
            // A C# exception from the constructor is turned into a Lua error here, so it does not
            // unwind through the native Lua call.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Handles reads of info.nCopyId; every getter below has this shape and differs only in the
    /// field it reads and the push call that matches the field's C# type.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_nCopyId(IntPtr L)
    {
        // The receiver is declared before the try so the catch can still pass it to
        // toluaL_exception; if index 1 was nil, o stays null and the nil-value message applies.
        object o = null;

        try
        {
            // Index 1 holds the object the field is read from, because Lua passes the indexed
            // value first when it evaluates info.nCopyId.
            o = ToLua.ToObject(L, 1);
            // The cast throws InvalidCastException when index 1 holds another C# type, and a null
            // receiver makes the next field read throw NullReferenceException; both land in the
            // catch below.
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int ret = obj.nCopyId;
            // The int becomes a Lua integer, and returning 1 tells Lua that one result is on the
            // stack.
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // The matching setter uses the same message text, so a Lua error of this form may come
            // from either a read or a write of nCopyId.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nCopyId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_nNodeId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // nNodeId is an int and goes out through the same integer push as nCopyId.
            int ret = obj.nNodeId;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nNodeId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_nType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int ret = obj.nType;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_nTrigger(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int ret = obj.nTrigger;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nTrigger on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_nShowType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int ret = obj.nShowType;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nShowType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_CopyNodeName(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            string ret = obj.CopyNodeName;
            // lua_pushstring hands the C# string to Lua as a Lua string value, so Lua code
            // receives text rather than a reference to the C# object.
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index CopyNodeName on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Des(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            string ret = obj.Des;
            // Des follows the same string path as CopyNodeName.
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Des on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Posx(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            double ret = obj.Posx;
            // Posx is a double and goes through lua_pushnumber, which keeps fractions: a stored
            // 12.5 reads back in Lua as 12.5, not 12.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Posx on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Posz(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            double ret = obj.Posz;
            // Posz is read the same way as Posx, so its fractional part also survives.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Posz on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Remainder(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // Remainder is an int, so Lua always receives a whole number here.
            int ret = obj.Remainder;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Remainder on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isDestroy(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // isDestroy is an int, not a bool, so Lua receives a number; in a Lua condition both 0
            // and 1 count as true, so scripts must compare it, as in info.isDestroy == 1.
            int ret = obj.isDestroy;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isDestroy on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_IsRandom(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // IsRandom is also an int flag and has the same Lua truthiness rule as isDestroy.
            int ret = obj.IsRandom;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsRandom on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_RandomId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int ret = obj.RandomId;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index RandomId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_PreNodeId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int ret = obj.PreNodeId;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PreNodeId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_PreNodeIds(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int[] ret = obj.PreNodeIds;
            // The int array is pushed through ToLua.Push's array handling, because no single
            // primitive push covers an array.
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PreNodeIds on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_nMonsterGroupId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int ret = obj.nMonsterGroupId;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nMonsterGroupId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SpeakType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int ret = obj.SpeakType;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index SpeakType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_nRemainCount(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int ret = obj.nRemainCount;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nRemainCount on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isMonsterKilled(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            bool ret = obj.isMonsterKilled;
            // isMonsterKilled is a real bool, so Lua gets true or false and can test it directly,
            // unlike the int flags above.
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isMonsterKilled on a nil value");
        }
    }

    /// <summary>
    /// Handles assignments from Lua. The receiver cast runs before the value check, so a wrong
    /// receiver fails before index 2 is looked at.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_nCopyId(IntPtr L)
    {
        object o = null;

        try
        {
            // The receiver comes from index 1 and the new value from index 2, matching the order
            // Lua uses for info.nCopyId = value.
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // luaL_checknumber raises a Lua error unless index 2 is a number or a numeric string,
            // and the cast to int then truncates toward zero, so 3.7 stores 3 and -2.9 stores -2.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.nCopyId = arg0;
            // A setter pushes nothing back to Lua, so it returns 0.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nCopyId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_nNodeId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // nNodeId is converted the same way, with the same truncation of fractional input.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.nNodeId = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nNodeId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_nType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.nType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_nTrigger(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // nTrigger is converted the same way: a Lua value of 2.9 is stored as 2.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.nTrigger = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nTrigger on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_nShowType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.nShowType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nShowType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_CopyNodeName(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // CheckString validates index 2 as a string before the assignment, so a failed check
            // leaves CopyNodeName unchanged because the next line never runs.
            string arg0 = ToLua.CheckString(L, 2);
            obj.CopyNodeName = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index CopyNodeName on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Des(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // Des is validated and stored the same way as CopyNodeName.
            string arg0 = ToLua.CheckString(L, 2);
            obj.Des = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Des on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Posx(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // Posx keeps the full double, so 12.75 from Lua is stored as 12.75 with no truncation.
            double arg0 = (double)LuaDLL.luaL_checknumber(L, 2);
            obj.Posx = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Posx on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Posz(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // Posz is stored like Posx, with its fraction intact.
            double arg0 = (double)LuaDLL.luaL_checknumber(L, 2);
            obj.Posz = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Posz on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Remainder(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // Remainder is stored as an int, so a fractional value from Lua loses its fraction
            // here.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.Remainder = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Remainder on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isDestroy(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // isDestroy takes a number, not a boolean: info.isDestroy = true fails
            // luaL_checknumber, so scripts write 1 or 0.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.isDestroy = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isDestroy on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_IsRandom(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // IsRandom follows the same rule as isDestroy and needs a number rather than true or
            // false.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.IsRandom = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsRandom on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_RandomId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.RandomId = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index RandomId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_PreNodeId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.PreNodeId = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PreNodeId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_PreNodeIds(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // CheckNumberArray<int> converts index 2 into an int[], and the field is then replaced
            // as a whole, so this object no longer holds the old array reference.
            int[] arg0 = ToLua.CheckNumberArray<int>(L, 2);
            obj.PreNodeIds = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PreNodeIds on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_nMonsterGroupId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // nMonsterGroupId truncates fractional input to an int like the other integer fields.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.nMonsterGroupId = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nMonsterGroupId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_SpeakType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SpeakType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index SpeakType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_nRemainCount(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // nRemainCount is stored as an int, so 4.5 from Lua becomes 4.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.nRemainCount = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index nRemainCount on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isMonsterKilled(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            LuaFramework.MonsterLuaInfo obj = (LuaFramework.MonsterLuaInfo)o;
            // luaL_checkboolean reads index 2 as a boolean, so this field takes true or false,
            // unlike the int flag setters that need numbers.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.isMonsterKilled = arg0;
            return 0;
        }
        catch (Exception e)
        {
            // As in every setter, a receiver of the wrong type and a nil receiver both end up in
            // this one catch.
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isMonsterKilled on a nil value");
        }
    }
}
