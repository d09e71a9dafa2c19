using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.Reports;

namespace Renladex.VPM.Client.Reports
{
    /// <summary>
    /// Asks a report's criteria (its date range, when the report takes dates; a DateTime[2] in Criteria presets it), runs it and,
    /// when the descriptor says so (ShowResult), shows its rows. The constructor does it all, as its callers read ResultData
    /// straight after creating it: ResultData is null when the user cancels or the run fails.
    /// </summary>
    public class frmVizReportsRefine : frmBase
    {
        private readonly VizReportsRefine _report;
        private readonly DateTimePicker dtStart = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker dtEnd = new DateTimePicker { Format = DateTimePickerFormat.Short };

        public frmVizReportsRefine(VizReportsRefine report)
        {
            _report = report;
            Text = report.Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 120);

            bool takesDates = report.ReportDateTypeId != 0;
            var today = DateTime.Today;
            dtStart.Value = new DateTime(today.Year, today.Month, 1);
            dtEnd.Value = today;
            if (report.Criteria is DateTime[] range && range.Length == 2)
            {
                dtStart.Value = range[0];
                dtEnd.Value = range[1];
            }
            Controls.Add(new Label { Text = LocalSettings.VPMRSForms.GetString("frmVizReportsRefine.lblStartDate.Text"), Location = new Point(12, 15), AutoSize = true, Visible = takesDates });
            Controls.Add(new Label { Text = LocalSettings.VPMRSForms.GetString("frmVizReportsRefine.lblEndDate.Text"), Location = new Point(12, 45), AutoSize = true, Visible = takesDates });
            dtStart.Location = new Point(140, 12);
            dtEnd.Location = new Point(140, 42);
            dtStart.Visible = dtEnd.Visible = takesDates;
            var btnRun = new Button { Text = LocalSettings.VPMRSForms.GetString("frmVizReportsRefine.btnRun.Text"), DialogResult = DialogResult.OK, Size = new Size(88, 26), Location = new Point(164, 82) };
            var btnCancel = new Button { Text = LocalSettings.VPMRSForms.GetString("btnCancel.Text"), DialogResult = DialogResult.Cancel, Size = new Size(88, 26), Location = new Point(260, 82) };
            Controls.AddRange(new Control[] { dtStart, dtEnd, btnRun, btnCancel });
            AcceptButton = btnRun;
            CancelButton = btnCancel;

            if (report.RunWithoutCriteria || !takesDates || ShowDialog() == DialogResult.OK)
                Run(takesDates);
            if (ResultData != null && report.ShowResult)
                using (var result = new frmReportResult(report.Title, ResultData))
                    result.ShowDialog();
        }

        /// <summary>The report's rows (Tables[0]), or null.</summary>
        public DataSet ResultData { get; private set; }

        public DateTime? StartDate { get; private set; }
        public DateTime? EndDate { get; private set; }

        private void Run(bool takesDates)
        {
            if (takesDates)
            {
                if (dtEnd.Value.Date < dtStart.Value.Date)
                {
                    MessageBox.Show(LocalSettings.VPMRSErrors.GetString("frmVizReportsRefine.DateRange.Message"), _report.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                StartDate = dtStart.Value.Date;
                EndDate = dtEnd.Value.Date;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ResultData = MYOB.Central.WS.WebServices.Report.GetReportData(LocalSettings.ConnectionStringKey, _report.ReportId,
                    _report.SpName, StartDate, EndDate, LocalSettings.EmployeeID);
            }
            catch (Exception ex)
            {
                ResultData = null;
                MessageBox.Show(ex.Message, _report.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
