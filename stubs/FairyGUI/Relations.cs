// Stand-in for FairyGUI's Relations: keeps an object placed/sized relative to its parent or siblings.
using System.Collections.Generic;
using FairyGUI.Utils;

namespace FairyGUI
{
    public enum RelationType
    {
        Left_Left, Left_Center, Left_Right, Center_Center, Right_Left, Right_Center, Right_Right,
        Top_Top, Top_Middle, Top_Bottom, Middle_Middle, Bottom_Top, Bottom_Middle, Bottom_Bottom,
        Width, Height,
        LeftExt_Left, LeftExt_Right, RightExt_Left, RightExt_Right,
        TopExt_Top, TopExt_Bottom, BottomExt_Top, BottomExt_Bottom,
        Size
    }

    public class Relations
    {
        class Item
        {
            public GObject target;
            public RelationType type;
            public bool usePercent;
        }

        GObject _owner;
        List<Item> _items = new List<Item>();

        /// <summary>The target whose change is being applied, while it is applied.</summary>
        public GObject handling;

        public Relations(GObject owner) { _owner = owner; }

        public bool isEmpty { get { return _items.Count == 0; } }

        public void Add(GObject target, RelationType relationType) { Add(target, relationType, false); }
        public void Add(GObject target, RelationType relationType, bool usePercent)
        {
            if (target == null || target == _owner)
                return;
            foreach (Item it in _items)
                if (it.target == target && it.type == relationType)
                    return;
            if (relationType == RelationType.Size)
            {
                Add(target, RelationType.Width, usePercent);
                Add(target, RelationType.Height, usePercent);
                return;
            }
            Item item = new Item();
            item.target = target;
            item.type = relationType;
            item.usePercent = usePercent;
            _items.Add(item);
            if (target._relationDependents == null)
                target._relationDependents = new List<Relations>();
            if (!target._relationDependents.Contains(this))
                target._relationDependents.Add(this);
        }

        public void Remove(GObject target, RelationType relationType)
        {
            if (relationType == RelationType.Size)
            {
                Remove(target, RelationType.Width);
                Remove(target, RelationType.Height);
                return;
            }
            _items.RemoveAll(it => it.target == target && it.type == relationType);
            Unlink(target);
        }

        public bool Contains(GObject target)
        {
            foreach (Item it in _items)
                if (it.target == target)
                    return true;
            return false;
        }

        public void ClearFor(GObject target)
        {
            _items.RemoveAll(it => it.target == target);
            Unlink(target);
        }

        public void ClearAll()
        {
            List<GObject> targets = new List<GObject>();
            foreach (Item it in _items)
                if (!targets.Contains(it.target))
                    targets.Add(it.target);
            _items.Clear();
            foreach (GObject t in targets)
                Unlink(t);
        }

        public void CopyFrom(Relations source)
        {
            ClearAll();
            foreach (Item it in source._items)
                Add(it.target, it.type, it.usePercent);
        }

        public void Dispose()
        {
            ClearAll();
            handling = null;
        }

        void Unlink(GObject target)
        {
            if (!Contains(target) && target._relationDependents != null)
                target._relationDependents.Remove(this);
        }

        /// <summary>
        /// Reads relations: a count byte, then per target a short (sibling index in the owner's parent,
        /// -1 = the parent; with parentToChild the index is of a child of the owner), a bool (use percent),
        /// a count byte and that many relation type bytes.
        /// </summary>
        public void Setup(ByteBuffer buffer, bool parentToChild)
        {
            int cnt = buffer.ReadByte();
            for (int i = 0; i < cnt; i++)
            {
                int targetIndex = buffer.ReadShort();
                GObject target;
                if (targetIndex == -1)
                    target = _owner.parent;
                else if (parentToChild)
                    target = ((GComponent)_owner).GetChildAt(targetIndex);
                else
                    target = _owner.parent.GetChildAt(targetIndex);
                bool usePercent = buffer.ReadBool();
                int cnt2 = buffer.ReadByte();
                for (int j = 0; j < cnt2; j++)
                {
                    RelationType type = (RelationType)buffer.ReadByte();
                    if (parentToChild)
                        target.relations.Add(_owner, type, usePercent);
                    else
                        Add(target, type, usePercent);
                }
            }
        }

