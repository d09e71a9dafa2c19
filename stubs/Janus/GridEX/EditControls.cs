// Stand-in for the Janus GridEX edit controls: EditBox and MaskedEditBox on a TextBox.
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public enum EditButtonStyle { NoButton, Ellipsis, DropDown, Image, TextButton }

    public class EditBox : TextBox
    {
        TextAlignment alignment = TextAlignment.Near;
        public TextAlignment TextAlignment
        {
            get => alignment;
            set { alignment = value; TextAlign = value == TextAlignment.Far ? HorizontalAlignment.Right : value == TextAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left; }
        }
        public EditButtonStyle ButtonStyle { get; set; }
        public System.Drawing.Size AutoScrollMargin { get; set; }
        public System.Drawing.Size AutoScrollMinSize { get; set; }
        public VisualStyle VisualStyle { get; set; }
    }

    // With Numeric set, only digits (and control keys) can be typed.
    public class MaskedEditBox : EditBox
    {
        public bool Numeric { get; set; }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Numeric && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
