// Stand-in for MYOB AF MYOBEditBox: a UserControl holding a TextBox and a button (ellipsis, text or image) beside it.
using System;
using System.Drawing;
using System.Windows.Forms;
using MYOB.AF.Core.CommonControls.Styles;

namespace MYOB.AF.Core.CommonControls
{
    public class MYOBEditBox : UserControl
    {
        public delegate void MYOBEditBoxButtonClickEventHandler(object sender, EventArgs e);

        public event MYOBEditBoxButtonClickEventHandler OnButtonClick;

        private readonly TextBox _text = new TextBox();
        private readonly Button _button = new Button();
        private MYOBGridEditButtonStyle _buttonStyle = MYOBGridEditButtonStyle.Ellipsis;
        private MYOBGridBorderStyle _borderStyle = MYOBGridBorderStyle.FixedSingle;
        private MYOBGridTextAlignment _textAlignment = MYOBGridTextAlignment.Near;
        private string _buttonText = string.Empty;
        private Image _buttonImage;

        public MYOBEditBox()
        {
            _text.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _button.Text = "...";
            _button.Click += (s, e) => OnButtonClick?.Invoke(this, e);
            _text.TextChanged += (s, e) => OnTextChanged(e);
            _text.KeyPress += Text_KeyPress;
            Controls.Add(_text);
            Controls.Add(_button);
            Height = _text.PreferredHeight;
            LayoutParts();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutParts();
        }

        private void LayoutParts()
        {
            int buttonWidth = _button.Visible ? Math.Max(24, _text.PreferredHeight) : 0;
            _button.SetBounds(Width - buttonWidth, 0, buttonWidth, _text.PreferredHeight);
            _text.SetBounds(0, 0, Width - buttonWidth, _text.PreferredHeight);
        }

        private void UpdateButton()
        {
            _button.Visible = _buttonStyle != MYOBGridEditButtonStyle.NoButton;
            _button.Image = HasImage ? _buttonImage : null;
            _button.Text = _buttonStyle == MYOBGridEditButtonStyle.Ellipsis && _buttonImage == null
                ? "..." : (HasText ? _buttonText : string.Empty);
            LayoutParts();
        }

        public override string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        public int TextLength => _text.TextLength;

        public new Control Parent
        {
            get { return base.Parent; }
            // The designer code sets the box as its own parent; that assignment is ignored.
            set { if (value != this) base.Parent = value; }
        }

        public bool AcceptsReturn { get => _text.AcceptsReturn; set => _text.AcceptsReturn = value; }
        public bool AcceptsTab { get => _text.AcceptsTab; set => _text.AcceptsTab = value; }
        /// <summary>Kept for the designer code; the box itself does not refuse a blank value.</summary>
        public bool AllowBlankValue { get; set; } = true;
        public AutoCompleteMode AutoCompleteMode { get => _text.AutoCompleteMode; set => _text.AutoCompleteMode = value; }
        public AutoCompleteSource AutoCompleteSource { get => _text.AutoCompleteSource; set => _text.AutoCompleteSource = value; }

        public new MYOBGridBorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                _text.BorderStyle = value == MYOBGridBorderStyle.None ? System.Windows.Forms.BorderStyle.None
                    : value == MYOBGridBorderStyle.Fixed3D ? System.Windows.Forms.BorderStyle.Fixed3D
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public bool ButtonEnabled { get => _button.Enabled; set => _button.Enabled = value; }
        public Image ButtonImage { get => _buttonImage; set { _buttonImage = value; UpdateButton(); } }
        public int ButtonImageIndex { get => _button.ImageIndex; set => _button.ImageIndex = value; }
        public string ButtonImageKey { get => _button.ImageKey; set => _button.ImageKey = value; }
        public Size ButtonImageSize { get; set; }
        public MYOBGridEditButtonStyle ButtonStyle { get => _buttonStyle; set { _buttonStyle = value; UpdateButton(); } }
        public string ButtonText { get => _buttonText; set { _buttonText = value ?? string.Empty; UpdateButton(); } }
        public bool HasImage { get; set; } = true;
        public bool HasText { get; set; } = true;
        public bool HideSelection { get => _text.HideSelection; set => _text.HideSelection = value; }
        public Image Image { get => _button.Image; set => _button.Image = value; }
        public MYOBImageHorizontalAlignment ImageHorizontalAlignment
        {
            get
            {
                return _button.ImageAlign == ContentAlignment.MiddleLeft ? MYOBImageHorizontalAlignment.Near
                    : _button.ImageAlign == ContentAlignment.MiddleRight ? MYOBImageHorizontalAlignment.Far
                    : MYOBImageHorizontalAlignment.Center;
            }
            set
            {
                _button.ImageAlign = value == MYOBImageHorizontalAlignment.Near ? ContentAlignment.MiddleLeft
                    : value == MYOBImageHorizontalAlignment.Far ? ContentAlignment.MiddleRight
                    : ContentAlignment.MiddleCenter;
            }
        }
        public int ImageIndex { get => _button.ImageIndex; set => _button.ImageIndex = value; }
        public string ImageKey { get => _button.ImageKey; set => _button.ImageKey = value; }
        public ImageList ImageList { get => _button.ImageList; set => _button.ImageList = value; }

        /// <summary>Numeric accepts digits, one decimal point (up to NumOfDecimalPoints places) and a leading minus.</summary>
        public MYOBEditBoxInputType InputType { get; set; }
        public ushort NumOfDecimalPoints { get; set; }

        public string[] Lines { get => _text.Lines; set => _text.Lines = value; }
        public int MaxLength { get => _text.MaxLength; set => _text.MaxLength = value; }
        public bool Multiline { get => _text.Multiline; set { _text.Multiline = value; LayoutParts(); } }
        public char PasswordChar { get => _text.PasswordChar; set => _text.PasswordChar = value; }
        public bool ReadOnly { get => _text.ReadOnly; set => _text.ReadOnly = value; }
        public string SelectedText { get => _text.SelectedText; set => _text.SelectedText = value; }
        public int SelectionLength { get => _text.SelectionLength; set => _text.SelectionLength = value; }
        public int SelectionStart { get => _text.SelectionStart; set => _text.SelectionStart = value; }
        public bool ShortcutsEnabled { get => _text.ShortcutsEnabled; set => _text.ShortcutsEnabled = value; }
        public bool WordWrap { get => _text.WordWrap; set => _text.WordWrap = value; }

        public MYOBGridTextAlignment TextAlignment
        {
            get { return _textAlignment; }
            set
            {
                _textAlignment = value;
                _text.TextAlign = value == MYOBGridTextAlignment.Center ? HorizontalAlignment.Center
                    : value == MYOBGridTextAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        private void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InputType != MYOBEditBoxInputType.Numeric || char.IsControl(e.KeyChar))
                return;
            string next = _text.Text.Remove(_text.SelectionStart, _text.SelectionLength).Insert(_text.SelectionStart, e.KeyChar.ToString());
            int point = next.IndexOf('.');
            bool ok = (char.IsDigit(e.KeyChar) || (e.KeyChar == '-' && _text.SelectionStart == 0) || (e.KeyChar == '.' && NumOfDecimalPoints > 0))
                && next.LastIndexOf('.') == point && next.LastIndexOf('-') <= 0
                && (point < 0 || next.Length - point - 1 <= NumOfDecimalPoints);
            e.Handled = !ok;
        }
    }
}
