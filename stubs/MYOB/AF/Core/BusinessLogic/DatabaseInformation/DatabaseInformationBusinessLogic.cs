// Stand-in for the AF database-information data service: the combined database's version, from the Central data.
using MYOB.Central.WS;

namespace MYOB.AF.Core.BusinessLogic.DatabaseInformation
{
    public class DatabaseInformationBusinessLogic
    {
        public DatabaseInformationBusinessLogic(string connectionString) { }

        public bool IsCombinedDatabaseInstalled() => GetCombinedDatabaseVersion() != "";

        /// <summary>"a.b.c.d", or "" when no combined database is recorded.</summary>
        public string GetCombinedDatabaseVersion() => DataStore.Table("ServerInfo").Rows[0]["CombinedDatabaseVersion"] as string ?? "";
    }
}
