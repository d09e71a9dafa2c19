// Stand-in for MYOB.CSS.frmLogin: the shell's sign-in page; the main window only tests a tab's form for this type.
using System.Windows.Forms;

namespace MYOB.CSS
{
    public class frmLogin : Form
    {
    }
}
