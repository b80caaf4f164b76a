/*
 * Holds the static state of DelegateFactory. It keeps a dictionary of DelegateCreate values keyed
 * by delegate Type and a single shared DelegateFactory instance. It also declares one static field
 * per delegate type: FairyGUI callbacks, System delegates over several element types, and three
 * UnityEngine.Application callbacks. gxk returns null for a resource lookup by name, extension and
 * Type.
 */
using System;
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

public partial class DelegateFactory
{
	/// <summary>
	/// Creators by delegate type (filled by Register) and the instance whose methods create them.
	/// </summary>
	public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
	/// <summary>
	/// Built by the static field initializer before the class is first used, so every caller shares
	/// this one instance.
	/// </summary>
	static DelegateFactory factory = new DelegateFactory();

	/// <summary>
	/// The shared empty callbacks of the factories, one per delegate type.
	/// </summary>
	static FairyGUI.EventCallback0 gur;
	static FairyGUI.ListItemRenderer gus;
	static FairyGUI.ListItemProvider gut;
	static FairyGUI.PlayCompleteCallback guu;
	static FairyGUI.TransitionHook guv;
	static FairyGUI.UIPackage.LoadResource guw;
	static FairyGUI.UIPackage.CreateObjectCallback gux;
	static FairyGUI.GObjectPool.InitCallbackDelegate guy;
	static FairyGUI.TimerCallback guz;
	static FairyGUI.GTweenCallback gva;
	static FairyGUI.GTweenCallback1 gvb;
	static FairyGUI.TreeView.TreeNodeCreateCellDelegate gvc;
	static FairyGUI.TreeView.TreeNodeRenderDelegate gvd;
	static FairyGUI.TreeView.TreeNodeWillExpandDelegate gve;
	/// <summary>
	/// Each element type gets a Predicate, an Action and a Comparison field: WeaponData, int,
	/// float, string, Vector3, CorpsData, BaseWeaponComboInfo and SerialInformation_Skills.
	/// </summary>
	static System.Predicate<LuaFramework.WeaponData> gvf;
	static System.Action<LuaFramework.WeaponData> gvg;
	static System.Comparison<LuaFramework.WeaponData> gvh;
	static System.Predicate<int> gvi;
	static System.Action<int> gvj;
	static System.Comparison<int> gvk;
	static System.Predicate<float> gvl;
	static System.Action<float> gvm;
	static System.Comparison<float> gvn;
	static System.Predicate<string> gvo;
	static System.Action<string> gvp;
	static System.Comparison<string> gvq;
	static System.Predicate<UnityEngine.Vector3> gvr;
	static System.Action<UnityEngine.Vector3> gvs;
	static System.Comparison<UnityEngine.Vector3> gvt;
	static System.Predicate<LuaFramework.CorpsData> gvu;
	static System.Action<LuaFramework.CorpsData> gvv;
	static System.Comparison<LuaFramework.CorpsData> gvw;
	static System.Predicate<LuaFramework.BaseWeaponComboInfo> gvx;
	static System.Action<LuaFramework.BaseWeaponComboInfo> gvy;
	static System.Comparison<LuaFramework.BaseWeaponComboInfo> gvz;
	static System.Predicate<SerialInformation_Skills> gwa;
	static System.Action<SerialInformation_Skills> gwb;
	static System.Comparison<SerialInformation_Skills> gwc;
	/// <summary>
	/// Fields for Application's low-memory, advertising-identifier and log callback delegate types.
	/// </summary>
	static UnityEngine.Application.LowMemoryCallback lowMemoryCallback;
	static UnityEngine.Application.AdvertisingIdentifierCallback advertisingIdentifierCallback;
	static UnityEngine.Application.LogCallback logCallback;

	/// <summary>
	/// The empty resource loader: loads nothing.
	/// </summary>
	static object gxk(string name, string extension, Type type, out FairyGUI.DestroyMethod destroyMethod)
	{
		// C# requires the out parameter to be assigned before returning, so it is set to None even
		// though no resource is produced.
		destroyMethod = FairyGUI.DestroyMethod.None;
		// Every call gives null whatever name, extension or type is asked for.
		return null;
	}
}
