// Stand-in for the Central web services (see README): the calls the client's session and maintenance screens make —
// configuration, lists, screen text, security, PINs, document history, links, custom fields, report data — on the stored data set.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static MYOB.Central.WS.Db;

namespace MYOB.Central.WS.WebServices
{
    public static partial class Core
    {
        /// <summary>The configuration: KeyName, KeyValue.</summary>
        public static DataSet GetConfiguration(string connKey) => Set(Copy("Configuration", "Table"));

        /// <summary>The maintenance menu: MaintenanceId, ParentId, Key, Description, IsCore, SecurityTask ...</summary>
        public static DataSet GetMaintenanceList(string connKey) => Set(Copy("MaintenanceList", "Table"));

        /// <summary>The practice's screen text: ResourceFile, CentralValue, NewValue.</summary>
        public static DataSet GetScreenText(string connKey) => Set(Copy("ScreenText", "Table"));

        /// <summary>[0] the employee's security groups (ID, Name); [1] every task (TaskName) and whether one of them grants it (Granted).</summary>
        public static DataSet GetSecurityPermissions(string connKey, int employeeId)
        {
            var groupIds = Where("EmployeeGroups", r => Int(r["EmployeeId"]) == employeeId).Select(r => Int(r["GroupId"])).ToList();
            var groups = NewTable("Groups", "ID:int", "Name");
            foreach (var g in Where("SecurityGroups", g => groupIds.Contains(Int(g["ID"])))) groups.Rows.Add(g["ID"], g["Name"]);
            var granted = new HashSet<int>(Where("GroupTasks", r => groupIds.Contains(Int(r["GroupId"]))).Select(r => Int(r["SecurityTaskId"])));
            var tasks = NewTable("Tasks", "TaskName", "Granted:bool");
            foreach (var t in Where("SecurityTasks", t => true)) tasks.Rows.Add(t["TaskKey"], granted.Contains(Int(t["SecurityTaskId"])));
            return Set(groups, tasks);
        }

        /// <summary>The registered PIN of a module (PinTypeEnum), "" when none.</summary>
        public static string RetrieveModulePin(string connKey, int pinType) =>
            Where("ModulePins", p => Int(p["PinType"]) == pinType).Select(p => Str(p["Pin"])).FirstOrDefault() ?? "";

        /// <summary>Records a document in a contact's history.</summary>
        public static void AddActivityDocument(string connKey, int contactId, int employeeId, string documentPath, string description)
        {
            T("ActivityDocuments").Rows.Add(null, contactId, employeeId, DateTime.Now, documentPath, description);
            DataStore.Save();
        }

        /// <summary>Replaces the leading folder <paramref name="oldPath"/> by <paramref name="newPath"/> in the document links and
        /// contact folders; returns how many links changed.</summary>
        public static int UpdateExternalLinks(string connKey, string oldPath, string newPath)
        {
            var updated = 0;
            foreach (var (table, column) in new[] { ("ActivityDocuments", "DocumentPath"), ("Contacts", "DirectoryPath") })
                foreach (var r in Where(table, r => Str(r[column]).StartsWith(oldPath, StringComparison.OrdinalIgnoreCase)).ToList())
                {
                    r[column] = newPath + Str(r[column]).Substring(oldPath.Length);
                    updated++;
                }
            if (updated > 0) DataStore.Save();
            return updated;
        }
    }

    public static partial class Employee
    {
        /// <summary>Deletes an employee with his group and client-team memberships.</summary>
        public static void DeleteEmployee(string connKey, int employeeId)
        {
            var employee = Get("Employees", employeeId) ?? throw new ArgumentException("No employee " + employeeId);
            foreach (var table in new[] { "EmployeeGroups", "ClientTeams" })
                foreach (var r in Where(table, r => Int(r["EmployeeId"]) == employeeId).ToList()) r.Delete();
            employee.Delete();
            DataStore.Save();
        }
    }

    public static partial class Maintenance
    {
        public static DataSet RetrieveCustomFields(string connKey) => Set(Copy("ExtraFields", "ExtraFields"));

        public static void UpdateCustomFields(string connKey, DataSet changes) => Apply("ExtraFields", changes);

