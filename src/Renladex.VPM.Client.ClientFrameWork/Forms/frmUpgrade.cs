using System.Drawing;
using System.Windows.Forms;
using Renladex.VPM.Client.UIHelperClasses;

namespace Renladex.VPM.Client.ClientFrameWork
{
    /// <summary>
    /// Asks whether to run the database upgrade (or reorganisation). A user who is not the database owner must give the
    /// SQL administrator password, which the caller uses for the script connection. RunUpgrade is true only after Yes.
    /// </summary>
    public class frmUpgrade : frmBase
    {
        private readonly TextBox txtPassword;

        /// <summary>The default instance (My.Forms): a trusted connection, so no password is asked.</summary>
        public frmUpgrade() : this(true)
        {
        }

        public frmUpgrade(bool trusted)
            : this(trusted, LocalSettings.VPMRSForms.GetString("frmUpgrade.Text"), LocalSettings.VPMRSForms.GetString("frmUpgrade.lblMessage.Text"))
        {
        }

        public frmUpgrade(bool trusted, string caption, string message)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, trusted ? 130 : 170);

            var lblMessage = new Label { Text = message, Location = new Point(12, 12), Size = new Size(396, 60) };
            var lblPassword = new Label
            {
                Text = LocalSettings.VPMRSForms.GetString("frmUpgrade.lblPassword.Text"),
                Location = new Point(12, 84), AutoSize = true, Visible = !trusted
            };
            txtPassword = new TextBox { Location = new Point(160, 81), Width = 248, UseSystemPasswordChar = true, Visible = !trusted };
            var btnYes = new Button { Text = LocalSettings.VPMRSForms.GetString("frmUpgrade.btnYes.Text"), DialogResult = DialogResult.Yes, Size = new Size(88, 26) };
            var btnNo = new Button { Text = LocalSettings.VPMRSForms.GetString("frmUpgrade.btnNo.Text"), DialogResult = DialogResult.No, Size = new Size(88, 26) };
            btnNo.Location = new Point(ClientSize.Width - 12 - btnNo.Width, ClientSize.Height - 12 - btnNo.Height);
            btnYes.Location = new Point(btnNo.Left - 8 - btnYes.Width, btnNo.Top);
            btnYes.Click += (s, e) => { RunUpgrade = true; Password = txtPassword.Text; };
            btnNo.Click += (s, e) => RunUpgrade = false;

            Controls.AddRange(new Control[] { lblMessage, lblPassword, txtPassword, btnYes, btnNo });
            AcceptButton = btnYes;
            CancelButton = btnNo;
        }

        /// <summary>The SQL administrator password entered (empty for the database owner).</summary>
        public string Password { get; private set; } = "";

        /// <summary>True when the user chose to go ahead.</summary>
        public bool RunUpgrade { get; private set; }
    }
}
