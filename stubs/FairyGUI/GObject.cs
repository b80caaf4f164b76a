// Stand-in for FairyGUI's GObject: the base of every UI object (geometry, events, relations, casts).
using System;
using System.Collections.Generic;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public class GObject : EventDispatcher
    {
        static uint _gInstanceCounter;

        public string id;
        public string name;
        public object data;
        public PackageItem packageItem;
        public GGroup group;
        public int sortingOrder;

        GComponent _parent;
        bool _disposed;
        bool _pivotAsAnchor;
        internal List<Relations> _relationDependents;

        public GObject()
        {
            id = "_n" + (++_gInstanceCounter);
            name = string.Empty;
            CreateDisplayObject();
            displayObject.gOwner = this;
            relations = new Relations(this);
        }

        protected virtual void CreateDisplayObject() { displayObject = new DisplayObject(); }

        public DisplayObject displayObject { get; protected set; }
        public Relations relations { get; private set; }
        public GComponent parent { get { return _parent; } }
        internal void SetParent(GComponent value) { _parent = value; }
        internal override EventDispatcher bubbleParent { get { return _parent; } }

        public GRoot root
        {
            get
            {
                GObject p = this;
                while (p._parent != null)
                    p = p._parent;
                return p as GRoot ?? GRoot.inst;
            }
        }
        public bool isDisposed { get { return _disposed; } }

        public EventListener onClick { get { return GetListener("onClick"); } }
        public EventListener onRightClick { get { return GetListener("onRightClick"); } }
        public EventListener onTouchBegin { get { return GetListener("onTouchBegin"); } }
        public EventListener onTouchMove { get { return GetListener("onTouchMove"); } }
        public EventListener onTouchEnd { get { return GetListener("onTouchEnd"); } }
        public EventListener onRollOver { get { return GetListener("onRollOver"); } }
        public EventListener onRollOut { get { return GetListener("onRollOut"); } }
        public EventListener onAddedToStage { get { return GetListener("onAddedToStage"); } }
        public EventListener onRemovedFromStage { get { return GetListener("onRemovedFromStage"); } }
        public EventListener onKeyDown { get { return GetListener("onKeyDown"); } }
        public EventListener onClickLink { get { return GetListener("onClickLink"); } }
        public EventListener onPositionChanged { get { return GetListener("onPositionChanged"); } }
        public EventListener onSizeChanged { get { return GetListener("onSizeChanged"); } }

        public float x { get { return displayObject.x; } set { SetXY(value, y); } }
        public float y { get { return displayObject.y; } set { SetXY(x, value); } }
        public Vector2 xy { get { return new Vector2(x, y); } set { SetXY(value.x, value.y); } }
        public Vector3 position { get { return new Vector3(x, y, displayObject.z); } set { SetXY(value.x, value.y); displayObject.z = value.z; } }

        public void SetXY(float xv, float yv)
        {
            float dx = xv - x, dy = yv - y;
            if (dx == 0 && dy == 0)
                return;
            displayObject.SetXY(xv, yv);
            if (_relationDependents != null)
                foreach (Relations dependent in _relationDependents.ToArray())
                    dependent.OnTargetXYChanged(this, dx, dy);
            DispatchEvent("onPositionChanged");
        }

        public float width { get { return displayObject.width; } set { SetSize(value, height); } }
        public float height { get { return displayObject.height; } set { SetSize(width, value); } }
        public Vector2 size { get { return new Vector2(width, height); } set { SetSize(value.x, value.y); } }

        public void SetSize(float wv, float hv) { SetSize(wv, hv, false); }
        public virtual void SetSize(float wv, float hv, bool ignorePivot)
        {
            float dw = wv - width, dh = hv - height;
            if (dw == 0 && dh == 0)
                return;
            displayObject.SetSize(wv, hv);
            if (_pivotAsAnchor && !ignorePivot)
                displayObject.SetXY(x - pivotX * dw, y - pivotY * dh);
            HandleSizeChanged();
            relations.OnOwnerSizeChanged(dw, dh, _pivotAsAnchor || !ignorePivot);
            if (_relationDependents != null)
                foreach (Relations dependent in _relationDependents.ToArray())
                    dependent.OnTargetSizeChanged(this, dw, dh);
            DispatchEvent("onSizeChanged");
        }

        protected virtual void HandleSizeChanged() { }

        public float pivotX { get { return displayObject.pivot.x; } set { SetPivot(value, pivotY); } }
        public float pivotY { get { return displayObject.pivot.y; } set { SetPivot(pivotX, value); } }
        public void SetPivot(float xv, float yv) { SetPivot(xv, yv, false); }
        public void SetPivot(float xv, float yv, bool asAnchor)
        {
            displayObject.pivot = new Vector2(xv, yv);
            _pivotAsAnchor = asAnchor;
        }

        public float scaleX { get { return displayObject.scaleX; } set { displayObject.scaleX = value; } }
        public float scaleY { get { return displayObject.scaleY; } set { displayObject.scaleY = value; } }
        public Vector2 scale { get { return displayObject.scale; } set { displayObject.scale = value; } }
        public void SetScale(float xv, float yv) { displayObject.SetScale(xv, yv); }
        public float rotation { get { return displayObject.rotation; } set { displayObject.rotation = value; } }
        public float alpha { get { return displayObject.alpha; } set { displayObject.alpha = value; } }
        public virtual bool visible { get { return displayObject.visible; } set { displayObject.visible = value; } }
        public bool touchable { get { return displayObject.touchable; } set { displayObject.touchable = value; } }
        public bool grayed { get { return displayObject.grayed; } set { displayObject.grayed = value; } }
        public bool enabled { get { return !grayed && touchable; } set { grayed = !value; touchable = value; } }

        public virtual string text { get { return null; } set { } }
        public virtual string icon { get { return null; } set { } }

        public GComponent asCom { get { return this as GComponent; } }
        public GButton asButton { get { return this as GButton; } }
        public GProgressBar asProgress { get { return this as GProgressBar; } }
        public GTextField asTextField { get { return this as GTextField; } }
        public GLoader asLoader { get { return this as GLoader; } }
        public GGraph asGraph { get { return this as GGraph; } }
        public GGroup asGroup { get { return this as GGroup; } }

        public Vector2 GlobalToLocal(Vector2 pt) { return displayObject.GlobalToLocal(pt); }
        public Vector2 LocalToGlobal(Vector2 pt) { return displayObject.LocalToGlobal(pt); }
        public Vector2 TransformPoint(Vector2 pt, GObject targetSpace)
        {
            return displayObject.TransformPoint(pt, targetSpace != null ? targetSpace.displayObject : null);
        }

        public void AddRelation(GObject target, RelationType relationType) { relations.Add(target, relationType, false); }
        public void AddRelation(GObject target, RelationType relationType, bool usePercent) { relations.Add(target, relationType, usePercent); }

        /// <summary>Centres the object in its parent (GRoot when it has none).</summary>
        public void Center() { Center(false); }
        public void Center(bool restraint)
        {
            GComponent r = _parent != null ? (GComponent)_parent : GRoot.inst;
            SetXY((int)((r.width - width) / 2), (int)((r.height - height) / 2));
            if (restraint)
            {
                AddRelation(r, RelationType.Center_Center);
                AddRelation(r, RelationType.Middle_Middle);
            }
        }

        public void MakeFullScreen() { SetSize(GRoot.inst.width, GRoot.inst.height); }

        public void InvalidateBatchingState() { displayObject.InvalidateBatchingState(); }

        public void RemoveFromParent()
        {
            if (_parent != null)
                _parent.RemoveChild(this);
        }

        /// <summary>Reads an instance's properties from its description node (name, position, size, text...).</summary>
        internal virtual void Setup(XML xml)
        {
            name = xml.GetAttribute("name", name);
            SetXY(xml.GetAttributeFloat("x", x), xml.GetAttributeFloat("y", y));
            if (xml.HasAttribute("width") || xml.HasAttribute("height"))
                SetSize(xml.GetAttributeFloat("width", width), xml.GetAttributeFloat("height", height));
            if (xml.HasAttribute("pivotX") || xml.HasAttribute("pivotY"))
                SetPivot(xml.GetAttributeFloat("pivotX", pivotX), xml.GetAttributeFloat("pivotY", pivotY), xml.GetAttributeBool("anchor"));
            if (xml.HasAttribute("scaleX") || xml.HasAttribute("scaleY"))
                SetScale(xml.GetAttributeFloat("scaleX", scaleX), xml.GetAttributeFloat("scaleY", scaleY));
            alpha = xml.GetAttributeFloat("alpha", alpha);
            rotation = xml.GetAttributeFloat("rotation", rotation);
            visible = xml.GetAttributeBool("visible", visible);
            touchable = xml.GetAttributeBool("touchable", touchable);
            grayed = xml.GetAttributeBool("grayed", grayed);
            if (xml.HasAttribute("text"))
                text = xml.GetAttribute("text");
            if (xml.HasAttribute("icon"))
                icon = xml.GetAttribute("icon");
        }

        public virtual void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            RemoveFromParent();
            relations.Dispose();
            displayObject.Dispose();
            RemoveEventListeners();
        }
    }

    public class GGroup : GObject { }

    public class GImage : GObject
    {
        public Color color { get { return displayObject.graphics.color; } set { displayObject.graphics.color = value; } }
        public NTexture texture { get { return displayObject.graphics.texture; } set { displayObject.graphics.texture = value; } }
    }

    public class GMovieClip : GObject
    {
        public bool playing = true;
        public int frame;
        public Color color { get { return displayObject.graphics.color; } set { displayObject.graphics.color = value; } }
    }

    public class GGraph : GObject
    {
        DisplayObject _nativeObject;

        protected override void CreateDisplayObject() { displayObject = new Container(); }

        public Color color = Color.white;

        /// <summary>Shows a foreign display object (e.g. a GoWrapper) in place of the graph's shape.</summary>
        public void SetNativeObject(DisplayObject obj)
        {
            if (_nativeObject == obj)
                return;
            if (_nativeObject != null)
                ((Container)displayObject).RemoveChild(_nativeObject);
            _nativeObject = obj;
            if (obj != null)
                ((Container)displayObject).AddChild(obj);
        }

        public DisplayObject nativeObject { get { return _nativeObject; } }

        public void DrawRect(float aWidth, float aHeight, int lineSize, Color lineColor, Color fillColor)
        {
            SetSize(aWidth, aHeight);
            color = fillColor;
        }

        internal override void Setup(XML xml)
        {
            base.Setup(xml);
            if (xml.HasAttribute("color"))
            {
                color = ToolSet.ConvertFromHtmlColor(xml.GetAttribute("color"));
            }
        }
    }

    public class GTextField : GObject
    {
        protected string _text = string.Empty;
        TextFormat _textFormat = new TextFormat();

        public override string text { get { return _text; } set { _text = value ?? string.Empty; } }
        public Color color { get { return _textFormat.color; } set { _textFormat.color = value; } }
        public AlignType align { get { return _textFormat.align; } set { _textFormat.align = value; } }

        internal override void Setup(XML xml)
        {
            base.Setup(xml);
            _textFormat.size = xml.GetAttributeInt("fontSize", _textFormat.size);
            _textFormat.font = xml.GetAttribute("font", _textFormat.font);
        }
    }

    public class GRichTextField : GTextField { }

    public class GTextInput : GTextField
    {
        public EventListener onChanged { get { return GetListener("onChanged"); } }
    }
}
