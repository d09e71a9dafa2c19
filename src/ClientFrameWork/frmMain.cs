#pragma warning disable 8618
using Renladex.VPM.Client.UIHelperClasses;
using System.Windows.Forms;

/// <summary>
/// The Main Window For this Application.
/// </summary>
/// <remarks>
/// The class contains things like menu events, MDI initialization etc.
/// </remarks>
namespace Renladex.VPM.Client.ClientFrameWork
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        private SideBarCollection _ColSideBarGroups;
        internal virtual Janus.Windows.UI.Dock.UIPanel pnlExplorerBar { get; set; }
        internal virtual Janus.Windows.UI.Tab.UITab tabMain { get; set; }
    }
}
#pragma warning restore 8618
