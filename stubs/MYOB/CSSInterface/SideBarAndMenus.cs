// Stand-in for the MYOB CSSInterface side-bar, menu and tool-bar descriptions that forms and plug-ins hand to the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MYOB.CSSInterface
{
    public delegate void SideBarEventHandler(object sender, SideBarEventArgs e);
    public delegate void MenuDelegate(object sender, MenuEventArgs e);

    public class SideBarEventArgs : EventArgs
    {
        public SideBarEventArgs(string key, string text, EventArgs eventArgs) { Key = key; Text = text; EventArgs = eventArgs; }
        public string Key { get; private set; }
        public string Text { get; private set; }
        /// <summary>The event of the control that was clicked (e.g. the explorer bar's item event).</summary>
        public EventArgs EventArgs { get; private set; }
    }

    public class SideBarChangeArgs : EventArgs
    {
        public SideBarChangeArgs(object item) { Item = item; }
        public object Item { get; private set; }
    }

    public class MenuEventArgs : EventArgs
    {
        public MenuEventArgs(string key) { Key = key; }
        public string Key { get; private set; }
    }

    /// <summary>One link in a side-bar group.</summary>
    public class SideBarItem
    {
        private string _name;
        private bool _enabled = true;
        private bool _visible = true;

        public SideBarItem(SideBarEventHandler callBack) { CallBack = callBack; Key = Guid.NewGuid().ToString(); }
        public SideBarItem(string name, int image, SideBarEventHandler callBack) : this(callBack) { _name = name; Image = image; }

        public string Key { get; set; }
        public int Image { get; set; }
        public object Tag { get; set; }
        public SideBarEventHandler CallBack { get; set; }
        public event EventHandler<SideBarChangeArgs> Changed;

        public string Name { get { return _name; } set { _name = value; OnChanged(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }

        private void OnChanged() { Changed?.Invoke(this, new SideBarChangeArgs(this)); }
    }

    /// <summary>A titled group of side-bar links.</summary>
    public class SideBarGroup : IEnumerable
    {
        private readonly List<SideBarItem> _items = new List<SideBarItem>();
        private bool _enabled = true;
        private bool _visible = true;

        public SideBarGroup() { Key = Guid.NewGuid().ToString(); }
        public SideBarGroup(string name) : this() { Name = name; }

        public string Key { get; set; }
        public string Name { get; set; }
        public bool IsChildEnabled { get; set; } = true;
        public Form ChildForm { get; set; }
        public EventHandler RefreshPropertyBagDelegate { get; set; }
        public event EventHandler<SideBarChangeArgs> Changed;

        public bool Enabled { get { return _enabled; } set { _enabled = value; Changed?.Invoke(this, new SideBarChangeArgs(this)); } }
        public bool Visible { get { return _visible; } set { _visible = value; Changed?.Invoke(this, new SideBarChangeArgs(this)); } }

        public int Count { get { return _items.Count; } }
        public SideBarItem this[int index] { get { return _items[index]; } }

        public SideBarItem Add(string text, int image, SideBarEventHandler callBack)
        {
            var item = new SideBarItem(text, image, callBack);
            Add(item);
            return item;
        }

        private SideBarItem Add(SideBarItem item)
        {
            _items.Add(item);
            item.Changed += (s, e) => Changed?.Invoke(this, e);
            return item;
        }

        public void Clear() { _items.Clear(); }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>Everything a main-area form shows in the side bar: its groups, its local menus and the print/export/refresh buttons.</summary>
    public class SideBarGroups : IEnumerable
    {
        private readonly List<SideBarGroup> _groups = new List<SideBarGroup>();

        public SideBarGroups(string title) { Title = title; Menus = new CSSLocalMenu(); }

        public string Title { get; set; }
        public Form Form { get; set; }
        public FrameworkForm FrameworkForm { get; set; }
        public bool HasParent { get; set; }
        public int ParentCollectionID { get; set; }
        public int CollectionID { get; set; }
        public object ChildTab { get; set; }
        public PropertyBag Params { get; set; }
        public CSSLocalMenu Menus { get; set; }
        public MenuDelegate MenuCallback { get; set; }

        public SideBarItem PrintSideBarItem { get; set; }
        public SideBarItem ExportSideBarItem { get; set; }
        public SideBarItem RefreshSideBarItem { get; set; }
        // a screen offers Print / Export / Refresh by handing over the item; unless set, the button follows the item
        private bool? _printEnabled, _exportEnabled, _refreshEnabled;
        public bool PrintEnabled { get => _printEnabled ?? PrintSideBarItem?.Enabled == true; set => _printEnabled = value; }
        public bool ExportEnabled { get => _exportEnabled ?? ExportSideBarItem?.Enabled == true; set => _exportEnabled = value; }
        public bool RefreshEnabled { get => _refreshEnabled ?? RefreshSideBarItem?.Enabled == true; set => _refreshEnabled = value; }

        public int Count { get { return _groups.Count; } }
        public SideBarGroup this[int index] { get { return _groups[index]; } }

        public SideBarGroup Add(string name)
        {
            var group = new SideBarGroup(name);
            _groups.Add(group);
            return group;
        }

        public SideBarGroup Add(SideBarGroup group) { _groups.Add(group); return group; }
        public void Clear() { _groups.Clear(); }

        /// <summary>Adds the groups a child form offers; false when the child has none.</summary>
        public bool EnableChildGroups(ICSSChildSideBarItems child)
        {
            SideBarGroup[] childGroups = child == null ? null : child.GetSideBarItems();
            if (childGroups == null || childGroups.Length == 0) return false;
            foreach (var group in childGroups)
            {
                group.IsChildEnabled = true;
                if (!_groups.Contains(group)) _groups.Add(group);
            }
            return true;
        }

        public IEnumerator GetEnumerator() { return _groups.GetEnumerator(); }
    }

    /// <summary>The host's list of open side-bar collections (one per open main-area tab).</summary>
    public class SideBarCollection : CollectionBase
    {
        public SideBarGroups this[int index] { get { return (SideBarGroups)List[index]; } }
        public int Add(SideBarGroups groups) { return List.Add(groups); }
        public void Remove(SideBarGroups groups) { List.Remove(groups); }
    }

    /// <summary>A form's own menu entries (a tree): the host shows them in its menu bar while the form is active.</summary>
    public class CSSLocalMenu : IEnumerable
    {
        private readonly List<CSSLocalMenu> _children = new List<CSSLocalMenu>();
        private string _text;
        private bool _visible = true;
        private bool _enabled = true;
        private Image _image;

        public string Key { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Shortcut Shortcut { get; set; }
        public MenuDelegate CallBack { get; set; }
        public object Command { get; set; }
        public object Tag { get; set; }
        public event EventHandler Changed;

        public string Text { get { return _text; } set { _text = value; OnChanged(); } }
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }
        public Image Image { get { return _image; } set { _image = value; OnChanged(); } }

        public int Count { get { return _children.Count; } }
        public CSSLocalMenu this[int index] { get { return _children[index]; } }

        public CSSLocalMenu Add(CSSLocalMenu menu) { _children.Add(menu); return menu; }
        public IEnumerator GetEnumerator() { return _children.GetEnumerator(); }

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A plug-in menu entry (a tree): separator, item or pop-up.</summary>
    public class CSSMenuItem : IEnumerable
    {
        public enum MenuItemType { miSeparator, miMenuItem, miPopUp, Separator = miSeparator }

        private readonly List<CSSMenuItem> _children = new List<CSSMenuItem>();

        public string Key { get; set; }
        public string Caption { get; set; }
        public int Position { get; set; }
        public MenuItemType Type { get; set; } = MenuItemType.miMenuItem;
        public Shortcut Shortcut { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public Image Image { get; set; }

        public int Count { get { return _children.Count; } }
        public CSSMenuItem Add(CSSMenuItem child) { _children.Add(child); return child; }
        public IEnumerator GetEnumerator() { return _children.GetEnumerator(); }
    }

    /// <summary>Plug-in base: the menu entries a product adds to the main menu, and what happens when one is clicked.</summary>
    public abstract class CSSMenus : IEnumerable
    {
        private readonly List<CSSMenuItem> _items = new List<CSSMenuItem>();

        public virtual string ProductName { get; set; }
        public int Count { get { return _items.Count; } }
        public CSSMenuItem Add(CSSMenuItem item) { _items.Add(item); return item; }
        public abstract void PluginMenuClicked(object sender, MenuEventArgs e);
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>The host's record of a plug-in menu entry it has put in the menu bar; plug-ins change it and the host follows.</summary>
    public class CSSMenu
    {
        public delegate void ChangedEventHandler(object sender, EventArgs e);

        private string _text;
        private bool _visible = true;
        private bool _enabled = true;
        private Image _image;

        public event ChangedEventHandler Changed;

        public string Key { get; set; }
        public object Command { get; set; }
        public CSSMenuItem MenuItem { get; set; }
        public string Text { get { return _text; } set { _text = value; OnChanged(); } }
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }
        public Image Image { get { return _image; } set { _image = value; OnChanged(); } }

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A button a plug-in puts on the main tool bar: it opens a form and/or offers a drop-down menu.</summary>
    public class MainToolBarItem
    {
        private readonly List<CSSMenuItem> _menus = new List<CSSMenuItem>();

        public string Name { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public double Position { get; set; }
        public FrameworkForm FrameWorkForm { get; set; }
        public IList<CSSMenuItem> ToolBarItemMenus { get { return _menus; } }
        /// <summary>Called with the menu key when one of the button's drop-down entries is clicked.</summary>
        public MenuDelegate MenuClicked { get; set; }
    }

    /// <summary>Plug-in base: the tool-bar buttons a product adds.</summary>
    public abstract class MainToolBarItems : IEnumerable
    {
        private readonly List<MainToolBarItem> _items = new List<MainToolBarItem>();

        public int Count { get { return _items.Count; } }
        public MainToolBarItem Add(MainToolBarItem item) { _items.Add(item); return item; }
        public IEnumerator GetEnumerator() { return _items.GetEnumerator(); }
    }
}
