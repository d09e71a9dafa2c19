using System;
using System.Drawing;
using System.Windows.Forms;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.Maintenance
{
    /// <summary>
    /// Maintenance ▸ Update multiple external links: when documents have moved, replaces the start of the stored document
    /// links (for example an old server share) with the new location, for every link that starts with it.
    /// </summary>
    public class UpdateMultipleExternalLinksForm : frmBase
    {
        private readonly TextBox txtOldPath = new TextBox { Width = 360 };
        private readonly TextBox txtNewPath = new TextBox { Width = 360 };

        public UpdateMultipleExternalLinksForm()
        {
            Text = LocalSettings.VPMRSForms.GetString("UpdateMultipleExternalLinksForm.Text");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(500, 120);
            Controls.Add(new Label { Text = LocalSettings.VPMRSForms.GetString("UpdateMultipleExternalLinksForm.lblOldPath.Text"), Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = LocalSettings.VPMRSForms.GetString("UpdateMultipleExternalLinksForm.lblNewPath.Text"), Location = new Point(12, 45), AutoSize = true });
            txtOldPath.Location = new Point(128, 12);
            txtNewPath.Location = new Point(128, 42);
            var btnUpdate = new Button { Text = LocalSettings.VPMRSForms.GetString("UpdateMultipleExternalLinksForm.btnUpdate.Text"), Size = new Size(88, 26), Location = new Point(306, 82) };
            var btnClose = new Button { Text = LocalSettings.VPMRSForms.GetString("Global.Close"), DialogResult = DialogResult.Cancel, Size = new Size(88, 26), Location = new Point(400, 82) };
            btnUpdate.Click += (s, e) => UpdateLinks();
            Controls.AddRange(new Control[] { txtOldPath, txtNewPath, btnUpdate, btnClose });
            CancelButton = btnClose;
        }

        /// <summary>Shows the dialog over the owner window.</summary>
        public static void ShowUpdateMultipleExternalLinksForm(ref IWin32Window owner)
        {
            using (var form = new UpdateMultipleExternalLinksForm())
                form.ShowDialog(owner);
        }

        private void UpdateLinks()
        {
            string oldPath = txtOldPath.Text.Trim(), newPath = txtNewPath.Text.Trim();
            if (oldPath.Length == 0 || newPath.Length == 0 || string.Equals(oldPath, newPath, StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show(LocalSettings.VPMRSErrors.GetString("UpdateMultipleExternalLinksForm.Paths.Message"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show(string.Format(LocalSettings.VPMRSForms.GetString("UpdateMultipleExternalLinksForm.Confirm.Message"), oldPath, newPath), Text,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                int updated = MYOB.Central.WS.WebServices.Core.UpdateExternalLinks(LocalSettings.ConnectionStringKey, oldPath, newPath);
                MessageBox.Show(string.Format(LocalSettings.VPMRSForms.GetString("UpdateMultipleExternalLinksForm.Done.Message"), updated), Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
