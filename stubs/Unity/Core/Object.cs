// Stand-in for UnityEngine.Object: identity, names, destruction at the end of the frame, cloning.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextId;
        int m_id = System.Threading.Interlocked.Decrement(ref s_nextId);
        string m_name = "";
        internal bool m_destroyed;
        internal bool m_destroyPending;

        public string name
        {
            get { return GetNameInternal(); }
            set { SetNameInternal(value); }
        }

        internal virtual string GetNameInternal() { return m_name; }
        internal virtual void SetNameInternal(string value) { m_name = value ?? ""; }

        public int GetInstanceID() { return m_id; }

        public override int GetHashCode() { return m_id; }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if (o == null && other != null && !(other is Object)) return false;
            return CompareObjects(this, o);
        }

        public override string ToString()
        {
            return IsAlive(this) ? name + " (" + GetType().FullName + ")" : "null";
        }

        internal static bool IsAlive(Object o) { return !ReferenceEquals(o, null) && !o.m_destroyed; }

        static bool CompareObjects(Object a, Object b)
        {
            bool aNull = !IsAlive(a), bNull = !IsAlive(b);
            if (aNull && bNull) return true;
            if (aNull || bNull) return false;
            return ReferenceEquals(a, b);
        }

        public static bool operator ==(Object x, Object y) { return CompareObjects(x, y); }
        public static bool operator !=(Object x, Object y) { return !CompareObjects(x, y); }
        public static implicit operator bool(Object exists) { return IsAlive(exists); }

        // ---- destruction ----
        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (!IsAlive(obj)) return;
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            FrameLoop.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (!IsAlive(obj)) return;
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            // allowDestroyingAssets is ignored in this stub, so an asset is destroyed like any
            // other object. Unity instead logs an error and keeps the asset unless the argument is
            // true.
            FrameLoop.DestroyNow(obj);
        }

        [Obsolete("use Object.Destroy instead.")]
        public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
        [Obsolete("use Object.Destroy instead.")]
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

        /// <summary>Called once when the object is destroyed (components and GameObjects override).</summary>
        internal virtual void OnDestroyInternal() { m_destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component c) go = c.gameObject;
            if (go == null) return;
            go.transform.root.gameObject.m_dontDestroyOnLoad = true;
        }

        // ---- cloning ----
        public static Object Instantiate(Object original)
        {
            CheckOriginal(original);
            return CloneObject(original, null, false, null);
        }

        public static Object Instantiate(Object original, Transform parent) { return Instantiate(original, parent, false); }

        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            CheckOriginal(original);
            return CloneObject(original, parent, instantiateInWorldSpace, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            CheckOriginal(original);
            return CloneObject(original, null, false, t => { t.position = position; t.rotation = rotation; });
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            CheckOriginal(original);
            return CloneObject(original, parent, false, t => { t.position = position; t.rotation = rotation; });
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Instantiate((Object)original, position, rotation, parent); }

        static void CheckOriginal(Object original)
        {
            if (!IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
        }

        static Object CloneObject(Object original, Transform parent, bool worldStays, Action<Transform> place)
        {
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (srcGo == null && srcComp == null)
            {
                // Objects other than GameObjects and components are copied shallowly here, so
                // their list, array and other reference fields stay shared with the original.
                // Unity's Instantiate gives the clone its own copy of the serialized data.
                Object copy = (Object)original.MemberwiseClone();
                copy.ResetIdentity(original.name + "(Clone)");
                return copy;
            }
            if (srcGo == null) srcGo = srcComp.gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = GameObject.CloneHierarchy(srcGo, map);
            clone.name = srcGo.name + "(Clone)";
            Transform t = clone.transform;
            if (parent != null)
            {
                if (worldStays) { t.SetParentRaw(parent); t.position = srcGo.transform.position; t.rotation = srcGo.transform.rotation; }
                else t.SetParentRaw(parent);
            }
            if (place != null) place(t);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Value is Component c && !(c is Transform)) RemapFields(c, map);
            // now the clone joins the scene: Awake/OnEnable run on the active parts
            clone.EnterScene();
            return srcComp != null ? map[srcComp] : clone;
        }

        internal void ResetIdentity(string newName)
        {
            m_id = System.Threading.Interlocked.Decrement(ref s_nextId);
            m_destroyed = false;
            m_destroyPending = false;
            m_name = newName ?? "";
        }

        /// <summary>Fields of a cloned component that point into the cloned hierarchy now point at the copies.</summary>
        static void RemapFields(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly) continue;
                    // Only fields typed as an Object or as an Object array are remapped to the
                    // cloned copies. A List of Objects keeps pointing at the originals, whereas
                    // Unity also remaps references held in serialized lists.
                    if (typeof(Object).IsAssignableFrom(f.FieldType))
                    {
                        Object v = f.GetValue(c) as Object;
                        if (!ReferenceEquals(v, null) && map.TryGetValue(v, out Object nv) && f.FieldType.IsInstanceOfType(nv)) f.SetValue(c, nv);
                    }
                    else if (f.FieldType.IsArray && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
                    {
                        Array arr = f.GetValue(c) as Array;
                        if (arr == null) continue;
                        Array copy = (Array)arr.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object v && map.TryGetValue(v, out Object nv)) copy.SetValue(nv, i);
                        f.SetValue(c, copy);
                    }
                }
            }
        }

        // Used by the component copy in GameObject.CloneHierarchy.
        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
    }

}