        public static DataSet RetrieveCustomCategories(string connKey) => Set(Copy("ExtraGroups", "ExtraGroups"));

        public static void UpdateCustomCategories(string connKey, DataSet changes) => Apply("ExtraGroups", changes);

        /// <summary>Applies the added, changed and deleted rows of changes.Tables[0] to a stored table, by its key.</summary>
        private static void Apply(string table, DataSet changes)
        {
            var stored = T(table);
            var key = stored.PrimaryKey[0].ColumnName;
            foreach (DataRow r in changes.Tables[0].Rows)
            {
                if (r.RowState == DataRowState.Deleted) { Get(table, r[key, DataRowVersion.Original])?.Delete(); continue; }
                var target = r.RowState == DataRowState.Added ? stored.NewRow() : Get(table, r[key]);
                if (target == null) continue;
                foreach (DataColumn c in stored.Columns)
                    if (c.ColumnName != key && r.Table.Columns.Contains(c.ColumnName)) target[c] = r[c.ColumnName];
                if (r.RowState == DataRowState.Added) stored.Rows.Add(target);
            }
            DataStore.Save();
        }
    }

    public static partial class Client
    {
        /// <summary>Stored addresses whose lines (choice 0), post code (1) or town (2) contain the text.</summary>
        public static DataSet SearchAddresses(string connKey, string text, int choice)
        {
            var table = NewTable("Table", "AddressId:int", "Line1", "Line2", "Line3", "Town", "County", "PostCode", "Country");
            bool Has(object v) => Str(v).IndexOf(text ?? "", StringComparison.OrdinalIgnoreCase) >= 0;
            foreach (var a in Where("Addresses", a => choice == 1 ? Has(a["PostCode"]) : choice == 2 ? Has(a["Town"]) : Has(a["Line1"]) || Has(a["Line2"]) || Has(a["Line3"])))
                table.Rows.Add(a["AddressId"], a["Line1"], a["Line2"], a["Line3"], a["Town"], a["County"], a["PostCode"], a["Country"]);
            return Set(table);
        }
    }

    public static partial class Report
    {
        /// <summary>Runs a report (by its stored procedure name): assignment reports give AssignmentID rows (with a schedule starting in
        /// the dates, when given), the others ContactID rows of clients (created in the dates, when given) or of all contacts.</summary>
        public static DataSet GetReportData(string connKey, int reportId, string spName, DateTime? startDate, DateTime? endDate, int employeeId)
        {
            var report = Where("Reports", r => string.Equals(Str(r["spName"]), spName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault()
                         ?? throw new ArgumentException("No report " + spName);
            bool InDates(object d) => startDate == null && endDate == null ||
                d is DateTime t && (startDate == null || t.Date >= startDate.Value.Date) && (endDate == null || t.Date <= endDate.Value.Date);
            DataTable table;
            if (report["ForAssignments"] is bool forAssignments && forAssignments)
            {
                table = NewTable("Table", "AssignmentID:int", "ClientID:int", "Code", "Name", "ClientName");
                foreach (var a in AssignmentRows().Where(a => startDate == null && endDate == null ||
                             Where("AssignmentSchedules", s => Int(s["AssignmentId"]) == Int(AId(a))).Any(s => InDates(s["StartDate"]))))
                    table.Rows.Add(AId(a), Col(a, "ClientId"), ACode(a), AName(a), ContactName(Int(Name("Clients", Col(a, "ClientId"), "ContactId"))));
            }
            else
            {
                table = NewTable("Table", "ContactID:int", "ClientID:int", "ClientCode", "Name", "OfficeName");
                var clientsOnly = string.Equals(Str(report["Category"]), "Clients", StringComparison.OrdinalIgnoreCase);
                foreach (var c in Where("Contacts", c => InDates(c["CreatedDate"])))
                {
                    var client = ClientOfContact(Int(c["ContactId"]));
                    if (clientsOnly && (client == null || Int(client["ClientSupplierType"]) != 1)) continue;
                    table.Rows.Add(c["ContactId"], client?["ClientId"], client?["Code"], ContactName(c), client == null ? null : Name("Offices", client["OfficeId"], "OfficeName"));
                }
            }
            return Set(table);
        }
    }
}
