// Stand-in for the Central web services (see README): the List service (saved lists and their members, report
// templates for searches, mail-merge data) over the stored data set.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using static MYOB.Central.WS.DataStore;

namespace MYOB.Central.WS.WebServices
{
    public static class List
    {
        /// <summary>The list type (SmartReportOptions.ListTypes) that means assignment lists and reports; any other value
        /// means contact and client lists (ListTypes: Clients = 1, Assignments = 2).</summary>
        public const int AssignmentListType = 2;

        // ---- saved lists

        /// <summary>The lists of the kind listType names that the employee may see (public ones and his own).</summary>
        public static DataSet ReturnLists(string connectionKey, int employeeId, int listType)
        {
            var ds = new DataSet("Lists");
            var t = ds.Tables.Add("Lists");
            t.Columns.Add("ListID", typeof(int));
            t.Columns.Add("Title");
            t.Columns.Add("Description");
            t.Columns.Add("Owner", typeof(int));
            t.Columns.Add("Favourite", typeof(bool));
            t.Columns.Add("ReportID", typeof(int));
            t.Columns.Add("ListType", typeof(int));
            t.Columns.Add("IsPublic", typeof(bool));
            var assignments = listType == AssignmentListType;
            foreach (DataRow l in Rows("Lists", "Owner IS NULL OR Owner = " + employeeId, "Title"))
                if (Convert.ToBoolean(l["IsAssignmentList"] == DBNull.Value ? false : l["IsAssignmentList"]) == assignments)
                    t.Rows.Add(l["ListID"], l["Title"], l["Description"], l["Owner"], l["Favourite"], l["ReportID"], l["ListType"], l["Owner"] == DBNull.Value);
            return ds;
        }

        /// <summary>One list: Title, Description, ListType, Owner, Favourite, ReportID.</summary>
        public static DataSet ReturnListDetails(string connectionKey, int listId)
        {
            var ds = new DataSet("ListDetails");
            var t = Table("Lists").Clone();
            t.TableName = "ListDetails";
            var l = Row("Lists", "ListID", listId) ?? throw Assignment.Fault("List " + listId + " does not exist.");
            t.ImportRow(l);
            ds.Tables.Add(t);
            return ds;
        }

        /// <summary>Saves a new contact list: members are the ContactIDs of &lt;xml&gt;&lt;row ContactID=".."/&gt;...; a Report
        /// (dynamic) list keeps the report id instead. Owner -1 makes it public. Returns the new ListID.</summary>
        public static int AddList(string connectionKey, string title, string description, int reportId, Enum listType, int ownerId, bool favourite, string xml) =>
            Save(-1, title, description, reportId, listType, ownerId, favourite, xml, false);

        /// <summary>Saves a new assignment list: members are the IDs of &lt;Assignments&gt;&lt;Table ID=".."/&gt;...</summary>
        public static int AddAssignList(string connectionKey, string title, string description, int reportId, Enum listType, int ownerId, bool favourite, string xml) =>
            Save(-1, title, description, reportId, listType, ownerId, favourite, xml, true);

        public static void UpdateList(string connectionKey, int listId, string title, string description, int reportId, Enum listType, int ownerId, bool favourite, string xml) =>
            Save(listId, title, description, reportId, listType, ownerId, favourite, xml, false);

        public static void UpdateAssignList(string connectionKey, int listId, string title, string description, int reportId, Enum listType, int ownerId, bool favourite, string xml) =>
            Save(listId, title, description, reportId, listType, ownerId, favourite, xml, true);

        public static void DeleteList(string connectionKey, int listId)
        {
            lock (Data)
            {
                foreach (var m in Rows("ListMembers", "ListID = " + listId)) m.Delete();
                Row("Lists", "ListID", listId)?.Delete();
                Data.AcceptChanges();
                DataStore.Save();
            }
        }

