// Stand-in for FairyGUI's GComponent (children, controllers, transitions) and its description-driven construction.
using System.Collections.Generic;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public class GComponent : GObject
    {
        List<GObject> _children;
        List<Controller> _controllers;
        List<Transition> _transitions;

        public Container container { get; private set; }
        public ScrollPane scrollPane { get; private set; }

        protected override void CreateDisplayObject()
        {
            container = new Container();
            container.opaque = true;
            displayObject = container;
            _children = new List<GObject>();
            _controllers = new List<Controller>();
            _transitions = new List<Transition>();
        }

        public bool opaque { get { return container.opaque; } set { container.opaque = value; } }
        public int numChildren { get { return _children.Count; } }

        public GObject AddChild(GObject child) { return AddChildAt(child, _children.Count); }

        public virtual GObject AddChildAt(GObject child, int index)
        {
            if (child.parent == this)
            {
                SetChildIndex(child, index);
                return child;
            }
            child.RemoveFromParent();
            // An index past the end is clamped to the end here, while FairyGUI throws for an
            // invalid child index. A negative index still throws, from List.Insert.
            if (index > _children.Count)
                index = _children.Count;
            _children.Insert(index, child);
            child.SetParent(this);
            container.AddChildAt(child.displayObject, index);
            return child;
        }

        public GObject RemoveChild(GObject child) { return RemoveChild(child, false); }
        public GObject RemoveChild(GObject child, bool dispose)
        {
            int index = _children.IndexOf(child);
            if (index >= 0)
                RemoveChildAt(index, dispose);
            return child;
        }

        public GObject RemoveChildAt(int index) { return RemoveChildAt(index, false); }
        public virtual GObject RemoveChildAt(int index, bool dispose)
        {
            GObject child = _children[index];
            _children.RemoveAt(index);
            child.SetParent(null);
            container.RemoveChild(child.displayObject);
            if (dispose)
                child.Dispose();
            return child;
        }

        public GObject GetChildAt(int index) { return _children[index]; }

        public GObject GetChild(string name)
        {
            foreach (GObject child in _children)
                if (child.name == name)
                    return child;
            return null;
        }

        public int GetChildIndex(GObject child) { return _children.IndexOf(child); }

        public void SetChildIndex(GObject child, int index)
        {
            int old = _children.IndexOf(child);
            // A child that is not in this component is silently ignored here, whereas FairyGUI
            // throws an ArgumentException for it.
            if (old < 0)
                return;
            if (index >= _children.Count)
                index = _children.Count - 1;
            if (old == index)
                return;
            _children.RemoveAt(old);
            _children.Insert(index, child);
            container.SetChildIndex(child.displayObject, index);
        }

        public void AddController(Controller controller)
        {
            _controllers.Add(controller);
            controller.parent = this;
        }

        public Controller GetController(string name)
        {
            foreach (Controller c in _controllers)
                if (c.name == name)
                    return c;
            return null;
        }

        public Transition GetTransition(string name)
        {
            foreach (Transition t in _transitions)
                if (t.name == name)
                    return t;
            return null;
        }

        /// <summary>
        /// Builds size, controllers, children (with their relations) and transitions from a
        /// component description, then lets the class read its own part through ConstructFromXML.
        /// </summary>
        internal void ConstructTree(XML xml, UIPackage pkg)
        {
            SetSize(xml.GetAttributeFloat("width", width), xml.GetAttributeFloat("height", height));
            opaque = xml.GetAttributeBool("opaque", true);
            foreach (XML cxml in xml.Elements("controller"))
            {
                Controller controller = new Controller();
                AddController(controller);
                controller.Setup(cxml);
            }
            XML displayList = xml.GetNode("displayList");
            if (displayList != null)
            {
                List<KeyValuePair<GObject, XML>> built = new List<KeyValuePair<GObject, XML>>();
                foreach (XML cxml in displayList.elements)
                {
                    GObject child = pkg.BuildObject(cxml);
                    if (child == null)
                        continue;
                    AddChild(child);
                    built.Add(new KeyValuePair<GObject, XML>(child, cxml));
                }
                foreach (KeyValuePair<GObject, XML> pair in built)
                {
                    foreach (XML rxml in pair.Value.Elements("relation"))
                    {
                        string target = rxml.GetAttribute("target", string.Empty);
                        GObject targetObj = target.Length == 0 ? this : GetChild(target);
                        if (targetObj == null)
                            continue;
                        foreach (string t in rxml.GetAttribute("types", string.Empty).Split(','))
                        {
                            RelationType type;
                            if (System.Enum.TryParse(t.Trim(), true, out type))
                                pair.Key.AddRelation(targetObj, type, rxml.GetAttributeBool("percent"));
                        }
                    }
                }
            }
            if (xml.GetAttribute("overflow") == "scroll")
                scrollPane = new ScrollPane(this);
            foreach (XML txml in xml.Elements("transition"))
            {
                Transition transition = new Transition(this);
                transition.Setup(txml);
                _transitions.Add(transition);
            }
            ConstructFromXML(xml);
        }

        /// <summary>Called once the children exist; extensions override it to find their parts.</summary>
        public virtual void ConstructFromXML(XML xml) { }

        public override void Dispose()
        {
            if (isDisposed)
                return;
            foreach (Transition t in _transitions)
                t.Stop(false, false);
            for (int i = _children.Count - 1; i >= 0; i--)
            {
                GObject child = _children[i];
                child.SetParent(null);
                child.Dispose();
            }
            _children.Clear();
            base.Dispose();
        }
    }

    public class Controller : EventDispatcher
    {
        List<string> _pageNames = new List<string>();
        int _selectedIndex = -1;

        public string name = string.Empty;
        public GComponent parent;

        public EventListener onChanged { get { return GetListener("onChanged"); } }

        internal void Setup(XML xml)
        {
            name = xml.GetAttribute("name", string.Empty);
            string pages = xml.GetAttribute("pages");
            if (!string.IsNullOrEmpty(pages))
                _pageNames.AddRange(pages.Split(','));
            _selectedIndex = _pageNames.Count > 0 ? Mathf.Clamp(xml.GetAttributeInt("selected", 0), 0, _pageNames.Count - 1) : -1;
        }

        /// <summary>Setting it fires onChanged when the index changes; out-of-range values throw.</summary>
        public int selectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (_selectedIndex == value)
                    return;
                if (value > _pageNames.Count - 1)
                    throw new System.IndexOutOfRangeException("" + value);
                // Only the index changes and onChanged fires. Unlike in FairyGUI, the parent
                // component does not apply the new page to its children's gears, so changing the
                // page leaves the children as they were.
                _selectedIndex = value;
                onChanged.Call();
            }
        }

        /// <summary>Like selectedIndex but without the onChanged event.</summary>
        public void SetSelectedIndex(int value)
        {
            if (_selectedIndex == value)
                return;
            if (value > _pageNames.Count - 1)
                throw new System.IndexOutOfRangeException("" + value);
            _selectedIndex = value;
        }

        public string selectedPage
        {
            get { return _selectedIndex >= 0 && _selectedIndex < _pageNames.Count ? _pageNames[_selectedIndex] : null; }
            set { int i = _pageNames.IndexOf(value); if (i >= 0) selectedIndex = i; }
        }
    }

    public delegate void PlayCompleteCallback();
    public delegate void TransitionHook();

    /// <summary>A named animation of a component. Without rendering, playing it only takes its time and then completes.</summary>
    public class Transition
    {
        PlayCompleteCallback _onComplete;
        bool _playing;
        float _totalTime;

        public string name;
        public float duration;
        public float timeScale = 1;

        public Transition(GComponent owner) { this.owner = owner; }

        public GComponent owner { get; private set; }
        public bool playing { get { return _playing; } }

        internal void Setup(XML xml)
        {
            name = xml.GetAttribute("name", string.Empty);
            duration = xml.GetAttributeFloat("duration", 0);
        }

        public void Play() { Play(1, 0, null); }
        public void Play(PlayCompleteCallback onComplete) { Play(1, 0, onComplete); }
        /// <summary>times &lt; 0 plays forever (until Stop).</summary>
        public void Play(int times, float delay, PlayCompleteCallback onComplete)
        {
            Stop(true, true);
            _playing = true;
            _onComplete = onComplete;
            if (times < 0)
                return;
            _totalTime = (delay + duration * times) / (timeScale > 0 ? timeScale : 1);
            Timers.inst.Add(_totalTime, 1, OnComplete);
        }

        void OnComplete(object param)
        {
            _playing = false;
            PlayCompleteCallback callback = _onComplete;
            _onComplete = null;
            if (callback != null)
                callback();
        }

        public void Stop() { Stop(true, false); }
        /// <summary>
        /// setToComplete is ignored in this stub, since nothing is animated and there are no end
        /// values to jump to. When it is true, FairyGUI sets the animated properties to their final
        /// values.
        /// </summary>
        public void Stop(bool setToComplete, bool processCallback)
        {
            if (!_playing)
                return;
            Timers.inst.Remove(OnComplete);
            _playing = false;
            PlayCompleteCallback callback = _onComplete;
            _onComplete = null;
            if (processCallback && callback != null)
                callback();
        }
    }
}
