// Stand-in for the MYOB Central document settings dialogs: the document start-up folder and the documents-tab view mode, kept in the Central configuration.
using System;
using System.Drawing;
using System.Windows.Forms;
using MYOB.AF.Core.BusinessLogic.Configuration;

namespace MYOB.Central.Document
{
    /// <summary>Asks for the folder new documents start in (configuration DocumentCreationStartUpPath); OK saves it.</summary>
    public class ChangeDocumentStartupPathForm : Form
    {
        private readonly TextBox txtPath = new TextBox { Location = new Point(12, 32), Width = 300 };

        public ChangeDocumentStartupPathForm()
        {
            Text = "Document Start-up Folder";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(410, 100);
            txtPath.Text = new ConfigurationBusinessLogic(null).GetConfigurationValue("DocumentCreationStartUpPath")?.KeyValue ?? "";
            var browse = new Button { Text = "Browse...", Location = new Point(320, 30), Width = 80 };
            browse.Click += (s, e) =>
            {
                using (var dialog = new FolderBrowserDialog { SelectedPath = txtPath.Text })
                    if (dialog.ShowDialog(this) == DialogResult.OK) txtPath.Text = dialog.SelectedPath;
            };
            var ok = new Button { Text = "OK", Location = new Point(244, 66), Width = 75 };
            ok.Click += (s, e) =>
            {
                if (txtPath.Text.Trim().Length == 0) return;   // a folder is required
                new ConfigurationBusinessLogic(null).UpdateConfigurationValue("DocumentCreationStartUpPath", txtPath.Text.Trim(), true);
                DialogResult = DialogResult.OK;
            };
            var cancel = new Button { Text = "Cancel", Location = new Point(325, 66), Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "Folder new documents start in:", Location = new Point(12, 12), AutoSize = true }, txtPath, browse, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }

    /// <summary>Puts Accountants Office client documents in directory view, under the document start-up folder.</summary>
    public class DocumentViewConversionHelper
    {
        public void SetAOClientDefaultDocumentFolderForDirectoryView(IWin32Window owner)
        {
            var configuration = new ConfigurationBusinessLogic(null);
            configuration.UpdateConfigurationValue("DocumentTabViewMode", "DirectoryView", true);
            if (string.IsNullOrEmpty(configuration.GetConfigurationValue("DocumentCreationStartUpPath")?.KeyValue))
            {
                using (var form = new ChangeDocumentStartupPathForm())
                    form.ShowDialog(owner);
            }
        }
    }

    /// <summary>The document storage settings: history or directory view for the documents tab, and the start-up folder.</summary>
    public class ChangeDocumentsTabViewForm : Form
    {
        private readonly RadioButton optHistory = new RadioButton { Text = "Document history", Location = new Point(12, 12), AutoSize = true };
        private readonly RadioButton optDirectory = new RadioButton { Text = "Directory view", Location = new Point(12, 36), AutoSize = true };

        public ChangeDocumentsTabViewForm()
        {
            Text = "Document Storage Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 110);
            var configuration = new ConfigurationBusinessLogic(null);
            optDirectory.Checked = configuration.GetConfigurationValue("DocumentTabViewMode")?.KeyValue == "DirectoryView";
            optHistory.Checked = !optDirectory.Checked;
            var folder = new Button { Text = "Start-up folder...", Location = new Point(12, 72), Width = 110 };
            folder.Click += (s, e) =>
            {
                using (var form = new ChangeDocumentStartupPathForm())
                    form.ShowDialog(this);
            };
            var ok = new Button { Text = "OK", Location = new Point(134, 72), Width = 75 };
            ok.Click += (s, e) =>
            {
                configuration.UpdateConfigurationValue("DocumentTabViewMode", optDirectory.Checked ? "DirectoryView" : "HistoryView", true);
                DialogResult = DialogResult.OK;
            };
            var cancel = new Button { Text = "Cancel", Location = new Point(215, 72), Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { optHistory, optDirectory, folder, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public static void ShowDocumentStorageSettings(ref IWin32Window owner)
        {
            using (var form = new ChangeDocumentsTabViewForm())
                form.ShowDialog(owner);
        }
    }
}