        private static int Save(int listId, string title, string description, int reportId, Enum listType, int ownerId, bool favourite, string xml, bool assignments)
        {
            var dynamic = string.Equals(listType?.ToString(), "Report", StringComparison.OrdinalIgnoreCase);
            var members = dynamic ? new List<int>() : Ids(xml);
            lock (Data)
            {
                var l = listId > 0 ? Row("Lists", "ListID", listId) ?? throw Assignment.Fault("List " + listId + " does not exist.") : Table("Lists").NewRow();
                l["Title"] = title;
                l["Description"] = description;
                l["Owner"] = ownerId > 0 ? (object)ownerId : DBNull.Value;
                l["Favourite"] = favourite;
                l["ReportID"] = dynamic && reportId > 0 ? (object)reportId : DBNull.Value;
                l["ListType"] = dynamic ? 1 : 0;
                l["IsAssignmentList"] = assignments;
                if (l.RowState == DataRowState.Detached) Table("Lists").Rows.Add(l);
                foreach (var m in Rows("ListMembers", "ListID = " + l["ListID"])) m.Delete();
                for (var i = 0; i < members.Count; i++) Table("ListMembers").Rows.Add(l["ListID"], members[i], i + 1);
                Data.AcceptChanges();
                DataStore.Save();
                return (int)l["ListID"];
            }
        }

        // ---- list members and single rows in the find grid's shapes

        /// <summary>The contacts of a list, in the client-find shape (ID = client id, ClientID = contact id).</summary>
        public static DataSet ReturnContactsByListID(string connectionKey, int listId, int employeeId) =>
            ContactSet(Members(listId), true);

        /// <summary>The contacts of &lt;xml&gt;&lt;row ContactID=".."/&gt;..., in the client-find shape.</summary>
        public static DataSet ReturnContactsByXml(string connectionKey, string xml, int employeeId) => ContactSet(Ids(xml), true);

        /// <summary>One contact in the contact-find shape (ID = contact id, ClientID = client id).</summary>
        public static DataSet ReturnContact(string connectionKey, int contactId, int employeeId) =>
            ContactSet(new List<int> { contactId }, false);

        public static DataSet ReturnAssignmentsByListID(string connectionKey, int listId) => AssignmentSet(Members(listId));

        /// <summary>The assignments of &lt;Assignments&gt;&lt;Table ID=".."/&gt;..., in the assignment-find shape.</summary>
        public static DataSet ReturnAssignmentsByXml(string connectionKey, string xml) => AssignmentSet(Ids(xml));

        public static DataSet ReturnAssignment(string connectionKey, int assignmentId) => AssignmentSet(new List<int> { assignmentId });

        private static List<int> Members(int listId) =>
            Rows("ListMembers", "ListID = " + listId, "Position").Select(m => Int(m["MemberId"])).ToList();

        /// <summary>The contacts' rows in the client-find shape (Searches.ClientColumns, with FName and LName): a contact
        /// with a client row (the client before the supplier) gets that client's row; clientFirst false swaps ID and ClientID.</summary>
        private static DataSet ContactSet(IEnumerable<int> contactIds, bool clientFirst)
        {
            var t = Db.NewTable("Contacts", Searches.ClientColumns.Concat(new[] { "FName", "LName" }).ToArray());
            foreach (var id in contactIds.Distinct())
            {
                var p = Person.OfContact(id);
                if (p == null) continue;
                var r = p.Client != null ? Searches.AddClientRow(t, p.Client, p.Contact)
                    : t.Rows.Add(null, id, null, Db.ContactName(p.Contact), null, null, null, null, null, null, null, null, p.Email,
                                 p.Contact["MailingName"], p.Contact["Inactive"], Db.ContactName(p.Contact));
                r["FName"] = p.FirstName;
                r["LName"] = p.LastName;
                if (r["ClientSupplierType"] == DBNull.Value) r["ClientSupplierType"] = 0;
                if (!clientFirst) (r["ID"], r["ClientID"]) = (r["ClientID"], r["ID"]);
            }
            return Db.Set(t);
        }

