// Stand-in for the Janus ButtonBar: a strip of buttons (a ToolStrip) grouped in ButtonBarGroups, raising ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(ButtonBarItem item) { Item = item; }
        public ButtonBarItem Item { get; }
    }
    public delegate void ItemEventHandler(object sender, ItemEventArgs e);

    public class ButtonBarItem
    {
        public ButtonBarItem() { }
        public ButtonBarItem(string key, string text) { Key = key; Text = text; }
        public string Key { get; set; } = "";
        public string Text { get; set; } = "";
        public object Tag { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public string ToolTipText { get; set; } = "";
    }

    public class ButtonBarItemCollection : IEnumerable<ButtonBarItem>
    {
        readonly List<ButtonBarItem> items = new List<ButtonBarItem>();
        readonly Action changed;
        internal ButtonBarItemCollection(Action changed) { this.changed = changed; }
        public ButtonBarItem Add(ButtonBarItem item) { items.Add(item); changed(); return item; }
        public ButtonBarItem Add(string key, string text) => Add(new ButtonBarItem(key, text));
        public void Remove(ButtonBarItem item) { items.Remove(item); changed(); }
        public void Clear() { items.Clear(); changed(); }
        public int Count => items.Count;
        public ButtonBarItem this[int index] => items[index];
        public ButtonBarItem this[string key] => items.Find(i => string.Equals(i.Key, key, StringComparison.OrdinalIgnoreCase));
        public IEnumerator<ButtonBarItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class ButtonBarGroup
    {
        internal ButtonBarGroup(string key, string text, Action changed) { Key = key ?? ""; Text = text ?? ""; Items = new ButtonBarItemCollection(changed); }
        public string Key { get; set; }
        public string Text { get; set; }
        public ButtonBarItemCollection Items { get; }
    }

    public class ButtonBarGroupCollection : IEnumerable<ButtonBarGroup>
    {
        readonly List<ButtonBarGroup> items = new List<ButtonBarGroup>();
        readonly Action changed;
        internal ButtonBarGroupCollection(Action changed) { this.changed = changed; }
        public ButtonBarGroup Add(string key, string text) { var g = new ButtonBarGroup(key, text, changed); items.Add(g); changed(); return g; }
        public void Clear() { items.Clear(); changed(); }
        public int Count => items.Count;
        public ButtonBarGroup this[int index] => items[index];
        public ButtonBarGroup this[string key] => items.Find(g => string.Equals(g.Key, key, StringComparison.OrdinalIgnoreCase));
        public IEnumerator<ButtonBarGroup> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    public class ButtonBar : ToolStrip
    {
        public ButtonBar() { GripStyle = ToolStripGripStyle.Hidden; Groups = new ButtonBarGroupCollection(Rebuild); }
        public ButtonBarGroupCollection Groups { get; }

        // Shows every visible item of every group as a button (call it after changing an item's properties).
        public void Rebuild()
        {
            Items.Clear();
            foreach (var g in Groups)
            {
                if (Items.Count > 0) Items.Add(new ToolStripSeparator());
                foreach (var item in g.Items)
                {
                    if (!item.Visible) continue;
                    var it = item;
                    var b = new ToolStripButton(item.Text, item.Image) { Enabled = item.Enabled, ToolTipText = item.ToolTipText, TextImageRelation = TextImageRelation.ImageAboveText };
                    b.Click += (s, e) => ItemClick?.Invoke(this, new ItemEventArgs(it));
                    Items.Add(b);
                }
            }
        }

        public event ItemEventHandler ItemClick;
    }
}
