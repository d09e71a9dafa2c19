// Stand-in for the Central web services (see README): the Core service — server facts, versions and scripts, favourites,
// employee cache, previews and the universal wizard's look-ups and create calls, all on the stored data set.
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using static MYOB.Central.WS.Db;

namespace MYOB.Central.WS.WebServices
{
    public static partial class Core
    {
        // ---- Server, database and versions ----

        public static bool Ping()
        {
            try { return T("ServerInfo").Rows.Count == 1; }
            catch (Exception) { return false; }
        }

        public static DateTime GetServerDate(string connKey) => DateTime.Now;

        public static bool SuperUser(string connKey, int employeeId) => Get("Employees", employeeId)?["SuperUser"] is bool b && b;

        /// <summary>The active employee whose domain log-on is "DOMAIN\user" (case-insensitive), else 0.</summary>
        public static int GetDomainLogonID(string connId, string domainUser) =>
            Where("Employees", e => e["Active"] is bool a && a && string.Equals(Str(e["DomainLogon"]), domainUser, StringComparison.OrdinalIgnoreCase))
                .Select(e => Int(e["EmployeeId"])).FirstOrDefault();

        public static int GetNumberActiveEmployees(string connKey) => Where("Employees", e => e["Active"] is bool a && a).Count();

        public static DataSet GetSys_Info(string connKey)
        {
            var info = T("ServerInfo").Rows[0];
            var table = NewTable("Table", "DatabaseName", "ServerName", "ServerVersion", "NumEmployees:int", "ActiveEmployees:int");
            table.Rows.Add(info["DatabaseName"], info["ServerName"], info["ServerVersion"], T("Employees").Rows.Count, GetNumberActiveEmployees(connKey));
            return Set(table);
        }

        public static DataSet GetServer_Info(string connKey)
        {
            var info = T("ServerInfo").Rows[0];
            var table = NewTable("Table", "Version", "Edition", "VersionFullText");
            table.Rows.Add(info["ServerVersion"], info["Edition"], info["VersionFullText"]);
            return Set(table);
        }

        public static bool CurrentUserDBO(string connKey) => T("ServerInfo").Rows[0]["DbOwner"] is bool b && b;

        public static int GetProductId(string connKey, string productName) =>
            Where("Products", p => string.Equals(Str(p["ProductName"]), productName, StringComparison.OrdinalIgnoreCase))
                .Select(p => Int(p["ProductId"])).FirstOrDefault();

        public static DataSet GetProductVersion(string connKey, int productId)
        {
            var table = NewTable("Table", "Major:int", "Minor:int", "Build:int", "Revision:int");
            var product = Get("Products", productId);
            if (product != null) table.Rows.Add(product["Major"], product["Minor"], product["Build"], product["Revision"]);
            return Set(table);
        }

        public static void UpdateVersion(string connKey, int productId, int major, int minor, int build, int revision, string comments)
        {
            var product = Get("Products", productId) ?? throw new ArgumentException("No product " + productId);
            product["Major"] = major; product["Minor"] = minor; product["Build"] = build; product["Revision"] = revision;
            product["Comments"] = comments;
            DataStore.Save();
        }

        public static DataSet ScriptHistory(string connKey)
        {
            var table = NewTable("Table", "ScriptId:int", "EmployeeName", "StartDate:date", "EndDate:date", "FileName", "Messages");
            foreach (var r in T("ScriptHistory").Rows.Cast<DataRow>().OrderByDescending(r => Int(r["ScriptId"])))
                table.Rows.Add(r["ScriptId"], EmployeeName(r["EmployeeId"]), r["StartDate"], r["EndDate"], r["FileName"], r["Messages"]);
            return Set(table);
        }

        public static DataSet WriteScriptHistory(string connKey, int employeeId, DateTime start, DateTime end, string fileName, string messages)
        {
            T("ScriptHistory").Rows.Add(null, employeeId, start, end, fileName, messages);
            DataStore.Save();
            return ScriptHistory(connKey);
        }

