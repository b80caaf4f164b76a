// Stand-in for the C modules ToLua# bundles in its native library: bit and cjson done in C#, the others open as tables that error when used.
using System;
using System.IO;
using System.Text;
using System.Text.Json;

namespace LuaInterface
{
    public static partial class LuaDLL
    {
        public static int luaopen_pb(IntPtr L) { return OpenUnavailable(L, "pb"); }
        public static int luaopen_sproto_core(IntPtr L) { return OpenUnavailable(L, "sproto.core"); }
        public static int luaopen_protobuf_c(IntPtr L) { return OpenUnavailable(L, "protobuf.c"); }
        public static int luaopen_lpeg(IntPtr L) { return OpenUnavailable(L, "lpeg"); }
        public static int luaopen_socket_core(IntPtr L) { return OpenUnavailable(L, "socket.core"); }

        static int OpenUnavailable(IntPtr L, string name)
        {
            LuaState state = LuaState.Get(L);
            state.PushHelper(L, "unavailable");
            lua_pushstring(L, name);
            if (lua_pcall(L, 1, 1, 0) != 0) throw new LuaException(lua_tostring(L, -1));
            SetLoaded(L, name, false);
            return 1;
        }

        /// <summary>package.loaded[name] = top (and the global of that name when asked); the top stays.</summary>
        static void SetLoaded(IntPtr L, string name, bool global)
        {
            int mod = lua_gettop(L);
            lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, LuaIndexes.LUA_RIDX_GLOBALS);
            if (global) { lua_pushstring(L, name); lua_pushvalue(L, mod); lua_rawset(L, -3); }
            lua_pushstring(L, "package");
            lua_rawget(L, -2);
            if (lua_type(L, -1) == (int)LuaTypes.LUA_TTABLE)
            {
                lua_pushstring(L, "loaded");
                lua_rawget(L, -2);
                if (lua_type(L, -1) == (int)LuaTypes.LUA_TTABLE) { lua_pushstring(L, name); lua_pushvalue(L, mod); lua_rawset(L, -3); }
            }
            lua_settop(L, mod);
        }

        static void SetFunction(LuaState state, IntPtr L, string name, LuaCSFunction f)
        {
            lua_pushstring(L, name);
            state.PushWrapped(L, f);
            lua_rawset(L, -3);
        }

        // ---------------- bit (32-bit operations, results as signed 32-bit integers) ----------------
        public static int luaopen_bit(IntPtr L)
        {
            LuaState state = LuaState.Get(L);
            // Only these eight functions are set; the bit library of LuaBitOp and LuaJIT also has
            // tohex, rol, ror and bswap.
            lua_newtable(L);
            SetFunction(state, L, "band", bit_band);
            SetFunction(state, L, "bor", bit_bor);
            SetFunction(state, L, "bxor", bit_bxor);
            SetFunction(state, L, "bnot", bit_bnot);
            SetFunction(state, L, "lshift", bit_lshift);
            SetFunction(state, L, "rshift", bit_rshift);
            SetFunction(state, L, "arshift", bit_arshift);
            SetFunction(state, L, "tobit", bit_tobit);
            SetLoaded(L, "bit", true);
            return 1;
        }

        static int Bit(IntPtr L, int i)
        {
            double d = luaL_checknumber(L, i);
            return unchecked((int)(long)Math.Floor(d + 0.5));
        }

        static int BitResult(IntPtr L, int v) { lua_pushinteger(L, v); return 1; }

        static int BitFold(IntPtr L, int op)
        {
            try
            {
                int n = lua_gettop(L);
                int r = Bit(L, 1);
                for (int i = 2; i <= n; i++)
                {
                    int v = Bit(L, i);
                    r = op == 0 ? r & v : op == 1 ? r | v : r ^ v;
                }
                return BitResult(L, r);
            }
            catch (Exception e) { return toluaL_exception(L, e); }
        }