        /// <summary>Keeps the relations' anchored edges in place when the owner itself is resized.</summary>
        public void OnOwnerSizeChanged(float dWidth, float dHeight, bool applyPivot)
        {
            if (handling != null)
                return;
            float dx = 0, dy = 0;
            foreach (Item it in _items)
            {
                switch (it.type)
                {
                    case RelationType.Center_Center: dx = -dWidth / 2; break;
                    case RelationType.Right_Left:
                    case RelationType.Right_Center:
                    case RelationType.Right_Right: dx = -dWidth; break;
                    case RelationType.Middle_Middle: dy = -dHeight / 2; break;
                    case RelationType.Bottom_Top:
                    case RelationType.Bottom_Middle:
                    case RelationType.Bottom_Bottom: dy = -dHeight; break;
                }
            }
            if (dx == 0 && dy == 0)
                return;
            if (applyPivot)
            {
                if (dx != 0) dx += _owner.pivotX * dWidth;
                if (dy != 0) dy += _owner.pivotY * dHeight;
            }
            _owner.SetXY(_owner.x + dx, _owner.y + dy);
        }

        internal void OnTargetSizeChanged(GObject target, float dw, float dh)
        {
            handling = target;
            float x = _owner.x, y = _owner.y, w = _owner.width, h = _owner.height;
            float oldTw = target.width - dw, oldTh = target.height - dh;
            foreach (Item it in _items)
            {
                if (it.target != target)
                    continue;
                switch (it.type)
                {
                    case RelationType.Left_Center:
                    case RelationType.Center_Center:
                    case RelationType.Right_Center: x += dw / 2; break;
                    case RelationType.Left_Right:
                    case RelationType.Right_Right: x += dw; break;
                    case RelationType.Top_Middle:
                    case RelationType.Middle_Middle:
                    case RelationType.Bottom_Middle: y += dh / 2; break;
                    case RelationType.Top_Bottom:
                    case RelationType.Bottom_Bottom: y += dh; break;
                    // In this stub usePercent acts only on Width and Height; FairyGUI's Relations
                    // also keeps positions proportional to the target when it is set, and the
                    // position cases here ignore it.
                    case RelationType.Width: w = it.usePercent && oldTw != 0 ? w * target.width / oldTw : w + dw; break;
                    case RelationType.Height: h = it.usePercent && oldTh != 0 ? h * target.height / oldTh : h + dh; break;
                    case RelationType.LeftExt_Right: x += dw; w -= dw; break;
                    case RelationType.RightExt_Right: w += dw; break;
                    case RelationType.TopExt_Bottom: y += dh; h -= dh; break;
                    case RelationType.BottomExt_Bottom: h += dh; break;
                }
            }
            _owner.SetXY(x, y);
            _owner.SetSize(w, h, true);
            handling = null;
        }

        /// <summary>A sibling target moved: follow it (the parent's own position does not affect children).</summary>
        internal void OnTargetXYChanged(GObject target, float dx, float dy)
        {
            if (target == _owner.parent)
                return;
            handling = target;
            float x = _owner.x, y = _owner.y, w = _owner.width, h = _owner.height;
            foreach (Item it in _items)
            {
                if (it.target != target)
                    continue;
                switch (it.type)
                {
                    case RelationType.Left_Left: case RelationType.Left_Center: case RelationType.Left_Right:
                    case RelationType.Center_Center:
                    case RelationType.Right_Left: case RelationType.Right_Center: case RelationType.Right_Right:
                        x += dx; break;
                    case RelationType.Top_Top: case RelationType.Top_Middle: case RelationType.Top_Bottom:
                    case RelationType.Middle_Middle:
                    case RelationType.Bottom_Top: case RelationType.Bottom_Middle: case RelationType.Bottom_Bottom:
                        y += dy; break;
                    case RelationType.LeftExt_Left: case RelationType.LeftExt_Right: x += dx; w -= dx; break;
                    case RelationType.RightExt_Left: case RelationType.RightExt_Right: w += dx; break;
                    case RelationType.TopExt_Top: case RelationType.TopExt_Bottom: y += dy; h -= dy; break;
                    case RelationType.BottomExt_Top: case RelationType.BottomExt_Bottom: h += dy; break;
                }
            }
            _owner.SetXY(x, y);
            _owner.SetSize(w, h, true);
            handling = null;
        }
    }
}
