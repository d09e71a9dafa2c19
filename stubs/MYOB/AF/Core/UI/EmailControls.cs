// Stand-in for MYOB AF e-mail UI pieces: the per-company sender-account picker and the "e-mail could not be sent" question.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MYOB.AF.Core.DataObjects.OutlookEmailSystem;
using MYOB.AF.Core.DataObjects.Util;
using MYOB.AF.DataObjects.Client;

namespace MYOB.AF.Core.UI.UserControls
{
    /// <summary>One row per company: the company name and a list of mailboxes to send its e-mails from.</summary>
    public class SelectEmailAccountControl : UserControl
    {
        public const string SharedMailboxHelpId = "SharedMailbox";

        private readonly FlowLayoutPanel _rows = new FlowLayoutPanel();
        private readonly LinkLabel _help = new LinkLabel();
        private readonly List<Tuple<EmailCompanyInfo, ComboBox>> _pickers = new List<Tuple<EmailCompanyInfo, ComboBox>>();

        public event EventHandler<LaunchHelpEventArgs> LaunchShareMailBoxhHelp;

        public SelectEmailAccountControl()
        {
            _help.Text = "Sending from a shared mailbox?";
            _help.AutoSize = true;
            _help.Dock = DockStyle.Bottom;
            _help.LinkClicked += (s, e) => LaunchShareMailBoxhHelp?.Invoke(this, new LaunchHelpEventArgs(SharedMailboxHelpId));
            _rows.Dock = DockStyle.Fill;
            _rows.FlowDirection = FlowDirection.TopDown;
            _rows.WrapContents = false;
            _rows.AutoScroll = true;
            Controls.Add(_rows);
            Controls.Add(_help);
        }

        /// <summary>The chosen mailbox of each company (filled by ValidateAndSaveData).</summary>
        public List<SendFromEmailAccount> CompanyEmailAccountDataList { get; set; }

        /// <summary>Builds the rows. The e-mail stand-in has one mailbox per user: the signed-in user's.</summary>
        public bool Initialise(List<EmailCompanyInfo> companies, int employeeId, string connectionString)
        {
            _rows.Controls.Clear();
            _pickers.Clear();
            if (companies == null)
                return false;
            string mailbox = MYOB.AF.UI.Employee.LoginSession.LoggedIn ? MYOB.AF.UI.Employee.LoginSession.UserName : Environment.UserName;
            foreach (var company in companies)
            {
                var row = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight, WrapContents = false };
                var label = new Label { Text = company.CompanyName, Width = 160, TextAlign = ContentAlignment.MiddleLeft };
                var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
                combo.Items.Add(mailbox);
                var previous = CompanyEmailAccountDataList?.FirstOrDefault(a => a.CompanyId == company.CompanyId);
                combo.SelectedIndex = previous != null && combo.Items.Contains(previous.EmailAccount) ? combo.Items.IndexOf(previous.EmailAccount) : 0;
                row.Controls.Add(label);
                row.Controls.Add(combo);
                _rows.Controls.Add(row);
                _pickers.Add(Tuple.Create(company, combo));
            }
            return true;
        }

        /// <summary>Every company needs a mailbox; stores the choices in CompanyEmailAccountDataList.</summary>
        public bool ValidateAndSaveData()
        {
            var missing = _pickers.FirstOrDefault(p => p.Item2.SelectedItem == null);
            if (missing != null)
            {
                MessageBox.Show(this, "Choose the mailbox to send " + missing.Item1.CompanyName + "'s e-mails from.", Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                missing.Item2.Focus();
                return false;
            }
            CompanyEmailAccountDataList = _pickers.Select(p => new SendFromEmailAccount
            {
                CompanyId = p.Item1.CompanyId,
                CompanyName = p.Item1.CompanyName,
                EmailAccount = (string)p.Item2.SelectedItem
            }).ToList();
            return true;
        }
    }
}

namespace MYOB.AF.Core.UI.Forms
{
    /// <summary>Asks whether to go on sending after an e-mail could not be sent.</summary>
    public class SendEmailIssueMessageForm : Form
    {
        private SendEmailIssueMessageForm(string caption)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 120);
            var message = new Label
            {
                Text = "An e-mail could not be sent (see the unsent e-mail log). Continue with the remaining e-mails?",
                Bounds = new Rectangle(12, 12, 356, 56)
            };
            var go = new Button { Text = "Continue", DialogResult = DialogResult.Yes, Bounds = new Rectangle(196, 80, 84, 26) };
            var stop = new Button { Text = "Stop", DialogResult = DialogResult.No, Bounds = new Rectangle(286, 80, 84, 26) };
            Controls.AddRange(new Control[] { message, go, stop });
            AcceptButton = go;
            CancelButton = stop;
        }

        public static ConfirmationResult ShowForm(IWin32Window owner, string caption)
        {
            using (var form = new SendEmailIssueMessageForm(caption))
                return form.ShowDialog(owner) == DialogResult.Yes ? ConfirmationResult.Continue : ConfirmationResult.Stop;
        }
    }
}