        static int bit_band(IntPtr L) { return BitFold(L, 0); }
        static int bit_bor(IntPtr L) { return BitFold(L, 1); }
        static int bit_bxor(IntPtr L) { return BitFold(L, 2); }
        static int bit_tobit(IntPtr L) { try { return BitResult(L, Bit(L, 1)); } catch (Exception e) { return toluaL_exception(L, e); } }
        static int bit_bnot(IntPtr L) { try { return BitResult(L, ~Bit(L, 1)); } catch (Exception e) { return toluaL_exception(L, e); } }
        static int bit_lshift(IntPtr L) { try { return BitResult(L, Bit(L, 1) << (Bit(L, 2) & 31)); } catch (Exception e) { return toluaL_exception(L, e); } }
        static int bit_rshift(IntPtr L) { try { return BitResult(L, (int)((uint)Bit(L, 1) >> (Bit(L, 2) & 31))); } catch (Exception e) { return toluaL_exception(L, e); } }
        static int bit_arshift(IntPtr L) { try { return BitResult(L, Bit(L, 1) >> (Bit(L, 2) & 31)); } catch (Exception e) { return toluaL_exception(L, e); } }

        // ---------------- cjson / cjson.safe ----------------
        public static int luaopen_cjson(IntPtr L) { return OpenCJson(L, false); }
        public static int luaopen_cjson_safe(IntPtr L) { return OpenCJson(L, true); }

        static int OpenCJson(IntPtr L, bool safe)
        {
            LuaState state = LuaState.Get(L);
            // Only encode, decode and null are set; lua-cjson also has new and setters such as
            // encode_sparse_array, encode_number_precision and decode_invalid_numbers.
            lua_newtable(L);
            SetFunction(state, L, "encode", safe ? (LuaCSFunction)cjson_safe_encode : cjson_encode);
            SetFunction(state, L, "decode", safe ? (LuaCSFunction)cjson_safe_decode : cjson_decode);
            lua_pushstring(L, "null");
            lua_pushlightuserdata(L, IntPtr.Zero);
            lua_rawset(L, -3);
            return 1;
        }

        static int cjson_encode(IntPtr L) { try { lua_pushstring(L, JsonEncode(L)); return 1; } catch (Exception e) { return toluaL_exception(L, e); } }
        static int cjson_decode(IntPtr L) { try { JsonDecode(L); return 1; } catch (Exception e) { return toluaL_exception(L, e); } }
        static int cjson_safe_encode(IntPtr L) { try { lua_pushstring(L, JsonEncode(L)); return 1; } catch (Exception e) { lua_pushnil(L); lua_pushstring(L, e.Message); return 2; } }
        static int cjson_safe_decode(IntPtr L) { try { JsonDecode(L); return 1; } catch (Exception e) { lua_pushnil(L); lua_pushstring(L, e.Message); return 2; } }

