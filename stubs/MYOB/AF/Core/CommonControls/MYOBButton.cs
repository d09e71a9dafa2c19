// Stand-in for MYOB AF MYOBButton: a WinForms Button with its own Click delegate, a tooltip text and an image.
using System;
using System.Windows.Forms;

namespace MYOB.AF.Core.CommonControls
{
    public class MYOBButton : Button
    {
        public delegate void ClickEventHandler(object sender, EventArgs e);

        private ToolTip _toolTipControl;
        private string _toolTip = string.Empty;

        public new event ClickEventHandler Click;

        public string ToolTip
        {
            get { return _toolTip; }
            set
            {
                _toolTip = value ?? string.Empty;
                if (_toolTipControl == null)
                    _toolTipControl = new ToolTip();
                _toolTipControl.SetToolTip(this, _toolTip);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Click?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _toolTipControl != null)
                _toolTipControl.Dispose();
            base.Dispose(disposing);
        }
    }
}
