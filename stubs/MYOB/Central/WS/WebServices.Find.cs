// Stand-in for the Central web services (see README): the Find service and the searches behind it (clients, suppliers,
// contacts, employees, assignments and the reference lists), plus the small Employee and Maintenance services.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MYOB.Central.Common.Enums;
using static MYOB.Central.WS.Db;

namespace MYOB.Central.WS
{
    /// <summary>The searches shared by Find.Search and the AF find services. A search text starting with '%' matches any
    /// part of the name or code; otherwise the start. An empty text matches everything.</summary>
    internal static class Searches
    {
        public static bool Matches(string text, params object[] values)
        {
            text = (text ?? "").Trim();
            if (text == "" || text == "%") return true;
            var any = text.StartsWith("%");
            var t = text.TrimStart('%').Replace("*", "");
            return values.Select(Str).Any(v => any ? v.IndexOf(t, StringComparison.OrdinalIgnoreCase) >= 0
                                                   : v.StartsWith(t, StringComparison.OrdinalIgnoreCase));
        }

        public static readonly string[] ClientColumns =
        {
            "ID:int", "ClientID:int", "Code", "Name", "ParentName", "Partner", "CompanyName", "OfficeName", "DepartmentName", "Business",
            "BusinessFax", "Mobile", "Email", "MailingName", "Closed:date", "CopyName", "ClientManager", "FamilyGroupDesc", "TFN", "IRD",
            "ABN", "DOB", "ACN", "BALMTH", "ContactTypes", "InvoiceEmail", "TaxClientText", "AMLComplete:bool", "AML_CDD_Date:date",
            "AMLStatus", "NZBN", "TaxEmail", "ClientSupplierType:int",
        };

        /// <summary>Clients (kind 1) or suppliers (kind 2) matching the text on name or code, or — with idType TFN, IRD or ABN —
        /// on that number with spaces removed. Closed ones only with includeInactive; team security hides clients the employee
        /// may not open; without getAllRows only the most recently used (configuration MostRecentlyUsedSize).</summary>
        public static DataTable Clients(int kind, string text, int employeeId, bool includeInactive, string idType, bool getAllRows, bool teamSecurity)
        {
            var table = NewTable("Table", ClientColumns);
            var rows = Where("Clients", c => Int(c["ClientSupplierType"]) == kind && (includeInactive || c["Closed"] == DBNull.Value)).ToList();
            if (!getAllRows)
            {
                int.TryParse(Config("MostRecentlyUsedSize"), out var size);
                rows = rows.Where(c => c["LastUsed"] != DBNull.Value).OrderByDescending(c => (DateTime)c["LastUsed"]).Take(size).ToList();
            }
            foreach (var c in rows)
            {
                var clientId = Int(c["ClientId"]);
                var contactId = Int(c["ContactId"]);
                var contact = Get("Contacts", contactId);
                if (contact == null) continue;
                if (!string.IsNullOrEmpty(idType))
                {
                    var number = ExtraValue(kind == 1 ? 4 : 5, clientId, idType.ToUpperInvariant()).Replace(" ", "");
                    if (number == "" || !Matches(text.Replace(" ", ""), number)) continue;
                }
                else if (!Matches(text, ContactName(contact), c["Code"])) continue;
                if (teamSecurity && !WebServices.Client.CanOpenContact(null, contactId, employeeId)) continue;
                AddClientRow(table, c, contact);
            }
            return table;
        }

