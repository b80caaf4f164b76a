/*
 * Wraps the purchase functions of the native scxcore library and brings its purchase results back
 * to managed callbacks. The constructor initializes the native module and registers two static
 * callbacks. When native code reports a finish or a cancel, those callbacks do not call user code;
 * they post an SDKSyncEvent. SDKSyncEvent.Operate later hands the event to Purchase.Operate, which
 * looks up the instance held by SDKCenter and invokes whichever delegate is set on it at that
 * moment. Every other public method is a one-line pass-through to a native function.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Torrenex
{
    public class Purchase
    {
        /// <summary>
        /// The platform loader resolves this name with its own prefix and extension, such as
        /// libscxcore.so or scxcore.dll.
        /// </summary>
        private const string TORRENEXCoreDLL = "scxcore";

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchaseInit();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchasePrepare();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchaseClean();

        /// <summary>
        /// Read through IsDefault, which treats only the value 1 as true.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CPurchaseIsDefault();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchaseStartPurchase();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchaseSetDefaultPurchaseSDKByClassName(System.String className);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern System.String CPurchaseGetOtherInfo(System.String key);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchaseSetOtherInfo(System.String key, System.String value);

        /// <summary>
        /// The Begin, AddFunctionParam, CallFunction and End entry points are exposed separately,
        /// and this wrapper keeps no state between them, so any ordering is left to the caller and
        /// the native library.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchaseCallFuntionBegin();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchaseAddFunctionParam(System.String key, System.String value);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchaseCallFunction(System.String funname);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchaseCallFunctionEnd();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchaseSetSyncParam(System.String key, System.String value);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern System.String CPurchaseGetSyncParam(System.String key);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchaseCleanSyncParam();

        public Purchase()
        {
            CPurchaseInit();
            // These delegate instances are kept in s_nativeCallbacks so the collector cannot free
            // them while native code holds them. The static targets are marked
            // MonoPInvokeCallback, which AOT platforms need in order to call back into managed
            // code.
            CPurchaseDidPurchaseFinishDelegate purchaseFinish = new CPurchaseDidPurchaseFinishDelegate(CPurchaseDidPurchaseFinished);
            CPurchaseDidPurchaseCancelDelegate purchaseCancel = new CPurchaseDidPurchaseCancelDelegate(CPurchaseDidPurchaseCancel);
            CPurchaseSetCallback(purchaseFinish, purchaseCancel);
            // The array is static, so constructing a second Purchase replaces it and the delegates
            // registered by the earlier instance are no longer rooted here.
            s_nativeCallbacks = new Delegate[] { purchaseFinish, purchaseCancel };
        }

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPurchaseSetCallback(CPurchaseDidPurchaseFinishDelegate purchaseFinish, CPurchaseDidPurchaseCancelDelegate purchaseCancel);

        /// <summary>
        /// These signatures must match the cdecl function pointers the native side calls; the error
        /// text arrives as a native string marshaled to System.String.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate void CPurchaseDidPurchaseFinishDelegate(int errorCode, System.String error);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate void CPurchaseDidPurchaseCancelDelegate();

        static Delegate[] s_nativeCallbacks;

        /// <summary>
        /// User-facing callback; it receives null on success and a filled Error on failure.
        /// </summary>
        public delegate void DidPurchaseFinish(Error error);

        public delegate void DidPurchaseCancel();

        /// <summary>
        /// This is a per-instance field, but the static native callbacks reach it only through
        /// SDKCenter.GetPurchase, so only the SDKCenter-owned instance's delegates ever fire.
        /// </summary>
        private Purchase.DidPurchaseFinish m_didPurchaseFinished;

        [MonoPInvokeCallback(typeof(CPurchaseDidPurchaseFinishDelegate))]
        static void CPurchaseDidPurchaseFinished(int errorCode, String error)
        {
            // A null or empty error string means success, and errorCode is dropped. For example,
            // (7, "") posts a null Error, while (7, "declined") posts an Error with Domain SDK,
            // Code SDKPurchaseFailed, NativeCode 7 and Description "declined".
            Error torrenexError = null;
            if (error != null && !error.Equals(String.Empty))
            {
                torrenexError = new Error();
                torrenexError.Domain = ErrorDomain.SDK;
                torrenexError.Code = ErrorHttpCode.SDKPurchaseFailed;
                torrenexError.NativeCode = errorCode;
                torrenexError.Description = error;

            }
            // Posting defers the user callback until the queued event is processed; logoutFrom is
            // 0 because Purchase.Operate never reads it.
            SDKSyncEvent.Post(torrenexError, 0, SDKSyncEvent.DidPurchaseFinish);
        }

        private Purchase.DidPurchaseCancel m_didPurhcaseCancel;

        [MonoPInvokeCallback(typeof(CPurchaseDidPurchaseCancelDelegate))]
        static void CPurchaseDidPurchaseCancel()
        {
            // A cancel carries no error and no code.
            SDKSyncEvent.Post(null, 0, SDKSyncEvent.DidPurchaseCancel);
        }

        /// <summary>
        /// Called from SDKSyncEvent.Operate for event types 20 and 21; any other type does nothing.
        /// The delegate is read at dispatch time, not at post time, so a callback replaced in
        /// between is the one that runs.
        /// </summary>
        public static void Operate(Error torrenexError, int eventType)
        {
            try
            {
                Purchase purchase = SDKCenter.GetPurchase();
                if (eventType == SDKSyncEvent.DidPurchaseFinish)
                {
                    // Copying the delegate into a local means the null check and the call use the
                    // same value.
                    Purchase.DidPurchaseFinish didPurchase = purchase.DidPurchaseFinishedCallback;
                    if (didPurchase != null)
                    {
                        didPurchase(torrenexError);
                    }
                }
                else if (eventType == SDKSyncEvent.DidPurchaseCancel)
                {
                    Purchase.DidPurchaseCancel didCancel = purchase.DidPurchaseCancelCallback;
                    if (didCancel != null)
                    {
                        didCancel();
                    }
                }
            }
            catch (Exception e)
            {
                // An exception thrown by a user callback stops here and is logged as a warning,
                // labeled with the native callback it came from, so it never reaches the event
                // dispatcher.
                if (eventType == SDKSyncEvent.DidPurchaseFinish)
                {
                    Debug.LogWarning("CPurchaseDidPurchaseFinished: " + e.ToString());
                }
                else if (eventType == SDKSyncEvent.DidPurchaseCancel)
                {
                    Debug.LogWarning("CPurchaseDidPurchaseCancel: " + e.ToString());
                }
            }
        }

        public Purchase.DidPurchaseFinish DidPurchaseFinishedCallback
        {
            get
            {
                return m_didPurchaseFinished;
            }
            set
            {
                m_didPurchaseFinished = value;
            }
        }

        public Purchase.DidPurchaseCancel DidPurchaseCancelCallback
        {
            get
            {
                return m_didPurhcaseCancel;
            }
            set
            {
                m_didPurhcaseCancel = value;
            }
        }

        public void Prepare()
        {
            CPurchasePrepare();
        }

        public bool IsDefault()
        {
            // Only an exact 1 counts as true; 0 or any other return value gives false.
            return (CPurchaseIsDefault() == 1);
        }


        public void StartPurchase()
        {
            CPurchaseStartPurchase();
        }

        public void SetDefaultPurchaseSDKByClassName(String className)
        {
            CPurchaseSetDefaultPurchaseSDKByClassName(className);
        }

        public String GetOtherInfo(String key)
        {
            // Returns whatever the native call produces, which may be null.
            return CPurchaseGetOtherInfo(key);
        }

        public void SetOtherInfo(String key, String value)
        {
            CPurchaseSetOtherInfo(key, value);
        }

        public void CallFuntionBegin()
        {
            CPurchaseCallFuntionBegin();
        }

        public void AddFunctionParam(String key, String value)
        {
            CPurchaseAddFunctionParam(key, value);
        }

        public void CallFunction(String name)
        {
            CPurchaseCallFunction(name);
        }

        public void CallFunctionEnd()
        {
            CPurchaseCallFunctionEnd();
        }

        public void SetSyncParam(String key, String value)
        {
            CPurchaseSetSyncParam(key, value);
        }

        public String GetSyncParam(String key)
        {
            return CPurchaseGetSyncParam(key);
        }

        public void CleanSyncParam()
        {
            CPurchaseCleanSyncParam();
        }
    }
}
