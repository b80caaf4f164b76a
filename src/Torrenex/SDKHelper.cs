/*
 * Moves string key/value data between managed Dictionary objects and native dictionaries that
 * scxcore identifies by IntPtr handle. ToDictionary creates a native dictionary and copies every
 * pair into it. ParseDictionary walks a native dictionary with a key cursor and rebuilds a managed
 * Dictionary. The handles are opaque; nothing in this class frees them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Torrenex
{
    public class SDKHelper
    {
        private const string TORRENEXCoreDLL = "scxcore";

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDictionaryMake();

        /// <summary>
        /// The returned IntPtr is ignored by DictionaryAdd.
        /// </summary>
        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDictionaryAdd(IntPtr Dictionary, System.String key, System.String value);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDictionayAllKeys(IntPtr Dictionary);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CDictionayHasNext(IntPtr dict, IntPtr allKeys);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDictionayNextKey(IntPtr dict, IntPtr allKeys);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr CDictionayNextValue(IntPtr dict, IntPtr allKeys, IntPtr key);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern System.String CDictionayNextStringValue(IntPtr Dictionary, IntPtr allKeys, IntPtr key);

        [DllImport(TORRENEXCoreDLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern System.String Safe2String(IntPtr value);

        public static IntPtr DictionaryMake()
        {
            return CDictionaryMake();
        }

        public static void DictionaryAdd(IntPtr dict, System.String key, System.String value)
        {
            CDictionaryAdd(dict, key, value);
        }

        /// <summary>
        /// An empty input still yields a new, empty native dictionary. A null input throws
        /// NullReferenceException before any native dictionary is made.
        /// </summary>
        public static IntPtr ToDictionary(Dictionary<string, string> eventData)
        {
            IntPtr dict = SDKHelper.DictionaryMake();
            Dictionary<string, string>.KeyCollection keys = eventData.Keys;
            foreach (String key in eventData.Keys)
            {
                String value = eventData[key];
                SDKHelper.DictionaryAdd(dict, key, value);
            }
            return dict;
        }

        public static Dictionary<String, String> ParseDictionary(IntPtr dict)
        {
            Dictionary<String, String> list = new Dictionary<string, string>();
            // The cursor obtained here is passed to every HasNext, NextKey and NextStringValue
            // call, so all of them advance through the same key set.
            IntPtr AllKeys = SDKHelper.CDictionayAllKeys(dict);
            // Only the value 1 continues the loop; any other value ends it, so a dictionary with
            // no keys returns an empty map.
            while (SDKHelper.CDictionayHasNext(dict, AllKeys) == 1)
            {
                IntPtr key = SDKHelper.CDictionayNextKey(dict, AllKeys);
                // The key pointer is converted for the managed map, but the raw pointer is still
                // what looks up the value on the next line.
                String keyStr = SDKHelper.Safe2String(key);
                String valueStr = CDictionayNextStringValue(dict, AllKeys, key);
                // The indexer overwrites instead of throwing, so a repeated key keeps its last
                // value. A null keyStr would make the Dictionary indexer throw
                // ArgumentNullException.
                list[keyStr] = valueStr;
            }

            return list;
        }
    }
}
