// Stand-in for UnityEngine.Animator and its data (RuntimeAnimatorController, AnimationClip, AnimationEvent, AnimatorStateInfo, AnimatorClipInfo): parameters and the current state (the controller's first clip once enabled), whose time runs with the frame; the current clip's events are sent to the object's scripts as the time passes them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class AnimationEvent
    {
        public string functionName { get; set; } = "";
        public string stringParameter { get; set; } = "";
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
        public float time { get; set; }
    }

    public sealed class AnimationClip : Object
    {
        AnimationEvent[] m_events = new AnimationEvent[0];

        public float length { get; set; }

        // Unity hands out copies of the event array; setting it replaces the clip's events.
        public AnimationEvent[] events
        {
            get { return (AnimationEvent[])m_events.Clone(); }
            set { m_events = value == null ? new AnimationEvent[0] : (AnimationEvent[])value.Clone(); }
        }
    }

    public class RuntimeAnimatorController : Object
    {
        internal AnimationClip[] m_clips = new AnimationClip[0];

        public AnimationClip[] animationClips { get { return (AnimationClip[])m_clips.Clone(); } }
    }

    public struct AnimatorStateInfo
    {
        internal string m_layerName;
        internal string m_stateName;
        internal float m_normalizedTime;
        internal float m_length;

        public float length { get { return m_length; } }

        // Matches the state's name or its full path "Layer.State".
        public bool IsName(string name)
        {
            if (m_stateName == null || name == null) return false;
            return name == m_stateName || name == m_layerName + "." + m_stateName;
        }
    }

    public struct AnimatorClipInfo
    {
        internal AnimationClip m_clip;

        public AnimationClip clip { get { return m_clip; } }
    }

    public sealed class Animator : Behaviour
    {
        Dictionary<string, object> m_params = new Dictionary<string, object>();
        int m_paramsOwner;
        string m_state;
        float m_time;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;

        // A clone (Instantiate copies fields) takes its own copy of the parameters on its first write.
        Dictionary<string, object> Params()
        {
            if (m_paramsOwner != GetInstanceID())
            {
                m_params = new Dictionary<string, object>(m_params);
                m_paramsOwner = GetInstanceID();
            }
            return m_params;
        }

        public void SetInteger(string name, int value) { Params()[name] = value; }
        public void SetTrigger(string name) { Params()[name] = true; }
        public void SetBool(string name, bool value) { Params()[name] = value; }

        public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            // A new state starts at 0; replaying the current state without a time keeps its time.
            if (stateName != m_state || !float.IsNegativeInfinity(normalizedTime))
            {
                AnimationClip clip = FindClip(stateName);
                m_time = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime * (clip != null ? clip.length : 0f);
            }
            m_state = stateName;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimationClip clip = FindClip(m_state);
            float len = clip != null ? clip.length : 0f;
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.m_layerName = "Base Layer";
            info.m_stateName = m_state;
            info.m_length = len;
            info.m_normalizedTime = len > 0f ? m_time / len : 0f;
            return info;
        }

        // The clip of the current state, or the controller's first clip before any state was played.
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            AnimationClip clip = m_state != null ? FindClip(m_state) : null;
            if (clip == null && m_state == null && runtimeAnimatorController != null && runtimeAnimatorController.m_clips.Length > 0)
                clip = runtimeAnimatorController.m_clips[0];
            if (clip == null) return new AnimatorClipInfo[0];
            return new AnimatorClipInfo[] { new AnimatorClipInfo { m_clip = clip } };
        }

        AnimationClip FindClip(string stateName)
        {
            if (stateName == null || runtimeAnimatorController == null) return null;
            foreach (AnimationClip c in runtimeAnimatorController.m_clips)
                if (c != null && c.name == stateName) return c;
            return null;
        }

        // Enabled, the Animator enters its controller's default state (the first clip) from its start.
        void OnEnable()
        {
            if (runtimeAnimatorController != null && runtimeAnimatorController.m_clips.Length > 0)
                Play(runtimeAnimatorController.m_clips[0].name, 0, 0f);
        }

        void Update()
        {
            Update(Time.deltaTime);
        }

        // Advances the current state by deltaTime and sends the clip's events passed on the way.
        public void Update(float deltaTime)
        {
            if (m_state == null) return;
            float from = m_time;
            m_time += deltaTime * speed;
            AnimationClip clip = FindClip(m_state);
            if (clip == null || deltaTime <= 0f) return;
            foreach (AnimationEvent e in clip.events)
                if (e.time > from && e.time <= m_time || from == 0f && e.time == 0f && m_time > 0f)
                    SendEvent(e);
        }

        void SendEvent(AnimationEvent e)
        {
            foreach (MonoBehaviour mb in gameObject.GetComponents<MonoBehaviour>())
            {
                for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    MethodInfo m = FindHandler(t, e.functionName);
                    if (m == null) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    object arg = null;
                    if (ps.Length == 1)
                    {
                        Type pt = ps[0].ParameterType;
                        if (pt == typeof(AnimationEvent)) arg = e;
                        else if (pt == typeof(int)) arg = e.intParameter;
                        else if (pt == typeof(float)) arg = e.floatParameter;
                        else if (pt == typeof(string)) arg = e.stringParameter;
                        else arg = e.objectReferenceParameter;
                    }
                    m.Invoke(mb, ps.Length == 1 ? new object[] { arg } : null);
                    break;
                }
            }
        }

        static MethodInfo FindHandler(Type t, string name)
        {
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (m.Name == name && m.GetParameters().Length <= 1) return m;
            return null;
        }
    }
}
