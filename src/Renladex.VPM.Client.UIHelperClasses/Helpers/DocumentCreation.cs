using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// Document creation for one contact (and optionally one assignment): derived names (salutation, mailing name,
    /// initials), the documents folder, and grid export.
    /// </summary>
    public partial class DocumentCreation
    {
        /// <summary>What GenerateMailingResult derives. parseOptionFormal and eSalutation both give the salutation.</summary>
        public enum eParseOptions
        {
            eSalutation = 0,
            parseOptionFormal = eSalutation,
            eMailingName = 1,
            eInitials = 2
        }

        public string ContactFullName { get; set; } = "";
        public string ContactMiddleName { get; set; } = "";
        public string ContactName { get; set; } = "";
        public string ContactPrefix { get; set; } = "";
        public string ContactSuffix { get; set; } = "";
        public string ClientFirstName { get; set; } = "";
        public string ClientSalutation { get; set; } = "";
        public string AssignmentCode { get; set; } = "";
        public string AssignmentDescription { get; set; } = "";
        public string AssignmentName { get; set; } = "";
        public string CreatedByUserName { get; set; } = "";
        public string TemplateName { get; set; } = "";
        // These take raw cell values from the callers' rows.
        public object PartnerUserName { get; set; } = "";
        public object ClientCode { get; set; } = "";
        public object ClientDepartment { get; set; } = "";
        public object ClientLastName { get; set; } = "";
        public object ClientOffice { get; set; } = "";
        public object AssignmentDepartment { get; set; } = "";
        public object AssignmentOffice { get; set; } = "";

        /// <summary>Whether GetDocumentPath ends with the document's file name (TemplateName) or stops at the folder.</summary>
        public bool IncludeFileName { get; set; } = true;

        /// <summary>
        /// Salutation ("Dear Mr Smith" formal, "Dear John" informal), mailing name ("Mr J Smith" formal, "Mr John Smith"
        /// informal) or initials ("JS"). An organisation is greeted "Dear Sir/Madam", is mailed under its name and has no initials.
        /// </summary>
        public string GenerateMailingResult(eParseOptions option, bool formal, bool isOrganisation)
        {
            string first = Text(ClientFirstName), middle = Text(ContactMiddleName), last = Text(ClientLastName);
            string prefix = Text(ContactPrefix), suffix = Text(ContactSuffix);
            switch (option)
            {
                case eParseOptions.eSalutation:
                    if (isOrganisation) return "Dear Sir/Madam";
                    if (!formal && first.Length > 0) return "Dear " + first;
                    return "Dear " + Join(prefix.Length > 0 ? prefix : first, last);
                case eParseOptions.eMailingName:
                    if (isOrganisation) return Text(ContactFullName).Length > 0 ? Text(ContactFullName) : last;
                    string given = formal ? InitialsOf(first, middle) : Join(first, middle);
                    return Join(prefix, given, last, suffix);
                default:
                    return isOrganisation ? "" : InitialsOf(first, middle, last).Replace(" ", "");
            }
        }

        /// <summary>The documents folder for this contact (and assignment): [start-up path/]type/client-or-contact[/assignment][/file].</summary>
        public string GetDocumentPath(DocumentType type, bool includeStartupPath)
        {
            return GetDocumentPath(type.ToString(), includeStartupPath);
        }

        public string GetDocumentPath(string typeOfDocument, bool includeStartupPath)
        {
            var parts = new List<string>();
            if (includeStartupPath) parts.Add(StartupPath());
            parts.Add(SafeName(typeOfDocument));
            string owner = Text(ClientCode).Length > 0 ? Text(ClientCode) : Text(ContactFullName);
            if (owner.Length > 0) parts.Add(SafeName(owner));
            if (Text(AssignmentCode).Length > 0) parts.Add(SafeName(Text(AssignmentCode)));
            if (IncludeFileName && Text(TemplateName).Length > 0) parts.Add(SafeName(Path.GetFileName(TemplateName)));
            return Path.Combine(parts.Where(p => p.Length > 0).ToArray());
        }

        /// <summary>The configured documents start-up folder (configuration "DocumentCreationStartUpPath"), else My Documents.</summary>
        internal static string StartupPath()
        {
            string path = UIHelperClass.NZ(LocalSettings.ConfigurationTable["DocumentCreationStartUpPath"], "").ToString();
            return path.Length > 0 ? path : Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }

        /// <summary>
        /// Exports the visible columns and rows of the grid to a spreadsheet file (CSV, which any spreadsheet program
        /// opens), after the given header lines, then opens it with the desktop's program for CSV files.
        /// </summary>
        public static void ExportToExcel(GridEX grid, string title, string[] headerLines)
        {
            DataView rows = RowsOf(grid);
            var columns = grid.RootTable.Columns.Cast<GridEXColumn>()
                              .Where(c => c.Visible && !string.IsNullOrEmpty(c.DataMember) && rows != null && rows.Table.Columns.Contains(c.DataMember))
                              .OrderBy(c => c.Position).ToList();
            var csv = new StringBuilder();
            if (!string.IsNullOrEmpty(title)) csv.AppendLine(Csv(title));
            foreach (string line in headerLines ?? new string[0])
                if (!string.IsNullOrEmpty(line)) csv.AppendLine(Csv(line));
            csv.AppendLine(string.Join(",", columns.Select(c => Csv(string.IsNullOrEmpty(c.Caption) ? c.Key : c.Caption))));
            if (rows != null)
                foreach (DataRowView row in rows)
                    csv.AppendLine(string.Join(",", columns.Select(c => Csv(FormatCell(row[c.DataMember])))));

            string file = Path.Combine(Path.GetTempPath(), SafeName(string.IsNullOrEmpty(title) ? "Export" : title) + "_" +
                                       DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv");
            File.WriteAllText(file, csv.ToString(), new UTF8Encoding(true));
            OpenWithDesktop(file);
        }

        /// <summary>Opens a file or URL with the program the desktop associates with it.</summary>
        internal static void OpenWithDesktop(string fileOrUrl)
        {
            try
            {
                bool unix = Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;
                if (unix) Process.Start(new ProcessStartInfo("xdg-open", "\"" + fileOrUrl + "\"") { UseShellExecute = false });
                else Process.Start(fileOrUrl);
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(LocalSettings.VPMRSErrors.GetString("DocumentCreation.OpenFile.Failed.Message"), fileOrUrl),
                                LocalSettings.VPMRSErrors.GetString("DocumentCreation.OpenFile.Failed.Caption"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private static DataView RowsOf(GridEX grid)
        {
            object source = grid.DataSource;
            if (source is DataView view) return view;
            if (source is DataTable table) return table.DefaultView;
            if (source is DataSet set && set.Tables.Count > 0)
                return (string.IsNullOrEmpty(grid.DataMember) || !set.Tables.Contains(grid.DataMember) ? set.Tables[0] : set.Tables[grid.DataMember]).DefaultView;
            return null;
        }

        private static string FormatCell(object value)
        {
            if (value == null || value is DBNull) return "";
            if (value is DateTime d) return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd") : d.ToString("yyyy-MM-dd HH:mm");
            return Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
        }

        private static string Csv(string value)
        {
            value = value ?? "";
            return value.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value;
        }

        private static string SafeName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            return name.Trim();
        }

        private static string Text(object value) => UIHelperClass.NZ(value, "").ToString().Trim();

        private static string Join(params string[] parts) => string.Join(" ", parts.Where(p => !string.IsNullOrEmpty(p)));

        private static string InitialsOf(params string[] names) =>
            Join(names.Where(n => n.Length > 0).Select(n => char.ToUpper(n[0]).ToString()).ToArray());
    }
}
