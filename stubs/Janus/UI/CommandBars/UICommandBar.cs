// Stand-in for the Janus command bars: UICommandBar (a MenuStrip), UIRebar (a docked panel), UICommandManager and UIContextMenu.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.CommandBars
{
    public class UICommandBar : MenuStrip, ISupportInitialize
    {
        public UICommandBar()
        {
            Commands = new UICommandCollection(this);
            Dock = DockStyle.Top;
        }
        public UICommandCollection Commands { get; }
        public string Key { get; set; } = "";
        public CommandBarType CommandBarType { get; set; }
        UICommandManager manager;
        public UICommandManager CommandManager
        {
            get => manager;
            set { manager = value; if (value != null && !value.CommandBars.Contains(this)) value.CommandBars.Add(this); }
        }
        public UIFormatStyle FormatStyle { get; } = new UIFormatStyle();
        public InheritableBoolean AllowClose { get; set; }
        public InheritableBoolean AllowCustomize { get; set; }
        public InheritableBoolean AllowMerge { get; set; }
        public InheritableBoolean LockCommandBar { get; set; }
        public InheritableBoolean ShowAddRemoveButton { get; set; }
        public InheritableBoolean ShowCustomizeButton { get; set; }
        public InheritableBoolean UseThemes { get; set; }
        public int RowIndex { get; set; }

        public event CommandEventHandler CommandClick;
        public event CommandEventHandler CommandPopup;
        internal void RaiseCommandClick(CommandEventArgs e) => CommandClick?.Invoke(this, e);
        internal void RaiseCommandPopup(CommandEventArgs e) => CommandPopup?.Invoke(this, e);

        public void BeginInit() { }
        public void EndInit() { FormatStyle.ApplyTo(this); }
    }

    public class UICommandBarCollection : IEnumerable<UICommandBar>
    {
        readonly List<UICommandBar> items = new List<UICommandBar>();
        readonly Action<UICommandBar> added;
        internal UICommandBarCollection(Action<UICommandBar> added) { this.added = added; }
        public UICommandBar Add(UICommandBar bar) { if (!items.Contains(bar)) { items.Add(bar); added?.Invoke(bar); } return bar; }
        public void AddRange(UICommandBar[] bars) { foreach (var b in bars) Add(b); }
        public void Remove(UICommandBar bar) => items.Remove(bar);
        public bool Contains(UICommandBar bar) => items.Contains(bar);
        public int Count => items.Count;
        public UICommandBar this[int index] => items[index];
        public UICommandBar this[string key] => items.Find(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase));
        public IEnumerator<UICommandBar> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    // The strip along one edge of the form that holds command bars.
    public class UIRebar : Panel, ISupportInitialize
    {
        public UIRebar()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CommandBars = new UICommandBarCollection(b => { if (!Controls.Contains(b)) Controls.Add(b); });
        }
        public UICommandBarCollection CommandBars { get; }
        public UICommandManager CommandManager { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    // Holds the command bars of a form and raises CommandClick for any of their commands.
    public class UICommandManager : Component, ISupportInitialize
    {
        public UICommandManager() { Commands = new UICommandCollection(this); CommandBars = new UICommandBarCollection(b => { if (b.CommandManager != this) b.CommandManager = this; }); }
        public UICommandManager(IContainer container) : this() { container?.Add(this); }

        public UICommandCollection Commands { get; }
        public UICommandBarCollection CommandBars { get; }
        public Control ContainerControl { get; set; }
        public Guid Id { get; set; }
        public ImageList ImageList { get; set; }
        public VisualStyle VisualStyle { get; set; }
        public bool AllowMerge { get; set; }
        public bool ShowCustomizeButton { get; set; }
        UIRebar top, bottom, left, right;
        public UIRebar TopRebar { get => top; set => top = Dock(value, DockStyle.Top); }
        public UIRebar BottomRebar { get => bottom; set => bottom = Dock(value, DockStyle.Bottom); }
        public UIRebar LeftRebar { get => left; set => left = Dock(value, DockStyle.Left); }
        public UIRebar RightRebar { get => right; set => right = Dock(value, DockStyle.Right); }

        static UIRebar Dock(UIRebar r, DockStyle d) { if (r != null) r.Dock = d; return r; }

        public event CommandEventHandler CommandClick;
        public event CommandEventHandler CommandPopup;
        internal void RaiseCommandClick(CommandEventArgs e) => CommandClick?.Invoke(this, e);
        internal void RaiseCommandPopup(CommandEventArgs e) => CommandPopup?.Invoke(this, e);

        public void BeginInit() { }
        public void EndInit() { }
    }

    // A pop-up menu of commands, shown with a ContextMenuStrip.
    public class UIContextMenu : Component
    {
        internal readonly ContextMenuStrip Strip = new ContextMenuStrip();
        public UIContextMenu() { Commands = new UICommandCollection(this); Strip.Opening += (s, e) => Popup?.Invoke(this, EventArgs.Empty); }
        public UIContextMenu(string key) : this() { Key = key; }
        public UIContextMenu(IContainer container) : this() { container?.Add(this); }
        public string Key { get; set; } = "";
        public UICommandCollection Commands { get; }
        public UICommandManager CommandManager { get; set; }
        public ContextMenuStrip ContextMenuStrip => Strip;
        public void Show() => Strip.Show(Cursor.Position);
        public void Show(Control control, Point point) => Strip.Show(control, point);
        public void Show(Point screenPoint) => Strip.Show(screenPoint);
        public event CommandEventHandler CommandClick;
        public event EventHandler Popup;
        internal void RaiseCommandClick(CommandEventArgs e) => CommandClick?.Invoke(this, e);
        protected override void Dispose(bool disposing) { if (disposing) Strip.Dispose(); base.Dispose(disposing); }
    }
}
