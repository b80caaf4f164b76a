// Stand-in for Behavior Designer's task model (BehaviorDesigner.Runtime.Tasks): tasks, composites, interrupts, attributes.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public enum TaskStatus { Inactive, Failure, Success, Running }

    /// <summary>Which conditional tasks of a composite are checked again while a task after them runs:
    /// Self (its own), LowerPriority (for the branches after it in its parent), Both.</summary>
    public enum AbortType { None, Self, LowerPriority, Both }

    /// <summary>A node of a tree. The owning BehaviorTree sets gameObject/transform/Owner, calls OnAwake once,
    /// then OnStart each time the task is entered, OnUpdate each tick while it runs, OnEnd when it finishes.</summary>
    public abstract class Task
    {
        protected GameObject gameObject;
        protected Transform transform;
        public Behavior Owner { get; private set; }

        internal bool m_running;
        internal TaskStatus m_lastStatus;

        public virtual void OnAwake() { }
        public virtual void OnStart() { }
        public virtual TaskStatus OnUpdate() { return TaskStatus.Success; }
        public virtual void OnEnd() { }
        public virtual void OnReset() { }

        internal void Bind(Behavior owner)
        {
            Owner = owner;
            gameObject = owner.gameObject;
            transform = owner.transform;
        }

        /// <summary>The task's own step for one tick (a leaf runs OnUpdate).</summary>
        internal virtual TaskStatus Execute() { return OnUpdate(); }

        /// <summary>Runs the task for one tick: starts it if it was not running, ends it when it stops running.</summary>
        internal TaskStatus Run()
        {
            if (!m_running)
            {
                m_running = true;
                OnStart();
            }
            TaskStatus status = Execute();
            m_lastStatus = status;
            if (status != TaskStatus.Running) Stop();
            return status;
        }

        /// <summary>Ends the task (and any running child) without a further update.</summary>
        internal virtual void Stop()
        {
            if (!m_running) return;
            m_running = false;
            OnEnd();
        }
    }

    public abstract class Action : Task { }

    public abstract class Conditional : Task { }

    public abstract class ParentTask : Task
    {
        public List<Task> Children = new List<Task>();

        internal override void Stop()
        {
            if (!m_running) return;
            for (int i = 0; i < Children.Count; i++) Children[i].Stop();
            base.Stop();
        }
    }

    public abstract class Composite : ParentTask
    {
        public AbortType abortType;
        protected int currentChildIndex;
        internal int m_lastIndex;

        public override void OnStart() { currentChildIndex = 0; m_lastIndex = 0; }

        /// <summary>A conditional evaluated again: true when it now answers differently.</summary>
        static bool Changed(Task t)
        {
            return t is Conditional && t.OnUpdate() != t.m_lastStatus;
        }

        /// <summary>Before a running child is resumed: checks the conditionals the aborts cover (this composite's
        /// earlier ones for Self, those of earlier sibling composites for LowerPriority). When one changed, the
        /// running child is stopped and the run goes back to that branch.</summary>
        void CheckAborts()
        {
            if (currentChildIndex >= Children.Count || !Children[currentChildIndex].m_running) return;
            for (int i = 0; i < currentChildIndex; i++)
            {
                Task child = Children[i];
                bool restart = false;
                if (abortType == AbortType.Self || abortType == AbortType.Both) restart = Changed(child);
                Composite c = child as Composite;
                if (!restart && c != null && (c.abortType == AbortType.LowerPriority || c.abortType == AbortType.Both))
                    for (int k = 0; k <= c.m_lastIndex && k < c.Children.Count && !restart; k++) restart = Changed(c.Children[k]);
                if (restart)
                {
                    Children[currentChildIndex].Stop();
                    currentChildIndex = i;
                    return;
                }
            }
        }

        /// <summary>Runs children from the current one; stops at the first whose status is Running or stopAt.</summary>
        protected TaskStatus RunChildren(TaskStatus stopAt, TaskStatus whenAllDone)
        {
            CheckAborts();
            while (currentChildIndex < Children.Count)
            {
                m_lastIndex = currentChildIndex;
                TaskStatus status = Children[currentChildIndex].Run();
                if (!Owner.m_active) return TaskStatus.Inactive;
                if (status == TaskStatus.Running || status == stopAt) return status;
                currentChildIndex++;
            }
            return whenAllDone;
        }
    }

    /// <summary>Runs its children in order until one fails; a running child is resumed on the next tick.</summary>
    public class Sequence : Composite
    {
        internal override TaskStatus Execute() { return RunChildren(TaskStatus.Failure, TaskStatus.Success); }
    }

    /// <summary>Runs its children in order until one succeeds; a running child is resumed on the next tick.</summary>
    public class Selector : Composite
    {
        internal override TaskStatus Execute() { return RunChildren(TaskStatus.Success, TaskStatus.Failure); }
    }

    /// <summary>Runs its one child; DoInterrupt stops the child and makes this task end with the given status.</summary>
    public class Interrupt : ParentTask
    {
        bool m_interrupted;
        TaskStatus m_interruptStatus;

        public override void OnStart() { m_interrupted = false; }

        public void DoInterrupt(TaskStatus status)
        {
            m_interrupted = true;
            m_interruptStatus = status;
            if (m_running)
                for (int i = 0; i < Children.Count; i++) Children[i].Stop();
        }

        internal override TaskStatus Execute()
        {
            if (m_interrupted) return m_interruptStatus;
            if (Children.Count == 0) return TaskStatus.Success;
            TaskStatus status = Children[0].Run();
            return m_interrupted ? m_interruptStatus : status;
        }
    }

    /// <summary>Runs the trees of other external behaviours in place of this task, one after another.</summary>
    public abstract class BehaviorReference : Action
    {
        public ExternalBehavior[] externalBehaviors;

        Task m_inner;

        public virtual ExternalBehavior[] GetExternalBehaviors() { return externalBehaviors; }

        internal override TaskStatus Execute()
        {
            if (m_inner == null)
            {
                Sequence seq = new Sequence();
                ExternalBehavior[] list = GetExternalBehaviors();
                if (list != null)
                    foreach (ExternalBehavior eb in list)
                        if (eb != null) seq.Children.Add(eb.CreateRoot());
                BehaviorTree.Prepare(seq, Owner);
                m_inner = seq;
            }
            return m_inner.Run();
        }

        internal override void Stop()
        {
            if (m_inner != null) m_inner.Stop();
            base.Stop();
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TaskDescriptionAttribute : Attribute
    {
        public readonly string Description;
        public TaskDescriptionAttribute(string description) { Description = description; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TaskIconAttribute : Attribute
    {
        public readonly string IconPath;
        public TaskIconAttribute(string iconPath) { IconPath = iconPath; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class HelpURLAttribute : Attribute
    {
        public readonly string URL;
        public HelpURLAttribute(string url) { URL = url; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public readonly string Tooltip;
        public TooltipAttribute(string tooltip) { Tooltip = tooltip; }
    }
}
