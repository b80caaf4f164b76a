/// <summary>
/// Exposes the static API of ResManager.ResourceLoad to Lua through the ToLua binding layer.
/// Register opens a class table for ResourceLoad and binds each static method, a constructor under
/// the key "New", a __tostring metamethod and the CurLang property, then closes the table. The
/// delegates it binds are cached in static fields, so later calls to Register reuse the same
/// delegate objects. Each callback follows one pattern: validate the arguments on the Lua stack,
/// convert them to C# values, call the matching static method, push any result and return the
/// number of values pushed. Every callback body sits inside a try block whose catch turns a C#
/// exception into a Lua error with toluaL_exception.
/// </summary>
public class ResManager_ResourceLoadWrap
{
	/// <summary>
	/// One cached delegate per registered callback, 29 in all, from obw through ocy. Each is
	/// created only when its field is still null and is reused after that. Because the fields are
	/// static, each delegate also stays reachable for as long as the class is loaded.
	/// </summary>
	private static LuaInterface.LuaCSFunction obw;
	private static LuaInterface.LuaCSFunction obx;
	private static LuaInterface.LuaCSFunction oby;
	private static LuaInterface.LuaCSFunction obz;
	private static LuaInterface.LuaCSFunction oca;
	private static LuaInterface.LuaCSFunction ocb;
	private static LuaInterface.LuaCSFunction occ;
	private static LuaInterface.LuaCSFunction ocd;
	private static LuaInterface.LuaCSFunction oce;
	private static LuaInterface.LuaCSFunction ocf;
	private static LuaInterface.LuaCSFunction ocg;
	private static LuaInterface.LuaCSFunction och;
	private static LuaInterface.LuaCSFunction oci;
	private static LuaInterface.LuaCSFunction ocj;
	private static LuaInterface.LuaCSFunction ock;
	private static LuaInterface.LuaCSFunction ocl;
	private static LuaInterface.LuaCSFunction ocm;
	private static LuaInterface.LuaCSFunction ocn;
	private static LuaInterface.LuaCSFunction oco;
	private static LuaInterface.LuaCSFunction ocp;
	private static LuaInterface.LuaCSFunction ocq;
	private static LuaInterface.LuaCSFunction ocr;
	private static LuaInterface.LuaCSFunction ocs;
	private static LuaInterface.LuaCSFunction oct;
	private static LuaInterface.LuaCSFunction ocu;
	private static LuaInterface.LuaCSFunction ocv;
	private static LuaInterface.LuaCSFunction ocw;
	private static LuaInterface.LuaCSFunction ocx;
	private static LuaInterface.LuaCSFunction ocy;

	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call below lands in the ResourceLoad class table opened
		// here, which declares object as its base type. The table stays open until EndClass.
		L.BeginClass(typeof(ResManager.ResourceLoad), typeof(object), null);

		#region 1 register Function
		// Each block below repeats one shape: alias the state, choose the key Lua code will use,
		// create the delegate if its field is null, then register it. The Lua key is the string
		// literal, not the local variable's name. For example, the local loadSpriteAtlasName still
		// registers under "LoadSpriteAtlasForFgui".
		LuaInterface.LuaState getLanguageMarkState = L;
		string getLanguageMarkName = "GetLanguageMark";
		if (obw == null)
		{
			obw = new LuaInterface.LuaCSFunction(GetLanguageMark);
		}

		getLanguageMarkState.RegFunction(getLanguageMarkName, obw);

		LuaInterface.LuaState getPackageResPathState = L;
		string getPackageResPathName = "GetPackageResPath";
		if (obx == null)
		{
			obx = new LuaInterface.LuaCSFunction(GetPackageResPath);
		}

		getPackageResPathState.RegFunction(getPackageResPathName, obx);

		LuaInterface.LuaState getObbResPathState = L;
		string getObbResPathName = "GetObbResPath";
		if (oby == null)
		{
			oby = new LuaInterface.LuaCSFunction(GetObbResPath);
		}

		getObbResPathState.RegFunction(getObbResPathName, oby);

		LuaInterface.LuaState getUpdateResPathState = L;
		string getUpdateResPathName = "GetUpdateResPath";
		if (obz == null)
		{
			obz = new LuaInterface.LuaCSFunction(GetUpdateResPath);
		}

		getUpdateResPathState.RegFunction(getUpdateResPathName, obz);

