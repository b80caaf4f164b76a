// Stand-in for FairyGUI's TextFormat, EaseType, tween/tree delegates, PixelHitTest and DragDropManager(Com).
using System.Collections.Generic;
using FairyGUI.Utils;
using UnityEngine;

namespace FairyGUI
{
    public class TextFormat
    {
        public enum SpecialStyle { None, Superscript, Subscript }

        public int size = 12;
        public string font;
        public Color color = Color.black;
        public int lineSpacing = 3;
        public int letterSpacing;
        public bool bold;
        public bool underline;
        public bool italic;
        public Color32[] gradientColor;
        public AlignType align;
        public SpecialStyle specialStyle;

        /// <summary>Sets the colour from 0xRRGGBB.</summary>
        public void SetColor(uint value)
        {
            uint rr = (value >> 16) & 0xFF, gg = (value >> 8) & 0xFF, bb = value & 0xFF;
            color = new Color(rr / 255f, gg / 255f, bb / 255f, 1);
        }

        public bool EqualStyle(TextFormat aFormat)
        {
            return size == aFormat.size && color == aFormat.color && bold == aFormat.bold && underline == aFormat.underline
                && italic == aFormat.italic && gradientColor == aFormat.gradientColor && align == aFormat.align
                && specialStyle == aFormat.specialStyle;
        }

        public void CopyFrom(TextFormat source)
        {
            size = source.size;
            font = source.font;
            color = source.color;
            lineSpacing = source.lineSpacing;
            letterSpacing = source.letterSpacing;
            bold = source.bold;
            underline = source.underline;
            italic = source.italic;
            gradientColor = source.gradientColor != null ? (Color32[])source.gradientColor.Clone() : null;
            align = source.align;
            specialStyle = source.specialStyle;
        }
    }

    public enum EaseType
    {
        Linear, SineIn, SineOut, SineInOut, QuadIn, QuadOut, QuadInOut, CubicIn, CubicOut, CubicInOut,
        QuartIn, QuartOut, QuartInOut, QuintIn, QuintOut, QuintInOut, ExpoIn, ExpoOut, ExpoInOut,
        CircIn, CircOut, CircInOut, ElasticIn, ElasticOut, ElasticInOut, BackIn, BackOut, BackInOut,
        BounceIn, BounceOut, BounceInOut, Custom
    }

    /// <summary>A running tween (the stand-in has no tween engine; the type is what callbacks receive).</summary>
    public class GTweener
    {
        public object target;
    }

    public delegate void GTweenCallback();
    public delegate void GTweenCallback1(GTweener tweener);

    public class TreeNode
    {
        List<TreeNode> _children;

        public object data;
        public bool expanded;

        public TreeNode(bool hasChild) { if (hasChild) _children = new List<TreeNode>(); }

        public TreeNode parent { get; private set; }
        public int numChildren { get { return _children != null ? _children.Count : 0; } }

        /// <summary>
        /// This stub appends without detaching the child from an earlier parent; FairyGUI's
        /// TreeNode moves a child that already has a parent.
        /// </summary>
        public TreeNode AddChild(TreeNode child)
        {
            _children.Add(child);
            child.parent = this;
            return child;
        }

        public TreeNode GetChildAt(int index) { return _children[index]; }
    }

    /// <summary>A tree shown in a GList: the delegates make cells, render them and answer expand requests.</summary>
    public class TreeView : EventDispatcher
    {
        public delegate GComponent TreeNodeCreateCellDelegate(TreeNode node);
        public delegate void TreeNodeRenderDelegate(TreeNode node);
        public delegate void TreeNodeWillExpandDelegate(TreeNode node, bool expand);

        /// <summary>
        /// This stub only keeps the list and builds an expanded root: it hooks nothing to the list
        /// and has no fields for the delegates. FairyGUI's TreeView listens for item clicks and
        /// calls its create, render and expand delegates to fill the list.
        /// </summary>
        public TreeView(GList list)
        {
            this.list = list;
            root = new TreeNode(true);
            root.expanded = true;
        }

        public GList list { get; private set; }
        public TreeNode root { get; private set; }
    }

    /// <summary>Pixel mask data: one bit per pixel, rows of pixelWidth, sampled at scale.</summary>
    public class PixelHitTestData
    {
        public int pixelWidth;
        public float scale;
        public byte[] pixels;
    }

    /// <summary>Hit test against a pixel mask instead of the object's rectangle.</summary>
    public class PixelHitTest : IHitTest
    {
        public int offsetX;
        public int offsetY;
        public float scaleX = 1;
        public float scaleY = 1;

        PixelHitTestData _data;
        bool _enabled = true;

        public PixelHitTest(PixelHitTestData data, int offsetX, int offsetY)
        {
            _data = data;
            this.offsetX = offsetX;
            this.offsetY = offsetY;
        }

        public void SetEnabled(bool value) { _enabled = value; }

        public bool HitTest(Container container, ref Vector2 localPoint)
        {
            if (!_enabled)
                return localPoint.x >= 0 && localPoint.y >= 0 && localPoint.x < container.width && localPoint.y < container.height;
            int x = Mathf.FloorToInt((localPoint.x / scaleX - offsetX) * _data.scale);
            int y = Mathf.FloorToInt((localPoint.y / scaleY - offsetY) * _data.scale);
            if (x < 0 || y < 0 || x >= _data.pixelWidth)
                return false;
            int pos = y * _data.pixelWidth + x;
            int pos2 = pos / 8;
            int pos3 = pos % 8;
            if (pos2 >= 0 && pos2 < _data.pixels.Length)
                return ((_data.pixels[pos2] >> pos3) & 0x1) > 0;
            return false;
        }
    }

    /// <summary>Drag and drop with an agent object that follows the touch above everything else.</summary>
    public class DragDropManagerCom
    {
        static DragDropManagerCom _inst;

        GComponent _agent;
        GObject _source;

        public static DragDropManagerCom inst
        {
            get
            {
                if (_inst == null)
                    _inst = new DragDropManagerCom();
                return _inst;
            }
        }

        public DragDropManagerCom()
        {
            _agent = new GComponent();
            _agent.name = "DragDropAgent";
            _agent.touchable = false;
            _agent.sortingOrder = int.MaxValue;
        }

        public GComponent dragAgent { get { return _agent; } }
        public bool dragging { get { return _agent.parent != null; } }
        public GObject source { get { return _source; } }

        public void SetAgent(GComponent agent)
        {
            Cancel();
            _agent = agent;
        }

        /// <summary>Shows the agent at the touch position and keeps the source and its data until dropped or cancelled.</summary>
        public void StartDrag(GObject source, object sourceData, int touchPointID = -1)
        {
            if (dragging)
                return;
            _source = source;
            GRoot.inst.AddChild(_agent);
            Vector2 pt = GRoot.inst.GlobalToLocal(Stage.inst.touchPosition);
            _agent.SetXY(pt.x, pt.y);
        }

        public void Cancel()
        {
            if (_agent.parent != null)
            {
                _agent.RemoveFromParent();
                _source = null;
            }
        }
    }
}
