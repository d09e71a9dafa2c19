using System.Drawing;
using System.Windows.Forms;
using MYOB.CSSInterface;
using Renladex.VPM.Client.UIHelperClasses.FormFactory.UIHelperClasses;

namespace Renladex.VPM.Client.UIHelperClasses
{
    /// <summary>A note dialog for plug-ins (tasks): title and text; Display returns a bag holding "Title" and "Note", or null on Cancel.</summary>
    public class frmNote : frmBase, ICSSDisplayModalForm
    {
        private readonly TextBox txtTitle = new TextBox { Location = new Point(70, 10), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
        private readonly TextBox txtNote = new TextBox { Location = new Point(12, 40), Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public frmNote(Note descriptor)
        {
            Text = LocalSettings.VPMRSForms.GetString("frmNote.Text");
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(440, 300);
            txtTitle.Width = ClientSize.Width - 82;
            txtTitle.Text = descriptor.Title;
            txtNote.Size = new Size(ClientSize.Width - 24, ClientSize.Height - 90);
            txtNote.Text = descriptor.NoteText;
            var btnOK = new Button { Text = LocalSettings.VPMRSForms.GetString("btnOK.Text"), DialogResult = DialogResult.OK, Size = new Size(88, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            var btnCancel = new Button { Text = LocalSettings.VPMRSForms.GetString("btnCancel.Text"), DialogResult = DialogResult.Cancel, Size = new Size(88, 26), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel.Location = new Point(ClientSize.Width - 100, ClientSize.Height - 38);
            btnOK.Location = new Point(btnCancel.Left - 96, btnCancel.Top);
            Controls.AddRange(new Control[] { new Label { Text = LocalSettings.VPMRSForms.GetString("frmNote.lblTitle.Text"), Location = new Point(12, 13), AutoSize = true },
                                              txtTitle, txtNote, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        public int CollectionID { get; set; }

        public SideBarGroups Register() => null;

        public void CloseForm(object sender, CSSCancelEventArgs e) => Close();

        public PropertyBag Display()
        {
            if (ShowDialog() != DialogResult.OK) return null;
            var bag = new PropertyBag();
            bag.Add("Title", txtTitle.Text.Trim());
            bag.Add("Note", txtNote.Text);
            return bag;
        }
    }
}
