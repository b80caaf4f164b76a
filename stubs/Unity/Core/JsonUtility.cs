// Stand-in for UnityEngine.JsonUtility, on System.Text.Json, with Unity's serialization rules: public
// fields and [SerializeField] private ones, of primitive, enum (as int), string, Unity struct,
// [Serializable] class/struct, T[] and List<T> types; [NonSerialized] skipped; ISerializationCallbackReceiver called.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        const int MaxDepth = 10;
        static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();

        public static string ToJson(object obj) { return ToJson(obj, false); }

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            using (MemoryStream ms = new MemoryStream())
            {
                using (Utf8JsonWriter w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = prettyPrint, IndentSize = 4, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                    WriteObject(w, obj, 0);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            if (type == null) throw new ArgumentNullException("type");
            if (typeof(Object).IsAssignableFrom(type)) throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            object obj = Create(type);
            using (JsonDocument doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }))
                ReadObject(doc.RootElement, ref obj, 0);
            return obj;
        }

        // ---------------- rules ----------------
        static FieldInfo[] Fields(Type type)
        {
            lock (s_fields)
            {
                if (s_fields.TryGetValue(type, out FieldInfo[] cached)) return cached;
                List<Type> chain = new List<Type>();
                for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType) && t != typeof(Object); t = t.BaseType) chain.Insert(0, t);
                List<FieldInfo> list = new List<FieldInfo>();
                bool unityStruct = IsUnityStruct(type);
                foreach (Type t in chain)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsNotSerialized || f.IsInitOnly || f.IsDefined(typeof(CompilerGeneratedAttribute), false)) continue;
                        if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                        if (!IsSerializable(f.FieldType)) continue;
                        list.Add(f);
                    }
                FieldInfo[] arr = list.ToArray();
                s_fields[type] = arr;
                return arr;
            }
        }

        /// <summary>A UnityEngine struct (vector, colour, ...): its public fields, or else its public read/write properties.</summary>
        static bool IsUnityStruct(Type t) { return t.IsValueType && !t.IsPrimitive && !t.IsEnum && t.Namespace == "UnityEngine"; }

        static PropertyInfo[] UnityStructProperties(Type t)
        {
            List<PropertyInfo> list = new List<PropertyInfo>();
            foreach (PropertyInfo p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public))
                if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && IsSerializable(p.PropertyType)) list.Add(p);
            return list.ToArray();
        }

        static bool IsLeaf(Type t) { return t.IsPrimitive || t.IsEnum || t == typeof(string); }

        static Type ElementType(Type t)
        {
            if (t.IsArray && t.GetArrayRank() == 1) return t.GetElementType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return t.GetGenericArguments()[0];
            return null;
        }

        static bool IsSerializable(Type t)
        {
            if (IsLeaf(t) || IsUnityStruct(t)) return true;
            Type el = ElementType(t);
            if (el != null) return ElementType(el) == null && IsSerializable(el);
            if (typeof(Object).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t.IsGenericTypeDefinition) return false;
            if (t.Namespace != null && t.Namespace.StartsWith("System")) return false;
            return Attribute.IsDefined(t, typeof(SerializableAttribute), false);
        }

        static object Create(Type t)
        {
            if (t.IsValueType) return Activator.CreateInstance(t);
            if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(t, true);
            return RuntimeHelpers.GetUninitializedObject(t);
        }

        // ---------------- writing ----------------
        static void WriteObject(Utf8JsonWriter w, object obj, int depth)
        {
            if (obj is ISerializationCallbackReceiver r) r.OnBeforeSerialize();
            Type type = obj.GetType();
            w.WriteStartObject();
            FieldInfo[] fields = Fields(type);
            if (IsUnityStruct(type) && fields.Length == 0)
            {
                foreach (PropertyInfo p in UnityStructProperties(type))
                {
                    w.WritePropertyName(p.Name);
                    WriteValue(w, p.GetValue(obj), p.PropertyType, depth + 1);
                }
            }
            else
            {
                foreach (FieldInfo f in fields)
                {
                    if (depth >= MaxDepth && !IsLeaf(f.FieldType) && !IsUnityStruct(f.FieldType)) continue;
                    w.WritePropertyName(f.Name);
                    WriteValue(w, f.GetValue(obj), f.FieldType, depth + 1);
                }
            }
            w.WriteEndObject();
        }

        static void WriteValue(Utf8JsonWriter w, object v, Type t, int depth)
        {
            if (t == typeof(string)) { w.WriteStringValue((string)v ?? ""); return; }
            if (t.IsEnum) { w.WriteNumberValue(Convert.ToInt64(v)); return; }
            if (t == typeof(bool)) { w.WriteBooleanValue((bool)v); return; }
            if (t == typeof(float)) { float f = (float)v; if (float.IsFinite(f)) w.WriteNumberValue(f); else w.WriteNumberValue(0); return; }
            if (t == typeof(double)) { double d = (double)v; if (double.IsFinite(d)) w.WriteNumberValue(d); else w.WriteNumberValue(0); return; }
            if (t == typeof(ulong)) { w.WriteNumberValue((ulong)v); return; }
            if (t == typeof(char)) { w.WriteNumberValue((int)(char)v); return; }
            if (t.IsPrimitive) { w.WriteNumberValue(Convert.ToInt64(v)); return; }
            Type el = ElementType(t);
            if (el != null)
            {
                w.WriteStartArray();
                if (v != null)
                    foreach (object item in (IEnumerable)v) WriteValue(w, item, el, depth);
                w.WriteEndArray();
                return;
            }
            // This writes the fields of the value's runtime type, where Unity writes only the
            // fields of the declared field type.
            WriteObject(w, v ?? Create(t), depth);
        }

        // ---------------- reading ----------------
        static void ReadObject(JsonElement e, ref object obj, int depth)
        {
            if (e.ValueKind != JsonValueKind.Object) return;
            Type type = obj.GetType();
            FieldInfo[] fields = Fields(type);
            if (IsUnityStruct(type) && fields.Length == 0)
            {
                foreach (PropertyInfo p in UnityStructProperties(type))
                    if (e.TryGetProperty(p.Name, out JsonElement pe)) p.SetValue(obj, ReadValue(pe, p.PropertyType, p.GetValue(obj), depth + 1));
            }
            else
            {
                foreach (FieldInfo f in fields)
                    if (e.TryGetProperty(f.Name, out JsonElement fe)) f.SetValue(obj, ReadValue(fe, f.FieldType, f.GetValue(obj), depth + 1));
            }
            if (obj is ISerializationCallbackReceiver r) r.OnAfterDeserialize();
        }

        static object ReadValue(JsonElement e, Type t, object current, int depth)
        {
            if (e.ValueKind == JsonValueKind.Null) return current;
            if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
            if (t.IsEnum)
            {
                if (e.ValueKind == JsonValueKind.String) return Enum.Parse(t, e.GetString(), true);
                return Enum.ToObject(t, Number(e));
            }
            if (t == typeof(bool)) return e.ValueKind == JsonValueKind.True || (e.ValueKind == JsonValueKind.Number && e.GetDouble() != 0);
            if (t == typeof(float)) return (float)e.GetDouble();
            if (t == typeof(double)) return e.GetDouble();
            if (t == typeof(ulong)) return e.TryGetUInt64(out ulong u) ? u : (ulong)e.GetDouble();
            if (t.IsPrimitive) return Convert.ChangeType(Number(e), t);
            Type el = ElementType(t);
            if (el != null)
            {
                if (e.ValueKind != JsonValueKind.Array) return current;
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(el));
                foreach (JsonElement item in e.EnumerateArray()) list.Add(ReadValue(item, el, el.IsValueType ? Activator.CreateInstance(el) : null, depth));
                if (!t.IsArray) return list;
                Array arr = Array.CreateInstance(el, list.Count);
                list.CopyTo(arr, 0);
                return arr;
            }
            object obj = current ?? Create(t);
            if (depth <= MaxDepth) ReadObject(e, ref obj, depth);
            return obj;
        }

        static long Number(JsonElement e)
        {
            if (e.ValueKind == JsonValueKind.String) return long.Parse(e.GetString());
            return e.TryGetInt64(out long l) ? l : (long)e.GetDouble();
        }
    }
}
