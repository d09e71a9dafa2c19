using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// Mail merge through Word (late-bound "Word.Application"): the merge rows are written as a CSV data source, Word
    /// merges them into the template and saves or shows the result.
    /// </summary>
    public partial class DocumentCreation
    {
        /// <summary>Whether extra-field values are merged into the document (callers switch it off after MergeExtraFields).</summary>
        public bool MergeExtraFieldsIntoDocument { get; set; } = true;

        /// <summary>Merges ds (rows in Tables[2], else Tables[0]) into the template and shows the document in Word.</summary>
        public void GenerateDocument(DataSet ds, string templatePath)
        {
            object wordApp = null;
            Merge(ds, templatePath, null, ref wordApp);
            NewLateBinding.LateSet(wordApp, null, "Visible", new object[] { true }, null, null);
            NewLateBinding.LateCall(wordApp, null, "Activate", new object[0], null, null, null, true);
        }

        /// <summary>Merges ds into the template and saves the document at savePath.</summary>
        public void GenerateDocument(DataSet ds, string templatePath, string savePath)
        {
            object wordApp = null;
            Merge(ds, templatePath, savePath, ref wordApp);
            NewLateBinding.LateCall(wordApp, null, "Quit", new object[0], null, null, null, true);
        }

        /// <summary>Merges one contact's rows and saves the document (used for e-mail attachments), reusing wordApp.</summary>
        public void MergeAndSaveDocumentToTempPath(DataSet ds, string templatePath, string savePath, ref object wordApp)
        {
            Merge(ds, templatePath, savePath, ref wordApp);
        }

        /// <summary>Word merges the rows into the template; the merged document is saved at savePath, or (no path) in the
        /// temporary folder, and left open. The template and data source are closed.</summary>
        private static void Merge(DataSet ds, string templatePath, string savePath, ref object wordApp)
        {
            DataTable rows = ds == null || ds.Tables.Count == 0 ? new DataTable() : ds.Tables.Count > 2 ? ds.Tables[2] : ds.Tables[0];
            string dataSource = Path.Combine(Path.GetTempPath(), "MergeData_" + Guid.NewGuid().ToString("N") + ".csv");
            var csv = new StringBuilder();
            csv.AppendLine(string.Join(",", rows.Columns.Cast<DataColumn>().Select(c => Csv(c.ColumnName))));
            foreach (DataRow row in rows.Rows)
                csv.AppendLine(string.Join(",", rows.Columns.Cast<DataColumn>().Select(c => Csv(FormatCell(row[c]).Replace("\r\n", "\v").Replace("\n", "\v")))));
            File.WriteAllText(dataSource, csv.ToString(), new UTF8Encoding(false));

            if (wordApp == null) wordApp = Interaction.CreateObject("Word.Application");
            object documents = NewLateBinding.LateGet(wordApp, null, "Documents", new object[0], null, null, null);
            object template = NewLateBinding.LateGet(documents, null, "Open", new object[] { templatePath }, null, null, null);
            object mailMerge = NewLateBinding.LateGet(template, null, "MailMerge", new object[0], null, null, null);
            NewLateBinding.LateCall(mailMerge, null, "OpenDataSource", new object[] { dataSource }, null, null, null, true);
            NewLateBinding.LateCall(mailMerge, null, "Execute", new object[0], null, null, null, true);
            NewLateBinding.LateCall(template, null, "Close", new object[] { false }, null, null, null, true);
            File.Delete(dataSource);

            object merged = NewLateBinding.LateGet(wordApp, null, "ActiveDocument", new object[0], null, null, null);
            bool show = savePath == null;
            if (show)
                savePath = Path.Combine(Path.GetTempPath(), SafeName(Path.GetFileNameWithoutExtension(templatePath ?? "Merge")) + "_" +
                                        DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".rtf");
            NewLateBinding.LateCall(merged, null, "SaveAs", new object[] { savePath }, null, null, null, true);
            if (!show) NewLateBinding.LateCall(merged, null, "Close", new object[] { false }, null, null, null, true);
        }

        /// <summary>Lets go of an automation object.</summary>
        public void NullAllReferences(ref object comObject)
        {
            if (comObject != null && System.Runtime.InteropServices.Marshal.IsComObject(comObject))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(comObject);
            comObject = null;
        }

        /// <summary>Starts a new template in Word: an empty document whose data source is the CSV header line of merge fields.</summary>
        public void ShowNewTemplateInWord(StringBuilder mergeFieldHeader)
        {
            string dataSource = Path.Combine(Path.GetTempPath(), "MergeFields.txt");
            File.WriteAllText(dataSource, (mergeFieldHeader?.ToString() ?? "") + "\r\n", new UTF8Encoding(false));
            object wordApp = Interaction.CreateObject("Word.Application");
            object documents = NewLateBinding.LateGet(wordApp, null, "Documents", new object[0], null, null, null);
            object document = NewLateBinding.LateGet(documents, null, "Add", new object[0], null, null, null);
            object mailMerge = NewLateBinding.LateGet(document, null, "MailMerge", new object[0], null, null, null);
            NewLateBinding.LateCall(mailMerge, null, "OpenDataSource", new object[] { dataSource }, null, null, null, true);
            NewLateBinding.LateSet(wordApp, null, "Visible", new object[] { true }, null, null);
        }

        /// <summary>
        /// The extra fields the template refers to: table "ExtraFields" (ExtraFieldID, Description) for each contact extra
        /// field whose name appears as a merge field, and table "ResponsibilityType" (Description), empty, as no
        /// responsibility fields are defined here.
        /// </summary>
        public DataSet GetDocumentExtraFields(string templatePath)
        {
            var result = new DataSet();
            DataTable extra = result.Tables.Add("ExtraFields");
            extra.Columns.Add("ExtraFieldID", typeof(int));
            extra.Columns.Add("Description", typeof(string));
            result.Tables.Add("ResponsibilityType").Columns.Add("Description", typeof(string));

            string text = ReadTemplate(templatePath);
            if (text == null) return result;
            DataSet fields = MYOB.Central.WS.WebServices.Core.Retrieve_Entity_ExtraFields(LocalSettings.ConnectionStringKey, 2, 0);
            if (fields.Tables.Count == 0 || !fields.Tables[0].Columns.Contains("Description")) return result;
            foreach (DataRow field in fields.Tables[0].Rows)
            {
                string name = UIHelperClass.NZ(field["Description"], "").ToString();
                if (name.Length > 0 && Tokens(name).Any(t => text.IndexOf(t, StringComparison.OrdinalIgnoreCase) >= 0) && extra.Select("Description = '" + name.Replace("'", "''") + "'").Length == 0)
                    extra.Rows.Add(Convert.ToInt32(UIHelperClass.NZ(field["ExtraFieldID"], 0)), name);
            }
            return result;
        }

        /// <summary>
        /// Adds a column per extra field of extraData.Tables["ExtraFields"] to the merge table and fills it with each
        /// contact's value (rows by ContactId). Values are plain text unless allowHTML; useDoubleQuoteInFieldName quotes
        /// the column names. usePlainMarkupTags leaves line breaks as text rather than paragraph marks.
        /// </summary>
        public void MergeExtraFields(DataSet extraData, DataTable mergeTable, MYOB.Central.Common.Enums.ExtraFieldGroupEnum extraGroup,
                                     MYOB.Central.Common.Enums.eFindType findType, bool allowHTML = false, bool usePlainMarkupTags = false,
                                     bool useDoubleQuoteInFieldName = false)
        {
            if (extraData == null || !extraData.Tables.Contains("ExtraFields") || mergeTable == null || !mergeTable.Columns.Contains("ContactId")) return;
            var columns = new Dictionary<int, string>();
            foreach (DataRow field in extraData.Tables["ExtraFields"].Rows)
            {
                string name = UIHelperClass.NZ(field["Description"], "").ToString();
                if (useDoubleQuoteInFieldName) name = "\"" + name + "\"";
                if (name.Length == 0 || mergeTable.Columns.Contains(name)) continue;
                mergeTable.Columns.Add(name, typeof(string));
                columns[Convert.ToInt32(field["ExtraFieldID"])] = name;
            }
            if (columns.Count == 0) return;
            foreach (DataRow row in mergeTable.Rows)
            {
                int contactId = Convert.ToInt32(UIHelperClass.NZ(row["ContactId"], 0));
                DataSet values = MYOB.Central.WS.WebServices.Core.Retrieve_Entity_ExtraFields(LocalSettings.ConnectionStringKey, 2, contactId);
                if (values.Tables.Count == 0) continue;
                foreach (DataRow value in values.Tables[0].Rows)
                {
                    int id = Convert.ToInt32(UIHelperClass.NZ(value["ExtraFieldID"], 0));
                    if (!columns.TryGetValue(id, out string column)) continue;
                    string text = UIHelperClass.NZ(value["Value"], "").ToString();
                    if (!allowHTML) text = Regex.Replace(text, "<[^>]+>", "");
                    if (!usePlainMarkupTags) text = text.Replace("\r\n", "\n");
                    row[column] = text;
                }
            }
        }

        /// <summary>The folder a contact's (or its client's) merged documents are saved in; created when missing.</summary>
        public string GetDocumentSavePath(int contactId, int clientId)
        {
            string path = Path.Combine(StartupPath(), clientId > 0 ? "Client" : "Contact", (clientId > 0 ? clientId : contactId).ToString());
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>Records the document in the contact's history (activity with a link to the file).</summary>
        public void UpdateActivityDocument(int contactId, string documentPath, string description)
        {
            MYOB.Central.WS.WebServices.Core.AddActivityDocument(LocalSettings.ConnectionStringKey, contactId, LocalSettings.EmployeeID,
                                                                  documentPath, description ?? "");
        }

        /// <summary>Copies a file into the client's documents folder as prefix + fileName (with the file's extension) and records it in the history.</summary>
        public void AttachFileToClientDocuments(int contactId, string sourceFile, string documentSavePath, string fileName, string fileNamePrefix)
        {
            Directory.CreateDirectory(documentSavePath);
            string name = string.IsNullOrEmpty(fileName) ? Path.GetFileName(sourceFile) : fileName;
            if (!name.EndsWith(Path.GetExtension(sourceFile), StringComparison.OrdinalIgnoreCase)) name += Path.GetExtension(sourceFile);
            string target = Path.Combine(documentSavePath, SafeName((fileNamePrefix ?? "") + name));
            File.Copy(sourceFile, target, true);
            UpdateActivityDocument(contactId, target, Path.GetFileName(target));
        }

        private static string ReadTemplate(string templatePath)
        {
            if (string.IsNullOrEmpty(templatePath) || !File.Exists(templatePath)) return null;
            string text = File.ReadAllText(templatePath, Encoding.Default);
            return text.StartsWith(@"{\rtf") || text.IndexOf('\0') < 0 ? text : null;   // binary templates cannot be merged as text
        }

        private static IEnumerable<string> Tokens(string field) =>
            new[] { "«" + field + "»", @"\'ab" + field + @"\'bb", "<<" + field + ">>" };
    }

    /// <summary>File names of merged documents saved in a client's folder: "MM1 - …", "MM2 - …".</summary>
    public class FileHelper
    {
        /// <summary>The next free number n for files named prefix + n + " - …" in the folder.</summary>
        public int GetFileSequenceNumber(string folder, string prefix)
        {
            if (!Directory.Exists(folder)) return 1;
            var pattern = new Regex("^" + Regex.Escape(prefix) + @"(\d+) - ", RegexOptions.IgnoreCase);
            int max = Directory.GetFiles(folder).Select(f => pattern.Match(Path.GetFileName(f)))
                               .Where(m => m.Success).Select(m => int.Parse(m.Groups[1].Value)).DefaultIfEmpty(0).Max();
            return max + 1;
        }

        /// <summary>The prefix for the next file: prefix + n + " - ".</summary>
        public string GetFilePrefix(string folder, string prefix)
        {
            return prefix + GetFileSequenceNumber(folder, prefix) + " - ";
        }
    }
}
