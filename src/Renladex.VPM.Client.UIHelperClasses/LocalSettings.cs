using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MYOB.AF.UI.Employee;
using Renladex.VPM.Client.UIHelperClasses.Plugins;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// The client's session and global state: who is signed in and where, what the database allows, the texts and
    /// images of the screens, and the plug-in registry.
    /// The sign-in facts (employee, user names, connection key, signed-in flag) live in the sign-in session that the
    /// login screen fills (<see cref="LoginSession"/>), so that what the login screen records is what the program reads.
    /// </summary>
    public class LocalSettings
    {
        /// <summary>Modules of the product, as the database numbers them.</summary>
        public enum Modules { CLM = 1 }

        // ---- sign-in ----
        public static int EmployeeID { get => LoginSession.EmployeeId; set => LoginSession.EmployeeId = value; }
        public static string UserName { get => LoginSession.UserName; set => LoginSession.UserName = value; }
        public static string UserDisplayName { get => LoginSession.DisplayName; set => LoginSession.DisplayName = value; }
        public static string ConnectionStringKey { get => LoginSession.ConnectionStringKey; set => LoginSession.ConnectionStringKey = value; }
        public static bool LoggedIn { get => LoginSession.LoggedIn; set => LoginSession.LoggedIn = value; }

        /// <summary>The signed-in employee's name (the display name, else the user name).</summary>
        public static string EmployeeName => string.IsNullOrEmpty(UserDisplayName) ? UserName : UserDisplayName;

        /// <summary>Connection string of <see cref="ConnectionStringKey"/>, for the business-logic services.</summary>
        public static string CurrentConnectionString => new MYOB.DAL.DAL(ConnectionStringKey).ConnectionString;

        public static bool SuperUser { get; set; }
        public static bool Connected { get; set; }
        public static string ServerName { get; set; } = string.Empty;
        public static string DatabaseName { get; set; } = string.Empty;
        public static string RemoteChannelName { get; set; }
        public static DateTime ServerDateAtLogon { get; set; }

        /// <summary>The framework's host: forms, navigation and services for plug-ins.</summary>
        public static Renladex.VPM.Client.ClientFrameWork.Host Host { get; set; }

        /// <summary>Context name handed to plug-in forms (configuration entry "CSSContext").</summary>
        public static string CSSContext { get; set; } = string.Empty;

        // ---- product and licences ----
        public static string ProductName { get; set; } = "VPM Practice Manager";
        public static bool IsAOMode { get; set; }
        public static bool IsVPMPresent { get; set; }
        public static bool IsJobManagerOn { get; set; }
        public static bool IsJMLicensed { get; set; }
        public static bool IsPMLicensed { get; set; }
        public static int MaxEmployees { get; set; }
        public static int AoNzClassicIntegration { get; set; }
        public static string AoNzClassicAOBinProfile { get; set; }
        public static string RegNumber { get; set; } = string.Empty;
        public static string RegName { get; set; } = string.Empty;

        /// <summary>True when the document-manager plug-in is installed (a class of it was found).</summary>
        public static bool IsDmAvailable()
        {
            return HomePageApplets["MYOB.CSSInterface.CSSDocuments"].Count > 0;
        }

        /// <summary>True when the document manager is installed and the licence service grants its licence (code "AFDM").</summary>
        public static bool IsDmLicensed()
        {
            return IsDmAvailable()
                && new MYOB.AF.Licensing.MYOBLicence().GetLicense("AFDM") == MYOB.AF.Licensing.MYOBLicence.LicenseStatus.Acquired;
        }

        // ---- configuration, lists, screen text ----

        /// <summary>The database's configuration: key name (any case) → value.</summary>
        public static Hashtable ConfigurationTable { get; set; } = new Hashtable(StringComparer.OrdinalIgnoreCase);

        /// <summary>The maintenance menu: MaintenanceId, ParentId, Description, Key, IsCore, SecurityTask.</summary>
        public static DataTable MaintenanceList { get; set; }

        /// <summary>Custom screen text: ResourceFile ("Forms"/"Errors"), CentralValue (shipped text), NewValue (the practice's text).</summary>
        public static DataTable ScreenText { get; set; } = NewScreenTextTable();

        /// <summary>A configuration value, or <paramref name="defaultValue"/> when the key is absent; <paramref name="reload"/> reads the configuration again first.</summary>
        public static string RetrieveConfigurationEntry(string key, string defaultValue, bool reload)
        {
            if (reload)
                LoadConfiguration();
            var table = ConfigurationTable;
            return table != null && table.ContainsKey(key) && table[key] != null ? Convert.ToString(table[key]) : defaultValue;
        }

        /// <summary>Reads the configuration from the database and sets the settings that come from it.</summary>
        internal static void LoadConfiguration()
        {
            var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in WebServices.Core.GetConfiguration(ConnectionStringKey).Tables[0].Rows)
                table[Convert.ToString(row["KeyName"])] = row["KeyValue"] == DBNull.Value ? null : Convert.ToString(row["KeyValue"]);
            ConfigurationTable = table;

            IsAOMode = IsYes(RetrieveConfigurationEntry("AOMode", "NO", false));
            IsVPMPresent = IsYes(RetrieveConfigurationEntry("VPMPresent", "NO", false));
            IsJobManagerOn = IsYes(RetrieveConfigurationEntry("JobManager", "NO", false));
            int.TryParse(RetrieveConfigurationEntry("MaxEmployees", "0", false), out var maxEmployees);
            MaxEmployees = maxEmployees;
            int.TryParse(RetrieveConfigurationEntry("AoNzClassicIntegration", "0", false), out var aoNz);
            AoNzClassicIntegration = aoNz;
            AoNzClassicAOBinProfile = RetrieveConfigurationEntry("AoNzClassicAOBinProfile", null, false);
            RegNumber = RetrieveConfigurationEntry("RegNumber", string.Empty, false);
            RegName = RetrieveConfigurationEntry("RegName", string.Empty, false);
            CSSContext = RetrieveConfigurationEntry("CSSContext", string.Empty, false);
        }

        internal static bool IsYes(string value)
        {
            switch ((value ?? string.Empty).Trim().ToUpperInvariant())
            {
                case "YES": case "Y": case "TRUE": case "1": case "ON": return true;
                default: return false;
            }
        }

        /// <summary>Caches the lists the screens share (the maintenance menu).</summary>
        public void GetLists()
        {
            MaintenanceList = WebServices.Core.GetMaintenanceList(ConnectionStringKey).Tables[0];
        }

        /// <summary>Caches the practice's custom screen text; <see cref="ResManager.GetString"/> then prefers it.</summary>
        public void GetScreenText()
        {
            var table = NewScreenTextTable();
            foreach (DataRow row in WebServices.Core.GetScreenText(ConnectionStringKey).Tables[0].Rows)
                table.Rows.Add(row["ResourceFile"], row["CentralValue"], row["NewValue"]);
            ScreenText = table;
        }

        private static DataTable NewScreenTextTable()
        {
            var table = new DataTable("ScreenText");
            table.Columns.Add("ResourceFile");
            table.Columns.Add("CentralValue");
            table.Columns.Add("NewValue");
            return table;
        }

        /// <summary>Waits for plug-in discovery and writes what was found to the trace.</summary>
        public void CheckPluginStatus()
        {
            HomePageApplets.BlockUntilSearchComplete();
            foreach (var line in HomePageApplets.Describe())
                WriteTraceItem("Plug-in " + line);
        }

        // ---- texts ----
        public static ResManager VPMRSForms { get; } = new ResManager("Forms", "VPMRSForms");
        public static ResManager VPMRSErrors { get; } = new ResManager("Errors", "VPMRSErrors");

        // ---- plug-ins ----

        /// <summary>Plug-in classes found in the program's folder, by the framework interface or base class they implement.</summary>
        public static HomePageApplets HomePageApplets { get; } = new HomePageApplets();

        /// <summary>Hands the host's context to a plug-in form that has a settable string Context property.</summary>
        public static void ICSSPlugInSetContext(Form form)
        {
            var property = form?.GetType().GetProperty("Context", BindingFlags.Public | BindingFlags.Instance);
            if (property != null && property.CanWrite && property.PropertyType == typeof(string))
                property.SetValue(form, CSSContext, null);
        }

        // ---- images ----

        /// <summary>Number of images in <see cref="ImageList"/> (the screens index up to 138).</summary>
        private const int ImageCount = 139;

        private static ImageList _imageList;

        /// <summary>The shared 16×16 icons, by index (33 = export to Excel, 36 = has output); built on first use if
        /// <see cref="CreateImageList"/> has not run.</summary>
        public static ImageList ImageList
        {
            get
            {
                if (_imageList == null)
                    CreateImageList();
                return _imageList;
            }
        }

        /// <summary>Builds <see cref="ImageList"/>. No artwork ships with the program, so each slot is a blank placeholder,
        /// except the icons drawn here.</summary>
        public static void CreateImageList()
        {
            var list = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
            for (var i = 0; i < ImageCount; i++)
            {
                var image = new Bitmap(16, 16);
                using (var g = Graphics.FromImage(image))
                {
                    switch (i)
                    {
                        case 33: // export to Excel: a green sheet with an X
                            g.FillRectangle(Brushes.SeaGreen, 1, 1, 14, 14);
                            g.DrawLine(Pens.White, 4, 4, 11, 11);
                            g.DrawLine(Pens.White, 11, 4, 4, 11);
                            break;
                        case 36: // has output: a page with lines
                            g.FillRectangle(Brushes.White, 3, 1, 10, 14);
                            g.DrawRectangle(Pens.Gray, 3, 1, 10, 14);
                            for (var y = 4; y < 14; y += 3)
                                g.DrawLine(Pens.SteelBlue, 5, y, 11, y);
                            break;
                    }
                }
                list.Images.Add(image);
            }
            _imageList = list;
        }

        /// <summary>An image embedded in the program under <paramref name="resourceName"/>, or a blank placeholder when it does not ship.</summary>
        public static Image GetImageResource(string resourceName)
        {
            using (var stream = typeof(LocalSettings).Assembly.GetManifestResourceStream(resourceName))
                return stream != null ? new Bitmap(Image.FromStream(stream)) : new Bitmap(46, 46);
        }

        /// <summary>The position of a toolbar button the employee has placed, or <paramref name="defaultPosition"/>.</summary>
        public static double GetToolbarPosition(string label, double defaultPosition)
        {
            var value = EmployeeSettings.GetSetting("ToolbarPosition." + label);
            return double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var position)
                ? position
                : defaultPosition;
        }

        // ---- trace ----
        public static void WriteTraceItem(string text)
        {
            Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " VPM: " + text);
        }
    }
}