        static string JsonEncode(IntPtr L)
        {
            if (lua_gettop(L) < 1) throw new LuaException("bad argument #1 to 'encode' (expected 1 argument)");
            var ms = new MemoryStream();
            using (var w = new Utf8JsonWriter(ms, new JsonWriterOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                WriteJson(L, 1, w, 0);
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        static void WriteJson(IntPtr L, int idx, Utf8JsonWriter w, int depth)
        {
            if (depth > 1000) throw new LuaException("Cannot serialise, excessive nesting (1001)");
            idx = lua_absindex(L, idx);
            switch ((LuaTypes)lua_type(L, idx))
            {
                case LuaTypes.LUA_TNIL: w.WriteNullValue(); break;
                case LuaTypes.LUA_TBOOLEAN: w.WriteBooleanValue(lua_toboolean(L, idx)); break;
                case LuaTypes.LUA_TNUMBER:
                    if (lua_isinteger(L, idx) != 0) w.WriteNumberValue(lua_tointeger(L, idx));
                    else
                    {
                        double d = lua_tonumber(L, idx);
                        if (double.IsNaN(d) || double.IsInfinity(d)) throw new LuaException("Cannot serialise number: must not be NaN or Inf");
                        // Doubles are written at full round-trip precision, while lua-cjson by
                        // default uses 14 significant digits: 1/3 gives 0.3333333333333333 here,
                        // 0.33333333333333 there.
                        if (d == Math.Floor(d) && Math.Abs(d) < 1e15) w.WriteNumberValue((long)d); else w.WriteNumberValue(d);
                    }
                    break;
                // Invalid UTF-8 becomes U+FFFD and a slash stays bare; lua-cjson copies string
                // bytes unchanged and writes a slash as \/.
                case LuaTypes.LUA_TSTRING: w.WriteStringValue(Encoding.UTF8.GetString(lua_tobytes(L, idx))); break;
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    if (lua_touserdata(L, idx) == IntPtr.Zero) { w.WriteNullValue(); break; }
                    goto default;
                case LuaTypes.LUA_TTABLE:
                    // {[1]=1,[3]=3} has count 2 against max 3, so it becomes an object with keys
                    // "1" and "3"; lua-cjson by default writes [1,null,3].
                    long n = ArrayLength(L, idx);
                    if (n >= 0)
                    {
                        w.WriteStartArray();
                        for (long i = 1; i <= n; i++) { lua_rawgeti(L, idx, i); WriteJson(L, -1, w, depth + 1); lua_pop(L, 1); }
                        w.WriteEndArray();
                    }
                    else
                    {
                        w.WriteStartObject();
                        lua_pushnil(L);
                        while (lua_next(L, idx) != 0)
                        {
                            int kt = lua_type(L, -2);
                            if (kt != (int)LuaTypes.LUA_TSTRING && kt != (int)LuaTypes.LUA_TNUMBER) throw new LuaException("Cannot serialise " + luaL_typename(L, -2) + ": table key must be a number or string");
                            w.WritePropertyName(lua_tostring(L, -2));
                            WriteJson(L, -1, w, depth + 1);
                            lua_pop(L, 1);
                        }
                        w.WriteEndObject();
                    }
                    break;
                default: throw new LuaException("Cannot serialise " + luaL_typename(L, idx) + ": type not supported");
            }
        }

        /// <summary>n when the table's keys are exactly 1..n (n &gt; 0), otherwise -1.</summary>
        static long ArrayLength(IntPtr L, int idx)
        {
            long count = 0, max = 0;
            lua_pushnil(L);
            while (lua_next(L, idx) != 0)
            {
                lua_pop(L, 1);
                if (lua_type(L, -1) != (int)LuaTypes.LUA_TNUMBER || lua_isinteger(L, -1) == 0) { lua_pop(L, 1); return -1; }
                long k = lua_tointeger(L, -1);
                if (k < 1) { lua_pop(L, 1); return -1; }
                if (k > max) max = k;
                count++;
            }
            return count > 0 && count == max ? max : -1;
        }

        static void JsonDecode(IntPtr L)
        {
            byte[] text = lua_type(L, 1) == (int)LuaTypes.LUA_TSTRING ? lua_tobytes(L, 1) : null;
            if (text == null) throw new LuaException("bad argument #1 to 'decode' (string expected, got " + luaL_typename(L, 1) + ")");
            // JsonDocument rejects NaN, Infinity and hex numbers, which lua-cjson's decode accepts
            // by default.
            using (JsonDocument doc = JsonDocument.Parse(text))
                PushJson(L, doc.RootElement);
        }

        static void PushJson(IntPtr L, JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    lua_newtable(L);
                    foreach (JsonProperty p in e.EnumerateObject()) { lua_pushstring(L, p.Name); PushJson(L, p.Value); lua_rawset(L, -3); }
                    break;
                case JsonValueKind.Array:
                    lua_newtable(L);
                    long i = 1;
                    foreach (JsonElement v in e.EnumerateArray()) { PushJson(L, v); lua_rawseti(L, -2, i++); }
                    break;
                case JsonValueKind.String: lua_pushstring(L, e.GetString()); break;
                case JsonValueKind.Number:
                    long l;
                    if (e.TryGetInt64(out l)) lua_pushinteger(L, l); else lua_pushnumber(L, e.GetDouble());
                    break;
                case JsonValueKind.True: lua_pushboolean(L, true); break;
                case JsonValueKind.False: lua_pushboolean(L, false); break;
                default: lua_pushlightuserdata(L, IntPtr.Zero); break;
            }
        }
    }
}