        /// <summary>Adds the row of client c (its contact row given) to a table of ClientColumns.</summary>
        public static DataRow AddClientRow(DataTable table, DataRow c, DataRow contact)
        {
            var clientId = Int(c["ClientId"]);
            var contactId = Int(c["ContactId"]);
            var contactTypes = string.Join(", ", Where("Associations", a => Int(a["ContactId"]) == contactId)
                .Select(a => Str(Get("Relationships", a["RelationshipId"])?["Relationship"])).Distinct());
            return table.Rows.Add(clientId, contactId, c["Code"], ContactName(contact),
                Where("Associations", a => Int(a["RelatedContactId"]) == contactId && Int(a["RelationshipId"]) == 1)
                    .Select(a => ContactName(Int(a["ContactId"]))).FirstOrDefault(),
                EmployeeName(c["PartnerId"]), Name("Companies", c["CompanyId"], "CompanyName"), Name("Offices", c["OfficeId"], "OfficeName"),
                Name("Departments", c["DepartmentId"], "DepartmentName"), Phone(contactId, "PrimaryTel"), Phone(contactId, "PrimaryFax"),
                Phone(contactId, "PrimaryMobile"), Phone(contactId, "PrimaryEmail"), contact["MailingName"], c["Closed"],
                ContactName(contact), EmployeeName(c["ManagerId"]), Name("FamilyGroups", contact["FamilyGroupId"], "FamilyGroupDesc"),
                ExtraValue(4, clientId, "TFN"), ExtraValue(4, clientId, "IRD"), ExtraValue(4, clientId, "ABN"),
                ExtraValue(2, contactId, "DOB"), ExtraValue(4, clientId, "ACN"), ExtraValue(4, clientId, "BALMTH"), contactTypes,
                PhoneOfType(contactId, "Invoice Email"), c["IsTaxClient"] is bool tax && tax ? "Yes" : "No",
                c["AMLComplete"], c["AML_CDD_Date"], c["AMLStatus"], ExtraValue(4, clientId, "NZBN"), PhoneOfType(contactId, "Tax Email"),
                c["ClientSupplierType"]);
        }

        /// <summary>Contacts (anyone, with their client if any) matching the text; a family group other than 0 narrows them.
        /// Without getAllRows, the most recently created (configuration MostRecentlyUsedSize).</summary>
        public static DataTable Contacts(string text, bool includeInactive, int familyGroupId, bool getAllRows)
        {
            var table = NewTable("Table", "ID:int", "ClientId:int", "ClientSupplierType:int", "Code", "Name", "Email", "Closed:date", "CopyName", "MailingName");
            var rows = Where("Contacts", c => (includeInactive || c["Inactive"] == DBNull.Value) &&
                                              (familyGroupId == 0 || Int(c["FamilyGroupId"]) == familyGroupId)).ToList();
            if (!getAllRows)
            {
                int.TryParse(Config("MostRecentlyUsedSize"), out var size);
                rows = rows.OrderByDescending(c => c["CreatedDate"] == DBNull.Value ? DateTime.MinValue : (DateTime)c["CreatedDate"]).Take(size).ToList();
            }
            foreach (var c in rows)
            {
                var contactId = Int(c["ContactId"]);
                var client = ClientOfContact(contactId);
                if (!Matches(text, ContactName(c), client?["Code"])) continue;
                var closed = client != null && client["Closed"] != DBNull.Value ? client["Closed"] : c["Inactive"];
                table.Rows.Add(contactId, client?["ClientId"], client == null ? 0 : client["ClientSupplierType"], client?["Code"],
                    ContactName(c), Phone(contactId, "PrimaryEmail"), closed, ContactName(c), c["MailingName"]);
            }
            return table;
        }

        public static DataTable Employees(string text, bool includeInactive)
        {
            var table = NewTable("Table", "ID:int", "ContactID:int", "Code", "Name", "CompanyName", "OfficeName", "DepartmentName", "CentreName",
                "EmployeeCategory", "MailingName", "MyDotLoginName", "EmployeeId:int", "Inactive:bool", "UserName");
            foreach (var e in Where("Employees", e => includeInactive || e["Active"] is bool a && a))
            {
                var name = EmployeeName(e["EmployeeId"]);
                if (!Matches(text, name, e["Code"], e["LastName"], e["UserName"])) continue;
                table.Rows.Add(e["EmployeeId"], e["ContactId"], e["Code"], name, Name("Companies", e["CompanyId"], "CompanyName"),
                    Name("Offices", e["OfficeId"], "OfficeName"), Name("Departments", e["DepartmentId"], "DepartmentName"),
                    Name("Centres", e["CentreId"], "CentreName"), Name("EmployeeCategories", e["EmployeeCategoryId"], "Description"),
                    Get("Contacts", e["ContactId"])?["MailingName"], e["MyDotLoginName"], e["EmployeeId"], !(e["Active"] is bool b && b), e["UserName"]);
            }
            return table;
        }
    }
}

