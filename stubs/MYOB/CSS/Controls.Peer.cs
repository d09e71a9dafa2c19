// Stand-in for the MYOB.CSS shell controls: the main tool bar, its drop-down buttons and the side bar (export/refresh/print
// buttons above an explorer bar), on WinForms with the Janus explorer bar and Krypton context menu stand-ins.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using JanusButtonBar = Janus.Windows.ButtonBar;
using JanusExplorerBar = Janus.Windows.ExplorerBar;

namespace MYOB.CSS
{
    /// <summary>A tool-bar button: a picture-and-label button with an arrow beside it that drops down a menu.</summary>
    public class DropdownButton : UserControl
    {
        private readonly Button _button;
        private readonly Button _arrow;

        public DropdownButton()
        {
            _button = new Button
            {
                Dock = DockStyle.Fill,
                FlatStyle = FlatStyle.Flat,
                TextImageRelation = TextImageRelation.ImageAboveText,
                ImageAlign = ContentAlignment.TopCenter,
                TextAlign = ContentAlignment.BottomCenter,
            };
            _button.FlatAppearance.BorderSize = 0;
            _button.Click += (s, e) => ButtonClicked?.Invoke(this, e);

            _arrow = new Button { Dock = DockStyle.Right, Width = 16, FlatStyle = FlatStyle.Flat, Text = "\u25BE", Enabled = false };
            _arrow.FlatAppearance.BorderSize = 0;
            _arrow.Click += (s, e) => ShowDropdownMenu();

            Controls.Add(_button);
            Controls.Add(_arrow);
            Size = new Size(84, 56);
            Margin = new Padding(2);
        }

        /// <summary>Raised when the main part is clicked; the sender is this DropdownButton.</summary>
        public event EventHandler ButtonClicked;

        /// <summary>Identifies the standard view the button opens.</summary>
        public string TagString { get; set; }

        public string Label
        {
            get { return _button.Text; }
            set { _button.Text = value; }
        }

        public Image Image
        {
            get { return _button.Image; }
            set { _button.Image = value; }
        }

        /// <summary>The arrow part (its Enabled switches the menu on or off).</summary>
        public Button DropDown { get { return _arrow; } }

        private KryptonContextMenu _dropdownMenu;

        public KryptonContextMenu DropdownMenu
        {
            get { return _dropdownMenu; }
            set
            {
                _dropdownMenu = value;
                _arrow.Enabled = value != null;
            }
        }

        /// <summary>The shell's menu look: no image column background or border.</summary>
        public static void SetupDropdownMenuStyle(KryptonContextMenu menu)
        {
            if (menu == null) return;
            menu.StateCommon.ItemImageColumn.Back.Draw = InheritBool.False;
            menu.StateCommon.ItemImageColumn.Border.Draw = InheritBool.False;
        }

        private void ShowDropdownMenu()
        {
            if (_dropdownMenu == null) return;
            _dropdownMenu.Show(this, PointToScreen(new Point(0, Height)));
        }
    }

    /// <summary>The main tool bar: drop-down buttons laid out left to right in the order of their positions.</summary>
    public class MainToolBar : FlowLayoutPanel
    {
        private readonly List<KeyValuePair<double, DropdownButton>> _buttons = new List<KeyValuePair<double, DropdownButton>>();

        public MainToolBar()
        {
            FlowDirection = FlowDirection.LeftToRight;
            WrapContents = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>Adds a button at a position (buttons with equal positions keep the order they were added in).</summary>
        public void Insert(double position, DropdownButton button)
        {
            _buttons.Add(new KeyValuePair<double, DropdownButton>(position, button));
            ShowButtonsInOrder();
        }

        public int NumberOfButtons() { return _buttons.Count; }

        public void ShowButtonsInOrder()
        {
            SuspendLayout();
            Controls.Clear();
            foreach (var pair in _buttons.Select((p, i) => new { p, i }).OrderBy(x => x.p.Key).ThenBy(x => x.i))
                Controls.Add(pair.p.Value);
            ResumeLayout(true);
        }

        public void Clear()
        {
            _buttons.Clear();
            Controls.Clear();
        }
    }

    /// <summary>
    /// The side bar: a row of Export / Refresh / Print buttons above an explorer bar of task groups.
    /// Clicking a button raises OnButtonBarItemClicked; the explorer bar's clicks and expands are passed on as OnTaskBar* events.
    /// </summary>
    public class SideBar : UserControl
    {
        public delegate void OnButtonBarItemClickedEventHandler(object sender, JanusButtonBar.ItemEventArgs e);
        public delegate void OnTaskBarGroupCollapsedEventHandler(object sender, JanusExplorerBar.GroupEventArgs e);
        public delegate void OnTaskBarGroupExpandedEventHandler(object sender, JanusExplorerBar.GroupEventArgs e);
        public delegate void OnTaskBarItemClickedEventHandler(object sender, JanusExplorerBar.ItemEventArgs e);

