// Stand-in for the Krypton Toolkit context menu: KryptonContextMenu and its item types, shown on a ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>A palette switch: take the inherited value, or force it on or off.</summary>
    public enum InheritBool
    {
        Inherit,
        True,
        False,
    }

    /// <summary>
    /// A context menu described by items (item groups, items with sub-items, separators); Show builds a ContextMenuStrip
    /// from them, and clicking an item raises that item's Click with the item as sender (so handlers read its Tag).
    /// </summary>
    public partial class KryptonContextMenu : Component
    {
        private ContextMenuStrip strip;

        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();

        /// <summary>The look of every part; only the image column's drawing is honoured.</summary>
        public ContextMenuStateCommon StateCommon { get; } = new ContextMenuStateCommon();

        /// <summary>Shows the menu at a screen point (<paramref name="caller"/> is the control it drops from, may be null).</summary>
        public void Show(object caller, Point screenPt)
        {
            strip?.Dispose();
            strip = new ContextMenuStrip();
            bool imageColumn = StateCommon.ItemImageColumn.Back.Draw != InheritBool.False || StateCommon.ItemImageColumn.Border.Draw != InheritBool.False;
            strip.ShowImageMargin = imageColumn && !Items.HasOnlyGroupsWithoutImageColumn();
            Items.AddTo(strip.Items);
            if (strip.Items.Count == 0)
                return;
            if (caller is Control control && control.IsHandleCreated)
                strip.Show(control, control.PointToClient(screenPt));
            else
                strip.Show(screenPt);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                strip?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The palette states of a context menu.</summary>
    public class ContextMenuStateCommon
    {
        public PaletteImageColumn ItemImageColumn { get; } = new PaletteImageColumn();
    }

    /// <summary>Background and border of the menu's image column.</summary>
    public class PaletteImageColumn
    {
        public PaletteDraw Back { get; } = new PaletteDraw();
        public PaletteDraw Border { get; } = new PaletteDraw();
    }

    public class PaletteDraw
    {
        public InheritBool Draw { get; set; } = InheritBool.Inherit;
    }

    /// <summary>The items of a menu, a group or a sub-menu, in order.</summary>
    public class KryptonContextMenuCollection
    {
        private readonly List<KryptonContextMenuItemBase> items = new List<KryptonContextMenuItemBase>();

        public void AddRange(KryptonContextMenuItemBase[] values) => items.AddRange(values);

        public void Add(KryptonContextMenuItemBase item) => items.Add(item);

        internal void AddTo(ToolStripItemCollection target)
        {
            foreach (KryptonContextMenuItemBase item in items)
                item.AddTo(target);
        }

        internal bool HasOnlyGroupsWithoutImageColumn()
        {
            foreach (KryptonContextMenuItemBase item in items)
            {
                if (!(item is KryptonContextMenuItems group) || group.ImageColumn)
                    return false;
            }
            return true;
        }
    }

    /// <summary>Anything a context menu can hold.</summary>
    public abstract class KryptonContextMenuItemBase : Component
    {
        internal abstract void AddTo(ToolStripItemCollection target);
    }

    /// <summary>A group of items shown one under the other.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        /// <summary>Whether the group keeps a column for item images.</summary>
        public bool ImageColumn { get; set; } = true;

        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();

        internal override void AddTo(ToolStripItemCollection target)
        {
            Items.AddTo(target);
        }
    }

    /// <summary>A menu line between items.</summary>
    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        internal override void AddTo(ToolStripItemCollection target)
        {
            target.Add(new ToolStripSeparator());
        }
    }

    /// <summary>A clickable item; its Items make a sub-menu.</summary>
    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        private readonly Keys shortcut;

        public KryptonContextMenuItem()
        {
        }

        public KryptonContextMenuItem(string initialText)
        {
            Text = initialText;
        }

        public KryptonContextMenuItem(string initialText, EventHandler clickHandler)
            : this(initialText)
        {
            if (clickHandler != null)
                Click += clickHandler;
        }

        public KryptonContextMenuItem(string initialText, EventHandler clickHandler, Keys shortcut)
            : this(initialText, clickHandler)
        {
            this.shortcut = shortcut;
        }

        public event EventHandler Click;

        public string Text { get; set; } = "";

        public object Tag { get; set; }

        /// <summary>The item has a sub-menu and can still be clicked itself.</summary>
        public bool SplitSubMenu { get; set; }

        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();

        internal override void AddTo(ToolStripItemCollection target)
        {
            var menuItem = new ToolStripMenuItem(Text);
            if (shortcut != Keys.None && ToolStripManager.IsValidShortcut(shortcut))
                menuItem.ShortcutKeys = shortcut;
            Items.AddTo(menuItem.DropDownItems);
            if (menuItem.DropDownItems.Count > 0)
                menuItem.DropDown.Opening += (s, e) => ((ToolStripDropDownMenu)s).ShowImageMargin = !Items.HasOnlyGroupsWithoutImageColumn();
            if (menuItem.DropDownItems.Count == 0 || SplitSubMenu)
                menuItem.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
            target.Add(menuItem);
        }
    }
}

namespace ComponentFactory.Krypton
{
    // Only imported by the callers (using directive); this keeps the namespace in the assembly.
    internal static class NamespaceMarker
    {
    }
}
