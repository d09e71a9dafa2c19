using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.Reports
{
    /// <summary>Shows the rows of a report run, read-only.</summary>
    internal class frmReportResult : frmBase
    {
        public frmReportResult(string title, DataSet result)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(760, 460);
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells,
                DataSource = result != null && result.Tables.Count > 0 ? result.Tables[0] : null
            };
            Controls.Add(grid);
        }
    }
}
