/*
 * Adapts Lua functions to C# delegate signatures: each nested class wraps a LuaFunction, and
 * optionally a LuaTable self, through LuaDelegate, and exposes Call and usually CallWithSelf with
 * the delegate's parameters. Every call opens with BeginPCall, pushes the arguments in declaration
 * order, runs PCall, reads any return value from the Lua stack, then closes with EndPCall.
 * CallWithSelf differs only by pushing self first, so a Lua function written as a method receives
 * the table as its first parameter. Unity and FairyGUI objects go through PushObject; numbers,
 * strings, booleans and vectors go through Push overloads.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public partial class DelegateFactory
{
	#region DelegateClasses

	/// <summary>
	/// Wraps a Lua function as a parameterless System.Action: Call pushes nothing, so PCall runs
	/// the function with zero arguments.
	/// </summary>
	class System_Action_Event : LuaDelegate
	{
		public System_Action_Event(LuaFunction func) : base(func) { }
		/// <summary>
		/// The second constructor also keeps a LuaTable, which CallWithSelf pushes ahead of the
		/// arguments; each class below has the same pair of constructors.
		/// </summary>
		public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// BeginPCall must come before any push: PCall treats as arguments what was pushed since
		/// then, and EndPCall returns the stack to its state before BeginPCall.
		/// </summary>
		public void Call()
		{
			func.BeginPCall();
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Pushes only self, so a Lua function written as function T:f() receives the table as its
		/// implicit self parameter.
		/// </summary>
		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Same zero-argument shape as System_Action_Event, for UnityEngine.Events.UnityAction; no
	/// value comes back to C#.
	/// </summary>
	class UnityEngine_Events_UnityAction_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// Nothing is pushed and nothing is read back; any Lua return values are discarded by
		/// EndPCall.
		/// </summary>
		public void Call()
		{
			func.BeginPCall();
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Camera.CameraCallback, which Unity invokes with a single Camera.
	/// </summary>
	class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
	{
		public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Camera param0)
		{
			func.BeginPCall();
			// PushObject hands Lua the Camera as userdata referring to the same instance, not a
			// copy.
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Camera param0)
		{
			// Argument order in Lua is (self, camera); a function defined with a colon sees the
			// camera as its first named parameter.
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for VideoPlayer.EventHandler, the one-argument signature behind VideoPlayer events
	/// such as prepareCompleted.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_EventHandler_Event : LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_EventHandler_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Video_VideoPlayer_EventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// One userdata argument; nothing comes back, so any Lua return values are dropped.
		/// </summary>
		public void Call(UnityEngine.Video.VideoPlayer param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for VideoPlayer.ErrorEventHandler: the player, then the error message string.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event : LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Video.VideoPlayer param0, string param1)
		{
			func.BeginPCall();
			func.PushObject(param0);
			// The message is pushed as a Lua string after the player userdata, so the Lua side
			// reads (player, message).
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for VideoPlayer.TimeEventHandler: the player and a time as a double.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_TimeEventHandler_Event : LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Video.VideoPlayer param0, double param1)
		{
			func.BeginPCall();
			func.PushObject(param0);
			// A double maps directly onto a Lua number, so the value arrives unchanged.
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, double param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for VideoPlayer.FrameReadyEventHandler: the player and a long frame index.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event : LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Video.VideoPlayer param0, long param1)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, long param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Application.LowMemoryCallback, a notification that carries no arguments.
	/// </summary>
	class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.BeginPCall();
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Passes self alone, so a colon-defined Lua handler can react to low memory with access to
		/// its own table.
		/// </summary>
		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Application.AdvertisingIdentifierCallback: the identifier, a tracking-enabled
	/// flag and an error message.
	/// </summary>
	class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, bool param1, string param2)
		{
			func.BeginPCall();
			// Pushed in declaration order, so Lua receives (identifier, flag, error); reordering
			// these pushes would shift every parameter on the Lua side.
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0, bool param1, string param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Application.LogCallback: the logged text, its stack trace and a LogType.
	/// </summary>
	class UnityEngine_Application_LogCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, string param1, UnityEngine.LogType param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for AudioClip.PCMReaderCallback, where Unity hands over a float[] sample buffer for
	/// the callback to fill.
	/// </summary>
	class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
	{
		public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(float[] param0)
		{
			func.BeginPCall();
			// After PCall nothing is copied from Lua back into param0, so the caller sees only
			// changes made through the pushed array itself.
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(float[] param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for AudioClip.PCMSetPositionCallback, which reports the new read position as an int.
	/// </summary>
	class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
	{
		public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Action&lt;AsyncOperation&gt;, the type of AsyncOperation.completed.
	/// </summary>
	class System_Action_UnityEngine_AsyncOperation_Event : LuaDelegate
	{
		public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.AsyncOperation param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.AsyncOperation param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for RectTransform.ReapplyDrivenProperties, which passes the RectTransform concerned.
	/// </summary>
	class UnityEngine_RectTransform_ReapplyDrivenProperties_Event : LuaDelegate
	{
		public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func) : base(func) { }
		public UnityEngine_RectTransform_ReapplyDrivenProperties_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.RectTransform param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.RectTransform param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Action&lt;NotiData&gt;; the NotiData goes to Lua as userdata, so Lua reads its
	/// members from the C# object.
	/// </summary>
	class System_Action_NotiData_Event : LuaDelegate
	{
		public System_Action_NotiData_Event(LuaFunction func) : base(func) { }
		public System_Action_NotiData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(NotiData param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(NotiData param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's EventCallback1, whose handler receives the EventContext.
	/// </summary>
	class FairyGUI_EventCallback1_Event : LuaDelegate
	{
		public FairyGUI_EventCallback1_Event(LuaFunction func) : base(func) { }
		public FairyGUI_EventCallback1_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(FairyGUI.EventContext param0)
		{
			func.BeginPCall();
			// The context is passed by reference, so changes Lua makes to it are seen by any C#
			// code holding the same object after PCall.
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(FairyGUI.EventContext param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's EventCallback0, a handler without an event context.
	/// </summary>
	class FairyGUI_EventCallback0_Event : LuaDelegate
	{
		public FairyGUI_EventCallback0_Event(LuaFunction func) : base(func) { }
		public FairyGUI_EventCallback0_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.BeginPCall();
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's ListItemRenderer: an int index, then a GObject.
	/// </summary>
	class FairyGUI_ListItemRenderer_Event : LuaDelegate
	{
		public FairyGUI_ListItemRenderer_Event(LuaFunction func) : base(func) { }
		public FairyGUI_ListItemRenderer_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(int param0, FairyGUI.GObject param1)
		{
			func.BeginPCall();
			// The index is pushed unchanged; no shift to Lua's 1-based convention is applied.
			func.Push(param0);
			func.PushObject(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0, FairyGUI.GObject param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PushObject(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's ListItemProvider: an int index goes in and a string must come back.
	/// </summary>
	class FairyGUI_ListItemProvider_Event : LuaDelegate
	{
		public FairyGUI_ListItemProvider_Event(LuaFunction func) : base(func) { }
		public FairyGUI_ListItemProvider_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public string Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// CheckString reads the first return value; it has to happen before EndPCall, which
			// discards the call's stack slots.
			string ret = func.CheckString();
			func.EndPCall();
			return ret;
		}

		public string CallWithSelf(int param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			string ret = func.CheckString();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's PlayCompleteCallback, invoked with no arguments.
	/// </summary>
	class FairyGUI_PlayCompleteCallback_Event : LuaDelegate
	{
		public FairyGUI_PlayCompleteCallback_Event(LuaFunction func) : base(func) { }
		public FairyGUI_PlayCompleteCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// Nothing is pushed; the completion itself is the only information the Lua side gets.
		/// </summary>
		public void Call()
		{
			func.BeginPCall();
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's TransitionHook; like the other zero-argument adapters, only self can
	/// be pushed.
	/// </summary>
	class FairyGUI_TransitionHook_Event : LuaDelegate
	{
		public FairyGUI_TransitionHook_Event(LuaFunction func) : base(func) { }
		public FairyGUI_TransitionHook_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.BeginPCall();
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's UIPackage.LoadResource: two strings and a Type go in; the Lua
	/// function must return two values, an object and a DestroyMethod.
	/// </summary>
	class FairyGUI_UIPackage_LoadResource_Event : LuaDelegate
	{
		public FairyGUI_UIPackage_LoadResource_Event(LuaFunction func) : base(func) { }
		public FairyGUI_UIPackage_LoadResource_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public object Call(string param0, string param1, System.Type param2, out FairyGUI.DestroyMethod param3)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			// The Type is passed with PushObject, so Lua receives the System.Type object itself.
			func.PushObject(param2);
			func.PCall();
			// Results are read in order: this first CheckObject takes the first return value, the
			// next takes the second.
			object ret = func.CheckObject(typeof(object));
			// An out parameter must be assigned before returning, so the second result is read
			// even when the caller ignores it.
			param3 = (FairyGUI.DestroyMethod)func.CheckObject(typeof(FairyGUI.DestroyMethod));
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// Same as Call with self pushed first; the two return values are still read as the first
		/// and second results, since self is an argument, not a result.
		/// </summary>
		public object CallWithSelf(string param0, string param1, System.Type param2, out FairyGUI.DestroyMethod param3)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PushObject(param2);
			func.PCall();
			object ret = func.CheckObject(typeof(object));
			param3 = (FairyGUI.DestroyMethod)func.CheckObject(typeof(FairyGUI.DestroyMethod));
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's UIPackage.CreateObjectCallback, given the created GObject.
	/// </summary>
	class FairyGUI_UIPackage_CreateObjectCallback_Event : LuaDelegate
	{
		public FairyGUI_UIPackage_CreateObjectCallback_Event(LuaFunction func) : base(func) { }
		public FairyGUI_UIPackage_CreateObjectCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(FairyGUI.GObject param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(FairyGUI.GObject param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's GObjectPool.InitCallbackDelegate, given a GObject.
	/// </summary>
	class FairyGUI_GObjectPool_InitCallbackDelegate_Event : LuaDelegate
	{
		public FairyGUI_GObjectPool_InitCallbackDelegate_Event(LuaFunction func) : base(func) { }
		public FairyGUI_GObjectPool_InitCallbackDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// The GObject is pushed as userdata, and nothing is read back from the Lua function.
		/// </summary>
		public void Call(FairyGUI.GObject param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(FairyGUI.GObject param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's TimerCallback, whose single parameter is typed object.
	/// </summary>
	class FairyGUI_TimerCallback_Event : LuaDelegate
	{
		public FairyGUI_TimerCallback_Event(LuaFunction func) : base(func) { }
		public FairyGUI_TimerCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(object param0)
		{
			func.BeginPCall();
			// Push(object) picks the Lua form from the value's runtime type rather than always
			// making userdata.
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(object param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's GTweenCallback, with no arguments.
	/// </summary>
	class FairyGUI_GTweenCallback_Event : LuaDelegate
	{
		public FairyGUI_GTweenCallback_Event(LuaFunction func) : base(func) { }
		public FairyGUI_GTweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.BeginPCall();
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's GTweenCallback1, given a GTweener.
	/// </summary>
	class FairyGUI_GTweenCallback1_Event : LuaDelegate
	{
		public FairyGUI_GTweenCallback1_Event(LuaFunction func) : base(func) { }
		public FairyGUI_GTweenCallback1_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(FairyGUI.GTweener param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(FairyGUI.GTweener param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's TreeView cell-creation delegate: a TreeNode goes in and a GComponent
	/// must come back.
	/// </summary>
	class FairyGUI_TreeView_TreeNodeCreateCellDelegate_Event : LuaDelegate
	{
		public FairyGUI_TreeView_TreeNodeCreateCellDelegate_Event(LuaFunction func) : base(func) { }
		public FairyGUI_TreeView_TreeNodeCreateCellDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public FairyGUI.GComponent Call(FairyGUI.TreeNode param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			// The first return value is checked as a GComponent and cast; it is read before
			// EndPCall clears the call's stack.
			FairyGUI.GComponent ret = (FairyGUI.GComponent)func.CheckObject(typeof(FairyGUI.GComponent));
			func.EndPCall();
			return ret;
		}

		public FairyGUI.GComponent CallWithSelf(FairyGUI.TreeNode param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			FairyGUI.GComponent ret = (FairyGUI.GComponent)func.CheckObject(typeof(FairyGUI.GComponent));
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's TreeView render delegate, passed a TreeNode.
	/// </summary>
	class FairyGUI_TreeView_TreeNodeRenderDelegate_Event : LuaDelegate
	{
		public FairyGUI_TreeView_TreeNodeRenderDelegate_Event(LuaFunction func) : base(func) { }
		public FairyGUI_TreeView_TreeNodeRenderDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(FairyGUI.TreeNode param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(FairyGUI.TreeNode param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for FairyGUI's TreeView will-expand delegate: a TreeNode and a bool, pushed as a Lua
	/// boolean.
	/// </summary>
	class FairyGUI_TreeView_TreeNodeWillExpandDelegate_Event : LuaDelegate
	{
		public FairyGUI_TreeView_TreeNodeWillExpandDelegate_Event(LuaFunction func) : base(func) { }
		public FairyGUI_TreeView_TreeNodeWillExpandDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(FairyGUI.TreeNode param0, bool param1)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(FairyGUI.TreeNode param0, bool param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Predicate&lt;WeaponData&gt;, the shape List&lt;WeaponData&gt;.Find and RemoveAll
	/// take.
	/// </summary>
	class System_Predicate_LuaFramework_WeaponData_Event : LuaDelegate
	{
		public System_Predicate_LuaFramework_WeaponData_Event(LuaFunction func) : base(func) { }
		public System_Predicate_LuaFramework_WeaponData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(LuaFramework.WeaponData param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			// CheckBoolean takes the function's first return value as the predicate's answer.
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		public bool CallWithSelf(LuaFramework.WeaponData param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Action&lt;WeaponData&gt;, the shape of List&lt;WeaponData&gt;.ForEach.
	/// </summary>
	class System_Action_LuaFramework_WeaponData_Event : LuaDelegate
	{
		public System_Action_LuaFramework_WeaponData_Event(LuaFunction func) : base(func) { }
		public System_Action_LuaFramework_WeaponData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(LuaFramework.WeaponData param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(LuaFramework.WeaponData param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Comparison&lt;WeaponData&gt;, as List&lt;WeaponData&gt;.Sort takes.
	/// </summary>
	class System_Comparison_LuaFramework_WeaponData_Event : LuaDelegate
	{
		public System_Comparison_LuaFramework_WeaponData_Event(LuaFunction func) : base(func) { }
		public System_Comparison_LuaFramework_WeaponData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public int Call(LuaFramework.WeaponData param0, LuaFramework.WeaponData param1)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PushObject(param1);
			func.PCall();
			// The Lua number is cast to int, truncating toward zero: a return of -0.5 becomes 0
			// and counts as equal, so the Lua side should return whole numbers such as -1, 0 or 1.
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public int CallWithSelf(LuaFramework.WeaponData param0, LuaFramework.WeaponData param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PushObject(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Predicate&lt;int&gt;; the int is pushed as a Lua number.
	/// </summary>
	class System_Predicate_int_Event : LuaDelegate
	{
		public System_Predicate_int_Event(LuaFunction func) : base(func) { }
		public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// For List&lt;int&gt;.FindAll, each element is pushed in turn and a true first return
		/// keeps it.
		/// </summary>
		public bool Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		public bool CallWithSelf(int param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Action&lt;int&gt;; each call pushes the int as a Lua number and ignores anything
	/// the function returns.
	/// </summary>
	class System_Action_int_Event : LuaDelegate
	{
		public System_Action_int_Event(LuaFunction func) : base(func) { }
		public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Comparison&lt;int&gt;, as List&lt;int&gt;.Sort takes; both ints go in as Lua
	/// numbers.
	/// </summary>
	class System_Comparison_int_Event : LuaDelegate
	{
		public System_Comparison_int_Event(LuaFunction func) : base(func) { }
		public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public int Call(int param0, int param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			// Returning a - b works for small ints, e.g. 3 and 7 give -4, but a difference outside
			// the int range, such as 2000000000 - (-2000000000), does not fit the cast.
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public int CallWithSelf(int param0, int param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Predicate&lt;float&gt;; the float widens to a Lua number.
	/// </summary>
	class System_Predicate_float_Event : LuaDelegate
	{
		public System_Predicate_float_Event(LuaFunction func) : base(func) { }
		public System_Predicate_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(float param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		public bool CallWithSelf(float param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Action&lt;float&gt;; the float is widened to a double on the Lua side.
	/// </summary>
	class System_Action_float_Event : LuaDelegate
	{
		public System_Action_float_Event(LuaFunction func) : base(func) { }
		public System_Action_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(float param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(float param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Comparison&lt;float&gt;; both floats are widened to Lua numbers before the call.
	/// </summary>
	class System_Comparison_float_Event : LuaDelegate
	{
		public System_Comparison_float_Event(LuaFunction func) : base(func) { }
		public System_Comparison_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public int Call(float param0, float param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			// Truncation matters here: comparing 1.5 and 1.2 with return a - b gives 0.3, which
			// becomes 0 and reads as equal; return -1, 0 or 1 instead.
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public int CallWithSelf(float param0, float param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Predicate&lt;string&gt;; the string arrives in Lua as a native string.
	/// </summary>
	class System_Predicate_string_Event : LuaDelegate
	{
		public System_Predicate_string_Event(LuaFunction func) : base(func) { }
		public System_Predicate_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(string param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		public bool CallWithSelf(string param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Action&lt;string&gt;; any value the Lua function returns is dropped by EndPCall.
	/// </summary>
	class System_Action_string_Event : LuaDelegate
	{
		public System_Action_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Comparison&lt;string&gt;, pushing both strings in argument order.
	/// </summary>
	class System_Comparison_string_Event : LuaDelegate
	{
		public System_Comparison_string_Event(LuaFunction func) : base(func) { }
		public System_Comparison_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public int Call(string param0, string param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			// Only a number is read back, so the Lua function must map its string ordering, such
			// as a < b, to -1, 0 or 1 itself.
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public int CallWithSelf(string param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Predicate&lt;Vector3&gt;: one Vector3 in, a boolean out.
	/// </summary>
	class System_Predicate_UnityEngine_Vector3_Event : LuaDelegate
	{
		public System_Predicate_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public System_Predicate_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			// Vector3 is a struct, so the callee works on a copy and cannot change the caller's
			// vector.
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		public bool CallWithSelf(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Action&lt;Vector3&gt;; as in the predicate, the vector is passed by value.
	/// </summary>
	class System_Action_UnityEngine_Vector3_Event : LuaDelegate
	{
		public System_Action_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Comparison&lt;Vector3&gt;; the Lua function decides the ordering, for example by
	/// one component, and returns a whole number.
	/// </summary>
	class System_Comparison_UnityEngine_Vector3_Event : LuaDelegate
	{
		public System_Comparison_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public System_Comparison_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public int Call(UnityEngine.Vector3 param0, UnityEngine.Vector3 param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public int CallWithSelf(UnityEngine.Vector3 param0, UnityEngine.Vector3 param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Predicate&lt;CorpsData&gt;, pushing the CorpsData as userdata.
	/// </summary>
	class System_Predicate_LuaFramework_CorpsData_Event : LuaDelegate
	{
		public System_Predicate_LuaFramework_CorpsData_Event(LuaFunction func) : base(func) { }
		public System_Predicate_LuaFramework_CorpsData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(LuaFramework.CorpsData param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		public bool CallWithSelf(LuaFramework.CorpsData param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Action&lt;CorpsData&gt;; the CorpsData reaches Lua as userdata, not as a table.
	/// </summary>
	class System_Action_LuaFramework_CorpsData_Event : LuaDelegate
	{
		public System_Action_LuaFramework_CorpsData_Event(LuaFunction func) : base(func) { }
		public System_Action_LuaFramework_CorpsData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(LuaFramework.CorpsData param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(LuaFramework.CorpsData param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Comparison&lt;CorpsData&gt;; the result is truncated to int like the other
	/// comparisons.
	/// </summary>
	class System_Comparison_LuaFramework_CorpsData_Event : LuaDelegate
	{
		public System_Comparison_LuaFramework_CorpsData_Event(LuaFunction func) : base(func) { }
		public System_Comparison_LuaFramework_CorpsData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public int Call(LuaFramework.CorpsData param0, LuaFramework.CorpsData param1)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PushObject(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public int CallWithSelf(LuaFramework.CorpsData param0, LuaFramework.CorpsData param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PushObject(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Predicate&lt;BaseWeaponComboInfo&gt;; the info object is pushed as userdata and
	/// the first return is read as a boolean.
	/// </summary>
	class System_Predicate_LuaFramework_BaseWeaponComboInfo_Event : LuaDelegate
	{
		public System_Predicate_LuaFramework_BaseWeaponComboInfo_Event(LuaFunction func) : base(func) { }
		public System_Predicate_LuaFramework_BaseWeaponComboInfo_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(LuaFramework.BaseWeaponComboInfo param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		public bool CallWithSelf(LuaFramework.BaseWeaponComboInfo param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Action&lt;BaseWeaponComboInfo&gt;; return values are not read.
	/// </summary>
	class System_Action_LuaFramework_BaseWeaponComboInfo_Event : LuaDelegate
	{
		public System_Action_LuaFramework_BaseWeaponComboInfo_Event(LuaFunction func) : base(func) { }
		public System_Action_LuaFramework_BaseWeaponComboInfo_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(LuaFramework.BaseWeaponComboInfo param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(LuaFramework.BaseWeaponComboInfo param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Adapter for Comparison&lt;BaseWeaponComboInfo&gt;; both infos are pushed as userdata and the
	/// numeric result is truncated to int.
	/// </summary>
	class System_Comparison_LuaFramework_BaseWeaponComboInfo_Event : LuaDelegate
	{
		public System_Comparison_LuaFramework_BaseWeaponComboInfo_Event(LuaFunction func) : base(func) { }
		public System_Comparison_LuaFramework_BaseWeaponComboInfo_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public int Call(LuaFramework.BaseWeaponComboInfo param0, LuaFramework.BaseWeaponComboInfo param1)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PushObject(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public int CallWithSelf(LuaFramework.BaseWeaponComboInfo param0, LuaFramework.BaseWeaponComboInfo param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PushObject(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Predicate&lt;SerialInformation_Skills&gt;, one skill record in and a boolean
	/// out.
	/// </summary>
	class System_Predicate_SerialInformation_Skills_Event : LuaDelegate
	{
		public System_Predicate_SerialInformation_Skills_Event(LuaFunction func) : base(func) { }
		public System_Predicate_SerialInformation_Skills_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(SerialInformation_Skills param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		public bool CallWithSelf(SerialInformation_Skills param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapter for Action&lt;SerialInformation_Skills&gt;; like the other actions it reads nothing
	/// back.
	/// </summary>
	class System_Action_SerialInformation_Skills_Event : LuaDelegate
	{
		public System_Action_SerialInformation_Skills_Event(LuaFunction func) : base(func) { }
		public System_Action_SerialInformation_Skills_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(SerialInformation_Skills param0)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(SerialInformation_Skills param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.PushObject(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	partial class System_Comparison_SerialInformation_Skills_Event : LuaDelegate
	{
		/// <summary>
		/// Adapter for Comparison&lt;SerialInformation_Skills&gt;, declared partial; its
		/// constructors take the function and optionally a self table.
		/// </summary>
		public System_Comparison_SerialInformation_Skills_Event(LuaFunction func) : base(func) { }
		public System_Comparison_SerialInformation_Skills_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// Both skill records are pushed as userdata in argument order, and the first return value,
		/// truncated to int, is the comparison result.
		/// </summary>
		public int Call(SerialInformation_Skills param0, SerialInformation_Skills param1)
		{
			func.BeginPCall();
			func.PushObject(param0);
			func.PushObject(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}
	#endregion
}
