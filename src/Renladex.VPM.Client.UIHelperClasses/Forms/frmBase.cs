using System.Drawing;
using System.Windows.Forms;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Common base of the program's forms: the product's font, so every Form virtual stays overridable.</summary>
    public class frmBase : Form
    {
        public frmBase()
        {
            Font = new Font("Microsoft Sans Serif", 8.25F);
        }

        /// <summary>Mono scales a docked form (a wizard page) to its font as if it were free, then the parent docks it back without
        /// moving the controls anchored to its right, which end outside it: the form is scaled undocked, then docked again.</summary>
        protected override void ScaleCore(float dx, float dy)
        {
            DockStyle dock = Dock;
            Dock = DockStyle.None;
            base.ScaleCore(dx, dy);
            Dock = dock;
        }

        /// <summary>Mono reckons the size of a form without a control box (the wizard, About ▸ Plugins) around a frame without title
        /// bar while it has no text, and keeps that size when the text gives it its title bar, which then takes the bottom of the
        /// client area (a form scaled to its font in InitializeComponent is scaled with that frame): the size is reckoned again
        /// from the client size, with the frame the form now has, when the text is set before the window is made.</summary>
        protected override void OnTextChanged(System.EventArgs e)
        {
            if (!IsHandleCreated && WindowState == FormWindowState.Normal) ClientSize = ClientSize;
            base.OnTextChanged(e);
        }
    }
}
