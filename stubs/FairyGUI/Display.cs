// Stand-in for FairyGUI's display list (DisplayObject, Container, NGraphics, NTexture, GoWrapper...), no rendering.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public enum BlendMode { Normal, None, Add, Multiply, Screen, Erase, Mask, Off }
    public enum DestroyMethod { Destroy, Unload, None, ReleaseTemp, Custom }

    public struct Margin
    {
        public int left;
        public int right;
        public int top;
    }

    /// <summary>Per-frame context handed to DisplayObject.Update.</summary>
    public class UpdateContext
    {
    }

    public interface IFilter
    {
        DisplayObject target { get; set; }
        void Update();
        void Dispose();
    }

    public interface IHitTest
    {
        bool HitTest(Container container, ref Vector2 localPoint);
    }

    /// <summary>The mesh holder of a display object; here it only keeps its texture, material and colour.</summary>
    public class NGraphics
    {
        public NGraphics(DisplayObject owner) { this.owner = owner; color = Color.white; }
        public DisplayObject owner { get; private set; }
        public NTexture texture;
        public Material material;
        public Color color;
    }

    public class NTexture
    {
        Texture _nativeTexture;
        Rect _region;

        public int refCount;
        public DestroyMethod destroyMethod;
        public bool disposed { get; private set; }

        public NTexture(Texture texture) : this(texture, new Rect(0, 0, texture != null ? texture.width : 0, texture != null ? texture.height : 0)) { }
        public NTexture(Texture texture, Rect region)
        {
            _nativeTexture = texture;
            _region = region;
        }

        public int width { get { return (int)_region.width; } }
        public int height { get { return (int)_region.height; } }

        /// <summary>Releases the native texture the way destroyMethod says.</summary>
        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            // Unload leaves the asset to Resources, None to its owner.
            if (_nativeTexture != null && destroyMethod == DestroyMethod.Destroy)
                UnityEngine.Object.Destroy(_nativeTexture);
            _nativeTexture = null;
        }
    }

    public class DisplayObject : EventDispatcher
    {
        static uint _gInstanceCounter;

        public string name;
        public GObject gOwner;
        public uint id;
        public EventCallback0 onPaint;
        public Transform home;

        Container _parent;
        GameObject _gameObject;
        float _x, _y, _z;
        float _width, _height;
        float _scaleX = 1, _scaleY = 1;
        float _pivotX, _pivotY;
        float _rotation, _rotationX, _rotationY;
        Vector2 _skew;
        float _alpha = 1;
        bool _visible = true;
        bool _touchable = true;
        bool _grayed;
        bool _perspective;
        int _focalLength = 2000;
        int _layer;
        int _paintingFlag;
        bool _cacheAsBitmap;
        IFilter _filter;
        bool _disposed;

        public DisplayObject()
        {
            id = ++_gInstanceCounter;
            if (!(this is Container))
                graphics = new NGraphics(this);
        }

        public Container parent { get { return _parent; } }
        internal void SetParent(Container value) { _parent = value; }
        internal override EventDispatcher bubbleParent { get { return _parent; } }

        /// <summary>The Unity object standing for this display object, made on first use under the parent's.</summary>
        public GameObject gameObject
        {
            get
            {
                if (_disposed)
                    return null;
                if (_gameObject == null)
                {
                    _gameObject = new GameObject(name ?? GetType().Name);
                    _gameObject.layer = _layer;
                    if (_parent != null)
                        _gameObject.transform.SetParent(_parent.cachedTransform, false);
                    else
                        UnityEngine.Object.DontDestroyOnLoad(_gameObject);
                }
                return _gameObject;
            }
        }
        public Transform cachedTransform { get { GameObject go = gameObject; return go != null ? go.transform : null; } }
        internal GameObject createdGameObject { get { return _gameObject; } }
        /// <summary>Makes an existing GameObject (e.g. a UIPanel's) stand for this object; null lets it go without destroying it.</summary>
        internal void AttachGameObject(GameObject go) { _gameObject = go; }

        public NGraphics graphics { get; protected set; }
        public NGraphics paintingGraphics { get; private set; }

        public EventListener onClick { get { return GetListener("onClick"); } }
        public EventListener onRightClick { get { return GetListener("onRightClick"); } }
        public EventListener onTouchBegin { get { return GetListener("onTouchBegin"); } }
        public EventListener onTouchMove { get { return GetListener("onTouchMove"); } }
        public EventListener onTouchEnd { get { return GetListener("onTouchEnd"); } }
        public EventListener onRollOver { get { return GetListener("onRollOver"); } }
        public EventListener onRollOut { get { return GetListener("onRollOut"); } }
        public EventListener onMouseWheel { get { return GetListener("onMouseWheel"); } }
        public EventListener onAddedToStage { get { return GetListener("onAddedToStage"); } }
        public EventListener onRemovedFromStage { get { return GetListener("onRemovedFromStage"); } }
        public EventListener onKeyDown { get { return GetListener("onKeyDown"); } }
        public EventListener onClickLink { get { return GetListener("onClickLink"); } }

        public float alpha { get { return _alpha; } set { _alpha = value; } }
        public bool grayed { get { return _grayed; } set { _grayed = value; } }
        public bool visible { get { return _visible; } set { _visible = value; } }
        public bool touchable { get { return _touchable; } set { _touchable = value; } }
        public float x { get { return _x; } set { _x = value; } }
        public float y { get { return _y; } set { _y = value; } }
        public float z { get { return _z; } set { _z = value; } }
        public Vector2 xy { get { return new Vector2(_x, _y); } set { SetXY(value.x, value.y); } }
        public Vector3 position { get { return new Vector3(_x, _y, _z); } set { SetPosition(value.x, value.y, value.z); } }
        public Vector3 location { get { return position; } set { position = value; } }
        public float width { get { EnsureSizeCorrect(); return _width; } set { SetSize(value, _height); } }
        public float height { get { EnsureSizeCorrect(); return _height; } set { SetSize(_width, value); } }
        public Vector2 size { get { return new Vector2(width, height); } set { SetSize(value.x, value.y); } }
        public float scaleX { get { return _scaleX; } set { _scaleX = value; } }
        public float scaleY { get { return _scaleY; } set { _scaleY = value; } }
        public Vector2 scale { get { return new Vector2(_scaleX, _scaleY); } set { SetScale(value.x, value.y); } }
        public float rotation { get { return _rotation; } set { _rotation = value; } }
        public float rotationX { get { return _rotationX; } set { _rotationX = value; } }
        public float rotationY { get { return _rotationY; } set { _rotationY = value; } }
        public Vector2 skew { get { return _skew; } set { _skew = value; } }
        public bool perspective { get { return _perspective; } set { _perspective = value; } }
        public int focalLength { get { return _focalLength; } set { _focalLength = value <= 0 ? 1 : value; } }
        /// <summary>Pivot as a fraction of the size (0.5,0.5 = centre); scaling happens around it.</summary>
        public Vector2 pivot { get { return new Vector2(_pivotX, _pivotY); } set { _pivotX = value.x; _pivotY = value.y; } }
        public Material material { get { return graphics != null ? graphics.material : null; } set { if (graphics != null) graphics.material = value; } }
        public string shader;
        public int renderingOrder;
        public int layer
        {
            get { return _layer; }
            set { _layer = value; if (_gameObject != null) _gameObject.layer = value; }
        }
        public bool isDisposed { get { return _disposed; } }
        public BlendMode blendMode;

        public void SetXY(float xv, float yv) { _x = xv; _y = yv; }
        public void SetPosition(float xv, float yv, float zv) { _x = xv; _y = yv; _z = zv; }
        public virtual void SetSize(float wv, float hv) { _width = wv; _height = hv; }
        public virtual void EnsureSizeCorrect() { }
        public void SetScale(float xv, float yv) { _scaleX = xv; _scaleY = yv; }

        /// <summary>The root container above this object (itself if it has no parent).</summary>
        public Container topmost
        {
            get
            {
                DisplayObject current = this;
                while (current._parent != null)
                    current = current._parent;
                return current as Container;
            }
        }
        public Stage stage { get { return topmost as Stage; } }
        public Container worldSpaceContainer
        {
            get
            {
                Container current = this as Container ?? _parent;
                while (current != null && !current.worldSpace)
                    current = current.parent;
                return current;
            }
        }

        public bool paintingMode { get { return _paintingFlag != 0; } }
        public void EnterPaintingMode(int requestorId, Margin? extend)
        {
            _paintingFlag |= requestorId;
            if (paintingGraphics == null)
                paintingGraphics = new NGraphics(this);
        }
        public void LeavePaintingMode(int requestorId)
        {
            if (_paintingFlag == 0 || _disposed)
                return;
            _paintingFlag &= ~requestorId;
            if (_paintingFlag == 0)
                paintingGraphics = null;
        }
        public bool cacheAsBitmap
        {
            get { return _cacheAsBitmap; }
            set
            {
                _cacheAsBitmap = value;
                if (value)
                    EnterPaintingMode(8, null);
                else
                    LeavePaintingMode(8);
            }
        }
        public IFilter filter
        {
            get { return _filter; }
            set
            {
                if (_filter == value)
                    return;
                if (_filter != null)
                    _filter.Dispose();
                _filter = value;
                if (_filter != null)
                    _filter.target = this;
            }
        }

        Vector2 ToParent(Vector2 p)
        {
            float px = _pivotX * _width, py = _pivotY * _height;
            return new Vector2(_x + px + (p.x - px) * _scaleX, _y + py + (p.y - py) * _scaleY);
        }

        Vector2 FromParent(Vector2 p)
        {
            float px = _pivotX * _width, py = _pivotY * _height;
            return new Vector2((p.x - _x - px) / _scaleX + px, (p.y - _y - py) / _scaleY + py);
        }

        /// <summary>Stage (screen, y down) point to this object's local point.</summary>
        public Vector2 GlobalToLocal(Vector2 point)
        {
            List<DisplayObject> chain = new List<DisplayObject>();
            for (DisplayObject d = this; d != null; d = d._parent)
                chain.Add(d);
            for (int i = chain.Count - 1; i >= 0; i--)
                point = chain[i].FromParent(point);
            return point;
        }

        public Vector2 LocalToGlobal(Vector2 point)
        {
            for (DisplayObject d = this; d != null; d = d._parent)
                point = d.ToParent(point);
            return point;
        }

        /// <summary>UI world space is the stage plane with y up, so a world point maps to stage (x, -y).</summary>
        public Vector3 WorldToLocal(Vector3 worldPoint, Vector3 direction)
        {
            Vector2 local = GlobalToLocal(new Vector2(worldPoint.x, -worldPoint.y));
            return new Vector3(local.x, local.y, worldPoint.z);
        }

        public Vector2 TransformPoint(Vector2 point, DisplayObject targetSpace)
        {
            Vector2 global = LocalToGlobal(point);
            return targetSpace != null ? targetSpace.GlobalToLocal(global) : global;
        }

        public Rect TransformRect(Rect rect, DisplayObject targetSpace)
        {
            Vector2 a = TransformPoint(new Vector2(rect.xMin, rect.yMin), targetSpace);
            Vector2 b = TransformPoint(new Vector2(rect.xMax, rect.yMax), targetSpace);
            float xMin = Mathf.Min(a.x, b.x), yMin = Mathf.Min(a.y, b.y);
            return new Rect(xMin, yMin, Mathf.Max(a.x, b.x) - xMin, Mathf.Max(a.y, b.y) - yMin);
        }

        public Rect GetBounds(DisplayObject targetSpace)
        {
            EnsureSizeCorrect();
            return TransformRect(new Rect(0, 0, _width, _height), targetSpace);
        }

        internal virtual DisplayObject HitTest(Vector2 stagePoint)
        {
            if (!_visible || !_touchable)
                return null;
            Vector2 local = GlobalToLocal(stagePoint);
            return local.x >= 0 && local.y >= 0 && local.x < _width && local.y < _height ? this : null;
        }

        public void RemoveFromParent()
        {
            if (_parent != null)
                _parent.RemoveChild(this);
        }

        /// <summary>Batching only matters to the renderer, which the stand-in does not have.</summary>
        public void InvalidateBatchingState() { }

        public virtual void Update(UpdateContext context)
        {
            if (_filter != null)
                _filter.Update();
            if (paintingMode && onPaint != null)
                onPaint();
        }

        public virtual void Dispose()
        {
            if (_disposed)
                return;
            _disposed = true;
            RemoveFromParent();
            RemoveEventListeners();
            if (_filter != null)
                _filter.Dispose();
            _filter = null;
            paintingGraphics = null;
            if (_gameObject != null)
                UnityEngine.Object.Destroy(_gameObject);
            _gameObject = null;
        }
    }

    public class Container : DisplayObject
    {
        List<DisplayObject> _children = new List<DisplayObject>();

        /// <summary>When set, a touch inside the container's rect hits it even where no child is.</summary>
        public bool opaque;
        public IHitTest hitArea;
        internal bool worldSpace;

        public int numChildren { get { return _children.Count; } }

        public DisplayObject AddChild(DisplayObject child) { return AddChildAt(child, _children.Count); }

        public DisplayObject AddChildAt(DisplayObject child, int index)
        {
            if (child.parent == this)
            {
                SetChildIndex(child, index);
                return child;
            }
            child.RemoveFromParent();
            if (index > _children.Count)
                index = _children.Count;
            _children.Insert(index, child);
            child.SetParent(this);
            GameObject go = child.createdGameObject;
            if (go != null)
                go.transform.SetParent(cachedTransform, false);
            if (stage != null)
                child.DispatchEvent("onAddedToStage");
            return child;
        }

        public bool Contains(DisplayObject child) { return _children.Contains(child); }
        public DisplayObject GetChildAt(int index) { return _children[index]; }
        public int GetChildIndex(DisplayObject child) { return _children.IndexOf(child); }

        public DisplayObject RemoveChild(DisplayObject child) { return RemoveChild(child, false); }
        public DisplayObject RemoveChild(DisplayObject child, bool dispose)
        {
            int index = _children.IndexOf(child);
            if (index >= 0)
                RemoveChildAt(index, dispose);
            return child;
        }

        public DisplayObject RemoveChildAt(int index) { return RemoveChildAt(index, false); }
        public DisplayObject RemoveChildAt(int index, bool dispose)
        {
            DisplayObject child = _children[index];
            bool onStage = stage != null;
            _children.RemoveAt(index);
            child.SetParent(null);
            GameObject go = child.createdGameObject;
            if (go != null && !child.isDisposed)
            {
                go.transform.SetParent(null, false);
                UnityEngine.Object.DontDestroyOnLoad(go);
            }
            if (onStage)
                child.DispatchEvent("onRemovedFromStage");
            if (dispose)
                child.Dispose();
            return child;
        }

        public void SetChildIndex(DisplayObject child, int index)
        {
            int old = _children.IndexOf(child);
            if (old < 0 || old == index)
                return;
            _children.RemoveAt(old);
            if (index > _children.Count)
                index = _children.Count;
            _children.Insert(index, child);
        }

        internal override DisplayObject HitTest(Vector2 stagePoint)
        {
            if (!visible || !touchable)
                return null;
            for (int i = _children.Count - 1; i >= 0; i--)
            {
                DisplayObject hit = _children[i].HitTest(stagePoint);
                if (hit != null)
                    return hit;
            }
            if (!opaque && hitArea == null)
                return null;
            Vector2 local = GlobalToLocal(stagePoint);
            if (hitArea != null)
                return hitArea.HitTest(this, ref local) ? this : null;
            return local.x >= 0 && local.y >= 0 && local.x < width && local.y < height ? this : null;
        }

        public override void Update(UpdateContext context)
        {
            for (int i = 0; i < _children.Count; i++)
                if (_children[i].visible)
                    _children[i].Update(context);
            base.Update(context);
        }

        public override void Dispose()
        {
            if (isDisposed)
                return;
            for (int i = _children.Count - 1; i >= 0; i--)
                if (i < _children.Count)
                    _children[i].Dispose();
            base.Dispose();
        }
    }

    /// <summary>Shows a Unity GameObject (e.g. a 3D model) inside the UI by parenting it under this object.</summary>
    public class GoWrapper : DisplayObject
    {
        GameObject _wrapTarget;

        public bool supportStencil;

        public GoWrapper() { }
        public GoWrapper(GameObject go) { SetWrapTarget(go, false); }

        public GameObject wrapTarget { get { return _wrapTarget; } }

        public void SetWrapTarget(GameObject target, bool cloneMaterial)
        {
            if (_wrapTarget != null && _wrapTarget.transform.parent == cachedTransform)
                _wrapTarget.transform.SetParent(null, false);
            _wrapTarget = target;
            if (_wrapTarget != null)
                _wrapTarget.transform.SetParent(cachedTransform, false);
        }

        public override void Dispose()
        {
            if (_wrapTarget != null)
                UnityEngine.Object.Destroy(_wrapTarget);
            _wrapTarget = null;
            base.Dispose();
        }
    }
}
