/// <summary>
/// Exposes FairyGUI.TextFormat to Lua scripts through ToLua. Register declares the Lua class and
/// binds each Lua-visible name to one of the static callbacks below, and Lua then calls those
/// callbacks directly with a raw lua_State pointer. The method and property callbacks read fixed
/// stack slots, with slot 1 holding the TextFormat and slot 2 the argument or new value. Each one
/// forwards to the matching TextFormat member, pushes any result and returns how many values it
/// pushed. Every callback catches exceptions and turns them into Lua errors through
/// toluaL_exception, and no state is kept between calls.
/// </summary>
public class FairyGUI_TextFormatWrap
{
	/// <summary>
	/// Runs once on a state, before scripts touch TextFormat. Every RegFunction and RegVar call has
	/// to sit between BeginClass and EndClass so the names attach to this class, whose Lua base is
	/// System.Object.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(FairyGUI.TextFormat), typeof(System.Object));
		L.RegFunction("SetColor", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.SetColor));
		L.RegFunction("EqualStyle", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.EqualStyle));
		L.RegFunction("CopyFrom", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.CopyFrom));
		// New is the Lua-side constructor, so Lua code writes FairyGUI.TextFormat.New() to get an
		// instance.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap._CreateFairyGUI_TextFormat));
		// __tostring is the Lua metamethod behind tostring(), and it reuses the shared
		// ToLua.op_ToString rather than a TextFormat-specific callback.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter: reading fmt.size from Lua runs get_size, and
		// assigning fmt.size = 20 runs set_size.
		L.RegVar("size", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.get_size), new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.set_size));
		L.RegVar("font", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.get_font), new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.set_font));
		L.RegVar("color", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.get_color), new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.set_color));
		L.RegVar("lineSpacing", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.get_lineSpacing), new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.set_lineSpacing));
		L.RegVar("letterSpacing", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.get_letterSpacing), new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.set_letterSpacing));
		L.RegVar("bold", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.get_bold), new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.set_bold));
		L.RegVar("underline", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.get_underline), new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.set_underline));
		L.RegVar("italic", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.get_italic), new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.set_italic));
		L.RegVar("gradientColor", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.get_gradientColor), new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.set_gradientColor));
		L.RegVar("align", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.get_align), new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.set_align));
		L.RegVar("specialStyle", new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.get_specialStyle), new LuaInterface.LuaCSFunction(FairyGUI_TextFormatWrap.set_specialStyle));
		L.EndClass();
	}

	/// <summary>
	/// Lets the static method be handed to native Lua as a LuaCSFunction callback, which
	/// AOT-compiled targets require. Every callback in this class carries the same attribute.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFairyGUI_TextFormat(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values the Lua call passed, and only a bare New()
			// with zero arguments is accepted.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				FairyGUI.TextFormat obj = new FairyGUI.TextFormat();
				// Pushes the new object onto the Lua stack and returns 1, telling Lua that one
				// result is waiting.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument lands here and raises a Lua error, including the class table that a
				// colon call such as TextFormat:New() would pass.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.TextFormat.New");
			}
		}
		catch(System.Exception e)
		{
			// Converts the managed exception into a Lua error instead of letting it unwind through
			// the native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetColor(System.IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the TextFormat receiver, which a colon call
			// such as fmt:SetColor(x) supplies, and the color number.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject<TextFormat> fetches slot 1 as the expected type, whereas the property
			// accessors below use ToObject and a plain cast.
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)LuaInterface.ToLua.CheckObject<FairyGUI.TextFormat>(L, 1);
			// Lua numbers arrive as double and the cast truncates, so 255.9 becomes 255 before
			// TextFormat.SetColor interprets the value.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetColor(arg0);
			// Returning 0 tells Lua the call yields no values.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int EqualStyle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)LuaInterface.ToLua.CheckObject<FairyGUI.TextFormat>(L, 1);
			FairyGUI.TextFormat arg0 = (FairyGUI.TextFormat)LuaInterface.ToLua.CheckObject<FairyGUI.TextFormat>(L, 2);
			// TextFormat.EqualStyle does the comparison, and the result goes back to Lua as a
			// boolean, hence the return of 1.
			bool o = obj.EqualStyle(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CopyFrom(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)LuaInterface.ToLua.CheckObject<FairyGUI.TextFormat>(L, 1);
			FairyGUI.TextFormat arg0 = (FairyGUI.TextFormat)LuaInterface.ToLua.CheckObject<FairyGUI.TextFormat>(L, 2);
			// Calls CopyFrom on the slot 1 object with the slot 2 object, so in Lua a:CopyFrom(b)
			// acts on a. Nothing is pushed.
			obj.CopyFrom(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_size(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever slot 1 yielded to
		// toluaL_exception along with the nil-index message. It is still null if ToObject itself
		// threw.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 produces null, the field read below throws NullReferenceException, and a
			// value of another type fails this cast with InvalidCastException. Either way the
			// catch reports it.
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			int ret = obj.size;
			// lua_pushinteger hands the int to Lua as an integer, and the return of 1 means one
			// result.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index size on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_font(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			string ret = obj.font;
			// The font name goes back to Lua as a string.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index font on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_color(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			UnityEngine.Color ret = obj.color;
			// Unity's Color goes through the ToLua.Push overload for that type rather than a raw
			// LuaDLL push, as do the array and enum getters below.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_lineSpacing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			int ret = obj.lineSpacing;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lineSpacing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_letterSpacing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			int ret = obj.letterSpacing;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index letterSpacing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_bold(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			bool ret = obj.bold;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bold on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_underline(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			bool ret = obj.underline;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index underline on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_italic(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			bool ret = obj.italic;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index italic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_gradientColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			UnityEngine.Color32[] ret = obj.gradientColor;
			// gradientColor is a Color32 array, and it is pushed through ToLua's array overload of
			// Push.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gradientColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_align(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			FairyGUI.AlignType ret = obj.align;
			// AlignType is an enum and is pushed through ToLua.Push, the same route
			// get_specialStyle uses.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index align on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_specialStyle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			FairyGUI.TextFormat.SpecialStyle ret = obj.specialStyle;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index specialStyle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_size(System.IntPtr L)
	{
		// Property setters run with the TextFormat in slot 1 and the assigned value in slot 2.
		// They return 0 because an assignment yields nothing.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			// luaL_checknumber raises a Lua error if slot 2 can't be read as a number. Otherwise
			// the double is truncated toward zero, so fmt.size = 14.8 stores 14.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.size = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index size on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_font(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			// CheckString reads slot 2 as a C# string for the font name.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.font = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index font on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_color(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			// ToColor converts the Lua-side color value in slot 2 into a UnityEngine.Color struct
			// before it is stored.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			obj.color = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_lineSpacing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			// Uses the same truncating conversion as set_size: 2.5 stores 2, and -1.5 stores -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.lineSpacing = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lineSpacing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_letterSpacing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			// Truncated like lineSpacing, and any resulting integer, negative included, is passed
			// straight to the field.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.letterSpacing = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index letterSpacing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_bold(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			// luaL_checkboolean reads slot 2 as a bool, and a Lua error is raised from there if
			// the value doesn't fit. The underline and italic setters follow the same pattern.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.bold = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bold on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_underline(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.underline = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index underline on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_italic(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.italic = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index italic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_gradientColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			// CheckStructArray builds a Color32[] from the Lua value in slot 2, and the setter
			// assigns the resulting array to gradientColor.
			UnityEngine.Color32[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Color32>(L, 2);
			obj.gradientColor = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gradientColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_align(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			// CheckObject with typeof(AlignType) fetches slot 2 as that enum, and the cast unboxes
			// it. A failure there throws before the field is touched.
			FairyGUI.AlignType arg0 = (FairyGUI.AlignType)LuaInterface.ToLua.CheckObject(L, 2, typeof(FairyGUI.AlignType));
			obj.align = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index align on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_specialStyle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TextFormat obj = (FairyGUI.TextFormat)o;
			// SpecialStyle is TextFormat's nested enum, and it is read the same way as align.
			FairyGUI.TextFormat.SpecialStyle arg0 = (FairyGUI.TextFormat.SpecialStyle)LuaInterface.ToLua.CheckObject(L, 2, typeof(FairyGUI.TextFormat.SpecialStyle));
			obj.specialStyle = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index specialStyle on a nil value");
		}
	}
}