        /// <summary>Takes a T-SQL script: checks the administrator's password (unless the login is trusted), splits it into
        /// batches on GO lines and records it in the script history. There is no SQL Server here, so no statement is run;
        /// the output says so.</summary>
        public static string UpgradeScript(string connKey, string sql, string adminPassword, bool trusted)
        {
            var info = T("ServerInfo").Rows[0];
            if (!trusted && adminPassword != Str(info["AdminPassword"]))
                throw new Exception("Login failed for user '" + Str(info["AdminUser"]) + "'.");
            var batches = Regex.Split(sql ?? "", @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase)
                .Count(b => b.Trim().Length > 0);
            var output = string.Format("{0} batch(es) received for database {1} on {2}; recorded, not run (no SQL Server in this installation).",
                batches, info["DatabaseName"], info["ServerName"]);
            var now = DateTime.Now;
            T("ScriptHistory").Rows.Add(null, 0, now, now, "UpgradeScript", output);
            DataStore.Save();
            return output;
        }

        // ---- Employee cache ----

        public static void EmployeeCacheWrite(string connKey, int employeeId, string cacheKey, string xml)
        {
            var row = Where("EmployeeCache", r => Int(r["EmployeeId"]) == employeeId && Str(r["CacheKey"]) == cacheKey).FirstOrDefault();
            if (row == null) T("EmployeeCache").Rows.Add(null, employeeId, cacheKey, xml);
            else row["CacheXml"] = xml;
            DataStore.Save();
        }

        /// <summary>The cached XML, or null when nothing is stored under that key.</summary>
        public static string EmployeeCacheRead(string connKey, int employeeId, string cacheKey) =>
            Where("EmployeeCache", r => Int(r["EmployeeId"]) == employeeId && Str(r["CacheKey"]) == cacheKey)
                .Select(r => Str(r["CacheXml"])).FirstOrDefault();

        // ---- Favourites ----

        public static DataSet GetReportFavourites(string connKey, int employeeId)
        {
            var table = NewTable("Table", "Title", "ReportTemplateID:int");
            foreach (var r in Where("ReportFavourites", r => Int(r["EmployeeId"]) == employeeId).OrderBy(r => Int(r["SortOrder"])))
                table.Rows.Add(r["Title"], r["ReportTemplateID"]);
            return Set(table);
        }

        /// <summary>The favourite assignments of an employee (the given one, else the logged-on one). Name, code and client
        /// come from the assignments table of the job data (table Assignments: AssignmentId, ClientId, CodeRight, NameRight).</summary>
        public static DataSet GetAssignmentFavourites(string connKey, int loggedOnEmployeeId, int employeeId, int headerId)
        {
            var who = employeeId > 0 ? employeeId : loggedOnEmployeeId;
            var table = NewTable("Table", "Name", "Code", "AssignmentID:int", "ClientId:int");
            foreach (var r in Where("AssignmentFavourites", r => Int(r["EmployeeId"]) == who).OrderBy(r => Int(r["SortOrder"])))
            {
                var a = Assignment(r["AssignmentID"]);
                if (a != null) table.Rows.Add(AName(a), ACode(a), r["AssignmentID"], a["ClientId"]);
            }
            return Set(table);
        }

        /// <summary>Applies &lt;Favourites&gt;&lt;Report TranType="D|U" ReportTemplateId SortOrder/&gt;: D removes, U sets the order.</summary>
        public static void UpdateReportFavourites(string connKey, int employeeId, string xml) =>
            UpdateFavourites("ReportFavourites", "Report", "ReportTemplateId", "ReportTemplateID", employeeId, xml);

        public static void UpdateAssignmentFavourites(string connKey, int employeeId, string xml) =>
            UpdateFavourites("AssignmentFavourites", "Assignment", "AssignmentId", "AssignmentID", employeeId, xml);

        private static void UpdateFavourites(string table, string element, string attr, string column, int employeeId, string xml)
        {
            foreach (System.Xml.XmlNode node in Xml(xml).SelectNodes("//" + element))
            {
                var id = AttrInt(node, attr);
                var row = Where(table, r => Int(r["EmployeeId"]) == employeeId && Int(r[column]) == id).FirstOrDefault();
                if (row == null) continue;
                if (Attr(node, "TranType") == "D") row.Delete();
                else row["SortOrder"] = AttrInt(node, "SortOrder");
            }
            T(table).AcceptChanges();
            DataStore.Save();
        }

