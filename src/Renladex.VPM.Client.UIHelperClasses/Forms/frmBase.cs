using System.Drawing;
using System.Windows.Forms;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Common base of the program's forms: the product's font and nothing more, so every Form virtual stays overridable.</summary>
    public class frmBase : Form
    {
        public frmBase()
        {
            Font = new Font("Microsoft Sans Serif", 8.25F);
        }
    }
}
