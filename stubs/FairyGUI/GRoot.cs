// Stand-in for FairyGUI's GRoot (UI root, content scale, windows, popups), Window and UIConfig.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    public static class UIConfig
    {
        public static string defaultFont = string.Empty;
        public static Color modalLayerColor = new Color(0f, 0f, 0f, 0.4f);
        public static bool bringWindowToFrontOnClick = true;
    }

    public class GRoot : GComponent
    {
        static GRoot _inst;

        /// <summary>Screen pixels per design pixel, set by SetContentScaleFactor.</summary>
        public static float contentScaleFactor = 1;

        GGraph _modalLayer;
        /// <summary>
        /// Nothing in this stub adds to this list, so HidePopup and the touch-outside check in
        /// __stageTouchBegin always find it empty; FairyGUI's GRoot fills it through ShowPopup.
        /// </summary>
        List<GObject> _popups = new List<GObject>();

        public static GRoot inst
        {
            get
            {
                if (_inst == null)
                    _inst = new GRoot();
                else
                    Stage.EnsureEngine();
                return _inst;
            }
        }

        public GRoot()
        {
            name = "GRoot";
            opaque = false;
            Stage.inst.AddChild(displayObject);
            Stage.inst.onTouchBegin.AddCapture(__stageTouchBegin);
            ApplyContentScaleFactor();
        }

        /// <summary>Scales the UI so a design of the given size fits the screen (the smaller of the two ratios).</summary>
        public void SetContentScaleFactor(int designResolutionX, int designResolutionY)
        {
            float sx = (float)Screen.width / designResolutionX;
            float sy = (float)Screen.height / designResolutionY;
            contentScaleFactor = Mathf.Min(sx, sy);
            ApplyContentScaleFactor();
        }

        public void SetContentScaleFactor(float constantScaleFactor)
        {
            contentScaleFactor = constantScaleFactor;
            ApplyContentScaleFactor();
        }

        public void ApplyContentScaleFactor()
        {
            SetSize((float)System.Math.Ceiling(Screen.width / contentScaleFactor), (float)System.Math.Ceiling(Screen.height / contentScaleFactor));
            SetScale(contentScaleFactor, contentScaleFactor);
        }

        public GGraph modalLayer
        {
            get
            {
                if (_modalLayer == null)
                {
                    _modalLayer = new GGraph();
                    _modalLayer.name = "ModalLayer";
                    _modalLayer.DrawRect(width, height, 0, Color.white, UIConfig.modalLayerColor);
                    _modalLayer.AddRelation(this, RelationType.Size);
                }
                return _modalLayer;
            }
        }

        public void ShowWindow(Window win)
        {
            AddChild(win);
            AdjustModalLayer();
            win.InternalOnShown();
        }

        public void HideWindowImmediately(Window win) { HideWindowImmediately(win, false); }
        public void HideWindowImmediately(Window win, bool dispose)
        {
            if (win.parent == this)
            {
                RemoveChild(win, false);
                AdjustModalLayer();
                win.InternalOnHidden();
            }
            if (dispose)
                win.Dispose();
        }

        public void BringToFront(Window win)
        {
            if (win.parent == this)
            {
                // This stub always moves the window to the very top, even a non-modal one over the
                // modal layer; FairyGUI's GRoot keeps a non-modal window under the modal layer
                // while a modal window is shown.
                SetChildIndex(win, numChildren - 1);
                AdjustModalLayer();
            }
        }

        /// <summary>Puts the modal layer just under the topmost modal window, or removes it.</summary>
        void AdjustModalLayer()
        {
            for (int i = numChildren - 1; i >= 0; i--)
            {
                Window win = GetChildAt(i) as Window;
                if (win != null && win.modal)
                {
                    GGraph layer = modalLayer;
                    layer.SetSize(width, height);
                    if (layer.parent == null)
                        AddChildAt(layer, i);
                    else
                        SetChildIndex(layer, GetChildIndex(layer) < i ? i - 1 : i);
                    return;
                }
            }
            if (_modalLayer != null && _modalLayer.parent != null)
                RemoveChild(_modalLayer);
        }

        public void HidePopup()
        {
            foreach (GObject popup in _popups.ToArray())
                HidePopup(popup);
        }

        public void HidePopup(GObject popup)
        {
            if (_popups.Remove(popup) && popup.parent == this)
                RemoveChild(popup);
        }

        void __stageTouchBegin(EventContext context)
        {
            if (_popups.Count == 0)
                return;
            DisplayObject hit = context.initiator as DisplayObject;
            foreach (GObject popup in _popups.ToArray())
            {
                bool inside = false;
                for (DisplayObject d = hit; d != null; d = d.parent)
                    if (d == popup.displayObject) { inside = true; break; }
                if (!inside)
                    HidePopup(popup);
            }
        }
    }

    public class Window : GComponent
    {
        GComponent _contentPane;
        bool _inited;

        public bool modal;
        public bool bringToFontOnClick = UIConfig.bringWindowToFrontOnClick;

        public Window()
        {
            onTouchBegin.AddCapture(__touchBegin);
        }

        /// <summary>The window's content; the window takes its size and the content follows the window's size.</summary>
        public GComponent contentPane
        {
            get { return _contentPane; }
            // FairyGUI's Window also takes the frame's closeButton, dragArea and contentArea here;
            // this stub only swaps the pane and ties the sizes.
            set
            {
                if (_contentPane == value)
                    return;
                if (_contentPane != null)
                    RemoveChild(_contentPane);
                _contentPane = value;
                if (_contentPane != null)
                {
                    AddChild(_contentPane);
                    SetSize(_contentPane.width, _contentPane.height);
                    _contentPane.AddRelation(this, RelationType.Size);
                }
            }
        }

        public GComponent frame { get { return _contentPane != null ? _contentPane.GetChild("frame") as GComponent : null; } }
        public bool isShowing { get { return parent != null; } }

        public void Show() { GRoot.inst.ShowWindow(this); }

        public void Hide()
        {
            if (isShowing)
                DoHideAnimation();
        }

        public void HideImmediately()
        {
            GRoot r = parent as GRoot ?? GRoot.inst;
            r.HideWindowImmediately(this);
        }

        /// <summary>Hides the window at once and disposes it.</summary>
        public void Close()
        {
            HideImmediately();
            Dispose();
        }

        public void BringToFront() { GRoot.inst.BringToFront(this); }

        public void Init()
        {
            if (_inited)
                return;
            _inited = true;
            OnInit();
        }

        protected virtual void OnInit() { }
        protected virtual void OnShown() { }
        protected virtual void OnHide() { }
        protected virtual void DoShowAnimation() { OnShown(); }
        protected virtual void DoHideAnimation() { HideImmediately(); }

        internal void InternalOnShown()
        {
            Init();
            DoShowAnimation();
        }

        internal void InternalOnHidden() { OnHide(); }

        void __touchBegin(EventContext context)
        {
            if (isShowing && bringToFontOnClick)
                BringToFront();
        }

        public override void Dispose()
        {
            if (isDisposed)
                return;
            if (parent != null)
                HideImmediately();
            base.Dispose();
        }
    }
}
