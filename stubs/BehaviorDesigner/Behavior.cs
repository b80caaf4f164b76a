// Stand-in for Behavior Designer's runtime (BehaviorDesigner.Runtime): Behavior/BehaviorTree components, external tree assets, BehaviorManager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public enum UpdateIntervalType { EveryFrame, SpecifySeconds, Manual }

    /// <summary>A tree asset. Its file (a Resources asset, e.g. BehaviorTreeAssets/X.asset) is JSON: one node
    /// {"type": "Sequence"|"Selector"|"Interrupt"|task class name, "children": [nodes], other keys = task fields}.</summary>
    public abstract class ExternalBehavior : UnityEngine.Object
    {
        string m_source;

        /// <summary>The JSON text of the tree; read from the asset file named like this object when not set.</summary>
        public string Source
        {
            get { if (m_source == null) m_source = ReadAssetFile(name); return m_source; }
            set { m_source = value; }
        }

        static string ReadAssetFile(string assetName)
        {
            string root = Path.Combine(Application.dataPath, "Resources");
            if (string.IsNullOrEmpty(assetName) || !Directory.Exists(root)) return "";
            string[] files = Directory.GetFiles(root, assetName + ".asset", SearchOption.AllDirectories);
            return files.Length > 0 ? File.ReadAllText(files[0]) : "";
        }

        /// <summary>A fresh set of task objects for one behaviour; null for an empty asset.</summary>
        internal Task CreateRoot()
        {
            string json = Source;
            if (string.IsNullOrWhiteSpace(json)) return null;
            using (JsonDocument doc = JsonDocument.Parse(json))
                return CreateTask(doc.RootElement);
        }

        static readonly Dictionary<string, Type> s_taskTypes = new Dictionary<string, Type>();

        static Type FindTaskType(string typeName)
        {
            lock (s_taskTypes)
            {
                if (s_taskTypes.Count == 0)
                    foreach (Type t in typeof(Task).Assembly.GetTypes())
                        if (typeof(Task).IsAssignableFrom(t) && !t.IsAbstract)
                        {
                            s_taskTypes[t.FullName] = t;
                            if (!s_taskTypes.ContainsKey(t.Name)) s_taskTypes[t.Name] = t;
                        }
                Type found;
                if (!s_taskTypes.TryGetValue(typeName, out found)) throw new InvalidDataException("behavior tree: unknown task type " + typeName);
                return found;
            }
        }

        static Task CreateTask(JsonElement node)
        {
            Task task = (Task)Activator.CreateInstance(FindTaskType(node.GetProperty("type").GetString()));
            foreach (JsonProperty p in node.EnumerateObject())
            {
                if (p.Name == "type") continue;
                if (p.Name == "children")
                {
                    ParentTask parent = task as ParentTask;
                    if (parent == null) throw new InvalidDataException("behavior tree: " + task.GetType().Name + " takes no children");
                    foreach (JsonElement child in p.Value.EnumerateArray()) parent.Children.Add(CreateTask(child));
                    continue;
                }
                FieldInfo field = task.GetType().GetField(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field == null) throw new InvalidDataException("behavior tree: " + task.GetType().Name + " has no field " + p.Name);
                field.SetValue(task, FieldValue(p.Value, field.FieldType));
            }
            return task;
        }

        static object FieldValue(JsonElement v, Type type)
        {
            if (type.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(type, v.GetString()) : Enum.ToObject(type, v.GetInt32());
            if (typeof(SharedVariable).IsAssignableFrom(type))
            {
                SharedVariable shared = (SharedVariable)Activator.CreateInstance(type);
                Type valueType = type.GetProperty("Value").PropertyType;
                shared.SetValue(FieldValue(v, valueType));
                return shared;
            }
            if (type.IsArray)
            {
                List<object> items = new List<object>();
                foreach (JsonElement e in v.EnumerateArray()) items.Add(FieldValue(e, type.GetElementType()));
                Array arr = Array.CreateInstance(type.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++) arr.SetValue(items[i], i);
                return arr;
            }
            if (typeof(UnityEngine.Object).IsAssignableFrom(type)) return Resources.Load(v.GetString(), type);
            return JsonSerializer.Deserialize(v.GetRawText(), type);
        }
    }

    public class ExternalBehaviorTree : ExternalBehavior
    {
        /// <summary>The slot this tree takes in a unit's tree array (set by the game when it loads the asset).</summary>
        public int BehaviorTreeType;
        public string BehaviorTreeName;
    }

    /// <summary>A component running one tree: its ExternalBehavior's tasks, instantiated for this GameObject.</summary>
    public abstract class Behavior : MonoBehaviour
    {
        ExternalBehavior m_external;
        Task m_root;
        internal bool m_active;

        public string BehaviorName { get; set; }
        public bool StartWhenEnabled { get; set; } = true;
        public bool RestartWhenComplete { get; set; }
        public TaskStatus ExecutionStatus { get; private set; }

        public ExternalBehavior ExternalBehavior
        {
            get { return m_external; }
            set
            {
                bool wasActive = m_active;
                if (wasActive) DisableBehavior();
                m_external = value;
                m_root = null;
                if (wasActive) EnableBehavior();
            }
        }

        protected virtual void Awake() { BehaviorManager.Create(); }

        protected virtual void Start() { if (StartWhenEnabled) EnableBehavior(); }

        protected virtual void OnDestroy() { if (BehaviorManager.instance) BehaviorManager.instance.DisableBehavior(this); }

        /// <summary>Starts (or restarts) the tree from its root; each task gets OnAwake here.</summary>
        public void EnableBehavior()
        {
            if (m_active) return;
            if (m_root == null && m_external != null) m_root = m_external.CreateRoot();
            if (m_root == null) return;
            BehaviorTree.Prepare(m_root, this);
            ExecutionStatus = TaskStatus.Running;
            m_active = true;
            BehaviorManager.Create().Add(this);
        }

        public void DisableBehavior()
        {
            if (BehaviorManager.instance) BehaviorManager.instance.DisableBehavior(this);
            else Deactivate(TaskStatus.Inactive);
        }

        internal void Deactivate(TaskStatus status)
        {
            if (!m_active) return;
            m_active = false;
            ExecutionStatus = status;
            if (m_root != null) m_root.Stop();
        }

        /// <summary>One pass from the root (resuming running tasks). When the root finishes the tree restarts
        /// on the next tick if RestartWhenComplete, else it is disabled.</summary>
        internal void TickTree()
        {
            if (!m_active || m_root == null) return;
            TaskStatus status = m_root.Run();
            if (status == TaskStatus.Running || !m_active) return;
            ExecutionStatus = status;
            if (!RestartWhenComplete && BehaviorManager.instance) BehaviorManager.instance.DisableBehavior(this);
            else ExecutionStatus = TaskStatus.Running;
        }
    }

    public class BehaviorTree : Behavior
    {
        /// <summary>Binds every task of a (sub)tree to its behaviour and calls OnAwake on each.</summary>
        internal static void Prepare(Task task, Behavior owner)
        {
            task.Bind(owner);
            task.OnAwake();
            ParentTask parent = task as ParentTask;
            if (parent != null)
                foreach (Task child in parent.Children) Prepare(child, owner);
        }
    }

    /// <summary>Ticks the enabled behaviours: every frame, every UpdateIntervalSeconds, or only on Tick() (Manual).</summary>
    public class BehaviorManager : MonoBehaviour
    {
        public class BehaviorTree
        {
            public Behavior behavior;
        }

        public static BehaviorManager instance;

        public UpdateIntervalType UpdateInterval { get; set; }
        public float UpdateIntervalSeconds { get; set; }

        readonly List<BehaviorTree> m_trees = new List<BehaviorTree>();
        float m_lastTick;

        /// <summary>The enabled behaviours at the time of the call (a copy, so they can be disabled while walking it).</summary>
        public List<BehaviorTree> BehaviorTrees { get { return new List<BehaviorTree>(m_trees); } }

        internal static BehaviorManager Create()
        {
            if (!instance) instance = new GameObject("Behavior Manager").AddComponent<BehaviorManager>();
            return instance;
        }

        void Awake() { instance = this; }

        void OnDestroy() { if (instance == this) instance = null; }

        void Update()
        {
            if (UpdateInterval == UpdateIntervalType.EveryFrame) Tick();
            else if (UpdateInterval == UpdateIntervalType.SpecifySeconds && Time.time - m_lastTick >= UpdateIntervalSeconds)
            {
                m_lastTick = Time.time;
                Tick();
            }
        }

        internal void Add(Behavior behavior)
        {
            if (IndexOf(behavior) < 0) m_trees.Add(new BehaviorTree { behavior = behavior });
        }

        int IndexOf(Behavior behavior)
        {
            for (int i = 0; i < m_trees.Count; i++)
                if (ReferenceEquals(m_trees[i].behavior, behavior)) return i;
            return -1;
        }

        public void EnableBehavior(Behavior behavior) { behavior.EnableBehavior(); }

        public bool IsBehaviorEnabled(Behavior behavior) { return !ReferenceEquals(behavior, null) && behavior.m_active && IndexOf(behavior) >= 0; }

        public void DisableBehavior(Behavior behavior) { DisableBehavior(behavior, false); }

        /// <summary>Stops the tree's running tasks and takes it off the list; enabling it again starts it from the root.</summary>
        public void DisableBehavior(Behavior behavior, bool paused)
        {
            if (ReferenceEquals(behavior, null)) return;
            int i = IndexOf(behavior);
            if (i >= 0) m_trees.RemoveAt(i);
            behavior.Deactivate(TaskStatus.Inactive);
        }

        /// <summary>One tick of every enabled tree (those enabled during the tick start on the next).</summary>
        public void Tick()
        {
            BehaviorTree[] trees = m_trees.ToArray();
            foreach (BehaviorTree t in trees)
            {
                if (!t.behavior || !t.behavior.m_active) continue;
                t.behavior.TickTree();
            }
        }

        public void Tick(Behavior behavior)
        {
            if (behavior && behavior.m_active) behavior.TickTree();
        }
    }
}