namespace MYOB.Central.WS.WebServices
{
    public static partial class Find
    {
        public static DataSet Search(string connKey, eFindType type, string text) => Search(connKey, type, text, 0, 0);

        /// <summary>Searches by find type: options GetInactive adds inactive rows, GetClosedAssignments adds closed assignments,
        /// ExcludeInsertedAssignments leaves out inserted ones. Tables[0] has the columns the find grid shows for the type.</summary>
        public static DataSet Search(string connKey, eFindType type, string text, int employeeId, SearchOptions options = 0)
        {
            var inactive = (options & SearchOptions.GetInactive) != 0;
            switch (type.ToString())
            {
                case "FindClient": case "Client": case "Clients": case "Prospects": case "ClientSupplierNames": case "Lead":
                    return Set(Searches.Clients(1, text, employeeId, inactive, "", true, false));
                case "FindSupplier": case "Supplier": case "Suppliers": case "ClientSupplierCodes":
                    return Set(Searches.Clients(2, text, employeeId, inactive, "", true, false));
                case "FindContact": case "FindStandardContact": case "Contact": case "Contacts": case "ClientPersonalNames":
                case "ClientPersonalCodes": case "Touch":
                    return Set(Searches.Contacts(text, inactive, 0, true));
                case "FindAssignment": case "FindClientAssignment": case "Assignment": case "Assignments": case "Task": case "AttachToTask":
                case "FindAssignmentByEmployee":
                    return Set(Assignments(text, employeeId, options, type.ToString() == "FindAssignmentByEmployee"));
                case "FindOffice": case "Offices": case "Office":
                    return Set(Reference("Offices", "OfficeId", "Code", "OfficeName", text));
                case "FindDepartment": case "Departments": case "Department":
                    return Set(Reference("Departments", "DepartmentId", "Code", "DepartmentName", text));
                case "FindCompany": case "Companies": case "Company":
                    return Set(Reference("Companies", "CompanyId", "Code", "CompanyName", text));
                case "FindCentre": case "Centres": case "Centre":
                    return Set(Reference("Centres", "CentreId", "Code", "CentreName", text));
                case "FindEmployeeCategory": case "EmployeeCategories": case "StationCategory":
                {
                    var table = NewTable("Table", "ID:int", "Name", "Notes");
                    foreach (var r in Where("EmployeeCategories", r => Searches.Matches(text, r["Description"])))
                        table.Rows.Add(r["EmployeeCategoryId"], r["Description"], r["Notes"]);
                    return Set(table);
                }
                case "FindGroup": case "SecurityGroups": case "Groups":
                {
                    var table = NewTable("Table", "ID:int", "Name", "Description");
                    foreach (var r in Where("SecurityGroups", r => Searches.Matches(text, r["Name"], r["Description"])))
                        table.Rows.Add(r["ID"], r["Name"], r["Description"]);
                    return Set(table);
                }
                case "FindFamilyGroup": case "FamilyGroups":
                {
                    var table = NewTable("Table", "ID:int", "Description");
                    foreach (var r in Where("FamilyGroups", r => Searches.Matches(text, r["FamilyGroupDesc"])))
                        table.Rows.Add(r["FamilyGroupId"], r["FamilyGroupDesc"]);
                    return Set(table);
                }
                case "FindClientOrEmployee":
                {
                    var table = NewTable("Table", "ID:int", "Code", "Name", "Type");
                    foreach (DataRow r in Searches.Clients(1, text, employeeId, inactive, "", true, false).Rows) table.Rows.Add(r["ID"], r["Code"], r["Name"], "Client");
                    foreach (DataRow r in Searches.Employees(text, inactive).Rows) table.Rows.Add(r["ID"], r["Code"], r["Name"], "Employee");
                    return Set(table);
                }
                default:
                    // The employee kinds (FindEmployee, Employees, Partners, Jobs, ...): partners and managers narrow the list.
                    var employees = Searches.Employees(text, inactive);
                    var name = type.ToString();
                    if (name.Contains("Partner"))
                        foreach (var r in employees.Rows.Cast<DataRow>().ToList())
                            if (!(Get("Employees", r["ID"])?["IsPartner"] is bool p && p)) r.Delete();
                    if (name == "FindEmployeeNoAdmin")
                        foreach (var r in employees.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList())
                            if (Core.SuperUser(connKey, Int(r["ID"]))) r.Delete();
                    employees.AcceptChanges();
                    return Set(employees);
            }
        }

