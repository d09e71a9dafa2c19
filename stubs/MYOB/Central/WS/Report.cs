// Stand-in for the Central web services (see README): the Report service (reporting areas, report templates) over
// the stored data set.
using System.Data;
using static MYOB.Central.WS.DataStore;

namespace MYOB.Central.WS.WebServices
{
    public static partial class Report
    {
        /// <summary>The reporting-area tree (ReportId, ParentId, ProductId, Description) with SecurityRights: whether the
        /// employee may open the area (no ReportingAreaDenied row for him).</summary>
        public static DataSet GetReportingAreas(string connectionKey, int employeeId)
        {
            var ds = new DataSet("ReportingAreas");
            var t = Table("ReportingAreas").Copy();
            t.Columns.Add("SecurityRights", typeof(bool));
            foreach (DataRow r in t.Rows)
                r["SecurityRights"] = Rows("ReportingAreaDenied", "ReportId = " + r["ReportId"] + " AND EmployeeId = " + employeeId).Length == 0;
            t.AcceptChanges();
            ds.Tables.Add(t);
            return ds;
        }

        /// <summary>One report template (by ReportTemplateID): ReportID, Title, spName, BasedOnTemplateId, ReportDateTypeID,
        /// ExtraGroupId; no row when there is no such template.</summary>
        public static DataSet GetReportDetails(string connectionKey, int reportTemplateId) => Details(reportTemplateId);

        internal static DataSet Details(int reportTemplateId)
        {
            var ds = new DataSet("ReportDetails");
            var t = ds.Tables.Add("ReportDetails");
            t.Columns.Add("ReportTemplateID", typeof(int));
            t.Columns.Add("ReportID", typeof(int));
            t.Columns.Add("Title");
            t.Columns.Add("spName");
            t.Columns.Add("BasedOnTemplateId", typeof(int));
            t.Columns.Add("ReportDateTypeID", typeof(short));
            t.Columns.Add("ExtraGroupId", typeof(int));
            var r = Row("Reports", "ReportTemplateID", reportTemplateId);
            if (r != null)
                t.Rows.Add(r["ReportTemplateID"], r["ReportID"], r["Title"], r["spName"], r["BasedOnTemplateID"],
                    r["ReportDateTypeID"] == System.DBNull.Value ? (object)System.DBNull.Value : System.Convert.ToInt16(r["ReportDateTypeID"]), r["ExtraGroupId"]);
            return ds;
        }
    }
}
