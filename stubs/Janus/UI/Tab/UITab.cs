// Stand-in for the Janus UITab: a panel holding a TabControl (shown while it has pages), with close boxes on the tabs and cancellable tab changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.Tab
{
    public enum TabVisualStyle { Standard, Office2003, Office2007, Office, VS2005, Word, Word2003 }

    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(UITabPage page, UITabPage previousPage) { Page = page; PreviousPage = previousPage; }
        public UITabPage Page { get; }
        public UITabPage PreviousPage { get; }
    }
    public delegate void TabEventHandler(object sender, TabEventArgs e);

    public class TabCancelEventArgs : CancelEventArgs
    {
        public TabCancelEventArgs(UITabPage page, UITabPage previousPage) { Page = page; PreviousPage = previousPage; }
        public UITabPage Page { get; }
        public UITabPage PreviousPage { get; }
    }
    public delegate void TabCancelEventHandler(object sender, TabCancelEventArgs e);

    public class UITabStateStyles { public UIFormatStyle SelectedFormatStyle { get; } = new UIFormatStyle(); public UIFormatStyle FormatStyle { get; } = new UIFormatStyle(); }

    public class UITabPage : TabPage
    {
        public UITabPage() : this("") { }
        // The key is the page's own, empty until set.
        public UITabPage(string text) { Text = text ?? ""; UseVisualStyleBackColor = false; }
        public string Key { get => Name ?? ""; set => Name = value ?? ""; }
        public UITab TabControl => Parent?.Parent as UITab;
        public int Index => TabControl == null ? -1 : TabControl.TabPages.IndexOf(this);
        public bool Selected { get => TabControl != null && TabControl.SelectedTab == this; set { if (value && TabControl != null) TabControl.SelectedTab = this; } }
        public UIFormatStyle PanelFormatStyle { get; } = new UIFormatStyle();
        public Image Image { get; set; }
    }

    public class UITabPageCollection : IEnumerable<UITabPage>
    {
        readonly UITab owner;
        internal UITabPageCollection(UITab owner) { this.owner = owner; }
        TabControl.TabPageCollection Pages => owner.Strip.TabPages;
        public UITabPage Add(UITabPage page) { owner.AddPage(page); return page; }
        public UITabPage Add(string text) => Add(new UITabPage(text));
        public void AddRange(UITabPage[] pages) { foreach (var p in pages) owner.AddPage(p); }
        public void Remove(UITabPage page) { if (page != null && Pages.Contains(page)) owner.RemovePage(page); }
        public void RemoveAt(int index) => owner.RemovePage(this[index]);
        public void Clear() { for (int i = Count - 1; i >= 0; i--) RemoveAt(i); }
        public bool Contains(UITabPage page) => page != null && Pages.Contains(page);
        public int IndexOf(UITabPage page) => Pages.IndexOf(page);
        public int Count => Pages.Count;
        public UITabPage this[int index] => (UITabPage)Pages[index];
        // Null when no page has the key (case ignored).
        public UITabPage this[string key] { get { foreach (UITabPage p in Pages) if (string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase)) return p; return null; } }
        public IEnumerator<UITabPage> GetEnumerator() { foreach (TabPage p in Pages) yield return (UITabPage)p; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UITab : Panel, ISupportInitialize
    {
        internal readonly TabControl Strip = new TabControl();
        UITabPage current;
        bool quiet;

        public UITab()
        {
            TabPages = new UITabPageCollection(this);
            Strip.Dock = DockStyle.Fill;
            Strip.Visible = false;
            Controls.Add(Strip);
            Strip.DrawItem += Strip_DrawItem;
            Strip.Selecting += Strip_Selecting;
            Strip.SelectedIndexChanged += (s, e) => { if (!quiet) Changed(); };
            Strip.MouseUp += (s, e) => OnMouseUp(e);
            Strip.MouseDown += (s, e) => { if (!ClickedClose(e)) OnMouseDown(e); };
        }

        public UITabPageCollection TabPages { get; }
        // Each tab then shows an "x" that closes it (the tabs are drawn by this control).
        public bool ShowCloseButton
        {
            get => showClose;
            set
            {
                showClose = value;
                Strip.DrawMode = value ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
                Strip.Padding = value ? new Point(14, 3) : new Point(6, 3);
            }
        }
        bool showClose;
        public bool ShowFocusRectangle { get; set; }
        public TabVisualStyle VisualStyle { get; set; }
        public UITabStateStyles TabsStateStyles { get; } = new UITabStateStyles();
        public UIFormatStyle TabStripFormatStyle { get; } = new UIFormatStyle();
        public UIFormatStyle PanelFormatStyle { get; } = new UIFormatStyle();
        public ImageList ImageList { get => Strip.ImageList; set => Strip.ImageList = value; }

        public UITabPage SelectedTab
        {
            get => Strip.SelectedTab as UITabPage;
            set { if (value != null && TabPages.Contains(value) && value != SelectedTab) Select(value); }
        }
        public int SelectedIndex
        {
            get => Strip.SelectedIndex;
            set { if (value >= 0 && value < TabPages.Count) SelectedTab = TabPages[value]; }
        }

        // Selection from code: ChangingSelectedTab first (may cancel), then SelectedTabChanged.
        void Select(UITabPage page)
        {
            var args = new TabCancelEventArgs(page, SelectedTab);
            ChangingSelectedTab?.Invoke(this, args);
            if (args.Cancel) return;
            quiet = true;
            try { Strip.SelectedTab = page; } finally { quiet = false; }
            Changed();
        }

        void Strip_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (quiet || e.TabPage == null) return;
            var args = new TabCancelEventArgs(e.TabPage as UITabPage, current);
            ChangingSelectedTab?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        void Changed()
        {
            var previous = current;
            current = SelectedTab;
            if (current != previous) SelectedTabChanged?.Invoke(this, new TabEventArgs(current, previous));
        }

        internal void AddPage(UITabPage page)
        {
            bool first = Strip.TabPages.Count == 0;
            quiet = true;
            try { Strip.TabPages.Add(page); } finally { quiet = false; }
            Strip.Visible = true;
            if (first) Changed();
        }

        internal void RemovePage(UITabPage page)
        {
            bool wasSelected = page == SelectedTab;
            quiet = true;
            try { Strip.TabPages.Remove(page); } finally { quiet = false; }
            if (page == current) current = null;
            Strip.Visible = Strip.TabPages.Count > 0;
            var next = Strip.SelectedIndex; // Mono's TabControl leaves the page it selects next hidden: select it again
            if (next >= 0) { quiet = true; try { Strip.SelectedIndex = -1; Strip.SelectedIndex = next; } finally { quiet = false; } }
            if (wasSelected && SelectedTab != null) ChangingSelectedTab?.Invoke(this, new TabCancelEventArgs(SelectedTab, page)); // the page selected in its place
            if (wasSelected) Changed();
        }

        // Close button: ClosingTab (may cancel), then TabClosed; a page the handlers left in place is removed.
        public void CloseTab(UITabPage page)
        {
            if (page == null) return;
            var args = new TabCancelEventArgs(page, current);
            ClosingTab?.Invoke(this, args);
            if (args.Cancel) return;
            TabClosed?.Invoke(this, new TabEventArgs(page, current));
            if (TabPages.Contains(page)) RemovePage(page);
        }

        Rectangle CloseBox(int index)
        {
            var r = Strip.GetTabRect(index);
            return new Rectangle(r.Right - 14, r.Top + (r.Height - 10) / 2, 10, 10);
        }

        void Strip_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Strip.TabPages.Count) return;
            var page = Strip.TabPages[e.Index];
            var r = e.Bounds;
            TextRenderer.DrawText(e.Graphics, page.Text, Font, new Rectangle(r.X + 4, r.Y, r.Width - 18, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            var box = CloseBox(e.Index);
            using (var pen = new Pen(Color.DimGray, 1.5f))
            {
                e.Graphics.DrawLine(pen, box.Left + 2, box.Top + 2, box.Right - 2, box.Bottom - 2);
                e.Graphics.DrawLine(pen, box.Right - 2, box.Top + 2, box.Left + 2, box.Bottom - 2);
            }
        }

        bool ClickedClose(MouseEventArgs e)
        {
            if (!showClose || e.Button != MouseButtons.Left) return false;
            for (int i = 0; i < Strip.TabPages.Count; i++)
                if (CloseBox(i).Contains(e.Location)) { CloseTab((UITabPage)Strip.TabPages[i]); return true; }
            return false;
        }

        public void BeginInit() { }
        public void EndInit() { }

        public event TabCancelEventHandler ChangingSelectedTab;
        public event TabEventHandler SelectedTabChanged;
        public event TabCancelEventHandler ClosingTab;
        public event TabEventHandler TabClosed;
    }
}
