/*
 * Wraps Lua functions as typed callbacks: comparisons, predicates and actions over report and
 * skill records, plus account and purchase events. Each wrapper holds the LuaFunction in func and,
 * when built with a table, keeps that table in self. Call passes only the arguments. CallWithSelf
 * pushes self first, so a Lua function defined with a colon receives the table as its own first
 * parameter. The methods run BeginPCall, the pushes, PCall, any result read and then EndPCall, in
 * that order; the parameterless Call methods use func.Call() instead.
 */
using System;
using Torrenex;
using LuaInterface;

public partial class DelegateFactory
{
    #region DelegateClasses

    partial class System_Comparison_SerialInformation_Skills_Event : LuaDelegate
    {
        /// <summary>
        /// Pushes self ahead of both skill records, so the Lua comparer sees (self, arg0, arg1).
        /// </summary>
        public int CallWithSelf(SerialInformation_Skills arg0, SerialInformation_Skills arg1)
        {
			func.BeginPCall();
			func.Push(self);
			func.PushObject(arg0);
			func.PushObject(arg1);
			func.PCall();
			// CheckNumber yields a double and the int cast truncates toward zero, so a Lua result
			// of -0.5 becomes 0 and reads as equal.
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
        }
    }

    /// <summary>
    /// Adapts a Lua function into a predicate over Report_Unit; the two constructors differ only in
    /// whether a self table is stored for CallWithSelf.
    /// </summary>
    class System_Predicate_Report_Unit_Event : LuaDelegate
    {
        public System_Predicate_Report_Unit_Event(LuaFunction func) : base(func) { }
        public System_Predicate_Report_Unit_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Pushes arg0 as an object, makes a protected call, and returns the function's first
        /// result checked as a boolean.
        /// </summary>
        public bool Call(Report_Unit arg0)
        {
            func.BeginPCall();
            func.PushObject(arg0);
            func.PCall();
            // The result is read before EndPCall, which resets the Lua stack to where BeginPCall
            // found it and so discards the returned value.
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// Same as Call, but with self pushed first so the Lua side receives it as its first
        /// parameter.
        /// </summary>
        public bool CallWithSelf(Report_Unit arg0)
        {
			func.BeginPCall();
			func.Push(self);
			func.PushObject(arg0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
        }
    }

    /// <summary>
    /// Action over Report_Unit; no result is read, so any values the Lua function returns are
    /// dropped when EndPCall resets the stack.
    /// </summary>
    class System_Action_Report_Unit_Event : LuaDelegate
    {
        public System_Action_Report_Unit_Event(LuaFunction func) : base(func) { }
        public System_Action_Report_Unit_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Report_Unit arg0)
        {
            func.BeginPCall();
            func.PushObject(arg0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Report_Unit arg0)
        {
			func.BeginPCall();
			func.Push(self);
			func.PushObject(arg0);
			func.PCall();
			func.EndPCall();
        }
    }

    class System_Comparison_Report_Unit_Event : LuaDelegate
    {
        public System_Comparison_Report_Unit_Event(LuaFunction func) : base(func) { }
        public System_Comparison_Report_Unit_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// Only the sign survives reliably: a Lua result of 2.9 gives 2 and -1.2 gives -1, because
        /// fractions are cut off by the int cast.
        /// </summary>
        public int Call(Report_Unit arg0, Report_Unit arg1)
        {
            func.BeginPCall();
            func.PushObject(arg0);
            func.PushObject(arg1);
            func.PCall();
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public int CallWithSelf(Report_Unit arg0, Report_Unit arg1)
        {
			func.BeginPCall();
			func.Push(self);
			func.PushObject(arg0);
			func.PushObject(arg1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
        }
    }

    /// <summary>
    /// Predicate wrapper with the same call sequence as the Report_Unit one, applied to
    /// Report_Troop.
    /// </summary>
    class System_Predicate_Report_Troop_Event : LuaDelegate
    {
        public System_Predicate_Report_Troop_Event(LuaFunction func) : base(func) { }
        public System_Predicate_Report_Troop_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public bool Call(Report_Troop arg0)
        {
            func.BeginPCall();
            func.PushObject(arg0);
            func.PCall();
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public bool CallWithSelf(Report_Troop arg0)
        {
			func.BeginPCall();
			func.Push(self);
			func.PushObject(arg0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
        }
    }

    /// <summary>
    /// Action wrapper over Report_Troop; it pushes the troop and ignores any return value.
    /// </summary>
    class System_Action_Report_Troop_Event : LuaDelegate
    {
        public System_Action_Report_Troop_Event(LuaFunction func) : base(func) { }
        public System_Action_Report_Troop_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Report_Troop arg0)
        {
            func.BeginPCall();
            func.PushObject(arg0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Report_Troop arg0)
        {
			func.BeginPCall();
			func.Push(self);
			func.PushObject(arg0);
			func.PCall();
			func.EndPCall();
        }
    }

    /// <summary>
    /// Comparison over Report_Troop, with the same truncating int conversion of the Lua result.
    /// </summary>
    class System_Comparison_Report_Troop_Event : LuaDelegate
    {
        public System_Comparison_Report_Troop_Event(LuaFunction func) : base(func) { }
        public System_Comparison_Report_Troop_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public int Call(Report_Troop arg0, Report_Troop arg1)
        {
            func.BeginPCall();
            func.PushObject(arg0);
            func.PushObject(arg1);
            func.PCall();
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public int CallWithSelf(Report_Troop arg0, Report_Troop arg1)
        {
			func.BeginPCall();
			func.Push(self);
			func.PushObject(arg0);
			func.PushObject(arg1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
        }
    }

    /// <summary>
    /// Login completion callback that forwards the Error argument to Lua unchanged; the handler
    /// returns nothing to C#.
    /// </summary>
    class Torrenex_Account_DidLoginFinished_Event : LuaDelegate
    {
        public Torrenex_Account_DidLoginFinished_Event(LuaFunction func) : base(func) { }
        public Torrenex_Account_DidLoginFinished_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Error arg0)
        {
            func.BeginPCall();
            func.PushObject(arg0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Error arg0)
        {
			func.BeginPCall();
			func.Push(self);
			func.PushObject(arg0);
			func.PCall();
			func.EndPCall();
        }
    }

    class Torrenex_Account_DidLoginCancel_Event : LuaDelegate
    {
        public Torrenex_Account_DidLoginCancel_Event(LuaFunction func) : base(func) { }
        public Torrenex_Account_DidLoginCancel_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// With no arguments to push, this uses the LuaFunction's own no-argument Call instead of
        /// the explicit sequence.
        /// </summary>
        public void Call()
        {
            func.Call();
        }

        /// <summary>
        /// Needs the explicit BeginPCall/PCall/EndPCall sequence because self must be pushed as the
        /// single argument.
        /// </summary>
        public void CallWithSelf()
        {
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
        }
    }

    class Torrenex_Account_DidLogoutFinished_Event : LuaDelegate
    {
        public Torrenex_Account_DidLogoutFinished_Event(LuaFunction func) : base(func) { }
        public Torrenex_Account_DidLogoutFinished_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        /// <summary>
        /// The int goes through Push rather than PushObject, so Lua receives a plain number instead
        /// of a wrapped object.
        /// </summary>
        public void Call(int arg0)
        {
            func.BeginPCall();
            func.Push(arg0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int arg0)
        {
			func.BeginPCall();
			func.Push(self);
			func.Push(arg0);
			func.PCall();
			func.EndPCall();
        }
    }

    /// <summary>
    /// Binding completion callback, shaped like the login one: one Error argument and no result.
    /// </summary>
    class Torrenex_Account_DidBindingFinished_Event : LuaDelegate
    {
        public Torrenex_Account_DidBindingFinished_Event(LuaFunction func) : base(func) { }
        public Torrenex_Account_DidBindingFinished_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Error arg0)
        {
            func.BeginPCall();
            func.PushObject(arg0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Error arg0)
        {
			func.BeginPCall();
			func.Push(self);
			func.PushObject(arg0);
			func.PCall();
			func.EndPCall();
        }
    }

    /// <summary>
    /// Purchase completion callback forwarding its Error argument to Lua.
    /// </summary>
    class Torrenex_Purchase_DidPurchaseFinish_Event : LuaDelegate
    {
        public Torrenex_Purchase_DidPurchaseFinish_Event(LuaFunction func) : base(func) { }
        public Torrenex_Purchase_DidPurchaseFinish_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call(Error arg0)
        {
            func.BeginPCall();
            func.PushObject(arg0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Error arg0)
        {
			func.BeginPCall();
			func.Push(self);
			func.PushObject(arg0);
			func.PCall();
			func.EndPCall();
        }
    }

    /// <summary>
    /// Purchase cancel callback with no arguments; only CallWithSelf needs the explicit call
    /// sequence to push self.
    /// </summary>
    class Torrenex_Purchase_DidPurchaseCancel_Event : LuaDelegate
    {
        public Torrenex_Purchase_DidPurchaseCancel_Event(LuaFunction func) : base(func) { }
        public Torrenex_Purchase_DidPurchaseCancel_Event(LuaFunction func, LuaTable self) : base(func, self) { }

        public void Call()
        {
            func.Call();
        }

        public void CallWithSelf()
        {
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
        }
    }

    #endregion

    /// <summary>
    /// Signature of factories that build a System.Delegate from a LuaFunction, a self table and a
    /// bool flag.
    /// </summary>
    public delegate System.Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);
}
