// Stand-in for Unity's prefab asset: a .prefab file is empty (a blank GameObject) or JSON naming the
// components (type plus field values) and children (name, position, active, components, children) it carries;
// an Animator's controller is written in place: {"clips": [{"name", "length", "events": [{"time", "functionName",
// "stringParameter", "intParameter", "floatParameter", "objectReferenceParameter": "<Resources path>"}]}]};
// a Material[] (a renderer's sharedMaterials) is written as the names of blank materials.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class PrefabFile
    {
        internal static GameObject Build(string name, byte[] bytes)
        {
            GameObject go = AssetFiles.BlankPrefab(name);
            if (bytes == null || bytes.Length == 0) return go;
            using (JsonDocument doc = JsonDocument.Parse(bytes)) Fill(go, doc.RootElement);
            return go;
        }

        static void Fill(GameObject go, JsonElement e)
        {
            if (e.TryGetProperty("position", out JsonElement p))
                go.transform.localPosition = new Vector3(p[0].GetSingle(), p[1].GetSingle(), p[2].GetSingle());
            if (e.TryGetProperty("active", out JsonElement active)) go.SetActive(active.GetBoolean());
            if (e.TryGetProperty("children", out JsonElement kids))
                foreach (JsonElement k in kids.EnumerateArray())
                {
                    GameObject child = AssetFiles.BlankPrefab(k.GetProperty("name").GetString());
                    child.transform.SetParentRaw(go.transform);
                    Fill(child, k);
                }
            if (e.TryGetProperty("components", out JsonElement comps))
                foreach (JsonElement c in comps.EnumerateArray())
                {
                    Component comp = go.AddComponent(FindType(c.GetProperty("type").GetString()));
                    foreach (JsonProperty f in c.EnumerateObject())
                        if (f.Name != "type") Set(comp, f.Name, f.Value);
                }
        }

        static Type FindType(string fullName)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(fullName);
                if (t != null) return t;
            }
            throw new ArgumentException("prefab component type not found: " + fullName);
        }

        static void Set(object target, string member, JsonElement v)
        {
            Type t = target.GetType();
            FieldInfo f = t.GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            PropertyInfo p = f == null ? t.GetProperty(member) : null;
            Type mt = f != null ? f.FieldType : p.PropertyType;
            object value;
            if (v.ValueKind == JsonValueKind.Object) value = Controller(v);
            else if (mt == typeof(float[]))
            {
                float[] numbers = new float[v.GetArrayLength()];
                for (int i = 0; i < numbers.Length; i++) numbers[i] = v[i].GetSingle();
                value = numbers;
            }
            else if (mt == typeof(Material[]))
            {
                // A renderer's materials: blank materials of the names given.
                Material[] materials = new Material[v.GetArrayLength()];
                for (int i = 0; i < materials.Length; i++) materials[i] = new Material((Shader)null) { name = v[i].GetString() };
                value = materials;
            }
            else if (v.ValueKind == JsonValueKind.Array)
            {
                // A Transform[] reference: the children named, found under the component's object.
                Transform[] refs = new Transform[v.GetArrayLength()];
                for (int i = 0; i < refs.Length; i++) refs[i] = ((Component)target).transform.Find(v[i].GetString());
                value = refs;
            }
            else value = v.ValueKind == JsonValueKind.String ? v.GetString() : Convert.ChangeType(v.GetDouble(), mt);
            if (f != null) f.SetValue(target, value); else p.SetValue(target, value);
        }

        static RuntimeAnimatorController Controller(JsonElement v)
        {
            RuntimeAnimatorController rac = new RuntimeAnimatorController();
            List<AnimationClip> clips = new List<AnimationClip>();
            foreach (JsonElement c in v.GetProperty("clips").EnumerateArray())
            {
                AnimationClip clip = new AnimationClip();
                clip.name = c.GetProperty("name").GetString();
                if (c.TryGetProperty("length", out JsonElement len)) clip.length = len.GetSingle();
                List<AnimationEvent> events = new List<AnimationEvent>();
                if (c.TryGetProperty("events", out JsonElement evs))
                    foreach (JsonElement e in evs.EnumerateArray())
                    {
                        AnimationEvent ae = new AnimationEvent();
                        ae.time = e.GetProperty("time").GetSingle();
                        ae.functionName = e.GetProperty("functionName").GetString();
                        if (e.TryGetProperty("stringParameter", out JsonElement sp)) ae.stringParameter = sp.GetString();
                        if (e.TryGetProperty("intParameter", out JsonElement ip)) ae.intParameter = ip.GetInt32();
                        if (e.TryGetProperty("floatParameter", out JsonElement fp)) ae.floatParameter = fp.GetSingle();
                        if (e.TryGetProperty("objectReferenceParameter", out JsonElement op)) ae.objectReferenceParameter = Resources.Load(op.GetString());
                        events.Add(ae);
                    }
                clip.events = events.ToArray();
                clips.Add(clip);
            }
            rac.m_clips = clips.ToArray();
            return rac;
        }
    }
}
