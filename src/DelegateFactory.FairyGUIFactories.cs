/*
 * Turns Lua functions into typed .NET delegates for FairyGUI callback types and for Predicate,
 * Action and Comparison over LuaFramework.WeaponData and Int32, and gives each delegate type a
 * stack check and a push helper. Each factory takes the same three inputs and picks one of three
 * paths. A null func gets a shared do-nothing delegate, cached in a field on first use. A false
 * flag wraps func alone and binds to the wrapper's Call, and a true flag wraps func together with
 * self and binds to CallWithSelf. The Check_ methods test a Lua stack slot against one delegate
 * type through TypeChecker, and the Push_ methods pass a delegate to ToLua.Push.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
	/// <summary>
	/// Builds an EventCallback0 for func; self is used only when flag is true, and when func is
	/// null both self and flag are ignored.
	/// </summary>
	public FairyGUI.EventCallback0 FairyGUI_EventCallback0(LuaFunction func,LuaTable self,bool flag)
	{
		// A null func does not fail: the caller gets an empty callback instead, so invoking the
		// result is still harmless.
		if(func==null)
		{
			// The no-op is created on the first null request and kept in the field, so a second
			// call with a null func returns the same instance, not a new one.
			if(gur==null)
			{
				gur=new FairyGUI.EventCallback0(() =>
				{
				});
			}
			return gur;
		}
		else if(!flag)
		{
			// Without flag the wrapper gets only func, and self is dropped even if a table was
			// passed.
			var target=new FairyGUI_EventCallback0_Event(func);
			FairyGUI.EventCallback0 del=new FairyGUI.EventCallback0(target.Call);
			// The delegate has to exist before its Method can be read, so the MethodInfo is stored
			// on the wrapper only after the delegate is built on target.Call.
			target.method=del.Method;
			return del;
		}
		else
		{
			// With flag set, the wrapper keeps self as well and the delegate binds to CallWithSelf
			// rather than Call, so the two paths produce delegates over different wrapper methods.
			var target=new FairyGUI_EventCallback0_Event(func,self);
			FairyGUI.EventCallback0 del=new FairyGUI.EventCallback0(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Returns TypeChecker.CheckDelegateType's result for the value at stack index pos of state L,
	/// tested against EventCallback0.
	/// </summary>
	bool Check_FairyGUI_EventCallback0(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.EventCallback0),L,pos);
	}
	/// <summary>
	/// Pushing is handed entirely to ToLua.Push; no wrapping or null handling is done here.
	/// </summary>
	void Push_FairyGUI_EventCallback0(IntPtr L,FairyGUI.EventCallback0 o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Same three-way choice as the EventCallback0 factory, for a delegate that takes two
	/// arguments.
	/// </summary>
	public FairyGUI.ListItemRenderer FairyGUI_ListItemRenderer(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gus==null)
			{
				// The cached fallback takes both arguments and ignores them.
				gus=new FairyGUI.ListItemRenderer((arg0,arg1) =>
				{
				});
			}
			return gus;
		}
		else if(!flag)
		{
			// Wraps func alone; target.Call is the method the renderer delegate runs.
			var target=new FairyGUI_ListItemRenderer_Event(func);
			FairyGUI.ListItemRenderer del=new FairyGUI.ListItemRenderer(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			// Keeps self with func, and the delegate runs target.CallWithSelf.
			var target=new FairyGUI_ListItemRenderer_Event(func,self);
			FairyGUI.ListItemRenderer del=new FairyGUI.ListItemRenderer(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Tests stack index pos against ListItemRenderer, not against any other delegate type.
	/// </summary>
	bool Check_FairyGUI_ListItemRenderer(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.ListItemRenderer),L,pos);
	}
	void Push_FairyGUI_ListItemRenderer(IntPtr L,FairyGUI.ListItemRenderer o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Unlike the void callbacks, this delegate returns a value, so its fallback must return
	/// something too.
	/// </summary>
	public FairyGUI.ListItemProvider FairyGUI_ListItemProvider(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gut==null)
			{
				// The fallback returns null for every argument, so any code that uses its result
				// gets null whenever no Lua function was supplied.
				gut=new FairyGUI.ListItemProvider((arg0) =>
				{
					return null;
				});
			}
			return gut;
		}
		else if(!flag)
		{
			// The wrapper's Call must return a value compatible with ListItemProvider for this
			// binding to compile.
			var target=new FairyGUI_ListItemProvider_Event(func);
			FairyGUI.ListItemProvider del=new FairyGUI.ListItemProvider(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new FairyGUI_ListItemProvider_Event(func,self);
			FairyGUI.ListItemProvider del=new FairyGUI.ListItemProvider(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Pass-through to TypeChecker for ListItemProvider at stack index pos.
	/// </summary>
	bool Check_FairyGUI_ListItemProvider(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.ListItemProvider),L,pos);
	}
	void Push_FairyGUI_ListItemProvider(IntPtr L,FairyGUI.ListItemProvider o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Another parameterless void callback, built the same way as EventCallback0, with its own
	/// cached fallback field.
	/// </summary>
	public FairyGUI.PlayCompleteCallback FairyGUI_PlayCompleteCallback(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(guu==null)
			{
				// Empty body: a completion signal with no Lua handler does nothing at all.
				guu=new FairyGUI.PlayCompleteCallback(() =>
				{
				});
			}
			return guu;
		}
		else if(!flag)
		{
			// Wrapper method binding and MethodInfo capture follow the same order as in every
			// other factory here.
			var target=new FairyGUI_PlayCompleteCallback_Event(func);
			FairyGUI.PlayCompleteCallback del=new FairyGUI.PlayCompleteCallback(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new FairyGUI_PlayCompleteCallback_Event(func,self);
			FairyGUI.PlayCompleteCallback del=new FairyGUI.PlayCompleteCallback(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against PlayCompleteCallback.
	/// </summary>
	bool Check_FairyGUI_PlayCompleteCallback(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.PlayCompleteCallback),L,pos);
	}
	void Push_FairyGUI_PlayCompleteCallback(IntPtr L,FairyGUI.PlayCompleteCallback o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Parameterless hook; a null func again yields a shared empty delegate.
	/// </summary>
	public FairyGUI.TransitionHook FairyGUI_TransitionHook(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(guv==null)
			{
				// Built once and reused, so repeated null requests share one instance.
				guv=new FairyGUI.TransitionHook(() =>
				{
				});
			}
			return guv;
		}
		else if(!flag)
		{
			// Self-less path, bound to target.Call.
			var target=new FairyGUI_TransitionHook_Event(func);
			FairyGUI.TransitionHook del=new FairyGUI.TransitionHook(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			// Self-carrying path, bound to target.CallWithSelf.
			var target=new FairyGUI_TransitionHook_Event(func,self);
			FairyGUI.TransitionHook del=new FairyGUI.TransitionHook(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	bool Check_FairyGUI_TransitionHook(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.TransitionHook),L,pos);
	}
	void Push_FairyGUI_TransitionHook(IntPtr L,FairyGUI.TransitionHook o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Differs from the other factories only in its fallback, which is not an inline lambda.
	/// </summary>
	public FairyGUI.UIPackage.LoadResource FairyGUI_UIPackage_LoadResource(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(guw==null)
			{
				// The fallback delegate is built from gxk instead of an empty lambda, so calling
				// the cached result runs gxk.
				guw=new FairyGUI.UIPackage.LoadResource(gxk);
			}
			return guw;
		}
		else if(!flag)
		{
			// Non-null func path, identical in shape to the others: new wrapper, delegate on Call,
			// Method stored back on the wrapper.
			var target=new FairyGUI_UIPackage_LoadResource_Event(func);
			FairyGUI.UIPackage.LoadResource del=new FairyGUI.UIPackage.LoadResource(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new FairyGUI_UIPackage_LoadResource_Event(func,self);
			FairyGUI.UIPackage.LoadResource del=new FairyGUI.UIPackage.LoadResource(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against the nested type UIPackage.LoadResource.
	/// </summary>
	bool Check_FairyGUI_UIPackage_LoadResource(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.UIPackage.LoadResource),L,pos);
	}
	void Push_FairyGUI_UIPackage_LoadResource(IntPtr L,FairyGUI.UIPackage.LoadResource o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// One-argument void callback; the fallback discards its argument.
	/// </summary>
	public FairyGUI.UIPackage.CreateObjectCallback FairyGUI_UIPackage_CreateObjectCallback(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gux==null)
			{
				gux=new FairyGUI.UIPackage.CreateObjectCallback((arg0) =>
				{
				});
			}
			return gux;
		}
		else if(!flag)
		{
			// Wraps func without self.
			var target=new FairyGUI_UIPackage_CreateObjectCallback_Event(func);
			FairyGUI.UIPackage.CreateObjectCallback del=new FairyGUI.UIPackage.CreateObjectCallback(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			// Wraps func with self for CallWithSelf.
			var target=new FairyGUI_UIPackage_CreateObjectCallback_Event(func,self);
			FairyGUI.UIPackage.CreateObjectCallback del=new FairyGUI.UIPackage.CreateObjectCallback(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against UIPackage.CreateObjectCallback.
	/// </summary>
	bool Check_FairyGUI_UIPackage_CreateObjectCallback(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.UIPackage.CreateObjectCallback),L,pos);
	}
	void Push_FairyGUI_UIPackage_CreateObjectCallback(IntPtr L,FairyGUI.UIPackage.CreateObjectCallback o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// One-argument void callback from the nested GObjectPool type, with its own cached no-op.
	/// </summary>
	public FairyGUI.GObjectPool.InitCallbackDelegate FairyGUI_GObjectPool_InitCallbackDelegate(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(guy==null)
			{
				// Argument ignored; returning nothing is valid because the delegate is void.
				guy=new FairyGUI.GObjectPool.InitCallbackDelegate((arg0) =>
				{
				});
			}
			return guy;
		}
		else if(!flag)
		{
			// A new wrapper and delegate are made on every non-null call; only the null fallback
			// is cached.
			var target=new FairyGUI_GObjectPool_InitCallbackDelegate_Event(func);
			FairyGUI.GObjectPool.InitCallbackDelegate del=new FairyGUI.GObjectPool.InitCallbackDelegate(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new FairyGUI_GObjectPool_InitCallbackDelegate_Event(func,self);
			FairyGUI.GObjectPool.InitCallbackDelegate del=new FairyGUI.GObjectPool.InitCallbackDelegate(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against GObjectPool.InitCallbackDelegate.
	/// </summary>
	bool Check_FairyGUI_GObjectPool_InitCallbackDelegate(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.GObjectPool.InitCallbackDelegate),L,pos);
	}
	void Push_FairyGUI_GObjectPool_InitCallbackDelegate(IntPtr L,FairyGUI.GObjectPool.InitCallbackDelegate o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// One-argument timer callback; a null func gives a shared callback that ignores its argument.
	/// </summary>
	public FairyGUI.TimerCallback FairyGUI_TimerCallback(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(guz==null)
			{
				// Lazily created and cached, just like every fallback field in this class.
				guz=new FairyGUI.TimerCallback((arg0) =>
				{
				});
			}
			return guz;
		}
		else if(!flag)
		{
			// Call path; self is not stored.
			var target=new FairyGUI_TimerCallback_Event(func);
			FairyGUI.TimerCallback del=new FairyGUI.TimerCallback(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			// CallWithSelf path; self is stored with func.
			var target=new FairyGUI_TimerCallback_Event(func,self);
			FairyGUI.TimerCallback del=new FairyGUI.TimerCallback(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against TimerCallback.
	/// </summary>
	bool Check_FairyGUI_TimerCallback(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.TimerCallback),L,pos);
	}
	void Push_FairyGUI_TimerCallback(IntPtr L,FairyGUI.TimerCallback o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Parameterless tween callback, same three paths as EventCallback0.
	/// </summary>
	public FairyGUI.GTweenCallback FairyGUI_GTweenCallback(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gva==null)
			{
				// Cached empty body.
				gva=new FairyGUI.GTweenCallback(() =>
				{
				});
			}
			return gva;
		}
		else if(!flag)
		{
			// New wrapper per request.
			var target=new FairyGUI_GTweenCallback_Event(func);
			FairyGUI.GTweenCallback del=new FairyGUI.GTweenCallback(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new FairyGUI_GTweenCallback_Event(func,self);
			FairyGUI.GTweenCallback del=new FairyGUI.GTweenCallback(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against GTweenCallback.
	/// </summary>
	bool Check_FairyGUI_GTweenCallback(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.GTweenCallback),L,pos);
	}
	void Push_FairyGUI_GTweenCallback(IntPtr L,FairyGUI.GTweenCallback o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Single-argument variant of the tween callback, with a separate fallback field from the
	/// parameterless one.
	/// </summary>
	public FairyGUI.GTweenCallback1 FairyGUI_GTweenCallback1(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gvb==null)
			{
				// Fallback ignores its one argument.
				gvb=new FairyGUI.GTweenCallback1((arg0) =>
				{
				});
			}
			return gvb;
		}
		else if(!flag)
		{
			// Call-bound path without self.
			var target=new FairyGUI_GTweenCallback1_Event(func);
			FairyGUI.GTweenCallback1 del=new FairyGUI.GTweenCallback1(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new FairyGUI_GTweenCallback1_Event(func,self);
			FairyGUI.GTweenCallback1 del=new FairyGUI.GTweenCallback1(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against GTweenCallback1.
	/// </summary>
	bool Check_FairyGUI_GTweenCallback1(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.GTweenCallback1),L,pos);
	}
	void Push_FairyGUI_GTweenCallback1(IntPtr L,FairyGUI.GTweenCallback1 o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Returning tree-node delegate; its fallback, like ListItemProvider's, must produce a value.
	/// </summary>
	public FairyGUI.TreeView.TreeNodeCreateCellDelegate FairyGUI_TreeView_TreeNodeCreateCellDelegate(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gvc==null)
			{
				// The cached fallback returns null for any node it is given.
				gvc=new FairyGUI.TreeView.TreeNodeCreateCellDelegate((arg0) =>
				{
					return null;
				});
			}
			return gvc;
		}
		else if(!flag)
		{
			// Without flag, only func is wrapped.
			var target=new FairyGUI_TreeView_TreeNodeCreateCellDelegate_Event(func);
			FairyGUI.TreeView.TreeNodeCreateCellDelegate del=new FairyGUI.TreeView.TreeNodeCreateCellDelegate(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new FairyGUI_TreeView_TreeNodeCreateCellDelegate_Event(func,self);
			FairyGUI.TreeView.TreeNodeCreateCellDelegate del=new FairyGUI.TreeView.TreeNodeCreateCellDelegate(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against TreeView.TreeNodeCreateCellDelegate.
	/// </summary>
	bool Check_FairyGUI_TreeView_TreeNodeCreateCellDelegate(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.TreeView.TreeNodeCreateCellDelegate),L,pos);
	}
	void Push_FairyGUI_TreeView_TreeNodeCreateCellDelegate(IntPtr L,FairyGUI.TreeView.TreeNodeCreateCellDelegate o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// One-argument void tree callback.
	/// </summary>
	public FairyGUI.TreeView.TreeNodeRenderDelegate FairyGUI_TreeView_TreeNodeRenderDelegate(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gvd==null)
			{
				// Empty fallback; the argument is ignored.
				gvd=new FairyGUI.TreeView.TreeNodeRenderDelegate((arg0) =>
				{
				});
			}
			return gvd;
		}
		else if(!flag)
		{
			// Wraps func alone.
			var target=new FairyGUI_TreeView_TreeNodeRenderDelegate_Event(func);
			FairyGUI.TreeView.TreeNodeRenderDelegate del=new FairyGUI.TreeView.TreeNodeRenderDelegate(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new FairyGUI_TreeView_TreeNodeRenderDelegate_Event(func,self);
			FairyGUI.TreeView.TreeNodeRenderDelegate del=new FairyGUI.TreeView.TreeNodeRenderDelegate(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against TreeView.TreeNodeRenderDelegate.
	/// </summary>
	bool Check_FairyGUI_TreeView_TreeNodeRenderDelegate(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.TreeView.TreeNodeRenderDelegate),L,pos);
	}
	void Push_FairyGUI_TreeView_TreeNodeRenderDelegate(IntPtr L,FairyGUI.TreeView.TreeNodeRenderDelegate o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Two-argument void tree callback.
	/// </summary>
	public FairyGUI.TreeView.TreeNodeWillExpandDelegate FairyGUI_TreeView_TreeNodeWillExpandDelegate(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gve==null)
			{
				// Fallback takes both arguments and does nothing.
				gve=new FairyGUI.TreeView.TreeNodeWillExpandDelegate((arg0,arg1) =>
				{
				});
			}
			return gve;
		}
		else if(!flag)
		{
			// Self-less binding to Call.
			var target=new FairyGUI_TreeView_TreeNodeWillExpandDelegate_Event(func);
			FairyGUI.TreeView.TreeNodeWillExpandDelegate del=new FairyGUI.TreeView.TreeNodeWillExpandDelegate(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new FairyGUI_TreeView_TreeNodeWillExpandDelegate_Event(func,self);
			FairyGUI.TreeView.TreeNodeWillExpandDelegate del=new FairyGUI.TreeView.TreeNodeWillExpandDelegate(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against TreeView.TreeNodeWillExpandDelegate.
	/// </summary>
	bool Check_FairyGUI_TreeView_TreeNodeWillExpandDelegate(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(FairyGUI.TreeView.TreeNodeWillExpandDelegate),L,pos);
	}
	void Push_FairyGUI_TreeView_TreeNodeWillExpandDelegate(IntPtr L,FairyGUI.TreeView.TreeNodeWillExpandDelegate o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Predicate over WeaponData; with no Lua function, every element is judged as not matching.
	/// </summary>
	public System.Predicate<LuaFramework.WeaponData> System_Predicate_LuaFramework_WeaponData(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gvf==null)
			{
				// default(System.Boolean) is false, so the fallback rejects every WeaponData it is
				// given.
				gvf=new System.Predicate<LuaFramework.WeaponData>((arg0) =>
				{
					return default(System.Boolean);
				});
			}
			return gvf;
		}
		else if(!flag)
		{
			// Wrapper's Call must return bool to bind as a Predicate.
			var target=new System_Predicate_LuaFramework_WeaponData_Event(func);
			System.Predicate<LuaFramework.WeaponData> del=new System.Predicate<LuaFramework.WeaponData>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Predicate_LuaFramework_WeaponData_Event(func,self);
			System.Predicate<LuaFramework.WeaponData> del=new System.Predicate<LuaFramework.WeaponData>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against the closed generic Predicate&lt;WeaponData&gt;.
	/// </summary>
	bool Check_System_Predicate_LuaFramework_WeaponData(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Predicate<LuaFramework.WeaponData>),L,pos);
	}
	void Push_System_Predicate_LuaFramework_WeaponData(IntPtr L,System.Predicate<LuaFramework.WeaponData> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Action over WeaponData; with no Lua function, the result does nothing.
	/// </summary>
	public System.Action<LuaFramework.WeaponData> System_Action_LuaFramework_WeaponData(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gvg==null)
			{
				// Cached no-op; the WeaponData argument is ignored.
				gvg=new System.Action<LuaFramework.WeaponData>((arg0) =>
				{
				});
			}
			return gvg;
		}
		else if(!flag)
		{
			// Call path without self.
			var target=new System_Action_LuaFramework_WeaponData_Event(func);
			System.Action<LuaFramework.WeaponData> del=new System.Action<LuaFramework.WeaponData>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Action_LuaFramework_WeaponData_Event(func,self);
			System.Action<LuaFramework.WeaponData> del=new System.Action<LuaFramework.WeaponData>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against Action&lt;WeaponData&gt;.
	/// </summary>
	bool Check_System_Action_LuaFramework_WeaponData(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Action<LuaFramework.WeaponData>),L,pos);
	}
	void Push_System_Action_LuaFramework_WeaponData(IntPtr L,System.Action<LuaFramework.WeaponData> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Comparison over WeaponData; the Lua function's result is used as an ordering value.
	/// </summary>
	public System.Comparison<LuaFramework.WeaponData> System_Comparison_LuaFramework_WeaponData(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gvh==null)
			{
				// default(System.Int32) is 0, so the fallback reports every pair as equal:
				// comparing any a and b gives 0, so it never ranks one element ahead of another.
				gvh=new System.Comparison<LuaFramework.WeaponData>((arg0,arg1) =>
				{
					return default(System.Int32);
				});
			}
			return gvh;
		}
		else if(!flag)
		{
			// Call-bound path; a fresh wrapper each time.
			var target=new System_Comparison_LuaFramework_WeaponData_Event(func);
			System.Comparison<LuaFramework.WeaponData> del=new System.Comparison<LuaFramework.WeaponData>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Comparison_LuaFramework_WeaponData_Event(func,self);
			System.Comparison<LuaFramework.WeaponData> del=new System.Comparison<LuaFramework.WeaponData>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against Comparison&lt;WeaponData&gt;.
	/// </summary>
	bool Check_System_Comparison_LuaFramework_WeaponData(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Comparison<LuaFramework.WeaponData>),L,pos);
	}
	void Push_System_Comparison_LuaFramework_WeaponData(IntPtr L,System.Comparison<LuaFramework.WeaponData> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Predicate over Int32, built the same way as the WeaponData predicate.
	/// </summary>
	public System.Predicate<System.Int32> System_Predicate_int(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gvi==null)
			{
				// Returns false for every integer, for example false for 0 and false for 5.
				gvi=new System.Predicate<System.Int32>((arg0) =>
				{
					return default(System.Boolean);
				});
			}
			return gvi;
		}
		else if(!flag)
		{
			// Self-less path.
			var target=new System_Predicate_int_Event(func);
			System.Predicate<System.Int32> del=new System.Predicate<System.Int32>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Predicate_int_Event(func,self);
			System.Predicate<System.Int32> del=new System.Predicate<System.Int32>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against Predicate&lt;Int32&gt;, which differs from
	/// Predicate&lt;WeaponData&gt; even though both are Predicate.
	/// </summary>
	bool Check_System_Predicate_int(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Predicate<System.Int32>),L,pos);
	}
	void Push_System_Predicate_int(IntPtr L,System.Predicate<System.Int32> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Action over Int32, the last factory in the class, following the same three-way pattern.
	/// </summary>
	public System.Action<System.Int32> System_Action_int(LuaFunction func,LuaTable self,bool flag)
	{
		if(func==null)
		{
			if(gvj==null)
			{
				// Cached no-op that ignores the integer.
				gvj=new System.Action<System.Int32>((arg0) =>
				{
				});
			}
			return gvj;
		}
		else if(!flag)
		{
			// Call-bound path, with the MethodInfo stored after binding.
			var target=new System_Action_int_Event(func);
			System.Action<System.Int32> del=new System.Action<System.Int32>(target.Call);
			target.method=del.Method;
			return del;
		}
		else
		{
			var target=new System_Action_int_Event(func,self);
			System.Action<System.Int32> del=new System.Action<System.Int32>(target.CallWithSelf);
			target.method=del.Method;
			return del;
		}
	}
	/// <summary>
	/// Checks stack index pos against Action&lt;Int32&gt;.
	/// </summary>
	bool Check_System_Action_int(IntPtr L,int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(System.Action<System.Int32>),L,pos);
	}
	/// <summary>
	/// Hands the delegate to ToLua.Push unchanged.
	/// </summary>
	void Push_System_Action_int(IntPtr L,System.Action<System.Int32> o)
	{
		ToLua.Push(L,o);
	}
}
