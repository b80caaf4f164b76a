/// <summary>
/// Exposes NodeBaseInfo to Lua through the ToLua binding layer. Register declares the class, a
/// zero-argument constructor, a string conversion and twenty-five members, each backed by one
/// static getter and one static setter defined below. Every callback receives the raw Lua state and
/// reads the node from stack slot 1. A getter then pushes one member value and returns 1, while a
/// setter reads slot 2, converts it to the member's C# type, stores it and returns 0. Each callback
/// wraps its whole body in try/catch and returns whatever toluaL_exception gives, so no exception
/// leaves a callback.
/// </summary>
public class LuaFramework_NodeBaseInfoWrap
{
    /// <summary>
    /// Builds the Lua-side description of the class on the given state. BeginClass opens a class
    /// scope and EndClass closes it, so every RegFunction and RegVar call has to sit between them.
    /// Each RegVar pairs the name Lua code indexes with its getter and setter. Renaming a C# member
    /// therefore means updating this string as well as the two callbacks that read and write the
    /// member by name.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        L.BeginClass(typeof(LuaFramework.NodeBaseInfo), typeof(System.Object));
        // New is bound to the wrapper constructor below, which accepts no arguments at all.
        L.RegFunction("New", _CreateLuaFramework_NodeBaseInfo);
        // __tostring is the Lua metamethod behind tostring(); it goes to ToLua's shared
        // op_ToString rather than to a callback in this class.
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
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
        // vecPostion is the only member exchanged as a UnityEngine.Vector3, so its getter and
        // setter use ToLua's vector push and read calls instead of the raw LuaDLL ones.
        L.RegVar("vecPostion", get_vecPostion, set_vecPostion);
        L.RegVar("IsRandom", get_IsRandom, set_IsRandom);
        L.RegVar("RandomId", get_RandomId, set_RandomId);
        L.RegVar("PreNodeId", get_PreNodeId, set_PreNodeId);
        // PreNodeIds is an int array, unlike the single int PreNodeId registered just above it.
        L.RegVar("PreNodeIds", get_PreNodeIds, set_PreNodeIds);
        L.RegVar("IsGotGift", get_IsGotGift, set_IsGotGift);
        L.RegVar("IsGotBuff", get_IsGotBuff, set_IsGotBuff);
        L.RegVar("IsOccupy", get_IsOccupy, set_IsOccupy);
        L.RegVar("nMonsterGroupId", get_nMonsterGroupId, set_nMonsterGroupId);
        L.RegVar("itemid", get_itemid, set_itemid);
        // copyMapMonstarConfig is the only member that holds another LuaFramework class instance
        // rather than a number, string, bool, vector or array.
        L.RegVar("copyMapMonstarConfig", get_copyMapMonstarConfig, set_copyMapMonstarConfig);
        L.RegVar("isMonsterKilled", get_isMonsterKilled, set_isMonsterKilled);
        L.RegVar("SpeakType", get_SpeakType, set_SpeakType);
        L.RegVar("nRemainCount", get_nRemainCount, set_nRemainCount);
        // Closing the scope ends the registration; any RegVar placed after this line would fall
        // outside the NodeBaseInfo class.
        L.EndClass();
    }

    /// <summary>
    /// Lua "New" entry point. lua_gettop returns how many values are on the stack, which for a Lua
    /// C function is its argument count. NodeBaseInfo.New() yields one new node.
    /// NodeBaseInfo.New(1) gives count 1 and raises the ctor error. The colon form
    /// NodeBaseInfo:New() also fails, because it passes its receiver as a hidden first argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateLuaFramework_NodeBaseInfo(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                LuaFramework.NodeBaseInfo obj = new LuaFramework.NodeBaseInfo();
                // PushObject leaves the new node on the Lua stack, and returning 1 tells Lua that
                // exactly one result is there to collect.
                LuaInterface.ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                // Any non-zero argument count ends here with a Lua error naming the constructor,
                // so no node is created.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.NodeBaseInfo.New");
            }
        }
        catch (System.Exception e)
        {
            // An exception thrown while constructing or pushing the node is handed to
            // toluaL_exception, and its result becomes this callback's return value.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pattern shared by every get_ callback below. Slot 1 holds the node Lua indexed; ToObject
    /// fetches it as object, the cast narrows it, and one value is pushed. o is declared outside
    /// the try so the catch can pass whatever was fetched, possibly null, to toluaL_exception along
    /// with a message naming the member.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_nCopyId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // If slot 1 holds some other C# type, this cast throws InvalidCastException. If o is
            // null the cast succeeds, but the member read on the next line throws
            // NullReferenceException. Both end in the catch.
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.nCopyId;
            // lua_pushinteger sends the int as a Lua integer, and returning 1 reports that single
            // pushed value.
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            // This message is supplied whatever the exception type. o goes with it, so the handler
            // receives both the fetched object and the nil wording.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nCopyId on a nil value");
        }
    }

    /// <summary>
    /// Reads nNodeId from the node in slot 1 and pushes it as a Lua integer, with the same fetch,
    /// cast and error path as get_nCopyId.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_nNodeId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.nNodeId;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nNodeId on a nil value");
        }
    }

    /// <summary>
    /// Pushes the int nType as a Lua integer; a wrong or null slot 1 ends in the catch with the
    /// nType message.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_nType(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.nType;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nType on a nil value");
        }
    }

    /// <summary>
    /// Pushes nTrigger as a Lua integer, following the same single-result getter path.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_nTrigger(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.nTrigger;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nTrigger on a nil value");
        }
    }

    /// <summary>
    /// Pushes nShowType as a Lua integer; the result count is always 1 on success.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_nShowType(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.nShowType;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nShowType on a nil value");
        }
    }

    /// <summary>
    /// CopyNodeName is a C# string passed to lua_pushstring, so Lua receives a string value instead
    /// of an object reference.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_CopyNodeName(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            string ret = obj.CopyNodeName;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CopyNodeName on a nil value");
        }
    }

    /// <summary>
    /// Des is pushed the same way as CopyNodeName, through lua_pushstring.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Des(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            string ret = obj.Des;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Des on a nil value");
        }
    }

    /// <summary>
    /// Posx is a double pushed with lua_pushnumber, so fractions survive: 12.75 reaches Lua as
    /// 12.75, whereas the int members arrive whole.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Posx(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            double ret = obj.Posx;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Posx on a nil value");
        }
    }

    /// <summary>
    /// Posz is pushed as a double exactly like Posx, keeping any fractional part.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Posz(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            double ret = obj.Posz;
            LuaInterface.LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Posz on a nil value");
        }
    }

    /// <summary>
    /// Remainder is held as an int and pushed as a Lua integer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Remainder(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.Remainder;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Remainder on a nil value");
        }
    }

    /// <summary>
    /// isDestroy is an int, so Lua sees a number rather than a boolean. In Lua both 0 and 1 count
    /// as true, so Lua code has to compare the value, for example isDestroy == 1, instead of
    /// testing it directly.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_isDestroy(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.isDestroy;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isDestroy on a nil value");
        }
    }

    /// <summary>
    /// Vector3 is a struct, so ret is a copy taken when this getter runs. Editing the pushed value
    /// in Lua leaves the node unchanged until the vector is written back through set_vecPostion.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_vecPostion(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            UnityEngine.Vector3 ret = obj.vecPostion;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vecPostion on a nil value");
        }
    }

    /// <summary>
    /// IsRandom is an int like isDestroy, so Lua must compare its number rather than rely on
    /// truthiness.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_IsRandom(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.IsRandom;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsRandom on a nil value");
        }
    }

    /// <summary>
    /// RandomId is pushed as a Lua integer through the shared getter path.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_RandomId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.RandomId;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RandomId on a nil value");
        }
    }

    /// <summary>
    /// PreNodeId is a single int, pushed as a Lua integer; the array form is handled by
    /// get_PreNodeIds.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_PreNodeId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.PreNodeId;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PreNodeId on a nil value");
        }
    }

    /// <summary>
    /// The int array goes through ToLua.Push's array overload, not lua_pushinteger. The array
    /// reference read here is whatever the node currently holds.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_PreNodeIds(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int[] ret = obj.PreNodeIds;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PreNodeIds on a nil value");
        }
    }

    /// <summary>
    /// IsGotGift is a real bool, so lua_pushboolean gives Lua true or false, unlike the int flags
    /// isDestroy and IsRandom.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_IsGotGift(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            bool ret = obj.IsGotGift;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsGotGift on a nil value");
        }
    }

    /// <summary>
    /// IsGotBuff is pushed as a Lua boolean, like IsGotGift.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_IsGotBuff(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            bool ret = obj.IsGotBuff;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsGotBuff on a nil value");
        }
    }

    /// <summary>
    /// IsOccupy is pushed as a Lua boolean through lua_pushboolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_IsOccupy(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            bool ret = obj.IsOccupy;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsOccupy on a nil value");
        }
    }

    /// <summary>
    /// nMonsterGroupId is pushed as a Lua integer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_nMonsterGroupId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.nMonsterGroupId;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nMonsterGroupId on a nil value");
        }
    }

    /// <summary>
    /// itemid is pushed as a Lua integer through the same single-result path.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_itemid(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.itemid;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index itemid on a nil value");
        }
    }

    /// <summary>
    /// The config object is pushed with PushObject, the same call New uses for nodes, rather than a
    /// type-specific push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_copyMapMonstarConfig(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            LuaFramework.CopyMapMonstarConfig ret = obj.copyMapMonstarConfig;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index copyMapMonstarConfig on a nil value");
        }
    }

    /// <summary>
    /// isMonsterKilled is a bool and reaches Lua as true or false.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_isMonsterKilled(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            bool ret = obj.isMonsterKilled;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isMonsterKilled on a nil value");
        }
    }

    /// <summary>
    /// SpeakType is an int and reaches Lua as an integer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_SpeakType(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.SpeakType;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SpeakType on a nil value");
        }
    }

    /// <summary>
    /// nRemainCount is an int and reaches Lua as an integer; this is the last getter registered.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_nRemainCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int ret = obj.nRemainCount;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nRemainCount on a nil value");
        }
    }

    /// <summary>
    /// Pattern shared by every set_ callback below. Slot 1 is the node and slot 2 the value being
    /// assigned. The node is cast before slot 2 is read, so a wrong node type fails before the
    /// value is examined. The setter returns 0 because it leaves no results for Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_nCopyId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            // luaL_checknumber raises a Lua error when slot 2 is not a number. The int cast then
            // truncates toward zero: 3.9 becomes 3 and -2.7 becomes -2. In the default unchecked
            // context, a value outside the int range such as 3e10 yields an unspecified int rather
            // than an exception.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.nCopyId = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            // Any exception, whether from the cast or the assignment, reports the nCopyId message
            // with o attached.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nCopyId on a nil value");
        }
    }

    /// <summary>
    /// Stores slot 2 into nNodeId after the same number check and truncating int cast as
    /// set_nCopyId.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_nNodeId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.nNodeId = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nNodeId on a nil value");
        }
    }

    /// <summary>
    /// nType receives slot 2 as a truncated int, so 2.5 is stored as 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_nType(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.nType = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nType on a nil value");
        }
    }

    /// <summary>
    /// nTrigger is set from slot 2 through the numeric check and int cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_nTrigger(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.nTrigger = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nTrigger on a nil value");
        }
    }

    /// <summary>
    /// nShowType is set from slot 2 through the numeric check and int cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_nShowType(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.nShowType = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nShowType on a nil value");
        }
    }

    /// <summary>
    /// The new name is read from slot 2 with ToLua.CheckString rather than a numeric check, then
    /// assigned as is.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_CopyNodeName(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.CopyNodeName = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CopyNodeName on a nil value");
        }
    }

    /// <summary>
    /// Des is read from slot 2 with ToLua.CheckString and assigned, like CopyNodeName.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_Des(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.Des = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Des on a nil value");
        }
    }

    /// <summary>
    /// The double cast keeps the fraction, so assigning 12.75 from Lua stores 12.75 in Posx, unlike
    /// the truncating int setters.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_Posx(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.Posx = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Posx on a nil value");
        }
    }

    /// <summary>
    /// Posz is stored as a double with no truncation, the same as Posx.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_Posz(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.Posz = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Posz on a nil value");
        }
    }

    /// <summary>
    /// Remainder takes slot 2 through the numeric check and a truncating int cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_Remainder(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.Remainder = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Remainder on a nil value");
        }
    }

    /// <summary>
    /// isDestroy is set through a numeric check, so Lua must pass a number. Passing true fails
    /// luaL_checknumber, because Lua booleans do not convert to numbers.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_isDestroy(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.isDestroy = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isDestroy on a nil value");
        }
    }

    /// <summary>
    /// ToVector3 reads slot 2 as a vector, and the assignment replaces the whole struct. To change
    /// one component, Lua reads vecPostion, edits it and assigns the edited vector back.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_vecPostion(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
            obj.vecPostion = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vecPostion on a nil value");
        }
    }

    /// <summary>
    /// IsRandom, like isDestroy, accepts only a number from Lua; 1.8 is stored as 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_IsRandom(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.IsRandom = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsRandom on a nil value");
        }
    }

    /// <summary>
    /// RandomId is set from slot 2 through the numeric check and int cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_RandomId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.RandomId = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RandomId on a nil value");
        }
    }

    /// <summary>
    /// PreNodeId takes one number; a table of ids belongs to set_PreNodeIds instead.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_PreNodeId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.PreNodeId = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PreNodeId on a nil value");
        }
    }

    /// <summary>
    /// CheckNumberArray&lt;int&gt; turns slot 2 into an int array, and the assignment replaces the
    /// array the node holds with that result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_PreNodeIds(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int[] arg0 = LuaInterface.ToLua.CheckNumberArray<int>(L, 2);
            obj.PreNodeIds = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PreNodeIds on a nil value");
        }
    }

    /// <summary>
    /// IsGotGift is read through luaL_checkboolean, a boolean check unlike the numeric check used
    /// for isDestroy and IsRandom.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_IsGotGift(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.IsGotGift = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsGotGift on a nil value");
        }
    }

    /// <summary>
    /// IsGotBuff is read from slot 2 with the boolean check, like IsGotGift.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_IsGotBuff(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.IsGotBuff = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsGotBuff on a nil value");
        }
    }

    /// <summary>
    /// IsOccupy is read from slot 2 with the boolean check and stored directly.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_IsOccupy(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.IsOccupy = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsOccupy on a nil value");
        }
    }

    /// <summary>
    /// nMonsterGroupId is set from slot 2 through the numeric check and truncating int cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_nMonsterGroupId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.nMonsterGroupId = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nMonsterGroupId on a nil value");
        }
    }

    /// <summary>
    /// itemid is set from slot 2 through the numeric check and truncating int cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_itemid(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.itemid = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index itemid on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_copyMapMonstarConfig(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            // CheckObject fetches slot 2 as a CopyMapMonstarConfig, and the explicit cast narrows
            // its result before it replaces the node's current config.
            LuaFramework.CopyMapMonstarConfig arg0 = (LuaFramework.CopyMapMonstarConfig)LuaInterface.ToLua.CheckObject<LuaFramework.CopyMapMonstarConfig>(L, 2);
            obj.copyMapMonstarConfig = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index copyMapMonstarConfig on a nil value");
        }
    }

    /// <summary>
    /// isMonsterKilled is read from slot 2 with the boolean check.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_isMonsterKilled(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.isMonsterKilled = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isMonsterKilled on a nil value");
        }
    }

    /// <summary>
    /// SpeakType is set from slot 2 through the numeric check and truncating int cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_SpeakType(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.SpeakType = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index SpeakType on a nil value");
        }
    }

    /// <summary>
    /// nRemainCount is set from slot 2 as a truncated int: 4.99 is stored as 4.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_nRemainCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            LuaFramework.NodeBaseInfo obj = (LuaFramework.NodeBaseInfo)o;
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.nRemainCount = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index nRemainCount on a nil value");
        }
    }
}
