// Stand-in for the Janus UICommand: a menu command shown as a ToolStripMenuItem (or a ToolStripSeparator).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.UI.CommandBars
{
    public enum CommandType { Command, Separator, ToggleButton, TextBoxCommand, ComboBoxCommand, ContainerControlCommand, MdiWindowList }
    public enum CommandBarType { ToolBar, Menu, ContextMenu }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(UICommand command) { Command = command; }
        public UICommand Command { get; }
    }
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class UICommand : Component
    {
        public UICommand() : this("") { }
        public UICommand(string key) : this(key, key) { }
        public UICommand(string key, string text) : this(key, text, CommandType.Command) { }
        public UICommand(string key, string text, CommandType commandType)
        {
            this.key = key ?? "";
            this.text = text ?? "";
            this.commandType = commandType;
            Commands = new UICommandCollection(this);
        }

        string key, text, toolTipText = "";
        CommandType commandType;
        InheritableBoolean enabled = InheritableBoolean.Default, visible = InheritableBoolean.Default, isChecked = InheritableBoolean.False;
        Image image;
        int imageIndex = -1;
        Shortcut shortcut;
        ToolStripItem item;

        public string Key { get => key; set => key = value ?? ""; }
        public string Name { get => key; set => Key = value; }
        public string Text { get => text; set { text = value ?? ""; Update(); } }
        public string Description { get; set; } = "";
        public string ToolTipText { get => toolTipText; set { toolTipText = value ?? ""; Update(); } }
        public object Tag { get; set; }
        public CommandType CommandType { get => commandType; set { commandType = value; item = null; Owner?.Rebuild(); } }
        public Image Image { get => image; set { image = value; Update(); } }
        public int ImageIndex { get => imageIndex; set { imageIndex = value; Update(); } }
        public Shortcut Shortcut { get => shortcut; set { shortcut = value; Update(); } }
        // False hides or disables; True and Default show or enable.
        public InheritableBoolean Enabled { get => enabled; set { enabled = value; Update(); } }
        public InheritableBoolean Visible { get => visible; set { visible = value; Update(); } }
        public InheritableBoolean Checked { get => isChecked; set { isChecked = value; Update(); } }
        public bool IsChecked { get => isChecked == InheritableBoolean.True; set => Checked = value ? InheritableBoolean.True : InheritableBoolean.False; }
        public UICommandCollection Commands { get; }
        // The command of the same key in the manager's Commands; null for a command made in code only.
        public UICommand BaseCommand { get { var b = Owner?.Manager?.Commands[key]; return b == this ? null : b; } }
        public UICommandCollection Owner { get; internal set; }

        public event CommandEventHandler Click;
        public event CommandEventHandler Popup;

        // Raises Click here, then CommandClick on the bar, context menu and manager that hold it.
        public void PerformClick()
        {
            var args = new CommandEventArgs(this);
            Click?.Invoke(this, args);
            Owner?.RaiseCommandClick(args);
        }

        internal void RaisePopup()
        {
            var args = new CommandEventArgs(this);
            Popup?.Invoke(this, args);
            Owner?.RaiseCommandPopup(args);
        }

        internal bool HasItem => item != null;

        // The WinForms item that shows this command.
        internal ToolStripItem Item
        {
            get
            {
                if (item != null) return item;
                if (commandType == CommandType.Separator) item = new ToolStripSeparator();
                else
                {
                    var mi = new ToolStripMenuItem();
                    mi.Click += (s, e) =>
                    {
                        if (Commands.Count > 0) return;
                        if (Popup != null)
                        {
                            // a menu filled by its Popup handler: fill it, then open it
                            RaisePopup();
                            if (Commands.Count > 0) { mi.ShowDropDown(); return; }
                        }
                        if (commandType == CommandType.ToggleButton) IsChecked = !IsChecked;
                        PerformClick();
                    };
                    mi.DropDownOpening += (s, e) => RaisePopup();
                    item = mi;
                    Commands.Rebuild();
                }
                Update();
                return item;
            }
        }

        internal void Update()
        {
            if (item == null) return;
            item.Visible = visible != InheritableBoolean.False;
            item.Available = visible != InheritableBoolean.False;
            if (item is ToolStripMenuItem mi)
            {
                mi.Text = text;
                mi.Name = key;
                mi.Enabled = enabled != InheritableBoolean.False;
                mi.Checked = isChecked == InheritableBoolean.True;
                mi.ToolTipText = toolTipText;
                mi.Image = image ?? ImageFromList();
                try { mi.ShortcutKeys = (Keys)shortcut; } catch (InvalidEnumArgumentException) { }
                mi.ShowShortcutKeys = shortcut != Shortcut.None;
            }
        }

        Image ImageFromList()
        {
            var list = Owner?.Manager?.ImageList;
            return imageIndex >= 0 && list != null && imageIndex < list.Images.Count ? list.Images[imageIndex] : null;
        }

        public override string ToString() => key;
    }

    // Commands by position and by key (case ignored; a missing key gives null). Keeps the owner's WinForms items in step.
    public class UICommandCollection : IEnumerable<UICommand>
    {
        readonly List<UICommand> items = new List<UICommand>();
        internal readonly UICommand OwnerCommand;
        internal readonly UICommandBar OwnerBar;
        internal readonly UIContextMenu OwnerMenu;
        internal readonly UICommandManager OwnerManager;

        internal UICommandCollection(UICommand owner) { OwnerCommand = owner; }
        internal UICommandCollection(UICommandBar owner) { OwnerBar = owner; }
        internal UICommandCollection(UIContextMenu owner) { OwnerMenu = owner; }
        internal UICommandCollection(UICommandManager owner) { OwnerManager = owner; }

        internal UICommandManager Manager => OwnerManager ?? OwnerBar?.CommandManager ?? OwnerMenu?.CommandManager ?? OwnerCommand?.Owner?.Manager;

        public UICommand Add(UICommand command) { Attach(command); items.Add(command); Rebuild(); return command; }
        public UICommand Add(string key) => Add(new UICommand(key));
        public UICommand Add(string key, string text) => Add(new UICommand(key, text));
        public void AddRange(UICommand[] commands) { foreach (var c in commands) { Attach(c); items.Add(c); } Rebuild(); }
        public void Insert(int index, UICommand command) { Attach(command); items.Insert(Math.Max(0, Math.Min(index, items.Count)), command); Rebuild(); }
        public void Remove(UICommand command) { if (command != null && items.Remove(command)) { command.Owner = null; Rebuild(); } }
        public void Remove(string key) => Remove(this[key]);
        public void RemoveAt(int index) { items[index].Owner = null; items.RemoveAt(index); Rebuild(); }
        public void Clear() { foreach (var c in items) c.Owner = null; items.Clear(); Rebuild(); }
        public bool Contains(string key) => this[key] != null;
        public bool Contains(UICommand command) => items.Contains(command);
        public int IndexOf(UICommand command) => items.IndexOf(command);
        public int IndexOf(string key) => items.FindIndex(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        public int Count => items.Count;
        public UICommand this[int index] => items[index];
        public UICommand this[string key] => items.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        public IEnumerator<UICommand> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();

        void Attach(UICommand c)
        {
            if (c.Owner != null && c.Owner != this) c.Owner.items.Remove(c);
            if (OwnerManager == null) c.Owner = this;
        }

        // Puts the commands' items, in order, into the owner's ToolStrip item list.
        internal void Rebuild()
        {
            ToolStripItemCollection target = null;
            if (OwnerBar != null) target = OwnerBar.Items;
            else if (OwnerMenu != null) target = OwnerMenu.Strip.Items;
            else if (OwnerCommand != null && OwnerCommand.CommandType != CommandType.Separator && OwnerCommand.HasItem) target = ((ToolStripMenuItem)OwnerCommand.Item).DropDownItems;
            if (target == null) return;
            target.Clear();
            foreach (var c in items) target.Add(c.Item);
        }

        internal void RaiseCommandClick(CommandEventArgs e)
        {
            if (OwnerCommand != null) { OwnerCommand.Owner?.RaiseCommandClick(e); return; }
            OwnerBar?.RaiseCommandClick(e);
            OwnerMenu?.RaiseCommandClick(e);
            Manager?.RaiseCommandClick(e);
        }

        internal void RaiseCommandPopup(CommandEventArgs e)
        {
            if (OwnerCommand != null) { OwnerCommand.Owner?.RaiseCommandPopup(e); return; }
            OwnerBar?.RaiseCommandPopup(e);
            Manager?.RaiseCommandPopup(e);
        }
    }
}
