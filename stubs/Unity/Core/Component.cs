// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_gameObject;
        // lifecycle state kept by the frame loop
        internal bool m_awoken;
        internal bool m_enableSent;
        internal bool m_started;
        internal bool m_startQueued;
        internal MessageSet m_messages;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject != null ? m_gameObject.transform : null; } }
        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
        public bool CompareTag(string tag) { return m_gameObject.CompareTag(tag); }

        internal override string GetNameInternal() { return m_gameObject != null ? m_gameObject.name : base.GetNameInternal(); }
        internal override void SetNameInternal(string value) { if (m_gameObject != null) m_gameObject.name = value; else base.SetNameInternal(value); }

        internal void ResetLifecycle() { m_awoken = m_enableSent = m_started = m_startQueued = false; }

        /// <summary>Whether the loop treats this component as enabled (only Behaviours can be switched off).</summary>
        internal virtual bool IsEnabledFlag { get { return true; } }

        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public Component[] GetComponents(Type type) { return m_gameObject.GetComponents(type); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type t) { return m_gameObject.GetComponentInChildren(t); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type t) { return m_gameObject.GetComponentsInChildren(t); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive) { return m_gameObject.GetComponentsInChildren(t, includeInactive); }
    }

    public class Behaviour : Component
    {
        bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                // OnEnable or OnDisable is only sent through the frame loop while the object is in
                // the scene; for an object outside it, only the flag changes here.
                if (m_gameObject != null && m_gameObject.m_inScene && !m_destroyed) FrameLoop.RefreshComponent(this);
            }
        }

        internal override bool IsEnabledFlag { get { return m_enabled; } }

        public bool isActiveAndEnabled { get { return m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_gameObject == null || !m_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return FrameLoop.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            IEnumerator routine = FrameLoop.CallForEnumerator(this, methodName, value);
            if (routine == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            if (m_gameObject == null || !m_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return FrameLoop.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(IEnumerator routine) { FrameLoop.StopCoroutines(this, c => c.m_root == routine); }
        public void StopCoroutine(Coroutine routine) { FrameLoop.StopCoroutines(this, c => c == routine); }
        public void StopCoroutine(string methodName) { FrameLoop.StopCoroutines(this, c => c.m_methodName == methodName); }
        public void StopAllCoroutines() { FrameLoop.StopCoroutines(this, c => true); }

        public void Invoke(string methodName, float time) { FrameLoop.AddInvoke(this, methodName, time, -1f); }
        /// <summary>
        /// A repeatRate of zero or below makes the call fire once here; Unity throws a
        /// UnityException for a repeat rate that is not zero but is at most 0.00001.
        /// </summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) { FrameLoop.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { FrameLoop.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { FrameLoop.CancelInvoke(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
    }
}
