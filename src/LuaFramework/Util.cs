using System;
using LitJson;
using UnityEngine;

namespace LuaFramework {
    public static partial class Util {
        /// <summary>
        /// Writable data folder (updates, Lua); ends with '/'.
        /// </summary>
        public static string DataPath {
            get { return Application.persistentDataPath + "/"; }
        }

        /// <summary>
        /// Read-only content shipped with the app (StreamingAssets); ends with '/'.
        /// </summary>
        public static string AppContentPath() {
            return Application.streamingAssetsPath + "/";
        }

        /// <summary>
        /// The value under key converted to T; default(T) when the data is not an object or the
        /// key is absent.
        /// </summary>
        public static T GetJsonValue<T>(JsonData data, string key) {
            if (data == null || !data.IsObject || !data.ContainsKey(key)) {
                return default(T);
            }
            JsonData value = data[key];
            if (typeof(T) == typeof(JsonData)) {
                return (T)(object)value;
            }
            if (value == null) {
                return default(T);
            }
            object raw;
            if (value.IsString) raw = (string)value;
            else if (value.IsInt) raw = (int)value;
            else if (value.IsLong) raw = (long)value;
            else if (value.IsDouble) raw = (double)value;
            else if (value.IsBoolean) raw = (bool)value;
            else raw = value.ToJson();
            return (T)Convert.ChangeType(raw, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }

        public static int Random(int min, int max) {
            return UnityEngine.Random.Range(min, max);
        }

        public static float Random(float min, float max) {
            return UnityEngine.Random.Range(min, max);
        }

        /// <summary>
        /// Sets the layer of the object and of everything under it.
        /// </summary>
        public static void SetAllLayer(Transform trans, int layer) {
            trans.gameObject.layer = layer;
            for (int i = 0; i < trans.childCount; i++) {
                SetAllLayer(trans.GetChild(i), layer);
            }
        }
    }
}