		LuaInterface.LuaState initSearchPathsState = L;
		string initSearchPathsName = "InitSearchPaths";
		if (oca == null)
		{
			oca = new LuaInterface.LuaCSFunction(InitSearchPaths);
		}

		initSearchPathsState.RegFunction(initSearchPathsName, oca);

		LuaInterface.LuaState checkUnusedUpdateState = L;
		string checkUnusedUpdateName = "CheckUnusedUpdate";
		if (ocb == null)
		{
			ocb = new LuaInterface.LuaCSFunction(CheckUnusedUpdate);
		}

		checkUnusedUpdateState.RegFunction(checkUnusedUpdateName, ocb);

		LuaInterface.LuaState initResourceLoadState = L;
		string initResourceLoadName = "InitResourceLoad";
		if (occ == null)
		{
			occ = new LuaInterface.LuaCSFunction(InitResourceLoad);
		}

		initResourceLoadState.RegFunction(initResourceLoadName, occ);

		LuaInterface.LuaState getLocalAppInfoState = L;
		string getLocalAppInfoName = "GetLocalAppInfo";
		if (ocd == null)
		{
			ocd = new LuaInterface.LuaCSFunction(GetLocalAppInfo);
		}

		getLocalAppInfoState.RegFunction(getLocalAppInfoName, ocd);

		LuaInterface.LuaState clearLocalAppInfoState = L;
		string clearLocalAppInfoName = "ClearLocalAppInfo";
		if (oce == null)
		{
			oce = new LuaInterface.LuaCSFunction(ClearLocalAppInfo);
		}

		clearLocalAppInfoState.RegFunction(clearLocalAppInfoName, oce);

		LuaInterface.LuaState saveLocalAppInfoState = L;
		string saveLocalAppInfoName = "SaveLocalAppInfo";
		if (ocf == null)
		{
			ocf = new LuaInterface.LuaCSFunction(SaveLocalAppInfo);
		}

		saveLocalAppInfoState.RegFunction(saveLocalAppInfoName, ocf);

		LuaInterface.LuaState checkIsInBasicLevelState = L;
		string checkIsInBasicLevelName = "CheckIsInBasicLevel";
		if (ocg == null)
		{
			ocg = new LuaInterface.LuaCSFunction(CheckIsInBasicLevel);
		}

		checkIsInBasicLevelState.RegFunction(checkIsInBasicLevelName, ocg);

		LuaInterface.LuaState getResourceLevelState = L;
		string getResourceLevelName = "GetResourceLevel";
		if (och == null)
		{
			och = new LuaInterface.LuaCSFunction(GetResourceLevel);
		}

		getResourceLevelState.RegFunction(getResourceLevelName, och);

		LuaInterface.LuaState updateResourceLevelState = L;
		string updateResourceLevelName = "UpdateResourceLevel";
		if (oci == null)
		{
			oci = new LuaInterface.LuaCSFunction(UpdateResourceLevel);
		}

		updateResourceLevelState.RegFunction(updateResourceLevelName, oci);

		LuaInterface.LuaState saveJsonState = L;
		string saveJsonName = "SaveJson";
		if (ocj == null)
		{
			ocj = new LuaInterface.LuaCSFunction(SaveJson);
		}

		saveJsonState.RegFunction(saveJsonName, ocj);

		LuaInterface.LuaState saveFileState = L;
		string saveFileName = "SaveFile";
		if (ock == null)
		{
			ock = new LuaInterface.LuaCSFunction(SaveFile);
		}

		saveFileState.RegFunction(saveFileName, ock);

		LuaInterface.LuaState loadPrefabState = L;
		string loadPrefabName = "LoadPrefab";
		if (ocl == null)
		{
			ocl = new LuaInterface.LuaCSFunction(LoadPrefab);
		}

		loadPrefabState.RegFunction(loadPrefabName, ocl);

		LuaInterface.LuaState loadMaterialState = L;
		string loadMaterialName = "LoadMaterial";
		if (ocm == null)
		{
			ocm = new LuaInterface.LuaCSFunction(LoadMaterial);
		}

		loadMaterialState.RegFunction(loadMaterialName, ocm);

		LuaInterface.LuaState unloadResourceState = L;
		string unloadResourceName = "UnloadResource";
		if (ocn == null)
		{
			ocn = new LuaInterface.LuaCSFunction(UnloadResource);
		}