        private static DataTable Reference(string stored, string id, string code, string name, string text)
        {
            var table = NewTable("Table", "ID:int", "Code", "Name");
            foreach (var r in Where(stored, r => Searches.Matches(text, r[name], r[code]))) table.Rows.Add(r[id], r[code], r[name]);
            return table;
        }

        /// <summary>Assignments of the job data (table Assignments: AssignmentId, ClientId, CodeRight, NameRight, and when
        /// present CompanyId, OfficeId, DepartmentId, CentreId, AssignTemplateId, AssignmentStatusId, Closed, Inserted,
        /// ManagerId, PartnerId), with their client's code and name.</summary>
        private static DataTable Assignments(string text, int employeeId, SearchOptions options, bool byEmployee)
        {
            var table = NewTable("Table", "ID:int", "Code", "Name", "CompanyName", "OfficeName", "DepartmentName", "CentreName", "ClientId:int",
                "ClientName", "TemplateName", "AssignmentStatusId:int", "Closed:date");
            foreach (var a in AssignmentRows())
            {
                if ((options & SearchOptions.GetClosedAssignments) == 0 && Col(a, "Closed") != DBNull.Value) continue;
                if ((options & SearchOptions.ExcludeInsertedAssignments) != 0 && Col(a, "Inserted") is bool ins && ins) continue;
                if (byEmployee && Int(Col(a, "ManagerId")) != employeeId && Int(Col(a, "PartnerId")) != employeeId) continue;
                var client = Get("Clients", a["ClientId"]);
                var clientName = client == null ? "" : ContactName(Int(client["ContactId"]));
                if (!Searches.Matches(text, ACode(a), AName(a), clientName)) continue;
                var template = DataStore.Data.Tables["AssignmentTemplates"]?.Rows.Cast<DataRow>()
                    .FirstOrDefault(t => Int(t["AssignTemplateId"]) == Int(Col(a, "AssignTemplateId")));
                table.Rows.Add(AId(a), Str(client?["Code"]) + "/" + ACode(a), AName(a), Name("Companies", Col(a, "CompanyId"), "CompanyName"),
                    Name("Offices", Col(a, "OfficeId"), "OfficeName"), Name("Departments", Col(a, "DepartmentId"), "DepartmentName"),
                    Name("Centres", Col(a, "CentreId"), "CentreName"), a["ClientId"], clientName,
                    template == null ? DBNull.Value : template["NameAs"], Col(a, "AssignmentStatusId"), Col(a, "Closed"));
            }
            return table;
        }
    }

    public static partial class Employee
    {
        /// <summary>The employee id of a contact, 0 when the contact is no employee.</summary>
        public static int GetEmployeeId(string connKey, int contactId) =>
            Where("Employees", e => Int(e["ContactId"]) == contactId).Select(e => Int(e["EmployeeId"])).FirstOrDefault();
    }

    public static partial class Maintenance
    {
        public static DataSet RetrieveThirdPartyApps(string connKey)
        {
            var table = NewTable("Table", "AppName", "AppCmdLine", "Algorithm");
            foreach (DataRow r in T("ThirdPartyApps").Rows) table.Rows.Add(r["AppName"], r["AppCmdLine"], r["Algorithm"]);
            return Set(table);
        }
    }
}
