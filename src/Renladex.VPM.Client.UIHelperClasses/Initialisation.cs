using System;
using System.Data;
using System.IO;
using Microsoft.Win32;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// Start-up after sign-in, and the sign-in settings kept for the next start: the user-settings data set
    /// (table "Database": the connection last used; table "Login": who signed in to it), held in isolated storage.
    /// </summary>
    public class Initialisation
    {
        internal const string DatabaseTable = "Database";
        internal const string LoginTable = "Login";

        /// <summary>Loads the database's settings into <see cref="LocalSettings"/> and starts plug-in discovery.</summary>
        public void LoadLocalSettings()
        {
            LocalSettings.HomePageApplets.BeginSearch();
            LocalSettings.LoadConfiguration();
            LocalSettings.WriteTraceItem("Local settings loaded");
        }

        /// <summary>The saved user settings; <paramref name="connectionStringId"/> receives the connection last used (0 = none).</summary>
        public DataSet RetrieveIsolatedStorage(ref short connectionStringId)
        {
            var settings = new IsolatedStorage().ReadIsolatedStorage();
            var database = settings.Tables[DatabaseTable];
            connectionStringId = database.Rows.Count > 0 && database.Rows[0]["ConnectionStringID"] != DBNull.Value
                ? Convert.ToInt16(database.Rows[0]["ConnectionStringID"])
                : (short)0;
            return settings;
        }

        /// <summary>Records the connection used.</summary>
        public void UpdateUserSettingsDatabaseTable(ref DataSet settings, string connectionStringKey)
        {
            var table = settings.Tables[DatabaseTable];
            if (table.Rows.Count == 0)
                table.Rows.Add(table.NewRow());
            var row = table.Rows[0];
            row["ConnectionStringID"] = short.TryParse(connectionStringKey, out var id) ? id : (short)0;
            row["LastUsed"] = DateTime.Now;
        }

        /// <summary>Records who signed in to the connection last used, and how (0 = with Windows domain credentials).</summary>
        public void UpdateUserSettingsLoginTable(ref DataSet settings, int employeeId, string userName, int loginMode)
        {
            var connection = settings.Tables[DatabaseTable].Rows.Count > 0 ? settings.Tables[DatabaseTable].Rows[0]["ConnectionStringID"] : DBNull.Value;
            var table = settings.Tables[LoginTable];
            DataRow row = null;
            foreach (DataRow r in table.Rows)
                if (Equals(r["ConnectionStringID"], connection))
                    row = r;
            if (row == null)
            {
                row = table.NewRow();
                table.Rows.Add(row);
            }
            row["ConnectionStringID"] = connection;
            row["EmployeeID"] = employeeId;
            row["UserName"] = userName;
            row["LoginMode"] = loginMode;
        }

        /// <summary>Saves the last sign-in under HKCU\Software\VB and VBA Program Settings\VPM\Logon.</summary>
        public void SaveLoginSettingsInRegistry(string userName, string connectionStringKey, int employeeId)
        {
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey(@"Software\VB and VBA Program Settings\VPM\Logon"))
                {
                    key.SetValue("UserName", userName ?? string.Empty);
                    key.SetValue("ConnectionStringKey", connectionStringKey ?? string.Empty);
                    key.SetValue("EmployeeID", employeeId.ToString());
                }
            }
            catch (Exception ex)
            {
                LocalSettings.WriteTraceItem("Could not save the login settings in the registry: " + ex.Message);
            }
        }

        internal static DataSet NewUserSettings()
        {
            var settings = new DataSet("UserSettings");
            var database = settings.Tables.Add(DatabaseTable);
            database.Columns.Add("ConnectionStringID", typeof(short));
            database.Columns.Add("LastUsed", typeof(DateTime));
            var login = settings.Tables.Add(LoginTable);
            login.Columns.Add("ConnectionStringID", typeof(short));
            login.Columns.Add("EmployeeID", typeof(int));
            login.Columns.Add("UserName", typeof(string));
            login.Columns.Add("LoginMode", typeof(int));
            return settings;
        }
    }

    /// <summary>The user-settings data set in the user's isolated storage (file UserSettings.xml).</summary>
    public class IsolatedStorage
    {
        private const string FileName = "UserSettings.xml";

        public void WriteIsolatedStorage(DataSet settings)
        {
            try
            {
                using (var store = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly())
                using (var stream = new System.IO.IsolatedStorage.IsolatedStorageFileStream(FileName, FileMode.Create, FileAccess.Write, store))
                    settings.WriteXml(stream, XmlWriteMode.IgnoreSchema);
            }
            catch (Exception ex)
            {
                LocalSettings.WriteTraceItem("Could not save the user settings: " + ex.Message);
            }
        }

        /// <summary>The saved settings, or empty ones when none are saved or they cannot be read.</summary>
        internal DataSet ReadIsolatedStorage()
        {
            var settings = Initialisation.NewUserSettings();
            try
            {
                using (var store = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly())
                {
                    if (store.GetFileNames(FileName).Length == 0)
                        return settings;
                    using (var stream = new System.IO.IsolatedStorage.IsolatedStorageFileStream(FileName, FileMode.Open, FileAccess.Read, store))
                        settings.ReadXml(stream, XmlReadMode.IgnoreSchema);
                }
            }
            catch (Exception ex)
            {
                LocalSettings.WriteTraceItem("Could not read the user settings: " + ex.Message);
                settings = Initialisation.NewUserSettings();
            }
            return settings;
        }
    }
}