		unloadResourceState.RegFunction(unloadResourceName, ocn);

		LuaInterface.LuaState loadTextAssetState = L;
		string loadTextAssetName = "LoadTextAsset";
		if (oco == null)
		{
			oco = new LuaInterface.LuaCSFunction(LoadTextAsset);
		}

		loadTextAssetState.RegFunction(loadTextAssetName, oco);

		LuaInterface.LuaState loadSpriteAtlasState = L;
		string loadSpriteAtlasName = "LoadSpriteAtlasForFgui";
		if (ocp == null)
		{
			ocp = new LuaInterface.LuaCSFunction(LoadSpriteAtlasForFgui);
		}

		loadSpriteAtlasState.RegFunction(loadSpriteAtlasName, ocp);

		LuaInterface.LuaState preloadResourceState = L;
		string preloadResourceName = "PreloadResource";
		if (ocq == null)
		{
			ocq = new LuaInterface.LuaCSFunction(PreloadResource);
		}

		preloadResourceState.RegFunction(preloadResourceName, ocq);

		LuaInterface.LuaState checkExistResourceState = L;
		string checkExistResourceName = "CheckExistResource";
		if (ocr == null)
		{
			ocr = new LuaInterface.LuaCSFunction(CheckExistResource);
		}

		checkExistResourceState.RegFunction(checkExistResourceName, ocr);

		LuaInterface.LuaState checkAllAssetBundleState = L;
		string checkAllAssetBundleName = "CheckAllAssetBundle";
		if (ocs == null)
		{
			ocs = new LuaInterface.LuaCSFunction(CheckAllAssetBundle);
		}

		checkAllAssetBundleState.RegFunction(checkAllAssetBundleName, ocs);

		LuaInterface.LuaState unloadAllResourceState = L;
		string unloadAllResourceName = "UnloadAllResource";
		if (oct == null)
		{
			oct = new LuaInterface.LuaCSFunction(UnloadAllResource);
		}

		unloadAllResourceState.RegFunction(unloadAllResourceName, oct);

		LuaInterface.LuaState showLoadCountState = L;
		string showLoadCountName = "ShowAssetBundleLoadCount";
		if (ocu == null)
		{
			ocu = new LuaInterface.LuaCSFunction(ShowAssetBundleLoadCount);
		}

		showLoadCountState.RegFunction(showLoadCountName, ocu);

		// The constructor wrapper is bound under the key "New", so Lua code creates an instance
		// with ResourceLoad.New() rather than by calling the type.
		LuaInterface.LuaState newState = L;
		string newName = "New";
		if (ocv == null)
		{
			ocv = new LuaInterface.LuaCSFunction(_CreateResManager_ResourceLoad);
		}

		newState.RegFunction(newName, ocv);

