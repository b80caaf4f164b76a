// Stand-in for ToLua#'s Unity value types on the Lua side: Vector2/3/4, Quaternion, Color as Lua tables with a class metatable.
using System;
using UnityEngine;

namespace LuaInterface
{
    public static partial class ToLua
    {
        static void PushFields(IntPtr L, string cls, string n1, float v1, string n2, float v2, string n3, float v3, string n4, float v4)
        {
            LuaDLL.lua_createtable(L, 0, 4);
            SetField(L, n1, v1);
            SetField(L, n2, v2);
            if (n3 != null) SetField(L, n3, v3);
            if (n4 != null) SetField(L, n4, v4);
            LuaState.Get(L).PushHelper(L, cls);
            LuaDLL.lua_setmetatable(L, -2);
        }

        static void SetField(IntPtr L, string name, float v)
        {
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_pushnumber(L, v);
            LuaDLL.lua_rawset(L, -3);
        }

        static float GetField(IntPtr L, int pos, string name, float missing = 0f)
        {
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_rawget(L, pos);
            float v = LuaDLL.lua_type(L, -1) == (int)LuaTypes.LUA_TNUMBER ? (float)LuaDLL.lua_tonumber(L, -1) : missing;
            LuaDLL.lua_pop(L, 1);
            return v;
        }

        public static void Push(IntPtr L, Vector2 v) { PushFields(L, "Vector2", "x", v.x, "y", v.y, null, 0, null, 0); }
        public static void Push(IntPtr L, Vector3 v) { PushFields(L, "Vector3", "x", v.x, "y", v.y, "z", v.z, null, 0); }
        public static void Push(IntPtr L, Vector4 v) { PushFields(L, "Vector4", "x", v.x, "y", v.y, "z", v.z, "w", v.w); }
        public static void Push(IntPtr L, Quaternion q) { PushFields(L, "Quaternion", "x", q.x, "y", q.y, "z", q.z, "w", q.w); }
        public static void Push(IntPtr L, Color c) { PushFields(L, "Color", "r", c.r, "g", c.g, "b", c.b, "a", c.a); }

        static partial void PushUnityValue(IntPtr L, object o, ref bool done)
        {
            done = true;
            switch (o)
            {
                case Vector3 v3: Push(L, v3); return;
                case Vector2 v2: Push(L, v2); return;
                case Vector4 v4: Push(L, v4); return;
                case Quaternion q: Push(L, q); return;
                case Color c: Push(L, c); return;
                case Color32 c32: Push(L, (Color)c32); return;
            }
            done = false;
        }

