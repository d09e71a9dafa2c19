// Stand-in for LogicNP ShellMegaPack's folder and file views: a TreeView of the real file system's folders and a ListView of a folder's content.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LogicNP.FolderViewControl
{
    /// <summary>The folders of the file system, one tree per drive, each level read when it is expanded.</summary>
    public class FolderView : TreeView
    {
        private const string Placeholder = "\0";

        public FolderView()
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
                Nodes.Add(CreateNode(drive.Name, drive.RootDirectory.FullName));
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == Placeholder)
            {
                e.Node.Nodes.Clear();
                try
                {
                    foreach (DirectoryInfo folder in new DirectoryInfo((string)e.Node.Tag).GetDirectories().OrderBy(d => d.Name, StringComparer.CurrentCultureIgnoreCase))
                        e.Node.Nodes.Add(CreateNode(folder.Name, folder.FullName));
                }
                catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
                {
                    // A folder that cannot be read shows no sub-folders.
                }
            }
            base.OnBeforeExpand(e);
        }

        private static TreeNode CreateNode(string text, string path)
        {
            var node = new TreeNode(text) { Tag = path };
            node.Nodes.Add(Placeholder);
            return node;
        }
    }
}

namespace LogicNP.FileView
{
    /// <summary>The sub-folders and files of CurrentFolder, with size and date; double-clicking a folder opens it.</summary>
    public class FileView : ListView
    {
        private string currentFolder;

        public FileView()
        {
            View = View.Details;
            FullRowSelect = true;
            Columns.Add("Name", 200);
            Columns.Add("Size", 80, HorizontalAlignment.Right);
            Columns.Add("Modified", 130);
        }

        /// <summary>The folder shown; setting it lists that folder's content.</summary>
        public string CurrentFolder
        {
            get => currentFolder;
            set
            {
                currentFolder = value;
                Fill();
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            if (SelectedItems.Count == 1 && SelectedItems[0].Tag is DirectoryInfo folder)
                CurrentFolder = folder.FullName;
            base.OnDoubleClick(e);
        }

        private void Fill()
        {
            BeginUpdate();
            try
            {
                Items.Clear();
                if (string.IsNullOrEmpty(currentFolder) || !Directory.Exists(currentFolder))
                    return;
                var folder = new DirectoryInfo(currentFolder);
                foreach (DirectoryInfo sub in folder.GetDirectories().OrderBy(d => d.Name, StringComparer.CurrentCultureIgnoreCase))
                    Items.Add(new ListViewItem(new[] { sub.Name, "", sub.LastWriteTime.ToString("g") }) { Tag = sub });
                foreach (FileInfo file in folder.GetFiles().OrderBy(f => f.Name, StringComparer.CurrentCultureIgnoreCase))
                    Items.Add(new ListViewItem(new[] { file.Name, (file.Length + 1023) / 1024 + " KB", file.LastWriteTime.ToString("g") }) { Tag = file });
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
            {
                // A folder that cannot be read shows empty.
            }
            finally
            {
                EndUpdate();
            }
        }
    }
}
