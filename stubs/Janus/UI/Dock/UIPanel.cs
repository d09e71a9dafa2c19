// Stand-in for the Janus docking panels: UIPanelManager, UIPanel (a docked Panel with a caption) and UIPanelInnerContainer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.Dock
{
    public enum PanelDockStyle { Left, Right, Top, Bottom, Fill }
    public enum TabDisplayMode { Default, IconOnly, NameOnly, IconAndName, IconWithNameTooltip }

    public class UIFormatStyleEx : UIFormatStyle { public float FontSize { get; set; } }

    public class PanelSettings
    {
        public UIFormatStyleEx ActiveCaptionFormatStyle { get; } = new UIFormatStyleEx();
        public UIFormatStyleEx CaptionFormatStyle { get; } = new UIFormatStyleEx();
        public Color BorderCaptionColor { get; set; }
        public bool BorderPanel { get; set; }
        public Color BorderPanelColor { get; set; }
    }

    public class PanelPadding { public int Bottom { get; set; } public int Left { get; set; } public int Right { get; set; } public int Top { get; set; } }
    public class TabbedMdiSettings { public StringTrimming TabCaptionTrimming { get; set; } }

    // The area of a UIPanel that holds its controls.
    public class UIPanelInnerContainer : Panel
    {
        public UIPanelInnerContainer() { Dock = DockStyle.Fill; }
    }

    public class UIPanel : Panel, ISupportInitialize
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(4, 0, 0, 0) };
        UIPanelInnerContainer inner;
        bool closed, autoHide, expanded;
        int fullSize;

        public UIPanel()
        {
            Controls.Add(caption);
            caption.Click += (s, e) => { if (autoHide) Expand(!expanded); };
        }

        public Guid Id { get; set; }
        public UIPanelInnerContainer InnerContainer
        {
            get => inner;
            set
            {
                if (inner != null) Controls.Remove(inner);
                inner = value;
                if (value != null) { value.Dock = DockStyle.Fill; Controls.Add(value); value.BringToFront(); }
            }
        }
        public override string Text { get => base.Text; set { base.Text = value; caption.Text = value; } }
        public InheritableBoolean CaptionVisible { get => caption.Visible ? InheritableBoolean.True : InheritableBoolean.False; set => caption.Visible = value != InheritableBoolean.False; }
        public UIFormatStyleEx CaptionFormatStyle { get; } = new UIFormatStyleEx();
        public UIFormatStyleEx ActiveCaptionFormatStyle { get; } = new UIFormatStyleEx();
        public InheritableBoolean AllowResize { get; set; }
        public InheritableBoolean AutoHideButtonVisible { get; set; }
        public TabDisplayMode AutoHideTabDisplay { get; set; }
        public InheritableBoolean BorderPanel { get; set; }
        public InheritableBoolean CloseButtonVisible { get; set; }
        public Image Image { get; set; }

        // A closed panel is hidden; opening it shows it again.
        public bool Closed { get => closed; set { closed = value; Visible = !value; } }

        // Auto-hidden: shrunk to its caption strip; clicking the caption opens or shrinks it.
        public bool AutoHide
        {
            get => autoHide;
            set
            {
                if (autoHide == value) return;
                if (value) { fullSize = Horizontal ? Width : Height; autoHide = true; Expand(false); }
                else { autoHide = false; Expand(true); }
            }
        }

        bool Horizontal => Dock == DockStyle.Left || Dock == DockStyle.Right;

        void Expand(bool open)
        {
            expanded = open;
            if (inner != null) inner.Visible = open;
            int size = open ? (fullSize > 0 ? fullSize : (Horizontal ? Width : Height)) : caption.Height + 4;
            if (Horizontal) Width = size; else if (Dock != DockStyle.Fill) Height = size;
        }

        public void BeginInit() { }
        public void EndInit()
        {
            CaptionFormatStyle.ApplyTo(caption);
            if (CaptionFormatStyle.FontSize > 0) caption.Font = new Font(caption.Font.FontFamily, CaptionFormatStyle.FontSize, caption.Font.Style);
        }
    }

    public class UIPanelCollection : IEnumerable<UIPanel>
    {
        readonly List<UIPanel> items = new List<UIPanel>();
        public UIPanel Add(UIPanel panel) { items.Add(panel); return panel; }
        public int Count => items.Count;
        public UIPanel this[int index] => items[index];
        public UIPanel this[Guid id] => items.Find(p => p.Id == id);
        public UIPanel this[string name] => items.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        public IEnumerator<UIPanel> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    // Docks its panels to the container's edges as AddDockPanelInfo says.
    public class UIPanelManager : Component, ISupportInitialize
    {
        public UIPanelManager() { }
        public UIPanelManager(IContainer container) : this() { container?.Add(this); }
        public UIPanelCollection Panels { get; } = new UIPanelCollection();
        public Control ContainerControl { get; set; }
        public Color BackColorAutoHideStrip { get; set; }
        public Color BackColorGradientAutoHideStrip { get; set; }
        public Color BackColorSplitter { get; set; }
        public int SplitterSize { get; set; } = 4;
        public PanelSettings DefaultPanelSettings { get; } = new PanelSettings();
        public PanelPadding PanelPadding { get; } = new PanelPadding();
        public TabbedMdiSettings TabbedMdiSettings { get; } = new TabbedMdiSettings();
        public VisualStyle VisualStyle { get; set; }

        public void BeginPanelInfo() { }
        public void EndPanelInfo() { }
        public void AddDockPanelInfo(Guid id, PanelDockStyle dockStyle, Size size, bool visible)
        {
            var p = Panels[id];
            if (p == null) return;
            p.Dock = dockStyle == PanelDockStyle.Left ? DockStyle.Left : dockStyle == PanelDockStyle.Right ? DockStyle.Right
                : dockStyle == PanelDockStyle.Top ? DockStyle.Top : dockStyle == PanelDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Fill;
            if (dockStyle != PanelDockStyle.Fill) p.Size = size;
            p.Visible = visible;
        }
        // Floating panels are not supported: the panels stay docked.
        public void AddFloatingPanelInfo(Guid id, Point location, Size size, bool visible) { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
