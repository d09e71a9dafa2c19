// Stand-in for the Central web services (see README): the Core service's calls for the "add new" wizards — look-ups, and
// the creation of a client, contact, supplier or employee from the <NewEntity> XML the universal wizard sends.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml;
using static MYOB.Central.WS.Db;

namespace MYOB.Central.WS.WebServices
{
    public static partial class Core
    {
        public static DataSet WzdRetrievePrimaryNumTypes(string connKey)
        {
            var table = NewTable("Table", "PhoneNumTypeID:int", "PhoneNumDesc", "PrimaryTel:int", "PrimaryFax:int", "PrimaryMobile:int", "PrimaryEmail:int");
            foreach (DataRow r in T("PhoneNumTypes").Rows)
                table.Rows.Add(r["PhoneNumTypeId"], r["PhoneNumDesc"], r["PrimaryTel"], r["PrimaryFax"], r["PrimaryMobile"], r["PrimaryEmail"]);
            return Set(table);
        }

        /// <summary>The relationships, after an "(All)" row with id 0 that clears the filter.</summary>
        public static DataSet WzdRetrieveRelationships(string connKey)
        {
            var table = NewTable("Table", "RelationshipId:int", "Relationship");
            table.Rows.Add(0, "(All)");
            foreach (DataRow r in T("Relationships").Rows) table.Rows.Add(r["RelationshipId"], r["Relationship"]);
            return Set(table);
        }

        /// <summary>The default security group of a module.</summary>
        public static DataSet WzdDefaultGroup(string connKey, int module)
        {
            var table = NewTable("Table", "ID:int", "Description");
            foreach (var g in Where("SecurityGroups", g => Int(g["Module"]) == module && g["IsDefault"] is bool b && b))
                table.Rows.Add(g["ID"], g["Description"]);
            return Set(table);
        }

        /// <summary>The assignment templates, their groups and the assignment types, from the job data.</summary>
        /// The group list offers AID 0, "(none)", first.
        public static DataSet WzdRetrieveAssign(string connKey)
        {
            var groupTypes = Copy("AssignmentTemplateGroups", "ASSIGNMENT_TEMPLATE_GROUP_TYPES");
            var none = groupTypes.NewRow();
            none["AID"] = 0;
            none["Name"] = "(none)";
            groupTypes.Rows.InsertAt(none, 0);
            return Set(Copy("AssignmentTemplateGroups", "ASSIGNMENT_TEMPLATE_GROUP"), groupTypes,
                Copy("AssignmentTemplates", "ASSIGNMENT_TEMPLATES"), Copy("AssignmentTypes", "ASSIGNMENT_TYPES"));
        }

        /// <summary>The time-processing categories, from the job data.</summary>
        public static DataSet WzdRetrieveTimeProcCatTypes(string connKey) => Set(Copy("TimeProcessingCategoryTypes", "Table"));

        // ---- Creation from <NewEntity> ----

        public static DataSet WzdCreateClient(string connKey, string xml) => CreateClientOrSupplier(xml, 1);

        public static DataSet WzdCreateSupplier(string connKey, string xml) => CreateClientOrSupplier(xml, 2);

        public static DataSet WzdCreateContact(string connKey, string xml)
        {
            var entity = Xml(xml).DocumentElement;
            var contactId = CreateContact(entity, MainDetails(entity));
            var table = NewTable("Table", "MyContactID:int");
            table.Rows.Add(contactId);
            return Set(table);
        }

