using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Janus.Windows.GridEX;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.ClientFrameWork;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>Shared helpers of the program's forms: null handling, per-employee UI persistence, pickers and launching.</summary>
    public static class UIHelperClass
    {
        private const string GroupExpandedKeyPrefix = "SideBarGroupExpanded.";

        #region Null handling

        /// <summary>The value, or ifNull when it is null or DBNull.</summary>
        public static object NZ(object value, object ifNull)
        {
            return value == null || value is DBNull ? ifNull : value;
        }

        /// <summary>The value, or an empty string when it is null or DBNull.</summary>
        public static object DeNull(object value)
        {
            return NZ(value, "");
        }

        /// <summary>The date, or the blank date (1 Jan 1900) when it is null, DBNull or not a date.</summary>
        public static DateTime DeNullToDate(object value)
        {
            var blank = new DateTime(1900, 1, 1);
            if (value == null || value is DBNull) return blank;
            if (value is DateTime d) return d;
            return DateTime.TryParse(value.ToString(), out d) ? d : blank;
        }

        #endregion

        #region Grid layouts and side-bar groups, saved per employee

        /// <summary>Applies the layout saved under key for the current employee, if there is one.</summary>
        public static void RestoreGridLayout(string key, GridEX grid, bool applyStandardFormatting = false)
        {
            string xml = EmployeeCache.EmployeeCacheRead(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, key);
            if (!string.IsNullOrEmpty(xml)) RestoreGridLayout(grid, xml);
        }

        /// <summary>Applies a layout (column widths, visibility and order) produced by SaveGridLayout(GridEX).</summary>
        public static void RestoreGridLayout(GridEX grid, string layoutXml)
        {
            if (grid == null || string.IsNullOrEmpty(layoutXml)) return;
            XElement layout;
            try { layout = XElement.Parse(layoutXml); }
            catch (System.Xml.XmlException) { return; }   // a layout of another format: keep the designed one
            foreach (var saved in layout.Elements("Column"))
            {
                GridEXColumn column = grid.RootTable.Columns[(string)saved.Attribute("Key")];
                if (column == null) continue;
                column.Width = (int?)saved.Attribute("Width") ?? column.Width;
                column.Visible = (bool?)saved.Attribute("Visible") ?? column.Visible;
                column.Position = (int?)saved.Attribute("Position") ?? column.Position;
            }
        }

        /// <summary>Saves the grid's layout under key for the current employee.</summary>
        public static void SaveGridLayout(string key, GridEX grid)
        {
            EmployeeCache.EmployeeCacheWrite(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID, key, SaveGridLayout(grid));
        }

        /// <summary>The grid's layout as XML: one Column element (Key, Width, Visible, Position) per column.</summary>
        public static string SaveGridLayout(GridEX grid)
        {
            var layout = new XElement("Layout");
            foreach (GridEXColumn column in grid.RootTable.Columns)
            {
                layout.Add(new XElement("Column",
                    new XAttribute("Key", column.Key ?? ""),
                    new XAttribute("Width", column.Width),
                    new XAttribute("Visible", column.Visible),
                    new XAttribute("Position", column.Position)));
            }
            return layout.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>Remembers whether a side-bar group is expanded.</summary>
        public static void SaveGroupExpand(string groupKey, bool expanded)
        {
            EmployeeCache.EmployeeCacheWrite(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID,
                                             GroupExpandedKeyPrefix + groupKey, expanded ? "1" : "0");
        }

        /// <summary>Whether a side-bar group was left expanded (groups start expanded).</summary>
        public static bool RestoreIsGroupExpanded(string groupKey)
        {
            return EmployeeCache.EmployeeCacheRead(LocalSettings.ConnectionStringKey, LocalSettings.EmployeeID,
                                                   GroupExpandedKeyPrefix + groupKey) != "0";
        }

        #endregion

        #region Pickers

        /// <summary>Opens the find screen as a modal picker and returns its result (Id -1 when cancelled).</summary>
        public static PropertyBag GetResultFromFindDialog(MYOB.Central.Common.Enums.eFindType findType, string searchString,
                                                          bool showClosedCheckbox, bool showCheckedColumn)
        {
            var find = new Find(findType)
            {
                SearchString = searchString ?? "",
                ShowClosedCheckboxVisibility = showClosedCheckbox,
                ShowCheckedColumn = showCheckedColumn
            };
            return LocalSettings.Host.RegisterModalForm(find);
        }

        /// <summary>Lets the user pick entities of a core type (clients, contacts, employees, jobs); null for types with no picker.</summary>
        public static PropertyBag GetResultFromCoreDialog(EntityType entityType, object searchString)
        {
            MYOB.Central.Common.Enums.eFindType findType;
            switch (entityType)
            {
                case EntityType.Client: findType = MYOB.Central.Common.Enums.eFindType.Clients; break;
                case EntityType.cliEntityContact: findType = MYOB.Central.Common.Enums.eFindType.Contact; break;
                case EntityType.Employee: findType = MYOB.Central.Common.Enums.eFindType.Employees; break;
                case EntityType.Job: findType = MYOB.Central.Common.Enums.eFindType.Assignment; break;
                default: return null;
            }
            return GetResultFromFindDialog(findType, NZ(searchString, "").ToString(), true, true);
        }

        #endregion

        #region Data

        /// <summary>One table with a column per public property of T and a row per item.</summary>
        public static DataSet GetDataSetFromList<T>(ref List<T> items)
        {
            DataSet ds = GetDataSetSchema(typeof(T));
            PropertyInfo[] properties = ReadableProperties(typeof(T));
            DataTable table = ds.Tables[0];
            foreach (T item in items ?? new List<T>())
            {
                DataRow row = table.NewRow();
                foreach (PropertyInfo p in properties) row[p.Name] = p.GetValue(item, null) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return ds;
        }

        /// <summary>An empty table of the schema's shape: a DataTable/DataSet is cloned, otherwise the public properties of the type (or of the object's type) become columns.</summary>
        public static DataSet GetDataSetSchema(object schema)
        {
            if (schema is DataSet set) return set.Clone();
            var ds = new DataSet();
            if (schema is DataTable dt)
            {
                ds.Tables.Add(dt.Clone());
                return ds;
            }
            Type type = schema as Type ?? schema?.GetType() ?? typeof(object);
            if (type.IsGenericType && typeof(System.Collections.IEnumerable).IsAssignableFrom(type))
                type = type.GetGenericArguments()[0];
            var table = new DataTable(type.Name);
            foreach (PropertyInfo p in ReadableProperties(type))
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            ds.Tables.Add(table);
            return ds;
        }

        private static PropertyInfo[] ReadableProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                       .Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
        }

        /// <summary>Maps a system extra-field code (TFN, ABN, ACN, IRD, DOB, BALMTH, DOCREF1/2) to its field.</summary>
        public static SystemExtraField GetSystemExtraField(string code)
        {
            switch ((code ?? "").Trim().ToUpperInvariant())
            {
                case "TFN": return SystemExtraField.TFN;
                case "ABN": return SystemExtraField.ABN;
                case "ACN": return SystemExtraField.ACN;
                case "IRD": return SystemExtraField.IRD;
                case "DOB": return SystemExtraField.DateOfBirth;
                case "BALMTH": return SystemExtraField.BalanceMonth;
                case "DOCREF1": return SystemExtraField.DocReference1;
                case "DOCREF2": return SystemExtraField.DocReference2;
                default: return SystemExtraField.None;
            }
        }

        #endregion

        #region Launching other programs

        /// <summary>Starts a MYOB application configured under its program-location key, passing the client code.</summary>
        public static void LaunchApp(string appName, string clientCode, modEnums.MYOBApp app)
        {
            LaunchConfiguredProgram(appName, ProgramLocationKey(app), clientCode);
        }

        /// <summary>Starts a configured application (configuration key "&lt;appName&gt;ProgLoc"), passing the client code.</summary>
        public static void LaunchApp(string appName, string clientCode)
        {
            LaunchConfiguredProgram(appName, appName + "ProgLoc", clientCode);
        }

        /// <summary>
        /// Starts a third-party application from its command line. The algorithm says how the client is handed over:
        /// "%ClientId%" in it is replaced by the client id, otherwise the id is appended; empty = no client.
        /// </summary>
        public static void LaunchThirdParty(string commandLine, string algorithm, int clientId)
        {
            string args = "";
            if (!string.IsNullOrWhiteSpace(algorithm))
            {
                args = algorithm.IndexOf("%ClientId%", StringComparison.OrdinalIgnoreCase) >= 0
                    ? ReplaceIgnoreCase(algorithm, "%ClientId%", clientId.ToString())
                    : algorithm.Trim() + " " + clientId;
            }
            StartProgram(commandLine, args, commandLine);
        }

        /// <summary>Downloads the NZ AO BIN profile. The profile service is online and not available here, so the user is told.</summary>
        public static void UpdateNzAoBinProfile()
        {
            MessageBox.Show(LocalSettings.VPMRSErrors.GetString("NzAoBinProfile.NotAvailable.Message"),
                            LocalSettings.VPMRSErrors.GetString("NzAoBinProfile.NotAvailable.Caption"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static string ProgramLocationKey(modEnums.MYOBApp app)
        {
            switch (app)
            {
                case modEnums.MYOBApp.VAP: return "VAPProgLoc";
                case modEnums.MYOBApp.TrustAccounting: return "TAProgLoc";
                case modEnums.MYOBApp.PerTax: return "PerTaxProgLoc";
                case modEnums.MYOBApp.Taxpack: return "TaxpackProgLoc";
                case modEnums.MYOBApp.Compad: return "CompadProgLoc";
                case modEnums.MYOBApp.CorTAX: return "CorTAXProgLoc";
                case modEnums.MYOBApp.SecTAX: return "SecTAXProgLoc";
                default: return app + "ProgLoc";
            }
        }

        private static void LaunchConfiguredProgram(string appName, string configurationKey, string clientCode)
        {
            string program = NZ(LocalSettings.ConfigurationTable[configurationKey], "").ToString();
            StartProgram(program, string.IsNullOrEmpty(clientCode) ? "" : "\"" + clientCode + "\"", appName);
        }

        private static void StartProgram(string program, string arguments, string displayName)
        {
            if (string.IsNullOrWhiteSpace(program) || !File.Exists(program.Trim('"')))
            {
                MessageBox.Show(string.Format(LocalSettings.VPMRSErrors.GetString("LaunchApp.NotFound.Message"), displayName, program),
                                LocalSettings.VPMRSErrors.GetString("LaunchApp.NotFound.Caption"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                Process.Start(new ProcessStartInfo(program.Trim('"'), arguments) { UseShellExecute = false });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LocalSettings.VPMRSErrors.GetString("LaunchApp.NotFound.Caption"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private static string ReplaceIgnoreCase(string text, string token, string value)
        {
            int i;
            while ((i = text.IndexOf(token, StringComparison.OrdinalIgnoreCase)) >= 0)
                text = text.Substring(0, i) + value + text.Substring(i + token.Length);
            return text;
        }

        #endregion
    }
}
