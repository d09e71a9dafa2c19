// Stand-in for MYOB.CSS.CssContext.Find: looks entities up by name through the Central Find service (needs the WS stand-in).
using System;
using System.Collections.Generic;
using System.Data;
using MYOB.Central.Common.Enums;
using MYOB.CSSInterface;

namespace MYOB.CSS
{
    public partial class CssContext
    {
        /// <summary>
        /// The entities of a kind whose name or code matches the text (a leading '%' matches any part). With exactMatchFirst,
        /// an entry whose name or code equals the text comes first. filter, when given, keeps only ids listed in its first column.
        /// </summary>
        public CSSFindResult[] Find(EntityType entityType, bool exactMatchFirst, DataTable filter, string text)
        {
            var results = new List<CSSFindResult>();
            DataSet found = MYOB.Central.WS.WebServices.Find.Search(Context, ToFindType(entityType), text ?? string.Empty);
            if (found == null || found.Tables.Count == 0) return results.ToArray();

            DataTable table = found.Tables[0];
            string idColumn = table.Columns.Contains("ID") ? "ID" : table.Columns[0].ColumnName;
            var allowed = filter == null || filter.Columns.Count == 0 ? null : new HashSet<string>();
            if (allowed != null) foreach (DataRow row in filter.Rows) allowed.Add(Convert.ToString(row[0]));

            foreach (DataRow row in table.Rows)
            {
                if (row[idColumn] == DBNull.Value) continue;
                if (allowed != null && !allowed.Contains(Convert.ToString(row[idColumn]))) continue;
                string name = table.Columns.Contains("Name") ? Convert.ToString(row["Name"]) : string.Empty;
                string code = table.Columns.Contains("Code") ? Convert.ToString(row["Code"]) : string.Empty;
                var result = new CSSFindResult { Id = Convert.ToInt32(row[idColumn]) };
                bool exact = string.Equals(name, text, StringComparison.OrdinalIgnoreCase) || string.Equals(code, text, StringComparison.OrdinalIgnoreCase);
                if (exactMatchFirst && exact) results.Insert(0, result); else results.Add(result);
            }
            return results.ToArray();
        }

        private static eFindType ToFindType(EntityType entityType)
        {
            switch (entityType)
            {
                case EntityType.Client: return eFindType.Clients;
                case EntityType.Employee: return eFindType.Employees;
                case EntityType.Job: return eFindType.Assignments;
                case EntityType.cliEntityContact: return eFindType.Contacts;
                case EntityType.Reports: return eFindType.Reports;
                default: return eFindType.Clients;
            }
        }
    }
}
