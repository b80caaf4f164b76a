/*
 * Exposes the native push functions of scxcore as instance methods, each one forwarding its
 * arguments unchanged. Unlike Purchase, the constructor does no native setup and registers no
 * callbacks, so Push posts no events and returns no results. Any required setup, such as Prepare,
 * is left to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace Torrenex{
	public class Push
	{
        /// <summary>
        /// Same library name as the other wrappers, so all of them bind to one native module.
        /// </summary>
        private const string TORRENEXCoreDLL = "scxcore";

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPushPrepare();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPushSetOtherInfo(System.String key, System.String value);

        /// <summary>
        /// This wrapper does not enforce the Begin/AddFunctionParam/CallFunction/End sequence; each
        /// call maps straight to its native counterpart.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPushCallFuntionBegin();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPushAddFunctionParam(System.String key, System.String value);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPushCallFunction(System.String funname);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPushCallFunctionEnd();

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPushCancelPush(System.String key);

        /// <summary>
        /// Arguments are marshaled by position, so this declaration's order must match the native
        /// signature. The time travels as a string in whatever format the native side parses.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern void CPushLocalPush(System.String key, System.String content, System.String time, int pushTyp, int repeatUnit);


        public Push()
        {

        }

        public void Prepare()
        {
            CPushPrepare();
        }

        public void SetOtherInfo(String key, String value)
        {
            CPushSetOtherInfo(key,value);
        }
        public void CallFuntionBegin()
        {
            CPushCallFuntionBegin();
        }

        public void AddFunctionParam(String key, String value)
        {
            CPushAddFunctionParam(key,value);
        }

        public void CallFunction(String name)
        {
            CPushCallFunction(name);
        }

        public void CallFunctionEnd()
        {
            CPushCallFunctionEnd();
        }

        public void SetAlias(String alias)
        {
        }

        public void CancelPush(String key)
        {
            CPushCancelPush(key);
        }

        /// <summary>
        /// The pushType argument is passed to the native pushTyp parameter. key is the same value
        /// CancelPush takes.
        /// </summary>
        public void LocalPush(String key, String content, String time, int pushType, int repeatUnit)
        {
            CPushLocalPush(key, content, time, pushType, repeatUnit);
        }
    }
}
