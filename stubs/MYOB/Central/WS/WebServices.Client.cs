// Stand-in for the Central web services (see README): the Client service — clients, suppliers and contacts on the stored
// data set (ClientSupplierType 1 = client, 2 = supplier; a contact without a client row is a plain contact).
using System;
using System.Data;
using System.Linq;
using System.Text;
using static MYOB.Central.WS.Db;

namespace MYOB.Central.WS.WebServices
{
    public static partial class Client
    {
        public static int GetClientId(string connKey, string clientCode) =>
            Where("Clients", c => string.Equals(Str(c["Code"]), clientCode, StringComparison.OrdinalIgnoreCase))
                .Select(c => Int(c["ClientId"])).FirstOrDefault();

        /// <summary>The client id of a contact, 0 when the contact is not a client (or supplier).</summary>
        public static int GetClientId(string connKey, int contactId) => Int(ClientOfContact(contactId)?["ClientId"]);

        /// <summary>As GetClientId(contactId); with clientsOnly, a supplier gives 0.</summary>
        public static int GetClientId(string connKey, int contactId, bool clientsOnly)
        {
            var client = ClientOfContact(contactId);
            return client == null || (clientsOnly && Int(client["ClientSupplierType"]) != 1) ? 0 : Int(client["ClientId"]);
        }

        public static int GetContactId(string connKey, int clientId) => Int(Get("Clients", clientId)?["ContactId"]);

        /// <summary>1 client, 2 supplier; 3 when the id is no client or supplier.</summary>
        public static int GetClientSupplierType(string connKey, int clientId)
        {
            var client = Get("Clients", clientId);
            return client == null ? 3 : Int(client["ClientSupplierType"]);
        }

        /// <summary>Team security: with configuration EnableClientTeamSecurity = 1, a client opens only for a super user, its
        /// partner or manager, or a member of its team. Plain contacts and suppliers always open.</summary>
        public static bool CanOpenContact(string connKey, int contactId, int employeeId)
        {
            var client = ClientOfContact(contactId);
            if (client == null || Int(client["ClientSupplierType"]) != 1 || Config("EnableClientTeamSecurity") != "1") return true;
            if (Core.SuperUser(connKey, employeeId)) return true;
            if (Int(client["PartnerId"]) == employeeId || Int(client["ManagerId"]) == employeeId) return true;
            return Where("ClientTeams", t => Int(t["ClientId"]) == Int(client["ClientId"]) && Int(t["EmployeeId"]) == employeeId).Any();
        }

        /// <summary>Two tables: [0] the contact's name and client details, [1] its addresses.</summary>
        public static DataSet GetNameDetails(string connKey, int contactId)
        {
            var names = NewTable("Table", "Pref", "FName", "MName", "LName", "Suff", "Partner", "ClientCode", "Department", "Office", "Salutation");
            var addresses = NewTable("Table1", "AddressTypeDesc", "Line1", "Line2", "Line3", "Town", "County", "PostCode", "Country");
            var c = Get("Contacts", contactId);
            if (c != null)
            {
                var client = ClientOfContact(contactId);
                names.Rows.Add(c["Title"], c["FirstName"], c["MiddleName"], c["LastName"], c["Suffix"],
                    client == null ? null : Get("Employees", client["PartnerId"])?["UserName"], client?["Code"],
                    client == null ? null : Name("Departments", client["DepartmentId"], "DepartmentName"),
                    client == null ? null : Name("Offices", client["OfficeId"], "OfficeName"), c["Salutation"]);
                foreach (var a in Where("Addresses", a => Int(a["ContactId"]) == contactId))
                    addresses.Rows.Add(Name("AddressTypes", a["AddressTypeId"], "AddressTypeDesc"), a["Line1"], a["Line2"], a["Line3"],
                        a["Town"], a["County"], a["PostCode"], a["Country"]);
            }
            return Set(names, addresses);
        }

