/*
 * Exposes FairyGUI's DisplayObject to Lua through ToLua. Register builds a Lua class whose base is
 * EventDispatcher and binds Lua names to the static callbacks below. A Lua call arrives as a
 * native state pointer. Method and property callbacks read their receiver from stack slot 1 and
 * their arguments from later slots, forward the call to the DisplayObject, push any result and
 * return how many values they pushed. Each callback in this class wraps its body in try/catch and
 * hands the exception to toluaL_exception, so no managed exception propagates out of a callback
 * into the Lua runtime. The static delegate fields are filled the first time Register runs and
 * reused after that.
 */
using System;
using LuaInterface;
using UnityEngine;
using FairyGUI;

/// <summary>
/// Holds no instance state; apart from Register, its members are static callbacks with the
/// LuaCSFunction shape (native state in, pushed-value count out) or the static fields that cache
/// delegates to them.
/// </summary>
public class FairyGUI_DisplayObjectWrap
{
	/// <summary>
	/// Cached delegate for the SetXY callback. Register creates it when the field is null and
	/// reuses it afterwards, and the static reference keeps the delegate reachable while native Lua
	/// holds only a pointer to it. Fields _m0 to _m18 back the RegFunction entries, and _m19 to
	/// _m110 back the property getters and setters, in the order Register binds them.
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
	private static LuaCSFunction _m10;
	private static LuaCSFunction _m11;
	private static LuaCSFunction _m12;
	private static LuaCSFunction _m13;
	private static LuaCSFunction _m14;
	private static LuaCSFunction _m15;
	private static LuaCSFunction _m16;
	/// <summary>
	/// Wraps _CreateFairyGUI_DisplayObject, which Lua reaches under the name New, not under the C#
	/// method name.
	/// </summary>
	private static LuaCSFunction _m17;
	/// <summary>
	/// Wraps the shared ToLua.op_ToString formatter, bound as the __tostring metamethod rather than
	/// as a DisplayObject-specific callback.
	/// </summary>
	private static LuaCSFunction _m18;
	/// <summary>
	/// From here the fields pair up for writable properties, e.g. _m19 get_name with _m20 set_name.
	/// A read-only property uses one field, so the pairing shifts by one at each of them.
	/// </summary>
	private static LuaCSFunction _m19;
	private static LuaCSFunction _m20;
	private static LuaCSFunction _m21;
	private static LuaCSFunction _m22;
	private static LuaCSFunction _m23;
	private static LuaCSFunction _m24;
	private static LuaCSFunction _m25;
	private static LuaCSFunction _m26;
	/// <summary>
	/// _m27 to _m43 are getters only: parent, gameObject, cachedTransform, the two graphics
	/// references and the twelve event listener properties have no setter field.
	/// </summary>
	private static LuaCSFunction _m27;
	private static LuaCSFunction _m28;
	private static LuaCSFunction _m29;
	private static LuaCSFunction _m30;
	private static LuaCSFunction _m31;
	private static LuaCSFunction _m32;
	private static LuaCSFunction _m33;
	private static LuaCSFunction _m34;
	private static LuaCSFunction _m35;
	private static LuaCSFunction _m36;
	private static LuaCSFunction _m37;
	private static LuaCSFunction _m38;
	private static LuaCSFunction _m39;
	private static LuaCSFunction _m40;
	private static LuaCSFunction _m41;
	private static LuaCSFunction _m42;
	private static LuaCSFunction _m43;
	private static LuaCSFunction _m44;
	private static LuaCSFunction _m45;
	private static LuaCSFunction _m46;
	private static LuaCSFunction _m47;
	private static LuaCSFunction _m48;
	private static LuaCSFunction _m49;
	private static LuaCSFunction _m50;
	private static LuaCSFunction _m51;
	private static LuaCSFunction _m52;
	private static LuaCSFunction _m53;
	private static LuaCSFunction _m54;
	private static LuaCSFunction _m55;
	private static LuaCSFunction _m56;
	private static LuaCSFunction _m57;
	private static LuaCSFunction _m58;
	private static LuaCSFunction _m59;
	private static LuaCSFunction _m60;
	private static LuaCSFunction _m61;
	private static LuaCSFunction _m62;
	private static LuaCSFunction _m63;
	private static LuaCSFunction _m64;
	private static LuaCSFunction _m65;
	private static LuaCSFunction _m66;
	private static LuaCSFunction _m67;
	private static LuaCSFunction _m68;
	private static LuaCSFunction _m69;
	private static LuaCSFunction _m70;
	private static LuaCSFunction _m71;
	private static LuaCSFunction _m72;
	private static LuaCSFunction _m73;
	private static LuaCSFunction _m74;
	private static LuaCSFunction _m75;
	private static LuaCSFunction _m76;
	private static LuaCSFunction _m77;
	private static LuaCSFunction _m78;
	private static LuaCSFunction _m79;
	private static LuaCSFunction _m80;
	private static LuaCSFunction _m81;
	private static LuaCSFunction _m82;
	private static LuaCSFunction _m83;
	private static LuaCSFunction _m84;
	private static LuaCSFunction _m85;
	private static LuaCSFunction _m86;
	private static LuaCSFunction _m87;
	private static LuaCSFunction _m88;
	private static LuaCSFunction _m89;
	private static LuaCSFunction _m90;
	private static LuaCSFunction _m91;
	private static LuaCSFunction _m92;
	private static LuaCSFunction _m93;
	private static LuaCSFunction _m94;
	private static LuaCSFunction _m95;
	/// <summary>
	/// _m96 to _m99 and _m102 are also lone getters, for isDisposed, topmost, stage,
	/// worldSpaceContainer and paintingMode.
	/// </summary>
	private static LuaCSFunction _m96;
	private static LuaCSFunction _m97;
	private static LuaCSFunction _m98;
	private static LuaCSFunction _m99;
	private static LuaCSFunction _m100;
	private static LuaCSFunction _m101;
	private static LuaCSFunction _m102;
	private static LuaCSFunction _m103;
	private static LuaCSFunction _m104;
	private static LuaCSFunction _m105;
	private static LuaCSFunction _m106;
	private static LuaCSFunction _m107;
	private static LuaCSFunction _m108;
	private static LuaCSFunction _m109;
	private static LuaCSFunction _m110;

