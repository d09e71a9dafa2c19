// Stand-in for the Central web services (see README): the job, list, report and mail-merge tables of the stored data set.
using System;
using System.Data;
using System.Linq;

namespace MYOB.Central.WS
{
    public static partial class DataStore
    {
        static partial void DefineJobTables(DataSet ds)
        {
            // Stationing
            AddTable(ds, "Companies", "+CompanyID:int", "CompanyName");
            AddTable(ds, "Offices", "+OfficeID:int", "OfficeName");
            AddTable(ds, "Departments", "+DepartmentID:int", "DepartmentName");
            AddTable(ds, "Centres", "+CentreID:int", "CentreName");
            AddTable(ds, "Nominals", "+NominalID:int", "LongDescription", "CompanyId:int");

            // Assignment templates and their schedule stages
            AddTable(ds, "AssignmentTypes", "+AssignmentTypeId:int", "AssignmentDescription");
            AddTable(ds, "AssignmentTemplateGroups", "+AID:int", "Name");
            AddTable(ds, "AssignmentTemplates", "+AssignTemplateId:int", "AID:int", "NameAs", "CodeAs", "AssignmentTypeId:int",
                "External:bool", "CompanyId:int", "OfficeId:int", "DepartmentId:int", "CentreId:int", "NominalId:int",
                "ManagerId:int", "PartnerId:int");
            AddTable(ds, "TimeProcessingCategoryTypes", "+TimeProcessingCategoryTypeId:int", "Description");
            AddTable(ds, "StageTemplates", "+StageTemplateId:int", "AssignTemplateId:int", "Step:int", "StageDescription",
                "TotalBudgetedTime:decimal", "MaxProjEndDate:date", "MilestoneDescription");

            // Assignments and their jobs (AssignmentSchedules); a schedule is a job with stages.
            // AssignmentStatusId: 1 open, 2 closed, 3 held.
            AddTable(ds, "Assignments", "+AssignmentId:int", "ClientId:int", "AssignTemplateId:int", "AssignmentTypeId:int",
                "Name", "Code", "AssignmentStatusId:int", "CompanyId:int", "OfficeId:int", "DepartmentId:int", "CentreId:int",
                "NominalId:int", "ManagerId:int", "PartnerId:int", "Closed:date");
            AddTable(ds, "AssignmentSchedules", "+AssignmentScheduleId:int", "AssignmentId:int", "Description", "StartDate:date",
                "EndDate:date", "FeeBudget:decimal", "TimeProcessingCategoryTypeId:int", "AssignedToEmployeeId:int", "Note",
                "CompanyId:int", "OfficeId:int", "DepartmentId:int", "CentreId:int", "NominalId:int", "ManagerId:int", "PartnerId:int");
            AddTable(ds, "ScheduleStages", "+StageId:int", "AssignmentScheduleId:int", "Step:int", "StageDescription",
                "TotalBudgetedTime:decimal", "MaxProjEndDate:date", "MilestoneDescription");

            // Saved lists: ListType 0 static, 1 dynamic (from report ReportID); IsAssignmentList: members are assignments,
            // else contacts. Owner null = public.
            AddTable(ds, "Lists", "+ListID:int", "Title", "Description", "Owner:int", "Favourite:bool", "ReportID:int",
                "ListType:int", "IsAssignmentList:bool");
            AddTable(ds, "ListMembers", "ListID:int", "MemberId:int", "Position:int");

            // Smart reports (templates) and the reporting-area tree
            AddTable(ds, "Reports", "+ReportTemplateID:int", "ReportID:int", "Title", "Category", "SubCategory", "spName",
                "BasedOnTemplateID:int", "ReportDateTypeID:int", "ExtraGroupId:int", "ProductId:int", "ForAssignments:bool");
            AddTable(ds, "ReportingAreas", "ReportId:int", "ParentId:int", "ProductId:int", "Description");
            AddTable(ds, "ReportingAreaDenied", "ReportId:int", "EmployeeId:int");
        }

        // Small readers shared by the facades.

        /// <summary>The rows of a table matching a filter (DataTable.Select syntax).</summary>
        internal static DataRow[] Rows(string table, string filter = "", string sort = "") => Table(table).Select(filter, sort);

        /// <summary>The row of a table with the given key, or null.</summary>
        internal static DataRow Row(string table, string keyColumn, object key)
        {
            var t = Data.Tables[table];
            if (t == null || key == null || key == DBNull.Value || !t.Columns.Contains(keyColumn)) return null;
            return t.Select(keyColumn + " = " + Convert.ToInt32(key)).FirstOrDefault();
        }

        /// <summary>A column of a row, or DBNull when the row or the column is missing.</summary>
        internal static object Val(DataRow row, string column) =>
            row != null && row.Table.Columns.Contains(column) ? row[column] : DBNull.Value;

        internal static object Lookup(string table, string keyColumn, object key, string column) => Val(Row(table, keyColumn, key), column);

        internal static string EmployeeName(object employeeId)
        {
            var e = Row("Employees", "EmployeeId", employeeId);
            return e == null ? null : (Val(e, "FirstName") + " " + Val(e, "LastName")).Trim();
        }

        internal static int Int(object value, int ifNull = 0) =>
            value == null || value == DBNull.Value || (value is string s && s.Trim() == "") ? ifNull : Convert.ToInt32(value);
    }
}
