/*
 * Wraps a native account library for Unity, with most public methods forwarding straight to a
 * matching Cdecl import and turning int flags into bools by comparing with 1. The constructor
 * initialises the native side, then registers four static callbacks and keeps their marshalled
 * delegates alive in a static array. When native code reports login, cancel, logout or binding,
 * those callbacks build an Error where the code calls for one and post an event through
 * SDKSyncEvent rather than calling handlers directly. Operate later delivers each event to the
 * handler properties of the account returned by SDKCenter.GetAccount, logging any exception raised
 * along the way.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Torrenex
{
    public class Account
    {
        #region Inner Class
        /// <summary>
        /// Must match the native library file name on each platform. CoreDLLName.TORRENEXCoreDLL holds
        /// the same text separately.
        /// </summary>
        private const string TORRENEXCoreDLL = "scxcore";

        /// <summary>
        /// A null Error means success: the login and binding callbacks below create an Error only
        /// when their failure test matches, so handlers should treat null as the success case.
        /// </summary>
        public delegate void DidLoginFinished(Error error);
        public delegate void DidLoginCancel();
        /// <summary>
        /// from is the integer the native logout callback supplies, handed through
        /// CAccountDidLogoutFinished and Operate without change.
        /// </summary>
        public delegate void DidLogoutFinished(int from);
        public delegate void DidBindingFinished(Error error);

        #endregion

        #region Private var
        /// <summary>
        /// Handlers live per instance, but Operate reads them from SDKCenter.GetAccount(), so
        /// handlers set on any other Account instance are never reached through Operate.
        /// </summary>
        DidLoginFinished m_didLoginFinished = null;
        DidLoginCancel m_didLoginCancel = null;
        DidLogoutFinished m_didLogoutFinished = null;
        DidBindingFinished m_didBindingFinished = null;
        /// <summary>
        /// Static and overwritten by each constructor call; it holds the four marshalled delegates
        /// so the garbage collector cannot reclaim them while native code still holds their
        /// function pointers, which would otherwise make later native callbacks call into freed
        /// thunks.
        /// </summary>
        static Delegate[] s_nativeCallbacks;

        #endregion

        /// <summary>
        /// Each callback property stores one delegate; assigning replaces the previous handler,
        /// while += on the property combines handlers through get and set, and a null value makes
        /// Operate skip that event.
        /// </summary>
        public DidLoginFinished DidLoginFinishedCallback
        {
            get
            {
                return m_didLoginFinished;
            }
            set
            {
                m_didLoginFinished = value;
            }
        }

        public DidLoginCancel DidLoginCancelCallback
        {
            get
            {
                return m_didLoginCancel;
            }
            set
            {
                m_didLoginCancel = value;
            }
        }

        public DidLogoutFinished DidLogoutFinishedCallback
        {
            get
            {
                return m_didLogoutFinished;
            }
            set
            {
                m_didLogoutFinished = value;
            }
        }

        public DidBindingFinished DidBindingFinishedCallback
        {
            get
            {
                return m_didBindingFinished;
            }
            set
            {
                m_didBindingFinished = value;
            }
        }

        /// <summary>
        /// Every construction calls native init again and re-registers the same four static
        /// methods, so the native side ends up with whichever registration came last.
        /// </summary>
        public Account()
        {
            CAccountInit();

            // The delegates are bound to static methods, so native callbacks carry no reference to
            // this instance; routing back to handlers happens later through SDKCenter.GetAccount
            // in Operate.
            CAccountDidLoginFinishedDelegate func1 = CAccountDidLoginFinished;
            CAccountDidLoginCancelDelegate func2 = CAccountDidLoginCancel;
            CAccountDidLogoutFinishedDelegate func3 = CAccountDidLogoutFinished;
            CAccountDidBindingFinishedDelegate func4 = CAccountDidBindingFinished;

            CAccountSetCallback(func1, func2, func3, func4);
            // Storing the delegates in a static field keeps them reachable after the constructor
            // returns; the locals alone would only protect them until this method ends.
            s_nativeCallbacks = new Delegate[] { func1, func2, func3, func4 };
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern void CAccountInit();

        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern void CAccountPrepare();

        public void Prepare()
        {
            CAccountPrepare();
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountClean();

        public void Clean()
        {
            CAccountClean();
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern int CAccountIsDefault();

        /// <summary>
        /// Only an exact native result of 1 counts as true: 1 gives true, while 0, 2 or -1 all give
        /// false. HasUserCenter, HasServiceCenter and HasExitWindow follow the same rule.
        /// </summary>
        public bool IsDefault()
        {
            return CAccountIsDefault() == 1;
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern int CAccountHasUserCenter();

        public bool HasUserCenter()
        {
            return CAccountHasUserCenter() == 1;
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern void CAccountGotoUserCenter();

        public void GotoUserCenter()
        {
            CAccountGotoUserCenter();
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern int CAccountHasServiceCenter();

        public bool HasServiceCenter()
        {
            return CAccountHasServiceCenter() == 1;
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern void CAccountGotoServiceCenter();

        public void GotoServiceCenter()
        {
            CAccountGotoServiceCenter();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern string CAccountGetName();

        /// <summary>
        /// Like the other string getters below, this returns whatever the native call yields, with
        /// no caching or null substitution on the managed side.
        /// </summary>
        public string Name()
        {
            return CAccountGetName();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern string CAccountGetId();

        public string Id()
        {
            return CAccountGetId();
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern string CAccountGetSessionId();

        public string SessionId()
        {
            return CAccountGetSessionId();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern string CAccountGetGender();

        public string Gender()
        {
            return CAccountGetGender();
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern string CAccountGetLocale();

        public string Locale()
        {
            return CAccountGetLocale();
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern string CAccountGetEmail();

        public string Email()
        {
            return CAccountGetEmail();
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern string CAccountGetProfileImage();

        public string ProfileImage()
        {
            return CAccountGetProfileImage();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern string CAccountGetChannelId();

        public string ChannelId()
        {
            return CAccountGetChannelId();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern string CAccountGetChannelName();

        public string ChannelName()
        {
            return CAccountGetChannelName();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern string CAccountGetAppId();

        public string AppId()
        {
            return CAccountGetAppId();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern string CAccountGetAppKey();

        public string AppKey()
        {
            return CAccountGetAppKey();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountLogin();

        public void Login()
        {
            CAccountLogin();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountLogout();

        public void Logout()
        {
            CAccountLogout();
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern void CAccountSwtichAccount();

        public void SwtichAccount()
        {
            CAccountSwtichAccount();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountGotoBBS();

        public void GotoBBS()
        {
            CAccountGotoBBS();
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern void CAccountGotoEnterAPPCetner();

        public void GotoEnterAPPCetner()
        {
            CAccountGotoEnterAPPCetner();
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountShowToolbar(int visible);

        /// <summary>
        /// The bool is sent as 1 or 0 because the import takes an int; true becomes 1 and false
        /// becomes 0.
        /// </summary>
        public void ShowToolbar(bool visible)
        {
            CAccountShowToolbar(visible ? 1 : 0);
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountShowToolbarWithPlace(int visible, int place);

        /// <summary>
        /// place is forwarded unchanged; no range check is made here, so any int reaches native
        /// code.
        /// </summary>
        public void ShowToolbar(bool visible, int place)
        {
            CAccountShowToolbarWithPlace(visible ? 1 : 0, place);
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountSetDefaultAccountSDKByClassName(string className);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountShowDealView();

        public void ShowDealView()
        {
            CAccountShowDealView();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountBindingAccount();

        public void BindingAccount()
        {
            CAccountBindingAccount();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern string CAccountGetOtherInfo(string key);

        /// <summary>
        /// Key lookup and storage happen entirely on the native side; this wrapper keeps no local
        /// copy, so GetOtherInfo reflects only what native code returns.
        /// </summary>
        public string GetOtherInfo(string key)
        {
            return CAccountGetOtherInfo(key);
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern void CAccountSetOtherInfo(string key, string value);

        public void SetOtherInfo(string key, string value)
        {
            CAccountSetOtherInfo(key, value);
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountCallFuntionBegin();

        /// <summary>
        /// These four methods only forward to their native counterparts; no ordering between begin,
        /// adding params, calling and ending is enforced on the managed side.
        /// </summary>
        public void CallFuntionBegin()
        {
            CAccountCallFuntionBegin();
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountAddFunctionParam(string key, string value);

        public void AddFunctionParam(string key, string value)
        {
            CAccountAddFunctionParam(key, value);
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern void CAccountCallFunction(string funname);

        public void CallFunction(string name)
        {
            CAccountCallFunction(name);
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern void CAccountCallFunctionEnd();

        public void CallFunctionEnd()
        {
            CAccountCallFunctionEnd();
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountSetSyncParam(string key, string value);

        /// <summary>
        /// Sync params are stored natively, not in this class, so GetSyncParam, GetAllSyncParam and
        /// CleanSyncParam all operate on the same native store.
        /// </summary>
        public void SetSyncParam(string key, string value)
        {
            CAccountSetSyncParam(key, value);
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern string CAccountGetSyncParam(string key);

        public string GetSyncParam(string key)
        {
            return CAccountGetSyncParam(key);
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern IntPtr CAccountGetAllSyncParam();

        /// <summary>
        /// The native call returns a raw pointer rather than a string, and
        /// SDKHelper.ParseDictionary is responsible for turning it into the dictionary returned
        /// here.
        /// </summary>
        public Dictionary<string, string> GetAllSyncParam()
        {
            Debug.LogWarning("GetAllSyncParam 11111");
            Debug.LogWarning("GetAllSyncParam 2222");

            return SDKHelper.ParseDictionary(CAccountGetAllSyncParam());
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern void CAccountCleanSyncParam();

        public void CleanSyncParam()
        {
            CAccountCleanSyncParam();
        }
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern int CAccountHasExitWindow();

        public bool HasExitWindow()
        {
            return CAccountHasExitWindow() == 1;
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention=CallingConvention.Cdecl)]
        static private extern void CAccountUseSDKExitWindow();

        public void UseSDKExitWindow()
        {
            CAccountUseSDKExitWindow();
        }

        /// <summary>
        /// These four signatures must match what native code calls through CAccountSetCallback;
        /// note that the binding delegate takes the message first and the code second, the reverse
        /// of the login delegate.
        /// </summary>
        [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
        private delegate void CAccountDidLoginFinishedDelegate(int errorCode, String error);

        [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
        private delegate void CAccountDidLoginCancelDelegate();

        [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
        private delegate void CAccountDidLogoutFinishedDelegate(int from);
    
        [UnmanagedFunctionPointerAttribute(CallingConvention.Cdecl)]
        private delegate void CAccountDidBindingFinishedDelegate(String result, int code);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        static private extern void CAccountSetCallback(CAccountDidLoginFinishedDelegate loginFinish,
            CAccountDidLoginCancelDelegate loginCancel,
            CAccountDidLogoutFinishedDelegate logout,
            CAccountDidBindingFinishedDelegate bindFinish);

        /// <summary>
        /// Static because it is registered as a native function pointer with no instance attached;
        /// it only builds the Error and posts, leaving handler invocation to Operate.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(CAccountDidLoginFinishedDelegate))]
        static private void CAccountDidLoginFinished(int errorCode, String error)
        {
            Error torrenexError = null;
            // Failure is decided by the message, not the code: a null message or one ending in a
            // space yields no Error, so errorCode 5 with "x " is still reported as success, while
            // errorCode 0 with "failed" produces an Error with Code 0.
            if (error != null && !error.EndsWith(" "))
            {
                torrenexError = new Error();
                torrenexError.Domain = ErrorDomain.SDK;
                // Code and NativeCode receive the same value here, with Domain fixed to SDK.
                torrenexError.Code = errorCode;
                torrenexError.NativeCode = errorCode;
                torrenexError.Description = error;
            }
            // The logout slot is passed as 0 because only logout events use it.
            SDKSyncEvent.Post(torrenexError, 0, SDKSyncEvent.DidLoginFinished);
        }

        [MonoPInvokeCallbackAttribute(typeof(CAccountDidLoginCancelDelegate))]
        static private void CAccountDidLoginCancel()
        {
            // Cancel carries no data, so both the Error and the logout slot are empty.
            SDKSyncEvent.Post(null, 0, SDKSyncEvent.DidLoginCancel);
        }

        [MonoPInvokeCallbackAttribute(typeof(CAccountDidLogoutFinishedDelegate))]
        static private void CAccountDidLogoutFinished(int from)
        {
            // The native from value travels in the logout slot, which Operate hands to the logout
            // handler as logoutFrom; no Error is posted for logout.
            SDKSyncEvent.Post(null, from, SDKSyncEvent.DidLogoutFinished);
        }

        [MonoPInvokeCallbackAttribute(typeof(CAccountDidBindingFinishedDelegate))]
        static private void CAccountDidBindingFinished(String result, int code)
        {
            Error torrenexError = null;
            // Unlike login, binding decides failure by the code: code 0 gives a null Error and the
            // result text is dropped, while code 3 with "bound elsewhere" yields an Error whose
            // Description is that text.
            if (code != 0)
            {
                torrenexError = new Error();
                torrenexError.Domain = ErrorDomain.SDK;
                torrenexError.NativeCode = code;
                torrenexError.Code = code;
                torrenexError.Description = result;
            }
            SDKSyncEvent.Post(torrenexError, 0, SDKSyncEvent.DidBindingFinished);
        }

        /// <summary>
        /// Dispatches a posted event to the handler on the account returned by
        /// SDKCenter.GetAccount. An eventType that matches none of the four branches does nothing.
        /// torrenexError is used only by the login-finished and binding events, and logoutFrom only by
        /// logout.
        /// </summary>
        static public void Operate(Error torrenexError, int logoutFrom, int eventType)
        {
            // A single try covers lookup and handler calls, so an exception from a handler, or
            // from a null account if GetAccount returns one, does not escape Operate.
            try
            {
                Account account = SDKCenter.GetAccount();
                if (SDKSyncEvent.DidLoginFinished == eventType)
                {
                    // The handler is copied to a local before the null check, so the check and the
                    // call see the same delegate even if the property is reassigned in between.
                    DidLoginFinished cb = account.DidLoginFinishedCallback;
                    if (null != cb)
                    {
                        cb(torrenexError);
                    }
                }
                else if (SDKSyncEvent.DidLoginCancel == eventType)
                {
                    DidLoginCancel cb = account.DidLoginCancelCallback;
                    if (null != cb)
                    {
                        cb();
                    }
                }
                else if (SDKSyncEvent.DidLogoutFinished == eventType)
                {
                    DidLogoutFinished cb = account.DidLogoutFinishedCallback;
                    if (null != cb)
                    {
                        cb(logoutFrom);
                    }
                }
                else if (SDKSyncEvent.DidBindingFinished == eventType)
                {
                    DidBindingFinished cb = account.DidBindingFinishedCallback;
                    if (null != cb)
                    {
                        cb(torrenexError);
                    }
                }
            }
            catch (Exception exception)
            {
                // The log prefix is chosen by eventType; an exception raised for an eventType
                // matching none of the four values is caught and not logged.
                if (SDKSyncEvent.DidLoginFinished == eventType)
                {
                    Debug.LogWarning("CAccountDidLoginFinishedError: " + exception.ToString());
                }
                else if (SDKSyncEvent.DidLoginCancel == eventType)
                {
                    Debug.LogWarning("CAccountDidLoginCancel: " + exception.ToString());
                }
                else if (SDKSyncEvent.DidLogoutFinished == eventType)
                {
                    Debug.LogWarning("CAccountDidLogoutFinishedError: " + exception.ToString());
                }
                else if (SDKSyncEvent.DidBindingFinished == eventType)
                {
                    Debug.LogWarning("CAccountDidBindingFinished: " + exception.ToString());
                }
            }
        }
    }
}