        public static DataSet WzdCreateEmployee(string connKey, string xml)
        {
            var entity = Xml(xml).DocumentElement;
            var main = MainDetails(entity);
            var userName = Value(main, "UserName");
            if (userName != null && Where("Employees", e => string.Equals(Str(e["UserName"]), userName, StringComparison.OrdinalIgnoreCase)).Any())
                throw new ArgumentException("The user name " + userName + " is already in use.");
            var contactId = CreateContact(entity, main, false);
            var employee = T("Employees").Rows.Add(null, contactId, userName, Value(main, "FirstName"), Value(main, "LastName"),
                Value(main, "Code"), null, null, true, false, false, false, IdOrNull(main, "CompanyId"), IdOrNull(main, "OfficeId"),
                IdOrNull(main, "DepartmentId"), IdOrNull(main, "CentreID"), IdOrNull(main, "EmployeeCategoryId"),
                DateOrNull(Value(main, "StartDate")) ?? (object)DateTime.Today, decimal.TryParse(Value(main, "CostHour"), NumberStyles.Any, CultureInfo.InvariantCulture, out var cost) ? cost : (object)DBNull.Value);
            var employeeId = Int(employee["EmployeeId"]);
            foreach (XmlNode g in entity.SelectNodes("EmployeeGroups/Table"))
                T("EmployeeGroups").Rows.Add(null, employeeId, AttrInt(g, "ID"));
            StoreExtraFields(entity, 3, employeeId);
            DataStore.Save();
            var table = NewTable("Table", "MyEmployeeID:int", "MyContactID:int");
            table.Rows.Add(employeeId, contactId);
            return Set(table);
        }

        private static DataSet CreateClientOrSupplier(string xml, int clientSupplierType)
        {
            var (clientId, contactId) = CreateClient(Xml(xml).DocumentElement, clientSupplierType);
            var table = NewTable("Table", "MyClientID:int", "MyContactID:int");
            table.Rows.Add(clientId, contactId);
            return Set(table);
        }

        /// <summary>Stores a client (1) or supplier (2) and its contact from a &lt;NewEntity&gt;; the code must be new.</summary>
        internal static (int ClientId, int ContactId) CreateClient(XmlElement entity, int clientSupplierType)
        {
            var main = MainDetails(entity);
            var code = Value(main, "Code");
            if (string.IsNullOrEmpty(code) || Where("Clients", c => string.Equals(Str(c["Code"]), code, StringComparison.OrdinalIgnoreCase)).Any())
                throw new ArgumentException(string.IsNullOrEmpty(code) ? "A code is required." : "The code " + code + " is already in use.");
            var contactId = CreateContact(entity, main, false);
            var client = T("Clients").Rows.Add(null, contactId, clientSupplierType, code, IdOrNull(main, "PartnerId"), IdOrNull(main, "ManagerId"),
                IdOrNull(main, "CompanyId"), IdOrNull(main, "OfficeId"), IdOrNull(main, "DepartmentId"), IdOrNull(main, "CentreID"),
                IdOrNull(main, "ClientVatTypeId"), Flag(main, "IsInternal"), Flag(main, "IsTaxClient"), null, DateTime.Now, null, false, null);
            var clientId = Int(client["ClientId"]);
            StoreExtraFields(entity, clientSupplierType == 1 ? 4 : 5, clientId);
            DataStore.Save();
            return (clientId, contactId);
        }

