// Stand-in for the AF client find data service: searches the Central data (see MYOB.Central.WS.Searches) and returns
// ClientFindInfo records.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MYOB.AF.DataObjects.Client;
using MYOB.Central.WS;

namespace MYOB.AF.BusinessLogic.Client
{
    public static class ClientFindBlo
    {
        public static List<ClientFindInfo> ClientSearchEmptyResults() => new List<ClientFindInfo>();

        /// <summary>An object of the record's shape, for an empty grid.</summary>
        public static object GetSearchSchema() => new ClientFindInfo();

        /// <summary>Clients by name or code ('%' first = any part), or by TFN/IRD/ABN when idType names one; inactive 0 leaves
        /// out closed clients; without getAllRows only the most recently used; team security hides clients the employee may
        /// not open.</summary>
        public static List<ClientFindInfo> ClientSearchResults(string text, int employeeId, int searchType, int inactive, string idType,
            bool getAllRows, bool teamSecurity) =>
            ToList(Searches.Clients(1, text, employeeId, inactive != 0, idType, getAllRows, teamSecurity));

        public static List<ClientFindInfo> SupplierSearchResults(string text, int employeeId, int searchType, int inactive, bool getAllRows) =>
            ToList(Searches.Clients(2, text, employeeId, inactive != 0, "", getAllRows, false));

        /// <summary>Contacts (with their client, if any); familyGroupId 0 means all families.</summary>
        public static List<ClientFindInfo> GetInactiveContactClients(string text, int employeeId, int searchType, int inactive, int familyGroupId,
            bool getAllRows, int vpmFlag) =>
            ToList(Searches.Contacts(text, inactive != 0, familyGroupId, getAllRows));

        /// <summary>When the practice database was installed.</summary>
        public static DateTime GetAfInstalledDate() => (DateTime)DataStore.Table("ServerInfo").Rows[0]["AfInstalledDate"];

        private static List<ClientFindInfo> ToList(DataTable table)
        {
            var properties = typeof(ClientFindInfo).GetProperties();
            return table.Rows.Cast<DataRow>().Select(row =>
            {
                var info = new ClientFindInfo();
                foreach (var p in properties)
                    if (table.Columns.Contains(p.Name) && row[p.Name] != DBNull.Value)
                    {
                        var type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                        p.SetValue(info, type == typeof(string) ? row[p.Name].ToString() : Convert.ChangeType(row[p.Name], type));
                    }
                return info;
            }).ToList();
        }
    }
}
