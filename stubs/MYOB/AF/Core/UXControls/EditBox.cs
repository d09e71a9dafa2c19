// Stand-in for MYOB AF UXControls EditBox: a name box (TextBox with autocomplete over an id/description list) and a find button.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MYOB.AF.Core.UXControls
{
    public enum TextBoxMode { None, Normal, IdText }

    public enum HighlightBehavior { Disabled, Enabled }

    public class EditBox : UserControl
    {
        private readonly TextBox _text = new TextBox();
        private readonly Button _button = new Button();
        private readonly Dictionary<int, string> _items = new Dictionary<int, string>();
        private int _selectedId = -1;
        private Image _buttonImage;
        private bool _useButtonImageSize;

        /// <summary>Raised when Enter is pressed in the box.</summary>
        public event EventHandler ReturnKeyClicked;

        /// <summary>Raised when SelectedId changes.</summary>
        public event EventHandler IdChanged;

        /// <summary>Raised by the find button (and PerformButtonClick).</summary>
        public event EventHandler ButtonClick;

        public EditBox()
        {
            _button.Visible = false;
            _button.Click += (s, e) => ButtonClick?.Invoke(this, EventArgs.Empty);
            _text.KeyDown += Text_KeyDown;
            _text.TextChanged += Text_TextChanged;
            Controls.Add(_text);
            Controls.Add(_button);
            Height = _text.PreferredHeight;
            LayoutParts();
        }

        public override string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; _text.Font = value; LayoutParts(); }
        }

        public TextBoxMode TextBoxMode { get; set; } = TextBoxMode.Normal;

        public HighlightBehavior HighlightBehavior { get; set; }

        /// <summary>True once the user has changed the text.</summary>
        public bool IsDirty { get; set; }

        /// <summary>When true (and AutoValidateMessage is set) leaving a name that is not in the list shows that message.</summary>
        public bool AutoValidateName { get; set; }

        public string AutoValidateMessage { get; set; }

        public AutoCompleteMode AutoCompleteMode { get => _text.AutoCompleteMode; set => _text.AutoCompleteMode = value; }

        public AutoCompleteStringCollection AutoCompleteCustomSource
        {
            get { return _text.AutoCompleteCustomSource; }
            set { _text.AutoCompleteCustomSource = value; }
        }

        public Image ButtonImage
        {
            get { return _buttonImage; }
            set
            {
                _buttonImage = value;
                _button.Image = value;
                _button.Visible = value != null;
                LayoutParts();
            }
        }

        /// <summary>When true the find button takes the size of its image.</summary>
        public bool UseButtonImageSize { get => _useButtonImageSize; set { _useButtonImageSize = value; LayoutParts(); } }

        /// <summary>Id of the entry whose description is in the box; -1 when none. Setting an id of the list shows its
        /// description, as choosing it does.</summary>
        public int SelectedId
        {
            get { return _selectedId; }
            set
            {
                if (_selectedId == value) return;
                _selectedId = value;
                if (_items.ContainsKey(value)) _text.Text = _items[value];
                IdChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Sets the selected id without raising IdChanged.</summary>
        public int CurrentId
        {
            get { return _selectedId; }
            set { _selectedId = value; }
        }

        /// <summary>Fills the list the box completes from and matches names against (id → description).</summary>
        public void SetItems(IEnumerable<KeyValuePair<int, string>> items)
        {
            _items.Clear();
            var names = new AutoCompleteStringCollection();
            foreach (var item in items)
            {
                _items[item.Key] = item.Value;
                names.Add(item.Value);
            }
            _text.AutoCompleteCustomSource = names;
            _text.AutoCompleteSource = AutoCompleteSource.CustomSource;
            if (_text.AutoCompleteMode == AutoCompleteMode.None)
                _text.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        /// <summary>The ids and descriptions the box holds.</summary>
        public IDictionary<int, string> Items => _items;

        public string GetDescriptionInList(int id)
        {
            string description;
            return _items.TryGetValue(id, out description) ? description : string.Empty;
        }

        public void PerformButtonClick()
        {
            ButtonClick?.Invoke(this, EventArgs.Empty);
        }

        private void Text_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                ReturnKeyClicked?.Invoke(this, EventArgs.Empty);
            }
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            IsDirty = true;
            if (_items.Count > 0)
            {
                string typed = _text.Text.Trim();
                var match = _items.Where(i => string.Equals(i.Value, typed, StringComparison.OrdinalIgnoreCase)).Select(i => i.Key).DefaultIfEmpty(-1).First();
                SelectedId = match;
            }
            OnTextChanged(e);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (AutoValidateName && !string.IsNullOrEmpty(AutoValidateMessage) && _items.Count > 0 && _text.TextLength > 0 && SelectedId <= 0)
            {
                MessageBox.Show(this, AutoValidateMessage, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
            base.OnValidating(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutParts();
        }

        private void LayoutParts()
        {
            int h = _text.PreferredHeight;
            int w = 0;
            if (_button.Visible)
                w = _useButtonImageSize && _buttonImage != null ? _buttonImage.Width + 8 : h;
            _text.SetBounds(0, 0, Math.Max(0, Width - w), h);
            _button.SetBounds(Width - w, 0, w, h);
        }
    }
}