        /// <summary>Deletes a contact with its addresses, numbers, notes, associations and extra values, and its client or
        /// supplier row. An employee's contact, or a client with assignments, cannot be deleted.</summary>
        public static void DeleteContact(string connKey, int contactId)
        {
            var contact = Get("Contacts", contactId) ?? throw new ArgumentException("Contact " + contactId + " does not exist.");
            if (Where("Employees", e => Int(e["ContactId"]) == contactId).Any())
                throw new InvalidOperationException(ContactName(contact) + " is an employee and cannot be deleted.");
            var client = ClientOfContact(contactId);
            if (client != null && RetrieveAssignmentsForClient(connKey, Int(client["ClientId"])).Tables[0].Rows.Count > 0)
                throw new InvalidOperationException(ContactName(contact) + " has assignments and cannot be deleted.");
            foreach (var table in new[] { "Addresses", "PhoneNumbers", "Notes" })
                foreach (var r in Where(table, r => Int(r["ContactId"]) == contactId).ToList()) r.Delete();
            foreach (var r in Where("Associations", r => Int(r["ContactId"]) == contactId || Int(r["RelatedContactId"]) == contactId).ToList()) r.Delete();
            foreach (var r in Where("ExtraValues", v => Int(v["EntityId"]) == contactId && Int(Get("ExtraFields", v["ExtraFieldID"])?["EntityType"]) == 2).ToList()) r.Delete();
            if (client != null)
            {
                var clientId = Int(client["ClientId"]);
                var entityType = Int(client["ClientSupplierType"]) == 1 ? 4 : 5;
                foreach (var r in Where("ExtraValues", v => Int(v["EntityId"]) == clientId && Int(Get("ExtraFields", v["ExtraFieldID"])?["EntityType"]) == entityType).ToList()) r.Delete();
                foreach (var r in Where("ClientTeams", t => Int(t["ClientId"]) == clientId).ToList()) r.Delete();
                client.Delete();
            }
            contact.Delete();
            DataStore.Data.AcceptChanges();
            DataStore.Save();
        }

        /// <summary>Closes a client (kind 1) or supplier (kind 2): 0 when closed. A client with open assignments in the job
        /// data answers -100 (work in progress) and stays open.</summary>
        public static int CloseClient(string connKey, int clientId, int kind)
        {
            var client = Get("Clients", clientId) ?? throw new ArgumentException("Client " + clientId + " does not exist.");
            if (AssignmentRows().Any(a => Int(a["ClientId"]) == clientId && Col(a, "Closed") == DBNull.Value)) return -100;
            client["Closed"] = DateTime.Today;
            DataStore.Save();
            return 0;
        }

        /// <summary>The look-ups of the main-details page, by index: 0 partners, 1 offices, 2 departments, 3 companies,
        /// 4 centres, 5 employee categories, 6 client VAT types, 7 the default VAT type, 8 contact types. Form 3 (employee)
        /// offers only active employees as partners too.</summary>
        public static DataSet RetrieveAddNewData(string connKey, short formIndex)
        {
            var partners = NewTable("dtPartner", "PartnerId:int", "PartnerName");
            foreach (var e in Where("Employees", e => e["Active"] is bool a && a && e["IsPartner"] is bool p && p))
                partners.Rows.Add(e["EmployeeId"], EmployeeName(e["EmployeeId"]));
            var offices = Lookup("dtOffice", "Offices", "OfficeId", "OfficeName");
            var departments = Lookup("dtDepartment", "Departments", "DepartmentId", "DepartmentName");
            var companies = Lookup("dtCompany", "Companies", "CompanyId", "CompanyName");
            var centres = NewTable("dtCentre", "CentreID:int", "CentreName");
            foreach (DataRow r in T("Centres").Rows) centres.Rows.Add(r["CentreId"], r["CentreName"]);
            var categories = Lookup("dtEmployeeCategory", "EmployeeCategories", "EmployeeCategoryId", "Description");
            var vatTypes = NewTable("dtClientVatType", "ClientVatTypeId:byte", "LongName", "ClientSupplierType:int");
            foreach (DataRow r in T("ClientVatTypes").Rows) vatTypes.Rows.Add(Convert.ToByte(r["ClientVatTypeId"]), r["LongName"], r["ClientSupplierType"]);
            var sysVat = NewTable("dtSysVatType", "ClientVatTypeId:byte");
            foreach (var r in Where("ClientVatTypes", r => r["IsDefault"] is bool b && b)) sysVat.Rows.Add(Convert.ToByte(r["ClientVatTypeId"]));
            var contactTypes = NewTable("dtContactType", "ContactTypeId:int", "Description", "IsOrganisation:bool");
            foreach (DataRow r in T("ContactTypes").Rows) contactTypes.Rows.Add(r["ContactTypeId"], r["Description"], r["IsOrganisation"]);
            return Set(vatTypes, partners, offices, departments, companies, centres, categories, sysVat, contactTypes);
        }