        /// <summary>Stores the contact of a &lt;NewEntity&gt; with its addresses (typed or linked), phone numbers, notes, associations and
        /// contact extra fields; saves when asked.</summary>
        internal static int CreateContact(XmlElement entity, Dictionary<string, string> main, bool save = true)
        {
            if (string.IsNullOrEmpty(Value(main, "LastName"))) throw new ArgumentException("A last name (or organisation name) is required.");
            var contact = T("Contacts").Rows.Add(null, Flag(main, "IsOrganisation"), IdOrNull(main, "ContactTypeId"), Value(main, "Title"),
                Value(main, "FirstName"), Value(main, "MiddleName"), Value(main, "LastName"), Value(main, "Suffix"), Value(main, "Salutation"),
                Value(main, "MailingName"), Value(main, "Initials"), Value(main, "Addressee"), Value(main, "Gender"),
                DateOrNull(Value(main, "DateOfBirth")), IdOrNull(main, "FamilyGroupID"), null, DateTime.Now, null);
            var contactId = Int(contact["ContactId"]);

            // a stored address linked from the address book is kept for this contact as well, under the type it was linked to
            foreach (XmlNode l in entity.SelectNodes("AddressIds/Table"))
                if (Get("Addresses", AttrInt(l, "AddressId")) is DataRow linked)
                    T("Addresses").Rows.Add(null, contactId, AttrInt(l, "AddressTypeId"), linked["Line1"], linked["Line2"], linked["Line3"],
                        linked["Town"], linked["County"], linked["PostCode"], linked["Country"]);
            foreach (XmlNode a in entity.SelectNodes("Addresses/Table"))
                T("Addresses").Rows.Add(null, contactId, AttrInt(a, "AddressTypeId"), Attr(a, "Line1"), Attr(a, "Line2"), Attr(a, "Line3"),
                    Attr(a, "Town"), Attr(a, "County"), Attr(a, "PostCode"), Attr(a, "Country"));
            foreach (XmlNode p in entity.SelectNodes("PhoneDetails/Table"))
                if (!string.IsNullOrEmpty(Attr(p, "PhoneNumber")))
                    T("PhoneNumbers").Rows.Add(null, contactId, AttrInt(p, "PhoneNumTypeId"), Attr(p, "PhoneNumber"));
            foreach (XmlNode n in entity.SelectNodes(".//Note"))
            {
                var text = n.SelectSingleNode("NoteText")?.InnerText ?? Attr(n, "NoteText") ?? n.InnerText;
                var title = n.SelectSingleNode("NoteTitle")?.InnerText ?? Attr(n, "NoteTitle") ?? "Note";
                if (!string.IsNullOrWhiteSpace(text)) T("Notes").Rows.Add(null, contactId, DateTime.Now, title, text);
            }
            foreach (XmlNode s in entity.SelectNodes("Associate/Table"))
                T("Associations").Rows.Add(null, contactId, AttrInt(s, "RelatedContact"), AttrInt(s, "RelationshipId"),
                    DateOrNull(Attr(s, "StartDate")), DateOrNull(Attr(s, "EndDate")));
            StoreExtraFields(entity, 2, contactId);
            if (save) DataStore.Save();
            return contactId;
        }

        /// <summary>Stores the extra-field values (&lt;Table ExtraFieldID Value/&gt; rows) that belong to the entity type.</summary>
        private static void StoreExtraFields(XmlElement entity, int entityType, int entityId)
        {
            foreach (XmlNode f in entity.SelectNodes(".//Table[@ExtraFieldID]"))
            {
                var field = Get("ExtraFields", AttrInt(f, "ExtraFieldID"));
                var value = Attr(f, "Value");
                if (field == null || Int(field["EntityType"]) != entityType || string.IsNullOrEmpty(value)) continue;
                T("ExtraValues").Rows.Add(null, field["ExtraFieldID"], entityId, value);
            }
        }

        /// <summary>The main-details fields: attributes (and leaf elements) of the MainDetails and FurtherMainDetails parts.</summary>
        internal static Dictionary<string, string> MainDetails(XmlElement entity)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (XmlNode part in entity.SelectNodes("MainDetails|FurtherMainDetails"))
                foreach (XmlNode node in part.SelectNodes("descendant-or-self::*"))
                {
                    foreach (XmlAttribute a in node.Attributes) values[a.Name] = a.Value;
                    if (node != part && node.ChildNodes.Count == 1 && node.FirstChild is XmlText)
                        values[node.Name] = node.InnerText;
                }
            return values;
        }

        private static string Value(Dictionary<string, string> values, string key) =>
            values.TryGetValue(key, out var v) && v != "" ? v : null;

        private static object IdOrNull(Dictionary<string, string> values, string key) =>
            int.TryParse(Value(values, key), out var id) && id > 0 ? id : (object)DBNull.Value;

        private static bool Flag(Dictionary<string, string> values, string key)
        {
            var v = Value(values, key);
            return v == "1" || string.Equals(v, "true", StringComparison.OrdinalIgnoreCase);
        }

        private static object DateOrNull(string value) =>
            DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : (object)null;
    }
}
