// Stand-in for Microsoft Word's automation object (ProgID "Word.Application"), which this machine lacks: documents are
// RTF (or plain text) files; a mail merge fills «Field» / <<Field>> in the main document from a CSV data source, one page
// per data row (a line break inside a value is written as \v); a visible Word shows each open document in an editor window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Word
{
    [ComVisible(true)]
    [ProgId("Word.Application")]
    public class WordApplication
    {
        private bool _visible;

        public WordApplication()
        {
            Documents = new Documents(this);
        }

        public Documents Documents { get; }
        public Document ActiveDocument => Documents.Count == 0 ? null : Documents[Documents.Count];
        public Window ActiveWindow { get; } = new Window();
        public Selection Selection { get; } = new Selection();
        public Template NormalTemplate { get; } = new Template();
        public int WindowState { get; set; }

        /// <summary>Showing Word shows each open document in its window.</summary>
        public bool Visible
        {
            get => _visible;
            set { _visible = value; if (value) Activate(); }
        }

        public void Activate()
        {
            if (!_visible) return;
            foreach (Document document in Documents.All) document.Show();
        }

        public void Quit()
        {
            foreach (Document document in Documents.All.ToList()) document.Close();
        }
    }

    public class Documents
    {
        private readonly List<Document> _documents = new List<Document>();

        internal Documents(WordApplication application) { Application = application; }

        public WordApplication Application { get; }
        public int Count => _documents.Count;
        /// <summary>1-based, as in Word.</summary>
        public Document this[int index] => _documents[index - 1];
        internal IEnumerable<Document> All => _documents;

        /// <summary>Opens a document (RTF or text) from a file.</summary>
        public Document Open(object fileName)
        {
            string path = Path.GetFullPath(fileName.ToString());
            if (!File.Exists(path)) throw new FileNotFoundException("Word cannot find the document.", path);
            return Added(new Document(this, File.ReadAllText(path, Encoding.Default), path));
        }

        /// <summary>A new document, empty or based on a template file.</summary>
        public Document Add(object template = null)
        {
            string path = template == null ? null : template.ToString();
            return Added(new Document(this, string.IsNullOrEmpty(path) ? Document.EmptyRtf : File.ReadAllText(path, Encoding.Default), null));
        }

        internal Document Added(Document document)
        {
            _documents.Add(document);
            return document;
        }

        internal void Remove(Document document) => _documents.Remove(document);
    }

    public class Document
    {
        internal const string EmptyRtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 }";
        private readonly Documents _documents;
        private Form _window;

        internal Document(Documents documents, string content, string fullName)
        {
            _documents = documents;
            Content = content;
            FullName = fullName;
            MailMerge = new MailMerge(this);
        }

        /// <summary>The document's RTF (or text).</summary>
        public string Content { get; internal set; }
        public string FullName { get; private set; }
        public MailMerge MailMerge { get; }
        public WordApplication Application => _documents.Application;
        internal Documents Owner => _documents;

        /// <summary>Saves the document under the name; file format 17 (wdFormatPDF) writes a PDF of its text instead.</summary>
        public void SaveAs(object fileName, object fileFormat = null)
        {
            if (fileFormat != null && Convert.ToInt32(fileFormat) == 17)
            {
                Pdf.Write(Path.GetFullPath(fileName.ToString()), PlainText());
                return;
            }
            FullName = Path.GetFullPath(fileName.ToString());
            Save();
        }

        private string PlainText()
        {
            if (!Content.StartsWith(@"{\rtf")) return Content;
            using (var box = new RichTextBox())
            {
                box.Rtf = Content.Replace(@"\page ", @"\par \u12? ");   // keep page breaks as form feeds
                return box.Text;
            }
        }

        public void Save()
        {
            if (FullName == null) throw new InvalidOperationException("The document has no file name.");
            string folder = Path.GetDirectoryName(FullName);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            File.WriteAllText(FullName, Content, new UTF8Encoding(false));
        }

        public void Close(object saveChanges = null)
        {
            _window?.Close();
            _documents.Remove(this);
        }

        /// <summary>An editor window: the document's text, the data source's merge fields to insert, Save.</summary>
        internal void Show()
        {
            if (_window != null && !_window.IsDisposed) { _window.Activate(); return; }
            var editor = new RichTextBox { Dock = DockStyle.Fill, AcceptsTab = true };
            if (Content.StartsWith(@"{\rtf")) editor.Rtf = Content;
            else editor.Text = Content;
            var fields = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            fields.Items.AddRange(MailMerge.FieldNames.Cast<object>().ToArray());
            var insert = new Button { Text = "Insert Merge Field", AutoSize = true };
            insert.Click += (s, e) => { if (fields.SelectedItem != null) editor.SelectedText = "«" + fields.SelectedItem + "»"; };
            var save = new Button { Text = "Save", AutoSize = true };
            save.Click += (s, e) =>
            {
                Content = editor.Rtf;
                if (FullName == null)
                    using (var dialog = new SaveFileDialog { Filter = "Word templates (*.dot)|*.dot|Documents (*.doc;*.rtf)|*.doc;*.rtf" })
                    {
                        if (dialog.ShowDialog(_window) != DialogResult.OK) return;
                        FullName = dialog.FileName;
                    }
                Save();
            };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            bar.Controls.AddRange(new Control[] { save, fields, insert });
            _window = new Form { Text = (FullName == null ? "Document" + (_documents.Count) : Path.GetFileName(FullName)) + " - Word", Size = new Size(700, 500) };
            _window.Controls.Add(editor);
            _window.Controls.Add(bar);
            _window.FormClosed += (s, e) => _window = null;
            _window.Show();
        }
    }

    /// <summary>The mail merge of a main document with a CSV data source (first line: the field names).</summary>
    public class MailMerge
    {
        private readonly Document _main;
        private List<string[]> _records = new List<string[]>();

        internal MailMerge(Document main) { _main = main; }

        internal string[] FieldNames { get; private set; } = new string[0];

        public void OpenDataSource(object name)
        {
            var lines = File.ReadAllLines(name.ToString(), Encoding.UTF8).Where(l => l.Length > 0).Select(ParseCsv).ToList();
            FieldNames = lines.Count == 0 ? new string[0] : lines[0];
            _records = lines.Skip(1).ToList();
        }

        /// <summary>Merges each record into the main document; the result becomes a new, active document.</summary>
        public void Execute(object pause = null)
        {
            string template = _main.Content;
            if (template.IndexOf('\0') >= 0)   // a binary Word file: its text cannot be read here, so list the fields
                template = string.Join("\n", FieldNames.Select(f => f + ": «" + f + "»"));
            bool isRtf = template.StartsWith(@"{\rtf");
            string header = isRtf ? template.Substring(0, BodyStart(template)) : @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ";
            string body = isRtf ? template.Substring(BodyStart(template), Math.Max(0, template.LastIndexOf('}') - BodyStart(template)))
                                : Rtf(template).Replace(@"\line ", @"\par ");
            var pages = new List<string>();
            foreach (string[] record in _records)
            {
                string page = body;
                for (int i = 0; i < FieldNames.Length; i++)
                {
                    string value = Rtf(i < record.Length ? record[i] : "");
                    foreach (string token in new[] { "«" + FieldNames[i] + "»", "<<" + FieldNames[i] + ">>" })
                        page = page.Replace(Rtf(token), value).Replace(token, value);
                    page = Regex.Replace(page, @"\\'ab" + Regex.Escape(FieldNames[i]) + @"\\'bb", value.Replace("$", "$$"), RegexOptions.IgnoreCase);
                }
                pages.Add(page);
            }
            _main.Owner.Added(new Document(_main.Owner, header + string.Join(@"\page ", pages) + "}", null));
        }

        private static int BodyStart(string rtf)
        {
            int pard = rtf.IndexOf(@"\pard", StringComparison.Ordinal);
            return pard > 0 ? pard : Math.Min(rtf.Length, rtf.IndexOf(' ') + 1);
        }

        /// <summary>Text as RTF: control characters escaped, non-ASCII as \u escapes.</summary>
        internal static string Rtf(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == '\r') continue;
                else if (c == '\n' || c == '\v') sb.Append(@"\line ");
                else if (c > 127) sb.Append(@"\u").Append((int)c).Append('?');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private static string[] ParseCsv(string line)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
                else if (c == '"') quoted = !quoted;
                else if (c == ',' && !quoted) { fields.Add(field.ToString()); field.Clear(); }
                else field.Append(c);
            }
            fields.Add(field.ToString());
            return fields.ToArray();
        }
    }

    /// <summary>A plain PDF of text: Helvetica 11pt on A4, a new page at each form feed or every 60 lines.</summary>
    internal static class Pdf
    {
        public static void Write(string path, string text)
        {
            var pages = new List<List<string>>();
            foreach (string block in text.Replace("\r", "").Split('\f'))
            {
                var lines = block.Split('\n').ToList();
                for (int i = 0; i < Math.Max(1, lines.Count); i += 60) pages.Add(lines.Skip(i).Take(60).ToList());
            }
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                var content = new StringBuilder("BT /F1 11 Tf 14 TL 56 790 Td\n");
                foreach (string line in pages[i]) content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(path, pdf.ToString().Select(c => (byte)c).ToArray());   // Latin-1: Escape leaves no wider character
        }

        private static string Escape(string line) =>
            new string(line.Select(c => c > 255 ? '?' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
    }

    public class Window
    {
        public View View { get; } = new View();
    }

    public class View
    {
        public bool ShowFieldCodes { get; set; }
        public int Type { get; set; }
    }

    public class Selection
    {
        /// <summary>Moves to the start of the unit (6 = the story); the editor opens at the start anyway.</summary>
        public int HomeKey(object unit = null, object extend = null) => 0;
    }

    public class Template
    {
        public bool Saved { get; set; }
    }
}
