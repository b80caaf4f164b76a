/*
 * Exposes SoundController to Lua scripts through the ToLua binding layer. Register builds a Lua
 * class table that derives from MonoBehaviour and binds each method name, metamethod and property
 * name to one of the static callbacks below. Each callback receives the raw Lua state and reads
 * its arguments from the stack, where slot 1 holds the controller when Lua uses colon syntax. It
 * forwards them to the matching SoundController member and returns how many values it pushed back.
 * Overloaded methods choose a C# overload by counting stack slots and fill omitted trailing
 * arguments with fixed defaults, and C# exceptions are caught and turned into Lua errors.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class SoundControllerWrap
{
	/// <summary>
	/// Builds the class table inside one BeginClass/EndClass bracket. Every RegFunction and RegVar
	/// call adds to the class that is currently open, so they must stay between the two calls.
	/// Register has to run on the state before any Lua code uses the SoundController type, because
	/// until then Lua has no table for it.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base type lets Lua lookups for names not registered here
		// fall through to the registered base type's members.
		L.BeginClass(typeof(SoundController), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("onSceneInitFinish", new LuaCSFunction(onSceneInitFinish));
		L.RegFunction("InitBattleSoundData", new LuaCSFunction(InitBattleSoundData));
		L.RegFunction("GameOverStop", new LuaCSFunction(GameOverStop));
		L.RegFunction("LoadAudioResource", new LuaCSFunction(LoadAudioResource));
		L.RegFunction("SoundPlay3DOneShot", new LuaCSFunction(SoundPlay3DOneShot));
		L.RegFunction("SoundPlay3D", new LuaCSFunction(SoundPlay3D));
		L.RegFunction("SoundPlay2D", new LuaCSFunction(SoundPlay2D));
		L.RegFunction("SoundPause", new LuaCSFunction(SoundPause));
		L.RegFunction("SoundAllPause", new LuaCSFunction(SoundAllPause));
		L.RegFunction("SoundStop", new LuaCSFunction(SoundStop));
		L.RegFunction("BGMSetVolume", new LuaCSFunction(BGMSetVolume));
		L.RegFunction("BGMPlay", new LuaCSFunction(BGMPlay));
		L.RegFunction("BGMPause", new LuaCSFunction(BGMPause));
		L.RegFunction("BGMStop", new LuaCSFunction(BGMStop));
		L.RegFunction("BGMReplay", new LuaCSFunction(BGMReplay));
		L.RegFunction("EffectBGMSetVolume", new LuaCSFunction(EffectBGMSetVolume));
		L.RegFunction("SetBGMVolumeScale", new LuaCSFunction(SetBGMVolumeScale));
		L.RegFunction("ReBGMVolumeScale", new LuaCSFunction(ReBGMVolumeScale));
		L.RegFunction("EffectBGMPlayOnce", new LuaCSFunction(EffectBGMPlayOnce));
		L.RegFunction("EffectBGMPlay", new LuaCSFunction(EffectBGMPlay));
		L.RegFunction("EffectBGMPause", new LuaCSFunction(EffectBGMPause));
		L.RegFunction("EffectBGMStop", new LuaCSFunction(EffectBGMStop));
		L.RegFunction("EffectBGMReplay", new LuaCSFunction(EffectBGMReplay));
		L.RegFunction("StopClip3D", new LuaCSFunction(StopClip3D));
		L.RegFunction("SetBattleFightReady", new LuaCSFunction(SetBattleFightReady));
		L.RegFunction("PlayCorpsVoice", new LuaCSFunction(PlayCorpsVoice));
		L.RegFunction("PlayUISound", new LuaCSFunction(PlayUISound));
		L.RegFunction("StopUISound", new LuaCSFunction(StopUISound));
		L.RegFunction("StopAllUISound", new LuaCSFunction(StopAllUISound));
		// Maps Lua's == on two wrapped objects to op_Equality. __tostring reuses ToLua's shared
		// string conversion instead of a callback defined in this class.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter. Reading controller.mUIVoiceDic in Lua runs
		// get_mUIVoiceDic, and assigning to it runs set_mUIVoiceDic with the new value in stack
		// slot 2.
		L.RegVar("mUIVoiceDic", new LuaCSFunction(get_mUIVoiceDic), new LuaCSFunction(set_mUIVoiceDic));
		L.RegVar("mBGMResource", new LuaCSFunction(get_mBGMResource), new LuaCSFunction(set_mBGMResource));
		L.RegVar("mEffectBGMResource", new LuaCSFunction(get_mEffectBGMResource), new LuaCSFunction(set_mEffectBGMResource));
		L.RegVar("mIsCreateSoundObj", new LuaCSFunction(get_mIsCreateSoundObj), new LuaCSFunction(set_mIsCreateSoundObj));
		L.RegVar("mSecenceResType", new LuaCSFunction(get_mSecenceResType), new LuaCSFunction(set_mSecenceResType));
		L.RegVar("mAudioResourceObj", new LuaCSFunction(get_mAudioResourceObj), new LuaCSFunction(set_mAudioResourceObj));
		// Instance is registered with a null setter, so Lua can read it but has no C# setter to
		// call. Because the getter reads the static property, it does not depend on which object
		// Lua indexed.
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.RegVar("BGMValueVolume", new LuaCSFunction(get_BGMValueVolume), new LuaCSFunction(set_BGMValueVolume));
		L.RegVar("BGMIsOpen", new LuaCSFunction(get_BGMIsOpen), new LuaCSFunction(set_BGMIsOpen));
		L.RegVar("EffectVolume", new LuaCSFunction(get_EffectVolume), new LuaCSFunction(set_EffectVolume));
		L.RegVar("EffectIsOpen", new LuaCSFunction(get_EffectIsOpen), new LuaCSFunction(set_EffectIsOpen));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as callable from native code, which ahead-of-time
	/// compiled Unity builds need for the Lua runtime to invoke it. Every callback here has the
	/// LuaCSFunction shape: it takes the state pointer and returns the count of values it left on
	/// the stack for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int onSceneInitFinish(IntPtr L)
	{
		int result;
		try
		{
			// Raises a Lua error unless exactly two slots are present: the controller and the
			// code. A colon call such as controller:onSceneInitFinish(0) fills both.
			ToLua.CheckArgsCount(L, 2);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			// Lua numbers arrive as double, and the cast to int truncates toward zero. For
			// example, 1.9 becomes 1 and -1.5 becomes -1.
			int errorCode = (int)LuaDLL.luaL_checknumber(L, 2);
			soundController.onSceneInitFinish(errorCode);
			// Returning 0 tells Lua that this call produced no results.
			result = 0;
		}
		catch (Exception e)
		{
			// Converts the caught C# exception into a Lua error. The value it returns becomes the
			// callback's return value, so the exception does not unwind into native code.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitBattleSoundData(IntPtr L)
	{
		int result;
		try
		{
			// Only the controller itself is expected, because InitBattleSoundData takes no
			// parameters. An extra argument from Lua fails this check instead of being ignored.
			ToLua.CheckArgsCount(L, 1);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			soundController.InitBattleSoundData();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GameOverStop(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			soundController.GameOverStop();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadAudioResource(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop counts every argument, including the controller in slot 1, so a colon
			// call with one path yields 2. The overload is chosen from this count alone, and the
			// Check calls inside each branch then enforce the types.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string cPath = ToLua.CheckString(L, 2);
				soundController.LoadAudioResource(cPath);
				result = 0;
				return result;
			}
			// Three slots select the overload that also takes a resource name. The path stays in
			// slot 2 and the name comes from slot 3.
			if (num == 3)
			{
				SoundController soundController2 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string cPath2 = ToLua.CheckString(L, 2);
				string resourceName = ToLua.CheckString(L, 3);
				soundController2.LoadAudioResource(cPath2, resourceName);
				result = 0;
				return result;
			}
			// Any other count, such as 1 or 4, reaches this line. luaL_throw raises a Lua error
			// with this message, and no SoundController method is called.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SoundController.LoadAudioResource");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundPlay3DOneShot(IntPtr L)
	{
		int result;
		try
		{
			// Counts of 3, 4 and 5 are accepted. Each extra slot replaces one default, left to
			// right: resource type (Battle), then priority (0).
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string cPath = ToLua.CheckString(L, 2);
				UnityEngine.AudioSource source = (UnityEngine.AudioSource)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioSource));
				// With only path and source given, the call uses the Battle resource type and
				// priority 0.
				soundController.SoundPlay3DOneShot(cPath, source, SoundController.eResType.Battle, 0);
				result = 0;
				return result;
			}
			if (num == 4)
			{
				SoundController soundController2 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string cPath2 = ToLua.CheckString(L, 2);
				UnityEngine.AudioSource source2 = (UnityEngine.AudioSource)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioSource));
				// The enum is fetched with CheckObject against the enum type rather than read with
				// luaL_checknumber. It must therefore arrive on the stack as the wrapped enum
				// value that ToLua recognises as this type.
				SoundController.eResType resType = (SoundController.eResType)ToLua.CheckObject(L, 4, typeof(SoundController.eResType));
				soundController2.SoundPlay3DOneShot(cPath2, source2, resType, 0);
				result = 0;
				return result;
			}
			if (num == 5)
			{
				SoundController soundController3 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string cPath3 = ToLua.CheckString(L, 2);
				UnityEngine.AudioSource source3 = (UnityEngine.AudioSource)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioSource));
				SoundController.eResType resType2 = (SoundController.eResType)ToLua.CheckObject(L, 4, typeof(SoundController.eResType));
				// The priority is truncated like any double-to-int cast, so 2.7 is passed as 2.
				int priority = (int)LuaDLL.luaL_checknumber(L, 5);
				soundController3.SoundPlay3DOneShot(cPath3, source3, resType2, priority);
				result = 0;
				return result;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SoundController.SoundPlay3DOneShot");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundPlay3D(IntPtr L)
	{
		int result;
		try
		{
			// Accepts 3 to 6 slots. Trailing parameters default, in order, to resType Battle,
			// priority 0 and isCameraGetSound false. For example, controller:SoundPlay3D(path,
			// src, t, 5) fills five slots and takes the num == 5 branch, which passes priority 5
			// and false.
			int num = LuaDLL.lua_gettop(L);
			if (num == 3)
			{
				SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string cPath = ToLua.CheckString(L, 2);
				UnityEngine.AudioSource source = (UnityEngine.AudioSource)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioSource));
				soundController.SoundPlay3D(cPath, source, SoundController.eResType.Battle, 0, false);
				result = 0;
				return result;
			}
			if (num == 4)
			{
				SoundController soundController2 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string cPath2 = ToLua.CheckString(L, 2);
				UnityEngine.AudioSource source2 = (UnityEngine.AudioSource)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioSource));
				SoundController.eResType resType = (SoundController.eResType)ToLua.CheckObject(L, 4, typeof(SoundController.eResType));
				soundController2.SoundPlay3D(cPath2, source2, resType, 0, false);
				result = 0;
				return result;
			}
			if (num == 5)
			{
				SoundController soundController3 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string cPath3 = ToLua.CheckString(L, 2);
				UnityEngine.AudioSource source3 = (UnityEngine.AudioSource)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioSource));
				SoundController.eResType resType2 = (SoundController.eResType)ToLua.CheckObject(L, 4, typeof(SoundController.eResType));
				int priority = (int)LuaDLL.luaL_checknumber(L, 5);
				soundController3.SoundPlay3D(cPath3, source3, resType2, priority, false);
				result = 0;
				return result;
			}
			if (num == 6)
			{
				SoundController soundController4 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string cPath4 = ToLua.CheckString(L, 2);
				UnityEngine.AudioSource source4 = (UnityEngine.AudioSource)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioSource));
				SoundController.eResType resType3 = (SoundController.eResType)ToLua.CheckObject(L, 4, typeof(SoundController.eResType));
				int priority2 = (int)LuaDLL.luaL_checknumber(L, 5);
				// Only the full six-slot form lets Lua set isCameraGetSound. Every shorter form
				// passes false.
				bool isCameraGetSound = LuaDLL.luaL_checkboolean(L, 6);
				soundController4.SoundPlay3D(cPath4, source4, resType3, priority2, isCameraGetSound);
				result = 0;
				return result;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SoundController.SoundPlay3D");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundPlay2D(IntPtr L)
	{
		int result;
		try
		{
			// SoundPlay2D has a single overload, so the count must be exactly 3: controller, path
			// and source. No resource type or priority is exposed for 2D playback.
			ToLua.CheckArgsCount(L, 3);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			string cPath = ToLua.CheckString(L, 2);
			UnityEngine.AudioSource source = (UnityEngine.AudioSource)ToLua.CheckObject(L, 3, typeof(UnityEngine.AudioSource));
			soundController.SoundPlay2D(cPath, source);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundPause(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			// The name string from slot 2 is passed unchanged. Whatever SoundPause matches against
			// is decided inside SoundController.
			string name = ToLua.CheckString(L, 2);
			soundController.SoundPause(name);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundAllPause(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			// The boolean in slot 2 is passed straight to SoundAllPause. luaL_checkboolean raises
			// a Lua error if slot 2 does not hold a boolean.
			bool isPause = LuaDLL.luaL_checkboolean(L, 2);
			soundController.SoundAllPause(isPause);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SoundStop(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			// Like SoundPause, this takes only the controller and a name string, and the string is
			// forwarded as given.
			string name = ToLua.CheckString(L, 2);
			soundController.SoundStop(name);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BGMSetVolume(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			// Narrowing the Lua double to float can round slightly; for instance, 0.1 is not
			// stored exactly in either type. No range check happens here, so any clamping is left
			// to BGMSetVolume.
			float volume = (float)LuaDLL.luaL_checknumber(L, 2);
			soundController.BGMSetVolume(volume);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BGMPlay(IntPtr L)
	{
		int result;
		try
		{
			// One slot calls the parameterless BGMPlay overload. Two slots pass the name with the
			// BGM resource type, and three slots take the type from Lua. Unlike the 3D sound
			// calls, the default type here is BGM, not Battle.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				soundController.BGMPlay();
				result = 0;
				return result;
			}
			if (num == 2)
			{
				SoundController soundController2 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string name = ToLua.CheckString(L, 2);
				// The BGM resource type is the fixed default when Lua gives only a name.
				soundController2.BGMPlay(name, SoundController.eResType.BGM);
				result = 0;
				return result;
			}
			if (num == 3)
			{
				SoundController soundController3 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string name2 = ToLua.CheckString(L, 2);
				SoundController.eResType resType = (SoundController.eResType)ToLua.CheckObject(L, 3, typeof(SoundController.eResType));
				soundController3.BGMPlay(name2, resType);
				result = 0;
				return result;
			}
			// A call with no arguments at all (zero slots) or with four or more slots ends here
			// with a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SoundController.BGMPlay");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BGMPause(IntPtr L)
	{
		int result;
		try
		{
			// BGMPause, BGMStop and BGMReplay each take only the controller, so any extra Lua
			// argument makes CheckArgsCount fail.
			ToLua.CheckArgsCount(L, 1);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			soundController.BGMPause();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BGMStop(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			soundController.BGMStop();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BGMReplay(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			soundController.BGMReplay();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EffectBGMSetVolume(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			// Converted to float the same way as BGMSetVolume, but forwarded to
			// EffectBGMSetVolume.
			float volume = (float)LuaDLL.luaL_checknumber(L, 2);
			soundController.EffectBGMSetVolume(volume);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBGMVolumeScale(IntPtr L)
	{
		int result;
		try
		{
			// Exactly three slots are required, in order: controller, volume, then delay time.
			// Both numbers are narrowed from double to float.
			ToLua.CheckArgsCount(L, 3);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			float volume = (float)LuaDLL.luaL_checknumber(L, 2);
			float delayTime = (float)LuaDLL.luaL_checknumber(L, 3);
			soundController.SetBGMVolumeScale(volume, delayTime);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReBGMVolumeScale(IntPtr L)
	{
		int result;
		try
		{
			// ReBGMVolumeScale takes no arguments from Lua. Only the controller must be present.
			ToLua.CheckArgsCount(L, 1);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			soundController.ReBGMVolumeScale();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EffectBGMPlayOnce(IntPtr L)
	{
		int result;
		try
		{
			// Unlike BGMPlay, EffectBGMPlayOnce has no parameterless form, so a lone controller
			// (one slot) falls through to the error at the end.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string name = ToLua.CheckString(L, 2);
				// The default resource type is BGM, matching BGMPlay and EffectBGMPlay.
				soundController.EffectBGMPlayOnce(name, SoundController.eResType.BGM);
				result = 0;
				return result;
			}
			if (num == 3)
			{
				SoundController soundController2 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string name2 = ToLua.CheckString(L, 2);
				SoundController.eResType resType = (SoundController.eResType)ToLua.CheckObject(L, 3, typeof(SoundController.eResType));
				soundController2.EffectBGMPlayOnce(name2, resType);
				result = 0;
				return result;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SoundController.EffectBGMPlayOnce");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EffectBGMPlay(IntPtr L)
	{
		int result;
		try
		{
			// Mirrors BGMPlay: one, two or three slots choose the parameterless, name-only or
			// name-and-type overload.
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				soundController.EffectBGMPlay();
				result = 0;
				return result;
			}
			if (num == 2)
			{
				SoundController soundController2 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string name = ToLua.CheckString(L, 2);
				soundController2.EffectBGMPlay(name, SoundController.eResType.BGM);
				result = 0;
				return result;
			}
			if (num == 3)
			{
				SoundController soundController3 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string name2 = ToLua.CheckString(L, 2);
				SoundController.eResType resType = (SoundController.eResType)ToLua.CheckObject(L, 3, typeof(SoundController.eResType));
				soundController3.EffectBGMPlay(name2, resType);
				result = 0;
				return result;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SoundController.EffectBGMPlay");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EffectBGMPause(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			soundController.EffectBGMPause();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EffectBGMStop(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			soundController.EffectBGMStop();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EffectBGMReplay(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			soundController.EffectBGMReplay();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopClip3D(IntPtr L)
	{
		int result;
		try
		{
			// With two slots (controller, source), immediatelyStop defaults to false. A third slot
			// lets Lua pass it explicitly.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				UnityEngine.AudioSource source = (UnityEngine.AudioSource)ToLua.CheckObject(L, 2, typeof(UnityEngine.AudioSource));
				soundController.StopClip3D(source, false);
				result = 0;
				return result;
			}
			if (num == 3)
			{
				SoundController soundController2 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				UnityEngine.AudioSource source2 = (UnityEngine.AudioSource)ToLua.CheckObject(L, 2, typeof(UnityEngine.AudioSource));
				// luaL_checkboolean raises a Lua error if slot 3 does not hold a boolean, so
				// passing nil here is not the same as leaving it out.
				bool immediatelyStop = LuaDLL.luaL_checkboolean(L, 3);
				soundController2.StopClip3D(source2, immediatelyStop);
				result = 0;
				return result;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SoundController.StopClip3D");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBattleFightReady(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two slots are required. The flag is stored or used by SetBattleFightReady,
			// and PlayCorpsVoice also accepts a checkFightReady flag.
			ToLua.CheckArgsCount(L, 2);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			bool isFightReady = LuaDLL.luaL_checkboolean(L, 2);
			soundController.SetBattleFightReady(isFightReady);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayCorpsVoice(IntPtr L)
	{
		int result;
		try
		{
			// With two slots (controller, sound id), checkFightReady defaults to false. Only the
			// three-slot form can request the check.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string soundid = ToLua.CheckString(L, 2);
				soundController.PlayCorpsVoice(soundid, false);
				result = 0;
				return result;
			}
			if (num == 3)
			{
				SoundController soundController2 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string soundid2 = ToLua.CheckString(L, 2);
				bool checkFightReady = LuaDLL.luaL_checkboolean(L, 3);
				soundController2.PlayCorpsVoice(soundid2, checkFightReady);
				result = 0;
				return result;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SoundController.PlayCorpsVoice");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayUISound(IntPtr L)
	{
		int result;
		try
		{
			// PlayUISound follows the same pattern as PlayCorpsVoice: a missing third slot means
			// waitFinish is false.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string soundid = ToLua.CheckString(L, 2);
				soundController.PlayUISound(soundid, false);
				result = 0;
				return result;
			}
			if (num == 3)
			{
				SoundController soundController2 = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
				string soundid2 = ToLua.CheckString(L, 2);
				bool waitFinish = LuaDLL.luaL_checkboolean(L, 3);
				soundController2.PlayUISound(soundid2, waitFinish);
				result = 0;
				return result;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: SoundController.PlayUISound");
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopUISound(IntPtr L)
	{
		int result;
		try
		{
			// Takes the same sound id string that PlayUISound accepts and forwards it unchanged.
			ToLua.CheckArgsCount(L, 2);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			string soundid = ToLua.CheckString(L, 2);
			soundController.StopUISound(soundid);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopAllUISound(IntPtr L)
	{
		int result;
		try
		{
			// Only the controller is needed. StopAllUISound receives no filter from Lua.
			ToLua.CheckArgsCount(L, 1);
			SoundController soundController = (SoundController)ToLua.CheckObject<SoundController>(L, 1);
			soundController.StopAllUISound();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two operands are required: the values on each side of Lua's ==.
			ToLua.CheckArgsCount(L, 2);
			// ToObject fetches the values without a type check. If either operand is not a
			// UnityEngine.Object, the cast throws InvalidCastException, which the catch turns into
			// a Lua error.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Compares through UnityEngine.Object's overloaded ==. Unity defines that operator so
			// that a destroyed object compares equal to null, instead of comparing plain
			// references.
			bool b = obj == obj2;
			LuaDLL.lua_pushboolean(L, b);
			// This is one of the callbacks that return a value, so it returns 1 to tell Lua that
			// one boolean was pushed.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mUIVoiceDic(IntPtr L)
	{
		// obj is declared outside the try block so the catch can pass it to toluaL_exception. If
		// slot 1 held nil, obj is still null when the member access throws, and the error carries
		// the message naming this field.
		object obj = null;
		int result;
		try
		{
			// ToObject does no type check, and the cast on the next line throws if slot 1 holds
			// another type. The getter ignores any slots beyond the first.
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			Dictionary<string, UnityEngine.AudioSource> o = soundController.mUIVoiceDic;
			// The dictionary is pushed as a single value, and returning 1 reports that value to
			// Lua.
			ToLua.PushSealed<Dictionary<string, UnityEngine.AudioSource>>(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mUIVoiceDic on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mBGMResource(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			UnityEngine.AudioClip o = soundController.mBGMResource;
			// The AudioClip is pushed with PushSealed like the dictionary getter, so Lua receives
			// one wrapped value.
			ToLua.PushSealed<UnityEngine.AudioClip>(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mBGMResource on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mEffectBGMResource(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			UnityEngine.AudioClip o = soundController.mEffectBGMResource;
			ToLua.PushSealed<UnityEngine.AudioClip>(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mEffectBGMResource on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mIsCreateSoundObj(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			// Booleans are pushed as native Lua booleans instead of wrapped objects, so Lua can
			// test them directly.
			bool b = soundController.mIsCreateSoundObj;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mIsCreateSoundObj on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mSecenceResType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			SoundController.eSecenceResType o = soundController.mSecenceResType;
			// The enum is pushed with the general ToLua.Push instead of PushSealed or a number
			// push. It comes back in the form that the matching setter's CheckObject call expects.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mSecenceResType on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mAudioResourceObj(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			UnityEngine.GameObject o = soundController.mAudioResourceObj;
			ToLua.PushSealed<UnityEngine.GameObject>(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mAudioResourceObj on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Instance(IntPtr L)
	{
		int result;
		try
		{
			// Instance is static, so nothing is read from the stack and no nil check applies.
			// Whatever the static property returns is pushed as the single result.
			ToLua.Push(L, SoundController.Instance);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BGMValueVolume(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			float d = soundController.BGMValueVolume;
			// Widening float to double is exact, so Lua sees the same value that is stored in
			// BGMValueVolume.
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BGMValueVolume on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BGMIsOpen(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			bool b = soundController.BGMIsOpen;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BGMIsOpen on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EffectVolume(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			float d = soundController.EffectVolume;
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EffectVolume on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EffectIsOpen(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			bool b = soundController.EffectIsOpen;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EffectIsOpen on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mUIVoiceDic(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			// The object in slot 2 is checked against the exact dictionary type. The assignment
			// then replaces the controller's whole dictionary reference; it does not merge entries
			// into the dictionary.
			Dictionary<string, UnityEngine.AudioSource> mUIVoiceDic = (Dictionary<string, UnityEngine.AudioSource>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, UnityEngine.AudioSource>));
			soundController.mUIVoiceDic = mUIVoiceDic;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mUIVoiceDic on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mBGMResource(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			// The new clip must pass CheckObject for AudioClip, and any other Unity type in slot 2
			// raises an error before the field changes.
			UnityEngine.AudioClip mBGMResource = (UnityEngine.AudioClip)ToLua.CheckObject(L, 2, typeof(UnityEngine.AudioClip));
			soundController.mBGMResource = mBGMResource;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mBGMResource on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mEffectBGMResource(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			UnityEngine.AudioClip mEffectBGMResource = (UnityEngine.AudioClip)ToLua.CheckObject(L, 2, typeof(UnityEngine.AudioClip));
			soundController.mEffectBGMResource = mEffectBGMResource;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mEffectBGMResource on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mIsCreateSoundObj(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			// luaL_checkboolean rejects values that are not booleans. The field is therefore
			// assigned only after slot 2 passes the check.
			bool mIsCreateSoundObj = LuaDLL.luaL_checkboolean(L, 2);
			soundController.mIsCreateSoundObj = mIsCreateSoundObj;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mIsCreateSoundObj on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mSecenceResType(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			// As in the getter, the enum is checked as a wrapped object of eSecenceResType rather
			// than read as a Lua number.
			SoundController.eSecenceResType mSecenceResType = (SoundController.eSecenceResType)ToLua.CheckObject(L, 2, typeof(SoundController.eSecenceResType));
			soundController.mSecenceResType = mSecenceResType;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mSecenceResType on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mAudioResourceObj(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			// Slot 2 must hold a GameObject. A failed check leaves mAudioResourceObj unchanged,
			// because the assignment on the next line never runs.
			UnityEngine.GameObject mAudioResourceObj = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			soundController.mAudioResourceObj = mAudioResourceObj;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index mAudioResourceObj on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BGMValueVolume(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			// The Lua double is narrowed to float before it is stored. The value is not clamped
			// here, so a Lua value such as 1.5 reaches the BGMValueVolume setter as 1.5.
			float bGMValueVolume = (float)LuaDLL.luaL_checknumber(L, 2);
			soundController.BGMValueVolume = bGMValueVolume;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BGMValueVolume on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_BGMIsOpen(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			// Assigns the property through its C# setter. Any work that the setter does runs as
			// part of this Lua assignment.
			bool bGMIsOpen = LuaDLL.luaL_checkboolean(L, 2);
			soundController.BGMIsOpen = bGMIsOpen;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index BGMIsOpen on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_EffectVolume(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			// Narrowed to float like the other volume values. No range check happens before
			// EffectVolume receives the value.
			float effectVolume = (float)LuaDLL.luaL_checknumber(L, 2);
			soundController.EffectVolume = effectVolume;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EffectVolume on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_EffectIsOpen(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SoundController soundController = (SoundController)obj;
			// Goes through the EffectIsOpen property setter in the same way that set_BGMIsOpen
			// handles the BGM flag.
			bool effectIsOpen = LuaDLL.luaL_checkboolean(L, 2);
			soundController.EffectIsOpen = effectIsOpen;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index EffectIsOpen on a nil value");
		}
		return result;
	}
}
