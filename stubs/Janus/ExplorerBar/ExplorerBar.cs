// Stand-in for the Janus ExplorerBar: a scrolling panel of collapsible group headers, each over a list of link items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.ExplorerBar
{
    public enum Effect { None, Specific, Fade, Slide }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(ExplorerBarItem item) { Item = item; }
        public ExplorerBarItem Item { get; }
    }
    public delegate void ItemEventHandler(object sender, ItemEventArgs e);

    public class GroupEventArgs : EventArgs
    {
        public GroupEventArgs(ExplorerBarGroup group) { Group = group; }
        public ExplorerBarGroup Group { get; }
    }
    public delegate void GroupEventHandler(object sender, GroupEventArgs e);

    public class ExplorerBarItem
    {
        string text = "";
        bool enabled = true, visible = true;
        public ExplorerBarItem() { }
        public ExplorerBarItem(string key, string text) { Key = key; this.text = text ?? ""; }
        public string Key { get; set; } = "";
        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        public object Tag { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public int Indent { get; set; }
        public Image Image { get; set; }
        public string ToolTipText { get; set; } = "";
        public ExplorerBarGroup Group { get; internal set; }
        void Changed() => Group?.Changed();
    }

    public class ExplorerBarItemCollection : IEnumerable<ExplorerBarItem>
    {
        readonly List<ExplorerBarItem> items = new List<ExplorerBarItem>();
        readonly ExplorerBarGroup group;
        internal ExplorerBarItemCollection(ExplorerBarGroup group) { this.group = group; }
        public ExplorerBarItem Add(ExplorerBarItem item) { item.Group = group; items.Add(item); group.Changed(); return item; }
        public ExplorerBarItem Add(string key, string text) => Add(new ExplorerBarItem(key, text));
        public void Remove(ExplorerBarItem item) { items.Remove(item); group.Changed(); }
        public void Clear() { items.Clear(); group.Changed(); }
        public int Count => items.Count;
        public ExplorerBarItem this[int index] => items[index];
        public ExplorerBarItem this[string key] => items.Find(i => string.Equals(i.Key, key, StringComparison.OrdinalIgnoreCase));
        public bool Contains(string key) => this[key] != null;
        public IEnumerator<ExplorerBarItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class ExplorerBarGroup
    {
        string text = "";
        bool enabled = true, visible = true, expanded = true;
        public ExplorerBarGroup() { Items = new ExplorerBarItemCollection(this); }
        public ExplorerBarGroup(string key, string text) : this() { Key = key; this.text = text ?? ""; }
        public string Key { get; set; } = "";
        public string Text { get => text; set { text = value ?? ""; Changed(); } }
        public object Tag { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public Image Image { get; set; }
        public ExplorerBarItemCollection Items { get; }
        public ExplorerBar ExplorerBar { get; internal set; }
        // Setting it from code raises GroupExpanded or GroupCollapsed like a click does.
        public bool Expanded
        {
            get => expanded;
            set { if (expanded == value) return; expanded = value; Changed(); ExplorerBar?.RaiseExpanded(this); }
        }
        internal void Changed() => ExplorerBar?.Rebuild();
    }

    public class ExplorerBarGroupCollection : IEnumerable<ExplorerBarGroup>
    {
        readonly List<ExplorerBarGroup> items = new List<ExplorerBarGroup>();
        readonly ExplorerBar bar;
        internal ExplorerBarGroupCollection(ExplorerBar bar) { this.bar = bar; }
        public ExplorerBarGroup Add(ExplorerBarGroup group) { group.ExplorerBar = bar; items.Add(group); bar.Rebuild(); return group; }
        public ExplorerBarGroup Add(string key, string text) => Add(new ExplorerBarGroup(key, text));
        public void Remove(ExplorerBarGroup group) { items.Remove(group); bar.Rebuild(); }
        public void Clear() { items.Clear(); bar.Rebuild(); }
        public int Count => items.Count;
        public ExplorerBarGroup this[int index] => items[index];
        public ExplorerBarGroup this[string key] => items.Find(g => string.Equals(g.Key, key, StringComparison.OrdinalIgnoreCase));
        public bool Contains(string key) => this[key] != null;
        public IEnumerator<ExplorerBarGroup> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class ExplorerBar : Panel, ISupportInitialize
    {
        readonly FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(6) };
        int updating;

        public ExplorerBar()
        {
            Groups = new ExplorerBarGroupCollection(this);
            Controls.Add(flow);
            flow.SizeChanged += (s, e) => Rebuild();
        }

        public ExplorerBarGroupCollection Groups { get; }
        public Effect Effect { get; set; }
        public ImageList ImageList { get; set; }

        public void BeginInit() => updating++;
        public void EndInit() { if (updating > 0) updating--; Rebuild(); }

        internal void RaiseExpanded(ExplorerBarGroup g)
        {
            if (g.Expanded) GroupExpanded?.Invoke(this, new GroupEventArgs(g));
            else GroupCollapsed?.Invoke(this, new GroupEventArgs(g));
        }

        // Redraws the groups: a header button per group and, when expanded, a link per visible item.
        internal void Rebuild()
        {
            if (updating > 0) return;
            flow.SuspendLayout();
            foreach (Control c in flow.Controls) c.Dispose();
            flow.Controls.Clear();
            int width = Math.Max(60, flow.ClientSize.Width - flow.Padding.Horizontal - SystemInformation.VerticalScrollBarWidth);
            foreach (var g in Groups)
            {
                if (!g.Visible) continue;
                var header = new Button
                {
                    Text = (g.Expanded ? "▾ " : "▸ ") + g.Text, TextAlign = ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat,
                    Width = width, Height = 24, Enabled = g.Enabled, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(0, 6, 0, 0), Tag = g
                };
                header.Click += (s, e) => g.Expanded = !g.Expanded;
                flow.Controls.Add(header);
                if (!g.Expanded) continue;
                foreach (var item in g.Items)
                {
                    if (!item.Visible) continue;
                    var link = new LinkLabel { Text = item.Text, AutoSize = false, Width = width - item.Indent, Height = 20, Enabled = item.Enabled && g.Enabled, Margin = new Padding(8 + item.Indent, 1, 0, 1), Image = item.Image, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft };
                    if (item.Image != null) link.Padding = new Padding(item.Image.Width + 2, 0, 0, 0);
                    var it = item;
                    link.LinkClicked += (s, e) => ItemClick?.Invoke(this, new ItemEventArgs(it));
                    flow.Controls.Add(link);
                }
            }
            flow.ResumeLayout();
        }

        public event ItemEventHandler ItemClick;
        public event GroupEventHandler GroupExpanded;
        public event GroupEventHandler GroupCollapsed;
    }
}