        private static DataSet AssignmentSet(IEnumerable<int> assignmentIds)
        {
            var ds = new DataSet("Assignments");
            var t = ds.Tables.Add("Assignments");
            t.Columns.Add("ID", typeof(int));
            foreach (var c in new[] { "Code", "Name", "CompanyName", "OfficeName", "DepartmentName", "CentreName" }) t.Columns.Add(c);
            t.Columns.Add("ClientId", typeof(int));
            t.Columns.Add("ClientName");
            t.Columns.Add("TemplateName");
            t.Columns.Add("AssignmentStatusId", typeof(int));
            t.Columns.Add("Closed", typeof(DateTime));
            foreach (var id in assignmentIds.Distinct())
            {
                var a = Row("Assignments", "AssignmentId", id);
                if (a == null) continue;
                var client = Row("Clients", "ClientId", a["ClientId"]);
                t.Rows.Add(id, Val(client, "Code") + "/" + a["Code"], a["Name"],
                    Lookup("Companies", "CompanyID", a["CompanyId"], "CompanyName"), Lookup("Offices", "OfficeID", a["OfficeId"], "OfficeName"),
                    Lookup("Departments", "DepartmentID", a["DepartmentId"], "DepartmentName"), Lookup("Centres", "CentreID", a["CentreId"], "CentreName"),
                    a["ClientId"], client == null ? null : Db.ContactName(Int(client["ContactId"])), Lookup("AssignmentTemplates", "AssignTemplateId", a["AssignTemplateId"], "NameAs"),
                    a["AssignmentStatusId"], a["Closed"]);
            }
            return ds;
        }

        /// <summary>The ids of a member document, in order: ContactID/ID/Id attributes of its elements.</summary>
        private static List<int> Ids(string xml)
        {
            var ids = new List<int>();
            if (string.IsNullOrWhiteSpace(xml)) return ids;
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("//*"))
            {
                var id = e.GetAttribute("ContactID") is var c && c != "" ? c : e.GetAttribute("ID") is var i && i != "" ? i : e.GetAttribute("Id");
                if (int.TryParse(id, out var n)) ids.Add(n);
            }
            return ids;
        }

        // ---- report templates for searches

        /// <summary>The report templates a search can start from: assignment reports for the assignment list type, the
        /// contact and client reports otherwise.</summary>
        public static DataSet ReturnAllReports(string connectionKey, int listType)
        {
            var ds = new DataSet("Reports");
            var t = ds.Tables.Add("Reports");
            foreach (var c in new[] { "ReportTemplateID", "ReportID", "Title", "Category", "SubCategory", "spName", "BasedOnTemplateID",
                                      "ReportDateTypeID", "ExtraGroupId", "ProductId" })
                t.Columns.Add(c, Table("Reports").Columns[c].DataType);
            var assignments = listType == AssignmentListType;
            foreach (DataRow r in Rows("Reports", "", "Category, SubCategory, Title"))
                if (Convert.ToBoolean(r["ForAssignments"] == DBNull.Value ? false : r["ForAssignments"]) == assignments)
                    t.Rows.Add(t.Columns.Cast<DataColumn>().Select(c => r[c.ColumnName]).ToArray());
            return ds;
        }

        /// <summary>One report template (by ReportTemplateID): ReportID, spName, Title, BasedOnTemplateId, ReportDateTypeID, ExtraGroupId.</summary>
        public static DataSet ReturnReportByID(string connectionKey, int reportTemplateId) => Report.Details(reportTemplateId);

        // ---- mail merge

        /// <summary>The address types: AddressTypeID, AddressTypeDesc, PrimaryAddressType.</summary>
        public static DataSet ReturnAddressTypes(string connectionKey)
        {
            var ds = new DataSet("AddressTypes");
            ds.Tables.Add(Table("AddressTypes").Copy());
            return ds;
        }

