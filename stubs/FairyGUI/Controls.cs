// Stand-in for FairyGUI's component extensions: GButton, GProgressBar, GSlider, GLoader, GList, GScrollBar, ScrollPane.
using System.Collections.Generic;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public enum AlignType { Left, Center, Right }
    public enum VertAlignType { Top, Middle, Bottom }
    public enum ButtonMode { Common, Check, Radio }
    public enum ProgressTitleType { Percent, ValueAndMax, Value, Max }
    public enum ListLayoutType { SingleColumn, SingleRow, FlowHorizontal, FlowVertical, Pagination }
    public enum FillType { None, Scale, ScaleMatchHeight, ScaleMatchWidth, ScaleFree, ScaleNoBorder }

    public delegate void ListItemRenderer(int index, GObject item);
    public delegate string ListItemProvider(int index);

    public class GButton : GComponent
    {
        GObject _titleObject;
        GObject _iconObject;
        Controller _buttonController;
        string _title;
        string _icon;
        bool _selected;

        public ButtonMode mode;

        public GButton()
        {
            onClick.AddCapture(__click);
        }

        public EventListener onChanged { get { return GetListener("onChanged"); } }

        public string title
        {
            get { return _title; }
            set
            {
                _title = value;
                if (_titleObject != null)
                    _titleObject.text = value;
            }
        }
        public override string text { get { return title; } set { title = value; } }

        public override string icon
        {
            get { return _icon; }
            set
            {
                _icon = value;
                if (_iconObject != null)
                    _iconObject.icon = value;
            }
        }

        /// <summary>Only Check and Radio buttons keep a selected state; the "button" controller shows it (up/down).</summary>
        public bool selected
        {
            get { return _selected; }
            set
            {
                if (mode == ButtonMode.Common || _selected == value)
                    return;
                _selected = value;
                if (_buttonController != null)
                    _buttonController.selectedPage = _selected ? "down" : "up";
            }
        }

        void __click(EventContext context)
        {
            if (mode == ButtonMode.Check)
            {
                selected = !_selected;
                onChanged.Call();
            }
            else if (mode == ButtonMode.Radio && !_selected)
            {
                selected = true;
                onChanged.Call();
            }
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            _titleObject = GetChild("title");
            _iconObject = GetChild("icon");
            _buttonController = GetController("button");
            System.Enum.TryParse(xml.GetAttribute("mode", "Common"), true, out mode);
            if (_title != null && _titleObject != null)
                _titleObject.text = _title;
            else if (_titleObject != null)
                _title = _titleObject.text;
            if (xml.HasAttribute("title"))
                title = xml.GetAttribute("title");
        }

        internal override void Setup(XML xml)
        {
            base.Setup(xml);
            if (xml.HasAttribute("title"))
                title = xml.GetAttribute("title");
            selected = xml.GetAttributeBool("selected", _selected);
        }
    }

    public class GProgressBar : GComponent
    {
        double _min;
        double _max = 100;
        double _value;
        GObject _titleObject;
        GObject _barObject;
        float _barMaxWidth;

        public ProgressTitleType titleType;

        public double min { get { return _min; } set { if (_min != value) { _min = value; Update(_value); } } }
        public double max { get { return _max; } set { if (_max != value) { _max = value; Update(_value); } } }
        public double value { get { return _value; } set { if (_value != value) { _value = value; Update(_value); } } }

        /// <summary>Shows a value: the "title" child gets the text for titleType, the "bar" child the filled width.</summary>
        public void Update(double newValue)
        {
            float percent = Mathf.Clamp01((float)((newValue - _min) / (_max - _min)));
            if (_titleObject != null)
            {
                switch (titleType)
                {
                    case ProgressTitleType.Percent: _titleObject.text = Mathf.FloorToInt(percent * 100) + "%"; break;
                    case ProgressTitleType.ValueAndMax: _titleObject.text = Mathf.FloorToInt((float)newValue) + "/" + Mathf.FloorToInt((float)_max); break;
                    case ProgressTitleType.Value: _titleObject.text = "" + Mathf.FloorToInt((float)newValue); break;
                    case ProgressTitleType.Max: _titleObject.text = "" + Mathf.FloorToInt((float)_max); break;
                }
            }
            if (_barObject != null)
                _barObject.width = Mathf.Round(_barMaxWidth * percent);
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            _titleObject = GetChild("title");
            _barObject = GetChild("bar");
            if (_barObject != null)
                _barMaxWidth = _barObject.width;
            System.Enum.TryParse(xml.GetAttribute("titleType", "Percent"), true, out titleType);
            ReadValues(xml);
        }

        internal override void Setup(XML xml)
        {
            base.Setup(xml);
            ReadValues(xml);
        }

        void ReadValues(XML xml)
        {
            _min = xml.GetAttributeFloat("min", (float)_min);
            _max = xml.GetAttributeFloat("max", (float)_max);
            _value = xml.GetAttributeFloat("value", (float)_value);
            Update(_value);
        }
    }

    public class GSlider : GComponent
    {
        double _min;
        double _max = 100;
        double _value;
        GObject _titleObject;

        public bool wholeNumbers;

        public EventListener onChanged { get { return GetListener("onChanged"); } }

        public double min { get { return _min; } set { _min = value; UpdateTitle(); } }
        public double max { get { return _max; } set { _max = value; UpdateTitle(); } }
        public double value
        {
            get { return _value; }
            set { _value = wholeNumbers ? System.Math.Round(value) : value; UpdateTitle(); }
        }

        void UpdateTitle()
        {
            if (_titleObject != null)
                _titleObject.text = Mathf.FloorToInt((float)((_value - _min) / (_max - _min) * 100)) + "%";
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            _titleObject = GetChild("title");
            UpdateTitle();
        }

        internal override void Setup(XML xml)
        {
            base.Setup(xml);
            _max = xml.GetAttributeFloat("max", (float)_max);
            value = xml.GetAttributeFloat("value", (float)_value);
        }
    }

    /// <summary>
    /// Shows an image or component from a package ("ui://" url) or an external texture (any other url,
    /// loaded by LoadExternal, which extensions override; FreeExternal gives it back).
    /// </summary>
    public class GLoader : GObject
    {
        string _url;
        DisplayObject _content;
        GComponent _content2;
        PackageItem _contentItem;
        NTexture _externalTexture;

        public AlignType align;
        public bool autoSize;

        protected override void CreateDisplayObject()
        {
            Container container = new Container();
            _content = new DisplayObject();
            container.AddChild(_content);
            displayObject = container;
        }

        public string url
        {
            get { return _url; }
            set
            {
                if (_url == value)
                    return;
                ClearContent();
                _url = value;
                LoadContent();
            }
        }

        public override string icon { get { return _url; } set { url = value; } }

        public NTexture texture
        {
            get { return _content.graphics.texture; }
            set
            {
                url = null;
                _content.graphics.texture = value;
                if (value != null)
                    _content.SetSize(value.width, value.height);
            }
        }

        public GComponent component { get { return _content2; } }
        public Color color { get { return _content.graphics.color; } set { _content.graphics.color = value; } }

        protected void LoadContent()
        {
            ClearContent();
            if (string.IsNullOrEmpty(_url))
                return;
            if (_url.StartsWith("ui://"))
                LoadFromPackage(_url);
            else
                LoadExternal();
        }

        protected virtual void LoadFromPackage(string itemURL)
        {
            _contentItem = UIPackage.GetItemByURL(itemURL);
            if (_contentItem == null)
            {
                SetErrorState();
                return;
            }
            if (_contentItem.type == PackageItemType.Image || _contentItem.type == PackageItemType.MovieClip)
            {
                NTexture tex = _contentItem.owner.GetItemTexture(_contentItem);
                _content.graphics.texture = tex;
                _content.SetSize(_contentItem.width, _contentItem.height);
                if (autoSize)
                    SetSize(_contentItem.width, _contentItem.height);
            }
            else if (_contentItem.type == PackageItemType.Component)
            {
                GObject obj = _contentItem.owner.CreateObject(_contentItem);
                if (obj is GComponent)
                {
                    _content2 = (GComponent)obj;
                    ((Container)displayObject).AddChild(obj.displayObject);
                    if (autoSize)
                        SetSize(obj.width, obj.height);
                }
                else
                {
                    obj.Dispose();
                    SetErrorState();
                }
            }
            else
                SetErrorState();
        }

        /// <summary>Loads the url as a Texture from Resources.</summary>
        protected virtual void LoadExternal()
        {
            Texture tex = Resources.Load<Texture>(_url);
            if (tex != null)
            {
                NTexture ntex = new NTexture(tex);
                ntex.destroyMethod = DestroyMethod.Unload;
                onExternalLoadSuccess(ntex);
            }
            else
                onExternalLoadFailed();
        }

        protected virtual void FreeExternal(NTexture texture)
        {
            texture.Dispose();
        }

        protected void onExternalLoadSuccess(NTexture texture)
        {
            _externalTexture = texture;
            _content.graphics.texture = texture;
            _content.SetSize(texture.width, texture.height);
            if (autoSize)
                SetSize(texture.width, texture.height);
        }

        protected void onExternalLoadFailed()
        {
            SetErrorState();
        }

        /// <summary>The error sign is art; without rendering a failed load just leaves the loader empty.</summary>
        void SetErrorState() { }

        void ClearContent()
        {
            if (_externalTexture != null)
            {
                NTexture tex = _externalTexture;
                _externalTexture = null;
                FreeExternal(tex);
            }
            _content.graphics.texture = null;
            if (_content2 != null)
            {
                _content2.Dispose();
                _content2 = null;
            }
            _contentItem = null;
        }

        internal override void Setup(XML xml)
        {
            base.Setup(xml);
            autoSize = xml.GetAttributeBool("autoSize", autoSize);
            if (xml.HasAttribute("url"))
                url = xml.GetAttribute("url");
        }

        public override void Dispose()
        {
            if (isDisposed)
                return;
            ClearContent();
            base.Dispose();
        }
    }

    /// <summary>Keeps created objects by url so lists can reuse them.</summary>
    public class GObjectPool
    {
        public delegate void InitCallbackDelegate(GObject obj);

        Dictionary<string, Queue<GObject>> _pool = new Dictionary<string, Queue<GObject>>();
        Transform _manager;

        /// <summary>Runs for each object the pool creates.</summary>
        public InitCallbackDelegate initCallback;

        public GObjectPool(Transform manager) { _manager = manager; }

        public int count
        {
            get
            {
                int n = 0;
                foreach (Queue<GObject> q in _pool.Values)
                    n += q.Count;
                return n;
            }
        }

        public void Clear()
        {
            foreach (Queue<GObject> q in _pool.Values)
                foreach (GObject obj in q)
                    obj.Dispose();
            _pool.Clear();
        }

        public GObject GetObject(string url)
        {
            url = UIPackage.NormalizeURL(url);
            if (url == null)
                return null;
            Queue<GObject> q;
            if (_pool.TryGetValue(url, out q) && q.Count > 0)
                return q.Dequeue();
            GObject obj = UIPackage.CreateObjectFromURL(url);
            if (obj != null && initCallback != null)
                initCallback(obj);
            return obj;
        }
    }

    /// <summary>A list of items made from defaultItem (or itemProvider's urls), laid out in a column or a row.</summary>
    public class GList : GComponent
    {
        GObjectPool _pool = new GObjectPool(null);
        int _selectedIndex = -1;

        public string defaultItem;
        public ListLayoutType layout;
        public int lineGap;
        public int columnGap;

        public EventListener onClickItem { get { return GetListener("onClickItem"); } }

        public int selectedIndex
        {
            get { return _selectedIndex; }
            set { _selectedIndex = value >= 0 && value < numChildren ? value : -1; }
        }

        public override GObject AddChildAt(GObject child, int index)
        {
            base.AddChildAt(child, index);
            child.onClick.Add(__clickItem);
            ArrangeItems();
            return child;
        }

        public override GObject RemoveChildAt(int index, bool dispose)
        {
            GObject child = base.RemoveChildAt(index, dispose);
            child.onClick.Remove(__clickItem);
            ArrangeItems();
            return child;
        }

        void ArrangeItems()
        {
            float pos = 0;
            for (int i = 0; i < numChildren; i++)
            {
                GObject child = GetChildAt(i);
                if (layout == ListLayoutType.SingleRow)
                {
                    child.SetXY(pos, 0);
                    pos += child.width + columnGap;
                }
                else
                {
                    child.SetXY(0, pos);
                    pos += child.height + lineGap;
                }
            }
        }

        void __clickItem(EventContext context)
        {
            GObject item = context.sender as GObject;
            _selectedIndex = GetChildIndex(item);
            onClickItem.Call(item);
        }

        internal override void Setup(XML xml)
        {
            base.Setup(xml);
            defaultItem = xml.GetAttribute("defaultItem", defaultItem);
            System.Enum.TryParse(xml.GetAttribute("layout", layout.ToString()), true, out layout);
            lineGap = xml.GetAttributeInt("lineGap", lineGap);
            columnGap = xml.GetAttributeInt("colGap", columnGap);
        }

        public override void Dispose()
        {
            _pool.Clear();
            base.Dispose();
        }
    }

    public class ScrollPane : EventDispatcher
    {
        float _percX;
        float _percY;

        public ScrollPane(GComponent owner) { this.owner = owner; }

        public GComponent owner { get; private set; }
        public GScrollBar vtScrollBar;
        public GScrollBar hzScrollBar;
        public float contentWidth;
        public float contentHeight;
        public float viewWidth { get { return owner.width; } }
        public float viewHeight { get { return owner.height; } }

        public float posX { get { return _percX * Mathf.Max(0, contentWidth - viewWidth); } }
        public float posY { get { return _percY * Mathf.Max(0, contentHeight - viewHeight); } }
    }

    /// <summary>A scroll bar: its "grip" is sized by displayPerc and placed along "bar" by scrollPerc.</summary>
    public class GScrollBar : GComponent
    {
        GObject _grip;
        GObject _bar;
        GObject _arrowButton1;
        GObject _arrowButton2;
        ScrollPane _target;
        bool _vertical;
        float _scrollPerc;

        public void SetScrollPane(ScrollPane target, bool vertical)
        {
            _target = target;
            _vertical = vertical;
            if (vertical)
                target.vtScrollBar = this;
            else
                target.hzScrollBar = this;
        }

        public ScrollPane target { get { return _target; } }

        public float displayPerc
        {
            set
            {
                if (_grip == null || _bar == null)
                    return;
                if (_vertical)
                    _grip.height = Mathf.Max(Mathf.FloorToInt(value * _bar.height), 0);
                else
                    _grip.width = Mathf.Max(Mathf.FloorToInt(value * _bar.width), 0);
                _grip.visible = value != 0 && value != 1;
                PlaceGrip();
            }
        }

        public float scrollPerc
        {
            set
            {
                _scrollPerc = value;
                PlaceGrip();
            }
        }

        /// <summary>The length the arrow buttons take up.</summary>
        public float minSize
        {
            get
            {
                float size = 0;
                if (_arrowButton1 != null) size += _vertical ? _arrowButton1.height : _arrowButton1.width;
                if (_arrowButton2 != null) size += _vertical ? _arrowButton2.height : _arrowButton2.width;
                return size;
            }
        }

        void PlaceGrip()
        {
            if (_grip == null || _bar == null)
                return;
            if (_vertical)
                _grip.y = Mathf.Round(_bar.y + (_bar.height - _grip.height) * _scrollPerc);
            else
                _grip.x = Mathf.Round(_bar.x + (_bar.width - _grip.width) * _scrollPerc);
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            _grip = GetChild("grip");
            _bar = GetChild("bar");
            _arrowButton1 = GetChild("arrow1");
            _arrowButton2 = GetChild("arrow2");
        }
    }
}
