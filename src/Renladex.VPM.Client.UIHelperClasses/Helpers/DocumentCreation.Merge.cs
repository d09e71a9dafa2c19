using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>
    /// Mail merge. Word is not available here, so documents are written as RTF (which Word and LibreOffice open, also
    /// under a .doc name). A text or RTF template is merged: «Field», &lt;&lt;Field&gt;&gt; and the RTF form of «Field» are
    /// replaced by the row's values, one page per row. For a template that cannot be read as text (a binary .dot) each
    /// page lists the merge fields and their values.
    /// </summary>
    public partial class DocumentCreation
    {
        /// <summary>Whether extra-field values are merged into the document (callers switch it off after MergeExtraFields).</summary>
        public bool MergeExtraFieldsIntoDocument { get; set; } = true;

        /// <summary>Merges ds (rows in Tables[2], else Tables[0]) into the template and opens the document.</summary>
        public void GenerateDocument(DataSet ds, string templatePath)
        {
            string file = Path.Combine(Path.GetTempPath(), SafeName(Path.GetFileNameWithoutExtension(templatePath ?? "Merge")) + "_" +
                                       DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".rtf");
            GenerateDocument(ds, templatePath, file);
            OpenWithDesktop(file);
        }

        /// <summary>Merges ds into the template and saves the document at savePath.</summary>
        public void GenerateDocument(DataSet ds, string templatePath, string savePath)
        {
            string folder = Path.GetDirectoryName(savePath);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            File.WriteAllText(savePath, Merge(MergeRows(ds), templatePath), Encoding.ASCII);
        }

        /// <summary>Merges one contact's rows and saves the document (used for e-mail attachments). wordApp is not used: no Word here.</summary>
        public void MergeAndSaveDocumentToTempPath(DataSet ds, string templatePath, string savePath, ref object wordApp)
        {
            GenerateDocument(ds, templatePath, savePath);
        }

        /// <summary>Lets go of an automation object.</summary>
        public void NullAllReferences(ref object comObject)
        {
            if (comObject != null && System.Runtime.InteropServices.Marshal.IsComObject(comObject))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(comObject);
            comObject = null;
        }

        /// <summary>Starts a new template: an RTF document listing the merge fields (the CSV header line), opened for editing.</summary>
        public void ShowNewTemplateInWord(StringBuilder mergeFieldHeader)
        {
            IEnumerable<string> fields = (mergeFieldHeader?.ToString() ?? "").Split(',').Select(f => f.Trim().Trim('"')).Where(f => f.Length > 0);
            var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ");
            foreach (string field in fields) rtf.Append(Rtf("«" + field + "»")).Append(@"\par ");
            rtf.Append("}");
            string file = Path.Combine(Path.GetTempPath(), "NewTemplate_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".rtf");
            File.WriteAllText(file, rtf.ToString(), Encoding.ASCII);
            OpenWithDesktop(file);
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
                if (name.Length > 0 && Tokens(name).Any(text.Contains) && extra.Select("Description = '" + name.Replace("'", "''") + "'").Length == 0)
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

        /// <summary>Copies a file into the client's documents folder as prefix + fileName and records it in the history.</summary>
        public void AttachFileToClientDocuments(int contactId, string sourceFile, string documentSavePath, string fileName, string fileNamePrefix)
        {
            Directory.CreateDirectory(documentSavePath);
            string target = Path.Combine(documentSavePath, SafeName((fileNamePrefix ?? "") + (string.IsNullOrEmpty(fileName) ? Path.GetFileName(sourceFile) : fileName)));
            File.Copy(sourceFile, target, true);
            UpdateActivityDocument(contactId, target, Path.GetFileName(target));
        }

        private static DataTable MergeRows(DataSet ds)
        {
            if (ds == null || ds.Tables.Count == 0) return new DataTable();
            return ds.Tables.Count > 2 ? ds.Tables[2] : ds.Tables[0];
        }

        private static string ReadTemplate(string templatePath)
        {
            if (string.IsNullOrEmpty(templatePath) || !File.Exists(templatePath)) return null;
            string text = File.ReadAllText(templatePath, Encoding.Default);
            return text.StartsWith(@"{\rtf") || text.IndexOf('\0') < 0 ? text : null;   // binary templates cannot be merged as text
        }

        private static IEnumerable<string> Tokens(string field) =>
            new[] { "«" + field + "»", @"\'ab" + field + @"\'bb", "<<" + field + ">>" };

        private static string Merge(DataTable rows, string templatePath)
        {
            string template = ReadTemplate(templatePath);
            bool isRtf = template != null && template.StartsWith(@"{\rtf");
            var pages = new List<string>();
            foreach (DataRow row in rows.Rows)
            {
                if (template == null)
                {
                    pages.Add(string.Join(@"\par ", rows.Columns.Cast<DataColumn>().Select(c => Rtf(c.ColumnName + ": " + Value(row, c)))));
                    continue;
                }
                string body = isRtf ? RtfBody(template) : Rtf(template).Replace("\n", @"\par ");
                foreach (DataColumn column in rows.Columns)
                    foreach (string token in Tokens(column.ColumnName))
                        body = body.Replace(isRtf ? token : Rtf(token), Rtf(Value(row, column)));
                pages.Add(body);
            }
            string header = isRtf ? RtfHeader(template) : @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ";
            return header + string.Join(@"\page ", pages) + "}";
        }

        private static string Value(DataRow row, DataColumn column) => FormatCell(row[column]);

        // An RTF template splits into its header (up to the first paragraph text) and the body repeated per row.
        private static string RtfHeader(string rtf)
        {
            int body = BodyStart(rtf);
            return rtf.Substring(0, body);
        }

        private static string RtfBody(string rtf)
        {
            int body = BodyStart(rtf);
            int end = rtf.LastIndexOf('}');
            return rtf.Substring(body, Math.Max(0, end - body));
        }

        private static int BodyStart(string rtf)
        {
            int pard = rtf.IndexOf(@"\pard", StringComparison.Ordinal);
            return pard > 0 ? pard : Math.Min(rtf.Length, rtf.IndexOf(' ') + 1);
        }

        /// <summary>Text as RTF: control characters escaped, non-ASCII as \u escapes.</summary>
        private static string Rtf(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\r') continue;
                else if (c == '\n') sb.Append(@"\line ");
                else if (c > 127) sb.Append(@"\u").Append((int)c).Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }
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
