/*
 * Turns Lua callbacks into typed .NET delegates for a fixed set of system, engine, UI-library and
 * application-defined delegate types, and gives each type a check helper and a push helper for the
 * Lua stack. Every factory method takes the same three-way branch. A null LuaFunction yields a
 * do-nothing delegate, created on the first such request and cached in a class field. Otherwise a
 * new wrapper object is built around the function, alone or with a self table depending on flag,
 * and the delegate is bound to the wrapper's Call or CallWithSelf. After binding, the delegate's
 * Method is written back into the wrapper. Check and Push helpers forward the Lua state pointer
 * and stack position unchanged to TypeChecker and ToLua respectively.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public partial class DelegateFactory
{
	/// <summary>
	/// Returns a System.Action for func. self is read only when flag is true, and neither self nor
	/// flag is read when func is null. Example: func set and flag false gives a delegate that runs
	/// the wrapper's Call. The same func with flag true and a table gives one that runs
	/// CallWithSelf on a wrapper that also holds that table.
	/// </summary>
	public System.Action System_Action(LuaFunction func,LuaTable self,bool flag)
	{
		// A null func maps to a callable no-op rather than to a null delegate, so the caller can
		// invoke or attach the result without a null test.
		if(func==null)
		{
			// Lazy creation: the first null request builds the empty action and stores it in
			// actionCallback, and every later null request returns that same instance.
			if(actionCallback==null)
			{
				actionCallback=new System.Action(() =>
				{
				});
			}
			return actionCallback;
		}
		else if(!flag)
		{
			// Each non-null request builds a fresh wrapper, so two calls with the same func return
			// two distinct delegate objects with distinct targets.
			var target=new System_Action_Event(func);
			System.Action del=new System.Action(target.Call);
			// del.Method is the MethodInfo of the wrapper method the delegate is bound to, here
			// Call. It can only be read once the delegate exists, hence the assignment after
			// construction.
			target.method=del.Method;
			return del;
		}
		else
		{
			// With flag true the self table goes into the wrapper alongside func, and the delegate
			// binds to CallWithSelf instead of Call.
			var target=new System_Action_Event(func,self);
			System.Action del=new System.Action(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Passes the exact delegate Type, the Lua state pointer and the stack index straight to
	/// TypeChecker.CheckDelegateType and returns its answer unchanged.
	/// </summary>
	bool Check_System_Action(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Action),L,pos);
	}
	/// <summary>
	/// Hands an existing System.Action to ToLua.Push for state L; overload resolution picks the
	/// Push that matches the parameter's static type.
	/// </summary>
	void Push_System_Action(IntPtr L,System.Action o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// UnityAction counterpart of the System.Action factory: the no-op also takes no arguments, and
	/// unityActionCallback holds the shared result for a null func.
	/// </summary>
	public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(unityActionCallback==null)
			{
				unityActionCallback=new UnityEngine.Events.UnityAction(() =>
				{
				});
			}
			return unityActionCallback;
		}
		else if(!flag)
		{
			// With flag false, self is ignored even when a table is supplied; only func is stored.
			var target=new UnityEngine_Events_UnityAction_Event(func);
			UnityEngine.Events.UnityAction del=new UnityEngine.Events.UnityAction(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new UnityEngine_Events_UnityAction_Event(func,self);
			UnityEngine.Events.UnityAction del=new UnityEngine.Events.UnityAction(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Kept apart from the System.Action check because the Type given to TypeChecker differs,
	/// although both delegate signatures take no arguments.
	/// </summary>
	bool Check_UnityEngine_Events_UnityAction(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction),L,pos);
	}
	void Push_UnityEngine_Events_UnityAction(IntPtr L,UnityEngine.Events.UnityAction o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Builds a CameraCallback from func. The no-op for a null func takes one argument, ignores it,
	/// and is cached in cameraCallback.
	/// </summary>
	public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(cameraCallback==null)
			{
				cameraCallback=new UnityEngine.Camera.CameraCallback((arg0) =>
				{
				});
			}
			return cameraCallback;
		}
		else if(!flag)
		{
			var target=new UnityEngine_Camera_CameraCallback_Event(func);
			UnityEngine.Camera.CameraCallback del=new UnityEngine.Camera.CameraCallback(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			// The delegate targets CallWithSelf on a wrapper holding both func and self.
			var target=new UnityEngine_Camera_CameraCallback_Event(func,self);
			UnityEngine.Camera.CameraCallback del=new UnityEngine.Camera.CameraCallback(target.CallWithSelf);
			// The Method recorded here is that of CallWithSelf, not Call, because of the branch
			// taken.
			target.method=del.Method;
			return del;
		}
	}
	bool Check_UnityEngine_Camera_CameraCallback(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback),L,pos);
	}
	void Push_UnityEngine_Camera_CameraCallback(IntPtr L,UnityEngine.Camera.CameraCallback o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// One-argument video-player event factory. Its cached no-op lives in videoEventHandler and is
	/// the same object for every null request.
	/// </summary>
	public UnityEngine.Video.VideoPlayer.EventHandler UnityEngine_Video_VideoPlayer_EventHandler(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(videoEventHandler==null)
			{
				videoEventHandler=new UnityEngine.Video.VideoPlayer.EventHandler((arg0) =>
				{
				});
			}
			return videoEventHandler;
		}
		else if(!flag)
		{
			// Non-null func with flag false: a new wrapper of func only, with the delegate bound
			// to Call.
			var target=new UnityEngine_Video_VideoPlayer_EventHandler_Event(func);
			UnityEngine.Video.VideoPlayer.EventHandler del=new UnityEngine.Video.VideoPlayer.EventHandler(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new UnityEngine_Video_VideoPlayer_EventHandler_Event(func,self);
			UnityEngine.Video.VideoPlayer.EventHandler del=new UnityEngine.Video.VideoPlayer.EventHandler(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Type test for VideoPlayer.EventHandler alone; the error, time and frame-ready handlers below
	/// each pass their own Type.
	/// </summary>
	bool Check_UnityEngine_Video_VideoPlayer_EventHandler(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.EventHandler),L,pos);
	}
	void Push_UnityEngine_Video_VideoPlayer_EventHandler(IntPtr L,UnityEngine.Video.VideoPlayer.EventHandler o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Error handler factory with a two-argument signature; the no-op in videoErrorEventHandler
	/// discards both arguments.
	/// </summary>
	public UnityEngine.Video.VideoPlayer.ErrorEventHandler UnityEngine_Video_VideoPlayer_ErrorEventHandler(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(videoErrorEventHandler==null)
			{
				// Both lambda parameters are unused, so any error value passed while a null func
				// is in place is dropped without effect.
				videoErrorEventHandler=new UnityEngine.Video.VideoPlayer.ErrorEventHandler((arg0,arg1) =>
				{
				});
			}
			return videoErrorEventHandler;
		}
		else if(!flag)
		{
			var target=new UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(func);
			UnityEngine.Video.VideoPlayer.ErrorEventHandler del=new UnityEngine.Video.VideoPlayer.ErrorEventHandler(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			// self is stored only on this branch, and it is handed to the wrapper constructor as
			// given, null included.
			var target=new UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(func,self);
			UnityEngine.Video.VideoPlayer.ErrorEventHandler del=new UnityEngine.Video.VideoPlayer.ErrorEventHandler(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_UnityEngine_Video_VideoPlayer_ErrorEventHandler(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.ErrorEventHandler),L,pos);
	}
	void Push_UnityEngine_Video_VideoPlayer_ErrorEventHandler(IntPtr L,UnityEngine.Video.VideoPlayer.ErrorEventHandler o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Time-event factory, also with two arguments. videoTimeEventHandler is a field separate from
	/// videoErrorEventHandler, so each delegate type keeps its own cached no-op.
	/// </summary>
	public UnityEngine.Video.VideoPlayer.TimeEventHandler UnityEngine_Video_VideoPlayer_TimeEventHandler(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(videoTimeEventHandler==null)
			{
				videoTimeEventHandler=new UnityEngine.Video.VideoPlayer.TimeEventHandler((arg0,arg1) =>
				{
				});
			}
			return videoTimeEventHandler;
		}
		else if(!flag)
		{
			var target=new UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(func);
			UnityEngine.Video.VideoPlayer.TimeEventHandler del=new UnityEngine.Video.VideoPlayer.TimeEventHandler(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(func,self);
			UnityEngine.Video.VideoPlayer.TimeEventHandler del=new UnityEngine.Video.VideoPlayer.TimeEventHandler(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_UnityEngine_Video_VideoPlayer_TimeEventHandler(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.TimeEventHandler),L,pos);
	}
	void Push_UnityEngine_Video_VideoPlayer_TimeEventHandler(IntPtr L,UnityEngine.Video.VideoPlayer.TimeEventHandler o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Frame-ready factory with two arguments; like the other video handlers it returns its own
	/// cached field, videoFrameReadyEventHandler, for a null func.
	/// </summary>
	public UnityEngine.Video.VideoPlayer.FrameReadyEventHandler UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(videoFrameReadyEventHandler==null)
			{
				videoFrameReadyEventHandler=new UnityEngine.Video.VideoPlayer.FrameReadyEventHandler((arg0,arg1) =>
				{
				});
			}
			return videoFrameReadyEventHandler;
		}
		else if(!flag)
		{
			var target=new UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(func);
			UnityEngine.Video.VideoPlayer.FrameReadyEventHandler del=new UnityEngine.Video.VideoPlayer.FrameReadyEventHandler(target.Call);
			// Storing del.Method after binding gives the wrapper the MethodInfo of Call for this
			// frame-ready delegate.
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(func,self);
			UnityEngine.Video.VideoPlayer.FrameReadyEventHandler del=new UnityEngine.Video.VideoPlayer.FrameReadyEventHandler(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.FrameReadyEventHandler),L,pos);
	}
	/// <summary>
	/// Push helper for frame-ready handlers; it does no conversion of its own before ToLua.Push.
	/// </summary>
	void Push_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(IntPtr L,UnityEngine.Video.VideoPlayer.FrameReadyEventHandler o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Low-memory factory: zero arguments, with lowMemoryCallback as the cached no-op.
	/// </summary>
	public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(lowMemoryCallback==null)
			{
				lowMemoryCallback=new UnityEngine.Application.LowMemoryCallback(() =>
				{
				});
			}
			return lowMemoryCallback;
		}
		else if(!flag)
		{
			var target=new UnityEngine_Application_LowMemoryCallback_Event(func);
			UnityEngine.Application.LowMemoryCallback del=new UnityEngine.Application.LowMemoryCallback(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new UnityEngine_Application_LowMemoryCallback_Event(func,self);
			// flag true: the low-memory wrapper keeps self, and the delegate is bound to
			// CallWithSelf.
			UnityEngine.Application.LowMemoryCallback del=new UnityEngine.Application.LowMemoryCallback(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback),L,pos);
	}
	void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L,UnityEngine.Application.LowMemoryCallback o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Advertising-identifier factory. The delegate takes three arguments, so the no-op lambda
	/// declares arg0, arg1 and arg2 and uses none.
	/// </summary>
	public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(advertisingIdentifierCallback==null)
			{
				advertisingIdentifierCallback=new UnityEngine.Application.AdvertisingIdentifierCallback((arg0,arg1,arg2) =>
				{
				});
			}
			return advertisingIdentifierCallback;
		}
		else if(!flag)
		{
			var target=new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
			UnityEngine.Application.AdvertisingIdentifierCallback del=new UnityEngine.Application.AdvertisingIdentifierCallback(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			// Three-argument delegate bound to CallWithSelf on a wrapper that keeps both func and
			// self.
			var target=new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func,self);
			UnityEngine.Application.AdvertisingIdentifierCallback del=new UnityEngine.Application.AdvertisingIdentifierCallback(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback),L,pos);
	}
	void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L,UnityEngine.Application.AdvertisingIdentifierCallback o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Log callback factory with three arguments like the advertising-identifier one, but with its
	/// own cache field logCallback and its own wrapper type.
	/// </summary>
	public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(logCallback==null)
			{
				// A null func yields a handler that accepts each log call and does nothing with
				// the three values.
				logCallback=new UnityEngine.Application.LogCallback((arg0,arg1,arg2) =>
				{
				});
			}
			return logCallback;
		}
		else if(!flag)
		{
			var target=new UnityEngine_Application_LogCallback_Event(func);
			UnityEngine.Application.LogCallback del=new UnityEngine.Application.LogCallback(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new UnityEngine_Application_LogCallback_Event(func,self);
			UnityEngine.Application.LogCallback del=new UnityEngine.Application.LogCallback(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks against LogCallback rather than the advertising-identifier type, even though both
	/// signatures have three parameters.
	/// </summary>
	bool Check_UnityEngine_Application_LogCallback(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback),L,pos);
	}
	void Push_UnityEngine_Application_LogCallback(IntPtr L,UnityEngine.Application.LogCallback o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// PCM reader factory. The one-argument no-op leaves the array it receives unchanged, so any
	/// samples already in it stay as they are.
	/// </summary>
	public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(pcmReaderCallback==null)
			{
				pcmReaderCallback=new UnityEngine.AudioClip.PCMReaderCallback((arg0) =>
				{
				});
			}
			return pcmReaderCallback;
		}
		else if(!flag)
		{
			var target=new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
			UnityEngine.AudioClip.PCMReaderCallback del=new UnityEngine.AudioClip.PCMReaderCallback(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new UnityEngine_AudioClip_PCMReaderCallback_Event(func,self);
			UnityEngine.AudioClip.PCMReaderCallback del=new UnityEngine.AudioClip.PCMReaderCallback(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Type test for PCMReaderCallback, kept separate from the set-position callback's test below.
	/// </summary>
	bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback),L,pos);
	}
	void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L,UnityEngine.AudioClip.PCMReaderCallback o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// PCM set-position factory; for a null func, the cached pcmSetPositionCallback ignores the
	/// position it receives.
	/// </summary>
	public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(pcmSetPositionCallback==null)
			{
				pcmSetPositionCallback=new UnityEngine.AudioClip.PCMSetPositionCallback((arg0) =>
				{
				});
			}
			return pcmSetPositionCallback;
		}
		else if(!flag)
		{
			var target=new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
			UnityEngine.AudioClip.PCMSetPositionCallback del=new UnityEngine.AudioClip.PCMSetPositionCallback(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			// flag true: CallWithSelf on a wrapper that keeps self with func.
			var target=new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func,self);
			UnityEngine.AudioClip.PCMSetPositionCallback del=new UnityEngine.AudioClip.PCMSetPositionCallback(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback),L,pos);
	}
	void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L,UnityEngine.AudioClip.PCMSetPositionCallback o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Factory for System.Action&lt;AsyncOperation&gt;, a generic Action closed over one engine
	/// type, with asyncOperationAction as its cached no-op.
	/// </summary>
	public System.Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(asyncOperationAction==null)
			{
				asyncOperationAction=new System.Action<UnityEngine.AsyncOperation>((arg0) =>
				{
				});
			}
			return asyncOperationAction;
		}
		else if(!flag)
		{
			var target=new System_Action_UnityEngine_AsyncOperation_Event(func);
			System.Action<UnityEngine.AsyncOperation> del=new System.Action<UnityEngine.AsyncOperation>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Action_UnityEngine_AsyncOperation_Event(func,self);
			System.Action<UnityEngine.AsyncOperation> del=new System.Action<UnityEngine.AsyncOperation>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// The closed generic type System.Action&lt;UnityEngine.AsyncOperation&gt; is what TypeChecker
	/// receives, distinct from plain System.Action and from the other Action&lt;T&gt; types in this
	/// class.
	/// </summary>
	bool Check_System_Action_UnityEngine_AsyncOperation(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AsyncOperation>),L,pos);
	}
	void Push_System_Action_UnityEngine_AsyncOperation(IntPtr L,System.Action<UnityEngine.AsyncOperation> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// ReapplyDrivenProperties factory with one argument; reapplyDrivenPropertiesCallback is reused
	/// for every null func.
	/// </summary>
	public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(reapplyDrivenPropertiesCallback==null)
			{
				reapplyDrivenPropertiesCallback=new UnityEngine.RectTransform.ReapplyDrivenProperties((arg0) =>
				{
				});
			}
			return reapplyDrivenPropertiesCallback;
		}
		else if(!flag)
		{
			var target=new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
			UnityEngine.RectTransform.ReapplyDrivenProperties del=new UnityEngine.RectTransform.ReapplyDrivenProperties(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			// The wrapper here carries self, so its delegate targets CallWithSelf.
			var target=new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func,self);
			UnityEngine.RectTransform.ReapplyDrivenProperties del=new UnityEngine.RectTransform.ReapplyDrivenProperties(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties),L,pos);
	}
	void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L,UnityEngine.RectTransform.ReapplyDrivenProperties o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Action&lt;NotiData&gt; factory. notiDataAction is the shared no-op, and a non-null func gets
	/// a new wrapper on each call.
	/// </summary>
	public System.Action<NotiData> System_Action_NotiData(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(notiDataAction==null)
			{
				notiDataAction=new System.Action<NotiData>((arg0) =>
				{
				});
			}
			return notiDataAction;
		}
		else if(!flag)
		{
			var target=new System_Action_NotiData_Event(func);
			System.Action<NotiData> del=new System.Action<NotiData>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Action_NotiData_Event(func,self);
			System.Action<NotiData> del=new System.Action<NotiData>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Check for Action&lt;NotiData&gt; specifically, not for Action with any one argument.
	/// </summary>
	bool Check_System_Action_NotiData(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Action<NotiData>),L,pos);
	}
	void Push_System_Action_NotiData(IntPtr L,System.Action<NotiData> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// FairyGUI.EventCallback1 factory with one argument; eventCallback1 is the cached no-op for a
	/// null func.
	/// </summary>
	public FairyGUI.EventCallback1 FairyGUI_EventCallback1(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(eventCallback1==null)
			{
				eventCallback1=new FairyGUI.EventCallback1((arg0) =>
				{
				});
			}
			return eventCallback1;
		}
		else if(!flag)
		{
			// A fresh wrapper per call means a delegate made here to add a listener is a different
			// object from one made later for the same func.
			var target=new FairyGUI_EventCallback1_Event(func);
			FairyGUI.EventCallback1 del=new FairyGUI.EventCallback1(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new FairyGUI_EventCallback1_Event(func,self);
			FairyGUI.EventCallback1 del=new FairyGUI.EventCallback1(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_FairyGUI_EventCallback1(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.EventCallback1),L,pos);
	}
	/// <summary>
	/// Pushes an EventCallback1 for L through ToLua.Push.
	/// </summary>
	void Push_FairyGUI_EventCallback1(IntPtr L,FairyGUI.EventCallback1 o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Predicate&lt;Report_Unit&gt; factory. Unlike the action factories, its null-func result must
	/// return a value, and it returns false.
	/// </summary>
	public System.Predicate<Report_Unit> System_Predicate_Report_Unit(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(reportUnitPredicate==null)
			{
				reportUnitPredicate=new System.Predicate<Report_Unit>((arg0) =>
				{
					// Constant false: with a List<Report_Unit>, Find then yields the default
					// value, FindAll an empty list, Exists false, and RemoveAll removes 0 items.
					return false;
				});
			}
			return reportUnitPredicate;
		}
		else if(!flag)
		{
			var target=new System_Predicate_Report_Unit_Event(func);
			System.Predicate<Report_Unit> del=new System.Predicate<Report_Unit>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Predicate_Report_Unit_Event(func,self);
			System.Predicate<Report_Unit> del=new System.Predicate<Report_Unit>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Check for Predicate&lt;Report_Unit&gt;, separate from the Action and Comparison checks on
	/// the same element type.
	/// </summary>
	bool Check_System_Predicate_Report_Unit(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Predicate<Report_Unit>),L,pos);
	}
	void Push_System_Predicate_Report_Unit(IntPtr L,System.Predicate<Report_Unit> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Action&lt;Report_Unit&gt; factory; reportUnitAction caches its no-op.
	/// </summary>
	public System.Action<Report_Unit> System_Action_Report_Unit(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(reportUnitAction==null)
			{
				reportUnitAction=new System.Action<Report_Unit>((arg0) =>
				{
				});
			}
			return reportUnitAction;
		}
		else if(!flag)
		{
			var target=new System_Action_Report_Unit_Event(func);
			System.Action<Report_Unit> del=new System.Action<Report_Unit>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Action_Report_Unit_Event(func,self);
			System.Action<Report_Unit> del=new System.Action<Report_Unit>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_System_Action_Report_Unit(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Action<Report_Unit>),L,pos);
	}
	void Push_System_Action_Report_Unit(IntPtr L,System.Action<Report_Unit> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Comparison&lt;Report_Unit&gt; factory with a two-argument no-op that returns an int.
	/// </summary>
	public System.Comparison<Report_Unit> System_Comparison_Report_Unit(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(reportUnitComparison==null)
			{
				reportUnitComparison=new System.Comparison<Report_Unit>((arg0,arg1) =>
				{
					// Returning 0 reports every pair as equal. For example, comparing units a and
					// b gives 0 both ways, so a sort given this delegate gets no ordering
					// information.
					return 0;
				});
			}
			return reportUnitComparison;
		}
		else if(!flag)
		{
			var target=new System_Comparison_Report_Unit_Event(func);
			System.Comparison<Report_Unit> del=new System.Comparison<Report_Unit>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Comparison_Report_Unit_Event(func,self);
			System.Comparison<Report_Unit> del=new System.Comparison<Report_Unit>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_System_Comparison_Report_Unit(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Comparison<Report_Unit>),L,pos);
	}
	void Push_System_Comparison_Report_Unit(IntPtr L,System.Comparison<Report_Unit> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Report_Troop predicate factory. reportTroopPredicate is kept separate from
	/// reportUnitPredicate because the element types differ.
	/// </summary>
	public System.Predicate<Report_Troop> System_Predicate_Report_Troop(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(reportTroopPredicate==null)
			{
				reportTroopPredicate=new System.Predicate<Report_Troop>((arg0) =>
				{
					// Same constant false as the Report_Unit predicate: no troop ever matches.
					return false;
				});
			}
			return reportTroopPredicate;
		}
		else if(!flag)
		{
			var target=new System_Predicate_Report_Troop_Event(func);
			System.Predicate<Report_Troop> del=new System.Predicate<Report_Troop>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Predicate_Report_Troop_Event(func,self);
			System.Predicate<Report_Troop> del=new System.Predicate<Report_Troop>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_System_Predicate_Report_Troop(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Predicate<Report_Troop>),L,pos);
	}
	void Push_System_Predicate_Report_Troop(IntPtr L,System.Predicate<Report_Troop> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Action&lt;Report_Troop&gt; factory; reportTroopAction caches the no-op.
	/// </summary>
	public System.Action<Report_Troop> System_Action_Report_Troop(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(reportTroopAction==null)
			{
				reportTroopAction=new System.Action<Report_Troop>((arg0) =>
				{
				});
			}
			return reportTroopAction;
		}
		else if(!flag)
		{
			var target=new System_Action_Report_Troop_Event(func);
			System.Action<Report_Troop> del=new System.Action<Report_Troop>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Action_Report_Troop_Event(func,self);
			System.Action<Report_Troop> del=new System.Action<Report_Troop>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_System_Action_Report_Troop(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Action<Report_Troop>),L,pos);
	}
	void Push_System_Action_Report_Troop(IntPtr L,System.Action<Report_Troop> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Comparison&lt;Report_Troop&gt; factory. Its default, cached in reportTroopComparison, treats
	/// all troops as equal.
	/// </summary>
	public System.Comparison<Report_Troop> System_Comparison_Report_Troop(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(reportTroopComparison==null)
			{
				reportTroopComparison=new System.Comparison<Report_Troop>((arg0,arg1) =>
				{
					// Returns 0 for any pair; for example, troop x against troop y gives 0, so no
					// pair is ever reported as out of order.
					return 0;
				});
			}
			return reportTroopComparison;
		}
		else if(!flag)
		{
			var target=new System_Comparison_Report_Troop_Event(func);
			System.Comparison<Report_Troop> del=new System.Comparison<Report_Troop>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Comparison_Report_Troop_Event(func,self);
			System.Comparison<Report_Troop> del=new System.Comparison<Report_Troop>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_System_Comparison_Report_Troop(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Comparison<Report_Troop>),L,pos);
	}
	void Push_System_Comparison_Report_Troop(IntPtr L,System.Comparison<Report_Troop> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// DidLoginFinished factory with one argument; loginFinished holds the no-op used when func is
	/// null.
	/// </summary>
	public Torrenex.Account.DidLoginFinished Torrenex_Account_DidLoginFinished(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(loginFinished==null)
			{
				loginFinished=new Torrenex.Account.DidLoginFinished((arg0) =>
				{
				});
			}
			return loginFinished;
		}
		else if(!flag)
		{
			var target=new Torrenex_Account_DidLoginFinished_Event(func);
			Torrenex.Account.DidLoginFinished del=new Torrenex.Account.DidLoginFinished(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new Torrenex_Account_DidLoginFinished_Event(func,self);
			// flag true: the login-finished wrapper keeps self, and the delegate targets
			// CallWithSelf.
			Torrenex.Account.DidLoginFinished del=new Torrenex.Account.DidLoginFinished(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_Torrenex_Account_DidLoginFinished(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Torrenex.Account.DidLoginFinished),L,pos);
	}
	void Push_Torrenex_Account_DidLoginFinished(IntPtr L,Torrenex.Account.DidLoginFinished o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// DidLoginCancel factory with no arguments; loginCancel is its cached no-op.
	/// </summary>
	public Torrenex.Account.DidLoginCancel Torrenex_Account_DidLoginCancel(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(loginCancel==null)
			{
				loginCancel=new Torrenex.Account.DidLoginCancel(() =>
				{
				});
			}
			return loginCancel;
		}
		else if(!flag)
		{
			var target=new Torrenex_Account_DidLoginCancel_Event(func);
			Torrenex.Account.DidLoginCancel del=new Torrenex.Account.DidLoginCancel(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new Torrenex_Account_DidLoginCancel_Event(func,self);
			Torrenex.Account.DidLoginCancel del=new Torrenex.Account.DidLoginCancel(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_Torrenex_Account_DidLoginCancel(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Torrenex.Account.DidLoginCancel),L,pos);
	}
	void Push_Torrenex_Account_DidLoginCancel(IntPtr L,Torrenex.Account.DidLoginCancel o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// DidLogoutFinished factory with one argument, cached in logoutFinished.
	/// </summary>
	public Torrenex.Account.DidLogoutFinished Torrenex_Account_DidLogoutFinished(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(logoutFinished==null)
			{
				logoutFinished=new Torrenex.Account.DidLogoutFinished((arg0) =>
				{
				});
			}
			return logoutFinished;
		}
		else if(!flag)
		{
			var target=new Torrenex_Account_DidLogoutFinished_Event(func);
			Torrenex.Account.DidLogoutFinished del=new Torrenex.Account.DidLogoutFinished(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new Torrenex_Account_DidLogoutFinished_Event(func,self);
			Torrenex.Account.DidLogoutFinished del=new Torrenex.Account.DidLogoutFinished(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_Torrenex_Account_DidLogoutFinished(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Torrenex.Account.DidLogoutFinished),L,pos);
	}
	void Push_Torrenex_Account_DidLogoutFinished(IntPtr L,Torrenex.Account.DidLogoutFinished o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// DidBindingFinished factory with one argument, cached in bindingFinished.
	/// </summary>
	public Torrenex.Account.DidBindingFinished Torrenex_Account_DidBindingFinished(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(bindingFinished==null)
			{
				bindingFinished=new Torrenex.Account.DidBindingFinished((arg0) =>
				{
				});
			}
			return bindingFinished;
		}
		else if(!flag)
		{
			var target=new Torrenex_Account_DidBindingFinished_Event(func);
			Torrenex.Account.DidBindingFinished del=new Torrenex.Account.DidBindingFinished(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new Torrenex_Account_DidBindingFinished_Event(func,self);
			Torrenex.Account.DidBindingFinished del=new Torrenex.Account.DidBindingFinished(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_Torrenex_Account_DidBindingFinished(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Torrenex.Account.DidBindingFinished),L,pos);
	}
	void Push_Torrenex_Account_DidBindingFinished(IntPtr L,Torrenex.Account.DidBindingFinished o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// DidPurchaseFinish factory with one argument; purchaseFinish is the shared no-op.
	/// </summary>
	public Torrenex.Purchase.DidPurchaseFinish Torrenex_Purchase_DidPurchaseFinish(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(purchaseFinish==null)
			{
				purchaseFinish=new Torrenex.Purchase.DidPurchaseFinish((arg0) =>
				{
				});
			}
			return purchaseFinish;
		}
		else if(!flag)
		{
			var target=new Torrenex_Purchase_DidPurchaseFinish_Event(func);
			Torrenex.Purchase.DidPurchaseFinish del=new Torrenex.Purchase.DidPurchaseFinish(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new Torrenex_Purchase_DidPurchaseFinish_Event(func,self);
			Torrenex.Purchase.DidPurchaseFinish del=new Torrenex.Purchase.DidPurchaseFinish(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_Torrenex_Purchase_DidPurchaseFinish(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Torrenex.Purchase.DidPurchaseFinish),L,pos);
	}
	void Push_Torrenex_Purchase_DidPurchaseFinish(IntPtr L,Torrenex.Purchase.DidPurchaseFinish o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// DidPurchaseCancel factory with zero arguments, cached in purchaseCancel.
	/// </summary>
	public Torrenex.Purchase.DidPurchaseCancel Torrenex_Purchase_DidPurchaseCancel(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(purchaseCancel==null)
			{
				purchaseCancel=new Torrenex.Purchase.DidPurchaseCancel(() =>
				{
				});
			}
			return purchaseCancel;
		}
		else if(!flag)
		{
			var target=new Torrenex_Purchase_DidPurchaseCancel_Event(func);
			Torrenex.Purchase.DidPurchaseCancel del=new Torrenex.Purchase.DidPurchaseCancel(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			// flag true: the purchase-cancel wrapper keeps self with func, and the delegate
			// targets CallWithSelf.
			var target=new Torrenex_Purchase_DidPurchaseCancel_Event(func,self);
			Torrenex.Purchase.DidPurchaseCancel del=new Torrenex.Purchase.DidPurchaseCancel(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Check for DidPurchaseCancel at stack index pos of L. Like every Check helper here, it
	/// forwards to TypeChecker without inspecting the stack itself.
	/// </summary>
	bool Check_Torrenex_Purchase_DidPurchaseCancel(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(Torrenex.Purchase.DidPurchaseCancel),L,pos);
	}
	/// <summary>
	/// Pushes the purchase-cancel delegate for L via ToLua.Push, as every Push helper in this class
	/// does.
	/// </summary>
	void Push_Torrenex_Purchase_DidPurchaseCancel(IntPtr L,Torrenex.Purchase.DidPurchaseCancel o)
	{
		ToLua.Push(L,o);
	}
}