        /// <summary>The merge data for the contacts of a mail-merge document:
        /// &lt;MailMerge FindType=".."&gt;&lt;Contact ID=".."/&gt;...&lt;AddressType ID=".." Precedence="1"/&gt;...
        /// &lt;Relationship ID=".." Inverse="0|1" Precedence="1"/&gt;...&lt;/MailMerge&gt; (ID -1 = the contact itself; FindType
        /// Clients/Suppliers means the ids are client ids, Employees employee ids). Tables: [0] Contacts (the contacts
        /// merged), [1] Precedence (the address types and relationships used, in order), [2] MergeData: one row per
        /// contact and relationship found, the contact's own row first.</summary>
        public static DataSet ReturnMailMergeData(string connectionKey, string xml, int employeeId)
        {
            var doc = new XmlDocument();
            try { doc.LoadXml(xml ?? ""); }
            catch (XmlException ex) { throw Assignment.Fault("The mail-merge document is not valid XML: " + ex.Message); }
            var root = doc.DocumentElement;
            var findType = root.GetAttribute("FindType");

            // the people to merge
            var people = new List<Person>();
            foreach (XmlElement e in root.SelectNodes("//Contact|//row"))
            {
                var id = Int(e.GetAttribute("ID") is var a && a != "" ? a : e.GetAttribute("ContactID") is var b && b != "" ? b : e.GetAttribute("ContactId"), -1);
                var p = findType.StartsWith("Client", StringComparison.OrdinalIgnoreCase) || findType.StartsWith("Supplier", StringComparison.OrdinalIgnoreCase)
                    ? Person.OfClient(id)
                    : findType.StartsWith("Employee", StringComparison.OrdinalIgnoreCase) ? Person.OfEmployee(id) : Person.OfContact(id);
                if (p != null && people.All(x => x.ContactId != p.ContactId)) people.Add(p);
            }

            // precedence: address types (default: primary types first, then the others) and relationships (default: MAIN only)
            int Order(XmlElement e) => Int(e.GetAttribute("Precedence"), int.MaxValue);
            var addressTypes = root.SelectNodes("//AddressType").Cast<XmlElement>().OrderBy(Order).Select(e => Int(e.GetAttribute("ID"))).ToList();
            if (addressTypes.Count == 0)
                addressTypes = Rows("AddressTypes", "", "PrimaryAddressType DESC, AddressTypeID").Select(r => Int(r["AddressTypeID"])).ToList();
            var relations = root.SelectNodes("//Relationship").Cast<XmlElement>().OrderBy(Order)
                .Select(e => (id: Int(e.GetAttribute("ID"), -1), inverse: e.GetAttribute("Inverse") == "1")).ToList();
            if (!relations.Any(r => r.id == -1)) relations.Insert(0, (-1, false));

            var ds = new DataSet("MailMerge");
            var contacts = ds.Tables.Add("Contacts");
            contacts.Columns.Add("ContactId", typeof(int));
            var precedence = ds.Tables.Add("Precedence");
            precedence.Columns.Add("Kind");
            precedence.Columns.Add("ID", typeof(int));
            precedence.Columns.Add("Inverse", typeof(bool));
            precedence.Columns.Add("Precedence", typeof(int));
            for (var i = 0; i < addressTypes.Count; i++) precedence.Rows.Add("AddressType", addressTypes[i], false, i + 1);
            for (var i = 0; i < relations.Count; i++) precedence.Rows.Add("Relationship", relations[i].id, relations[i].inverse, i + 1);

            var merge = ds.Tables.Add("MergeData");
            merge.Columns.Add("ContactId", typeof(int));
            merge.Columns.Add("ClientId", typeof(int));
            foreach (var c in new[] { "ClientCode", "ClientName", "OfficeName", "DepartmentName", "CompanyName", "PartnerUsername", "PartnerName", "ManagerName", "Title", "FName", "MName", "LName", "Salutation",
                                      "MailingName", "Addressee", "Subject", "Email", "Phone", "Fax", "Mobile", "AddressType", "AddressLine1", "AddressLine2", "AddressLine3", "Town", "County", "PostCode", "Country" })
                merge.Columns.Add(c);
            merge.Columns.Add("RelationShipID", typeof(int));
            merge.Columns.Add("AssociatedContactId", typeof(int));
            merge.Columns.Add("AssociatedEmail");

            foreach (var p in people)
            {
                contacts.Rows.Add(p.ContactId);
                foreach (var (id, inverse) in relations)
                {
                    if (id == -1) { AddMergeRow(merge, p, p, null, addressTypes); continue; }
                    var others = inverse
                        ? Rows("Associations", "RelatedContactId = " + p.ContactId + " AND RelationshipId = " + id).Select(r => Int(r["ContactId"]))
                        : Rows("Associations", "ContactId = " + p.ContactId + " AND RelationshipId = " + id).Select(r => Int(r["RelatedContactId"]));
                    foreach (var other in others.Select(Person.OfContact).Where(o => o != null))
                        AddMergeRow(merge, p, other, id, addressTypes);
                }
            }
            return ds;
        }

