// Stand-in for the Janus SuperTip: a ToolTip that shows a SuperTipSettings text.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.Common
{
    public class SuperTipSettings
    {
        public string Text { get; set; } = "";
        public Image Image { get; set; }
        internal string Full => Text;
    }

    public class JanusSuperTip : ToolTip
    {
        Control last;
        public JanusSuperTip() { }
        public JanusSuperTip(IContainer container) : base(container) { }
        public Font Font { get; set; }
        public ImageList ImageList { get; set; }

        public void SetSuperTip(Control control, SuperTipSettings settings)
        {
            last = control;
            SetToolTip(control, settings?.Full);
        }

        // Shows the tip at once by the mouse pointer, over the control it was last set on.
        public void Show(SuperTipSettings settings)
        {
            var owner = last ?? Form.ActiveForm;
            if (owner == null || settings == null) return;
            var p = owner.PointToClient(Cursor.Position);
            Show(settings.Full, owner, p.X + 12, p.Y + 16, AutoPopDelay > 0 ? AutoPopDelay : 5000);
        }
    }
}