        // ---- Previews, addresses, notes ----

        public static string PreviewClient(string connKey, int clientId)
        {
            var client = Get("Clients", clientId);
            return client == null ? "" : PreviewContactText(Int(client["ContactId"]), client);
        }

        public static string PreviewSupplier(string connKey, int clientId) => PreviewClient(connKey, clientId);

        public static string PreviewContact(string connKey, int contactId) => PreviewContactText(contactId, ClientOfContact(contactId));

        public static string PreviewEmployee(string connKey, int employeeId)
        {
            var e = Get("Employees", employeeId);
            if (e == null) return "";
            var sb = new StringBuilder();
            sb.AppendLine(EmployeeName(employeeId) + " (" + Str(e["Code"]) + ")");
            sb.AppendLine("Company: " + Str(Name("Companies", e["CompanyId"], "CompanyName")));
            sb.AppendLine("Office: " + Str(Name("Offices", e["OfficeId"], "OfficeName")) + ", " + Str(Name("Departments", e["DepartmentId"], "DepartmentName")));
            sb.AppendLine("Category: " + Str(Name("EmployeeCategories", e["EmployeeCategoryId"], "Description")));
            var email = Phone(Int(e["ContactId"]), "PrimaryEmail");
            if (email != "") sb.AppendLine("Email: " + email);
            if (!(e["Active"] is bool a && a)) sb.AppendLine("Inactive");
            return sb.ToString();
        }

        /// <summary>A summary of an assignment from the job data (table Assignments: AssignmentId, ClientId, CodeRight, NameRight).</summary>
        public static string PreviewAssignment(string connKey, int assignmentId)
        {
            var a = Assignment(assignmentId);
            if (a == null) return "";
            var client = Get("Clients", a["ClientId"]);
            return Str(ACode(a)) + " " + Str(AName(a)) + Environment.NewLine +
                   "Client: " + (client == null ? "" : ContactName(Int(client["ContactId"])) + " (" + Str(client["Code"]) + ")");
        }

        private static string PreviewContactText(int contactId, DataRow client)
        {
            var contact = Get("Contacts", contactId);
            if (contact == null) return "";
            var sb = new StringBuilder();
            sb.AppendLine(ContactName(contact) + (client == null ? "" : " (" + Str(client["Code"]) + ")"));
            var address = MainAddress(contactId);
            if (address != null)
                sb.AppendLine(string.Join(", ", new[] { "Line1", "Line2", "Line3", "Town", "County", "PostCode" }
                    .Select(c => Str(address[c])).Where(s => s != "")));
            foreach (var kind in new[] { "PrimaryTel", "PrimaryMobile", "PrimaryEmail" })
            {
                var value = Phone(contactId, kind);
                if (value != "") sb.AppendLine(kind.Substring(7) + ": " + value);
            }
            if (client != null)
            {
                sb.AppendLine("Partner: " + EmployeeName(client["PartnerId"]));
                sb.AppendLine("Office: " + Str(Name("Offices", client["OfficeId"], "OfficeName")));
                if (client["Closed"] != DBNull.Value) sb.AppendLine("Closed " + ((DateTime)client["Closed"]).ToShortDateString());
            }
            return sb.ToString();
        }

        public static DataSet GetAddress(string connKey, int contactId)
        {
            var table = NewTable("Table", "AddressLine1", "AddressLine2", "AddressLine3", "Town", "County", "PostCode", "Country");
            var a = MainAddress(contactId);
            if (a != null) table.Rows.Add(a["Line1"], a["Line2"], a["Line3"], a["Town"], a["County"], a["PostCode"], a["Country"]);
            return Set(table);
        }

        /// <summary>The contact's notes, newest first, one paragraph each.</summary>
        public static string RetrieveNotesString(string connKey, int assignmentId, int contactId)
        {
            var sb = new StringBuilder();
            foreach (var n in Where("Notes", n => Int(n["ContactId"]) == contactId).OrderByDescending(n => (DateTime)n["NoteDate"]))
                sb.AppendLine(((DateTime)n["NoteDate"]).ToShortDateString() + " " + Str(n["NoteTitle"]) + ": " + Str(n["NoteText"]));
            return sb.ToString();
        }

