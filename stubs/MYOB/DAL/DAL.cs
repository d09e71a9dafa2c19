// Stand-in for MYOB.DAL: turns a connection-string key into a connection string. Keys are looked up in app.config's
// <connectionStrings> by name; a key with no entry gives a string naming the key as the catalogue.
using System.Configuration;
using System.Data.SqlClient;

namespace MYOB.DAL
{
    public class DAL
    {
        public DAL(string connectionKey)
        {
            ConnectionKey = connectionKey;
            ConnectionString = Resolve(connectionKey);
        }

        public string ConnectionKey { get; private set; }
        public string ConnectionString { get; private set; }

        internal static string Resolve(string key)
        {
            ConnectionStringSettingsCollection settings;
            try { settings = ConfigurationManager.ConnectionStrings; }
            catch (ConfigurationErrorsException) { settings = null; }
            if (settings != null && !string.IsNullOrEmpty(key))
            {
                ConnectionStringSettings byName = settings[key];
                if (byName != null) return byName.ConnectionString;
            }
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = "(local)",
                InitialCatalog = string.IsNullOrEmpty(key) ? "Central" : key,
                IntegratedSecurity = true
            };
            return builder.ConnectionString;
        }
    }
}

namespace MYOB.DAL.DALHelper
{
    /// <summary>The login (central) database: the "Login" connection string of app.config.</summary>
    public static class LoginDAL
    {
        public const string ConnectionKey = "Login";

        public static string ConnectionString { get { return MYOB.DAL.DAL.Resolve(ConnectionKey); } }
    }
}