	/// <summary>
	/// Fills the DisplayObject class for the given LuaState. All registrations are made between
	/// BeginClass and EndClass, which open and close the class being filled. Method names go
	/// through RegFunction and property names through RegVar.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Names EventDispatcher as the base type, so members not bound here are looked up through
		// the EventDispatcher binding.
		L.BeginClass(typeof(DisplayObject), typeof(EventDispatcher));
		// The conditional builds the delegate only while the field is null. The assignment
		// expression yields the new delegate, so the first run both stores and registers it, and
		// later runs register the stored instance.
		L.RegFunction("SetXY", _m0 != null ? _m0 : _m0 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.SetXY));
		L.RegFunction("SetPosition", _m1 != null ? _m1 : _m1 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.SetPosition));
		L.RegFunction("SetSize", _m2 != null ? _m2 : _m2 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.SetSize));
		L.RegFunction("EnsureSizeCorrect", _m3 != null ? _m3 : _m3 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.EnsureSizeCorrect));
		L.RegFunction("SetScale", _m4 != null ? _m4 : _m4 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.SetScale));
		L.RegFunction("EnterPaintingMode", _m5 != null ? _m5 : _m5 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.EnterPaintingMode));
		L.RegFunction("LeavePaintingMode", _m6 != null ? _m6 : _m6 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.LeavePaintingMode));
		L.RegFunction("GetBounds", _m7 != null ? _m7 : _m7 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.GetBounds));
		L.RegFunction("GlobalToLocal", _m8 != null ? _m8 : _m8 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.GlobalToLocal));
		L.RegFunction("LocalToGlobal", _m9 != null ? _m9 : _m9 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.LocalToGlobal));
		L.RegFunction("WorldToLocal", _m10 != null ? _m10 : _m10 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.WorldToLocal));
		L.RegFunction("TransformPoint", _m11 != null ? _m11 : _m11 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.TransformPoint));
		L.RegFunction("TransformRect", _m12 != null ? _m12 : _m12 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.TransformRect));
		L.RegFunction("RemoveFromParent", _m13 != null ? _m13 : _m13 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.RemoveFromParent));
		L.RegFunction("InvalidateBatchingState", _m14 != null ? _m14 : _m14 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.InvalidateBatchingState));
		L.RegFunction("Update", _m15 != null ? _m15 : _m15 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.Update));
		L.RegFunction("Dispose", _m16 != null ? _m16 : _m16 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.Dispose));
		// The constructor wrapper is exposed under the name New. It takes no arguments, so Lua
		// code calls DisplayObject.New() with a dot.
		L.RegFunction("New", _m17 != null ? _m17 : _m17 = new LuaCSFunction(FairyGUI_DisplayObjectWrap._CreateFairyGUI_DisplayObject));
		L.RegFunction("__tostring", _m18 != null ? _m18 : _m18 = new LuaCSFunction(ToLua.op_ToString));
		// RegVar takes the Lua property name, a getter and a setter; name is both readable and
		// writable from Lua.
		L.RegVar("name", _m19 != null ? _m19 : _m19 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_name), _m20 != null ? _m20 : _m20 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_name));
		L.RegVar("onPaint", _m21 != null ? _m21 : _m21 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onPaint), _m22 != null ? _m22 : _m22 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_onPaint));
		L.RegVar("gOwner", _m23 != null ? _m23 : _m23 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_gOwner), _m24 != null ? _m24 : _m24 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_gOwner));
		L.RegVar("id", _m25 != null ? _m25 : _m25 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_id), _m26 != null ? _m26 : _m26 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_id));
		// Passing null as the setter leaves parent readable but not assignable through this
		// binding; the same holds for each RegVar below with a null third argument.
		L.RegVar("parent", _m27 != null ? _m27 : _m27 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_parent), null);
		L.RegVar("gameObject", _m28 != null ? _m28 : _m28 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_gameObject), null);
		L.RegVar("cachedTransform", _m29 != null ? _m29 : _m29 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_cachedTransform), null);
		L.RegVar("graphics", _m30 != null ? _m30 : _m30 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_graphics), null);
		L.RegVar("paintingGraphics", _m31 != null ? _m31 : _m31 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_paintingGraphics), null);
		// onClick through onClickLink hand the EventListener object itself to Lua. With no setter
		// bound, Lua can fetch a listener but cannot replace it through these names.
		L.RegVar("onClick", _m32 != null ? _m32 : _m32 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onClick), null);
		L.RegVar("onRightClick", _m33 != null ? _m33 : _m33 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onRightClick), null);
		L.RegVar("onTouchBegin", _m34 != null ? _m34 : _m34 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onTouchBegin), null);
		L.RegVar("onTouchMove", _m35 != null ? _m35 : _m35 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onTouchMove), null);
		L.RegVar("onTouchEnd", _m36 != null ? _m36 : _m36 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onTouchEnd), null);
		L.RegVar("onRollOver", _m37 != null ? _m37 : _m37 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onRollOver), null);
		L.RegVar("onRollOut", _m38 != null ? _m38 : _m38 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onRollOut), null);
		L.RegVar("onMouseWheel", _m39 != null ? _m39 : _m39 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onMouseWheel), null);
		L.RegVar("onAddedToStage", _m40 != null ? _m40 : _m40 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onAddedToStage), null);
		L.RegVar("onRemovedFromStage", _m41 != null ? _m41 : _m41 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onRemovedFromStage), null);
		L.RegVar("onKeyDown", _m42 != null ? _m42 : _m42 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onKeyDown), null);
		L.RegVar("onClickLink", _m43 != null ? _m43 : _m43 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_onClickLink), null);
		// From alpha on, most properties are read-write again and pair a get_ and set_ callback.
		L.RegVar("alpha", _m44 != null ? _m44 : _m44 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_alpha), _m45 != null ? _m45 : _m45 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_alpha));
		L.RegVar("grayed", _m46 != null ? _m46 : _m46 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_grayed), _m47 != null ? _m47 : _m47 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_grayed));
		L.RegVar("visible", _m48 != null ? _m48 : _m48 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_visible), _m49 != null ? _m49 : _m49 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_visible));
		L.RegVar("x", _m50 != null ? _m50 : _m50 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_x), _m51 != null ? _m51 : _m51 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_x));
		L.RegVar("y", _m52 != null ? _m52 : _m52 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_y), _m53 != null ? _m53 : _m53 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_y));
		L.RegVar("z", _m54 != null ? _m54 : _m54 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_z), _m55 != null ? _m55 : _m55 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_z));
		L.RegVar("xy", _m56 != null ? _m56 : _m56 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_xy), _m57 != null ? _m57 : _m57 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_xy));
		L.RegVar("position", _m58 != null ? _m58 : _m58 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_position), _m59 != null ? _m59 : _m59 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_position));
		L.RegVar("width", _m60 != null ? _m60 : _m60 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_width), _m61 != null ? _m61 : _m61 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_width));
		L.RegVar("height", _m62 != null ? _m62 : _m62 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_height), _m63 != null ? _m63 : _m63 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_height));
		L.RegVar("size", _m64 != null ? _m64 : _m64 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_size), _m65 != null ? _m65 : _m65 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_size));
		L.RegVar("scaleX", _m66 != null ? _m66 : _m66 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_scaleX), _m67 != null ? _m67 : _m67 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_scaleX));
		L.RegVar("scaleY", _m68 != null ? _m68 : _m68 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_scaleY), _m69 != null ? _m69 : _m69 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_scaleY));
		L.RegVar("scale", _m70 != null ? _m70 : _m70 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_scale), _m71 != null ? _m71 : _m71 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_scale));
		L.RegVar("rotation", _m72 != null ? _m72 : _m72 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_rotation), _m73 != null ? _m73 : _m73 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_rotation));
		L.RegVar("rotationX", _m74 != null ? _m74 : _m74 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_rotationX), _m75 != null ? _m75 : _m75 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_rotationX));
		L.RegVar("rotationY", _m76 != null ? _m76 : _m76 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_rotationY), _m77 != null ? _m77 : _m77 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_rotationY));
		L.RegVar("skew", _m78 != null ? _m78 : _m78 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_skew), _m79 != null ? _m79 : _m79 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_skew));
		L.RegVar("perspective", _m80 != null ? _m80 : _m80 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_perspective), _m81 != null ? _m81 : _m81 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_perspective));
		L.RegVar("focalLength", _m82 != null ? _m82 : _m82 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_focalLength), _m83 != null ? _m83 : _m83 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_focalLength));
		L.RegVar("pivot", _m84 != null ? _m84 : _m84 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_pivot), _m85 != null ? _m85 : _m85 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_pivot));
		L.RegVar("location", _m86 != null ? _m86 : _m86 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_location), _m87 != null ? _m87 : _m87 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_location));
		L.RegVar("material", _m88 != null ? _m88 : _m88 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_material), _m89 != null ? _m89 : _m89 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_material));
		L.RegVar("shader", _m90 != null ? _m90 : _m90 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_shader), _m91 != null ? _m91 : _m91 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_shader));
		L.RegVar("renderingOrder", _m92 != null ? _m92 : _m92 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_renderingOrder), _m93 != null ? _m93 : _m93 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_renderingOrder));
		L.RegVar("layer", _m94 != null ? _m94 : _m94 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_layer), _m95 != null ? _m95 : _m95 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_layer));
		// isDisposed, topmost, stage and worldSpaceContainer are read-only here.
		L.RegVar("isDisposed", _m96 != null ? _m96 : _m96 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_isDisposed), null);
		L.RegVar("topmost", _m97 != null ? _m97 : _m97 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_topmost), null);
		L.RegVar("stage", _m98 != null ? _m98 : _m98 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_stage), null);
		L.RegVar("worldSpaceContainer", _m99 != null ? _m99 : _m99 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_worldSpaceContainer), null);
		L.RegVar("touchable", _m100 != null ? _m100 : _m100 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_touchable), _m101 != null ? _m101 : _m101 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_touchable));
		// paintingMode gets no setter; the painting-related calls in this binding are the
		// EnterPaintingMode and LeavePaintingMode methods.
		L.RegVar("paintingMode", _m102 != null ? _m102 : _m102 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_paintingMode), null);
		L.RegVar("cacheAsBitmap", _m103 != null ? _m103 : _m103 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_cacheAsBitmap), _m104 != null ? _m104 : _m104 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_cacheAsBitmap));
		L.RegVar("filter", _m105 != null ? _m105 : _m105 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_filter), _m106 != null ? _m106 : _m106 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_filter));
		L.RegVar("blendMode", _m107 != null ? _m107 : _m107 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_blendMode), _m108 != null ? _m108 : _m108 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_blendMode));
		L.RegVar("home", _m109 != null ? _m109 : _m109 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.get_home), _m110 != null ? _m110 : _m110 = new LuaCSFunction(FairyGUI_DisplayObjectWrap.set_home));
		// Closes the class opened by BeginClass, after the last RegVar, so every binding above
		// belongs to DisplayObject.
		L.EndClass();
	}

	/// <summary>
	/// Constructor binding: accepts exactly zero arguments, pushes a new DisplayObject and returns
	/// 1 for that one value. With colon syntax, DisplayObject:New() puts the class table in slot 1,
	/// so count is 1 and the call raises the ctor error instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFairyGUI_DisplayObject(IntPtr L)
	{
		try
		{
			// lua_gettop reports how many values are on the stack, which at entry to a C function
			// equals the number of arguments passed.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				DisplayObject obj = new DisplayObject();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument count other than zero, e.g. New(5) with count 1, raises a Lua error
				// carrying this message; the method returns whatever luaL_throw returns.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.DisplayObject.New");
			}
		}
		catch(Exception e)
		{
			// An exception thrown by the DisplayObject constructor or by PushObject is turned into
			// a Lua error here.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// For obj:SetXY(x, y), Lua places the receiver, x and y on the stack, hence the count of 3.
	/// The method returns 0 because it pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetXY(IntPtr L)
	{
		try
		{
			// The count is checked before any conversion, so obj:SetXY(10), which leaves two
			// values, fails here without touching the object.
			ToLua.CheckArgsCount(L, 3);
			// CheckObject validates slot 1 against DisplayObject before the cast. The method
			// bindings use this typed check, while the property accessors further down use the
			// untyped ToObject.
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			// luaL_checknumber yields a double that is narrowed to float; e.g. 0.1 becomes the
			// nearest float, 0.100000001490116.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetXY(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Four stack values: the receiver, then x, y and z, each narrowed from double to float before
	/// SetPosition runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetPosition(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same three-slot shape as SetXY: receiver, then width and height as floats.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetSize(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the receiver, so a call with any extra argument fails the count check of 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnsureSizeCorrect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			obj.EnsureSizeCorrect();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver plus two floats, in the order the underlying SetScale expects: the x factor, then
	/// the y factor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			obj.SetScale(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver, an integer and a Margin. The second argument goes through a cast to int, and the
	/// third is read as a nullable Margin.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnterPaintingMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			// The cast truncates toward zero: 3.9 becomes 3 and -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Read as Margin? rather than Margin, so the value handed to EnterPaintingMode can
			// carry no margin at all.
			Margin? arg1 = ToLua.CheckNullable<Margin>(L, 3);
			obj.EnterPaintingMode(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver plus one integer, truncated from the Lua number the same way as in
	/// EnterPaintingMode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LeavePaintingMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.LeavePaintingMode(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a second DisplayObject and returns one Rect. PushValue sends it as a value type, so
	/// Lua receives the rectangle's data, not a reference into the object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBounds(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			// The argument in slot 2 gets the same typed DisplayObject check as the receiver.
			DisplayObject arg0 = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 2);
			Rect o = obj.GetBounds(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads one Vector2 from slot 2, converts it with GlobalToLocal and pushes the resulting
	/// Vector2 as the single return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GlobalToLocal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			// ToVector2 converts the Lua-side value in slot 2 into a Unity Vector2; unlike the
			// number arguments, this line uses no luaL_check call.
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			Vector2 o = obj.GlobalToLocal(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirror of GlobalToLocal: one Vector2 in, the LocalToGlobal result out as one pushed value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LocalToGlobal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			Vector2 o = obj.LocalToGlobal(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Two Vector3 arguments (slots 2 and 3) plus the receiver make three stack values.
	/// WorldToLocal's Vector3 result is the single return.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WorldToLocal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			Vector3 arg1 = ToLua.ToVector3(L, 3);
			Vector3 o = obj.WorldToLocal(arg0,arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a Vector2 point and a target DisplayObject in that order; swapping them in Lua makes
	/// the conversion or type check on slot 3 fail.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TransformPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			DisplayObject arg1 = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 3);
			Vector2 o = obj.TransformPoint(arg0,arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Rect goes through StackTraits&lt;Rect&gt;.Check on the way in and PushValue on the way out,
	/// matching how GetBounds returns its Rect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TransformRect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			Rect arg0 = StackTraits<Rect>.Check(L, 2);
			DisplayObject arg1 = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 3);
			Rect o = obj.TransformRect(arg0,arg1);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; the wrapper forwards to RemoveFromParent and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveFromParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			obj.RemoveFromParent();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Receiver only; forwards the call and returns 0 values to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InvalidateBatchingState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			obj.InvalidateBatchingState();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The second argument must pass the typed check for UpdateContext before DisplayObject.Update
	/// runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			UpdateContext arg0 = (UpdateContext)ToLua.CheckObject<UpdateContext>(L, 2);
			obj.Update(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The wrapper only forwards to DisplayObject.Dispose; it pushes nothing and does nothing else
	/// to the Lua-side value in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			DisplayObject obj = (DisplayObject)ToLua.CheckObject<DisplayObject>(L, 1);
			obj.Dispose();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Property getter pattern used by the get_ callbacks below: read the receiver untyped, cast
	/// it, read the property, push one value and return 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		// Declared outside the try so the catch block can pass the receiver to toluaL_exception;
		// it stays null if ToObject itself throws.
		object obj = null;
		
		try
		{
			// ToObject does no type check. A non-DisplayObject value makes the next cast throw
			// InvalidCastException, and a nil receiver makes the property read throw, both caught
			// below.
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			string ret = o.name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The message names the property and is worded for a nil receiver, and obj is passed
			// along with it.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index name on a nil value");
		}
	}

	/// <summary>
	/// Pushes the EventCallback0 delegate with ToLua.Push, so Lua receives the callback value
	/// stored in onPaint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onPaint(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventCallback0 ret = o.onPaint;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPaint on a nil value");
		}
	}

	/// <summary>
	/// The owning GObject goes out as a full object reference through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gOwner(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			GObject ret = o.gOwner;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index gOwner on a nil value");
		}
	}

	/// <summary>
	/// id is a uint pushed as a Lua number (double); every uint value up to 4294967295 fits
	/// exactly, since doubles hold integers up to 2^53.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			uint ret = o.id;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index id on a nil value");
		}
	}

	/// <summary>
	/// Returns the parent as a Container object reference; read-only through this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_parent(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Container ret = o.parent;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index parent on a nil value");
		}
	}

	/// <summary>
	/// GameObject is pushed with PushSealed, unlike the Container and NGraphics references, which
	/// use PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			GameObject ret = o.gameObject;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index gameObject on a nil value");
		}
	}

	/// <summary>
	/// Pushes the Transform held in cachedTransform through the Transform overload of ToLua.Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cachedTransform(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Transform ret = o.cachedTransform;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cachedTransform on a nil value");
		}
	}

	/// <summary>
	/// Hands Lua the NGraphics object from graphics as a reference; Lua cannot assign graphics
	/// through this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphics(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			NGraphics ret = o.graphics;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index graphics on a nil value");
		}
	}

	/// <summary>
	/// Same as get_graphics but for paintingGraphics, also pushed with PushObject and also
	/// read-only.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_paintingGraphics(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			NGraphics ret = o.paintingGraphics;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index paintingGraphics on a nil value");
		}
	}

	/// <summary>
	/// Returns the onClick EventListener object. The rest of the listener getters down to
	/// get_onClickLink follow the same shape and differ only in the property read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventListener ret = o.onClick;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onClick on a nil value");
		}
	}

	/// <summary>
	/// Same listener pattern for onRightClick.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onRightClick(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventListener ret = o.onRightClick;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onRightClick on a nil value");
		}
	}

	/// <summary>
	/// Same listener pattern for onTouchBegin.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTouchBegin(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventListener ret = o.onTouchBegin;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTouchBegin on a nil value");
		}
	}

	/// <summary>
	/// Same listener pattern for onTouchMove.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTouchMove(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventListener ret = o.onTouchMove;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTouchMove on a nil value");
		}
	}

	/// <summary>
	/// Same listener pattern for onTouchEnd.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTouchEnd(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventListener ret = o.onTouchEnd;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTouchEnd on a nil value");
		}
	}

	/// <summary>
	/// Same listener pattern for onRollOver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onRollOver(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventListener ret = o.onRollOver;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onRollOver on a nil value");
		}
	}

	/// <summary>
	/// Same listener pattern for onRollOut.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onRollOut(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventListener ret = o.onRollOut;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onRollOut on a nil value");
		}
	}

	/// <summary>
	/// Same listener pattern for onMouseWheel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onMouseWheel(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventListener ret = o.onMouseWheel;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onMouseWheel on a nil value");
		}
	}

	/// <summary>
	/// Same listener pattern for onAddedToStage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onAddedToStage(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventListener ret = o.onAddedToStage;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onAddedToStage on a nil value");
		}
	}

	/// <summary>
	/// Same listener pattern for onRemovedFromStage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onRemovedFromStage(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventListener ret = o.onRemovedFromStage;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onRemovedFromStage on a nil value");
		}
	}

	/// <summary>
	/// Same listener pattern for onKeyDown.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onKeyDown(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventListener ret = o.onKeyDown;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onKeyDown on a nil value");
		}
	}

	/// <summary>
	/// Last of the listener getters, for onClickLink.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClickLink(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventListener ret = o.onClickLink;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onClickLink on a nil value");
		}
	}

	/// <summary>
	/// The float is widened to double exactly, so 0.5f reads back as 0.5 but 0.1f reads back as
	/// 0.100000001490116.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_alpha(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float ret = o.alpha;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index alpha on a nil value");
		}
	}

	/// <summary>
	/// Pushes grayed as a Lua boolean, not as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_grayed(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			bool ret = o.grayed;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index grayed on a nil value");
		}
	}

	/// <summary>
	/// Pushes visible as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_visible(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			bool ret = o.visible;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index visible on a nil value");
		}
	}

	/// <summary>
	/// The x coordinate as a float widened to a Lua number; y and z below do the same.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_x(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float ret = o.x;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index x on a nil value");
		}
	}

	/// <summary>
	/// The y coordinate, widened from float like x.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_y(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float ret = o.y;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index y on a nil value");
		}
	}

	/// <summary>
	/// The z coordinate, widened from float like x.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_z(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float ret = o.z;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index z on a nil value");
		}
	}

	/// <summary>
	/// xy goes out as one Vector2 through ToLua.Push, not as two numbers; Lua gets x and y
	/// together.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xy(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector2 ret = o.xy;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index xy on a nil value");
		}
	}

	/// <summary>
	/// position goes out as a Vector3, the three-component counterpart of xy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector3 ret = o.position;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index position on a nil value");
		}
	}

	/// <summary>
	/// Width as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_width(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float ret = o.width;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index width on a nil value");
		}
	}

	/// <summary>
	/// Height as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_height(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float ret = o.height;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index height on a nil value");
		}
	}

	/// <summary>
	/// size bundles width and height into one Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_size(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector2 ret = o.size;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index size on a nil value");
		}
	}

	/// <summary>
	/// Horizontal scale factor as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scaleX(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float ret = o.scaleX;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scaleX on a nil value");
		}
	}

	/// <summary>
	/// Vertical scale factor as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scaleY(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float ret = o.scaleY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scaleY on a nil value");
		}
	}

	/// <summary>
	/// scale returns both factors as one Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scale(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector2 ret = o.scale;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scale on a nil value");
		}
	}

	/// <summary>
	/// rotation as a plain number, pushed without conversion beyond float to double.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotation(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float ret = o.rotation;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index rotation on a nil value");
		}
	}

	/// <summary>
	/// rotationX as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotationX(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float ret = o.rotationX;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index rotationX on a nil value");
		}
	}

	/// <summary>
	/// rotationY as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotationY(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float ret = o.rotationY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index rotationY on a nil value");
		}
	}

	/// <summary>
	/// skew is a Vector2, pushed the same way as xy and pivot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skew(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector2 ret = o.skew;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index skew on a nil value");
		}
	}

	/// <summary>
	/// perspective is a bool, pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_perspective(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			bool ret = o.perspective;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index perspective on a nil value");
		}
	}

	/// <summary>
	/// focalLength is an int pushed with lua_pushinteger; the float-typed properties above go
	/// through lua_pushnumber instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_focalLength(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			int ret = o.focalLength;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index focalLength on a nil value");
		}
	}

	/// <summary>
	/// pivot as a Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pivot(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector2 ret = o.pivot;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pivot on a nil value");
		}
	}

	/// <summary>
	/// location as a Vector3, pushed like position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_location(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector3 ret = o.location;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index location on a nil value");
		}
	}

	/// <summary>
	/// Pushes the Unity Material through ToLua.Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_material(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Material ret = o.material;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index material on a nil value");
		}
	}

	/// <summary>
	/// shader is a string, pushed with lua_pushstring like name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shader(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			string ret = o.shader;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index shader on a nil value");
		}
	}

	/// <summary>
	/// renderingOrder is an int, pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_renderingOrder(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			int ret = o.renderingOrder;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index renderingOrder on a nil value");
		}
	}

	/// <summary>
	/// layer is an int, pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layer(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			int ret = o.layer;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index layer on a nil value");
		}
	}

	/// <summary>
	/// Read-only boolean; Lua can test it before calling other members on an object that may have
	/// gone through Dispose.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isDisposed(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			bool ret = o.isDisposed;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isDisposed on a nil value");
		}
	}

	/// <summary>
	/// topmost returns a Container reference and has no setter here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_topmost(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Container ret = o.topmost;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index topmost on a nil value");
		}
	}

	/// <summary>
	/// Returns the Stage object reference from stage.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stage(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Stage ret = o.stage;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index stage on a nil value");
		}
	}

	/// <summary>
	/// worldSpaceContainer, another read-only Container reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_worldSpaceContainer(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Container ret = o.worldSpaceContainer;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index worldSpaceContainer on a nil value");
		}
	}

	/// <summary>
	/// touchable as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touchable(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			bool ret = o.touchable;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index touchable on a nil value");
		}
	}

	/// <summary>
	/// paintingMode as a read-only boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_paintingMode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			bool ret = o.paintingMode;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index paintingMode on a nil value");
		}
	}

	/// <summary>
	/// cacheAsBitmap as a Lua boolean; the setter below makes it writable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cacheAsBitmap(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			bool ret = o.cacheAsBitmap;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cacheAsBitmap on a nil value");
		}
	}

	/// <summary>
	/// The filter goes out through PushObject typed as the IFilter interface.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_filter(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			IFilter ret = o.filter;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index filter on a nil value");
		}
	}

	/// <summary>
	/// The BlendMode enum value is pushed through ToLua.Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_blendMode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			BlendMode ret = o.blendMode;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index blendMode on a nil value");
		}
	}

	/// <summary>
	/// home is a Transform pushed like cachedTransform, but unlike it also has a setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_home(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Transform ret = o.home;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index home on a nil value");
		}
	}

	/// <summary>
	/// Property setter pattern: slot 1 is the receiver and slot 2 the value being assigned. The
	/// value is converted before the assignment, so a wrong-typed value raises an error and leaves
	/// the property unchanged. Setters return 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			// CheckString rejects a non-string value in slot 2 before the name is touched.
			string arg0 = ToLua.CheckString(L, 2);
			o.name = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index name on a nil value");
		}
	}

	/// <summary>
	/// CheckDelegate turns the Lua value in slot 2 into an EventCallback0 before it replaces
	/// onPaint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onPaint(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			EventCallback0 arg0 = (EventCallback0)ToLua.CheckDelegate<EventCallback0>(L, 2);
			o.onPaint = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPaint on a nil value");
		}
	}

	/// <summary>
	/// The new owner must pass the typed GObject check before it is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gOwner(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			GObject arg0 = (GObject)ToLua.CheckObject<GObject>(L, 2);
			o.gOwner = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index gOwner on a nil value");
		}
	}

	/// <summary>
	/// The Lua number is cast to uint, dropping any fraction: 7.8 becomes 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			o.id = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index id on a nil value");
		}
	}

	/// <summary>
	/// The alpha value is narrowed from double to float before assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_alpha(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.alpha = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index alpha on a nil value");
		}
	}

	/// <summary>
	/// luaL_checkboolean requires a boolean in slot 2 for grayed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_grayed(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.grayed = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index grayed on a nil value");
		}
	}

	/// <summary>
	/// Same boolean check as set_grayed, applied to visible.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_visible(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.visible = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index visible on a nil value");
		}
	}

	/// <summary>
	/// x narrowed from double to float; set_y and set_z follow the same shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_x(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.x = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index x on a nil value");
		}
	}

	/// <summary>
	/// y narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_y(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.y = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index y on a nil value");
		}
	}

	/// <summary>
	/// z narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_z(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.z = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index z on a nil value");
		}
	}

	/// <summary>
	/// Assigns both coordinates at once from a Vector2 read by ToVector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xy(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			o.xy = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index xy on a nil value");
		}
	}

	/// <summary>
	/// Assigns position from a Vector3, the three-axis form of set_xy.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			o.position = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index position on a nil value");
		}
	}

	/// <summary>
	/// Width narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_width(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.width = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index width on a nil value");
		}
	}

	/// <summary>
	/// Height narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_height(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.height = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index height on a nil value");
		}
	}

	/// <summary>
	/// Width and height together from one Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_size(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			o.size = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index size on a nil value");
		}
	}

	/// <summary>
	/// Horizontal scale narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scaleX(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.scaleX = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scaleX on a nil value");
		}
	}

	/// <summary>
	/// Vertical scale narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scaleY(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.scaleY = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scaleY on a nil value");
		}
	}

	/// <summary>
	/// Both scale factors from one Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scale(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			o.scale = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index scale on a nil value");
		}
	}

	/// <summary>
	/// rotation narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rotation(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.rotation = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index rotation on a nil value");
		}
	}

	/// <summary>
	/// rotationX narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rotationX(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.rotationX = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index rotationX on a nil value");
		}
	}

	/// <summary>
	/// rotationY narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rotationY(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.rotationY = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index rotationY on a nil value");
		}
	}

	/// <summary>
	/// skew taken from a Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skew(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			o.skew = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index skew on a nil value");
		}
	}

	/// <summary>
	/// perspective requires a boolean in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_perspective(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.perspective = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index perspective on a nil value");
		}
	}

	/// <summary>
	/// focalLength is cast to int, truncating toward zero: 2000.9 becomes 2000.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_focalLength(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.focalLength = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index focalLength on a nil value");
		}
	}

	/// <summary>
	/// pivot taken from a Vector2 via ToVector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pivot(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector2 arg0 = ToLua.ToVector2(L, 2);
			o.pivot = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index pivot on a nil value");
		}
	}

	/// <summary>
	/// location taken from a Vector3 via ToVector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_location(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Vector3 arg0 = ToLua.ToVector3(L, 2);
			o.location = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index location on a nil value");
		}
	}

	/// <summary>
	/// The value must pass the typed Material check before it is assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_material(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Material arg0 = (Material)ToLua.CheckObject<Material>(L, 2);
			o.material = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index material on a nil value");
		}
	}

	/// <summary>
	/// shader is read with CheckString, the same check as set_name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shader(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			string arg0 = ToLua.CheckString(L, 2);
			o.shader = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index shader on a nil value");
		}
	}

	/// <summary>
	/// renderingOrder is cast to int, truncating toward zero: 5.7 becomes 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_renderingOrder(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.renderingOrder = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index renderingOrder on a nil value");
		}
	}

	/// <summary>
	/// layer is cast to int the same way as renderingOrder.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_layer(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			o.layer = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index layer on a nil value");
		}
	}

	/// <summary>
	/// touchable requires a boolean in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_touchable(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.touchable = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index touchable on a nil value");
		}
	}

	/// <summary>
	/// cacheAsBitmap requires a boolean in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cacheAsBitmap(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.cacheAsBitmap = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index cacheAsBitmap on a nil value");
		}
	}

	/// <summary>
	/// Slot 2 is checked against the IFilter interface before it is assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_filter(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			IFilter arg0 = (IFilter)ToLua.CheckObject<IFilter>(L, 2);
			o.filter = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index filter on a nil value");
		}
	}

	/// <summary>
	/// Uses the non-generic CheckObject with typeof(BlendMode), then casts the returned object to
	/// the enum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_blendMode(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			BlendMode arg0 = (BlendMode)ToLua.CheckObject(L, 2, typeof(BlendMode));
			o.blendMode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index blendMode on a nil value");
		}
	}

	/// <summary>
	/// The value must pass the typed Transform check before home is replaced.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_home(IntPtr L)
	{
		object obj = null;
		
		try
		{
			obj = ToLua.ToObject(L, 1);
			DisplayObject o = (DisplayObject)obj;
			Transform arg0 = (Transform)ToLua.CheckObject<Transform>(L, 2);
			o.home = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index home on a nil value");
		}
	}
}
