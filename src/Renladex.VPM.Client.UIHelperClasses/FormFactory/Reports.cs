using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.UIHelperClasses.FormFactory.Reports
{
    /// <summary>The Smart Reports area (Renladex.VPM.Client.Reports.frmReportTemplates, a form of this program).</summary>
    public class ReportTemplates : FrameworkForm
    {
        public ReportTemplates() : base("Renladex.VPM.Client.Reports.frmReportTemplates") { }
    }

    /// <summary>The employee's favourite reports (main-area plug-in of the reports product).</summary>
    public class ReportFavourites : FrameworkForm
    {
        public ReportFavourites()
            : base("Renladex.VPM.Client.Reports.frmReportFavourites", "Renladex.VPM.Client.Reports", true) { }
    }

    /// <summary>Report import/export (main-area plug-in of the reports product).</summary>
    public class ReportImpExp : FrameworkForm
    {
        public ReportImpExp()
            : base("Renladex.VPM.Client.Reports.frmReportImpExp", "Renladex.VPM.Client.Reports", true) { }
    }

    /// <summary>
    /// A report run: which report, its stored procedure and template, and how its criteria are asked
    /// (Renladex.VPM.Client.Reports.frmVizReportsRefine asks them, runs the report and shows its rows).
    /// </summary>
    public class VizReportsRefine : FrameworkForm
    {
        /// <summary>A run whose rows the caller takes from the refine form's ResultData (a search from a report): not shown.</summary>
        public VizReportsRefine(int reportId, string title, string spName, int reportTemplateId, int basedOnTemplateId, bool modal, int reportDateTypeId)
            : this(reportId, title, spName, reportTemplateId, basedOnTemplateId, modal, reportDateTypeId, null, false, "")
        {
            ShowResult = false;
        }

        public VizReportsRefine(int reportId, string title, string spName, int reportTemplateId, int basedOnTemplateId,
                                bool modal, int reportDateTypeId, object criteria, bool runWithoutCriteria, string extraInfo)
            : base("Renladex.VPM.Client.Reports.frmVizReportsRefine", reportId, reportTemplateId)
        {
            ReportId = reportId;
            Title = title ?? "";
            SpName = spName ?? "";
            ReportTemplateId = reportTemplateId;
            BasedOnTemplateId = basedOnTemplateId;
            Modal = modal;
            ReportDateTypeId = reportDateTypeId;
            Criteria = criteria;
            RunWithoutCriteria = runWithoutCriteria;
            ExtraInfo = extraInfo ?? "";
            ShowResult = true;
        }

        /// <summary>The refine form shows the report's rows once it has run.</summary>
        public bool ShowResult { get; }

        public int ReportId { get; }
        public string Title { get; }
        /// <summary>The stored procedure that produces the report rows.</summary>
        public string SpName { get; }
        public int ReportTemplateId { get; }
        public int BasedOnTemplateId { get; }
        /// <summary>Ask the criteria in a modal dialog.</summary>
        public bool Modal { get; }
        /// <summary>0 = the report takes no dates; otherwise it asks a start and end date.</summary>
        public int ReportDateTypeId { get; }
        /// <summary>Criteria values handed in by the caller (null = ask).</summary>
        public object Criteria { get; }
        public bool RunWithoutCriteria { get; }
        public string ExtraInfo { get; }
    }
}