		// The __tostring metamethod uses ToLua's shared op_ToString, not a wrapper defined in this
		// class.
		LuaInterface.LuaState toStringState = L;
		string toStringName = "__tostring";
		if (ocw == null)
		{
			ocw = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString);
		}

		toStringState.RegFunction(toStringName, ocw);

		#endregion
		#region 2 register Var

		// CurLang is bound as a variable rather than a function. Reading ResourceLoad.CurLang in
		// Lua runs get_CurLang, and assigning to it runs set_CurLang, so ocx and ocy must be
		// registered as a pair in one RegVar call.
		LuaInterface.LuaState curLangState = L;
		string curLangName = "CurLang";
		if (ocx == null)
		{
			ocx = new LuaInterface.LuaCSFunction(get_CurLang);
		}

		LuaInterface.LuaCSFunction curLangGetter = ocx;
		if (ocy == null)
		{
			ocy = new LuaInterface.LuaCSFunction(set_CurLang);
		}

		curLangState.RegVar(curLangName, curLangGetter, ocy);
		#endregion

		// Closes the table opened by BeginClass. Every registration above has to run between these
		// two calls.
		L.EndClass();
	}

	#region 3 create wrapper of ResManager.ResourceLoad

	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native code, which ahead-of-time
	/// compiled Unity builds require for delegates handed to the Lua runtime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateResManager_ResourceLoad(System.IntPtr L)
	{
		try
		{
			// The constructor takes no arguments. Only an empty stack creates an object, so New(1)
			// reaches the error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				ResManager.ResourceLoad obj = new ResManager.ResourceLoad();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}

			// The callback returns luaL_throw's result, which raises a Lua error naming the method
			// instead of returning a value.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: ResManager.ResourceLoad.New");
		}
		catch (System.Exception e)
		{
			// The exception is converted into a Lua error here so it does not propagate back
			// through the native call boundary.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	#endregion

	#region 4 call static method of ResManager.ResourceLoad

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLanguageMark(System.IntPtr L)
	{
		try
		{
			// Raises a Lua error if any argument was passed, so GetLanguageMark(1) fails instead
			// of silently ignoring the extra value. The other zero-argument wrappers below enforce
			// the same rule.
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			string result = ResManager.ResourceLoad.GetLanguageMark();
			// The string is pushed onto the stack, and the return value 1 tells Lua that one
			// result is available.
			LuaInterface.LuaDLL.lua_pushstring(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetPackageResPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			// GetPackageResPath, GetObbResPath and GetUpdateResPath all share this shape: no
			// arguments and a single string result.
			string result = ResManager.ResourceLoad.GetPackageResPath();
			LuaInterface.LuaDLL.lua_pushstring(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetObbResPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			string result = ResManager.ResourceLoad.GetObbResPath();
			LuaInterface.LuaDLL.lua_pushstring(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetUpdateResPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			string result = ResManager.ResourceLoad.GetUpdateResPath();
			LuaInterface.LuaDLL.lua_pushstring(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitSearchPaths(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			// The method returns nothing, so the wrapper returns 0 and the Lua call yields no
			// values.
			ResManager.ResourceLoad.InitSearchPaths();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckUnusedUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			ResManager.ResourceLoad.CheckUnusedUpdate();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int InitResourceLoad(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			ResManager.ResourceLoad.InitResourceLoad();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLocalAppInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			ResManager.AppInfo result = ResManager.ResourceLoad.GetLocalAppInfo();
			// The AppInfo instance is pushed as userdata bound to its class. Lua code can pass it
			// back to SaveLocalAppInfo, which checks for the same type.
			LuaInterface.ToLua.PushObject(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ClearLocalAppInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			ResManager.ResourceLoad.ClearLocalAppInfo();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SaveLocalAppInfo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);

			// Raises a Lua error if argument 1 is not an AppInfo object. The boolean returned by
			// the save is handed back to Lua unchanged.
			ResManager.AppInfo arg0 = (ResManager.AppInfo)LuaInterface.ToLua.CheckObject<ResManager.AppInfo>(L, 1);

			bool result = ResManager.ResourceLoad.SaveLocalAppInfo(arg0);

			LuaInterface.LuaDLL.lua_pushboolean(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckIsInBasicLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			bool result = ResManager.ResourceLoad.CheckIsInBasicLevel();
			LuaInterface.LuaDLL.lua_pushboolean(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetResourceLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			int result = ResManager.ResourceLoad.GetResourceLevel();
			// The int result is pushed with lua_pushinteger, so Lua receives an integer value.
			LuaInterface.LuaDLL.lua_pushinteger(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateResourceLevel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);

			// luaL_checknumber raises an error for a non-numeric argument and otherwise returns a
			// double. The cast to int truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1
			// before UpdateResourceLevel sees it.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);

			bool result = ResManager.ResourceLoad.UpdateResourceLevel(arg0);

			LuaInterface.LuaDLL.lua_pushboolean(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SaveJson(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			// Argument 1 is taken as a general object via ToVarObject rather than checked against
			// one type. Only argument 2 is required to be a string.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);

			string arg1 = LuaInterface.ToLua.CheckString(L, 2);

			ResManager.ResourceLoad.SaveJson(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int SaveFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			// Argument 1 must convert to a byte array and argument 2 must be a string. Passing
			// them in the other order fails these checks.
			byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);

			string arg1 = LuaInterface.ToLua.CheckString(L, 2);

			ResManager.ResourceLoad.SaveFile(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadPrefab(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);

			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			UnityEngine.GameObject result = ResManager.ResourceLoad.LoadPrefab(arg0);

			// GameObject is a sealed type, so the result is pushed with PushSealed, whose
			// metatable follows from the declared type without a lookup of the runtime type.
			LuaInterface.ToLua.PushSealed(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadMaterial(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);

			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			UnityEngine.Material result = ResManager.ResourceLoad.LoadMaterial(arg0);

			// Material is pushed with the general Push overload, unlike the sealed GameObject and
			// Sprite results.
			LuaInterface.ToLua.Push(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UnloadResource(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);

			// CheckObject with UnityEngine.Object accepts any Unity object subtype. For example,
			// both a GameObject from LoadPrefab and a Material from LoadMaterial pass this check.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.CheckObject<UnityEngine.Object>(L, 1);

			ResManager.ResourceLoad.UnloadResource(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadTextAsset(System.IntPtr L)
	{
		try
		{
			// Chooses the overload from the argument count. With one argument, ("ui/text"), the
			// single-parameter overload runs. With two, ("ui/text", true), the second must be a
			// boolean. Any other count falls through to the error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);

				UnityEngine.TextAsset result = ResManager.ResourceLoad.LoadTextAsset(arg0);

				LuaInterface.ToLua.Push(L, result);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);

				// luaL_checkboolean raises a Lua error if argument 2 is not a boolean, so a number
				// such as 1 is rejected rather than treated as true.
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);

				UnityEngine.TextAsset result = ResManager.ResourceLoad.LoadTextAsset(arg0, arg1);

				LuaInterface.ToLua.Push(L, result);
				return 1;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ResManager.ResourceLoad.LoadTextAsset");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadSpriteAtlasForFgui(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);

			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			// The Sprite is pushed with PushSealed, as with the sealed GameObject from LoadPrefab.
			UnityEngine.Sprite result = ResManager.ResourceLoad.LoadSpriteAtlasForFgui(arg0);

			LuaInterface.ToLua.PushSealed(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PreloadResource(System.IntPtr L)
	{
		try
		{
			// Both overloads take exactly three arguments and differ only in the type of the
			// third. The branches are tried in order, so a value that passes the System.Action
			// check never reaches the LuaFunction branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 3 && (LuaInterface.TypeChecker.CheckTypes<System.Action>(L, 3)))
			{
				// CheckObject with the List<string> type raises a Lua error if argument 1 is not
				// that list type.
				System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<string>));

				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);

				System.Action arg2 = (System.Action)LuaInterface.ToLua.ToObject(L, 3);

				ResManager.ResourceLoad.PreloadResource(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 3 && (LuaInterface.TypeChecker.CheckTypes<LuaInterface.LuaFunction>(L, 3)))
			{
				System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<string>));

				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);

				// The third argument is kept as a LuaFunction reference and passed to the overload
				// that accepts one.
				LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.ToLuaFunction(L, 3);

				ResManager.ResourceLoad.PreloadResource(arg0, arg1, arg2);
				return 0;
			}

			// Reached when the count is not 3, or when the third argument matches neither callback
			// type.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: ResManager.ResourceLoad.PreloadResource");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckExistResource(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);

			string arg0 = LuaInterface.ToLua.CheckString(L, 1);

			// The boolean result is pushed as-is, so Lua receives true or false.
			bool result = ResManager.ResourceLoad.CheckExistResource(arg0);

			LuaInterface.LuaDLL.lua_pushboolean(L, result);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckAllAssetBundle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			// CheckAllAssetBundle, UnloadAllResource and ShowAssetBundleLoadCount share this
			// shape: they take no arguments and return no values to Lua.
			ResManager.ResourceLoad.CheckAllAssetBundle();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UnloadAllResource(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			ResManager.ResourceLoad.UnloadAllResource();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowAssetBundleLoadCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);

			ResManager.ResourceLoad.ShowAssetBundleLoadCount();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	#endregion

	#region 5 get and set property of ResManager.ResourceLoad

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CurLang(System.IntPtr L)
	{
		try
		{
			// The getter ignores the stack and pushes the current static value, one result. The
			// LanguageType enum value is pushed through the general Push overload.
			LuaInterface.ToLua.Push(L, ResManager.ResourceLoad.CurLang);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_CurLang(System.IntPtr L)
	{
		try
		{
			// The new value is read from stack index 2 because index 1 holds the table being
			// assigned into. CheckObject raises a Lua error if the value is not a LanguageType.
			ResManager.LanguageType value = (ResManager.LanguageType)LuaInterface.ToLua.CheckObject(L, 2, typeof(ResManager.LanguageType));
			// The assignment writes the static property directly, so the new value applies to the
			// whole class, not to any one instance.
			ResManager.ResourceLoad.CurLang = value;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	#endregion
}
