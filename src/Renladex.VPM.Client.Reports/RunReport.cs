using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Renladex.VPM.Client.UIHelperClasses;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.Reports;

namespace Renladex.VPM.Client.Reports
{
    /// <summary>
    /// Runs a report by its title for a plug-in (Host.RunReport). ReportParameters holds DictionaryEntry pairs; the
    /// "StartDate"/"EndDate" entries, when given, are used as the report's date range without asking.
    /// </summary>
    public class RunReport
    {
        public RunReport(string reportName)
        {
            ReportName = reportName ?? "";
        }

        public string ReportName { get; }

        public IList ReportParameters { get; } = new ArrayList();

        public void Display()
        {
            DataSet reports = MYOB.Central.WS.WebServices.List.ReturnAllReports(LocalSettings.ConnectionStringKey, 0);
            DataRow report = reports.Tables.Count == 0 ? null : reports.Tables[0].Rows.Cast<DataRow>()
                .FirstOrDefault(r => string.Equals(UIHelperClass.NZ(r["Title"], "").ToString(), ReportName, StringComparison.OrdinalIgnoreCase));
            if (report == null)
            {
                MessageBox.Show(string.Format(LocalSettings.VPMRSErrors.GetString("RunReport.NotFound.Message"), ReportName),
                                LocalSettings.VPMRSErrors.GetString("RunReport.NotFound.Caption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DateTime? start = Parameter("StartDate"), end = Parameter("EndDate");
            var descriptor = new VizReportsRefine(Convert.ToInt32(report["ReportID"]), ReportName, report["spName"].ToString(),
                Convert.ToInt32(report["ReportTemplateID"]), Convert.ToInt32(UIHelperClass.NZ(report["BasedOnTemplateID"], 0)), true,
                Convert.ToInt32(UIHelperClass.NZ(report["ReportDateTypeID"], 0)),
                start.HasValue && end.HasValue ? new[] { start.Value, end.Value } : null, start.HasValue && end.HasValue, "");
            new frmVizReportsRefine(descriptor);
        }

        private DateTime? Parameter(string key)
        {
            foreach (DictionaryEntry entry in ReportParameters)
                if (entry.Key != null && string.Equals(entry.Key.ToString(), key, StringComparison.OrdinalIgnoreCase) && entry.Value is DateTime d)
                    return d;
            return null;
        }
    }
}