        /// <summary>A merge row about contact p, addressed to the addressee (p itself, or a contact related to p).</summary>
        private static void AddMergeRow(DataTable merge, Person p, Person addressee, int? relationShipId, List<int> addressTypes)
        {
            var r = merge.NewRow();
            r["ContactId"] = p.ContactId;
            r["ClientId"] = Val(p.Client, "ClientId");
            r["ClientCode"] = Val(p.Client, "Code");
            r["ClientName"] = p.Client == null ? DBNull.Value : (object)p.FullName;
            r["OfficeName"] = Lookup("Offices", "OfficeID", Val(p.Client, "OfficeId"), "OfficeName");
            r["DepartmentName"] = Lookup("Departments", "DepartmentID", Val(p.Client, "DepartmentId"), "DepartmentName");
            r["PartnerUsername"] = Lookup("Employees", "EmployeeId", Val(p.Client, "PartnerId"), "UserName");
            r["CompanyName"] = Lookup("Companies", "CompanyId", Val(p.Client, "CompanyId"), "CompanyName");
            r["PartnerName"] = (object)EmployeeName(Val(p.Client, "PartnerId")) ?? DBNull.Value;
            r["ManagerName"] = (object)EmployeeName(Val(p.Client, "ManagerId")) ?? DBNull.Value;
            foreach (var c in new[] { "Title", "Salutation", "MailingName", "Addressee" }) r[c] = Val(addressee.Contact, c);
            r["MName"] = Val(addressee.Contact, "MiddleName");
            r["FName"] = addressee.FirstName;
            r["LName"] = addressee.LastName;
            r["Subject"] = p.FullName;
            r["Email"] = addressee.Email;
            r["Phone"] = addressee.Phone;
            r["Fax"] = addressee.Fax;
            r["Mobile"] = addressee.Mobile;
            var address = addressTypes.Select(t => Rows("Addresses", "ContactId = " + addressee.ContactId + " AND AddressTypeId = " + t).FirstOrDefault())
                .FirstOrDefault(a => a != null);
            if (address != null)
            {
                r["AddressType"] = Lookup("AddressTypes", "AddressTypeId", address["AddressTypeId"], "AddressTypeDesc");
                r["AddressLine1"] = address["Line1"];
                r["AddressLine2"] = address["Line2"];
                r["AddressLine3"] = address["Line3"];
                foreach (var c in new[] { "Town", "County", "PostCode", "Country" }) r[c] = address[c];
            }
            if (relationShipId != null)
            {
                r["RelationShipID"] = relationShipId.Value;
                r["AssociatedContactId"] = addressee.ContactId;
                r["AssociatedEmail"] = addressee.Email;
            }
            merge.Rows.Add(r);
        }

        /// <summary>A contact (table Contacts) with its client row, if any (Clients.ContactId), its first e-mail address and
        /// primary telephone, fax and mobile (PhoneNumbers of the e-mail / PrimaryTel ... types, the primary e-mail type first).</summary>
        private sealed class Person
        {
            public int ContactId;
            public DataRow Contact, Client;
            public object FirstName = DBNull.Value, LastName = DBNull.Value, Email = DBNull.Value, Phone = DBNull.Value, Fax = DBNull.Value, Mobile = DBNull.Value;
            public string FullName => (FirstName + " " + LastName).Trim();

            public static Person OfContact(int contactId)
            {
                var contact = Row("Contacts", "ContactId", contactId);
                if (contact == null) return null;
                var p = new Person { ContactId = contactId, Contact = contact, Client = Rows("Clients", "ContactId = " + contactId, "ClientSupplierType").FirstOrDefault() };
                p.FirstName = Val(contact, "FirstName");
                p.LastName = Val(contact, "LastName");
                p.Email = Number(contactId, "IsEmail = true", "PrimaryEmail DESC, PhoneNumTypeId");
                p.Phone = Number(contactId, "PrimaryTel = 1", "PhoneNumTypeId");
                p.Fax = Number(contactId, "PrimaryFax = 1", "PhoneNumTypeId");
                p.Mobile = Number(contactId, "PrimaryMobile = 1", "PhoneNumTypeId");
                return p;
            }

            public static Person OfClient(int clientId) => OfContact(Int(Lookup("Clients", "ClientId", clientId, "ContactId")));

            public static Person OfEmployee(int employeeId) => OfContact(Int(Lookup("Employees", "EmployeeId", employeeId, "ContactId")));

            private static object Number(int contactId, string typeFilter, string typeOrder) =>
                Rows("PhoneNumTypes", typeFilter, typeOrder)
                    .Select(t => Rows("PhoneNumbers", "ContactId = " + contactId + " AND PhoneNumTypeId = " + t["PhoneNumTypeId"]).FirstOrDefault())
                    .FirstOrDefault(n => n != null)?["PhoneNumber"] ?? DBNull.Value;
        }
    }
}