        // ---- Extra fields and merge fields ----

        /// <summary>The extra fields of an entity type (1 client, 2 contact, 3 employee) with the entity's values; entityId 0
        /// (a new entity) gives empty values.</summary>
        public static DataSet Retrieve_Entity_ExtraFields(string connKey, int entityType, int entityId)
        {
            var table = NewTable("Table", "ExtraFieldID:int", "Description", "ExtraFieldSystemTypeCode", "AllowMultiple:bool",
                "IsCategory:bool", "ExtraValueID:int", "Value");
            foreach (var f in Where("ExtraFields", f => Int(f["EntityType"]) == entityType))
            {
                var v = Where("ExtraValues", x => Int(x["ExtraFieldID"]) == Int(f["ExtraFieldID"]) && Int(x["EntityId"]) == entityId && entityId != 0).FirstOrDefault();
                table.Rows.Add(f["ExtraFieldID"], f["Description"], f["ExtraFieldSystemTypeCode"], f["AllowMultiple"], f["IsCategory"],
                    v == null ? DBNull.Value : v["ExtraValueID"], v == null ? DBNull.Value : v["Value"]);
            }
            return Set(table);
        }

        private static readonly string[] ContactMergeFields =
        {
            "ContactId", "ClientId", "ClientCode", "Title", "FName", "MName", "LName", "Subject", "Salutation", "MailingName",
            "Addressee", "AddressLine1", "AddressLine2", "AddressLine3", "Town", "County", "PostCode", "Country", "Phone", "Fax",
            "Mobile", "Email", "OfficeName", "DepartmentName", "CompanyName", "PartnerName", "PartnerUsername", "ManagerName",
        };

        /// <summary>The merge-field names a document template may use: the contact fields, the extra fields of the group and
        /// the columns of the report data handed in. Only the columns of Tables[0] matter; it has no rows.</summary>
        public static DataSet RetrieveDocumentMergeFields(string connKey, int extraGroupId, int reportId, DataSet reportFields)
        {
            var table = NewTable("Table", ContactMergeFields);
            foreach (var f in Where("ExtraFields", f => extraGroupId != 0 && Int(f["ExtraGroupId"]) == extraGroupId))
                if (!table.Columns.Contains(Str(f["Description"]))) table.Columns.Add(Str(f["Description"]));
            if (reportFields != null && reportFields.Tables.Count > 0)
                foreach (DataColumn c in reportFields.Tables[0].Columns)
                    if (!table.Columns.Contains(c.ColumnName)) table.Columns.Add(c.ColumnName, c.DataType);
            return Set(table);
        }

        /// <summary>Document details of a contact (and its client); the assignment fields are empty unless referenceId names an
        /// assignment of the job data.</summary>
        public static DataSet RetrieveActivityDocumentDetails(string connKey, int activityId, int contactId, int messageTypeId, int referenceId)
        {
            var table = NewTable("Table", "ClientCode", "ClientOffice", "ClientDepartment", "ClientLastName", "ClientFirstName",
                "ClientMiddleName", "ContactName", "ContactFullName", "AssignmentCode", "AssignmentName", "AssignmentDescription",
                "AssignmentDepartment", "AssignmentOffice", "PartnerName");
            var contact = Get("Contacts", contactId);
            if (contact != null)
            {
                var client = ClientOfContact(contactId);
                var a = referenceId > 0 ? Assignment(referenceId) : null;
                table.Rows.Add(client?["Code"], client == null ? null : Name("Offices", client["OfficeId"], "OfficeName"),
                    client == null ? null : Name("Departments", client["DepartmentId"], "DepartmentName"),
                    contact["LastName"], contact["FirstName"], contact["MiddleName"], ContactName(contact),
                    string.Join(" ", new[] { "Title", "FirstName", "MiddleName", "LastName", "Suffix" }.Select(c => Str(contact[c])).Where(s => s != "")),
                    a == null ? null : ACode(a), a == null ? null : AName(a), null, null, null, client == null ? "" : EmployeeName(client["PartnerId"]));
            }
            return Set(table);
        }
    }
}