        private static DataTable Lookup(string name, string stored, string id, string text)
        {
            var table = NewTable(name, id + ":int", text);
            foreach (DataRow r in T(stored).Rows) table.Rows.Add(r[id], r[text]);
            return table;
        }

        // ---- Assignments of a client (rows of the job data's Assignments table: AssignmentId, ClientId, CodeRight, NameRight, Closed) ----

        private static DataRow[] AssignmentsOf(int clientId) => AssignmentRows().Where(a => Int(a["ClientId"]) == clientId).ToArray();

        public static DataSet RetrieveAssignmentCodes(string connKey, int clientId)
        {
            var table = NewTable("Table", "AssignmentId:int", "CodeRight");
            foreach (var a in AssignmentsOf(clientId)) table.Rows.Add(AId(a), ACode(a));
            return Set(table);
        }

        public static DataSet RetrieveAssignmentsForClient(string connKey, int clientId)
        {
            var table = NewTable("Table", "ID:int", "Code", "Name");
            foreach (var a in AssignmentsOf(clientId)) table.Rows.Add(AId(a), ACode(a), AName(a));
            return Set(table);
        }

        /// <summary>Nine tables: 0 client data (its assignments' codes), 1 assignments, 2 companies, 3 offices, 4 departments,
        /// 5 centres, 6 employees, 7 nominal codes (job data), 8 whether the client is internal.</summary>
        public static DataSet RetrieveClientAssignmentDetails(string connKey, int clientId)
        {
            var codes = NewTable("Table", "AssignmentId:int", "CodeRight", "NameRight");
            foreach (var a in AssignmentsOf(clientId)) codes.Rows.Add(AId(a), ACode(a), AName(a));
            var assignments = codes.Copy();
            assignments.TableName = "Table1";
            var employees = NewTable("Table6", "EmployeeID:int", "EmployeeName");
            foreach (var e in Where("Employees", e => e["Active"] is bool b && b)) employees.Rows.Add(e["EmployeeId"], EmployeeName(e["EmployeeId"]));
            var clientType = NewTable("Table8", "IsInternal:bool");
            var client = Get("Clients", clientId);
            if (client != null) clientType.Rows.Add(client["IsInternal"] is bool i && i);
            return Set(codes, assignments, Lookup("Table2", "Companies", "CompanyId", "CompanyName"),
                Lookup("Table3", "Offices", "OfficeId", "OfficeName"), Lookup("Table4", "Departments", "DepartmentId", "DepartmentName"),
                Lookup("Table5", "Centres", "CentreId", "CentreName"), employees, Copy("NominalCodes", "Table7"), clientType);
        }

        // ---- Associations, relationships, phone types ----

        /// <summary>The contacts associated with a contact, one line each: "Relationship: Name (code)".</summary>
        public static string RetrieveAssociatedString(string connKey, int contactId, int employeeId, int assignmentId)
        {
            var sb = new StringBuilder();
            foreach (var a in Where("Associations", a => Int(a["ContactId"]) == contactId || Int(a["RelatedContactId"]) == contactId))
            {
                var forward = Int(a["ContactId"]) == contactId;
                var other = forward ? Int(a["RelatedContactId"]) : Int(a["ContactId"]);
                var rel = Get("Relationships", a["RelationshipId"]);
                var client = ClientOfContact(other);
                sb.AppendLine(Str(rel?[forward ? "Relationship" : "RelationshipI"]) + ": " + ContactName(other) +
                              (client == null ? "" : " (" + Str(client["Code"]) + ")"));
            }
            return sb.ToString();
        }

        public static DataSet RetrieveRelationships(string connKey)
        {
            var table = NewTable("Table", "RelationShipID:int", "RelationShip", "RelationShipI");
            foreach (DataRow r in T("Relationships").Rows) table.Rows.Add(r["RelationshipId"], r["Relationship"], r["RelationshipI"]);
            return Set(table);
        }

