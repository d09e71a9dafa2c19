// Stand-in for the Central web services (see README): the facades the program calls, running in-process on a stored data set.
// This file holds the look-ups the facades share; each facade (Core, Client, Employee, Maintenance, Find) has its own file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

namespace MYOB.Central.WS
{
    internal static class Db
    {
        public static DataTable T(string name) => DataStore.Table(name);

        public static DataRow Get(string table, object id) => id == null || id == DBNull.Value ? null : T(table).Rows.Find(id);

        public static IEnumerable<DataRow> Where(string table, Func<DataRow, bool> test) =>
            T(table).Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && test(r));

        public static int Int(object v) => v == null || v == DBNull.Value ? 0 : Convert.ToInt32(v);

        public static string Str(object v) => v == null || v == DBNull.Value ? "" : v.ToString();

        /// <summary>A look-up column (CompanyName, OfficeName ...) of a row given by id, or DBNull.</summary>
        public static object Name(string table, object id, string column)
        {
            var row = Get(table, id);
            return row == null ? DBNull.Value : row[column];
        }

        /// <summary>The display name of a contact: an organisation's name, else "First Last".</summary>
        public static string ContactName(DataRow contact)
        {
            if (contact == null) return "";
            if (contact["IsOrganisation"] is bool org && org) return Str(contact["LastName"]);
            return (Str(contact["FirstName"]) + " " + Str(contact["LastName"])).Trim();
        }

        public static string ContactName(int contactId) => ContactName(Get("Contacts", contactId));

        public static string EmployeeName(object employeeId)
        {
            var e = Get("Employees", employeeId);
            return e == null ? "" : (Str(e["FirstName"]) + " " + Str(e["LastName"])).Trim();
        }

        /// <summary>The client or supplier row of a contact, if any.</summary>
        public static DataRow ClientOfContact(int contactId) => Where("Clients", r => Int(r["ContactId"]) == contactId).FirstOrDefault();

        /// <summary>The contact's phone number or e-mail of the given kind (PrimaryTel, PrimaryFax, PrimaryMobile, PrimaryEmail).</summary>
        public static string Phone(int contactId, string primaryKind)
        {
            var types = Where("PhoneNumTypes", t => Int(t[primaryKind]) == 1).Select(t => Int(t["PhoneNumTypeId"])).ToList();
            return Where("PhoneNumbers", p => Int(p["ContactId"]) == contactId && types.Contains(Int(p["PhoneNumTypeId"])))
                .Select(p => Str(p["PhoneNumber"])).FirstOrDefault() ?? "";
        }

        public static string PhoneOfType(int contactId, string typeDesc)
        {
            var type = Where("PhoneNumTypes", t => string.Equals(Str(t["PhoneNumDesc"]), typeDesc, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if (type == null) return "";
            return Where("PhoneNumbers", p => Int(p["ContactId"]) == contactId && Int(p["PhoneNumTypeId"]) == Int(type["PhoneNumTypeId"]))
                .Select(p => Str(p["PhoneNumber"])).FirstOrDefault() ?? "";
        }

        /// <summary>The contact's main address: the primary address type if present, else the first one.</summary>
        public static DataRow MainAddress(int contactId)
        {
            var primary = Where("AddressTypes", t => t["PrimaryAddressType"] is bool b && b).Select(t => Int(t["AddressTypeId"])).ToList();
            var all = Where("Addresses", a => Int(a["ContactId"]) == contactId).ToList();
            return all.FirstOrDefault(a => primary.Contains(Int(a["AddressTypeId"]))) ?? all.FirstOrDefault();
        }

        /// <summary>The stored extra-field value with a system code (TFN, ABN ...) for an entity.</summary>
        public static string ExtraValue(int entityType, int entityId, string systemCode)
        {
            var field = Where("ExtraFields", f => Int(f["EntityType"]) == entityType && Str(f["ExtraFieldSystemTypeCode"]) == systemCode).FirstOrDefault();
            if (field == null) return "";
            return Where("ExtraValues", v => Int(v["ExtraFieldID"]) == Int(field["ExtraFieldID"]) && Int(v["EntityId"]) == entityId)
                .Select(v => Str(v["Value"])).FirstOrDefault() ?? "";
        }

        public static string Config(string key) =>
            Where("Configuration", r => string.Equals(Str(r["KeyName"]), key, StringComparison.OrdinalIgnoreCase))
                .Select(r => Str(r["KeyValue"])).FirstOrDefault();

        /// <summary>A new table with typed columns "Name" or "Name:type" (int, short, byte, bool, date, decimal).</summary>
        public static DataTable NewTable(string name, params string[] columns)
        {
            var table = new DataTable(name);
            foreach (var spec in columns)
            {
                var parts = spec.Split(':');
                var type = parts.Length < 2 ? typeof(string) : parts[1] switch
                {
                    "int" => typeof(int), "short" => typeof(short), "byte" => typeof(byte), "bool" => typeof(bool),
                    "date" => typeof(DateTime), "decimal" => typeof(decimal), _ => typeof(string),
                };
                table.Columns.Add(parts[0], type);
            }
            return table;
        }

        public static DataSet Set(params DataTable[] tables)
        {
            var ds = new DataSet("NewDataSet");
            foreach (var t in tables) ds.Tables.Add(t);
            ds.AcceptChanges();
            return ds;
        }

        /// <summary>A copy of a stored table (or an empty table when the data has none by that name), renamed.</summary>
        public static DataTable Copy(string storedName, string asName)
        {
            var source = DataStore.Data.Tables[storedName];
            var copy = source == null ? new DataTable() : source.Copy();
            copy.TableName = asName;
            return copy;
        }

        // The job data's assignments (table "Assignments", defined with the job tables), read by column name with fallbacks.
        public static IEnumerable<DataRow> AssignmentRows() =>
            DataStore.Data.Tables["Assignments"]?.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted) ?? Enumerable.Empty<DataRow>();

        public static DataRow Assignment(object id) => AssignmentRows().FirstOrDefault(a => Int(AId(a)) == Int(id));

        public static object Col(DataRow r, params string[] names)
        {
            foreach (var n in names) if (r.Table.Columns.Contains(n)) return r[n];
            return DBNull.Value;
        }

        public static object AId(DataRow a) => Col(a, "AssignmentId", "ID");
        public static object ACode(DataRow a) => Col(a, "CodeRight", "Code", "AssignmentCode");
        public static object AName(DataRow a) => Col(a, "NameRight", "Name", "AssignmentName");

        public static XmlDocument Xml(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc;
        }

        public static string Attr(XmlNode node, string name) => node?.Attributes?[name]?.Value;

        public static int AttrInt(XmlNode node, string name) => int.TryParse(Attr(node, name), out var v) ? v : 0;
    }
}