        public event OnButtonBarItemClickedEventHandler OnButtonBarItemClicked;
        public event OnTaskBarGroupCollapsedEventHandler OnTaskBarGroupCollapsed;
        public event OnTaskBarGroupExpandedEventHandler OnTaskBarGroupExpanded;
        public event OnTaskBarItemClickedEventHandler OnTaskBarItemClicked;

        public SideBar()
        {
            TopButtonBar = new SideBarButtonBar { Dock = DockStyle.Top };
            ExportButton = TopButtonBar.AddButton("Export", "Export");
            RefreshButton = TopButtonBar.AddButton("Refresh", "Refresh");
            PrintButton = TopButtonBar.AddButton("Print", "Print");
            TopButtonBar.ButtonClicked += (s, item) => OnButtonBarItemClicked?.Invoke(TopButtonBar, new JanusButtonBar.ItemEventArgs(item));

            TaskBar = new JanusExplorerBar.ExplorerBar { Dock = DockStyle.Fill };
            TaskBar.ItemClick += (s, e) => OnTaskBarItemClicked?.Invoke(s, e);
            TaskBar.GroupExpanded += (s, e) => OnTaskBarGroupExpanded?.Invoke(s, e);
            TaskBar.GroupCollapsed += (s, e) => OnTaskBarGroupCollapsed?.Invoke(s, e);

            Controls.Add(TaskBar);
            Controls.Add(TopButtonBar);
        }

        public SideBarButtonBar TopButtonBar { get; private set; }
        public JanusExplorerBar.ExplorerBar TaskBar { get; private set; }
        public SideBarButton ExportButton { get; private set; }
        public SideBarButton RefreshButton { get; private set; }
        public SideBarButton PrintButton { get; private set; }

        /// <summary>The button-bar item with this key (its Tag is what the shell stored on the button), or null.</summary>
        public JanusButtonBar.ButtonBarItem TopButtonBarItem(string key)
        {
            SideBarButton button = TopButtonBar.Find(key);
            return button == null ? null : button.Item;
        }

        public JanusExplorerBar.ExplorerBarGroup AddTaskGroup(string text)
        {
            var group = new JanusExplorerBar.ExplorerBarGroup { Text = text, Key = text };
            TaskBar.Groups.Add(group);
            return group;
        }

        /// <summary>Removes every task group and disables the Export / Refresh / Print buttons, dropping what they were given.</summary>
        public void Clear()
        {
            TaskBar.Groups.Clear();
            foreach (var button in new[] { ExportButton, RefreshButton, PrintButton })
            {
                button.Enabled = false;
                button.Tag = null;
            }
        }
    }

    /// <summary>The side bar's button row.</summary>
    public class SideBarButtonBar : ToolStrip
    {
        public SideBarButtonBar()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            RenderMode = ToolStripRenderMode.System;
        }

        /// <summary>Whether a clicked button stays shown as selected.</summary>
        public bool KeepSelection { get; set; }

        internal event Action<object, JanusButtonBar.ButtonBarItem> ButtonClicked;

        internal SideBarButton AddButton(string key, string text)
        {
            var button = new SideBarButton(key, text);
            button.Click += (s, e) =>
            {
                if (KeepSelection) foreach (ToolStripItem other in Items) if (other is SideBarButton b) b.Checked = b == button;
                ButtonClicked?.Invoke(this, button.Item);
            };
            Items.Add(button);
            return button;
        }

        internal SideBarButton Find(string key)
        {
            foreach (ToolStripItem item in Items)
                if (item is SideBarButton button && string.Equals(button.Item.Key, key, StringComparison.Ordinal)) return button;
            return null;
        }
    }

    /// <summary>One side-bar button; its Tag is kept on the matching button-bar item.</summary>
    public class SideBarButton : ToolStripButton
    {
        internal SideBarButton(string key, string text) : base(text)
        {
            Name = key;
            Item = new JanusButtonBar.ButtonBarItem { Key = key, Text = text };
        }

        public JanusButtonBar.ButtonBarItem Item { get; private set; }

        public new object Tag
        {
            get { return Item.Tag; }
            set { Item.Tag = value; }
        }

        /// <summary>Acts as if the user clicked the button (nothing happens while it is disabled).</summary>
        public void InvokeOnClick()
        {
            if (Enabled) PerformClick();
        }
    }
}