        public static string WzdRetrieveRelationshipTypeDesc(string connKey, int relationshipId) =>
            Str(Get("Relationships", relationshipId)?["RelationshipTypeDesc"]);

        /// <summary>The primary phone kinds (PrimaryTel, PrimaryFax, PrimaryMobile, PrimaryEMail) with their captions.</summary>
        public static DataSet RetrievePrimaryPhoneDescs(string connKey)
        {
            var table = NewTable("Table", "PrimaryDescription", "PhoneNumDesc", "PhoneNumTypeId:int");
            foreach (var (kind, name) in new[] { ("PrimaryTel", "PrimaryTel"), ("PrimaryFax", "PrimaryFax"), ("PrimaryMobile", "PrimaryMobile"), ("PrimaryEmail", "PrimaryEMail") })
                foreach (var t in Where("PhoneNumTypes", t => Int(t[kind]) == 1).Take(1))
                    table.Rows.Add(name, t["PhoneNumDesc"], t["PhoneNumTypeId"]);
            return Set(table);
        }

        public static DataSet WzdRetrieveAddressTypes(string connKey)
        {
            var table = NewTable("Table", "AddressTypeId:short", "AddressTypeDesc", "PrimaryAddressType:bool");
            foreach (DataRow r in T("AddressTypes").Rows) table.Rows.Add(Convert.ToInt16(r["AddressTypeId"]), r["AddressTypeDesc"], r["PrimaryAddressType"]);
            return Set(table);
        }

        /// <summary>What the associate page shows of a chosen contact: [0] ContactDetails, [1] ContactAddress, [2] Associations
        /// (one row: its client and type), [3] AssociatedNotes, with the column types the page merges into.</summary>
        public static DataSet WzdRetrieveAssocInfo(string connKey, int contactId)
        {
            var contact = Get("Contacts", contactId) ?? throw new ArgumentException("Contact " + contactId + " does not exist.");
            var client = ClientOfContact(contactId);
            var details = NewTable("ContactDetails", "ContactId:int", "ClientId:int", "ClientType:byte", "ContactName");
            details.PrimaryKey = new[] { details.Columns["ContactId"] };
            details.Rows.Add(contactId, client?["ClientId"], client == null ? (object)DBNull.Value : Convert.ToByte(client["ClientSupplierType"]), ContactName(contact));

            var addresses = NewTable("ContactAddress", "ContactId:int", "AddressTypeId:short", "AddressDescription", "Line1", "Line2", "Line3",
                "County", "Town", "PostCode", "Country", "Phone", "Fax", "Mobile", "EMail", "PrimaryAddressType:bool");
            addresses.PrimaryKey = new[] { addresses.Columns["ContactId"], addresses.Columns["AddressTypeId"] };
            foreach (var a in Where("Addresses", a => Int(a["ContactId"]) == contactId))
            {
                var type = Get("AddressTypes", a["AddressTypeId"]);
                addresses.Rows.Add(contactId, Convert.ToInt16(a["AddressTypeId"]), type?["AddressTypeDesc"], a["Line1"], a["Line2"], a["Line3"],
                    a["County"], a["Town"], a["PostCode"], a["Country"], Phone(contactId, "PrimaryTel"), Phone(contactId, "PrimaryFax"),
                    Phone(contactId, "PrimaryMobile"), Phone(contactId, "PrimaryEmail"), type?["PrimaryAddressType"] is bool p && p);
            }

            var associations = NewTable("Associations", "RelatedClient:int", "ClientType:byte");
            associations.Rows.Add(client?["ClientId"], client == null ? (object)DBNull.Value : Convert.ToByte(client["ClientSupplierType"]));

            var notes = NewTable("AssociatedNotes", "ContactId:int", "NoteId:int", "ContactName", "NoteDate:date", "NoteTitle");
            notes.PrimaryKey = new[] { notes.Columns["NoteId"] };
            foreach (var n in Where("Notes", n => Int(n["ContactId"]) == contactId))
                notes.Rows.Add(contactId, n["NoteId"], ContactName(contact), n["NoteDate"], n["NoteTitle"]);
            return Set(details, addresses, associations, notes);
        }
    }
}
