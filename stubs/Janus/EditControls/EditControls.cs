// Stand-in for the Janus EditControls: UIRadioButton and UICheckBox on the WinForms buttons, and the ComboStyle enum.
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
    public enum ComboStyle { Combo, DropDownList }

    public class UIRadioButton : RadioButton
    {
        public bool ShowFocusRectangle { get; set; } = true;
        public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        public bool ShowFocusRectangle { get; set; } = true;
        public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
    }
}
