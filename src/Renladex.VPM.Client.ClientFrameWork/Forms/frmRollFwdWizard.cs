using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    /// <summary>
    /// Shows the schedules an assignment-template wizard rolled forward. While it is open it listens for the wizard's
    /// finish ("…frmRollFwdWizard", "cmdFinish_Click", bag "ResultData" = the schedules) and lists them.
    /// </summary>
    public class frmRollFwdWizard : frmBase
    {
        private const string FormName = "Renladex.VPM.Client.ClientFrameWork.frmRollFwdWizard";
        private readonly DataGridView grdResult = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells };

        public frmRollFwdWizard()
        {
            Text = LocalSettings.VPMRSForms.GetString("frmRollFwdWizard.Text");
            ClientSize = new Size(640, 360);
            Controls.Add(grdResult);
            CSSFormEventHandler.Instance.AddHandle(FormName, "cmdFinish_Click", OnWizardFinished);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) CSSFormEventHandler.Instance.RemoveHandle(FormName, "cmdFinish_Click", OnWizardFinished);
            base.Dispose(disposing);
        }

        private void OnWizardFinished(object sender, EventArgs e)
        {
            var result = (e as FrameworkEventArgs)?.PropertyBag["ResultData"] as DataSet;
            grdResult.DataSource = result != null && result.Tables.Count > 0 ? result.Tables[0] : null;
        }
    }
}
