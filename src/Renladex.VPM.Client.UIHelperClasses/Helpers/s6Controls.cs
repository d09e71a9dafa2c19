using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MYOB.CSSInterface;
using GridTextAlignment = Janus.Windows.GridEX.TextAlignment;

// The product's input controls ("s6" styled controls), on standard WinForms controls.
namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>A section heading.</summary>
    public class s6Heading : Label
    {
    }

    /// <summary>A text box with the product's options: a required flag, an image inside the box and grid-style alignment.</summary>
    public class s6MediumTextBox : TextBox
    {
        private readonly PictureBox _picture = new PictureBox { Visible = false, SizeMode = PictureBoxSizeMode.CenterImage, Width = 18, Dock = DockStyle.Right, Cursor = Cursors.Default };

        public s6MediumTextBox()
        {
            Controls.Add(_picture);
        }

        /// <summary>The field must be filled (forms check Tag "reqd"/Required before saving).</summary>
        public bool Required { get; set; }

        public Image Image
        {
            get => _picture.Image;
            set { _picture.Image = value; _picture.Visible = _hasImage && value != null; }
        }

        /// <summary>Whether the image is shown; the image itself is kept while hidden.</summary>
        public bool HasImage
        {
            get => _hasImage;
            set { _hasImage = value; _picture.Visible = value && _picture.Image != null; }
        }

        private bool _hasImage = true;

        /// <summary>Right puts the image at the right end of the box; any other alignment at the left.</summary>
        public Janus.Windows.GridEX.ImageHorizontalAlignment ImageHorizontalAlignment
        {
            get => _imageAlignment;
            set { _imageAlignment = value; _picture.Dock = value == Janus.Windows.GridEX.ImageHorizontalAlignment.Right ? DockStyle.Right : DockStyle.Left; }
        }

        private Janus.Windows.GridEX.ImageHorizontalAlignment _imageAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Right;

        /// <summary>Near = left, Far = right; other alignments centre the text.</summary>
        public GridTextAlignment TextAlignment
        {
            get => _textAlignment;
            set
            {
                _textAlignment = value;
                TextAlign = value == GridTextAlignment.Near ? HorizontalAlignment.Left : value == GridTextAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Center;
            }
        }

        private GridTextAlignment _textAlignment = GridTextAlignment.Near;

        // Layout properties the designer sets on these controls; a text box has no scrolling area of its own.
        public Size AutoScrollMargin { get; set; }
        public Size AutoScrollMinSize { get; set; }
    }

    /// <summary>A short text box; its border takes the grid border styles.</summary>
    public class s6SmallTextBox : s6MediumTextBox
    {
        /// <summary>Sunken draws a 3-D border; the other grid border styles a single line.</summary>
        public new Janus.Windows.GridEX.BorderStyle BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == Janus.Windows.GridEX.BorderStyle.Sunken ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        private Janus.Windows.GridEX.BorderStyle _borderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
    }

    /// <summary>A money box: Value is the amount, shown with DecimalDigits places once the box is left.</summary>
    public class s6MediumCurrTextBox : s6MediumTextBox
    {
        private int _decimalDigits = 2;

        public s6MediumCurrTextBox()
        {
            TextAlign = HorizontalAlignment.Right;
            Leave += (s, e) => Value = Value;
            KeyPress += (s, e) =>
            {
                string separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '-' || separator.IndexOf(e.KeyChar) >= 0);
            };
        }

        public int DecimalDigits
        {
            get => _decimalDigits;
            set { _decimalDigits = Math.Max(0, value); Value = Value; }
        }

        public decimal Value
        {
            get
            {
                decimal amount;
                return decimal.TryParse(Text, NumberStyles.Number | NumberStyles.AllowCurrencySymbol, CultureInfo.CurrentCulture, out amount) ? amount : 0m;
            }
            set => Text = Math.Round(value, _decimalDigits).ToString("N" + _decimalDigits, CultureInfo.CurrentCulture);
        }
    }

    public class s6SmallCurrTextBox : s6MediumCurrTextBox
    {
    }

    /// <summary>
    /// A drop-down list. Besides data binding it takes (text, value) items; SelectedValue then works on the values, and
    /// SelectedText is the text of the selected item.
    /// </summary>
    public class s6MediumFlatCombo : ComboBox
    {
        public s6MediumFlatCombo()
        {
            Items = new s6ComboItems(this);
            DropDownStyle = ComboBoxStyle.DropDownList;
            // each combo keeps its own position, even when two are bound to the same table (partner and manager lists)
            BindingContext = new BindingContext();
        }

        /// <summary>An item added with a text and a value.</summary>
        public class ComboItem
        {
            public ComboItem(string text, object value) { Text = text; Value = value; }
            public string Text { get; }
            public object Value { get; }
            public override string ToString() => Text;
        }

        /// <summary>The combo's items; Add(text, value) adds a ComboItem.</summary>
        public class s6ComboItems : IEnumerable
        {
            private readonly s6MediumFlatCombo _owner;
            internal s6ComboItems(s6MediumFlatCombo owner) { _owner = owner; }
            private ComboBox.ObjectCollection Inner => ((ComboBox)_owner).Items;
            public int Count => Inner.Count;
            public object this[int index] { get => Inner[index]; set => Inner[index] = value; }
            public int Add(object item) => Inner.Add(item);
            public int Add(string text, object value) => Inner.Add(new ComboItem(text, value));
            public void AddRange(object[] items) => Inner.AddRange(items);
            public void Clear() => Inner.Clear();
            public bool Contains(object item) => Inner.Contains(item);
            public int IndexOf(object item) => Inner.IndexOf(item);
            public void Remove(object item) => Inner.Remove(item);
            public void RemoveAt(int index) => Inner.RemoveAt(index);
            public IEnumerator GetEnumerator() => Inner.GetEnumerator();
        }

        public new s6ComboItems Items { get; }

        /// <summary>The height of an item; 0 (as the designer sets it) leaves the font's height.</summary>
        public new int ItemHeight
        {
            get => base.ItemHeight;
            set { if (value > 0) base.ItemHeight = value; }
        }

        public Janus.Windows.EditControls.ComboStyle ComboStyle
        {
            get => DropDownStyle == ComboBoxStyle.DropDownList ? Janus.Windows.EditControls.ComboStyle.DropDownList : Janus.Windows.EditControls.ComboStyle.Combo;
            set => DropDownStyle = value == Janus.Windows.EditControls.ComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        // Colours of the drop-down border and button in the product's flat look; the standard combo draws its own.
        public Color DropBorderColor { get; set; }
        public Color DropButtonColor { get; set; }
        public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }

        public new object SelectedValue
        {
            get => DataSource == null ? (SelectedItem is ComboItem c ? c.Value : SelectedItem) : base.SelectedValue;
            set
            {
                if (DataSource != null)
                {
                    base.SelectedValue = value;
                    return;
                }
                for (int i = 0; i < Items.Count; i++)
                {
                    // an item added as plain text is its own value
                    if (Equals(Convert.ToString(Items[i] is ComboItem item ? item.Value : Items[i]), Convert.ToString(value)))
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                SelectedIndex = -1;
            }
        }

        /// <summary>The text of the selected item ("" when none).</summary>
        public new string SelectedText => SelectedIndex < 0 ? "" : GetItemText(SelectedItem);
    }

    public class s6SmallFlatCombo : s6MediumFlatCombo
    {
    }

    public class s6LargeFlatCombo : s6MediumFlatCombo
    {
    }

    /// <summary>A command button, drawn in its visual style (a back colour set on it is not shown).</summary>
    public class s6MediumCmdBtn : Button
    {
        public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }

        public override Color BackColor { get => base.BackColor; set { } }
    }

    /// <summary>An e-mail address box.</summary>
    public class s6EMailText : TextBox
    {
    }

    /// <summary>A text box with an ellipsis button at its right; the button raises ButtonClick.</summary>
    public class s6TextBoxwithButton : s6MediumTextBox
    {
        private readonly Button _button = new Button { Text = "...", Font = new Font(FontFamily.GenericSansSerif, 6f), Padding = Padding.Empty, Width = 22, Dock = DockStyle.Right, Cursor = Cursors.Default, TabStop = false };

        public s6TextBoxwithButton()
        {
            Controls.Add(_button);
            _button.Click += (s, e) => OnButtonClick(EventArgs.Empty);
        }

        public event EventHandler ButtonClick;

        protected virtual void OnButtonClick(EventArgs e) => ButtonClick?.Invoke(this, e);

        protected Button Button => _button;

        /// <summary>Ellipsis shows the button; other styles hide it.</summary>
        public Janus.Windows.GridEX.EditControls.EditButtonStyle ButtonStyle
        {
            get => _buttonStyle;
            set { _buttonStyle = value; _button.Visible = value == Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis; }
        }

        private Janus.Windows.GridEX.EditControls.EditButtonStyle _buttonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
    }

    /// <summary>
    /// A box that finds an entity: its button opens the find screen for FindType with the typed text; the pick goes to
    /// TypeReturned (Id, Code, Name ...) and its name into the box. TypeReturned is never null (Id 0 = none).
    /// </summary>
    public class s6VizFindTextBox : s6TextBoxwithButton
    {
        private PropertyBag _typeReturned = new PropertyBag();

        public MYOB.Central.Common.Enums.eFindType FindType { get; set; }

        public PropertyBag TypeReturned
        {
            get => _typeReturned;
            set => _typeReturned = value ?? new PropertyBag();
        }

        public Size ButtonImageSize { get; set; }

        /// <summary>Whether the user may change the value.</summary>
        public bool EnableControl
        {
            get => !ReadOnly && Button.Enabled;
            set { ReadOnly = !value; Button.Enabled = value; }
        }

        protected override void OnButtonClick(EventArgs e)
        {
            PropertyBag picked = UIHelperClass.GetResultFromFindDialog(FindType, Text, false, false);
            if (picked != null && picked.Id > 0)
            {
                TypeReturned = picked;
                Text = UIHelperClass.NZ(picked["Name"], "").ToString();
            }
            base.OnButtonClick(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Text.Length == 0) TypeReturned = new PropertyBag();
            base.OnTextChanged(e);
        }
    }

    /// <summary>A rich-text box (notes) with an optional Cut/Copy/Paste menu.</summary>
    public class s6RichEdit : RichTextBox
    {
        public ContextMenu ContextMenuDefault { get; set; }
        public ContextMenuStrip ContextMenuStripDefault { get; set; }
        public int UnderlineYOffset { get; set; }
        public bool UseUndoCompatibleTextAccess { get; set; }

        public bool ShowCutCopyPasteContextMenu
        {
            get => ContextMenuStrip != null && ContextMenuStrip == _editMenu;
            set => ContextMenuStrip = value ? EditMenu() : ContextMenuStripDefault;
        }

        private ContextMenuStrip _editMenu;

        private ContextMenuStrip EditMenu()
        {
            if (_editMenu != null) return _editMenu;
            _editMenu = new ContextMenuStrip();
            _editMenu.Items.Add(LocalSettings.VPMRSForms.GetString("Global.Cut"), null, (s, e) => Cut());
            _editMenu.Items.Add(LocalSettings.VPMRSForms.GetString("Global.Copy"), null, (s, e) => Copy());
            _editMenu.Items.Add(LocalSettings.VPMRSForms.GetString("Global.Paste"), null, (s, e) => Paste());
            return _editMenu;
        }
    }

    /// <summary>Shows a module PIN (Smart Reports Pro, Advanced Assignments, Advanced Billing) as the server holds it.</summary>
    public class s6PinEntry : UserControl
    {
        private readonly TextBox _pin = new TextBox { Dock = DockStyle.Fill, ReadOnly = true };

        public s6PinEntry()
        {
            Controls.Add(_pin);
            Height = _pin.Height;
        }

        public MYOB.Central.Common.Enums.PinTypeEnum PinType { get; set; }

        public string PIN
        {
            get => _pin.Text;
            set => _pin.Text = value;
        }

        /// <summary>Reads the PIN of PinType; "---" when none is registered.</summary>
        public void RetrievePin()
        {
            string pin = MYOB.Central.WS.WebServices.Core.RetrieveModulePin(LocalSettings.ConnectionStringKey, (int)PinType);
            PIN = string.IsNullOrEmpty(pin) ? "---" : pin;
        }
    }
}
