// Stand-in for MYOB AF MYOBComboBox: a WinForms ComboBox with the vendor's style properties.
using System.Windows.Forms;
using MYOB.AF.Core.CommonControls.Styles;

namespace MYOB.AF.Core.CommonControls
{
    public class MYOBComboBox : ComboBox
    {
        private MYOBComboStyle _comboStyle = MYOBComboStyle.DropDown;

        public MYOBComboStyle ComboStyle
        {
            get { return _comboStyle; }
            set
            {
                _comboStyle = value;
                DropDownStyle = value == MYOBComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public string DataMember { get; set; } = string.Empty;

        /// <summary>Widest the list may open; -1 (or less than the box) leaves the list as wide as the box.</summary>
        public int MaxDropDownWidth
        {
            get { return DropDownWidth > Width ? DropDownWidth : -1; }
            set { DropDownWidth = value > Width ? value : Width; }
        }

        /// <summary>When true, the text typed must match an item of the data source.</summary>
        public bool SelectInDataSource { get; set; }

        public MYOBJanusUIVisualStyle VisualStyle { get; set; }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            if (SelectInDataSource && DropDownStyle == ComboBoxStyle.DropDown && Text.Length > 0 && FindStringExact(Text) < 0)
                Text = string.Empty;
            base.OnValidating(e);
        }
    }
}
