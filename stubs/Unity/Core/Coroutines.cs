// Stand-in for Unity's coroutine and yield instruction types (Coroutine, WaitFor*, AsyncOperation, ...).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_root;
        internal string m_methodName;
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal object m_wait;
        internal float m_resumeAt;
        internal long m_suspendedTick;
        internal bool m_done;
        internal List<Coroutine> m_waiters;

        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float m_WaitUntil = -1f;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }

        public override bool keepWaiting
        {
            get
            {
                if (m_WaitUntil < 0f) m_WaitUntil = Time.realtimeSinceStartup + waitTime;
                bool wait = Time.realtimeSinceStartup < m_WaitUntil;
                if (!wait) m_WaitUntil = -1f;
                return wait;
            }
        }

        public override void Reset() { m_WaitUntil = -1f; }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return !m_Predicate(); } }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitWhile(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting { get { return m_Predicate(); } }
    }

    /// <summary>
    /// A background operation. The frame loop ticks it once per frame (Tick) until it reports done.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_isDone;
        internal float m_progress;
        /// <summary>
        /// Nothing in this class sets this callback and no completed event is exposed, so Complete
        /// never has one to invoke here, whereas Unity raises a public completed event.
        /// </summary>
        Action<AsyncOperation> m_completed;

        public bool isDone { get { return m_isDone; } }
        public float progress { get { return m_progress; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; } = true;

        /// <summary>Advances the operation one frame; returns true once it is finished.</summary>
        internal virtual bool Tick() { Complete(); return true; }

        internal void Complete()
        {
            if (m_isDone) return;
            m_progress = 1f;
            m_isDone = true;
            Action<AsyncOperation> cb = m_completed;
            m_completed = null;
            if (cb != null)
            {
                try { cb(this); } catch (Exception e) { Debug.LogException(e); }
            }
        }

        /// <summary>
        /// An operation is only ticked once Begin has added it to the frame loop, and the base Tick
        /// finishes it on its first tick.
        /// </summary>
        internal void Begin() { FrameLoop.AddOperation(this); }
    }
}