        static Vector3 ReadVector3(IntPtr L, int pos) { return new Vector3(GetField(L, pos, "x"), GetField(L, pos, "y"), GetField(L, pos, "z")); }

        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            pos = LuaDLL.lua_absindex(L, pos);
            return LuaDLL.lua_type(L, pos) == (int)LuaTypes.LUA_TTABLE ? ReadVector3(L, pos) : Vector3.zero;
        }

        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            pos = LuaDLL.lua_absindex(L, pos);
            return LuaDLL.lua_type(L, pos) == (int)LuaTypes.LUA_TTABLE ? new Vector2(GetField(L, pos, "x"), GetField(L, pos, "y")) : Vector2.zero;
        }

        public static Quaternion ToQuaternion(IntPtr L, int pos)
        {
            pos = LuaDLL.lua_absindex(L, pos);
            return LuaDLL.lua_type(L, pos) == (int)LuaTypes.LUA_TTABLE
                ? new Quaternion(GetField(L, pos, "x"), GetField(L, pos, "y"), GetField(L, pos, "z"), GetField(L, pos, "w", 1f)) : Quaternion.identity;
        }

        public static Color ToColor(IntPtr L, int pos)
        {
            pos = LuaDLL.lua_absindex(L, pos);
            return LuaDLL.lua_type(L, pos) == (int)LuaTypes.LUA_TTABLE
                ? new Color(GetField(L, pos, "r"), GetField(L, pos, "g"), GetField(L, pos, "b"), GetField(L, pos, "a", 1f)) : new Color(0, 0, 0, 0);
        }

        /// <summary>The class name of the table's metatable when it is one of the value classes, else null.</summary>
        static string ValueClass(IntPtr L, int pos)
        {
            if (LuaDLL.lua_getmetatable(L, pos) == 0) return null;
            LuaDLL.lua_pushstring(L, ".value");
            LuaDLL.lua_rawget(L, -2);
            string name = LuaDLL.lua_type(L, -1) == (int)LuaTypes.LUA_TSTRING ? LuaDLL.lua_tostring(L, -1) : null;
            LuaDLL.lua_pop(L, 2);
            return name;
        }

        static partial void TryToUnityValue(IntPtr L, int pos, ref object value, ref bool done)
        {
            pos = LuaDLL.lua_absindex(L, pos);
            switch (ValueClass(L, pos))
            {
                case "Vector2": value = ToVector2(L, pos); break;
                case "Vector3": value = ToVector3(L, pos); break;
                case "Vector4": value = new Vector4(GetField(L, pos, "x"), GetField(L, pos, "y"), GetField(L, pos, "z"), GetField(L, pos, "w")); break;
                case "Quaternion": value = ToQuaternion(L, pos); break;
                case "Color": value = ToColor(L, pos); break;
                default: return;
            }
            done = true;
        }

        /// <summary>A table read as the Unity value type t, whatever its metatable.</summary>
        static partial void TryTableAsUnityType(IntPtr L, int pos, Type t, ref object value, ref bool done)
        {
            pos = LuaDLL.lua_absindex(L, pos);
            done = true;
            if (t == typeof(Vector3)) value = ToVector3(L, pos);
            else if (t == typeof(Vector2)) value = ToVector2(L, pos);
            else if (t == typeof(Vector4)) value = new Vector4(GetField(L, pos, "x"), GetField(L, pos, "y"), GetField(L, pos, "z"), GetField(L, pos, "w"));
            else if (t == typeof(Quaternion)) value = ToQuaternion(L, pos);
            else if (t == typeof(Color)) value = ToColor(L, pos);
            else if (t == typeof(Color32)) value = (Color32)ToColor(L, pos);
            else done = false;
        }
    }

    public static partial class Debugger
    {
        static partial void Route(int level, string msg, ref bool done)
        {
            if (level == 0) Debug.Log(msg);
            else if (level == 1) Debug.LogWarning(msg);
            else Debug.LogError(msg);
            done = true;
        }
    }

    public partial class LuaState
    {
        /// <summary>Runs the value classes' chunk with the helper table on top, adding them to it.</summary>
        partial void ExtendPrelude()
        {
            byte[] code = System.Text.Encoding.UTF8.GetBytes(ValuePrelude);
            if (LuaDLL.luaL_loadbuffer(L, code, "=values") != 0) throw new LuaException(LuaDLL.lua_tostring(L, -1));
            LuaDLL.lua_pushvalue(L, -2);
            if (LuaDLL.lua_pcall(L, 1, 0, 0) != 0) throw new LuaException(LuaDLL.lua_tostring(L, -1));
        }

        /// <summary>
        /// These Lua value classes give only construction, field-by-field arithmetic for the Vector
        /// classes, equality and tostring; ToLua#'s Lua-side Vector3, Quaternion and the rest also
        /// carry methods such as Dot, Cross, Normalize and Lerp, and Quaternion there has
        /// multiplication, which is missing here.
        /// </summary>
        const string ValuePrelude = @"
local H = ...
local function value(name, fields, defaults)
  local c = { ['.value'] = name }
  c.__index = c
  function c.New(...)
    local v = {}
    for i, f in ipairs(fields) do v[f] = select(i, ...) or defaults[i] end
    return setmetatable(v, c)
  end
  c.__tostring = function(v)
    local s = {}
    for i, f in ipairs(fields) do s[i] = string.format('%.2f', v[f]) end
    return '(' .. table.concat(s, ', ') .. ')'
  end
  c.__eq = function(a, b)
    for _, f in ipairs(fields) do if a[f] ~= b[f] then return false end end
    return true
  end
  local function map(a, b, op)
    local v = {}
    for _, f in ipairs(fields) do
      local x = type(a) == 'table' and a[f] or a
      local y = type(b) == 'table' and b[f] or b
      v[f] = op(x, y)
    end
    return setmetatable(v, c)
  end
  if name:find('^Vector') then
    c.__add = function(a, b) return map(a, b, function(x, y) return x + y end) end
    c.__sub = function(a, b) return map(a, b, function(x, y) return x - y end) end
    c.__mul = function(a, b) return map(a, b, function(x, y) return x * y end) end
    c.__div = function(a, b) return map(a, b, function(x, y) return x / y end) end
    c.__unm = function(a) return map(a, -1, function(x, y) return x * y end) end
  end
  _G[name] = setmetatable(c, { __call = function(_, ...) return c.New(...) end })
  H[name] = c
end
value('Vector2', { 'x', 'y' }, { 0, 0 })
value('Vector3', { 'x', 'y', 'z' }, { 0, 0, 0 })
value('Vector4', { 'x', 'y', 'z', 'w' }, { 0, 0, 0, 0 })
value('Quaternion', { 'x', 'y', 'z', 'w' }, { 0, 0, 0, 1 })
value('Color', { 'r', 'g', 'b', 'a' }, { 0, 0, 0, 1 })
";
    }
}
